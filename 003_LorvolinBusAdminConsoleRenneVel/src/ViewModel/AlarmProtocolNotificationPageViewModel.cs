/*
 * Drives a paged settings view for per-input protocol alarm notifications. Each page shows eight
 * inputs as tabs, and a multi-camera model gets six pages (48 inputs) instead of one.
 * GetCgiReqAllList builds the CGI request list for the selected page from name templates, and
 * InitCameraInfo stores that list before loading. InitLanguageByPage builds the tab headers and
 * the page caption for the same page. Page changes go through SwitchPage, which either shows the
 * new page at once or parks it in GotoPageIndex until a save succeeds and InitInfoByCameraData
 * moves there, while isSwitchingPage and isLoadAllCgiReq carry the switch state into
 * HasChangedSetData and the reload.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Converts;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    public class AlarmProtocolNotificationPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Tab item head text constant
        /// </summary>
        public static string TabConstPrefix = "Con3_Tab";
        /// <summary>
        /// Default number of pages
        /// </summary>
        public const int DefaultPageCount = 1;
        /// <summary>
        /// Maximum number of pages: based on Multi-Camera without quad/panorama, 48/8
        /// </summary>
        public const int MaxPageCount = 6;
        /// <summary>
        /// Page size
        /// </summary>
        public const int PageSize = 8;

        /// <summary>
        /// Target page waiting on a save. SwitchPage sets it when the user chose save and move, and
        /// InitInfoByCameraData shows it once the save result is EditingSaveAndMove.
        /// CameraModifyResultProcess clears it when the camera write fails, so a failed save leaves
        /// the page where it is.
        /// </summary>
        protected int? GotoPageIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Is switching between pages, not global change
        /// </summary>
        private bool isSwitchingPage = false;

        /// <summary>
        /// for UI
        /// </summary>
        private string alarmNotify_AlarmNotifyLabel;
        public string AlarmNotify_AlarmNotifyLabel
        {
            get { return alarmNotify_AlarmNotifyLabel; }
            set
            {
                alarmNotify_AlarmNotifyLabel = value;
                OnPropertyChanged("AlarmNotify_AlarmNotifyLabel");
            }
        }

        private string alarmNotify_DesNotifyLabel;
        /// <summary>
        /// The setter also writes the text into the first entry of TabControlErrorTitleList, so
        /// that list must already hold at least one element before this is set, or the indexer
        /// throws.
        /// </summary>
        public string AlarmNotify_DesNotifyLabel
        {
            get { return alarmNotify_DesNotifyLabel; }
            set
            {
                alarmNotify_DesNotifyLabel = value;
                this.TabControlErrorTitleList[0] = this.alarmNotify_DesNotifyLabel;
                OnPropertyChanged("AlarmNotify_DesNotifyLabel");
            }
        }

        private string deleteLabel;
        public string DeleteLabel
        {
            get { return deleteLabel; }
            set
            {
                deleteLabel = value;
                OnPropertyChanged("DeleteLabel");
            }
        }

        /// <summary>
        /// Use to reload page after page change
        /// </summary>
        private bool isAllModify2;

        /// <summary>
        /// The setter has no equality check, so every assignment of true reruns IsAllModifyAction,
        /// while false only stores the value.
        /// </summary>
        public bool IsAllModify2
        {
            get { return isAllModify2; }
            set
            {
                isAllModify2 = value;
                if (isAllModify2)
                {
                    IsAllModifyAction();
                }
                OnPropertyChanged("IsAllModify2");
            }
        }

        public ObservableCollection<string> tabItemHeaderTexts;
        public ObservableCollection<string> TabItemHeaderTexts
        {
            get
            {
                return tabItemHeaderTexts;
            }
            set
            {
                tabItemHeaderTexts = value;
                OnPropertyChanged("TabItemHeaderTexts");
            }
        }

        /// <summary>
        /// Starts at 1; GetCgiReqAllList raises it to MaxPageCount for a multi-camera model, which
        /// makes the caption total 48 and lets Prev/Next wrap across six pages.
        /// </summary>
        private int totalPageCount = DefaultPageCount;
        public int TotalPageCount
        {
            get { return totalPageCount; }
            set
            {
                totalPageCount = value;
                OnPropertyChanged("TotalPageCount");
            }
        }

        private int selectedTabIndex;
        /// <summary>
        /// Zero-based tab within the current page, 0 to 7; the input number it stands for is 8 *
        /// SelectedPageIndex + SelectedTabIndex + 1.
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

        private int selectedPageIndex;
        /// <summary>
        /// Zero-based page; page p covers inputs 8p+1 through 8p+8, e.g. page 2 covers inputs 17 to
        /// 24.
        /// </summary>
        public int SelectedPageIndex
        {
            get { return selectedPageIndex; }
            set
            {
                selectedPageIndex = value;
                OnPropertyChanged("SelectedPageIndex");
            }
        }

        private string selectedPageText;
        public string SelectedPageText
        {
            get { return selectedPageText; }
            set
            {
                selectedPageText = value;
                OnPropertyChanged("SelectedPageText");
            }
        }

        private Dictionary<int, string> deleteNotifyListSource;
        public Dictionary<int, string> DeleteNotifyListSource
        {
            get { return deleteNotifyListSource; }

            set
            {
                this.deleteNotifyListSource = value;
                OnPropertyChanged("DeleteNotifyListSource");
            }
        }

        private KeyValuePair<int, string>? protocolNotifySelectItem;
        /// <summary>
        /// Each assignment recomputes ProtocolNotifyVisibility through SetVisibilityValue before
        /// raising the change notice.
        /// </summary>
        public KeyValuePair<int, string>? ProtocolNotifySelectItem
        {
            get { return protocolNotifySelectItem; }
            set
            {
                this.protocolNotifySelectItem = value;

                SetProtocolNotifyVisibility();

                OnPropertyChanged("ProtocolNotifySelectItem");
            }
        }

        private System.Windows.Visibility protocolNotifyVisibility;
        public System.Windows.Visibility ProtocolNotifyVisibility
        {
            get { return protocolNotifyVisibility; }
            set
            {
                protocolNotifyVisibility = value;
                OnPropertyChanged("ProtocolNotifyVisibility");
            }
        }

        private KeyValuePair<int, string>? deleteListSelectedItem;
        public KeyValuePair<int, string>? DeleteListSelectedItem
        {
            get { return deleteListSelectedItem; }
            set
            {
                this.deleteListSelectedItem = value;
                OnPropertyChanged("DeleteListSelectedItem");
            }
        }

        public DelegateCommand DeleteCommand { get; set; }

        public DelegateCommand PrevPageEventCommand { get; set; }
        public DelegateCommand NextPageEventCommand { get; set; }

        /// <summary>
        /// true = send CGI is all parameter
        /// Right click to enable or disable split screen All Modify
        /// true = default transmission partial parameter
        /// </summary>
        private bool isLoadAllCgiReq = true;

        /// <summary>
        ///Use to send cgi command
        /// </summary>
        private Dictionary<int, object[]> sendCgiCommand = new Dictionary<int, object[]>();

        /// <summary>
        /// Key Tpl: Notice1_onoff, Notice1_self_onoff, Notice1_addr, Notice1_vmd_onoff, Notice1_areano, Notice1_orglive_onoff, Notice1_orgvmdcam_onoff, Notice1_orgvmdcamID
        /// Id is Based on Multi-Camera without quad/panorama, 48/8
        /// </summary>
        public static List<string> CgiReqNameTemplates = new List<CgiReqT>()
            {
                CgiReqT.Notice1_onoff, CgiReqT.Notice1_self_onoff, CgiReqT.Notice1_addr, CgiReqT.Notice1_vmd_onoff, CgiReqT.Notice1_areano
                , CgiReqT.Notice1_orglive_onoff, CgiReqT.Notice1_orgvmdcam_onoff, CgiReqT.Notice1_orgvmdcamID
            }.Select(it => it.ToString().Replace("1", "{0}")).ToList();

        /// <summary>
        /// Only the paging commands are created here; DeleteCommand is created in
        /// InitCommandByPage.
        /// </summary>
        public AlarmProtocolNotificationPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo)
            : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
            this.PrevPageEventCommand = new DelegateCommand(PrevPageEvent);
            this.NextPageEventCommand = new DelegateCommand(NextPageEvent);

            // Copied into a new dictionary because InitLanguageByPage rewrites the entry with key
            // 1, and the copy keeps that rename out of the dictionary held by
            // enlargeThumbnailViewModel.
            this.DeleteNotifyListSource = new Dictionary<int, string>(enlargeThumbnailViewModel.DeleteNotifyListSource);// Protocol notification is always deleted for all 8 input signals
        }

        /// <summary>
        /// Get all Cgi data
        /// </summary>
        /// <returns></returns>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            // Side effect: the page count is refreshed every time the request list is built,
            // before the caption uses it.
            this.TotalPageCount = ConvertUtil.IsNextMultiCamera() ? MaxPageCount : DefaultPageCount;

            // These four Pana_ entries do not depend on the page and always come first;
            // HasChangedSetData leaves exactly these four out when judging a page switch.
            var cgiReqAllList = new List<CgiReqT>()
            {
                CgiReqT.Pana_alm,
                CgiReqT.Pana_port,
                CgiReqT.Pana_retry,
                CgiReqT.Pana_almInfo
            };

            var enumType = typeof(CgiReqT);
            // For page 1 the loop runs i = 8 to 15 and asks for Notice9 through Notice16, since
            // entry names are 1-based.
            for (int i = PageSize * this.SelectedPageIndex;
                i < PageSize * (this.SelectedPageIndex + 1);// The number of the next page is not included
                i++)
            {
                // Each template has {0} where the 1 stood, so template 2 with i + 1 = 9 yields
                // "Notice9_addr"; Enum.Parse throws if no CgiReqT member has that name.
                cgiReqAllList.Add((CgiReqT)Enum.Parse(enumType, string.Format(CgiReqNameTemplates[0], i + 1)));
                cgiReqAllList.Add((CgiReqT)Enum.Parse(enumType, string.Format(CgiReqNameTemplates[1], i + 1)));
                cgiReqAllList.Add((CgiReqT)Enum.Parse(enumType, string.Format(CgiReqNameTemplates[2], i + 1)));
                cgiReqAllList.Add((CgiReqT)Enum.Parse(enumType, string.Format(CgiReqNameTemplates[3], i + 1)));
                cgiReqAllList.Add((CgiReqT)Enum.Parse(enumType, string.Format(CgiReqNameTemplates[4], i + 1)));
                // Per input this adds five entries always, a sixth on a multi-camera model, and
                // all eight when the model is multi-camera and not in panorama or quad mode, so a
                // page holds 40, 48 or 64 input entries plus the four Pana_ ones.
                if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsNextMultiCamera())
                {
                    cgiReqAllList.Add((CgiReqT)Enum.Parse(enumType, string.Format(CgiReqNameTemplates[5], i + 1)));
                    if (!ImageModeInfoMgrBase.Instance.IsPanoramaOrQuadMode())
                    {
                        cgiReqAllList.Add((CgiReqT)Enum.Parse(enumType, string.Format(CgiReqNameTemplates[6], i + 1)));
                        cgiReqAllList.Add((CgiReqT)Enum.Parse(enumType, string.Format(CgiReqNameTemplates[7], i + 1)));
                    }
                }
            }

            return cgiReqAllList;
        }

        /// <summary>
        /// Get currently displayed settings Cgi data
        /// </summary>
        /// <returns></returns>
        public override List<CgiReqT> GetShowPageCgiList()
        {
            // Keeps only the requests CgiParamMgr reports as supported, in their original order,
            // and hands back a new list.
            var cgiReqShowPageList = m_CgiReqAllList.FindAll(cgi => CgiParamMgr.IsCgiSupport(cgi));
            return new List<CgiReqT>(cgiReqShowPageList);
        }

        /// <summary>
        /// Initialize the language of the current page
        /// </summary>
        public override void InitLanguageByPage()
        {
            // Fixed labels and the renamed delete entry are loaded only while the label is still
            // null or empty; the tab headers and caption below are rebuilt on every call because
            // they depend on the page.
            if (this.AlarmNotify_AlarmNotifyLabel == null || MyExtensions.IsNullOrEmpty(this.AlarmNotify_AlarmNotifyLabel))
            {
                base.InitLanguageByPage();

                this.AlarmNotify_AlarmNotifyLabel = CommonFunc.GetLanguageStr(63100);
                this.AlarmNotify_DesNotifyLabel = CommonFunc.GetLanguageStr(63108);
                this.DeleteLabel = CommonFunc.GetLanguageStr(63119);

                if (ConvertUtil.IsNextMultiCamera())// Only Multi-Camera without quad/panorama change this name
                {
                    this.DeleteNotifyListSource[1] = CommonFunc.GetLanguageStr(63123);
                }
            }

            // Header ids are read by reflection from LanConsts constants named Con3_Tab plus the
            // input number, e.g. page 1 reads Con3_Tab9 to Con3_Tab16; GetField returns null for a
            // name that is not there, and the chained call then throws.
            var enumType = typeof(LanConsts);
            int baseId = PageSize * this.SelectedPageIndex;
            this.TabItemHeaderTexts = new ObservableCollection<string>()
            {
                CommonFunc.GetLanguageStr((int)enumType.GetField(TabConstPrefix + (baseId + 1)).GetRawConstantValue())
                ,CommonFunc.GetLanguageStr((int)enumType.GetField(TabConstPrefix + (baseId + 2)).GetRawConstantValue())
                ,CommonFunc.GetLanguageStr((int)enumType.GetField(TabConstPrefix + (baseId + 3)).GetRawConstantValue())
                ,CommonFunc.GetLanguageStr((int)enumType.GetField(TabConstPrefix + (baseId + 4)).GetRawConstantValue())
                ,CommonFunc.GetLanguageStr((int)enumType.GetField(TabConstPrefix + (baseId + 5)).GetRawConstantValue())
                ,CommonFunc.GetLanguageStr((int)enumType.GetField(TabConstPrefix + (baseId + 6)).GetRawConstantValue())
                ,CommonFunc.GetLanguageStr((int)enumType.GetField(TabConstPrefix + (baseId + 7)).GetRawConstantValue())
                ,CommonFunc.GetLanguageStr((int)enumType.GetField(TabConstPrefix + (baseId + 8)).GetRawConstantValue())
            };

            // The caption gets first input, last input and total inputs, e.g. page 0 of 6 gives 1,
            // 8 and 48, and a single page gives 1, 8 and 8.
            this.SelectedPageText = string.Format(CommonFunc.GetLanguageStr(63122)
                , PageSize * this.SelectedPageIndex + 1, PageSize * (this.SelectedPageIndex + 1), PageSize * this.TotalPageCount);
        }

        /// <summary>
        /// Initialize the methods of the current page
        /// </summary>
        public override void InitCommandByPage()
        {
            this.DeleteCommand = new DelegateCommand(Delete);

            this.UnloadedEventCommand = new DelegateCommand(PageUnloadedEvent);
        }

        /// <summary>
        /// Set the window range
        /// </summary>
        public override void SetWindowRange(Object obj)
        {
            // The size is fixed at 644 by 830 whatever obj holds.
            this.SetViewWidth(644);
            this.SetViewHeight(830);
        }

        /// <summary>
        /// Initialize current page data based on camera data
        /// </summary>
        /// <param name="mac"></param>
        public override void InitInfoByCameraData(string mac)
        {
            // HasChangedSetData leaves this false after a page switch that carried no pending
            // input edits, and only then is the IsAllModify toggle skipped.
            if (this.isLoadAllCgiReq)
            {
                this.IsAllModify = false;
                this.IsAllModify = true;
            }

            this.IsAllModify2 = false;// Need to initialize the data offIsAllModifyStatus, otherwiseAll ModifyThe state of will not match the current data
            this.IsAllModify2 = true;

            // Go to the specified page after successful settings
            if (this.GotoPageIndex.HasValue && this.GetEnlargeThumbnailViewMode().MoveMenuResult == MessageMoveMenuT.EditingSaveAndMove)
            {
                ShowPage(this.GotoPageIndex.Value);
            }
        }

        /// <summary>
        /// Specify the page through sub-page operation
        /// </summary>
        /// <param name="tabItemIndex"></param>
        public override void ChangeTabIndex(TabItemT tabItemIndex)
        {
            // Accepts 0 to 47 (8 tabs by 6 pages), e.g. 13 selects tab 5 on page 1; other values
            // are ignored. A page change here calls ShowPage directly and does not go through
            // SwitchPage.
            if (0 <= (int)tabItemIndex && (int)tabItemIndex < PageSize * MaxPageCount)
            {
                var subTabIndex = (int)tabItemIndex % PageSize;
                var pageIndex = (int)tabItemIndex / PageSize;

                if (subTabIndex != this.SelectedTabIndex)
                {
                    this.SelectedTabIndex = subTabIndex;
                }

                if (pageIndex != this.SelectedPageIndex)
                {
                    ShowPage(pageIndex);
                }
            }
        }

        /// <summary>
        /// Initialize the current page data based on the camera data
        /// </summary>
        /// <param name="mac"></param>
        public override object[] InitCameraInfo(string mac, bool isGetCapabilityInfo = false)
        {
            // Rebuilds the request list for the current page before the base load runs.
            this.m_CgiReqAllList = GetCgiReqAllList();

            return base.InitCameraInfo(mac, isGetCapabilityInfo);
        }

        /// <summary>
        /// Camera setting result processing
        /// </summary>
        /// <param name="httpRes"></param>
        /// <param name="setToCameraCgiParamModelList"></param>
        /// <returns>True: connected, false: not connected</returns>
        public override bool CameraModifyResultProcess(string httpRes, List<CgiParamModel> setToCameraCgiParamModelList)
        {
            // A failed write also drops any parked page target, so InitInfoByCameraData will not
            // move to it.
            bool flag = base.CameraModifyResultProcess(httpRes, setToCameraCgiParamModelList);

            if (!flag)
            {
                this.GotoPageIndex = null;
            }

            return flag;
        }

        /// <summary>
        /// Whether to display the progress window
        /// </summary>
        /// <returns></returns>
        public override bool NeedShowProgressWindow()
        {
            return base.NeedShowProgressWindow();
        }

        /// <summary>
        /// Initialize asynchronous background thread parameters
        /// </summary>
        /// <param name="param"></param>
        public override void ProgressDoWorkerInputParams(object param)
        {
            // The cast throws InvalidCastException when param is not a ComboBoxElement.
            ComboBoxElement c = (ComboBoxElement)param;

            // 1-based input number of the selected tab, e.g. page 1 tab 2 gives 11;
            // mainFootLocation is the last input number on the page, 16 in that case, passed on as
            // a DrawAreaT.
            var areaIndex = 8 * this.SelectedPageIndex + this.SelectedTabIndex + 1;
            var mainFootLocation = 8 * (this.SelectedPageIndex + 1);

            InputParams = new object[] {
                   this.GetMacAddress()
                   ,c
                   ,areaIndex
                   ,(DrawAreaT)mainFootLocation
                   ,this.DeleteListSelectedItem
                   ,null
                   ,new string[]
                   {
                        // Place holders for Pana_del With Pana_del_addr
                       "del_addr","del"
                   }
                   ,false
                   ,63520
                   ,true
                   ,null
            };
        }

        /// <summary>
        /// Returns 63520 for every tab, the same message id placed in the deletion input
        /// parameters.
        /// </summary>
        public override int GetTabControlErrMsgId(int tabId)
        {
            return 63520;// The deletion process failed. Please note the exclusive control of each JPEG delivery. Please try again.
        }

        /// <summary>
        /// The area number fills {0} in each template, e.g. area 11 gives Notice11_onoff through
        /// Notice11_orgvmdcamID. All eight names are always built, and PsAPIClear decides how many
        /// go into par.
        /// </summary>
        public override void EditParameter(DrawAreaT area, ref Dictionary<CgiReqT, string> par)
        {
            // Clear the settings for the specified input signal, with support for an empty Cgi command
            this.PsAPIClear(0, new CgiReqT[]{
                    new string(string.Format(CgiReqNameTemplates[0], (int)area).ToCharArray()).ToEnumDef(default(CgiReqT))
                    ,new string(string.Format(CgiReqNameTemplates[1], (int)area).ToCharArray()).ToEnumDef(default(CgiReqT))
                    ,new string(string.Format(CgiReqNameTemplates[2], (int)area).ToCharArray()).ToEnumDef(default(CgiReqT))
                    ,new string(string.Format(CgiReqNameTemplates[3], (int)area).ToCharArray()).ToEnumDef(default(CgiReqT))
                    ,new string(string.Format(CgiReqNameTemplates[4], (int)area).ToCharArray()).ToEnumDef(default(CgiReqT))
                    ,new string(string.Format(CgiReqNameTemplates[5], (int)area).ToCharArray()).ToEnumDef(default(CgiReqT))
                    ,new string(string.Format(CgiReqNameTemplates[6], (int)area).ToCharArray()).ToEnumDef(default(CgiReqT))
                    ,new string(string.Format(CgiReqNameTemplates[7], (int)area).ToCharArray()).ToEnumDef(default(CgiReqT))
                }, ref par);
        }

        /// <summary>
        /// Only clear CGI commands with values
        /// </summary>
        /// <param name="index"></param>
        /// <param name="cgiReq"></param>
        public override void PsAPIClear(int index, CgiReqT[] cgiReq, ref Dictionary<CgiReqT, string> par)
        {
            // OnOff
            par.Add(cgiReq[0], 0.ToString());
            // SelfOnOff
            par.Add(cgiReq[1], 0.ToString());
            // Addr
            par.Add(cgiReq[2], string.Empty);
            // Vmd
            par.Add(cgiReq[3], 0.ToString());
            // AreaNo
            par.Add(cgiReq[4], "1");

            // The five entries above are reset to off, an empty address and area 1. Dictionary.Add
            // throws on a key already present, so par must not yet hold any of these keys. The
            // sixth entry is added only for a multi-camera model, and the last pair only outside
            // panorama or quad mode, the same conditions GetCgiReqAllList uses.
            if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsNextMultiCamera())
            {
                // orgLive
                par.Add(cgiReq[5], 0.ToString());

                if (!ImageModeInfoMgrBase.Instance.IsPanoramaOrQuadMode())
                {

                    // orgVmdCam
                    par.Add(cgiReq[6], 0.ToString());
                    // orgVmdCamID
                    par.Add(cgiReq[7], "1");
                }
            }
        }

        public override int GetDeletionStartAreaIndex()
        {
            // Zero-based index of the page's first input, e.g. page 2 gives 16.
            return PageSize * this.SelectedPageIndex;
        }

        /// <summary>
        /// false, Switch is not required to page setting\n true, switch re-page initialization
        /// </summary>
        /// <returns></returns>
        protected override bool ShouldHideSettingPage()
        {
            // Returns false while a page switch is in progress, so the settings page stays visible
            // during the switch.
            return !this.isSwitchingPage;
        }

        /// <summary>
        /// If all parameters are set and the switch is page, set it to all but send all the data
        /// Also determine whether the settings are modified
        /// </summary>
        /// <param name="setToCameraCgiParamModelList"></param>
        /// <returns></returns>
        protected override bool HasChangedSetData(List<CgiParamModel> setToCameraCgiParamModelList)
        {
            // During a switch, only per-input entries with a set value that IsNeedSendToCamera
            // accepts count as changes. The result is stored in isLoadAllCgiReq, which decides
            // whether InitInfoByCameraData toggles IsAllModify after the reload.
            if (this.isSwitchingPage)
            {
                // Skip some settings, If thereValueexist,isLoadAllCgiReqIs true
                var flag = setToCameraCgiParamModelList.Exists(m =>
                    m.CgiReq != CgiReqT.Pana_alm
                    && m.CgiReq != CgiReqT.Pana_port
                    && m.CgiReq != CgiReqT.Pana_retry
                    && m.CgiReq != CgiReqT.Pana_almInfo
                    && m.SetValue != null && this.IsNeedSendToCamera(m));

                this.isLoadAllCgiReq = flag;// Use this to get parameters when switching pages All Modify Button Cgi parameter

                return flag;
            }
            else
            {
                this.isLoadAllCgiReq = true;// Use this to get parameters when switching pages All Modify Button Cgi parameter
                // Outside a page switch, isLoadAllCgiReq is forced back to true and the base
                // change check applies unchanged.
                return base.HasChangedSetData(setToCameraCgiParamModelList);
            }
        }

        /// <summary>
        /// Initialize the current page progress data
        /// </summary>
        public override void InitCameraInfoProgressByPage()
        {
            base.InitCameraInfoProgressByPage();
            // The base progress setup runs first, and only then does the page switch end, so the
            // flag is still set while the base method works.
            this.isSwitchingPage = false;
        }

        #region Private Methods
        private void Delete(object param)
        {
            // Does nothing when NeedShowProgressWindow is false. InputParams is filled before the
            // window starts DetectionAreaClearDoWork.
            if (this.NeedShowProgressWindow())
            {
                this.ProgressDoWorkerInputParams(param);
                ProgressWindowHelper.ShowProgressWindowOpened(this.DetectionAreaClearDoWork
                    , this.DetectionAreaClearCompleted, this.GetEnlargeThumbnailViewMode()
                    , CommonFunc.GetLanguageStr(60560), true);
            }
        }

        private void SetProtocolNotifyVisibility()
        {
            ProtocolNotifyVisibility = SetVisibilityValue(ProtocolNotifySelectItem);
        }

        private Visibility SetVisibilityValue(KeyValuePair<int, string>? item)
        {
            // Visible when nothing is selected, when the key equals EnableT.On, or when the
            // conversion throws; Collapsed for any other key.
            Visibility result = Visibility.Collapsed;
            if (item.HasValue)
            {
                try
                {
                    result = item.Value.Key == Convert.ToInt32(EnableT.On) ? Visibility.Visible : Visibility.Collapsed;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex, string.Empty);
                    result = Visibility.Visible;// default Visible
                }
            }
            else
            {
                result = Visibility.Visible; // default Visible
            }

            return result;
        }

        private void PrevPageEvent(object obj)
        {
            // Wraps backwards: with six pages, page 0 goes to 5, and with one page it stays at 0.
            this.SwitchPage(this.SelectedPageIndex <= 0 ? this.TotalPageCount - 1 : this.SelectedPageIndex - 1);
        }

        private void NextPageEvent(object obj)
        {
            // Wraps forwards: with six pages, page 5 goes to 0, and with one page it stays at 0.
            this.SwitchPage(this.SelectedPageIndex + 1 >= this.TotalPageCount ? 0 : this.SelectedPageIndex + 1);
        }

        protected void SwitchPage(int newPage)
        {
            // Any earlier parked target is dropped first, and nothing else happens while the
            // window is disabled.
            this.GotoPageIndex = null;
            if (!this.WindowIsEnabled)
            {
                return;
            }

            // Set before SetBtnClick so that ShouldHideSettingPage and HasChangedSetData treat the
            // work that follows as a page switch.
            this.isSwitchingPage = true;

            this.IsGotoPage = true;
            this.SetBtnClick(null);

            // A no-save move or the default value shows the page at once. Save and move parks the
            // page in GotoPageIndex for InitInfoByCameraData. Any other result drops the switch
            // and clears the flag.
            var flag = this.GetEnlargeThumbnailViewMode().MoveMenuResult;
            if (flag == MessageMoveMenuT.EditingNoSaveButMove
                || flag == default(MessageMoveMenuT))
            {
                this.ShowPage(newPage);
            }
            else if (flag == MessageMoveMenuT.EditingSaveAndMove)
            {
                this.GotoPageIndex = newPage;
            }
            else
            {
                this.isSwitchingPage = false;
            }
        }

        protected void ShowPage(int newPage)
        {
            // Each page opens on its first tab. GotoPageIndex is cleared before LoadedEvent
            // reloads the page, so a parked target is not applied a second time.
            this.SelectedPageIndex = newPage;
            this.SelectedTabIndex = 0;

            // Message dialog save and move(EditingSaveAndMove):change the page after the settings(InitInfoByCameraData())
            this.GotoPageIndex = null;
            this.LoadedEvent(null);
        }

        protected void PageUnloadedEvent(object obj)
        {
            // Reset page index to prevent partial and full load logic bug in Basic settings page
            this.SelectedPageIndex = 0;
            // The tab is reset too, so the next load starts on the first input of page 0.
            this.SelectedTabIndex = 0;
        }
        #endregion
    }
}
