/*
 * Backs a page that sets up five HTTP alarm notification slots on a camera. Each slot is a group
 * of five CGI requests: alarm, URL, user, password and data. Language strings fill the labels, and
 * the status entries fill a lookup. When settings are collected, AddChangedDic and UpdateSetValue
 * handle URL and data values specially and pass every other request to the base class. The delete
 * command first builds InputParams for the selected tab and then opens a progress window.
 * EditParameter supplies the blank values that clear one slot's alarm, URL, user and password.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// Holds the page state and the overrides the base view model calls when loading camera data,
    /// building CGI changes and running the delete progress window.
    /// </summary>
    public class HttpNotificationPageViewModel : BaseViewModel
    {
        #region Page Display Properties
        /* Alarm Notification Setting1 */
        private string hTTPAlarmNotify_AlarmNotifyLabel;

        public string HTTPAlarmNotify_AlarmNotifyLabel
        {
            get { return hTTPAlarmNotify_AlarmNotifyLabel; }
            set
            {
                hTTPAlarmNotify_AlarmNotifyLabel = value;
                OnPropertyChanged("HTTPAlarmNotify_AlarmNotifyLabel");
            }
        }

        private string hTTPAlarmNotify_AlarmNotifyTip;

        public string HTTPAlarmNotify_AlarmNotifyTip
        {
            get { return hTTPAlarmNotify_AlarmNotifyTip; }
            set
            {
                hTTPAlarmNotify_AlarmNotifyTip = value;
                OnPropertyChanged("HTTPAlarmNotify_AlarmNotifyTip");
            }
        }

        private string hTTPAlarmNotify_DesNotifyLabel;

        public string HTTPAlarmNotify_DesNotifyLabel
        {
            get { return hTTPAlarmNotify_DesNotifyLabel; }
            set
            {
                hTTPAlarmNotify_DesNotifyLabel = value;
                // Also copies the label into the first entry of TabControlErrorTitleList, so that
                // list must already have at least one element when language strings are loaded.
                TabControlErrorTitleList[0] = hTTPAlarmNotify_DesNotifyLabel;
                OnPropertyChanged("HTTPAlarmNotify_DesNotifyLabel");
            }
        }

        private string checkBoxLabel;

        public string CheckBoxLabel
        {
            get { return checkBoxLabel; }
            set
            {
                checkBoxLabel = value;
                OnPropertyChanged("CheckBoxLabel");
            }
        }

        private bool notifyIsChecked;

        public bool NotifyIsChecked
        {
            get { return notifyIsChecked; }
            set
            {
                notifyIsChecked = value;
                OnPropertyChanged("NotifyIsChecked");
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

        private int selectedTabIndex;

        public int SelectedTabIndex
        {
            get { return selectedTabIndex; }
            set
            {
                selectedTabIndex = value;
                OnPropertyChanged("SelectedTabIndex");
            }
        }

        private string tabItemHeaderText1;

        public string TabItemHeaderText1
        {
            get { return tabItemHeaderText1; }
            set
            {
                tabItemHeaderText1 = value;
                OnPropertyChanged("TabItemHeaderText1");
            }
        }

        private string tabItemHeaderText2;

        public string TabItemHeaderText2
        {
            get { return tabItemHeaderText2; }
            set
            {
                tabItemHeaderText2 = value;
                OnPropertyChanged("TabItemHeaderText2");
            }
        }

        private string tabItemHeaderText3;

        public string TabItemHeaderText3
        {
            get { return tabItemHeaderText3; }
            set
            {
                tabItemHeaderText3 = value;
                OnPropertyChanged("TabItemHeaderText3");
            }
        }

        private string tabItemHeaderText4;

        public string TabItemHeaderText4
        {
            get { return tabItemHeaderText4; }
            set
            {
                tabItemHeaderText4 = value;
                OnPropertyChanged("TabItemHeaderText4");
            }
        }

        private string tabItemHeaderText5;

        public string TabItemHeaderText5
        {
            get { return tabItemHeaderText5; }
            set
            {
                tabItemHeaderText5 = value;
                OnPropertyChanged("TabItemHeaderText5");
            }
        }

        /// <summary>
        /// Stays null while nothing is selected in the delete list, and is passed as-is into
        /// InputParams by ProgressDoWorkerInputParams.
        /// </summary>
        private KeyValuePair<int, string>? deleteListSelectedItem = null;
        public KeyValuePair<int, string>? DeleteListSelectedItem
        {
            get { return deleteListSelectedItem; }
            set
            {
                deleteListSelectedItem = value;
                OnPropertyChanged("DeleteListSelectedItem");
            }
        }

        /// <summary>
        /// Replaced as a whole by SetHTTPAlarmNOtifyData, never edited in place, so each assignment
        /// raises one change notification for the bound view.
        /// </summary>
        private Dictionary<int, string> httpAlarmNotifiDic = null;
        public Dictionary<int, string> HttpAlarmNotifiDic
        {
            get { return httpAlarmNotifiDic; }
            set
            {
                httpAlarmNotifiDic = value;
                OnPropertyChanged("HttpAlarmNotifiDic");
            }
        }

        /// <summary>
        /// Follows AlarmChecked1 through NeedCheckSpecialInputLimit1. When AlarmChecked1 is set to
        /// null, this flag keeps its previous value. The same pairing holds for slots 2 to 5.
        /// </summary>
        private bool httpAlarmSpecialInputLimitCheck1;
        public bool HttpAlarmSpecialInputLimitCheck1
        {
            get { return httpAlarmSpecialInputLimitCheck1; }
            set
            {
                httpAlarmSpecialInputLimitCheck1 = value;
                OnPropertyChanged("HttpAlarmSpecialInputLimitCheck1");
            }
        }

        private bool httpAlarmSpecialInputLimitCheck2;
        public bool HttpAlarmSpecialInputLimitCheck2
        {
            get { return httpAlarmSpecialInputLimitCheck2; }
            set
            {
                httpAlarmSpecialInputLimitCheck2 = value;
                OnPropertyChanged("HttpAlarmSpecialInputLimitCheck2");
            }
        }

        private bool httpAlarmSpecialInputLimitCheck3;
        public bool HttpAlarmSpecialInputLimitCheck3
        {
            get { return httpAlarmSpecialInputLimitCheck3; }
            set
            {
                httpAlarmSpecialInputLimitCheck3 = value;
                OnPropertyChanged("HttpAlarmSpecialInputLimitCheck3");
            }
        }

        private bool httpAlarmSpecialInputLimitCheck4;
        public bool HttpAlarmSpecialInputLimitCheck4
        {
            get { return httpAlarmSpecialInputLimitCheck4; }
            set
            {
                httpAlarmSpecialInputLimitCheck4 = value;
                OnPropertyChanged("HttpAlarmSpecialInputLimitCheck4");
            }
        }

        private bool httpAlarmSpecialInputLimitCheck5;
        public bool HttpAlarmSpecialInputLimitCheck5
        {
            get { return httpAlarmSpecialInputLimitCheck5; }
            set
            {
                httpAlarmSpecialInputLimitCheck5 = value;
                OnPropertyChanged("HttpAlarmSpecialInputLimitCheck5");
            }
        }

        /// <summary>
        /// Tri-state value. The setter runs NeedCheckSpecialInputLimit1 before raising its own
        /// notification, so the dependent flag's change is announced first.
        /// </summary>
        private bool? alarmChecked1 = null;
        public bool? AlarmChecked1
        {
            get { return alarmChecked1; }
            set
            {
                alarmChecked1 = value;
                NeedCheckSpecialInputLimit1();
                OnPropertyChanged("AlarmChecked1");
            }
        }

        private bool? alarmChecked2 = null;
        public bool? AlarmChecked2
        {
            get { return alarmChecked2; }
            set
            {
                alarmChecked2 = value;
                NeedCheckSpecialInputLimit2();
                OnPropertyChanged("AlarmChecked2");
            }
        }

        private bool? alarmChecked3 = null;
        public bool? AlarmChecked3
        {
            get { return alarmChecked3; }
            set
            {
                alarmChecked3 = value;
                NeedCheckSpecialInputLimit3();
                OnPropertyChanged("AlarmChecked3");
            }
        }

        private bool? alarmChecked4 = null;
        public bool? AlarmChecked4
        {
            get { return alarmChecked4; }
            set
            {
                alarmChecked4 = value;
                NeedCheckSpecialInputLimit4();
                OnPropertyChanged("AlarmChecked4");
            }
        }

        private bool? alarmChecked5 = null;
        public bool? AlarmChecked5
        {
            get { return alarmChecked5; }
            set
            {
                alarmChecked5 = value;
                NeedCheckSpecialInputLimit5();
                OnPropertyChanged("AlarmChecked5");
            }
        }
        #endregion

        #region Command
        public DelegateCommand DeleteCommand { get; set; }
        #endregion

        #region private Methods

        private Dictionary<int, object[]> sendCgiCommand = new Dictionary<int, object[]>();

        #endregion

        public HttpNotificationPageViewModel(EnlargeThumbnailViewModel enlargeThumbnailViewModel, Action<string, bool> setUpdateInfo) : base(enlargeThumbnailViewModel, setUpdateInfo)
        {
        }

        #region common methods
        /// <summary>
        /// Twenty-five requests in five groups of five, one group per slot. Within each group the
        /// order is alarm, URL, user, password, data.
        /// </summary>
        public override List<CgiReqT> GetCgiReqAllList()
        {
            return new List<CgiReqT>
            {
                CgiReqT.HttpAlarm1, CgiReqT.HttpUrl1, CgiReqT.HttpUser1, CgiReqT.HttpPwd1, CgiReqT.HttpData1,
                CgiReqT.HttpAlarm2, CgiReqT.HttpUrl2, CgiReqT.HttpUser2, CgiReqT.HttpPwd2, CgiReqT.HttpData2,
                CgiReqT.HttpAlarm3, CgiReqT.HttpUrl3, CgiReqT.HttpUser3, CgiReqT.HttpPwd3, CgiReqT.HttpData3,
                CgiReqT.HttpAlarm4, CgiReqT.HttpUrl4, CgiReqT.HttpUser4, CgiReqT.HttpPwd4, CgiReqT.HttpData4,
                CgiReqT.HttpAlarm5, CgiReqT.HttpUrl5, CgiReqT.HttpUser5, CgiReqT.HttpPwd5, CgiReqT.HttpData5
            };
        }

        public override List<CgiReqT> GetShowPageCgiList()
        {
            // Returns a copy of the base check list, so callers can change the result without
            // touching m_CgiReqCheckList.
            return new List<CgiReqT>(m_CgiReqCheckList);
        }

        public override void InitInfoByCameraData(string mac)
        {
            try
            {
                IsAllModify = false;
                IsAllModify = true;
                // The lookup is rebuilt on every camera load. Any exception is only logged, so the
                // page keeps whatever state it had before.
                SetHTTPAlarmNOtifyData();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        public override void ChangeTabIndex(TabItemT tabItemIndex)
        {
            // The enum value is used directly as the tab position. Only values from
            // HttpAlarmTabItem1 to HttpAlarmTabItem5 are kept, and anything else selects the first
            // tab.
            if ((TabItemT.HttpAlarmTabItem1 <= tabItemIndex) && (tabItemIndex <= TabItemT.HttpAlarmTabItem5))
            {
                SelectedTabIndex = (int) tabItemIndex;
            }
            else
            {
                SelectedTabIndex = (int) TabItemT.HttpAlarmTabItem1;
            }
        }

        public override void InitLanguageByPage()
        {
            // The base strings are loaded first. Setting HTTPAlarmNotify_DesNotifyLabel below also
            // refreshes the first error tab title.
            base.InitLanguageByPage();
            HTTPAlarmNotify_AlarmNotifyLabel = CommonFunc.GetLanguageStr(63202);
            HTTPAlarmNotify_AlarmNotifyTip = CommonFunc.GetLanguageStr(63203);
            HTTPAlarmNotify_DesNotifyLabel = CommonFunc.GetLanguageStr(63200);
            TabItemHeaderText1 = CommonFunc.GetLanguageStr(60209);
            TabItemHeaderText2 = CommonFunc.GetLanguageStr(60210);
            TabItemHeaderText3 = CommonFunc.GetLanguageStr(60211);
            TabItemHeaderText4 = CommonFunc.GetLanguageStr(60212);
            TabItemHeaderText5 = CommonFunc.GetLanguageStr(60213);
        }

        public override void InitCommandByPage()
        {
            DeleteCommand = new DelegateCommand(Delete);
        }

        public override void SetWindowRange(object obj)
        {
            // The page always uses a fixed 644 by 830 size, whatever the argument.
            SetViewWidth(644);
            SetViewHeight(830);
        }


        public override bool IsHttpAlarmNotifyAddChangedDic(Dictionary<string,string> changedDic)
        {
            // True only when the dictionary exists and holds at least one entry; null and empty
            // both give false.
            return changedDic != null && changedDic.Count > 0;
        }

        public override void AddChangedDic(CgiParamModel cgiParamModel, Dictionary<string, string> changedDic)
        {
            try
            {
                if (cgiParamModel.CgiReq.IsHttpUrlByCgiReq())
                {
                    if (cgiParamModel.SetValue == null)
                    {
                        changedDic[cgiParamModel.SetParam] =
                            CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), cgiParamModel.CgiReq);
                    }
                    else if (!cgiParamModel.SetValue.Equals("http://"))
                    {
                        changedDic[cgiParamModel.SetParam] = cgiParamModel.SetValue.ToString();
                    }
                    else
                    {
                        changedDic[cgiParamModel.SetParam] = string.Empty;
                    }
                }
                else if (cgiParamModel.CgiReq.IsHttpDataByCgiReq())
                {
                    // Data values are appended with +=, which reads the current entry first. The
                    // SetParam key must therefore already be in changedDic, or the read throws and
                    // the catch below only logs it. For example, an entry holding "x" plus a
                    // SetValue of "y" becomes "xy".
                    if (cgiParamModel.SetValue == null)
                    {
                        changedDic[cgiParamModel.SetParam] +=
                            CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), cgiParamModel.CgiReq);
                    }
                    else
                    {
                        changedDic[cgiParamModel.SetParam] += cgiParamModel.SetValue.ToString();
                    }
                }
                else
                {
                    base.AddChangedDic(cgiParamModel, changedDic);
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e, "");
            }
        }

        public override void UpdateSetValue(CgiParamModel cgiParamModel, Dictionary<string, string> changedDic)
        {
            try
            {
                // For data requests, a SetValue already present is kept, and only a null one is
                // filled from the camera's stored data. Every other request type goes to the base
                // class.
                if (cgiParamModel.CgiReq.IsHttpDataByCgiReq())
                {
                    if (cgiParamModel.SetValue == null)
                    {
                        cgiParamModel.SetValue =
                            CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), cgiParamModel.CgiReq);
                    }
                }
                else
                {
                    base.UpdateSetValue(cgiParamModel, changedDic);
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e, "");
            }
        }

        public override Dictionary<string, string> AddDeleteStringParameter()
        {
            // The delete request always carries these two fixed parameters, whatever the selected
            // slot.
            return new Dictionary<string, string>
            {
                ["Func"] = "ImageTransfer",
                ["Reply"] = "browser",
            };
        }

        public override bool NeedShowProgressWindow()
        {
            return base.NeedShowProgressWindow();
        }

        public override void ProgressDoWorkerInputParams(object param)
        {
            // The parameter must be a ComboBoxElement; any other type makes the cast throw.
            ComboBoxElement mountItem = (ComboBoxElement) param;
            int NotifyIndex = 1;
            // Maps the selected tab to a slot number from 1 to 5. A SelectedTabIndex of -1 (no
            // tab) gives 1, and any unmatched value keeps the default of 1. For example, selecting
            // HttpAlarmTabItem3 gives NotifyIndex 3.
            if (SelectedTabIndex == (int)TabItemT.HttpAlarmTabItem1 || SelectedTabIndex == -1)
            {
                NotifyIndex = 1;
            }
            else if (SelectedTabIndex == (int) TabItemT.HttpAlarmTabItem2)
            {
                NotifyIndex = 2;
            }
            else if (SelectedTabIndex == (int)TabItemT.HttpAlarmTabItem3)
            {
                NotifyIndex = 3;
            }
            else if (SelectedTabIndex == (int)TabItemT.HttpAlarmTabItem4)
            {
                NotifyIndex = 4;
            }
            else if (SelectedTabIndex == (int)TabItemT.HttpAlarmTabItem5)
            {
                NotifyIndex = 5;
            }
            // The array is read by position, so its eleven entries must keep this order: MAC
            // address, mount item, slot number, area, selected delete item, then the remaining
            // fixed values, including the message id 63520.
            InputParams = new object[] {GetMacAddress(), mountItem, NotifyIndex, DrawAreaT.AreaId5,
                DeleteListSelectedItem, null, null, false, 63520, true, null};
        }
        #endregion

        #region MethodByPage
        private void Delete(object param)
        {
            // Nothing happens unless the base allows a progress window. InputParams is built
            // before the window opens, so the work started by the window finds it ready.
            if (NeedShowProgressWindow())
            {
                ProgressDoWorkerInputParams(param);
                ProgressWindowHelper.ShowProgressWindowOpened(DetectionAreaClearDoWork, DetectionAreaClearCompleted,
                    GetEnlargeThumbnailViewMode(),CommonFunc.GetLanguageStr(60560), true);
            }
        }

        public override int GetTabControlErrMsgId(int tabId)
        {
            // Every tab uses the same message id; tabId is not read.
            return 63520;
        }
        #endregion

        #region Common
        public override void EditParameter(DrawAreaT area, ref Dictionary<CgiReqT, string> par)
        {
            // Each area from AreaId1 to AreaId5 clears the slot with the same number: its alarm,
            // URL, user and password. The data request is not included. Any other area leaves par
            // unchanged.
            if (area == DrawAreaT.AreaId1)
            {
                CgiClear(new[]
            {CgiReqT.HttpAlarm1,CgiReqT.HttpUrl1,
            CgiReqT.HttpUser1,CgiReqT.HttpPwd1}, ref par);
            }
            else if (area == DrawAreaT.AreaId2)
            {
                CgiClear(new[]
            {CgiReqT.HttpAlarm2,CgiReqT.HttpUrl2,
            CgiReqT.HttpUser2,CgiReqT.HttpPwd2}, ref par);
            }
            else if (area == DrawAreaT.AreaId3)
            {
                CgiClear(new[]
            {CgiReqT.HttpAlarm3,CgiReqT.HttpUrl3,
            CgiReqT.HttpUser3,CgiReqT.HttpPwd3}, ref par);
            }
            else if (area == DrawAreaT.AreaId4)
            {
                CgiClear(new[]
            {CgiReqT.HttpAlarm4,CgiReqT.HttpUrl4,
            CgiReqT.HttpUser4,CgiReqT.HttpPwd4}, ref par);
            }
            else if (area == DrawAreaT.AreaId5)
            {
                CgiClear(new[]
            {CgiReqT.HttpAlarm5,CgiReqT.HttpUrl5,
            CgiReqT.HttpUser5,CgiReqT.HttpPwd5}, ref par);
            }
        }

        private void CgiClear(CgiReqT[] cgiReq, ref Dictionary<CgiReqT, string> par)
        {
            // Uses Add, so par must not already contain any of these four requests, or Add throws.
            // The array must have at least four entries: position 0 gets "0" and positions 1 to 3
            // get empty strings.
            par.Add(cgiReq[0], 0.ToString());
            par.Add(cgiReq[1], string.Empty);
            par.Add(cgiReq[2], string.Empty);
            par.Add(cgiReq[3], string.Empty);
        }

        private void AllAreaButtonClick(object obj)
        {
        }

        private void SetHTTPAlarmNOtifyData()
        {
            Dictionary <int,string> dic = new Dictionary<int, string>();
            try
            {
                // Each description entry on StatusDataT gives its integer key and a language id,
                // and that id is turned into display text. A repeated key makes Add throw, and
                // then HttpAlarmNotifiDic keeps its old value, because it is assigned only after
                // the loop finishes.
                foreach (var item in DescriptionHelper.GetEnumFiledDescriptionByType<EnumAttribute>(typeof(StatusDataT)))
                {
                    dic.Add(item.Key, CommonFunc.GetLanguageStr(item.Value.LanId));
                }
                HttpAlarmNotifiDic = dic;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

        }

        private void NeedCheckSpecialInputLimit1()
        {
            // Copies a non-null AlarmChecked1 into HttpAlarmSpecialInputLimitCheck1. A null value
            // changes nothing.
            if (AlarmChecked1 != null)
            {
                if ((bool)AlarmChecked1)
                {
                    HttpAlarmSpecialInputLimitCheck1 = true;
                }
                else
                {
                    HttpAlarmSpecialInputLimitCheck1 = false;
                }
            }
        }

        private void NeedCheckSpecialInputLimit2()
        {
            // Same rule for slot 2: only a non-null AlarmChecked2 updates
            // HttpAlarmSpecialInputLimitCheck2.
            if (AlarmChecked2 != null)
            {
                if ((bool)AlarmChecked2)
                {
                    HttpAlarmSpecialInputLimitCheck2 = true;
                }
                else
                {
                    HttpAlarmSpecialInputLimitCheck2 = false;
                }
            }
        }

        private void NeedCheckSpecialInputLimit3()
        {
            // Same rule for slot 3: only a non-null AlarmChecked3 updates
            // HttpAlarmSpecialInputLimitCheck3.
            if (AlarmChecked3 != null)
            {
                if ((bool)AlarmChecked3)
                {
                    HttpAlarmSpecialInputLimitCheck3 = true;
                }
                else
                {
                    HttpAlarmSpecialInputLimitCheck3 = false;
                }
            }
        }

        private void NeedCheckSpecialInputLimit4()
        {
            // Same rule for slot 4: only a non-null AlarmChecked4 updates
            // HttpAlarmSpecialInputLimitCheck4.
            if (AlarmChecked4 != null)
            {
                if ((bool)AlarmChecked4)
                {
                    HttpAlarmSpecialInputLimitCheck4 = true;
                }
                else
                {
                    HttpAlarmSpecialInputLimitCheck4 = false;
                }
            }
        }

        private void NeedCheckSpecialInputLimit5()
        {
            // Same rule for slot 5: only a non-null AlarmChecked5 updates
            // HttpAlarmSpecialInputLimitCheck5.
            if (AlarmChecked5 != null)
            {
                if ((bool)AlarmChecked5)
                {
                    HttpAlarmSpecialInputLimitCheck5 = true;
                }
                else
                {
                    HttpAlarmSpecialInputLimitCheck5 = false;
                }
            }
        }
        #endregion
    }
}
