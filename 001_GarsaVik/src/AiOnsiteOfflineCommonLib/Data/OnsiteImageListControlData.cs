using System.Collections.Generic;
using System.Windows.Media;
using GarsaVik.AiOnsiteOfflineCommonLib.Draw;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Data
{
    /// <summary>
    /// One learning image in the list of the learning tool: its id, the stored original and the
    /// resized copy, where it came from, its place in the list and the frames drawn on it.
    /// The display parts are kept untyped so that import and export work where WPF is not loaded.
    /// </summary>
    public class OnsiteImageListControlData : NotificationObject
    {
        private object _onsiteImageInputSource;
        private object _drawGraphicsExtOnsiteHelper;
        private string imageTitle;
        private int index;
        private int imageIndex;
        private int imageAllCount;
        private int selectedDetObjIndex;
        private ImageRatioT imageRatio;
        private bool isShowDetector;

        /// <param name="isShowDetector">whether the detection frames are shown on the tile</param>
        public OnsiteImageListControlData(bool isShowDetector)
        {
            IsShowDetector = isShowDetector;
            ImageTitle = string.Empty;
            ImageIndex = 1;
            ImageAllCount = 1;
            RectInfoData = new Dictionary<CategoryT, List<RectInfoData>>();
        }

        /// <summary>
        /// "FFFFFFFFFFFF_yyyyMMddHHmmssfff" once imported.
        /// </summary>
        public string ImageId { get; set; }
        /// <summary>
        /// Source file before import, the stored original after it.
        /// </summary>
        public string ImagePath { get; set; }
        /// <summary>
        /// The resized copy "&lt;id&gt;_&lt;W&gt;x&lt;H&gt;.jpg".
        /// </summary>
        public string ImageFullPath { get; set; }
        /// <summary>
        /// Name of the file the image was imported from.
        /// </summary>
        public string SrcFileName { get; set; }
        /// <summary>
        /// True when the entry comes from an imported package.
        /// </summary>
        public bool IsZipFile { get; set; }

        public string ImageTitle
        {
            get { return imageTitle; }
            set { SetProperty(ref imageTitle, value); }
        }

        public int Index
        {
            get { return index; }
            set { SetProperty(ref index, value); }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
            set { SetProperty(ref imageIndex, value); }
        }

        public int ImageAllCount
        {
            get { return imageAllCount; }
            set { SetProperty(ref imageAllCount, value); }
        }

        /// <summary>
        /// Label (1-5) chosen for drawing on this image, 0 for none.
        /// </summary>
        public int SelectedDetObjIndex
        {
            get { return selectedDetObjIndex; }
            set { SetProperty(ref selectedDetObjIndex, value); }
        }

        public ImageRatioT ImageRatio
        {
            get { return imageRatio; }
            set { SetProperty(ref imageRatio, value); }
        }

        public bool IsShowDetector
        {
            get { return isShowDetector; }
            set { SetProperty(ref isShowDetector, value); }
        }

        /// <summary>
        /// Frames of the image per colour group, in camera coordinates.
        /// </summary>
        public Dictionary<CategoryT, List<RectInfoData>> RectInfoData { get; set; }

        public ImageSource OnsiteImageInputSource
        {
            get { return (ImageSource)_onsiteImageInputSource; }
            set { _onsiteImageInputSource = value; OnPropertyChanged(); }
        }

        public DrawGraphicsExtOnsiteHelper DrawGraphicsExtOnsiteHelper
        {
            get { return (DrawGraphicsExtOnsiteHelper)_drawGraphicsExtOnsiteHelper; }
            set { _drawGraphicsExtOnsiteHelper = value; OnPropertyChanged(); }
        }
    }
}
