/*
 * View model for a camera overlay-image settings page. It lets the user pick a BMP file, checks it
 * locally, and uploads it to the camera. It also lets the user drag the overlay on the live view
 * and turns the drop point into camera position values. Both actions set ProgressType, then fill
 * InputParams through ProgressDoWorkerInputParams, then open a progress window with RefreshDoWork
 * and RefreshCompleted. RefreshPageDataBefore and RefreshPageDataAfter read that same state to
 * choose the upload path or the move path. SetPageControl and SetOverlayMaskStatus keep the
 * visible controls and the drag grid in step with the overlay on/off state.
 */
using Microsoft.Win32;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.View;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows;
using Point = System.Windows.Point;
using Size = System.Windows.Size;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// view for Overlay Image page.
    /// </summary>
    public class OverlayImageViewModel : BaseViewModel
    {
        #region Field property
        private string _overlayImageTitleLabel;
        /// <summary>
        /// Gets or sets field OverlayImageTitleLabel.
        /// </summary>
        public string OverlayImageTitleLabel
        {
            get { return _overlayImageTitleLabel; }
            set { _overlayImageTitleLabel = value; OnPropertyChanged(nameof(OverlayImageTitleLabel)); }
        }

        private string _overlayImageSelectionTipLabel;
        /// <summary>
        /// Gets or sets field OverlayImageSelectionTipLabel.
        /// </summary>
        public string OverlayImageSelectionTipLabel
        {
            get { return _overlayImageSelectionTipLabel; }
            set { _overlayImageSelectionTipLabel = value; OnPropertyChanged(nameof(OverlayImageSelectionTipLabel)); }
        }

        private string _pointLocaltionTipLabel;
        /// <summary>
        /// Gets or sets field PointLocaltionTipLabel.
        /// </summary>
        public string PointLocaltionTipLabel
        {
            get { return _pointLocaltionTipLabel; }
            set { _pointLocaltionTipLabel = value; OnPropertyChanged(nameof(PointLocaltionTipLabel)); }
        }

        /// <summary>
        /// Built in InitCommandByPage around SelectFile; its command parameter is cast to
        /// TextBoxElement, so the view must pass one.
        /// </summary>
        public DelegateCommand PopSelectFileCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Visible while the overlay is on and Collapsed otherwise, as decided in SetPageControl
        /// through SetControlVisibility.
        /// </summary>
        private Visibility _controlVisibility;
        /// <summary>
        /// Gets or sets field ControlVisibility.
        /// </summary>
        public Visibility ControlVisibility
        {
            get { return _controlVisibility; }
            set { _controlVisibility = value; OnPropertyChanged(nameof(ControlVisibility)); }
        }

        private InputLimitModel _inputLimitModelX;
        /// <summary>
        /// Gets or sets field InputLimitModelX.
        /// </summary>
        public InputLimitModel InputLimitModelX
        {
            get { return _inputLimitModelX; }
            set { _inputLimitModelX = value; OnPropertyChanged(nameof(InputLimitModelX)); }
        }

        private InputLimitModel _inputLimitModelY;
        /// <summary>
        /// Gets or sets field InputLimitModelY.
        /// </summary>
        public InputLimitModel InputLimitModelY
        {
            get { return _inputLimitModelY; }
            set { _inputLimitModelY = value; OnPropertyChanged(nameof(InputLimitModelY)); }
        }

        /// <summary>
        /// A null assignment is ignored, so the field keeps its last value and no change is raised.
        /// A non-null value re-runs SetPageControl only after the page is loaded; before that the
        /// value is stored and notified.
        /// </summary>
        private KeyValuePair<int, string>? _overlaySwitch;
        /// <summary>
        /// Gets or sets field OverlaySwitch.
        /// </summary>
        public KeyValuePair<int, string>? OverlaySwitch
        {
            get { return _overlaySwitch; }
            set
            {
                if (!value.HasValue)
                    return;

                _overlaySwitch = value;

                if (IsLoadedFlag())
                {
                    SetPageControl();
                }

                OnPropertyChanged(nameof(OverlaySwitch));
            }
        }

        private string _imagePath;
        /// <summary>
        /// Gets or sets field ImagePath.
        /// </summary>
        public string ImagePath
        {
            get { return _imagePath; }
            set { _imagePath = value; OnPropertyChanged(nameof(ImagePath)); }
        }

        private string _pointLocaltionLabel;
        /// <summary>
        /// Gets or sets field PointLocaltionLabel.
        /// </summary>
        public string PointLocaltionLabel
        {
            get { return _pointLocaltionLabel; }
            set { _pointLocaltionLabel = value; OnPropertyChanged(nameof(PointLocaltionLabel)); }
        }

        private string _selectButtonText;
        /// <summary>
        /// Gets or sets field SelectButtonText.
        /// </summary>
        public string SelectButtonText
        {
            get { return _selectButtonText; }
            set { _selectButtonText = value; OnPropertyChanged(nameof(SelectButtonText)); }
        }

        private int _colorSelectTitle;
        /// <summary>
        /// Gets or sets field ColorSelectTitle.
        /// </summary>
        public int ColorSelectTitle
        {
            get { return _colorSelectTitle; }
            set { _colorSelectTitle = value; OnPropertyChanged(nameof(ColorSelectTitle)); }
        }

        /// <summary>
        /// Holds R_vol, G_vol and B_vol when the camera's raw Overlay value is non-empty, and is
        /// empty otherwise; filled in InitInfoByCameraData.
        /// </summary>
        private List<CgiReqT> _rGBCgiList;
        /// <summary>
        /// Gets or sets field RGBCgiList.
        /// </summary>
        public List<CgiReqT> RGBCgiList
        {
            get { return _rGBCgiList; }
            set { _rGBCgiList = value; OnPropertyChanged(nameof(RGBCgiList)); }
        }

        /// <summary>
        /// Set in SetOverlayMaskStatus to the bitmap downloaded from the camera, and only when that
        /// download returns a Bitmap.
        /// </summary>
        private Bitmap _overlayBitmap;
        /// <summary>
        /// Gets or sets field OverlayBitmap.
        /// </summary>
        public Bitmap OverlayBitmap
        {
            get { return _overlayBitmap; }
            set { _overlayBitmap = value; OnPropertyChanged(nameof(OverlayBitmap)); }
        }

        /// <summary>
        /// Set in InitInfoByCameraData to the enlarge window of the owning
        /// EnlargeThumbnailViewModel.
        /// </summary>
        private EnlargeThumbnail _enlargeObj;
        /// <summary>
        /// Gets or sets field EnlargeObj.
        /// </summary>
        public EnlargeThumbnail EnlargeObj
        {
            get { return _enlargeObj; }
            set { _enlargeObj = value; OnPropertyChanged(nameof(EnlargeObj)); }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="OverlayImageViewModel"/> class.
        /// </summary>
        public OverlayImageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
        }

        #endregion

        /// <summary>
        /// get CgiReqList.
        /// </summary>
        /// <returns>CgiReqList</returns>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            // Every parameter this page reads or writes: the on/off switch, both position axes,
            // transparency and the three colour values.
            return new List<CgiReqT>()
            {
                CgiReqT.Overlay,
                CgiReqT.Position_x,
                CgiReqT.Position_y,
                CgiReqT.Transparent,
                CgiReqT.R_vol,
                CgiReqT.G_vol,
                CgiReqT.B_vol
            };
        }

        /// <summary>
        /// get ShowPageCgiReqList.
        /// </summary>
        /// <returns>ShowPageCgiReqList</returns>
        public override List<CgiReqT> GetShowPageCgiList()
        {
            // Copies the base check list instead of altering it, then appends OSDSIZE.
            // IsOverlayEnable reads that OSD size value from the camera data.
            List<CgiReqT> showCgiList = new List<CgiReqT>(m_CgiReqCheckList);
            showCgiList.Add(CgiReqT.OSDSIZE);

            return showCgiList;
        }

        /// <summary>
        /// IsCanSubmitToCamera.
        /// </summary>
        /// <param name="setToCameraCgiParamModelList">setDataModelList.</param>
        /// <returns>true: successfully submited camera; false: else.</returns>
        public override bool IsCanSubmitToCamera(List<CgiParamModel> setToCameraCgiParamModelList)
        {
            // The check runs only when IsNeedCheckBeforeSubmitToCamera reports that the Overlay
            // entry needs it.
            List<CgiReqT> checkCgiList = new List<CgiReqT>(){
                CgiReqT.Overlay
            };

            if (IsNeedCheckBeforeSubmitToCamera(setToCameraCgiParamModelList, checkCgiList))
            {
                // The case blocked here is: OSD size allows an overlay, the switch is On, and no
                // local file was chosen since the page loaded (ImagePath is cleared on load). If
                // the camera then has no overlay bitmap at GetImageSourcePath, an info message is
                // shown and submission is refused. Every other case returns true.
                if (IsOverlayEnable() && OverlaySwitch.HasValue && OverlaySwitch.Value.Key == Convert.ToInt32(EnableT.On) && String.IsNullOrEmpty(ImagePath))
                {
                    if (!HttpHelper.IsRemoteFileExists(GetImageSourcePath()))
                    {
                        CommonFunc.ShowMessageOnlyOKWindow(this.EnlargeThumbnailViewModel.EnlargeWindow, new List<object> {
                            LanguageMsgT.LS_61069
                        }, MessageIconT.Info);

                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// InitCommandByPage.
        /// </summary>
        public override void InitCommandByPage()
        {
            PopSelectFileCommand = new DelegateCommand(SelectFile);
        }

        /// <summary>
        /// SetWindowRange.
        /// </summary>
        /// <param name="obj">Parameter is not used in the page.</param>
        public override void SetWindowRange(object obj)
        {
            // Fixed page size of 304 by 830; the parameter is ignored.
            this.SetViewWidth(304);
            this.SetViewHeight(830);
        }

        /// <summary>
        /// LoadedProcessByPage.
        /// </summary>
        /// <param name="obj">Parameter is not used in the page.</param>
        public override void LoadedProcessByPage(object obj)
        {
            base.LoadedProcessByPage(obj);

            // Cleared on every load, so IsCanSubmitToCamera treats the page as having no newly
            // chosen file until SelectFile sets one.
            this.ImagePath = string.Empty;
        }

        /// <summary>
        /// UnLoadedProcessByPage.
        /// </summary>
        /// <param name="obj">Parameter is not used in the page.</param>
        public override void UnLoadedProcessByPage(object obj)
        {
            // Stops the drag grid before the base unload, so it does not keep running over the
            // live view after the page closes.
            SetOverlayMaskStatus(false);

            base.UnLoadedProcessByPage(obj);
        }

        /// <summary>
        /// InitInfoByCameraData.
        /// </summary>
        /// <param name="mac">The value of mac address.</param>
        public override void InitInfoByCameraData(string mac)
        {
            try
            {
                // Read as a raw string. Only its emptiness is tested here: null or empty leaves
                // RGBCgiList empty.
                var overlayRGBCgiList = CameraInfo.Instance.GetCameraDataByIndex(mac, CgiReqT.Overlay);
                List<CgiReqT> rgbCgiList;

                if (!String.IsNullOrEmpty(overlayRGBCgiList))
                {
                    rgbCgiList = new List<CgiReqT>();
                    rgbCgiList.Add(CgiReqT.R_vol);
                    rgbCgiList.Add(CgiReqT.G_vol);
                    rgbCgiList.Add(CgiReqT.B_vol);
                }
                else
                {
                    rgbCgiList = new List<CgiReqT>();
                }

                RGBCgiList = rgbCgiList;

                // Depending on IsLoadedFlag, SetPageControl takes the on/off state either from
                // OverlaySwitch or from the stored camera data.
                SetPageControl();

                EnlargeObj = this.EnlargeThumbnailViewModel.EnlargeWindow;

                // Setting false and then true makes the setter see a real change even when the
                // value was already true.
                IsAllModify = false;
                IsAllModify = true;
            }
            catch (Exception e)
            {
                // Any failure is logged and swallowed, so the steps after the throwing call are
                // skipped.
                LogHelper.WriteLog(e, String.Empty);
            }
        }

        /// <summary>
        /// Initialize data and objects in function.
        /// </summary>
        public override void InitLanguageByPage()
        {
            base.InitLanguageByPage();

            OverlayImageTitleLabel = CommonFunc.GetLanguageStr(LanguageMsgT.LS_61601);
            PointLocaltionLabel = CommonFunc.GetLanguageStr(LanguageMsgT.LS_61605);
            SelectButtonText = CommonFunc.GetLanguageStr(LanguageMsgT.LS_61617);
            OverlayImageSelectionTipLabel = CommonFunc.GetLanguageStr(LanguageMsgT.LS_61604);
            PointLocaltionTipLabel = CommonFunc.GetLanguageStr(LanguageMsgT.LS_61606);
        }

        /// <summary>
        /// NeedShowProgressWindow.
        /// </summary>
        public override bool NeedShowProgressWindow()
        {
            // Always true, so both SelectFile and UpdateCoordinate always go through the progress
            // window.
            return true;
        }

        /// <summary>
        /// Set Receive Param For Progress Window.
        /// </summary>
        /// <param name="param">input objects.</param>
        public override void ProgressDoWorkerInputParams(object param)
        {
            if (ProgressType == ProgressTypeT.OverlayImageAdd)
            {
                // Layout relied on later: index 0 is the MAC address and index 1 the file path,
                // both read in RefreshPageDataBefore. Index 2 is the text box whose error grid
                // RefreshPageDataAfter shows on failure.
                InputParams = new object[] { GetMacAddress(), ImagePath, (TextBoxElement)param };
            }
            else if (ProgressType == ProgressTypeT.OverlayImageMove)
            {
                Point coordinate = (Point)param;
                // Map screen coordinates to actual picture coordinates
                Point standardSize = ImageModeInfoMgrBase.Instance.GetStandardPoint();
                // The dragged point arrives as a fraction of the displayed frame; once the letterbox
                // offset that GetLeftTopPoint adds is removed, multiplying by the standard size gives
                // camera units. Example: 0.5 on a standard width of 1920 sends 960.
                Point maxOverlaySize = ImageModeInfoMgrBase.Instance.GetMaxResolutionByRatio();
                // The offset is half the letterbox band, measured in max-resolution pixels. It is
                // subtracted only on the axis that carries the band: Y when horizontal, X
                // otherwise.
                int offset = GetOverlayOffset(maxOverlaySize, standardSize);
                bool isHorizontal = ImageModeInfoMgrBase.Instance.IsHorizontal();
                double fracX = isHorizontal ? coordinate.X : (coordinate.X * maxOverlaySize.X - offset) / maxOverlaySize.X;
                // Example: max size (1920,1440), standard (1920,1080), horizontal. The offset is
                // |1440 − 1920·1080/1920|/2 = 180. A drop at Y = 0.5 gives (720 − 180)/1440 =
                // 0.375, which times 1080 is 405.
                double fracY = isHorizontal ? (coordinate.Y * maxOverlaySize.Y - offset) / maxOverlaySize.Y : coordinate.Y;
                Point actalCoordinate = new Point(fracX * standardSize.X, fracY * standardSize.Y);
                // The casts truncate toward zero. No rounding to a multiple of 4 happens here;
                // only the input limits set in SetOverlayMaskStatus use that rule.
                int valueX = (int)actalCoordinate.X;
                int valueY = (int)actalCoordinate.Y;

                var cgiParamModelBypositionX = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Position_x);
                var cgiParamModelByPositionY = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Position_y);

                // Both axes go into one dictionary so that a single post sets X and Y together.
                // The keys are the parameter models' SetParam names.
                Dictionary<string, string> cgiParamSetByMove = new Dictionary<string, string>();
                cgiParamSetByMove.Add(cgiParamModelBypositionX.SetParam, valueX.ToString());
                cgiParamSetByMove.Add(cgiParamModelByPositionY.SetParam, valueY.ToString());
                InputParams = new object[] { GetMacAddress(), cgiParamSetByMove };
            }
        }

        /// <summary>
        /// Concrete methods before refreshing page data.
        /// </summary>
        public override void RefreshPageDataBefore()
        {
            // Uses the InputParams prepared for the current ProgressType. The base step runs only
            // on a success response; otherwise HttpRes keeps the failing response for
            // RefreshPageDataAfter to report.
            if (ProgressType == ProgressTypeT.OverlayImageAdd)
            {
                string macAddress = (string)InputParams[0];

                // Reassigned from InputParams[1], which is the same path SelectFile stored before
                // building the parameters.
                ImagePath = (string)InputParams[1];
                HttpRes = HttpHelper.CameraPostImage(ImagePath, macAddress);

                if (HttpHelper.IsResponseCode(HttpRes))
                {
                    base.RefreshPageDataBefore();
                }
            }
            else if (ProgressType == ProgressTypeT.OverlayImageMove)
            {
                Dictionary<string, string> setParamByMove = (Dictionary<string, string>)InputParams[1];
                // The Position_x model's SetParamStr is the target for both values. Only the first
                // response of the returned list is kept.
                HttpRes = HttpHelper.HttpPost(GetMacAddress(), CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Position_x).SetParamStr, setParamByMove, null, String.Empty, String.Empty)[0];

                if (HttpHelper.IsResponseCode(HttpRes))
                {
                    base.RefreshPageDataBefore();
                }
            }
        }

        /// <summary>
        /// Concrete methods after refreshing page data.
        /// </summary>
        public override void RefreshPageDataAfter()
        {
            // On success the base refresh runs. On failure the error grid of the text box passed
            // at InputParams[2] is made visible. In both cases the message derived from HttpRes
            // and the success flag go to UpdateInfoAction.
            if (ProgressType == ProgressTypeT.OverlayImageAdd)
            {
                bool isSuccess = HttpHelper.IsResponseCode(HttpRes);
                string errorMsg = CommonFunc.GetErrorMsg<HttpStatusCodeT>(HttpRes);

                if (isSuccess)
                {
                    base.RefreshPageDataAfter();
                }
                else
                {
                    TextBoxElement textBoxElement = (TextBoxElement)InputParams[2];
                    textBoxElement.errMsgGrid.Visibility = Visibility.Visible;
                }

                // update update info
                UpdateInfoAction(errorMsg, isSuccess);
            }
            else if (ProgressType == ProgressTypeT.OverlayImageMove)
            {
                // The move path reports through UpdateInfoAction like the upload path but has no
                // text box to mark on failure.
                bool isSuccess = HttpHelper.IsResponseCode(HttpRes);
                string errorMsg = CommonFunc.GetErrorMsg<HttpStatusCodeT>(HttpRes);

                if (isSuccess)
                {
                    base.RefreshPageDataAfter();
                }

                // update update info
                UpdateInfoAction(errorMsg, isSuccess);
            }
        }

        #region Region method
        /// <summary>
        /// The text box error grid is hidden first, so a previous failure does not stay on screen.
        /// A cancelled dialog or a rejected file leaves ImagePath and ProgressType unchanged.
        /// ProgressType must be set before ProgressDoWorkerInputParams, because that method
        /// branches on it.
        /// </summary>
        private void SelectFile(object obj)
        {
            TextBoxElement textBoxElement = (TextBoxElement)obj;
            textBoxElement.errMsgGrid.Visibility = Visibility.Collapsed;

            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Only .bmp files are offered in the dialog.
            openFileDialog.Filter = "bmp|*.bmp;*.BMP";
            string tempValue = "";
            
            if (openFileDialog.ShowDialog() == true)
            {
                tempValue = GetCheckImage(openFileDialog.FileName);
                if (!tempValue.Equals(String.Empty))
                {
                    try
                    {
                        this.ImagePath = tempValue;

                        ProgressType = ProgressTypeT.OverlayImageAdd;
                        
                        if (NeedShowProgressWindow())
                        {
                            ProgressDoWorkerInputParams(textBoxElement);

                            ProgressWindowHelper.ShowProgressWindowOpened(new System.ComponentModel.DoWorkEventHandler(this.RefreshDoWork),
                                                                    new System.ComponentModel.RunWorkerCompletedEventHandler(this.RefreshCompleted),
                                                                    GetEnlargeThumbnailViewMode(),
                                                                    CommonFunc.GetLanguageStr(LanguageMsgT.LS_60560));
                        }
                        
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex, String.Empty);
                    }
                }
            }            
        }

        /// <summary>
        /// Returns the path when the file passes every check, or an empty string after showing the
        /// message for the first check that fails. The checks run in this order: bit depth, file
        /// size, then pixel dimensions.
        /// </summary>
        private string GetCheckImage(string path)
        {
            string result = path;
            
            try
            {
                FileInfo info = new FileInfo(path);
                var imagehex = File.ReadAllBytes(path);
                Bitmap myBitmap = new Bitmap(info.FullName);

                // Reads the two bytes at offset 28, which is the bits-per-pixel field of a BMP
                // info header; only 8-bit images pass.
                int imageBitCount = imagehex.ToInt32(28, 2);

                if (imageBitCount != 8)
                {
                    result = string.Empty;
                    CommonFunc.ShowMessageOnlyOKWindow(GetEnlargeThumbnailViewMode().EnlargeWindow, new List<object> { LanguageMsgT.LS_60550 }, MessageIconT.Info);
                }
                else if (info.Length / 1024 > 257)
                {
                    result = string.Empty;
                    CommonFunc.ShowMessageOnlyOKWindow(GetEnlargeThumbnailViewMode().EnlargeWindow, new List<object> { LanguageMsgT.LS_60549 }, MessageIconT.Info);
                }
                else if (myBitmap.Size.Width < 24 || myBitmap.Size.Width > 512 || myBitmap.Size.Height < 24 || myBitmap.Size.Height > 512)
                {
                    result = string.Empty;
                    CommonFunc.ShowMessageOnlyOKWindow(GetEnlargeThumbnailViewMode().EnlargeWindow, new List<object> { LanguageMsgT.LS_60551 }, MessageIconT.Info);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, String.Empty);
            }

            return result;
        }

        /// <summary>
        /// After loading, the overlay counts as on only when IsOverlayEnable allows it and the
        /// switch key equals On. Before loading, only the camera's stored Overlay value is checked,
        /// with no OSD size test. The result drives both the control visibility and the drag grid.
        /// </summary>
        private void SetPageControl()
        {
            bool isOverlayPircture = false;

            if (IsLoadedFlag())
            {
                isOverlayPircture = IsOverlayEnable() && OverlaySwitch.HasValue && OverlaySwitch.Value.Key == Convert.ToInt32(EnableT.On);
            }
            else
            {
                var state = CameraInfo.Instance.GetCameraDataByCgiReq<EnableT>(GetMacAddress(), CgiReqT.Overlay);
                isOverlayPircture = state == EnableT.On;
            }

            SetControlVisibility(isOverlayPircture);

            SetOverlayMaskStatus(isOverlayPircture);            
        }

        private void SetControlVisibility(bool flg)
        {
            if (flg)
            {
                ControlVisibility = Visibility.Visible;
            }
            else
            {
                ControlVisibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Only the three listed OSD character sizes allow an overlay; any other value, including
        /// one that cannot be read as a size, gives false.
        /// </summary>
        private bool IsOverlayEnable()
        {
            bool rst = false;

            var osdSizeData = CameraInfo.Instance.GetCameraDataByCgiReq<OsdCharacterSizeT>(GetMacAddress(), CgiReqT.OSDSIZE);
            if (osdSizeData == OsdCharacterSizeT.small
                || osdSizeData == OsdCharacterSizeT.OsdCharacterSize_50
                || osdSizeData == OsdCharacterSizeT.OsdCharacterSize_75)
            {
                rst = true;
            }

            return rst;
        }

        /// <summary>
        /// Enabling does anything only when LiveControl is found, its PlayStatus is 1 and the
        /// camera's overlay bitmap downloads. Otherwise the grid is not started and the limits are
        /// not changed. Disabling always calls Stop on the grid.
        /// </summary>
        private void SetOverlayMaskStatus(bool enable)
        {
            if (enable)
            {
                object liveControlObj = this.EnlargeThumbnailViewModel.EnlargeWindow.FindName("LiveControl");
                if (liveControlObj != null)
                {
                    OverlayImageGrid overlayImageGrid = (OverlayImageGrid)this.EnlargeThumbnailViewModel.EnlargeWindow.FindName("OverlayImageGrid");
                    LiveControl liveControl = (LiveControl)liveControlObj;
                    if (liveControl.PlayStatus == 1)
                    {
                        // actual display width and height
                        Bitmap image = HttpHelper.GetServerOverlayImage(GetImageSourcePath()) as Bitmap;
                        if (image != null)
                        {
                            OverlayBitmap = image;

                            Size overlaySize = new Size(image.Width, image.Height);
                            // current image mode resolution
                            Point maxOverlaySize = ImageModeInfoMgrBase.Instance.GetMaxResolutionByRatio();
                            Point standardSize = ImageModeInfoMgrBase.Instance.GetStandardPoint();
                            Point leftTopPoint = GetLeftTopPoint(maxOverlaySize, standardSize);

                            // The overlay size is expressed as a fraction of the max resolution.
                            // For example, a 256 × 128 image on 1920 × 1080 gives about 0.133 ×
                            // 0.119.
                            Size limitSize = new Size(overlaySize.Width / maxOverlaySize.X, overlaySize.Height / maxOverlaySize.Y);

                            // The grid starts at the camera's stored position converted to display
                            // fractions. UpdateCoordinate is handed over as the callback that
                            // receives the dragged point.
                            overlayImageGrid.Start(leftTopPoint, limitSize, UpdateCoordinate);

                            // Set limit value, overlay coordinates must be multiples of 4 pixels
                            InputLimitModel positionXParam = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Position_x).InputLimitModel;
                            InputLimitModel positionYParam = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Position_y).InputLimitModel;

                            positionXParam.WordsFlag = WordsFlagT.ValidOneNumber;
                            positionXParam.Min = 0;
                            // The largest position that keeps the image inside the frame, scaled
                            // to standard units and rounded down to a multiple of 4. Example: max
                            // 1920, standard 1280, width 301 gives floor(1619/1920·1280) = 1079.
                            // Then 1079/4 = 269.75 truncates to 269, and 269 × 4 = 1076.
                            positionXParam.Max = (int)(Math.Floor((maxOverlaySize.X - overlaySize.Width) / maxOverlaySize.X * standardSize.X) / 4) * 4;
                            // Allowed lengths follow the digit counts of the bounds: Min 0 gives
                            // 1, and a Max of 1076 gives 4.
                            positionXParam.MinLength = positionXParam.Min.ToString().Length;
                            positionXParam.MaxLength = positionXParam.Max.ToString().Length;

                            positionYParam.WordsFlag = WordsFlagT.ValidOneNumber;
                            positionYParam.Min = 0;
                            positionYParam.Max = (int)(Math.Floor((maxOverlaySize.Y - overlaySize.Height) / maxOverlaySize.Y * standardSize.Y) / 4) * 4;
                            positionYParam.MinLength = positionYParam.Min.ToString().Length;
                            positionYParam.MaxLength = positionYParam.Max.ToString().Length;
                        }
                    }
                }
            }
            else
            {
                OverlayImageGrid overlayImageGrid = (OverlayImageGrid)this.EnlargeThumbnailViewModel.EnlargeWindow.FindName("OverlayImageGrid");
                overlayImageGrid.Stop();
            }
        }

        /// <summary>
        /// The inverse of the move mapping: camera units become fractions of the displayed frame,
        /// with the letterbox offset added back. Example: Y = 405, standard 1080, max 1440, offset
        /// 180, horizontal. That gives 405/1080 = 0.375, then (540 + 180)/1440 = 0.5. int.Parse
        /// throws when the stored value is empty or not numeric.
        /// </summary>
        private Point GetLeftTopPoint(Point maxOverlaySize, Point standardSize)
        {
            int CameraPositionX = int.Parse(CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.Position_x));
            int CameraPositionY = int.Parse(CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.Position_y));

            Point cameraPos = new Point(CameraPositionX / standardSize.X, CameraPositionY / standardSize.Y);
            int offset = GetOverlayOffset(maxOverlaySize, standardSize);
            bool isHorizontal = ImageModeInfoMgrBase.Instance.IsHorizontal();
            cameraPos.X = (cameraPos.X * maxOverlaySize.X + (isHorizontal ? 0 : offset)) / maxOverlaySize.X;
            cameraPos.Y = (cameraPos.Y * maxOverlaySize.Y + (isHorizontal ? offset : 0)) / maxOverlaySize.Y;
            return cameraPos;
        }

        /// <summary>
        /// When horizontal, the band lies on Y: the max height minus the height the standard aspect
        /// ratio would need at the max width, halved. Otherwise the same is done on X. The absolute
        /// value keeps the offset non-negative whichever ratio is wider.
        /// </summary>
        private int GetOverlayOffset(Point maxOverlaySize, Point standardSize)
        {
            int offset;
            if (ImageModeInfoMgrBase.Instance.IsHorizontal())
            {
                offset = (Math.Abs(maxOverlaySize.Y - maxOverlaySize.X * standardSize.Y / standardSize.X) / 2).ToInt();
            }
            else
            {
                offset = (Math.Abs(maxOverlaySize.X - maxOverlaySize.Y * standardSize.X / standardSize.Y) / 2).ToInt();
            }
            return offset;
        }

        /// <summary>
        /// Called by the drag grid with the dropped point. It follows the same order as SelectFile
        /// (type, then parameters, then progress window), but for a move, and logs any exception.
        /// </summary>
        private void UpdateCoordinate(Point coordinate)
        {
            try
            {
                ProgressType = ProgressTypeT.OverlayImageMove;

                if (NeedShowProgressWindow())
                {
                    ProgressDoWorkerInputParams(coordinate);

                    ProgressWindowHelper.ShowProgressWindowOpened(new System.ComponentModel.DoWorkEventHandler(this.RefreshDoWork),
                                                            new System.ComponentModel.RunWorkerCompletedEventHandler(this.RefreshCompleted),
                                                            GetEnlargeThumbnailViewMode(),
                                                            CommonFunc.GetLanguageStr(LanguageMsgT.LS_60560));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, String.Empty);
            }
        }

        /// <summary>
        /// Used both by the existence check in IsCanSubmitToCamera and by the download in
        /// SetOverlayMaskStatus. The IP comes from the enlarge view model, while the protocol
        /// prefix, port and channel come from the current camera model.
        /// </summary>
        private string GetImageSourcePath()
        {
            CameraInfoModel cameraInfo = CameraInfoModelMgr.Instance.GetCameraModelInfo();

            return cameraInfo.NetworkTP + this.EnlargeThumbnailViewModel.GetIpAddress()
                                    + ":" + cameraInfo.HttpPort + "/image/overlay_image" + CameraInfoModelMgr.Instance.GetCameraModelInfo().CameraChannelNo.ToStr(true) + ".bmp";
        }
        #endregion
    }
}
