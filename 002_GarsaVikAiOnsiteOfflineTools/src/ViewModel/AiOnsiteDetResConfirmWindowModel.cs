/*
 * Drives a WPF window that runs simulated detection on one image, merges detector results with a
 * second rectangle list from LibraryUtils.GetCodData, and redraws the boxes whenever a threshold
 * slider or the icon checkbox changes. InitData seeds slider defaults and InitObject overwrites
 * them from OnsiteCgiJsonData. ShowImage loads results into DetectionResAllData and
 * RectCodInfoData and starts the canvas, whose DetAreaLoadedEvent leads into
 * ShowGraphicsAndIconProcess; every slider setter re-enters that method. SaveProcess reuses the
 * same fields per file, rendering each result onto an off-screen canvas saved in the chosen
 * folder.
 */
using AiOnsiteCommonLib.Enum;
using GarsaVik.AiOnsiteCommonLib.Utils;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineCommonLib.Control;
using GarsaVik.AiOnsiteOfflineCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Draw;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;
using GarsaVik.AiOnsiteOfflineTools.Common;
using GarsaVik.AiOnsiteOfflineTools.Utils;
using GarsaVik.AiOnsiteOfflineTools.View;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using ImageRatioT = GarsaVik.AiOnsiteOfflineCommonLib.Enum.ImageRatioT;
using ObjectLabelT = GarsaVik.AiOnsiteCommonLib.Enum.ObjectLabelT;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxResult = System.Windows.MessageBoxResult;
using Size = System.Windows.Size;

namespace GarsaVik.AiOnsiteOfflineTools.ViewModel
{
    /// <summary>
    /// AiOnsite离线工具—检测结果判定界面viewModel类
    /// </summary>
    public class AiOnsiteDetResConfirmWindowModel : BaseViewModel
    {
        #region 字段声明

        private string pageInfo;

        private string setThreshold;

        private string setThresholdTip;

        private string humanThresholdValue;

        private string carThresholdValue;

        private string twoWheelerThresholdValue;

        private string setThresholdOnsiteObject;

        private string setThresholdOnsiteObjectTip;

        private string showIcon;

        private string information;

        private string imageInfo;

        /// <summary>
        /// Slider positions for the three fixed classes; each is 100 minus the matching level
        /// string in OnsiteCgiJsonData (see InitObject and ShowGraphicsAndIconProcess).
        /// </summary>
        private int humanThresholdPageValue;

        private int twoWheelerThresholdPageValue;

        private int carThresholdPageValue;

        /// <summary>
        /// Visibility of the whole other-object group and of each of its five rows; InitObject
        /// collapses all six, then shows a row, plus the group, only for labels whose stat flag is
        /// true.
        /// </summary>
        private Visibility objThresholdPageVisibility;

        private Visibility obj1ThresholdPageVisibility;

        private Visibility obj2ThresholdPageVisibility;

        private Visibility obj3ThresholdPageVisibility;

        private Visibility obj4ThresholdPageVisibility;

        private Visibility obj5ThresholdPageVisibility;

        private string obj1ThresholdPageTitle;

        private string obj2ThresholdPageTitle;

        private string obj3ThresholdPageTitle;

        private string obj4ThresholdPageTitle;

        private string obj5ThresholdPageTitle;

        /// <summary>
        /// Sliders for the five optional labels; they stay at 0 unless InitObject finds the label
        /// enabled.
        /// </summary>
        private int obj1ThresholdPageValue;

        private int obj2ThresholdPageValue;

        private int obj3ThresholdPageValue;

        private int obj4ThresholdPageValue;

        private int obj5ThresholdPageValue;

        private bool showIconIsChecked;

        /// <summary>
        /// Defaults set by InitData; only the human, car and two-wheeler defaults are copied onto
        /// sliders there.
        /// </summary>
        private int thresholdDefaultValue1;

        private int thresholdDefaultValue2;

        private int thresholdDefaultValue3;

        private int thresholdDefaultValue4;

        private int thresholdDefaultValue5;

        private int thresholdDefaultValuehuman;

        private int thresholdDefaultValueCar;

        private int thresholdDefaultValueTwoWheeler;

        #endregion

        #region 属性定义

        /// <summary>
        /// The window this view model serves, taken in Loaded; used as owner for every dialog and
        /// for each drawing helper.
        /// </summary>
        private AiOnsiteDetResConfirmWindow m_AiOnsiteDetResConfirmWindow { get; set; }

        /// <summary>
        /// Helper for the on-screen canvas; ShowImage closes and replaces it for each image, and
        /// ShowGraphicsAndIconProcess falls back to it when no helper is passed.
        /// </summary>
        private DrawGraphicsExtOnsiteHelper m_DrawGraphicsExtOnsiteHelper { get; set; }

        /// <summary>
        /// Working list of boxes to draw: detector results numbered from DetIndex 1, plus entries
        /// appended by ResetCodData. It is recreated on each redraw.
        /// </summary>
        private List<GarsaVik.AiOnsiteCommonLib.Utils.DetectionResData> DetectionResAllData { get; set; }

        /// <summary>
        /// List as returned by GetCodData for the current image; redraws pass its CloneReflect
        /// result, not this list, to UpdateCodData.
        /// </summary>
        private List<GarsaVik.AiOnsiteOfflineCommonLib.Data.RectangleInfoData> RectCodInfoData { get; set; }

        /// <summary>
        /// Output folder for SaveProcess; each saved image keeps its source file name.
        /// </summary>
        private string SaveImagePath { get; set; }

        /// <summary>
        /// 画布数据源
        /// </summary>
        public OnsiteCanvas OnsiteCanvas { get; set; }

        /// <summary>
        /// Must be set before ShowImage, which may replace it with a copy scaled to fit 640×640.
        /// </summary>
        public ImageSource ImageSource { get; set; }

        /// <summary>
        /// 检测图片路径
        /// </summary>
        public string ImagePath { get; set; }

        public string PageInfo
        {
            get => pageInfo;
            set => SetProperty(ref pageInfo, value);
        }

        public string SetThreshold
        {
            get => setThreshold;
            set => SetProperty(ref setThreshold, value);
        }

        public string SetThresholdTip
        {
            get => setThresholdTip;
            set => SetProperty(ref setThresholdTip, value);
        }

        public string HumanThresholdValue
        {
            get => humanThresholdValue;
            set => SetProperty(ref humanThresholdValue, value);
        }

        public string CarThresholdValue
        {
            get => carThresholdValue;
            set => SetProperty(ref carThresholdValue, value);
        }

        public string TwoWheelerThresholdValue
        {
            get => twoWheelerThresholdValue;
            set => SetProperty(ref twoWheelerThresholdValue, value);
        }

        public string SetThresholdOnsiteObject
        {
            get => setThresholdOnsiteObject;
            set => SetProperty(ref setThresholdOnsiteObject, value);
        }

        public string SetThresholdOnsiteObjectTip
        {
            get => setThresholdOnsiteObjectTip;
            set => SetProperty(ref setThresholdOnsiteObjectTip, value);
        }

        public string ShowIcon
        {
            get => showIcon;
            set => SetProperty(ref showIcon, value);
        }

        public string Information
        {
            get => information;
            set => SetProperty(ref information, value);
        }

        public string ImageInfo
        {
            get => imageInfo;
            set => SetProperty(ref imageInfo, value);
        }

        /// <summary>
        ///     人阈值页值
        /// </summary>
        public int HumanThresholdPageValue
        {
            get => humanThresholdPageValue;
            set
            {
                // SetProperty runs first so the redraw below reads the new slider value; while the
                // window is not loaded the redraw returns at once.
                SetProperty(ref humanThresholdPageValue, value);
                ShowGraphicsAndIconProcess();
            }
        }

        /// <summary>
        ///     两轮车阈值页值
        /// </summary>
        public int TwoWheelerThresholdPageValue
        {
            get => twoWheelerThresholdPageValue;
            set
            {
                SetProperty(ref twoWheelerThresholdPageValue, value);
                ShowGraphicsAndIconProcess();
            }
        }

        /// <summary>
        ///     汽车阈值页值
        /// </summary>
        public int CarThresholdPageValue
        {
            get => carThresholdPageValue;
            set
            {
                SetProperty(ref carThresholdPageValue, value);
                ShowGraphicsAndIconProcess();
            }
        }

        /// <summary>
        ///     其他物体阈值页面可见状态
        /// </summary>
        public Visibility ObjThresholdPageVisibility
        {
            get => objThresholdPageVisibility;
            set => SetProperty(ref objThresholdPageVisibility, value);
        }

        public Visibility Obj1ThresholdPageVisibility
        {
            get => obj1ThresholdPageVisibility;
            set => SetProperty(ref obj1ThresholdPageVisibility, value);
        }

        public Visibility Obj2ThresholdPageVisibility
        {
            get => obj2ThresholdPageVisibility;
            set => SetProperty(ref obj2ThresholdPageVisibility, value);
        }

        public Visibility Obj3ThresholdPageVisibility
        {
            get => obj3ThresholdPageVisibility;
            set => SetProperty(ref obj3ThresholdPageVisibility, value);
        }

        public Visibility Obj4ThresholdPageVisibility
        {
            get => obj4ThresholdPageVisibility;
            set => SetProperty(ref obj4ThresholdPageVisibility, value);
        }

        public Visibility Obj5ThresholdPageVisibility
        {
            get => obj5ThresholdPageVisibility;
            set => SetProperty(ref obj5ThresholdPageVisibility, value);
        }

        public string Obj1ThresholdPageTitle
        {
            get => obj1ThresholdPageTitle;
            set => SetProperty(ref obj1ThresholdPageTitle, value);
        }

        public string Obj2ThresholdPageTitle
        {
            get => obj2ThresholdPageTitle;
            set => SetProperty(ref obj2ThresholdPageTitle, value);
        }

        public string Obj3ThresholdPageTitle
        {
            get => obj3ThresholdPageTitle;
            set => SetProperty(ref obj3ThresholdPageTitle, value);
        }

        public string Obj4ThresholdPageTitle
        {
            get => obj4ThresholdPageTitle;
            set => SetProperty(ref obj4ThresholdPageTitle, value);
        }

        public string Obj5ThresholdPageTitle
        {
            get => obj5ThresholdPageTitle;
            set => SetProperty(ref obj5ThresholdPageTitle, value);
        }

        public int Obj1ThresholdPageValue
        {
            get => obj1ThresholdPageValue;
            set
            {
                SetProperty(ref obj1ThresholdPageValue, value);
                ShowGraphicsAndIconProcess();
            }
        }

        public int Obj2ThresholdPageValue
        {
            get => obj2ThresholdPageValue;
            set
            {
                SetProperty(ref obj2ThresholdPageValue, value);
                ShowGraphicsAndIconProcess();
            }
        }

        public int Obj3ThresholdPageValue
        {
            get => obj3ThresholdPageValue;
            set
            {
                SetProperty(ref obj3ThresholdPageValue, value);
                ShowGraphicsAndIconProcess();
            }
        }

        public int Obj4ThresholdPageValue
        {
            get => obj4ThresholdPageValue;
            set
            {
                SetProperty(ref obj4ThresholdPageValue, value);
                ShowGraphicsAndIconProcess();
            }
        }

        public int Obj5ThresholdPageValue
        {
            get => obj5ThresholdPageValue;
            set
            {
                SetProperty(ref obj5ThresholdPageValue, value);
                ShowGraphicsAndIconProcess();
            }
        }

        /// <summary>
        ///     图标显示CheckBox状态
        /// </summary>
        public bool ShowIconIsChecked
        {
            get => showIconIsChecked;
            set
            {
                // Only feeds IsShowIcon in the redraw; unlike the sliders it is not written back
                // to OnsiteCgiJsonData.
                SetProperty(ref showIconIsChecked, value);
                ShowGraphicsAndIconProcess();
            }
        }

        /// <summary>
        ///     默认阈值1-5
        /// </summary>
        public int ThresholdDefaultValue1
        {
            get => thresholdDefaultValue1;
            set => SetProperty(ref thresholdDefaultValue1, value);
        }

        /// <inheritdoc cref="ThresholdDefaultValue1" />
        public int ThresholdDefaultValue2
        {
            get => thresholdDefaultValue2;
            set => SetProperty(ref thresholdDefaultValue2, value);
        }

        /// <inheritdoc cref="ThresholdDefaultValue1" />
        public int ThresholdDefaultValue3
        {
            get => thresholdDefaultValue3;
            set => SetProperty(ref thresholdDefaultValue3, value);
        }

        /// <inheritdoc cref="ThresholdDefaultValue1" />
        public int ThresholdDefaultValue4
        {
            get => thresholdDefaultValue4;
            set => SetProperty(ref thresholdDefaultValue4, value);
        }

        /// <inheritdoc cref="ThresholdDefaultValue1" />
        public int ThresholdDefaultValue5
        {
            get => thresholdDefaultValue5;
            set => SetProperty(ref thresholdDefaultValue5, value);
        }

        /// <summary>
        ///     人默认阈值
        /// </summary>
        public int ThresholdDefaultValuehuman
        {
            get => thresholdDefaultValuehuman;
            set => SetProperty(ref thresholdDefaultValuehuman, value);
        }

        /// <summary>
        ///     汽车默认阈值
        /// </summary>
        public int ThresholdDefaultValueCar
        {
            get => thresholdDefaultValueCar;
            set => SetProperty(ref thresholdDefaultValueCar, value);
        }

        /// <summary>
        ///     两轮车默认阈值
        /// </summary>
        public int ThresholdDefaultValueTwoWheeler
        {
            get => thresholdDefaultValueTwoWheeler;
            set => SetProperty(ref thresholdDefaultValueTwoWheeler, value);
        }

        /// <inheritdoc cref="ControlCommand" />
        public ControlCommand ShowIconCheckBoxCmd { get; set; }

        #endregion

        #region 生命周期函数

        /// <summary>
        ///     窗体加载
        /// </summary>
        /// <param name="obj"></param>
        public override void Loaded(object obj)
        {
            base.Loaded(obj);
            // Loaded may receive the window itself or routed event args whose OriginalSource is
            // the window; either way the value is cast to AiOnsiteDetResConfirmWindow, so any
            // other source throws InvalidCastException.
            if (obj is Window window)
                m_AiOnsiteDetResConfirmWindow = (AiOnsiteDetResConfirmWindow)obj;
            else
                m_AiOnsiteDetResConfirmWindow = (AiOnsiteDetResConfirmWindow)((RoutedEventArgs)obj).OriginalSource;

            // Base size is 1000×850; with large fonts only the height is replaced, using
            // CommonUtils.GetNewSize on both values.
            Height = 850;
            Width = 1000;

            if (GlobalVariable.FontSize == global::AiOnsiteCommonLib.Enum.FontSizeT.Large)
                Height = CommonUtils.GetNewSize(Width, Height).Height;

            // The start position is computed after the final size is known, so it is based on the
            // size actually used.
            var position = m_AiOnsiteDetResConfirmWindow.SetWindowStartPosition(Width, Height);
            Top = position.Y.ToInt();
            Left = position.X.ToInt();
        }

        /// <summary>
        ///     窗体卸载
        /// </summary>
        /// <param name="obj"></param>
        public override void Unloaded(object obj)
        {
            base.Unloaded(obj);
        }

        #endregion

        #region 界面初始化

        /// <summary>
        ///     多语言初始化
        /// </summary>
        public override void InitLanguage()
        {
            base.InitLanguage();

            Title = LanguageUtils.GetLangStr("10000122"); //模拟检测结果修改
            PageInfo = LanguageUtils.GetLangStr("10000123"); //模拟检测结果修改
            SetThreshold = LanguageUtils.GetLangStr("10000124"); //设置单物体阈值
            SetThresholdTip = LanguageUtils.GetLangStr("10000125"); //数值越大，表示检出阈值越高，越容易漏报，越不容易误报，反之该值越小，表示检出阈值越低，越容易误报，越不容易漏报。
            HumanThresholdValue = LanguageUtils.GetLangStr("10000126"); //行人
            CarThresholdValue = LanguageUtils.GetLangStr("10000127"); //汽车
            TwoWheelerThresholdValue = LanguageUtils.GetLangStr("10000128"); //电动车
            SetThresholdOnsiteObject = LanguageUtils.GetLangStr("10000129"); //设置其它物体阈值
            SetThresholdOnsiteObjectTip = LanguageUtils.GetLangStr("10000130"); //数值越大，表示检出阈值越高，越容易漏报，越不容易误报，反之该值越小，表示检出阈值越低，越容易误报，越不容易漏报。
            ShowIcon = LanguageUtils.GetLangStr("10000131"); //显示图标
            Information = LanguageUtils.GetLangStr("10000132"); //检测信息

            //图片路径信息
            ImageInfo = LanguageUtils.GetLangStr("10000133"); //页面加载中
        }

        /// <summary>
        ///     数据初始化
        /// </summary>
        public override void InitData()
        {
            base.InitData();

            ThresholdDefaultValue1 = 50;
            ThresholdDefaultValue2 = 50;
            ThresholdDefaultValue3 = 50;
            ThresholdDefaultValue4 = 50;
            ThresholdDefaultValue5 = 50;
            ThresholdDefaultValueTwoWheeler = 55;
            ThresholdDefaultValuehuman = 20;
            ThresholdDefaultValueCar = 70;
            // Assigning the sliders here runs ShowGraphicsAndIconProcess each time, which returns
            // early because the window is not yet loaded.
            HumanThresholdPageValue = ThresholdDefaultValuehuman;
            TwoWheelerThresholdPageValue = ThresholdDefaultValueTwoWheeler;
            CarThresholdPageValue = ThresholdDefaultValueCar;
            ShowIconIsChecked = true;

            // InitObject runs last so values from OnsiteCgiJsonData override the defaults just
            // set; without that config they stay.
            InitObject();
        }

        /// <summary>
        ///     命令初始化
        /// </summary>
        public override void InitCommand()
        {
            base.InitCommand();
            ShowIconCheckBoxCmd = new ControlCommand(ShowIconCheckBoxCmdProcess);
        }

        #endregion

        #region 方法

        /// <summary>
        ///     显示信息文本
        /// </summary>
        public void ShowMessage(bool isClear = false)
        {
            // ImageInfo doubles as the redraw gate: ShowMessage(true) empties it and so enables
            // on-screen redraws, while ShowMessage() restores the loading text and blocks them
            // again.
            ImageInfo = string.Empty;
            if (!isClear)
                ImageInfo = LanguageUtils.GetLangStr("10000133");
        }

        /// <summary>
        /// 图片模拟检测
        /// </summary>
        /// <param name="path">路径</param>
        /// <param name="isSaveProcess">是否是保存过程</param>
        private async Task<bool> GetImageSimulationDataBySave(string path, bool isSaveProcess = false)
        {
            // ImagePath is set first because ShowGraphicsAndIconProcess later reloads the file
            // from it for its pixel size and for UpdateCodData.
            ImagePath = path;

            // Detection is started against the model path before each query; a failed start is
            // reported only when its description is "Model Not Found" in any letter case and this
            // is not a save run, and the method goes on to GetDetectionData either way.
            var resData = await LibraryUtils.DetectionStartOrStop(true, GlobalVariable.DataModelTrainPath);
            if (resData == null || resData.Result == false)
                if (isSaveProcess == false)
                    if (resData?.Description.Trim().ToUpper() == "Model Not Found".ToUpper())
                        ToolsUtils.ShowMessageOnlyOKWindow(m_AiOnsiteDetResConfirmWindow,
                            new List<object> { LanguageUtils.GetLangStr("10000008") });

            // Only a failure described as "Learning" produces a dialog, and never during a batch
            // save. A failure without a result object ends the method with false.
            resData = await LibraryUtils.GetDetectionData(path);
            if (resData == null || resData.Result == false)
                if (isSaveProcess == false)
                    if (resData?.Description.Trim().ToUpper() == "Learning".ToUpper())
                        //检测异常:{0}
                        ToolsUtils.ShowMessageOnlyOKWindow(m_AiOnsiteDetResConfirmWindow,
                            new List<object>
                            {
                                ToolsUtils.FormatMsg(LanguageUtils.GetLangStr("10000135"), resData?.Description)
                            });

            // A null result or one without Object ends here with false, after any dialog, leaving
            // the result lists as they were.
            if (resData?.Object == null)
                return false;

            // DetIndex numbers detector results 1, 2, 3… so they pass the DetIndex > -1 filter in
            // ShowGraphicsAndIconProcess; ShowScore starts equal to Score.
            DetectionResAllData = resData.Object;
            var index = 1;
            foreach (var item in DetectionResAllData)
            {
                item.DetIndex = index++;
                item.ShowScore = item.Score;
            }

            // Cod rectangles are fetched with the human slider value; RectCodInfoData keeps the
            // returned list, and the CloneReflect result is what UpdateCodData changes and
            // ResetCodData appends. The same three steps are repeated on every redraw.
            RectCodInfoData = await LibraryUtils.GetCodData(path, HumanThresholdPageValue, false);
            var rectInfoDataList = RectCodInfoData.CloneReflect();
            LibraryUtils.UpdateCodData(path, humanThresholdPageValue, ref rectInfoDataList);
            ResetCodData(rectInfoDataList);

            return true;
        }

        /// <summary>
        /// 重置自训练数据
        /// </summary>
        /// <param name="rectInfoData">自训练数据</param>
        private void ResetCodData(List<RectangleInfoData> rectInfoData)
        {
            // Null or empty input leaves DetectionResAllData unchanged; otherwise
            // DetectionResAllData must already be non-null, since entries are appended to it.
            if (rectInfoData == null || rectInfoData.Count <= 0)
                return;

            foreach (var item in rectInfoData)
            {
                // Self-trained labels are folded into detector label codes: all person kinds
                // become 2 (Body), tricycles 3 (Motorcycles) and cars 4 (Car). Any other label is
                // dropped and never drawn.
                int label;
                if (item.Label == ObjectLabelT.Pedestrians
                    || item.Label == ObjectLabelT.Riders
                    || item.Label == ObjectLabelT.People)
                    label = 2;
                else if (item.Label == ObjectLabelT.Cars)
                    label = 4;
                else if (item.Label == ObjectLabelT.Tricycles)
                    label = 3;
                else
                    continue;

                // Each appended entry carries both the mapped numeric Label and the original
                // ObjectLabel; DetIndex is not assigned here.
                var detectionResData = new GarsaVik.AiOnsiteCommonLib.Utils.DetectionResData
                {
                    Label = label,
                    ObjectLabel = item.Label,
                    Score = item.Score,
                    ShowScore = item.ShowScore,
                    Upshot_score = item.Upshot_Score,
                    Xmin = item.Xmin,
                    Ymin = item.Ymin,
                    Xmax = item.Xmax,
                    Ymax = item.Ymax
                };
                DetectionResAllData.Add(detectionResData);
            }
        }

        /// <summary>
        /// 显示图片
        /// </summary>
        public async Task<bool> ShowImage()
        {
            // OnsiteCanvas, ImageSource and ImagePath must be set by the caller. On a failed
            // simulation nothing on the canvas is touched and false is returned.
            var resData = await GetImageSimulationDataBySave(ImagePath);
            if (resData == false)
                return resData;

            // The previous helper is closed before a new one is bound to the same window.
            m_DrawGraphicsExtOnsiteHelper?.Close();
            m_DrawGraphicsExtOnsiteHelper = new DrawGraphicsExtOnsiteHelper(m_AiOnsiteDetResConfirmWindow);
            var maxSize = new Size(640, 640);
            var maxWidth = maxSize.Width;
            var maxHeight = maxSize.Height;
            var width = ImageSource.Width;
            var height = ImageSource.Height;
            // Any ratio other than 9:16 counts as horizontal. For 9:16 the sizes are swapped
            // before the 640 check, so a 720×1280 image reported as 9:16 is compared as 1280×720
            // and is resized.
            m_DrawGraphicsExtOnsiteHelper.ImageRotateHorizontalDirection = CommonUtils.GetImageRatio(ImageSource.Width, ImageSource.Height) !=
                                                                           ImageRatioT.Ratio9_16;
            if (!m_DrawGraphicsExtOnsiteHelper.ImageRotateHorizontalDirection)
                (height, width) = (width, height);
            if (maxWidth < width || maxHeight < height)
            {
                // The scaled size is computed from the unswapped ImageSource; both GDI bitmaps are
                // disposed once the new BitmapImage exists.
                var newSize = CommonUtils.GetNewSzieByImageRatio(ImageSource, maxSize);
                var srcBitmap = DrawGraphicsUtils.ImageSourceToBitmap(ImageSource);
                var dstBitmap = DrawGraphicsUtils.ResizeImage(srcBitmap, newSize.Width.ToInt(), newSize.Height.ToInt());
                srcBitmap.Dispose();
                ImageSource = dstBitmap.ToBitmapImage();
                dstBitmap.Dispose();
            }

            OnsiteCanvas.ClipToBounds = true;
            OnsiteCanvas.DrawGraphicsExtOnsiteHelper = m_DrawGraphicsExtOnsiteHelper;
            // Removing before adding keeps exactly one subscription of this handler on the helper.
            OnsiteCanvas.DrawGraphicsExtOnsiteHelper.DetAreaLoadedEvent -= DrawGraphicsExtOnsiteHelper_DetAreaLoadedEvent;
            OnsiteCanvas.DrawGraphicsExtOnsiteHelper.DetAreaLoadedEvent += DrawGraphicsExtOnsiteHelper_DetAreaLoadedEvent;
            // Canvas size follows the possibly scaled image, while ShowGraphicsAndIconProcess
            // reads the file's own pixel size for ImageSize.
            OnsiteCanvas.ImageSrc = ImageSource;
            OnsiteCanvas.CanvasWidth = ImageSource.Width;
            OnsiteCanvas.CanvasHeight = ImageSource.Height;
            if (resData)
            {
                // Setting IsStart to false first makes the following true a change even if it was
                // already true.
                OnsiteCanvas.IsStart = false;
                OnsiteCanvas.IsStart = true;
            }

            return resData;
        }

        /// <summary>
        /// 保存图片处理
        /// </summary>
        /// <param name="files">文件路径</param>
        /// <param name="savePath">保存路径</param>
        public void SaveProcess(List<string> files, string savePath)
        {
            // A null list does nothing; an empty list still opens the progress box and then the
            // open-folder prompt.
            if (files == null)
                return;

            SaveImagePath = savePath;

            var imageCount = files.Count;
            var count = 0;
            var isStop = false;
            var isInit = true;
            // Progress text is formatted with the processed count and the total, starting at 0 of
            // files.Count.
            var processInfo = LanguageUtils.GetLangStr("10000138");
            ToolsUtils.ShowMessageWindowByUpdMsg(m_AiOnsiteDetResConfirmWindow,
                new List<object> { string.Format(processInfo, count, imageCount) },
                async () =>
                {
                    foreach (var path in files)
                    {
                        // isStop is set only after ShowMessageWindowByUpdMsg returns; if this loop
                        // is still running then, its next iteration closes the box and leaves.
                        if (isStop)
                        {
                            ToolsUtils.CloseMessageBox();
                            return;
                        }

                        if (files.Count > 1 & isInit)
                            isInit = false;

                        var processRes = false;
                        // Detection runs on the UI thread with isSaveProcess true, so no dialogs
                        // interrupt the batch; it overwrites ImagePath, DetectionResAllData and
                        // RectCodInfoData, the same fields the on-screen preview uses.
                        await Application.Current.Dispatcher.Invoke(async () =>
                        {
                            processRes = await GetImageSimulationDataBySave(path, true);
                        });
                        if (processRes)
                        {
                            // The off-screen canvas is built at SystemIdle priority; its own
                            // helper raises DetAreaLoadedEvent into
                            // DrawGraphicsExtOnsiteHelper_SaveDetAreaLoadedEvent, which draws,
                            // saves and closes it.
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                var gdiImage = System.Drawing.Image.FromFile(path);
                                var imageSource = gdiImage.ToBitmapImage();
                                gdiImage.Dispose();

                                var canvas = new OnsiteCanvas
                                {
                                    DrawGraphicsExtOnsiteHelper = new DrawGraphicsExtOnsiteHelper(m_AiOnsiteDetResConfirmWindow),
                                    ClipToBounds = true
                                };

                                canvas.DrawGraphicsExtOnsiteHelper.DetAreaLoadedEvent -= DrawGraphicsExtOnsiteHelper_SaveDetAreaLoadedEvent;
                                canvas.DrawGraphicsExtOnsiteHelper.DetAreaLoadedEvent += DrawGraphicsExtOnsiteHelper_SaveDetAreaLoadedEvent;

                                canvas.ImageSrc = imageSource;
                                canvas.DrawModel = DrawModelT.DISABLE;
                                // canvas.ImagePath holds the output path (save folder plus source
                                // file name), not the source; the save handler writes the rendered
                                // image there.
                                canvas.ImagePath = Path.Combine(SaveImagePath, new FileInfo(path).Name);
                                canvas.CanvasWidth = imageSource.Width;
                                canvas.CanvasHeight = imageSource.Height;
                                canvas.IsStart = false;
                                canvas.IsStart = true;
                            }, System.Windows.Threading.DispatcherPriority.SystemIdle);

                            // count grows only for files whose detection succeeded, so with 3
                            // files and 1 failure it stops at 2 of 3 and the box is closed after
                            // the loop instead of here.
                            ToolsUtils.UpdateMessageBoxInfo(new List<object> { string.Format(processInfo, ++count, imageCount) });

                            if (count >= imageCount)
                            {
                                ToolsUtils.CloseMessageBox();
                                return;
                            }
                        }
                    }

                    ToolsUtils.CloseMessageBox();
                });

            ToolsUtils.CloseMessageBox();
            isStop = true;

            var res = ToolsUtils.ShowMessageWindow(m_AiOnsiteDetResConfirmWindow,
                new List<object> { LanguageUtils.GetLangStr("10000139") }, MessageBoxButton.YesNo);
            if (res == MessageBoxResult.Yes)
                try
                {
                    // Any failure to start Explorer is ignored.
                    System.Diagnostics.Process.Start("explorer.exe", SaveImagePath);
                }
                catch
                {
                }
        }

        private void DrawGraphicsExtOnsiteHelper_SaveDetAreaLoadedEvent(object sender, EventArgs e)
        {
            // The sender is expected to be the helper of an off-screen canvas from SaveProcess.
            // Passing it explicitly makes ShowGraphicsAndIconProcess draw on it even while
            // ImageInfo is non-empty, and that method reads ImagePath, RectCodInfoData and
            // DetectionResAllData as they are when the event fires.
            DrawGraphicsExtOnsiteHelper drawGraphicsExtOnsiteHelper = null;
            if (sender is DrawGraphicsExtOnsiteHelper senderHelper)
                drawGraphicsExtOnsiteHelper = senderHelper;
            ShowGraphicsAndIconProcess(drawGraphicsExtOnsiteHelper);
            // The canvas is rendered to its ImagePath only after drawing; its Infer rectangles are
            // then removed and the helper closed.
            CommonUtils.CreateCanvasToImage(drawGraphicsExtOnsiteHelper.OnsiteCanvas.ImagePath, drawGraphicsExtOnsiteHelper.OnsiteCanvas);
            drawGraphicsExtOnsiteHelper?.RemoveRectGraphics(DetectorDrawAreaT.ALL, CategoryT.Infer);
            drawGraphicsExtOnsiteHelper?.Close();
        }

        private void ShowGraphicsAndIconProcess(DrawGraphicsExtOnsiteHelper drawGraphicsExtOnsiteHelper = null)
        {
            // Slider setters fire during InitData and InitObject; before the window is loaded
            // nothing is written or drawn.
            if (!IsLoaded)
                return;

            if (OnsiteCgiJsonData != null)
            {
                // Levels are stored inverted: slider 20 gives Human_level "80", matching the 100 −
                // level conversion in InitObject.
                OnsiteCgiJsonData.Human_level = (100 - HumanThresholdPageValue).ToString();
                OnsiteCgiJsonData.Car_level = (100 - CarThresholdPageValue).ToString();
                OnsiteCgiJsonData.Bike_level = (100 - TwoWheelerThresholdPageValue).ToString();
                OnsiteCgiJsonData.Label1_level = (100 - Obj1ThresholdPageValue).ToString();
                OnsiteCgiJsonData.Label2_level = (100 - Obj2ThresholdPageValue).ToString();
                OnsiteCgiJsonData.Label3_level = (100 - Obj3ThresholdPageValue).ToString();
                OnsiteCgiJsonData.Label4_level = (100 - Obj4ThresholdPageValue).ToString();
                OnsiteCgiJsonData.Label5_level = (100 - Obj5ThresholdPageValue).ToString();
            }

            // Without an explicit helper, drawing needs m_DrawGraphicsExtOnsiteHelper and an empty
            // ImageInfo; with one, only IsLoaded gates it.
            if (m_DrawGraphicsExtOnsiteHelper == null && drawGraphicsExtOnsiteHelper == null ||
                drawGraphicsExtOnsiteHelper == null && !string.IsNullOrEmpty(ImageInfo))
                return;

            if (drawGraphicsExtOnsiteHelper == null)
                drawGraphicsExtOnsiteHelper = m_DrawGraphicsExtOnsiteHelper;

            var revize = new OnsiteSimulationData
            {
                IsShowIcon = ShowIconIsChecked,
                HumanScore = HumanThresholdPageValue,
                CarScore = CarThresholdPageValue,
                MotorcyclesScore = TwoWheelerThresholdPageValue,
                NewLabelScore1 = Obj1ThresholdPageValue,
                NewLabelScore2 = Obj2ThresholdPageValue,
                NewLabelScore3 = Obj3ThresholdPageValue,
                NewLabelScore4 = Obj4ThresholdPageValue,
                NewLabelScore5 = Obj5ThresholdPageValue,
                LearnModel = LearnModelT.Normal
            };

            // SimulationRefresh receives every threshold and the icon flag before the rectangles
            // are rebuilt and handed to SimulationProcess.
            drawGraphicsExtOnsiteHelper.SimulationRefresh(revize);

            // =========================================== 数据拆分 ===========================================
            var learnTypeDetectionResData = DetectionResAllData.FindAll(x => x.DetIndex > -1);
            DetectionResAllData = new List<GarsaVik.AiOnsiteCommonLib.Utils.DetectionResData>();
            var rectInfoDataList = RectCodInfoData.CloneReflect();
            LibraryUtils.UpdateCodData(ImagePath, HumanThresholdPageValue, ref rectInfoDataList);
            ResetCodData(rectInfoDataList);

            DetectionResAllData.AddRange(learnTypeDetectionResData);

            // OrderBy is stable, so entries sharing a Label keep the order built above.
            DetectionResAllData = DetectionResAllData.OrderBy(x => x.Label).ToList();

            var rectInfoDatas = new List<RectInfoData>();
            var rectNewInfoDatas = new Dictionary<CategoryT, List<RectInfoData>>
            {
                { CategoryT.Infer, new List<RectInfoData>() }
            };
            var index = 0;
            foreach (var item in DetectionResAllData)
            {
                var category = CategoryT.Infer;
                // Area numbers run from 1 in list order and Index from 0: three boxes get Index 0,
                // 1, 2 and Area 1, 2, 3. GraphicsType is the numeric Label cast to GraphicsTypeT.
                var area = (DetectorDrawAreaT)(rectInfoDatas.Count + 1);
                rectInfoDatas.Add(new RectInfoData
                {
                    Index = index++,
                    Score = item.Score,
                    ShowScore = item.ShowScore,
                    UpshotScore = item.Upshot_score,
                    GraphicsType = (GraphicsTypeT)item.Label,
                    ObjectLabel = item.ObjectLabel,
                    CategoryEnum = category,
                    Area = area,
                    IsExists = true,
                    StartPoint = new Point(item.Xmin, item.Ymin),
                    EndPoint = new Point(item.Xmax, item.Ymax)
                });
            }

            // ImageSize is the file's own pixel size, read from ImagePath, even when the displayed
            // ImageSource was scaled down; the bitmap is disposed right after.
            var bitmap = System.Drawing.Image.FromFile(ImagePath);
            drawGraphicsExtOnsiteHelper.ImageSize = new Point(bitmap.Width, bitmap.Height);
            bitmap.Dispose();
            // Every rectangle SimulationProcess returns goes into the Infer category, the only key
            // in rectNewInfoDatas.
            var doorDataList = new List<RectInfoData>(drawGraphicsExtOnsiteHelper.SimulationProcess(rectInfoDatas, true));
            if (doorDataList != null)
                foreach (var data in doorDataList)
                {
                    var category = CategoryT.Infer;
                    rectNewInfoDatas[category].Add(data);
                }

            drawGraphicsExtOnsiteHelper.SetRectPoints(rectNewInfoDatas);
            drawGraphicsExtOnsiteHelper.SetGraphicsColor(CategoryT.Infer);
        }

        private void DrawGraphicsExtOnsiteHelper_DetAreaLoadedEvent(object sender, EventArgs e)
        {
            // Fires when the on-screen canvas's detection area is loaded; no helper is passed, so
            // the ImageInfo gate applies.
            ShowGraphicsAndIconProcess();
        }

        #endregion

        #region 命令实现

        private void ShowIconCheckBoxCmdProcess(object obj)
        {
        }

        #endregion

        private void InitObject()
        {
            // All rows start collapsed; with no config nothing is shown and the sliders keep
            // InitData's defaults.
            Obj1ThresholdPageVisibility = Visibility.Collapsed;
            Obj2ThresholdPageVisibility = Visibility.Collapsed;
            Obj3ThresholdPageVisibility = Visibility.Collapsed;
            Obj4ThresholdPageVisibility = Visibility.Collapsed;
            Obj5ThresholdPageVisibility = Visibility.Collapsed;
            ObjThresholdPageVisibility = Visibility.Collapsed;

            if (OnsiteCgiJsonData == null)
                return;

            // A missing level keeps the InitData default; a present one converts back, so
            // Human_level "80" gives slider 20.
            if (OnsiteCgiJsonData.Human_level != null)
                HumanThresholdPageValue = 100 - OnsiteCgiJsonData.Human_level.ToInt();
            if (OnsiteCgiJsonData.Car_level != null)
                CarThresholdPageValue = 100 - OnsiteCgiJsonData.Car_level.ToInt();
            if (OnsiteCgiJsonData.Bike_level != null)
                TwoWheelerThresholdPageValue = 100 - OnsiteCgiJsonData.Bike_level.ToInt();

            // Row title is label number, dot, configured name and the range text, so label 2 named
            // Label gives "2.Label(10-99)"; the range is display text only and values are not
            // clamped here.
            const string LabelString = "{0}.{1}(10-99)";

            // The group becomes visible when any of the five labels is enabled; each enabled label
            // also gets its title and its slider from its level.
            if (OnsiteCgiJsonData.Model1_label1_stat.ToBool())
            {
                Obj1ThresholdPageVisibility = Visibility.Visible;
                ObjThresholdPageVisibility = Visibility.Visible;
                Obj1ThresholdPageTitle = string.Format(LabelString, 1, OnsiteCgiJsonData.Model1_label1_name);
                Obj1ThresholdPageValue = 100 - OnsiteCgiJsonData.Label1_level.ToInt();
            }

            if (OnsiteCgiJsonData.Model1_label2_stat.ToBool())
            {
                Obj2ThresholdPageVisibility = Visibility.Visible;
                ObjThresholdPageVisibility = Visibility.Visible;
                Obj2ThresholdPageTitle = string.Format(LabelString, 2, OnsiteCgiJsonData.Model1_label2_name);
                Obj2ThresholdPageValue = 100 - OnsiteCgiJsonData.Label2_level.ToInt();
            }

            if (OnsiteCgiJsonData.Model1_label3_stat.ToBool())
            {
                Obj3ThresholdPageVisibility = Visibility.Visible;
                ObjThresholdPageVisibility = Visibility.Visible;
                Obj3ThresholdPageTitle = string.Format(LabelString, 3, OnsiteCgiJsonData.Model1_label3_name);
                Obj3ThresholdPageValue = 100 - OnsiteCgiJsonData.Label3_level.ToInt();
            }

            if (OnsiteCgiJsonData.Model1_label4_stat.ToBool())
            {
                Obj4ThresholdPageVisibility = Visibility.Visible;
                ObjThresholdPageVisibility = Visibility.Visible;
                Obj4ThresholdPageTitle = string.Format(LabelString, 4, OnsiteCgiJsonData.Model1_label4_name);
                Obj4ThresholdPageValue = 100 - OnsiteCgiJsonData.Label4_level.ToInt();
            }

            if (OnsiteCgiJsonData.Model1_label5_stat.ToBool())
            {
                Obj5ThresholdPageVisibility = Visibility.Visible;
                ObjThresholdPageVisibility = Visibility.Visible;
                Obj5ThresholdPageTitle = string.Format(LabelString, 5, OnsiteCgiJsonData.Model1_label5_name);
                Obj5ThresholdPageValue = 100 - OnsiteCgiJsonData.Label5_level.ToInt();
            }
        }
    }
}
