/*
 * Holds the bindable state of one image tile: the bitmap, its display size, the surrounding grid
 * size and several visibility and enable flags, with each setter raising a change notification
 * through the NotificationObject base. Assigning a bitmap to ImageInput classifies its aspect
 * ratio and derives ImageWidth, ImageHeight, GridHeight and GridWidth from fixed numbers, the base
 * size and AddHeight. Setting IsNoImage to Visible swaps in a placeholder picture and forces a
 * fixed layout. Both read AddHeight and the base size at the moment of assignment, so those must
 * be set first, because later changes recompute nothing.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Media;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Data
{
    [System.Serializable]
    public class ImageControlData : NotificationObject, System.ICloneable
    {
        /// <summary>
        /// Base tile size, 230 by 130 unless SetBaseSize replaces it; read by the 16:9 and default
        /// branches of ImageInput, by the Visible branch of IsNoImage and by the constructor's grid
        /// width.
        /// </summary>
        private int _baseWidth = 230;
        private int _baseHeight = 130;
        /// <summary>
        /// Extra height added below the image when GridHeight is derived; the constructor sets it
        /// to 25.
        /// </summary>
        private int addHeight;
        private int imageWidth;
        /// <summary>
        /// Backing field of ImageHeight; although public, writing it directly raises no ImageHeight
        /// change notification.
        /// </summary>
        public int imageHeight;
        private int index;
        private int imageIndex;
        private int imageAllCount;
        private int gridWidth;
        private int gridHeight;
        /// <summary>
        /// 仅显示用
        /// </summary>
        private ImageSource imageInputSource;
        /// <summary>
        /// The bitmap whose width and height drive the layout; Clone gives each copy its own Bitmap
        /// object.
        /// </summary>
        private Bitmap imageInput;
        private ImageRatioT imageRatio;
        private string imageTitle;
        private string fileName;
        private Visibility iconVisibility;
        private Visibility learningComplete;
        private Visibility isNoImage = Visibility.Collapsed;
        private Window owner;
        private int onsiteAddNoimageHeight;
        private string httpErrorMsg;
        private Visibility isShowDetector;
        private bool imageIsEnabled;
        private bool imageIsHttpEnabled;
        private bool isChecked;
        private bool isValid;
        private bool isStart;
        private bool isReset;
        public object Clone()
        {
            // Returns a new instance with its own fields and its own copy of the bitmap; the
            // window reference is still shared with the source.
            ImageControlData copy = (ImageControlData)this.MemberwiseClone();
            // A null bitmap stays null in the copy, and other reference fields such as
            // ImageInputSource still point to the same objects as in the source, since
            // MemberwiseClone copies references.
            if (this.imageInput != null)
            {
                copy.imageInput = (Bitmap)this.imageInput.Clone();
            }
            return copy;
        }

        /// <summary>
        /// 是否使用点的设置
        /// </summary>
        public bool IsUseGetNewPoint { get; set; }

        /// <summary>
        /// 高度额外增加
        /// </summary>
        public int AddHeight
        {
            get
            {
                return addHeight;
            }
            set
            {
                addHeight = value;
                // GridHeight is not recalculated here; the new value is only picked up by the next
                // non-null ImageInput assignment.
                OnPropertyChanged("AddHeight");
            }
        }
        /// <summary>
        /// 图像宽度
        /// </summary>
        public int ImageWidth
        {
            get
            {
                return imageWidth;
            }
            set
            {
                imageWidth = value;
                OnPropertyChanged("ImageWidth");
            }
        }
        /// <summary>
        /// 图像高度
        /// </summary>
        public int ImageHeight
        {
            get
            {
                return imageHeight;
            }
            set
            {
                imageHeight = value;
                OnPropertyChanged("ImageHeight");
            }
        }
        /// <summary>
        /// 图像序号
        /// </summary>
        public int Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
                OnPropertyChanged("Index");
            }
        }

        /// <summary>
        /// 图片索引，用于图切换
        /// </summary>
        public int ImageIndex
        {
            get
            {
                return this.imageIndex;
            }
            set
            {
                SetProperty(ref this.imageIndex, value, "ImageIndex");
            }
        }

        /// <summary>
        /// 图片总数量，用于图切换
        /// </summary>
        public int ImageAllCount
        {
            get
            {
                return this.imageAllCount;
            }
            set
            {
                SetProperty(ref this.imageAllCount, value, "ImageAllCount");
            }
        }
        /// <summary>
        /// 整体Grid宽度
        /// </summary>
        public int GridWidth
        {
            get
            {
                return gridWidth;
            }
            set
            {
                gridWidth = value;
                OnPropertyChanged("GridWidth");
            }
        }

        /// <summary>
        /// 整体Grid高度
        /// </summary>
        public int GridHeight
        {
            get
            {
                return gridHeight;
            }
            set
            {
                gridHeight = value;
                OnPropertyChanged("GridHeight");
            }
        }

        public ImageSource ImageInputSource
        {
            get
            {
                return imageInputSource;
            }
            set
            {
                imageInputSource = value;
                OnPropertyChanged("ImageInputSource");
            }
        }

        /// <summary>
        /// 显示用输入图像
        /// </summary>
        public Bitmap ImageInput
        {
            get
            {
                return imageInput;
            }
            // A null bitmap is stored and announced without touching any size, so the previous
            // layout stays in place.
            set
            {
                imageInput = value;
                if (value != null)
                {
                    //计算缩放后的高和宽
                    switch (CommonUtils.GetImageRatio(value.Width, value.Height))
                    {
                        case ImageRatioT.Ratio16_9:
                            ImageWidth = _baseWidth;
                            // Integer division runs before the multiplication: with width 230, 230
                            // / 16 gives 14 and 14 * 9 gives a height of 126.
                            ImageHeight = (int)(ImageWidth / 16 * 9);
                            ImageRatio = ImageRatioT.Ratio16_9;
                            GridHeight = 130 + AddHeight;
                            break;
                        case ImageRatioT.Ratio9_16:
                            GridHeight = 130 + AddHeight;
                            // Portrait images get a fixed narrow width: 75 * 16 = 1200, and 1200 /
                            // 9 gives a height of 133.
                            ImageWidth = 75;
                            ImageHeight = ImageWidth * 16 / 9;
                            ImageRatio = ImageRatioT.Ratio9_16;
                            break;

                        case ImageRatioT.Ratio4_3:
                            // The height is fixed at 130 regardless of the base size; 130 / 3
                            // gives 43 and 43 * 4 gives a width of 172.
                            ImageHeight = 130;
                            ImageWidth = (ImageHeight / 3 * 4);
                            GridHeight = 130 + AddHeight;
                            ImageRatio = ImageRatioT.Ratio4_3;
                            break;

                        default:
                            // The width also takes the base height, so with default sizes the
                            // image is a 130 by 130 square, and the ratio is recorded as 1:1.
                            ImageWidth = _baseHeight;
                            ImageHeight = _baseHeight;
                            GridHeight = _baseHeight + AddHeight;
                            ImageRatio = ImageRatioT.Ratio1_1;
                            break;
                    }
                    // The grid width is 230 for every ratio, independent of the base width,
                    // whereas the constructor starts it at the base width plus 10.
                    GridWidth = 230;
                }
                // ImageInput is announced after the derived sizes, so listeners handling it
                // already see the new layout.
                OnPropertyChanged("ImageInput");
            }
        }
        public ImageRatioT ImageRatio
        {
            get
            {
                return imageRatio;
            }
            set
            {
                imageRatio = value;
                OnPropertyChanged("ImageRatio");
            }
        }

        /// <summary>
        /// 图片标题，文件名（不带后缀）或者图像的capturedTime，写入lb中
        /// </summary>
        public string ImageTitle
        {
            get
            {
                return imageTitle;
            }
            set
            {
                imageTitle = value;
                OnPropertyChanged("ImageTitle");
            }
        }
        /// <summary>
        /// 带后缀的文件名
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; OnPropertyChanged("FileName"); }
        }
        /// <summary>
        /// 显示管理员图标控制
        /// </summary>
        public Visibility IconVisibility
        {
            get { return iconVisibility; }
            set { iconVisibility = value; OnPropertyChanged("IconVisibility"); }
        }
        /// <summary>
        /// 显示学习完成控制
        /// </summary>
        public Visibility LearningComplete
        {
            get { return learningComplete; }
            set { learningComplete = value; OnPropertyChanged("LearningComplete"); }
        }
        /// <summary>
        /// 是No image
        /// </summary>
        public Visibility IsNoImage
        {
            get { return isNoImage; }
            // Every assignment reruns its branch, even when the value is unchanged.
            set
            {
                isNoImage = value;
                if (isNoImage == Visibility.Visible)
                {
                    // Visible turns the tile into a placeholder: detector info is hidden, the
                    // image is disabled and unchecked, and the placeholder picture's source is
                    // shown.
                    IsShowDetector = Visibility.Collapsed;
                    ImageIsEnabled = false;
                    ImageInputSource = CommonUtils.GetNoImage().Source;
                    ImageHeight = (int)ImageInputSource.Height + OnsiteAddNoimageHeight;
                    ImageWidth = (int)ImageInputSource.Width;
                    // The base size assigned here is what ImageWidth and ImageHeight end with, so
                    // with default base sizes the placeholder is 230 by 130 inside a 230 by 155
                    // grid, labelled 16:9.
                    ImageWidth = _baseWidth;
                    ImageHeight = _baseHeight;
                    GridHeight = 155;
                    GridWidth = 230;
                    ImageRatio = ImageRatioT.Ratio16_9;
                    IsChecked = false;
                }
                else
                {
                    // Any value other than Visible re-enables the image and clears
                    // ImageInputSource, so a source to display must be assigned after IsNoImage.
                    IsShowDetector = Visibility.Visible;
                    ImageIsEnabled = true;
                    ImageInputSource = null;
                }
                OnPropertyChanged("IsNoImage");
            }
        }
        /// <summary>
        /// 拥有者
        /// </summary>
        public Window Owner
        {
            get { return owner; }
            set { owner = value; OnPropertyChanged("Owner"); }
        }
        /// <summary>
        /// 内部显示硬盘用图像高度
        /// </summary>
        public int OnsiteAddNoimageHeight
        {
            get
            {
                return onsiteAddNoimageHeight;
            }
            set
            {
                // Read by the Visible branch of IsNoImage when it sizes the placeholder from the
                // placeholder picture's height.
                onsiteAddNoimageHeight = value;
                OnPropertyChanged("OnsiteAddNoimageHeight");
            }
        }
        /// <summary>
        /// Http连接失败
        /// </summary>
        public string HttpErrorMsg
        {
            get
            {
                return this.httpErrorMsg;
            }
            set
            {
                this.httpErrorMsg = value;
                OnPropertyChanged("HttpErrorMsg");
            }
        }
        /// <summary>
        /// 是否显示检测物体信息
        /// </summary>
        public Visibility IsShowDetector
        {
            get
            {
                return this.isShowDetector;
            }
            set
            {
                this.isShowDetector = value;
                OnPropertyChanged("IsShowDetector");
            }
        }
        /// <summary>
        /// Image是否使用
        /// </summary>
        public bool ImageIsEnabled
        {
            get
            {
                return this.imageIsEnabled;
            }
            set
            {
                this.imageIsEnabled = value;
                OnPropertyChanged("ImageIsEnabled");
            }
        }
        /// <summary>
        /// Http, Image是否使用
        /// </summary>
        public bool ImageIsHttpEnabled
        {
            get
            {
                return this.imageIsHttpEnabled;
            }
            set
            {
                this.imageIsHttpEnabled = value;
                OnPropertyChanged("ImageIsHttpEnabled");
            }
        }
        /// <summary>
        /// 在追加图像内是否已经选择
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return isChecked;
            }
            set
            {
                isChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }
        /// <summary>
        /// 是否有效数据
        /// </summary>
        public bool IsValid
        {
            get
            {
                return this.isValid;
            }
            set
            {
                this.isValid = value;
                OnPropertyChanged("IsValid");
            }
        }
        /// <summary>
        /// 是否在运行
        /// </summary>
        public bool IsStart
        {
            get
            {
                return this.isStart;
            }
            set
            {
                this.isStart = value;
                OnPropertyChanged("IsStart");

            }
        }
        /// <summary>
        /// 是否初始化过了
        /// </summary>
        public bool IsReset
        {
            get
            {
                return this.isReset;
            }
            set
            {
                this.isReset = value;
                OnPropertyChanged("IsReset");
            }
        }
        public void ResetImageSize()
        {
            // Sets a fixed 220 by 150 image size without touching the grid, the ratio or the base
            // size.
            ImageWidth = 220;
            ImageHeight = 150;
        }

        /// <summary>
        /// Only stores the new base size, raising no notification and resizing nothing; it takes
        /// effect at the next non-null ImageInput assignment or the next IsNoImage Visible
        /// assignment.
        /// </summary>
        public void SetBaseSize(int width, int height)
        {
            this._baseWidth = width;
            this._baseHeight = height;
        }
        /// <summary>
        /// Every default goes through its property setter, so each one raises a change notification
        /// as it is set.
        /// </summary>
        public ImageControlData()
        {
            ResetImageSize();
            Index = 0;
            ImageIndex = 1;
            ImageAllCount = 1;
            // With default base sizes the grid starts at 240 by 155, from 230 + 10 and 130 + 25;
            // AddHeight has to be assigned before GridHeight for that sum.
            GridWidth = _baseWidth + 10;
            AddHeight = 25;
            GridHeight = _baseHeight + AddHeight;
            // Assigning null keeps the 220 by 150 size from ResetImageSize.
            ImageInput = null;
            ImageTitle = string.Empty;
            ImageIsEnabled = true;
            IsChecked = false;
            // Collapsed runs the non-placeholder branch of IsNoImage, which already shows the
            // detector, enables the image and sets ImageInputSource to null.
            IsNoImage = Visibility.Collapsed;
            IsShowDetector = Visibility.Visible;
            IconVisibility = Visibility.Collapsed;
            LearningComplete = Visibility.Collapsed;
            IsValid = false;
            IsReset = false;
            Owner = null;
            OnsiteAddNoimageHeight = 0;
            IsUseGetNewPoint = true;

        }
    }
}
