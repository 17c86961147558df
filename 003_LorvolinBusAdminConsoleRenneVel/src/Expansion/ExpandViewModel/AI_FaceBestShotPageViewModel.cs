using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Windows;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.Xml;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    /// <summary>
    /// AI_FaceBestShot Page VM
    /// </summary>
    public abstract class AI_FaceBestShotPageViewModel : BestShotPageViewModelBase
    {
        /// <summary>
        /// Word ID
        /// </summary>
        public enum WordIds
        {
            /// <summary>
            /// [DUMMY]
            /// </summary>
            Dummy,

            defGuidancePdfFile_en = 82339,

            defGuidancePdfFile_ja = 82340,

            defGuidancePdfFile_zh = 82341,
        }

        #region Const
        private const string FROM_GUIDANCE = "FromGuidance";
        #endregion Const

        #region Field Variable
        /// <summary>
        /// Grid toggle button state when the guidance was started
        /// </summary>
        private bool IsGridToggleButtonChecked_NavigationStart;

        /// <summary>
        /// Show Set button Text
        /// </summary>
        private string showSetBntText;

        /// <summary>
        /// Show Set button tooltip
        /// </summary>
        private string showSetBntTip;

        /// <summary>
        /// Show Guidance button Text
        /// </summary>
        private string showOpenGuidanceText;

        /// <summary>
        /// Show Guidance button tooltip
        /// </summary>
        private string _showOpenGuidanceTip;

        /// <summary>
        /// AI_BestShot head error information
        /// </summary>
        private string aI_BestShotNotificationTitleLabel;

        /// <summary>
        /// Detection Setting tabitem Parameter
        /// </summary>
        private string tabItemHeaderText1;

        /// <summary>
        /// Best Shot Setting tabitem Text 
        /// </summary>
        private string tabItemHeaderText2;

        private int selectedTabIndex = -1;

        private string bS_Face_CalculateAngleResultTitle;

        /// <summary>
        /// Face Best Shot Title
        /// </summary>
        private string bestShot_Face_DescriptionLbl1;

        private string bS_Face_DescriptionLbl1;

        private bool bS_Face_CalculateAngleResultVisible;

        private string bestShot_Face_DescriptionLbl2;

        private string bS_Face_DescriptionLbl2;

        private string bestShot_Face_DescriptionLbl3;

        private string bS_Face_DescriptionLbl3;

        private string bestShot_Face_DescriptionLbl4;

        private string bS_Face_DescriptionLbl4;

        private string bS_Face_DescriptionLbl5;

        private string bS_Face_DescriptionLbl6;

        private bool isHaveCalculateResult = false;
        #endregion Field Variable

        #region Property
        /// <summary>
        /// Show Set button Text
        /// </summary>
        public string ShowSetBntText
        {
            get
            {
                return showSetBntText;
            }

            set
            {
                showSetBntText = value;
                OnPropertyChanged("ShowSetBntText");
            }
        }

        /// <summary>
        /// Show Set button tooltip
        /// </summary>
        public string ShowSetBntTip
        {
            get
            {
                return showSetBntTip;
            }

            set
            {
                showSetBntTip = value;
                OnPropertyChanged("ShowSetBntTip");
            }
        }

        /// <summary>
        /// Show Guidance button Text
        /// </summary>
        public string ShowOpenGuidanceText
        {
            get
            {
                return showOpenGuidanceText;
            }

            set
            {
                showOpenGuidanceText = value;
                OnPropertyChanged("ShowOpenGuidanceText");
            }
        }

        /// <summary>
        /// Show Guidance button tooltip
        /// </summary>
        public string ShowOpenGuidanceTip
        {
            get
            {
                return _showOpenGuidanceTip;
            }

            set
            {
                // Unlike the other properties, this setter raises no change notification, so
                // bindings only see the value that exists when they are first read.
                _showOpenGuidanceTip = value;
            }
        }

        /// <summary>
        /// AI_BestShot head error information
        /// </summary>
        public string AI_BestShotNotificationTitleLabel
        {
            get { return aI_BestShotNotificationTitleLabel; }
            set
            {
                aI_BestShotNotificationTitleLabel = value;
                // The notification title is also copied into the first entry of the tab error
                // title list, which must already hold at least one element.
                TabControlErrorTitleList[0] = aI_BestShotNotificationTitleLabel;
                OnPropertyChanged("AI_BestShotNotificationTitleLabel");
            }
        }

        /// <summary>
        /// Detection Setting tabitem Parameter
        /// </summary>
        public string TabItemHeaderText1
        {
            get { return tabItemHeaderText1; }
            set
            {
                tabItemHeaderText1 = value;
                OnPropertyChanged("TabItemHeaderText1");
            }
        }

        /// <summary>
        /// Best Shot Setting tabitem Text 
        /// </summary>
        public string TabItemHeaderText2
        {
            get { return tabItemHeaderText2; }
            set
            {
                tabItemHeaderText2 = value;
                OnPropertyChanged("TabItemHeaderText2");
            }
        }

        /// <summary>
        /// With it, detect the attributes tab to which triggered by the page jump
        /// </summary>
        public int SelectedTabIndex
        {
            get { return selectedTabIndex; }
            set
            {
                selectedTabIndex = value;
                OnPropertyChanged("SelectedTabIndex");
            }
        }

        /// <summary>
        /// Face Best Shot Angle Result Title
        /// </summary>
        public string BS_Face_CalculateAngleResultTitle
        {
            get { return bS_Face_CalculateAngleResultTitle; }
            set
            {
                bS_Face_CalculateAngleResultTitle = value;
                OnPropertyChanged("BS_Face_CalculateAngleResultTitle");
            }
        }

        /// <summary>
        /// Face Best Shot Title
        /// </summary>
        public string BestShot_Face_DescriptionLbl1
        {
            get { return bestShot_Face_DescriptionLbl1; }
            set
            {
                bestShot_Face_DescriptionLbl1 = value;
                OnPropertyChanged("BestShot_Face_DescriptionLbl1");
            }
        }

        /// <summary>
        /// face number limit title
        /// </summary>
        public string BS_Face_DescriptionLbl1
        {
            get { return bS_Face_DescriptionLbl1; }
            set
            {
                bS_Face_DescriptionLbl1 = value;
                OnPropertyChanged("BS_Face_DescriptionLbl1");
            }
        }

        /// <summary>
        /// Face Best Shot angle result show or not 
        /// </summary>
        public bool BS_Face_CalculateAngleResultVisible
        {
            get { return bS_Face_CalculateAngleResultVisible; }
            set
            {
                bS_Face_CalculateAngleResultVisible = value;
                OnPropertyChanged("BS_Face_CalculateAngleResultVisible");
            }
        }

        /// <summary>
        /// Face Best Shot Title
        /// </summary>
        public string BestShot_Face_DescriptionLbl2
        {
            get { return bestShot_Face_DescriptionLbl2; }
            set
            {
                bestShot_Face_DescriptionLbl2 = value;
                OnPropertyChanged("BestShot_Face_DescriptionLbl2");
            }
        }

        /// <summary>
        /// face number unit title
        /// </summary>
        public string BS_Face_DescriptionLbl2
        {
            get { return bS_Face_DescriptionLbl2; }
            set
            {
                bS_Face_DescriptionLbl2 = value;
                OnPropertyChanged("BS_Face_DescriptionLbl2");
            }
        }

        /// <summary>
        /// Face Best Shot Title
        /// </summary>
        public string BestShot_Face_DescriptionLbl3
        {
            get { return bestShot_Face_DescriptionLbl3; }
            set
            {
                bestShot_Face_DescriptionLbl3 = value;
                OnPropertyChanged("BestShot_Face_DescriptionLbl3");
            }
        }

        /// <summary>
        /// detect size title
        /// </summary>
        public string BS_Face_DescriptionLbl3
        {
            get { return bS_Face_DescriptionLbl3; }
            set
            {
                bS_Face_DescriptionLbl3 = value;
                OnPropertyChanged("BS_Face_DescriptionLbl3");
            }
        }

        /// <summary>
        /// Face Best Shot Title
        /// </summary>
        public string BestShot_Face_DescriptionLbl4
        {
            get { return bestShot_Face_DescriptionLbl4; }
            set
            {
                bestShot_Face_DescriptionLbl4 = value;
                OnPropertyChanged("BestShot_Face_DescriptionLbl4");
            }
        }

        /// <summary>
        /// detect size explain1
        /// </summary>
        public string BS_Face_DescriptionLbl4
        {
            get { return bS_Face_DescriptionLbl4; }
            set
            {
                bS_Face_DescriptionLbl4 = value;
                OnPropertyChanged("BS_Face_DescriptionLbl4");
            }
        }

        /// <summary>
        /// detect size explain2
        /// </summary>
        public string BS_Face_DescriptionLbl5
        {
            get { return bS_Face_DescriptionLbl5; }
            set
            {
                bS_Face_DescriptionLbl5 = value;
                OnPropertyChanged("BS_Face_DescriptionLbl5");
            }
        }

        /// <summary>
        /// detect size explain3
        /// </summary>
        public string BS_Face_DescriptionLbl6
        {
            get { return bS_Face_DescriptionLbl6; }
            set
            {
                bS_Face_DescriptionLbl6 = value;
                OnPropertyChanged("BS_Face_DescriptionLbl6");
            }
        }

        /// <summary>
        /// Get or set whether the navigation value is received
        /// </summary>
        public bool IsHaveCalculateResult
        {
            get { return isHaveCalculateResult; }
            // Set from outside when a navigation result has arrived. It stops LoadedProcessByPage
            // from rebuilding the recommended size label.
            set { isHaveCalculateResult = value; }
        }

        /// <summary>
        /// declare Cmd Property
        /// </summary>
        public ExpandDelegateCommand ShowGuidanceBtnClickCommand { get; set; }

        /// <summary>
        /// Guidance Pdf
        /// </summary>
        public ExpandDelegateCommand OpenGuidanceCommand { get; set; }

        #endregion Property

        #region Xml
        /// <summary>
        ///  Axis-specific file
        /// </summary>
        private const string XML_ADMINCONSOLE_FILENAME = "AdminConsoleConfig.xml";

        /// <summary>
        /// Destination path
        /// </summary>
        private const string XML_PATH_CH_CHECKFLAG = "CountryIsCh";

        /// <summary>
        /// Create ViewModel
        /// </summary>
        /// <param name="enlargeThumbnailViewModel">thumbnail vm</param>
        /// <param name="setUpdateInfo">delegate</param>
        public AI_FaceBestShotPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo) : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
            // These values identify the face best shot application and its data source to the base
            // class.
            BestShotAppName = "FaceBestshotApp";
            BestshotAplSource = ExpandAplSourceEnum.AIFaceDetection;
            AppDataTypeSetValue = "1";
        }
        #endregion Xml
        #region Method

        #region (cmd) related
        /// <summary>
        /// Instantiated Command
        /// </summary>
        public override void InitCommandByPage()
        {
            base.InitCommandByPage();

            ShowGuidanceBtnClickCommand = new ExpandDelegateCommand(ShowGuidanceBtnClick);
            OpenGuidanceCommand = new ExpandDelegateCommand(OpenGuidance);
        }
        #endregion (cmd) related

        #region (restruct) related
        /// <summary>
        /// Multi-language initialization
        /// </summary>
        public override void InitLanguageByPage()
        {
            try
            {
                base.InitLanguageByPage();

                // Show button
                ShowSetBntText = CommonFunc.GetLanguageStr(81851);
                // Set button tool tip
                ShowSetBntTip = CommonFunc.GetLanguageStr(81852);
                // Detail Settings
                ShowBntText = CommonFunc.GetLanguageStr(81853);
                // Detail detailed Settings
                ShowBntTip = CommonFunc.GetLanguageStr(81854);
                // Show Guidance button Text
                ShowOpenGuidanceText = CommonFunc.GetLanguageStr(81900);
                // Show Guidance button tooltip
                ShowOpenGuidanceTip = CommonFunc.GetLanguageStr(81902);
                // Calculate angle
                BS_Face_CalculateAngleResultTitle = CommonFunc.GetLanguageStr(81801);
                // Used to verify the shooting angle
                BS_Face_DescriptionLbl1 = CommonFunc.GetLanguageStr(81873);
                // If you want to find faces in an image
                BS_Face_DescriptionLbl2 = CommonFunc.GetLanguageStr(81875);
                // This angle without distortion and correction
                BS_Face_DescriptionLbl3 = CommonFunc.GetLanguageStr(81877);
                // Calculate the recommended shooting angle of the face
                BS_Face_DescriptionLbl4 = CommonFunc.GetLanguageStr(81879);
                // (If you want to shoot the whole body)
                BS_Face_DescriptionLbl5 = CommonFunc.GetLanguageStr(81881);
                // Face Shot Settings
                BS_Face_DescriptionLbl6 = CommonFunc.GetLanguageStr(81883);
                // Face Best Shot Notification
                AI_BestShotNotificationTitleLabel = CommonFunc.GetLanguageStr(81825);
                // Detect the attributes of TabItem parameters Text
                TabItemHeaderText1 = Common.CommonFunc.GetLanguageStr(60209);
                // Best TabShot TabItem parameters Text
                TabItemHeaderText2 = Common.CommonFunc.GetLanguageStr(60210);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Processing start
        /// </summary>
        /// <param name="obj">Start argument</param>
        public override void LoadedProcessByPage(object obj)
        {
            try
            {
                base.LoadedProcessByPage(obj);

                // The recommended size label is rebuilt only when no calculated result is held.
                // This keeps a result received through navigation from being overwritten.
                if (!isHaveCalculateResult)
                {
                    ShowCameraFaceData();
                }
                // Clear the jump mark, restore the status show the
                SelectedTabIndex = 0;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Get AI Detection Color
        /// </summary>
        /// <param name="isOn">ON of the CGI or arrangement value</param>
        /// <param name="detection">AI detection of</param>
        /// <param name="command">DRAW command (Drawing command / V552 Data is not used when)</param>
        /// <param name="color">Drawing color (only one color switching in the attributes of the detection / V552 Data validated when)</param>
        /// <param name="colorArry">Color judgment when the haze (frame of unused luggage theft / V552 data is enabled when)</param>
        public override void GetAiDetectionCmdColor(bool isOn, ref DrawAttributeDetectionT[] detection, ref DrawAttributeDetectionT command, ref DrawColorT? color, ref DrawColorT?[] colorArry)
        {
            base.GetAiDetectionCmdColor(isOn, ref detection, ref command, ref color, ref colorArry);

            // The base class's detection types are replaced with the two face attribute types, so
            // only face attributes are drawn.
            detection = new DrawAttributeDetectionT[] { DrawAttributeDetectionT.CommonType_FaceAttributesNotRec, DrawAttributeDetectionT.CommonType_FaceAttributes };
        }

        /// <summary>
        /// Need to additional best shot edit
        /// </summary>
        /// <returns>Whether should be regarded as a change object (true if there are additions and changes)</returns>
        public override bool IsFaceBestShotAddChangedDic()
        {
            // Always true: face best shot edits are always treated as additions or changes.
            return true;
        }

        /// <summary>
        /// Get set CGI classification page
        /// </summary>
        /// <remarks>
        /// The CGI request is being blocked the Responder from blocking, CGI request is disabled from existing CGI request list is removed. Unsupported CGI does not remove.
        /// </remarks>
        /// <returns>Stackpage CGI classification page</returns>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            return new List<CgiReqT>
            {
                CgiReqT.bs_interval_face,
                CgiReqT.max_detect_size_face,
                CgiReqT.min_detect_size_face,
                CgiReqT.detect_level_face,
                CgiReqT.bs_size,
            };
        }
        
        /// <summary>
        /// Get set CGI classification page
        /// </summary>
        /// <remarks>
        /// You must be a clear GetAllCgiList of CGI request from blocking, CGI request is disabled list is not removed. Unsupported CGI remove.
        /// </remarks>
        /// <returns>Stackpage CGI classification page</returns>
        public override List<CgiReqT> GetShowPageCgiList()
        {
            return new List<CgiReqT> { CgiReqT.Scene_File_Read };
        }

        /// <summary>
        /// Enlarge the point to set the thumbnail display format
        /// </summary>
        /// <remarks>
        /// (Used) overwrite in each derivative.
        /// </remarks>
        /// <param name="vm">Enlarge Thumbnail ViewModel</param>
        public override void SetEnlargeControlVisibility(EnlargeThumbnailViewModel vm)
        {
            base.SetEnlargeControlVisibility(vm);

            // The face view is forced visible only when the page is not loaded yet.
            if (!IsLoadedFlag())
            {
                vm.FaceViewVisible = Visibility.Visible;
            }
        }

        /// <summary>
        /// Initialize the information set on the starting layer
        /// </summary>
        /// <param name="cameraInfo">Camera Infomation</param>
        /// <param name="obj">Parameters of the start</param>
        /// <returns>Layer 2 start action settings</returns>
        protected override BestShotMatchingStartUpClass GetStartUpInfo(CameraInfoModel cameraInfo, object obj)
        {
            BestShotMatchingStartUpClass returnData = base.GetStartUpInfo(cameraInfo, obj);
            // Built from the camera's MAC address, channel number and a fixed suffix, so each
            // camera channel gets its own shared memory name. The same key is passed to the
            // matching process through SharedMemoryKey, so both sides must build it the same way.
            string sharedMemoryKey = cameraInfo.MacAddress + "_" + ((int)cameraInfo.CameraChannelNo).ToString() + "_BestShotMatching";
            int matchCount;

            // When you can't get your shared memory are new and written memory acquisition file and face
            if (EnlargeThumbnailViewModel.FaceBestShotMmf == null)
            {
                // The mapping capacity comes from faceMSD.TotalSize, which is derived from the
                // configured maximum image length. The same maximum is sent as
                // MaxSelectedImageLength, so the two must stay in step.
                var faceMSD = new FaceMatchingSettingData(EnlargeThumbnailViewModel.ProSettingDataXml.FaceBestShotMmfImageMaxLength);
                faceMSD.MacAddress = cameraInfo.MacAddress;

                EnlargeThumbnailViewModel.FaceBestShotMmf = MemoryMappedFile.CreateOrOpen(sharedMemoryKey, faceMSD.TotalSize, MemoryMappedFileAccess.ReadWrite);
                faceMSD.SaveDataToSharedMemory(EnlargeThumbnailViewModel.FaceBestShotMmf);
            }

            AI_FaceBestShotGuidanceWindowViewModel guidanceWindowViewModel = EnlargeThumbnailViewModel.FaceBestShotGuidanceWindowViewModel;
            // Cutout
            var CheckMatchCount = 5;
            FaceCameraTypeInfoData typeInfoDatas = GetOrSetFaceCameraTypeInfoData();
            if (typeInfoDatas != null)
            {
                guidanceWindowViewModel.TypeInfoDatas = typeInfoDatas;
                // The mode parameters must be refreshed from the type data before StartWidthIndex
                // and ModeSetting are read below, because both depend on it.
                guidanceWindowViewModel.UpdateModeParameterData();

                // Trimming width
                if (guidanceWindowViewModel.StartWidthIndex >= 0)
                {
                    guidanceWindowViewModel.FaceWidth = guidanceWindowViewModel.StartWidthItemSource[guidanceWindowViewModel.StartWidthIndex].ReturnValue;
                }

                // The best shot candidates
                FaceCameraTypeOneData faceCameraTypeOneData = typeInfoDatas.FaceCameraTypeInfoDatas.FirstOrDefault(d => d.IsHighPrecisionMode == guidanceWindowViewModel.ModeSetting);
                if (faceCameraTypeOneData != null)
                {
                    KeyValueParamData keyValueParamData = faceCameraTypeOneData.SettingData.FirstOrDefault(v => "MatchCount".Equals(v.SetDataParamString));
                    if (keyValueParamData != null)
                    {
                        int tmpInt = 0;
                        if (int.TryParse(keyValueParamData.SetDataValueString.ToString(), out tmpInt))
                        {
                            CheckMatchCount = tmpInt;
                        }
                    }
                }
            }

            // If FaceWidth does not parse as an integer, TryParse leaves matchCount at 0, so
            // FaceImageWidth becomes 0.
            int.TryParse(guidanceWindowViewModel.FaceWidth.ToString(), out matchCount);
            returnData.FaceImageWidth = matchCount;
            returnData.SharedMemoryKey = sharedMemoryKey;
            returnData.MaxSelectedImageLength = EnlargeThumbnailViewModel.ProSettingDataXml.FaceBestShotMmfImageMaxLength;
            returnData.MatchCount = CheckMatchCount;

            // A null start argument means the start did not come from the guidance window, so the
            // guidance flag is forced off. Any non-null argument, such as FROM_GUIDANCE, takes the
            // window's ShowGuidance setting.
            if (obj == null)
            {
                returnData.BestShotGuidanceFlag = false;
            }
            else
            {
                returnData.BestShotGuidanceFlag = guidanceWindowViewModel.ShowGuidance;
            }

            return returnData;
        }
        #endregion (restruct) related

        #region Other

        /// <summary>
        /// Show camera face date 
        /// </summary>
        private void ShowCameraFaceData()
        {
            int minRecomdSize = 0;
            int maxRecomdSize = 0;

            string minRecomdValue = Data.CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.min_recommended_size);
            string maxRecomdValue = Data.CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.max_recommended_size);

            int.TryParse(minRecomdValue, out minRecomdSize);
            int.TryParse(maxRecomdValue, out maxRecomdSize);

            // The range is narrowed by 5 on each side only when it is at least 10 wide, so the
            // minimum never goes above the maximum. For example, 40..100 is shown as 45..95, while
            // 40..48 is shown unchanged. Values that do not parse count as 0.
            if (maxRecomdSize - minRecomdSize >= 10)
            {
                minRecomdSize = minRecomdSize + 5;
                maxRecomdSize = maxRecomdSize - 5;
            }

            // Word 81896 is a format string. It must contain placeholders {0} and {1}, which take
            // the minimum and maximum.
            BestShot_Face_DescriptionLbl4 = string.Format(Common.CommonFunc.GetLanguageStr(81896), minRecomdSize, maxRecomdSize);
        }

        /// <summary>
        /// About the guidance button click event operation
        /// </summary>
        /// <param name="obj">Events in progress pass parameters</param>
        private void OpenGuidance(object obj)
        {
            CameraInfoModel model = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(GetMacAddress());
            try
            {
                if (!OpenGuidanceFile(model))
                {
                    CommonFunc.ShowMessageOnlyOKWindow(GetEnlargeThumbnailViewMode().EnlargeWindow, new List<object> { 82414 }, MessageIconT.Error);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Displays information about the linked settings
        /// </summary>
        /// <param name="cameraInfo">Camera Infomation</param>
        /// <returns>True: Successful link as False: Link Failure</returns>
        private bool OpenGuidanceFile(CameraInfoModel cameraInfo)
        {
            try
            {
                // XML class
                XmlCtrl xmlCtrl = new XmlCtrl();

                // English is the default manual. Only Europe with the CountryIsCh flag set to "1"
                // and Japan choose another language.
                int wordID = (int)WordIds.defGuidancePdfFile_en;

                // Destination
                switch (SharedInstance.CountryDestinationType)
                {
                    case SystemAdmin.CountryDestinationTypes.Europe:
                    {
                        if (xmlCtrl.Load(Path.Combine(SharedInstance.DataPath, XML_ADMINCONSOLE_FILENAME)))
                        {
                            string checkFlag = string.Empty;
                            // A missing, unreadable or empty flag keeps the English manual. Only
                            // the exact value "1" switches the choice.
                            if (xmlCtrl.GetXmlText(XML_PATH_CH_CHECKFLAG, ref checkFlag) && !string.IsNullOrEmpty(checkFlag))
                            {
                                if (checkFlag == "1")
                                {
                                    wordID = (int)WordIds.defGuidancePdfFile_zh;
                                }
                            }
                        }
                        break;
                    }
                    case SystemAdmin.CountryDestinationTypes.Japan:
                    {
                        wordID = (int)WordIds.defGuidancePdfFile_ja;
                        break;
                    }
                }

                // Root to get the language-specific file name
                string wordValue = SharedInstance.Wording.GetWord(wordID) + ".pdf";

                // Open path in the language-specific magnet State
                string fullPdfPath = Path.Combine(Path.Combine(SharedInstance.DataPath, "Manual"), wordValue);

                // Returns false when the file is missing, so the caller can show an error message.
                // Process.Start opens the file with the shell's associated viewer.
                if (File.Exists(fullPdfPath))
                {
                    Process.Start(fullPdfPath);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
                // Any failure while reading the configuration or starting the viewer counts as a
                // failed link.
                return false;
            }
            return true;
        }

        /// <summary>
        /// About the guidance button click event operation
        /// </summary>
        /// <param name="obj">Events in progress pass parameters</param>
        private void ShowGuidanceBtnClick(object obj)
        {
            try
            {
                AI_FaceBestShotGuidanceWindowViewModel vm = EnlargeThumbnailViewModel.FaceBestShotGuidanceWindowViewModel;
                // Each opening starts with no Done, as the model outlives its windows.
                vm.IsDoneButtonClick = false;

                CameraInfoModel cameraInfoModel = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(GetMacAddress());
                if (cameraInfoModel != null)
                {
                    vm.No = cameraInfoModel.No;
                    vm.IpAddress = cameraInfoModel.IpAddress;
                    if (cameraInfoModel.OptionDataClass != null)
                    {
                        vm.FontSizeType = cameraInfoModel.OptionDataClass.FontSizeType;
                    }
                    // Next and GARSAVIK mini AI cameras are checked before the general AI camera test,
                    // so they always get SENSOR_TYPE_3 even if IsAICamera would also be true.
                    if (cameraInfoModel.IsNextCamera() == true || cameraInfoModel.IsIPROminiAICamera() == true)
                    {
                        vm.SensorType = SensorTypeT.SENSOR_TYPE_3;
                    }
                    else if (cameraInfoModel.IsAICamera() == true)
                    {
                        switch (cameraInfoModel.CameraModel.Resolution)
                        {
                            case CameraModel7_ResolutionT.Resolution4K_9M_12M:
                                vm.SensorType = SensorTypeT.SENSOR_TYPE_1;
                                break;

                            case CameraModel7_ResolutionT.ResolutionFHD:
                            case CameraModel7_ResolutionT.Resolution5M:
                                vm.SensorType = SensorTypeT.SENSOR_TYPE_2;
                                break;
                            
                            // For other resolutions, SensorType keeps whatever value the shared
                            // view model already had.
                            default:
                                break;
                        }
                    }
                    else if (cameraInfoModel.IsNextMultiCamera() == true)
                    {
                        vm.SensorType = SensorTypeT.SENSOR_TYPE_5;
                    }
                }
                vm.ImageRatio = ImageModeInfoMgrBase.Instance.GetCurrentImageModeRatio(null);

                ImageRotationT? imageRotation = CameraInfo.Instance.GetCameraDataByCgiReq<ImageRotationT>(GetMacAddress(), CgiReqT.IMAGE_ROTATION);
                if (imageRotation != null)
                {
                    vm.ImageRotation = imageRotation.Value;
                }

                vm.TypeInfoDatas = GetOrSetFaceCameraTypeInfoData();
                vm.UpdateModeParameterData();

                // The grid state is recorded before the grid is forced on, so GuidanceWindowClosed
                // can turn it back off only if the user had it off.
                IsGridToggleButtonChecked_NavigationStart = EnlargeThumbnailViewModel.IsGridToggleButtonChecked;
                if (!IsGridToggleButtonChecked_NavigationStart)
                {
                    EnlargeThumbnailViewModel.IsGridToggleButtonChecked = true;
                }

                AI_FaceBestShot_GuidanceWindow guidanceWindow = new AI_FaceBestShot_GuidanceWindow(vm);
                // Page controls are disabled while the guidance window is open. They are enabled
                // again in GuidanceWindowClosed, or indirectly through the best shot transition.
                guidanceWindow.OnWindowClosed += GuidanceWindowClosed;

                SetControlEnabledByFaceBestShot(false);
                guidanceWindow.Show();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Guidance window close event
        /// </summary>
        private void GuidanceWindowClosed()
        {
            try
            {
                AI_FaceBestShotGuidanceWindowViewModel vm = EnlargeThumbnailViewModel.FaceBestShotGuidanceWindowViewModel;
                // The upper grid row highlight is reset on every close, even when the thumbnail
                // window no longer exists.
                EnlargeThumbnailViewModel.UpperGridSquaresRow = -1;

                // When the thumbnail window is gone, nothing else is restored, including the grid
                // state and the control enablement.
                if (vm.IsEnlargeThumbnailExist)
                {
                    if (!IsGridToggleButtonChecked_NavigationStart)
                    {
                        EnlargeThumbnailViewModel.IsGridToggleButtonChecked = false;
                    }

                    if (vm.IsDoneButtonClick == true)
                    {
                        if (vm.ShowGuidance)
                        {
                            // Click transition to the best shot
                            ShowBestshotBtnClick(FROM_GUIDANCE);
                        }
                        else
                        {
                            // Move to the guidance of the best shot is not displayed by clicking
                            ShowBestshotBtnClick(null);
                        }
                    }
                    else
                    {
                        // Closing without Done enables the controls that were disabled when the
                        // window opened.
                        SetControlEnabledByFaceBestShot(true);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// [FaceBestShotPageViewModel] FaceCameraTypeInfoData Acquisition / Settings
        /// </summary>
        /// <returns>the value of FaceCameraTypeInfoData</returns>
        private FaceCameraTypeInfoData GetOrSetFaceCameraTypeInfoData()
        {
            string macAddress = GetMacAddress();
            FaceCameraTypeInfoData returnData = this.GetFaceCameraTypeInfoData(macAddress);

            // Only format version "001" is accepted. Cached data with any other version is deleted
            // and read again, which recreates it through ReadOrWriteXml.
            if (returnData != null && "001".CompareTo(returnData.XMLFormatVersion) != 0)
            {
                XmlHelper.DeleteXml(SharedInstance.AppDataPath, "FaceCameraTypeInfo.xml", macAddress);
                returnData = this.GetFaceCameraTypeInfoData(macAddress);
            }

            return returnData;
        }

        /// <summary>
        /// [FaceBestShotPageViewModel] FaceCameraTypeInfoData Acquisition
        /// </summary>
        /// <param name="mac">mac address</param>
        /// <returns>& FaceCameraTypeInfoData</returns>
        private FaceCameraTypeInfoData GetFaceCameraTypeInfoData(string mac)
        {
            //The return value does not exist in the camera of the data
            FaceCameraTypeInfoData returnData = null;

            try
            {
                // The directory must exist before ReadOrWriteXml, which may write a new file for
                // this MAC address.
                if (!Directory.Exists(SharedInstance.AppDataPath))
                {
                    // New Directory
                    Directory.CreateDirectory(SharedInstance.AppDataPath);
                }

                // New
                bool isNewFlg;
                // The result is null if reading fails, because the exception is logged and
                // swallowed. Callers must handle null.
                returnData = XmlHelper.ReadOrWriteXml<FaceCameraTypeInfoData>(SharedInstance.AppDataPath, "FaceCameraTypeInfo.xml", mac, out isNewFlg) as FaceCameraTypeInfoData;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }

            return returnData;
        }
        #endregion
        #endregion Method
    }
}
