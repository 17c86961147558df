/*
 * Builds the view model behind the enlarged-thumbnail window. The constructor reads the camera
 * record from CameraInfoModelMgr, fills localized labels, and wires commands. For standard cameras
 * it also creates one sub view model per settings page and registers most of them by page type. It
 * sets up a filtered view over the selectable elements. Two background-worker pairs, one for
 * downloading the plugin installer and one for resetting the alarm lamp, pass their result from
 * DoWork to RunWorkerCompleted through the shared HttpResponseCode and DownLoadFilePath members.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.View;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Newtonsoft.Json;
using Microsoft.DwayneNeed.Win32.User32;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    public partial class EnlargeThumbnailViewModel : WindowBaseViewModel
    {
        /// <summary>
        /// Every Visibility field starts Collapsed, so each indicator, panel or overlay stays
        /// hidden until later code explicitly shows it.
        /// </summary>
        System.Windows.Visibility aiAlarmTrialPeriodDaysVisibility = Visibility.Collapsed;
        System.Windows.Visibility aiAlarmVisibility = Visibility.Collapsed;

        System.Windows.Visibility alarmLampVisibility = Visibility.Collapsed;
        System.Windows.Visibility alarmLampNo1 = Visibility.Collapsed;
        System.Windows.Visibility alarmLampNo2 = Visibility.Collapsed;
        System.Windows.Visibility alarmLampNo3 = Visibility.Collapsed;
        System.Windows.Visibility alarmLampNo4 = Visibility.Collapsed;

        bool frameScrollViewerEnable = true;

        System.Windows.Visibility vmdViewVisibity = Visibility.Collapsed;

        System.Windows.Visibility zoomOrExZoomVisibility = Visibility.Collapsed;

        System.Windows.Visibility settingBtnVisibility = Visibility.Collapsed;

        bool isExpendOpenEnabled = true;

        /// <summary>
        /// Starts at -1 rather than at a row index.
        /// </summary>
        int upperGridSquaresRow = -1;

        double settingButtonHeight = 40.0;

        double settingButtonWidth = 180.0;

        /// <summary>
        /// Together with widthRatio this gives a default proportion of 16 wide to 9 high.
        /// </summary>
        double heightRatio = 9.0;

        double widthRatio = 16.0;

        System.Windows.Visibility infoSetViewVisible = Visibility.Collapsed;
        System.Windows.Visibility infoSet360DegreeViewVisible = Visibility.Collapsed;

        System.Windows.Visibility lineCountInfoSetViewVisible = Visibility.Collapsed;

        System.Windows.Visibility faceVehicleHumanViewVisible = Visibility.Collapsed;

        System.Windows.Visibility faceViewVisible = Visibility.Collapsed;

        System.Windows.Visibility depthSettingDrawCanvasVisibility= Visibility.Collapsed;

        System.Windows.Visibility motionAlarmVisibility = Visibility.Collapsed;

        System.Windows.Visibility aI_AlarmLabelEndVisibility = Visibility.Collapsed;
        /// <summary>
        /// Starts at -1 rather than at a control index.
        /// </summary>
        int psApiLineCountControlIndex = -1;


        System.Windows.Visibility occupancyDetectionVisible = Visibility.Collapsed;
        System.Windows.Visibility occupancyDetection360DegreeVisible = Visibility.Collapsed;

        System.Windows.Visibility maskAreaSettingViewVisible = Visibility.Collapsed;
        System.Windows.Visibility maskAreaSettingInformationVisible = Visibility.Collapsed;

        System.Windows.Visibility heatmapInformationVisible = Visibility.Collapsed;

        bool isSearchDropDownEnabled = true;

        System.Windows.Visibility customGridVisibility = Visibility.Collapsed;




        System.Windows.Visibility graphCanvasVisibility = Visibility.Collapsed;
        System.Windows.Visibility thumbnailListViewVisible = Visibility.Collapsed;

        /// <summary>
        /// Keyed by row, so each row can hold at most one column entry at a time; adding the same
        /// row twice through Dictionary.Add would throw.
        /// </summary>
        Dictionary<MaskAreaRowT, MaskAreaColumnT> setSelectGridData = new Dictionary<MaskAreaRowT, MaskAreaColumnT>();
        Dictionary<MaskAreaRowT, MaskAreaColumnT> getSelectGridData = new Dictionary<MaskAreaRowT, MaskAreaColumnT>();

        public bool IsResize = true;

        /// <summary>
        /// The constructor gives this its Source and Filter, and its View is exposed as
        /// CollectionView, so bound lists see only the elements that pass
        /// SelectableCollectionFilter.
        /// </summary>
        System.Windows.Data.CollectionViewSource m_SelectableCollection = new CollectionViewSource();

        bool m_IsElementExists = true;
        bool m_IsRefreshSearchComboBoxText = true;

        IntPtr m_Handle = IntPtr.Zero;

        bool IsInit = true;

        /// <summary>
        /// Starting size of 800 by 600, used until a real size is known.
        /// </summary>
        int _width = 800;
        int _height = 600;

        #region 構築
        public EnlargeThumbnailViewModel()
        {
            MoveMenuResult = MessageMoveMenuT.None;

            ThumbmailDictionary = new Dictionary<int, ThumbnailModel>();

            // CameraInfoModel must be assigned first, because MacAddress, OptionDataClass and
            // ProSettingDataXml below are all read from it.
            CameraInfoModel = CameraInfoModelMgr.Instance.GetCameraModelInfo();

            MacAddress = CameraInfoModel.MacAddress;

            OptionDataClass = CameraInfoModel.OptionDataClass;

            EncryptState = 0;

            ProSettingDataXml = CameraInfoModel.ProSettingDataXml;

            // Must run after OptionDataClass is set, because InitLanguageByPage picks the
            // date/time culture from OptionDataClass.Language.
            InitLanguageByPage();

            SetGridToggleButtonVisible();

            InitCommandForEnlargeThumbnail(null);

            UpdateVisible = Visibility.Hidden;

            // Delegate.Combine appends SetUpdateInfo to any handlers already on UpdateInfoAction
            // instead of replacing them. If UpdateInfoAction is null, the result is SetUpdateInfo
            // alone.
            UpdateInfoAction = (Action<string, bool>)Delegate.Combine(UpdateInfoAction, new Action<string, bool>(this.SetUpdateInfo));

            MenuViewModel = new MenuViewModel(this);

            // Created fresh on every construction. For cameras that fail IsStandardExistsCamera it
            // stays empty, so page-type lookups find nothing.
            m_ViewModelDic = new Dictionary<Type, BaseViewModel>();
            if (CameraInfoModel.IsStandardExistsCamera())
            {
                //sub view model
                BasicPageViewModel = new BasicPageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                // Each sub view model receives this window view model and its own SetUpdateInfo
                // delegate, so status messages from any page end up in the same update area.
                PictureQualityAdjustmentPageViewModel = new PictureQualityAdjustmentPageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                AudioPageViewModel = new AudioPageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                DatePageViewModel = new DatePageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                SdMemoryCardViewModel = new SdMemoryCardViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                MotionDetectionAreaPageViewModel = new MotionDetectionAreaPageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                StreamJPEGPageViewModel = new StreamJPEGPageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                AlarmPageViewModel = new AlarmPageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                ThumbnailCtrlViewModel = new ThumbnailCtrlViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                OverlayImageViewModel = new OverlayImageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                SMTPPageViewModel = new SMTPPageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                PrivacyPageViewModel = new PrivacyPageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                VIQSPageViewModel = new VIQSPageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                SNMPPageViewModel = new SNMPPageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                DDNSPageViewModel = new DDNSPageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                LensDistortionPageViewModel = new LensDistortionPageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                SceneChangeDetectionAreaPageViewModel = new SceneChangeDetectionAreaPageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                AlarmProtocolNotificationPageViewModel = new AlarmProtocolNotificationPageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                HttpNotificationPageViewModel = new HttpNotificationPageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                SchedulePageViewModel = new SchedulePageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                UserAuthenticationPageViewModel = new UserAuthenticationPageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                HostCertificationPageViewModel = new HostCertificationPageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                ZoomOrFocusPageViewModel = new ZoomOrFocusPageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                ExZoomOrFocusPageViewModel = new ExZoomOrFocusPageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                AudioCorrectionPageViewModel = new AudioCorrectionPageViewModel(this, new Action<string, bool>(this.SetUpdateInfo));
                // Page view types map to their view models here. Dictionary.Add throws on a
                // repeated key, so each page type may be registered only once.
                // ThumbnailCtrlViewModel is created above but gets no entry.
                m_ViewModelDic.Add(typeof(SettingPage_Basic), BasicPageViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_PictureQualityAdjustment), PictureQualityAdjustmentPageViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_Audio), AudioPageViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_Date), DatePageViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_SdMemoryCard), SdMemoryCardViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_MotionDetectionArea), MotionDetectionAreaPageViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_StreamJPEG), StreamJPEGPageViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_Alarm), AlarmPageViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_OverlayImage), OverlayImageViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_SMTP), SMTPPageViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_Privacy), PrivacyPageViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_VIQS), VIQSPageViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_LensDistortion), LensDistortionPageViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_SceneChangeDetectionArea), SceneChangeDetectionAreaPageViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_AlarmProtocolNotification), AlarmProtocolNotificationPageViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_HttpNotification), HttpNotificationPageViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_SNMP), SNMPPageViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_DDNS), DDNSPageViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_Schedule), SchedulePageViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_UserAuthentication), UserAuthenticationPageViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_HostCertification), HostCertificationPageViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_ZoomOrFocus), ZoomOrFocusPageViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_ExZoomOrFocus), ExZoomOrFocusPageViewModel);
                m_ViewModelDic.Add(typeof(SettingPage_AudioCorrection), AudioCorrectionPageViewModel);

                // Only standard cameras switch the zoom/extended-zoom control on. Other cameras
                // leave it at whatever value it already had.
                ZoomOrExZoomVisibility = Visibility.Visible;
            }

            UpdateExtAppModel();

            m_IsRealCommandExecute = false;

            //all elements
            m_SelectableCollection.Source = new ObservableCollection<ElementsModel>(GetElementsModelList());
            // The filter handler is attached after Source is set. CollectionView is then taken
            // from the source's View, so bindings get the filtered view, not the raw collection.
            m_SelectableCollection.Filter += SelectableCollectionFilter;
            CollectionView = m_SelectableCollection.View;

            // -1 is the index that selector controls treat as no selection.
            SelectedMenuIndex = -1;

            VisibilityBorder = Visibility.Collapsed;

            // Hands this instance to DrawGraphicsHelper so drawing code can reach the view model's
            // state.
            DrawGraphicsHelper.ViewMode = this;

            // The alarm lamp caption is loaded here, separately from InitLanguageByPage, so a
            // later InitLanguageByPage call does not refresh it.
            AlarmLampTxt = CommonFunc.GetLanguageStr(62750);
        }

        private void SetGridToggleButtonVisible()
        {
            // Queries CameraInfoModelMgr again instead of reusing CameraInfoModel. AI 360-degree
            // cameras hide the grid toggle; every other model shows it.
            GridToggleButtonVisibility = CameraInfoModelMgr.Instance.GetCameraModelInfo().IsAI360DegreeCamera() ? Visibility.Collapsed : Visibility.Visible;
        }
        #endregion 構築

        #region メソッド
        public override void UnLoadedProcessByPage(object obj)
        {
            // Both alarm indicators are collapsed before the base unload runs, so a stale alarm is
            // not still visible when the page is shown again.
            MotionAlarmVisibility = System.Windows.Visibility.Collapsed;
            AiAlarmVisibility = System.Windows.Visibility.Collapsed;
            base.UnLoadedProcessByPage(obj);
        }

        public override void InitLanguageByPage()
        {
            // The base labels are set first; the page-specific strings below are then layered on
            // top of them.
            base.InitLanguageByPage();
            //Grid or Pit Rate
            GridTitleLabel = CommonFunc.GetLanguageStr(60532);
            PitRateTitleLabel = CommonFunc.GetLanguageStr(60531);

            ShowGridTipMsgText = CommonFunc.GetLanguageStr(60552);
            ShowPitRateTipMsgText = CommonFunc.GetLanguageStr(60553);

            SearchInputTxt = CommonFunc.GetLanguageStr(60901);

            Infoglance = CommonFunc.GetLanguageStr(80201);

            // Maps the numeric language setting to a culture for date/time formatting; for
            // example, Language 7 selects zh-CN. A code with no branch here, such as 8, leaves
            // DateTimeLanguage at its previous value.
            if (OptionDataClass.Language == 0)
            {
                DateTimeLanguage = System.Windows.Markup.XmlLanguage.GetLanguage("ja-JP");
            }
            else if (OptionDataClass.Language == 7)
            {
                DateTimeLanguage = System.Windows.Markup.XmlLanguage.GetLanguage("zh-CN");
            }
            else if (OptionDataClass.Language == 1)
            {
                DateTimeLanguage = System.Windows.Markup.XmlLanguage.GetLanguage("en-US");
            }
            else if (OptionDataClass.Language == 6)
            {
                DateTimeLanguage = System.Windows.Markup.XmlLanguage.GetLanguage("ru-RU");
            }
            else if (OptionDataClass.Language == 2)
            {
                DateTimeLanguage = System.Windows.Markup.XmlLanguage.GetLanguage("fr-FR");
            }
            else if (OptionDataClass.Language == 5)
            {
                DateTimeLanguage = System.Windows.Markup.XmlLanguage.GetLanguage("es-ES");
            }
            else if (OptionDataClass.Language == 4)
            {
                DateTimeLanguage = System.Windows.Markup.XmlLanguage.GetLanguage("de-DE");
            }
            else if (OptionDataClass.Language == 3)
            {
                DateTimeLanguage = System.Windows.Markup.XmlLanguage.GetLanguage("it-IT");
            }
            else if (OptionDataClass.Language == 9)
            {
                DateTimeLanguage = System.Windows.Markup.XmlLanguage.GetLanguage("pt-PT");
            }
            BtnDownloadPluginSoftware = CommonFunc.GetLanguageStr(60915);


            GarsavikSetSquareDct2TipMsgText = CommonFunc.GetLanguageStr(60573);
            GarsavikSetSquareDctArrowTipMsgText = CommonFunc.GetLanguageStr(60574);
            GarsavikSetSelectionTipMsgText = CommonFunc.GetLanguageStr(60575);

            GarsavikSetAIVMDLineTipMsgText = CommonFunc.GetLanguageStr(60576);
            GarsavikSetAIVMDDetectionAreaTipMsgText = CommonFunc.GetLanguageStr(60577);
            GarsavikSetAIVMDDetectionMaskAreaTipMsgText = CommonFunc.GetLanguageStr(60578);

            // The three delete option lists are rebuilt from the attributes of their enum types,
            // so they follow the current language each time this method runs.
            DeleteAreaListSource = CommonResource.GetListDataByType<EnumAttribute>(typeof(DeleteAreaT));
            DeleteNotifyListSource = CommonResource.GetListDataByType<EnumAttribute>(typeof(DeleteDestinationT));
            DeleteScheduleListSource = CommonResource.GetListDataByType<EnumAttribute>(typeof(DeleteScheduleT));

        }
        public override string GetMacAddress()
        {
            return MacAddress;
        }

        public override List<CgiReqT> GetShowPageCgiList()
        {
            // A new list is returned on each call, so a caller can change it without affecting
            // later calls.
            return new List<CgiReqT> {
                CgiReqT.IMAGE_ROTATION,
                CgiReqT.LIVESIZE,
                CgiReqT.H264SIZE,
                CgiReqT.H264SIZE_2,
                CgiReqT.H264SIZE_3,
                CgiReqT.H264SIZE_4,
                CgiReqT.H264BWC,
                CgiReqT.H264BWC_2,
                CgiReqT.H264BWC_3,
                CgiReqT.H264BWC_4,
            };
        }

        public override void InitInfoByCameraData(string mac)
        {
            // Auto-refresh is flagged only while the page is loaded. The flag is cleared
            // unconditionally at the end, so it is set only while the stream and resolution values
            // are being rebuilt.
            if (IsLoadedFlag())
            {
                IsAutoRefresh = true;
            }

            // Remembers the key of the current live stream, or 0 if there is none, so the same
            // stream can be reselected after the item source is rebuilt.
            int selectKey = LiveStream != null ? (LiveStream.Value.Key) : 0;

            LiveStreamItemSource = GetLiveStreamItemSource();

            var selectItem = GetLiveStream(selectKey);

            // The index is forced to -1 first so that assigning the same index again is still a
            // change. If the remembered key no longer exists, selection falls back to index 0. For
            // example, key 2 found at position 3 selects 3; a missing key selects 0.
            LiveStreamIndex = -1;
            LiveStreamIndex = selectItem == null ? 0 : LiveStreamItemSource.ToList().IndexOf(selectItem.Value);

            // Runs after the stream index is settled, so resolution handling works on the newly
            // selected stream.
            ResolutionProcess();

            IsAutoRefresh = false;
        }
        #endregion メソッド

        #region Command

        public override void InitCommandByPage()
        {
            // Each DelegateCommand wraps one handler method. The command properties are what the
            // view binds to.
            RealTimeCommand = new DelegateCommand(RealTimeExecute);
            SetButtonCommand = new DelegateCommand(SetValueToCamera);
            SetBtnClickCommand = new DelegateCommand(SetButtonClick);
            SaveStillPictureCmd = new DelegateCommand(SaveStillPicture);
            RestoreStillPictureCmd = new DelegateCommand(RestoreStillPicture);
            DeleteStillPictureCmd = new DelegateCommand(DeleteStillPicture);
            MouseDownEventCommand = new DelegateCommand(MouseDownEvent);
            SearchComBoxDropDownOpenedCommand = new DelegateCommand(SearchComBoxDropDownOpened);
            SearchCmbClearBtnCommand = new DelegateCommand(ClearSearchCmbTxt);
            LiveControlSizeChangedCommand = new DelegateCommand(LiveControlSizeChanged);
            GridSpliteDragDeltaCommand = new DelegateCommand(GridSplitterDragDelta);
            ThumbGraphicsEventCommand = new DelegateCommand(ThumbGraphicsEvent);
            OnErrorCommand = new DelegateCommand(OnErrorEvent);
            AudioDetectEventCommnad = new DelegateCommand(AudioDetectEvent);
            ImageRefreshEvnetCommand = new DelegateCommand(ImageRefreshEvnet);
            DetectionAreaClearCommand = new DelegateCommand(CallDetectionAreaClear);
            DrawGraphicsCommand = new DelegateCommand(CallDrawGraphics);
            SelectDrawGraphicsCommand = new DelegateCommand(CallSelectDrawGraphics);
            AlarmLampImageMouseDownCommand = new DelegateCommand(AlarmLampImageMouseDown);
            ClearCustomBorder = new DelegateCommand(SetCustomGridClear);
            CloseMenuMouseDownCommand = new DelegateCommand(CloseMenuMouseDown);

        }

        public void DownloadPluginSoftware()
        {
            // IsDownLoading is raised here and lowered only in the completion handler's finally
            // block, so it stays set for the whole download, including when the download fails.
            IsDownLoading = true;
            ProgressWindowHelper.ShowProgressWindowOpened(DownloadPluginSoftwareBtn_DoWork, DownloadPluginSoftwareBtn_RunWorkerCompleted, GetEnlargeThumbnailViewMode(), CommonFunc.GetLanguageStr(60560), true);
        }

        private void DownloadPluginSoftwareBtn_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The progress window is closed before any message box opens, so the messages
                // below are not hidden behind it.
                ProgressWindowHelper.Close();
                // Retry-type response codes are checked first and get their own message. Any other
                // unsuccessful code is turned into an error text through HttpStatusCodeT. Only a
                // successful code reaches the install prompt.
                if (HttpHelper.IsRetryResponseCode(HttpResponseCode))
                {
                    CommonFunc.ShowMessageOnlyOKWindow(GetEnlargeThumbnailViewMode().EnlargeWindow, new List<object> { 60920 });
                }
                else
                {
                    if (!HttpHelper.IsResponseCode(HttpResponseCode))
                    {
                        var resultMsg = CommonFunc.GetErrorMsg<HttpStatusCodeT>(HttpResponseCode);
                        CommonFunc.ShowMessageOnlyOKWindow(GetEnlargeThumbnailViewMode().EnlargeWindow, new List<object> { resultMsg });
                    }
                    else
                    {
                        if (CommonFunc.ShowMessageWindow(GetEnlargeThumbnailViewMode().EnlargeWindow,
                            new List<object> { 60916 },
                            System.Windows.MessageBoxButton.OKCancel,
                            MessageIconT.Info) == MessageBoxResult.OK)
                        {
                            // The downloaded installer is started only after the user confirms
                            // with OK; Cancel leaves the file unopened.
                            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(DownLoadFilePath));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged rather than rethrown, so a failure while showing messages
                // or launching the installer does not escape this handler.
                LogHelper.WriteLog(ex);
            }
            finally
            {
                // Runs on every path, success, failure or exception, so the busy state and
                // IsDownLoading are always reset.
                ProgressWindowHelper.ClearBusyStatus();
                IsDownLoading = false;
            }
        }

        private void DownloadPluginSoftwareBtn_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread. The path and response code set here are the values the
            // completion handler reads afterwards, so both must be assigned before this method
            // returns.
            DownLoadFilePath = System.IO.Path.Combine(SharedInstance.AppDataPath, "nwcv4Ssetup.exe");
            HttpResponseCode = HttpHelper.DownloadPluginSoftware(GetEnlargeThumbnailViewMode(), DownLoadFilePath);
        }


        void AlarmLampImageMouseDownRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                ProgressWindowHelper.Close();
                // On success the image visibilities are re-initialized. On failure only a status
                // message is shown through SetUpdateInfo, and the alarm display stays as it was.
                if (HttpHelper.IsResponseCode(HttpResponseCode))
                {
                    InitImageVisibility();
                }
                else
                {
                    SetUpdateInfo(CommonFunc.GetLanguageStr(60909), false);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            finally
            {
                // The busy status is cleared whether the reset succeeded, failed or threw.
                ProgressWindowHelper.ClearBusyStatus();
            }
        }

        void AlarmLampImageMouseDownDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The reset request sends a single form field, display=suspend.
            Dictionary<string, string> dNameValueData = new Dictionary<string, string>();
            dNameValueData.Add("display", "suspend");
            // The first element of the HttpPost result becomes HttpResponseCode, which the
            // completion handler then checks.
            HttpResponseCode = HttpHelper.HttpPost(MacAddress, "alarm_reset", dNameValueData)[0];
        }
        #endregion Command
    }
}
