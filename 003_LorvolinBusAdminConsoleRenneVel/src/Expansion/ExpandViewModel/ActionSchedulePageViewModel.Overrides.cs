/*
 * Validates, lays out and deletes the white and blue action schedules on a camera's schedule page.
 * IsCanSubmitToCamera runs TimeCheck on the six white and six blue ScheduleModel slots and shows
 * one combined error before anything is sent. The delete path runs in a fixed order:
 * NeedShowProgressWindow asks for confirmation, ProgressDoWorkerInputParams packs the MAC address,
 * parameter map, request list and model list into InputParams, DeleteBefore posts the map and
 * reloads camera data, and DeleteAfter resets the page and reports the result. When
 * m_ActionScheduleAdamPageViewModel is set, parameter keys, the HTTP post and the reload are
 * routed through it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    public partial class ActionSchedulePageViewModel : BaseViewModel
    {
        /// <summary>
        /// Number of CGI entries per schedule slot in the delete request list; slot n owns a block
        /// of five entries starting at (n - 1) * 5.
        /// </summary>
        private const int ScheduleDataTypeCount = 5;

        /// <summary>
        /// Returns false and shows ErrorMsg when any white or blue slot fails TimeCheck. The error
        /// fields are cleared first, so a message from an earlier failed check disappears once the
        /// check passes.
        /// </summary>
        public override bool IsCanSubmitToCamera(List<CgiParamModel> setToCameraCgiParamModelList)
        {
            bool ret = true;
            ErrorMsgGrid = Visibility.Collapsed;
            ErrorMsg = string.Empty;

            // Maps each of the six slot numbers to its white schedule model; the blue dictionary
            // below mirrors it.
            Dictionary<ActionScheduleDataNoT, ScheduleModel> scheduleWhiteDic = new Dictionary<ActionScheduleDataNoT, ScheduleModel>()
            {
                { ActionScheduleDataNoT.ActionScheduleNo1, FuncScheduleModelWhite1 },
                { ActionScheduleDataNoT.ActionScheduleNo2, FuncScheduleModelWhite2 },
                { ActionScheduleDataNoT.ActionScheduleNo3, FuncScheduleModelWhite3 },
                { ActionScheduleDataNoT.ActionScheduleNo4, FuncScheduleModelWhite4 },
                { ActionScheduleDataNoT.ActionScheduleNo5, FuncScheduleModelWhite5 },
                { ActionScheduleDataNoT.ActionScheduleNo6, FuncScheduleModelWhite6 },
            };

            Dictionary<ActionScheduleDataNoT, ScheduleModel> scheduleBlueDic = new Dictionary<ActionScheduleDataNoT, ScheduleModel>()
            {
                { ActionScheduleDataNoT.ActionScheduleNo1, FuncScheduleModelBlue1 },
                { ActionScheduleDataNoT.ActionScheduleNo2, FuncScheduleModelBlue2 },
                { ActionScheduleDataNoT.ActionScheduleNo3, FuncScheduleModelBlue3 },
                { ActionScheduleDataNoT.ActionScheduleNo4, FuncScheduleModelBlue4 },
                { ActionScheduleDataNoT.ActionScheduleNo5, FuncScheduleModelBlue5 },
                { ActionScheduleDataNoT.ActionScheduleNo6, FuncScheduleModelBlue6 },
            };

            // Adding white before blue fixes the loop order, so in the combined message the white
            // part comes before the blue part.
            Dictionary<DrawColorT, Dictionary<ActionScheduleDataNoT, ScheduleModel>> scheduinfoDic = new Dictionary<DrawColorT, Dictionary<ActionScheduleDataNoT, ScheduleModel>>();
            scheduinfoDic.Add(DrawColorT.Color_White, scheduleWhiteDic);
            scheduinfoDic.Add(DrawColorT.Color_Blue, scheduleBlueDic);

            Dictionary<DrawColorT, string> colorStrDic = new Dictionary<DrawColorT, string>()
            {
                { DrawColorT.Color_White, CommonFunc.GetLanguageStr(81214) },
                { DrawColorT.Color_Blue, CommonFunc.GetLanguageStr(81215) },
            };

            Dictionary<DrawColorT, string> resultDic = new Dictionary<DrawColorT, string>();
            string resultMsg = string.Empty;
            foreach (var schMap in scheduinfoDic)
            {
                // Reset per color so each color collects only its own failing slot numbers.
                resultMsg = string.Empty;
                foreach (var v in schMap.Value)
                {
                    if (!TimeCheck(v.Value))
                    {
                        // Failing slots are stored as their enum numbers, comma-terminated; for
                        // example, slots whose enum values are 2 and 5 give "2,5,".
                        resultMsg += ((int)(v.Key)).ToString() + ",";
                    }
                }

                resultDic.Add(schMap.Key, resultMsg);
            }

            string errMsg = string.Empty;
            foreach (var v in resultDic)
            {
                if (!string.IsNullOrEmpty(v.Value))
                {
                    // The trailing comma is trimmed and the list is formatted into that color's
                    // language string; a space separates the white and blue parts only when both
                    // have failures.
                    errMsg += (string.IsNullOrEmpty(errMsg) ? string.Empty : " ") + string.Format(colorStrDic[v.Key], v.Value.TrimEnd(','));
                }
            }

            // Any non-empty part makes the whole submit fail; the parts are wrapped in one further
            // language string.
            if (!errMsg.IsNullOrEmpty())
            {
                ErrorMsg = string.Format(CommonFunc.GetLanguageStr(81235), errMsg);
                ErrorMsgGrid = Visibility.Visible;
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Looks only at the first entry of CgiReqAndValueDic and reports whether its request set
        /// contains cgiReq; with an empty dictionary the result stays false.
        /// </summary>
        public override bool IsActionScheduleCgi(bool errorFlag, CgiReqT cgiReq)
        {
            bool ret = false;

            foreach (var v in CgiReqAndValueDic)
            {
                ret = v.Value.ContainsKey(cgiReq);
                break;
            }

            return ret;
        }

        /// <summary>
        /// Binds the delete button and the tab mouse-down handler to their view-model methods.
        /// </summary>
        public override void InitCommandByPage()
        {
            this.ScheduleDeleteCommand = new DelegateCommand(ScheduleDelete);
            this.TabItemMousseDownCmd = new DelegateCommand(TabItemMousseDown);
        }

        /// <summary>
        /// The page window size is fixed at 644 by 830 whatever obj holds.
        /// </summary>
        public override void SetWindowRange(object obj)
        {
            SetViewWidth(644);
            SetViewHeight(830);
        }

        /// <summary>
        /// Each load starts on the white tab with the white timetable shown, all twelve delete
        /// checkboxes cleared and the error area hidden.
        /// </summary>
        public override void LoadedProcessByPage(object obj)
        {
            base.LoadedProcessByPage(obj);

            SelectedTabIndex = 0;
            TabColor = DrawColorT.Color_White;
            DeleteWhite1 = false;
            DeleteWhite2 = false;
            DeleteWhite3 = false;
            DeleteWhite4 = false;
            DeleteWhite5 = false;
            DeleteWhite6 = false;
            DeleteBlue1 = false;
            DeleteBlue2 = false;
            DeleteBlue3 = false;
            DeleteBlue4 = false;
            DeleteBlue5 = false;
            DeleteBlue6 = false;
            TimeTableWhiteVisibility = Visibility.Visible;
            TimeTableBlueVisibility = Visibility.Collapsed;
            ErrorMsgGrid = Visibility.Collapsed;
        }

        public override void InitInfoByCameraData(string mac)
        {
            // Setting each flag to false and then true changes it twice, so code that reacts only
            // to a change still runs even when the flag was already true.
            IsAllModify = false;
            IsAllModify = true;

            IsWhiteModify = false;
            IsWhiteModify = true;
            IsBlueModify = false;
            IsBlueModify = true;
            // Deferred to Background priority on the UI dispatcher, so the schedule rebuild runs
            // after pending UI work. Week data and draw info are refreshed only when an install id
            // is selected, but the schedule list is rebuilt in every case.
            App.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background,
                new Action(delegate
                {
                    if (installIdSelectItem != null)
                    {
                        UpdataWeekdata();
                        UpdataScheduleDrawInfos();
                    }
                    MakeScheduleList();
                }));
        }

        /// <summary>
        /// Loads every label from the language table by numeric id, after the base page labels.
        /// </summary>
        public override void InitLanguageByPage()
        {
            base.InitLanguageByPage();
            ScheduleTitleLabel = CommonFunc.GetLanguageStr(63900);
            OperationScheduleExt = CommonFunc.GetLanguageStr(81208);
            OperatingDayOfWeek = CommonFunc.GetLanguageStr(81211);
            TimeTable = CommonFunc.GetLanguageStr(81234);
            WhiteLabel = CommonFunc.GetLanguageStr(60201);
            BlueLabel = CommonFunc.GetLanguageStr(60202);
            ScheduleDeleteLabel = CommonFunc.GetLanguageStr(63935);
            ScheduleMonLabel = CommonFunc.GetLanguageStr(63921);
            ScheduleTueLabel = CommonFunc.GetLanguageStr(63923);
            ScheduleWedLabel = CommonFunc.GetLanguageStr(63925);
            ScheduleThuLabel = CommonFunc.GetLanguageStr(63927);
            ScheduleFriLabel = CommonFunc.GetLanguageStr(63929);
            ScheduleSatLabel = CommonFunc.GetLanguageStr(63931);
            ScheduleSunLabel = CommonFunc.GetLanguageStr(63933);
            ScheduleModeLabel = CommonFunc.GetLanguageStr(81216);
            TipDataContext = CommonFunc.GetLanguageStr(81222);
        }

        /// <summary>
        /// Builds the CGI requests needed to show the page for the selected function, or for the
        /// camera's default function when none is selected.
        /// </summary>
        public override List<CgiReqT> GetShowPageCgiList()
        {
            FunctionIDT functionIdRet;
            // With no selection, the default function id is also pushed through SetChangeCgi using
            // its ext app index before the list is built.
            if (SelectedFunctionId == null)
            {
                functionIdRet = CameraInfoModelMgr.Instance.GetCameraModelInfo().GetDefaultFunctionID().Value;
                SetChangeCgi(GetEnlargeThumbnailViewMode().CameraInfoModel.GetExtAppIndexByFuncId(functionIdRet));
            }
            else
            {
                functionIdRet = SelectedFunctionId.Value;
            }

            // Functions handled through the Adam path need no CGI reads here, so an empty list is
            // returned.
            if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsActionScheduleAdam(functionIdRet))
            {
                return new List<CgiReqT>();
            }

            // A copy, so adding the ext id request below leaves m_CgiReqCheckList unchanged for
            // later calls.
            List<CgiReqT> originalList = new List<CgiReqT>(this.m_CgiReqCheckList);
            if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsNextMultiCamera())
            {
                originalList.Add(ExtIdDic[this.GetExtAppIndex()]);
            }

            return originalList;
        }

        /// <summary>
        /// Stores the new graph width and applies it as DayWidth to each schedule row; a null row
        /// list is skipped.
        /// </summary>
        public override void ScheduleGraphWidthChanged(double width)
        {
            this.ScheduleGridWidth = width;
            if (mScheduleList != null)
            {
                foreach (var v in mScheduleList)
                {
                    v.DayWidth = width;
                }
            }
        }

        /// <summary>
        /// Any exception from the Adam JSON reload or the base call is logged and not rethrown. If
        /// the Adam reload throws, the base step is skipped.
        /// </summary>
        public override void CameraModifyResultProcessBefore()
        {
            try
            {
                if (m_ActionScheduleAdamPageViewModel != null)
                {
                    m_ActionScheduleAdamPageViewModel.InitCameraJsonData(false);
                }

                base.CameraModifyResultProcessBefore();
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp);
            }
        }

        /// <summary>
        /// An installid entry always counts as changed; every other entry is judged by the base
        /// rule.
        /// </summary>
        public override bool IsSetValueChangedSuccess(string valueRet, CgiParamModel item)
        {
            return item.CgiReq == CgiReqT.installid || base.IsSetValueChangedSuccess(valueRet, item);
        }

        #region progress
        public override bool NeedShowProgressWindow()
        {
            // Only a schedule delete asks for confirmation, and it proceeds only on Yes; other
            // progress types always go ahead.
            if (ProgressType == ProgressTypeT.ScheduleDelete)
            {
                return CommonFunc.ShowMessageWindow(EnlargeThumbnailViewModel.EnlargeWindow, new List<object>() { 60602 }, MessageBoxButton.YesNo) == MessageBoxResult.Yes;
            }

            return true;
        }

        /// <summary>
        /// Builds InputParams for the delete worker as [MAC address, parameter map, request list,
        /// model list]. DeleteBefore and DeleteAfter index into this array, so this must run first.
        /// Every deleted value is sent as "0".
        /// </summary>
        public override void ProgressDoWorkerInputParams(object param)
        {
            if (ProgressType == ProgressTypeT.ScheduleDelete)
            {
                var cgiReqList = new List<CgiReqT>();
                CgiParamModel cgiParamModel;
                List<CgiParamModel> cgiParamModelList = new List<CgiParamModel>();
                Dictionary<string, string> deleteParams = new Dictionary<string, string>();
                // With no delete-list choice, or the choice keyed 0, only the slots picked for
                // deletion are cleared. Any other choice clears every request that
                // GetDeleteScheduleCgiList returns.
                if (DeleteListSelected == null || DeleteListSelected.Value.Key == 0)
                {
                    var deleteCgiReqList = GetDeleteScheduleCgiList();
                    var deleteActionScheduleDataNoList = GetDeleteActionScheduleDataNoList();
                    for (ActionScheduleDataNoT i = ActionScheduleDataNoT.ActionScheduleNo1; i <= ActionScheduleDataNoT.ActionScheduleNo6; i++)
                    {
                        if (deleteActionScheduleDataNoList.Contains(i))
                        {
                            // Start of this slot's block of five requests; for example, if
                            // ActionScheduleNo3 has the value 3, delIndex is 10.
                            int delIndex = ((int)i - 1) * ScheduleDataTypeCount;
                            // Walks the five data types of the slot; if StartHour is 0, slot 3
                            // uses requests 10 to 14.
                            for (ActionScheduleDataTypeT j = ActionScheduleDataTypeT.StartHour; (int)j < ScheduleDataTypeCount; j++)
                            {
                                int startOrEndIndex = (int)j;
                                int deleteCgiIndex = delIndex + startOrEndIndex;
                                if (deleteCgiReqList.Count > delIndex)
                                {
                                    var cgiReq = deleteCgiReqList[deleteCgiIndex];
                                    cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(cgiReq);
                                    string key = cgiParamModel.SetParam;
                                    // On the Adam path the parameter name comes from the Adam
                                    // model for the same request, not from the plain CGI model.
                                    if (m_ActionScheduleAdamPageViewModel != null)
                                    {
                                        key = m_ActionScheduleAdamPageViewModel.GetAdamCgiParamModelByGetDataIndex(cgiReq).SetParam;
                                    }

                                    cgiParamModel.SetValue = 0.ToString();
                                    cgiParamModelList.Add(cgiParamModel);
                                    // AddOrUpdate keeps one map entry per key, so a key reached
                                    // twice is sent once with the last value.
                                    deleteParams.AddOrUpdate(key, cgiParamModel.SetValue.ToString());
                                }
                                else
                                {
                                    MessageBox.Show("");
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Deletes every request in the list without checking slot numbers, again
                    // sending "0" for each.
                    cgiReqList = GetDeleteScheduleCgiList();
                    foreach (var cgiReq in cgiReqList)
                    {
                        cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(cgiReq);
                        string key = cgiParamModel.SetParam;
                        if (m_ActionScheduleAdamPageViewModel != null)
                        {
                            key = m_ActionScheduleAdamPageViewModel.GetAdamCgiParamModelByGetDataIndex(cgiReq).SetParam;
                        }

                        cgiParamModel.SetValue = 0.ToString();
                        cgiParamModelList.Add(cgiParamModel);
                        deleteParams.AddOrUpdate(key, cgiParamModel.SetValue.ToString());
                    }
                }

                // On these camera types the request also carries every other parameter of the
                // app's set at its current camera value, so untouched settings are resent
                // unchanged. Requests already zeroed are skipped, and installid is left out.
                if (GetEnlargeThumbnailViewMode().CameraInfoModel.IsAI360DegreeCamera())
                {
                    var keyList = new List<CgiReqT>(CgiReqAndValueDic[ExtAppNoT.ExtAppNo1].Keys);
                    foreach (var cgiReq in keyList)
                    {
                        if (cgiReq != CgiReqT.installid && !cgiParamModelList.Any(v => v.CgiReq == cgiReq))
                        {
                            cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(cgiReq);
                            cgiParamModel.SetValue = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), cgiReq);
                            cgiParamModelList.Add(cgiParamModel);
                            deleteParams.AddOrUpdate(cgiParamModel.SetParam, cgiParamModel.SetValue.ToString());
                        }
                    }
                }
                else if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsBestShot(SelectedFunctionId ?? CameraInfoModelMgr.Instance.GetCameraModelInfo().GetDefaultFunctionID().Value))
                {
                    // Same resend for the best-shot function, but the set is chosen by the current
                    // ext app index and keys follow the Adam mapping when present.
                    var keyList = new List<CgiReqT>(CgiReqAndValueDic[this.GetExtAppIndex()].Keys);
                    foreach (var cgiReq in keyList)
                    {
                        if (cgiReq != CgiReqT.installid && !cgiParamModelList.Any(v => v.CgiReq == cgiReq))
                        {
                            cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(cgiReq);
                            string key = cgiParamModel.SetParam;
                            if (m_ActionScheduleAdamPageViewModel != null)
                            {
                                key = m_ActionScheduleAdamPageViewModel.GetAdamCgiParamModelByGetDataIndex(cgiReq).SetParam;
                            }

                            cgiParamModel.SetValue = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), cgiReq);
                            cgiParamModelList.Add(cgiParamModel);
                            deleteParams.AddOrUpdate(key, cgiParamModel.SetValue.ToString());
                        }
                    }
                }
                else
                {
                    // In the remaining case installid is sent instead of the resent parameters:
                    // multi-camera models use the camera's stored ext id value for the current
                    // app.
                    if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsNextMultiCamera())
                    {
                        // Only the final branch adds installid. deleteParams.Add throws if that key is
                        // already present, unlike the AddOrUpdate calls above.
                        deleteParams.Add(CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.installid).SetParam, CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), ExtIdDic[this.GetExtAppIndex()]));
                    }
                    else
                    {
                        // Other models send the attribute value of the selected function id;
                        // GetSelectedFuncId needs installIdSelectItem to be set.
                        deleteParams.Add(CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.installid).SetParam, CommonResource.GetEnumAttributeByField(this.GetSelectedFuncId()).Value);
                    }

                    // Only this branch lists installid among the requests passed on.
                    cgiReqList.Add(CgiReqT.installid);
                }

                // The order of this array is what DeleteBefore and DeleteAfter rely on.
                InputParams = new object[] { GetMacAddress(), deleteParams, cgiReqList, cgiParamModelList };
            }
        }

        /// <summary>
        /// Sends the delete map from InputParams[1], through the Adam view model when present and
        /// otherwise as a post to the CgiExtMon set path, taking the first response.
        /// </summary>
        public override void DeleteBefore()
        {
            Dictionary<string, string> cgiParamDic = (Dictionary<string, string>)InputParams[1];
            if (m_ActionScheduleAdamPageViewModel != null)
            {
                HttpRes = m_ActionScheduleAdamPageViewModel.CameraModifyHttpProcess(cgiParamDic);
            }
            else
            {
                HttpRes = HttpHelper.HttpPost(this.GetMacAddress(), CgiParamMgr.GetCgiParamModelByIndex(CgiExtMon).SetParamStr, cgiParamDic)[0];
            }
            
            // On a good response the camera data is reloaded, and HttpRes becomes the reload's
            // third result. DeleteAfter's success check therefore reflects the reload, not just
            // the post.
            if (HttpHelper.IsResponseCode(HttpRes))
            {
                object[] resultArray = null;
                if (m_ActionScheduleAdamPageViewModel != null)
                {
                    resultArray = m_ActionScheduleAdamPageViewModel.InitCameraInfo(this.GetMacAddress(), false);
                }
                else
                {
                    resultArray = this.InitCameraInfo(this.GetMacAddress(), false);
                }

                HttpRes = Convert.ToString(resultArray[2]);
            }
        }

        /// <summary>
        /// Reads the model list from InputParams[3]. On success it redraws the schedules, resets
        /// the delete checkboxes and reports through UpdateInfoAction; otherwise it reports the
        /// HTTP status message.
        /// </summary>
        public override void DeleteAfter()
        {
            _ = (List<CgiReqT>)InputParams[2];
            List<CgiParamModel> cgiParamModelList = (List<CgiParamModel>)InputParams[3];
            bool flag = HttpHelper.IsResponseCode(HttpRes);
            string msg = string.Empty;
            if (flag)
            {
                // Taken while the models still hold the values that were sent; they are cleared
                // right after.
                var isAllChangedOk = IsAllChangedSuccess(cgiParamModelList);
                foreach (var v in cgiParamModelList)
                {
                    v.SetValue = null;
                }

                // The redraw uses the camera data reloaded in DeleteBefore.
                UpdataScheduleDrawInfos();
                MakeScheduleList();

                // A per-slot delete resets only the tab in view. A whole-list delete resets both
                // colors.
                if (DeleteListSelected == null || DeleteListSelected.Value.Key == 0)
                {
                    if (TabColor == DrawColorT.Color_White)
                    {
                        IsWhiteModify = false;
                        IsWhiteModify = true;
                        DeleteWhite1 = false;
                        DeleteWhite2 = false;
                        DeleteWhite3 = false;
                        DeleteWhite4 = false;
                        DeleteWhite5 = false;
                        DeleteWhite6 = false;
                    }
                    else
                    {
                        IsBlueModify = false;
                        IsBlueModify = true;
                        DeleteBlue1 = false;
                        DeleteBlue2 = false;
                        DeleteBlue3 = false;
                        DeleteBlue4 = false;
                        DeleteBlue5 = false;
                        DeleteBlue6 = false;
                    }
                }
                else
                {
                    IsWhiteModify = false;
                    IsWhiteModify = true;
                    IsBlueModify = false;
                    IsBlueModify = true;
                    DeleteWhite1 = false;
                    DeleteWhite2 = false;
                    DeleteWhite3 = false;
                    DeleteWhite4 = false;
                    DeleteWhite5 = false;
                    DeleteWhite6 = false;
                    DeleteBlue1 = false;
                    DeleteBlue2 = false;
                    DeleteBlue3 = false;
                    DeleteBlue4 = false;
                    DeleteBlue5 = false;
                    DeleteBlue6 = false;
                }

                // GetDelErrorMsg may change isAllChangedOk through ref before it is reported.
                msg = GetDelErrorMsg(HttpRes, ref isAllChangedOk);
                UpdateInfoAction.Invoke(msg, isAllChangedOk);
            }
            else
            {
                msg = CommonFunc.GetErrorMsg<HttpStatusCodeT>(HttpRes);
                UpdateInfoAction.Invoke(msg, flag);
            }
        }
        #endregion

        /// <summary>
        /// Gives the ext app slot for the selected function, or for the camera's default function
        /// when no install id is selected.
        /// </summary>
        private ExtAppNoT GetExtAppIndex()
        {
            EnlargeThumbnailViewModel viewModel = GetEnlargeThumbnailViewMode();
            CameraInfoModel cameraInfoModel = viewModel.CameraInfoModel;
            if (installIdSelectItem != null)
            {
                return cameraInfoModel.GetExtAppIndexByFuncId(GetSelectedFuncId());
            }

            return cameraInfoModel.GetExtAppIndexByFuncId(cameraInfoModel.GetDefaultFunctionID().Value);
        }

        /// <summary>
        /// Casts the selected install item's key straight to a function id, so installIdSelectItem
        /// must not be null.
        /// </summary>
        private FunctionIDT GetSelectedFuncId()
        {
            return (FunctionIDT)installIdSelectItem.Value.Key;
        }
    }
}
