/*
 * Holds the shared helpers and worker handlers that a camera settings page uses to load data, push
 * changed values, carry out deletes and show per-tab validation errors. InitViewParam creates the
 * shared collections. The InitCameraInfo DoWork and Completed pair fetches camera data and then
 * enables or disables the setting button and restores focus. SetTruthChangedDic builds
 * m_ChangedDic from pending values; SettingProgressDoWork posts it, and SettingProgressCompleted
 * applies the result and clears the pending state. ResArray, HttpRes, ParamObj and m_ChangedDic
 * carry data between each DoWork handler and its Completed handler.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Application = System.Windows.Application;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// ViewModel Base Class
    /// </summary>
    public abstract partial class BaseViewModel : INotifyPropertyChanged
    {
        #region Private function for ShowEnlargeThumbnail 
        /// <summary>
        /// Resets per-page state. m_CgiReqCheckList has to be built after m_CgiReqAllList, because
        /// MakeCgiReqCheckList filters that list.
        /// </summary>
        private void InitViewParam(EnlargeThumbnailViewModel enlargeThumbnailViewModel)
        {
            IsGotoPage = false;
            PopupViewModelDic = new Dictionary<int, ViewModel.BaseViewModel>();
            EnlargeThumbnailViewModel = enlargeThumbnailViewModel;
            m_SetBtnEnableByCgiTxt = new Dictionary<CgiReqT, InputLimitT>();
            m_SetTabControlErrorTxtList = new List<Dictionary<int?, List<CgiReqT>>>();
            m_CgiReqAllList = GetCgiReqAllList();
            m_CgiReqCheckList = MakeCgiReqCheckList();
            // Creates one error dictionary for each of the five tab controls.
            // UpdateTabControlErrorMsgGroup indexes these by tabControlIndex, so that index must
            // stay in the range 0 to 4.
            for (int i = 0; i < 5; i++)
            {
                m_SetTabControlErrorTxtList.Add(new Dictionary<int?, List<CgiReqT>>());
            }
            // Each size is a base pixel value times the display scaling ratio. For example, a
            // width ratio of 1.5 makes IconWidth 36 × 1.5 = 54.
            IconWidth = 36 * CommonFunc.CalculationWidthScalingRatio();
            IconHeight = 36 * CommonFunc.CalculationHeightScalingRatio();
            IconWidth54 = 54 * CommonFunc.CalculationWidthScalingRatio();
            IconWidth64 = 64 * CommonFunc.CalculationWidthScalingRatio();
            IconWidth92 = 92 * CommonFunc.CalculationWidthScalingRatio();
            IconWidth24 = 24 * CommonFunc.CalculationWidthScalingRatio();
            IconHeight24 = 24 * CommonFunc.CalculationHeightScalingRatio();
            IconHeight32 = 32 * CommonFunc.CalculationHeightScalingRatio();
            IconHeight40 = 40 * CommonFunc.CalculationHeightScalingRatio();
            ComBoxWidth80 = 80 * CommonFunc.CalculationWidthScalingRatio();
            ButtonHeight32 = 32 * CommonFunc.CalculationHeightScalingRatio();
            LineHeight30 = 25 * CommonFunc.CalculationHeightScalingRatio();


        }

        /// <summary>
        /// Returns true only when the camera capability, audio capability and camera info response
        /// codes all count as success. A missing MAC entry, an array shorter than two, a failed
        /// cast or a missing "responseCode" key throws, and the catch reports that as false.
        /// </summary>
        private bool IsInitCameraInfo()
        {
            try
            {
                object[] capabilityRes = CameraCapabilityInfo.Instance.CameraCapabilityByMac[GetMacAddress()];
                string codeCameraCapability = ((Dictionary<string, string>)capabilityRes[0])["responseCode"];
                string codeAudioCapability = ((Dictionary<string, string>)capabilityRes[1])["responseCode"];
                string codeCameraInfo = CameraInfo.Instance.GetCameraDataForResponseCode(GetMacAddress());
                return HttpHelper.IsResponseCode(codeCameraCapability) &&
                        HttpHelper.IsResponseCode(codeAudioCapability) &&
                        HttpHelper.IsResponseCode(codeCameraInfo);
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        #endregion

        #region Private function for Setting

        /// <summary>
        /// Clears every pending SetValue and the changed-key dictionary, so the next
        /// SetTruthChangedDic starts from nothing and values already sent are not sent again.
        /// </summary>
        private void InitSetCameraInfo()
        {
            IsSetButtonClick = false;
            foreach (CgiParamModel cgiParamModel in m_SetToCameraCgiParamModelList.FindAll(v => v.SetValue != null))
            {
                cgiParamModel.SetValue = null;
            }
            m_ChangedDic.Clear();
        }

        private int GetModifyListCount()
        {
            // The count of CGIs that CgiParamMgr reports as supported, taken from the list built
            // in InitViewParam.
            return m_CgiReqCheckList.Count;
        }

        private bool IsAllElementsSubmitValue()
        {
            // Compares only the two counts, not which CGIs are in each list. Lists of the same
            // size with different members still return true.
            int modifyListCount = GetModifyListCount();
            int listCount = m_SetToCameraCgiParamModelList.Count;
            return modifyListCount == listCount;
        }

        /// <summary>
        /// Fills m_ChangedDic with every model that IsNeedSendToCamera accepts, and then adds
        /// feature-specific companion keys. An exception is logged and ends the method, so
        /// m_ChangedDic may be left partly filled.
        /// </summary>
        private void SetTruthChangedDic()
        {
            try
            {
                CameraInfoModel cameraInfoModel = Data.CameraInfoModelMgr.Instance.GetCameraModelInfo();
                List<CgiParamModel> cgiParamModels = m_SetToCameraCgiParamModelList.FindAll(m => IsNeedSendToCamera(m));
                foreach (CgiParamModel cgiParamModel in cgiParamModels)
                {
                    // On AI 360-degree cameras, CGIs in the V2_3 unsupported list are left out of
                    // the request.
                    if (cameraInfoModel.IsAI360DegreeCamera() && CgiParamMgr.V2_3NotSupportCgiList.Contains(cgiParamModel.CgiReq))
                        continue;

                    AddChangedDic(cgiParamModel, m_ChangedDic);

                    UpdateSetValue(cgiParamModel, m_ChangedDic);
                }

                // The companion keys are written after the main loop and through indexers, so they
                // replace any value the loop stored under the same key.
                if (IsHttpAlarmNotifyAddChangedDic(m_ChangedDic))
                    HttpAlarmNotifyAddChangedDic();
                string speakerAudioCodecOnOff = string.Empty;
                // The check fills speakerAudioCodecOnOff by reference, and that value becomes the
                // audio_codec entry.
                if (IsSdMemoryCardAddChangedDic(m_SetToCameraCgiParamModelList, ref speakerAudioCodecOnOff))
                    SdMemoryCardAddChangedDic(speakerAudioCodecOnOff);
                if (IsSnmpNotifyAddChangedDic())
                    SnmpNotifyAddChangedDic();
                if (IsSmtpNotifyAddChangedDic())
                    SmtpNotifyAddChangedDic();
                if (IsDDNSAddChangeDic())
                    DDNSAddChangeDic();
                if (IsFaceBestShotAddChangedDic())
                    FaceBestShotAddChangeDic();
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex);
            }

        }

        private void SdMemoryCardAddChangedDic(string strOnOff)
        {
            // Indexer assignment adds the key or replaces an earlier value.
            m_ChangedDic["audio_codec"] = strOnOff;
        }

        private void SnmpNotifyAddChangedDic()
        {
            m_ChangedDic["SNMPV3_ParamEnc"] = "1";

        }

        private void SmtpNotifyAddChangedDic()
        {
            m_ChangedDic["MLParamEnc"] = "1";
        }

        private void DDNSAddChangeDic()
        {
            // Uses the parameter name of the DDNS model as the key. If no model has CgiReq DDNS,
            // Find yields null and the resulting exception reaches the catch in
            // SetTruthChangedDic.
            m_ChangedDic[m_SetToCameraCgiParamModelList.Find(m => m.CgiReq == CgiReqT.DDNS).SetParam] =
                CommonResource.GetEnumAttributeByField(DdnsServiceT.DdnsService_0).Value;
        }

        private void HttpAlarmNotifyAddChangedDic()
        {
            try
            {
                // Sends fixed values for the function and reply mode with HTTP alarm notification
                // settings.
                m_ChangedDic["Func"] = "ImageTransfer";
                m_ChangedDic["Reply"] = "browser";

            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex);
            }

        }

        private void FaceBestShotAddChangeDic()
        {
            try
            {
                // The value is "1" when the face best shot option app is installed and "2"
                // otherwise. It replaces any feat_switch value the main loop stored.
                string feat_switchVal = string.Empty;
                if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsInstallByFuncId(FunctionIDT.FaceBestShotOptionApp))
                {
                    feat_switchVal = "1";
                }
                else
                {
                    feat_switchVal = "2";
                }
                if (m_ChangedDic.ContainsKey("feat_switch"))
                {
                    m_ChangedDic["feat_switch"] = feat_switchVal;
                }
                else
                {
                    m_ChangedDic.Add("feat_switch", feat_switchVal);
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex);
            }

        }
        #endregion

        #region Private function for delete command

        /// <summary>
        /// Send delete command to camera
        /// </summary>
        /// <param name="cgiAndVal"></param>
        /// <param name="httpResCode"></param>
        /// <returns></returns>
        private Dictionary<CgiReqT, bool> SendDeleteCommandProcess(List<Dictionary<CgiReqT, string>> cgiAndVal,
            ref string httpResCode, string command = null, Dictionary<string, string> commandParameter = null)
        {
            // Returns one entry per CGI: true when the camera's re-read value matches the expected
            // value. The dictionary is empty when either the post or the re-read fails, and
            // httpResCode then holds the failing code. The same CGI appearing in two of the input
            // dictionaries makes Add throw.
            string val = string.Empty;
            Dictionary<CgiReqT, bool> res = new Dictionary<CgiReqT, bool>();

            //post process before send command
            DeletePostProcess(cgiAndVal, ref command, ref commandParameter);

            //send http request to camera
            httpResCode = HttpHelper.HttpPost(GetMacAddress(), command, commandParameter)[0];

            //pre process before get camera data
            if (HttpHelper.IsResponseCode(httpResCode))
            {
                ////get camera data
                httpResCode = Convert.ToString(InitCameraInfo(GetMacAddress(), false)[2]);
                // Element 2 of the InitCameraInfo result holds the response code of the re-read.
                // Comparison happens only after a successful refresh, so stale values are never
                // compared.
                if (HttpHelper.IsResponseCode(httpResCode))
                {
                    foreach (Dictionary<CgiReqT, string> par in cgiAndVal)
                    {
                        foreach (KeyValuePair<CgiReqT, string> pair in par)
                        {
                            CgiParamModel cgiMdl = CgiParamMgr.GetCgiParamModelByIndex(pair.Key);
                            val = string.Empty;
                            // With no parameter model the value stays empty, so the check passes
                            // only when the expected value is also empty.
                            if (cgiMdl is not null)
                            {
                                val = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), pair.Key);
                            }

                            // When CGI type is Http URL type, do not need check return value because of always is empty.
                            if (cgiMdl is not null && cgiMdl.CgiReq.IsHttpUrlByCgiReq())
                            {
                                // URL-type CGIs count as successful without any comparison,
                                // because their read-back value is empty.
                                res.Add(pair.Key, true);
                                continue;
                            }

                            // string.Equals is ordinal and case-sensitive. "ON" expected against
                            // "on" read back records false.
                            if (val.Equals(pair.Value))
                            {
                                res.Add(pair.Key, true);
                            }
                            else
                            {
                                res.Add(pair.Key, false);
                            }
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Is not extension schedule
        /// </summary>
        /// <param name="cgi"></param>
        /// <returns></returns>
        private bool IsNotExtScheduleCgi(CgiReqT cgi)
        {
            // True outside the inclusive enum range from RecScheduleExtEnable_1 to
            // RecScheduleExtSunEnable. This relies on the extension schedule members being
            // declared next to each other in enum order.
            return (cgi < CgiReqT.RecScheduleExtEnable_1) ||
                    (cgi > CgiReqT.RecScheduleExtSunEnable);
        }

        /// <summary>
        /// Is not ntp cgi
        /// </summary>
        /// <param name="cgi"></param>
        /// <param name="isNtp"></param>
        /// <returns></returns>
        private bool IsNotNtpCgi(CgiReqT cgi, bool isNtp)
        {
            // When isNtp is true every CGI passes. Otherwise only the four NTP address, port and
            // interval CGIs return false.
            return isNtp || (cgi != CgiReqT.Ntp_addr_dhcp &&
                            cgi != CgiReqT.Ntp_addr &&
                            cgi != CgiReqT.Ntp_port &&
                            cgi != CgiReqT.Ntp_interval);
        }

        /// <summary>
        /// Make the list of supported cgi
        /// </summary>
        /// <returns></returns>
        private List<CgiReqT> MakeCgiReqCheckList()
        {
            // Wraps the result in a new list, so later edits do not touch m_CgiReqAllList.
            return new List<CgiReqT>(m_CgiReqAllList.FindAll(cgi => CgiParamMgr.IsCgiSupport(cgi)));
        }

        /// <summary>
        /// UpdateTabControlErrorMsgGroup
        /// </summary>
        /// <param name="inputLimitT"></param>
        /// <param name="cgi"></param>
        /// <param name="tabControlIndex"></param>
        /// <param name="tabItemIndex"></param>
        private void UpdateTabControlErrorMsgGroup(InputLimitT inputLimitT, CgiReqT cgi, int tabControlIndex, int tabItemIndex)
        {
            // Any error records the CGI under its tab item without duplicates. NoError removes it.
            // For example, errors on A and B at item 3 give [A, B]; fixing A leaves [B]; fixing B
            // removes key 3, so that tab no longer shows an error.
            if (inputLimitT != InputLimitT.NoError)
            {
                if (m_SetTabControlErrorTxtList[tabControlIndex].Keys.Contains(tabItemIndex))
                {
                    if (!m_SetTabControlErrorTxtList[tabControlIndex][tabItemIndex].Contains(cgi))
                    {
                        m_SetTabControlErrorTxtList[tabControlIndex][tabItemIndex].Add(cgi);
                    }
                }
                else
                {
                    m_SetTabControlErrorTxtList[tabControlIndex].Add(tabItemIndex, new List<CgiReqT> { cgi });
                }
            }
            else
            {
                if (m_SetTabControlErrorTxtList[tabControlIndex].Keys.Contains(tabItemIndex))
                {
                    m_SetTabControlErrorTxtList[tabControlIndex][tabItemIndex].Remove(cgi);
                    if (m_SetTabControlErrorTxtList[tabControlIndex][tabItemIndex].Count == 0)
                    {
                        // Dropping the empty key matters because SetTabControlErrorMsg treats any
                        // key as an error.
                        m_SetTabControlErrorTxtList[tabControlIndex].Remove(tabItemIndex);
                    }
                }
            }
        }

        /// <summary>
        /// SetTabControlErrorMsg
        /// </summary>
        private void SetTabControlErrorMsg()
        {
            // For each tab control, turns the error keys into sorted one-based tab numbers and
            // shows or hides that control's error message. For example, tab indexes 2 and 0 become
            // [1, 3].
            for (int i = 0; i < m_SetTabControlErrorTxtList.Count; i++)
            {
                var setTabControlItemErrorMsg = m_SetTabControlErrorTxtList[i];
                if (setTabControlItemErrorMsg.Keys.Count > 0)
                {
                    List<int> errMsgList = new List<int>();
                    foreach (var key in setTabControlItemErrorMsg.Keys)
                    {
                        // plus for java logic
                        errMsgList.Add((int)(CommonFunc.GetTabIndexByLanId(key.Value) + 1));
                    }
                    errMsgList.Sort();
                    TabControlErrorVisibilityList[i] = Visibility.Visible;
                    TabControlErrorTextList[i] = GetTabControlErrMsg(errMsgList, false, i);
                }
                else
                {
                    // Only the visibility changes here; the previous error text stays in
                    // TabControlErrorTextList.
                    TabControlErrorVisibilityList[i] = Visibility.Collapsed;
                }
                // The notifications name the whole lists because setting an element does not raise
                // change events by itself. They fire on every loop pass.
                OnPropertyChanged(nameof(TabControlErrorVisibilityList));
                OnPropertyChanged(nameof(TabControlErrorTextList));
            }
        }

        /// <summary>
        /// SendDeleteCommandResErrorProcess
        /// </summary>
        /// <param name="control"></param>
        /// <param name="errMsg"></param>
        /// <param name="httpResCodeList"></param>
        /// <param name="isRefresh"></param>
        /// <returns></returns>
        public bool SendDeleteCommandResErrorProcess(
            ComboBoxElement control, string errMsg, List<string> httpResCodeList, bool isRefresh)
        {
            // The result is false when the control shows an error text or when GetDelErrorMsg
            // clears it by reference. Only a true result refreshes the page, and UpdateInfoAction
            // runs in every case.
            bool result = true;

            //control is not null, means get http command return error
            if (control is not null)
            {
                if (!string.IsNullOrEmpty(errMsg))
                {
                    // Area messages each end with "、", so the trailing separator is cut:
                    // "Area1、Area2、" becomes "Area1、Area2". A non-empty message with no "、" makes
                    // LastIndexOf return -1, and Remove then throws.
                    errMsg = errMsg.Remove(errMsg.LastIndexOf("、"));
                    errMsg = $"{CommonFunc.GetLanguageStr((int)LanguageIdT.LAN60568)} {errMsg}";
                    control.txtError.Text = errMsg;
                    control.errMsgGrid.Visibility = Visibility.Visible;
                    result = false;
                }
                else
                {
                    control.errMsgGrid.Visibility = Visibility.Collapsed;
                }
            }

            // Keeps the first response code that is not a success, or "200" when every code
            // succeeds or the list is empty.
            string resCode = "200";
            foreach (string code in httpResCodeList)
            {
                if (!HttpHelper.IsResponseCode(code))
                {
                    resCode = code;
                    break;
                }
            }

            //refresh page
            string deleteErrorMsg = GetDelErrorMsg(resCode, ref result);
            // A refresh request reloads the page data. Otherwise a successful delete runs only the
            // post-delete page update.
            if (result && isRefresh)
            {
                RefreshPageDataAfter();
            }
            else if (result)
            {
                DeletedRefreshPageInfo();
            }
            UpdateInfoAction(deleteErrorMsg, result);
            return result;
        }

        /// <summary>
        /// SendDeleteCommandResInfoProcess
        /// </summary>
        /// <param name="httpResCode"></param>
        /// <param name="par"></param>
        /// <param name="nowArea"></param>
        /// <param name="pageId"></param>
        /// <param name="res"></param>
        /// <param name="isDraw"></param>
        /// <param name="showMsg"></param>
        /// <returns></returns>
        private string SendDeleteCommandResInfoProcess(string httpResCode, Dictionary<CgiReqT, string> par,
            DrawAreaT nowArea, string pageId, Dictionary<CgiReqT, bool> res, bool isDraw, int showMsg)
        {
            // Returns at most one "name+area number、" entry for the area. It is added when the
            // post succeeded and any CGI in par was read back as not matching, and the loop stops
            // at the first mismatch.
            string deleteErrorMsg = "";
            List<DrawAreaT> errList = new List<DrawAreaT>();
            if (HttpHelper.IsResponseCode(httpResCode))
            {
                foreach (KeyValuePair<CgiReqT, string> pair in par)
                {
                    if (res.ContainsKey(pair.Key) && !res[pair.Key])
                    {
                        deleteErrorMsg += $"{CommonFunc.GetLanguageStr(GetTabControlErrMsgId((int)nowArea))}{(int)nowArea}、";
                        errList.Add(nowArea);
                        break;
                    }
                }
            }
            // This also runs when httpResCode failed, because errList is then empty. With isDraw
            // it resets all 16 areas, copies the coordinates as the new initial set and removes
            // the drawn figure for the area.
            if (!errList.Contains(nowArea) && isDraw)
            {
                for (int i = 1; i <= 16; i++)
                {
                    SetInitAreaXY(EnlargeThumbnailViewModel, (DrawAreaT)i, pageId);
                }
                EnlargeThumbnailViewModel.CoordinateListInit = EnlargeThumbnailViewModel.CoordinateList;
                DrawGraphicsHelper.DeleteFigureDraw(GetMacAddress(), nowArea);
            }

            return deleteErrorMsg;
        }


        #endregion

        #region Proccess for BackgroundWorker

        /// <summary>
        /// BackgroundWorker SettingProcess to camera
        /// </summary>
        private void SettingProgressCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after SettingProgressDoWork. The finally block clears IsSetting and the busy
            // status on every path, including the early return and any exception.
            LogHelper.WriteLogFuncIn();
            try
            {
                ProgressWindowHelper.Close();

                //after alarm notify setting finish need restart ps
                if (OutputParams is not null && Convert.ToBoolean(OutputParams[0]))
                {
                    GetEnlargeThumbnailViewMode().PsAPIRestart(true, null);
                }

                if (!ProgressCompletedExecute)
                {
                    // When the completion step is not to run, ResArray[1] holds the message shown
                    // as failure, and none of the pending values are reset.
                    UpdateInfoAction(ResArray[1].ToString(), false);
                    return;
                }

                //set value to info model
                if (CameraModifyResultProcess(HttpRes, m_SetToCameraCgiParamModelList))
                {
                    //初期化後再設定
                    InitInfoByCameraData(GetMacAddress());
                    // Both this view model and the enlarge view model reload from camera data, so
                    // each shows what the camera now reports.
                    GetEnlargeThumbnailViewMode().InitInfoByCameraData(GetMacAddress());
                }

                // The reset runs in this order: pending values and changed keys, the model list,
                // the figure draw type, the window size, and then the page's own completion hook.
                InitSetCameraInfo();
                InitSetToCameraCgiParamModelList();
                ResetFigureDrawType();
                GetEnlargeThumbnailViewMode().ResetSize();
                SettingCompletedPorcess();
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            finally
            {
                ThreadHelper.IsSetting = false;
                ProgressWindowHelper.ClearBusyStatus();

                LogHelper.WriteLogFuncOut();
            }
        }

        private void SettingProgressDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                LogHelper.WriteLogFuncIn();
                // ResArray is cleared so that HttpRes is replaced only when
                // CameraModifyResultProcessBefore assigns a new result array.
                ResArray = null;
                // Posts every entry gathered in m_ChangedDic and keeps the response code for the
                // completed handler.
                HttpRes = CameraModifyHttpProcess(m_ChangedDic);
                CameraModifyResultProcessBefore();
                if (ResArray is not null)
                {
                    HttpRes = Convert.ToString(ResArray[2]);
                }

                if (NeedSleep)
                {
                    // Waits 30 seconds when a setting requires it, and then clears the flag so the
                    // next run does not wait. The completed handler, and with it closing the
                    // progress window, comes only after this wait.
                    System.Threading.Thread.Sleep(30000);
                    NeedSleep = false;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            finally
            {
                LogHelper.WriteLogFuncOut();
            }
        }

        /// <summary>
        /// UnLoaded ProcessCompleted
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UnLoadedProcessCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Runs the page's unload hook with the same ParamObj given to
                // UnLoadedProcessDoWork, closes drawing on the enlarge view model, and runs the
                // alarm-page exit when on the camera alarm page.
                ProgressWindowHelper.Close();

                UnLoadedProcessByPage(ParamObj);
                if (GetEnlargeThumbnailViewMode() is not null)
                {
                    DrawGraphicsHelper.CloseDrawGraphics(GetEnlargeThumbnailViewMode());
                }

                if (IsCamearAlarmPage())
                {
                    ExitCameraAlarmProcess();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            finally
            {
                ProgressWindowHelper.ClearBusyStatus();
            }
        }

        private void UnLoadedProcessDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The page's pre-unload step. Its exceptions are logged, and the completed handler
                // still runs.
                UnLoadedProcessByPageBefore(ParamObj);
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// Init CameraInfo ProgressCompleted
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InitCameraInfoProgressCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A true ResArray[0] marks a failed data fetch, and ResArray[1] is the message. Expand
            // apps show it in an OK dialog and other pages show it in the info bar. The setting
            // button is disabled on failure and enabled otherwise.
            try
            {
                //close progress window
                ProgressWindowHelper.Close();
                SetEnlargeControlVisibility(Visibility.Visible);
                //データ取得
                if (ResArray is not null && Convert.ToBoolean(ResArray[0]))
                {
                    if (CommonFunc.IsExpandApp(GetEnlargeThumbnailViewMode().MenuViewModel.MenuSelectSubItem.PageUrlType))
                    {
                        CommonFunc.ShowMessageOnlyOKWindow(GetEnlargeThumbnailViewMode().EnlargeWindow, new List<object>() { Convert.ToString(ResArray[1]) }, MessageIconT.Info);
                    }
                    else
                    {
                        UpdateInfoAction(Convert.ToString(ResArray[1]), false);
                    }
                    //get data err, set button disable
                    GetEnlargeThumbnailViewMode().SettingButtonEnable = false;
                }
                else
                {
                    //after get data set button enable
                    GetEnlargeThumbnailViewMode().SettingButtonEnable = true;
                }

                // Clears the old validation state and sets focus before the page-specific loaded
                // logic runs.
                InitCameraInfoProgressAfterLoaded(ParamObj);

                // set border width
                int bdWidth = Convert.ToInt32(GetEnlargeThumbnailViewMode().EnlargeWindow.SettingPageBorder.ActualWidth);
                // Gives the page item range 36 less than the border's actual width; a width of 800
                // gives 764.
                SetPageItemRange(bdWidth - 36);
                GetEnlargeThumbnailViewMode().GetCurrentViewModel().InitPsApiControlSource();
                InitCameraInfoProgressByPage();
                // Set only when every step above succeeds. An exception leaves the page marked as
                // not loaded.
                m_IsLoaded = true;
            }
            catch (System.Exception ex)
            {
                if (GetEnlargeThumbnailViewMode().GetCurrentViewModel() is not null)
                {
                    LogHelper.WriteLogInfo($"Page Loaded Progress Completed Failed => {GetEnlargeThumbnailViewMode().GetCurrentViewModel()?.ToString()}");
                }
                LogHelper.WriteLog(ex);
            }
            finally
            {
                ProgressWindowHelper.ClearBusyStatus();
            }
        }

        /// <summary>
        /// Init CameraInfo ProgressDoWork
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InitCameraInfoProgressDoWork(object sender, DoWorkEventArgs e)
        {
            // These window and grid flags are reset before the fetch so size handling starts fresh
            // for the new page.
            GetEnlargeThumbnailViewMode().IsWindowSizeChanged = false;
            GetEnlargeThumbnailViewMode().IsGridInitialized = false;
            GetEnlargeThumbnailViewMode().IsMenuResetSizeChanged = false;

            BaseViewModel baseViewModel = GetEnlargeThumbnailViewMode().GetCurrentViewModel();

            try
            {
                //init camera info
                if (baseViewModel is not null)
                {
                    // Data is loaded through the current view model of the enlarge window, which
                    // need not be this instance. When there is no current view model, ResArray
                    // keeps whatever value it already had.
                    ResArray = baseViewModel.InitCameraInfo(GetMacAddress());
                }

                // A false ResArray[0] means the fetch succeeded, so the page copies the camera
                // data it needs.
                if (ResArray is not null && !Convert.ToBoolean(ResArray[0]))
                {
                    LoadedProcessByPageGetCameraData();
                }
                LogHelper.WriteLogInfo($"Page Loaded Progress DoWork Success => {baseViewModel?.ToString()}");
            }
            catch (System.Exception ex)
            {
                if (baseViewModel is not null)
                {
                    LogHelper.WriteLogInfo($"Page Loaded Progress DoWork Failed => {baseViewModel?.ToString()}");
                }
                else
                {
                    LogHelper.WriteLogInfo("Page Loaded Progress DoWork Failed => EnlargeThumbnailViewModel");
                }
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// InitCameraInfoProgressAfterLoaded
        /// </summary>
        /// <param name="obj"></param>
        private void InitCameraInfoProgressAfterLoaded(object obj)
        {
            //Clear Relevant Limit Text info
            if (m_SetBtnEnableByCgiTxt is not null)
            {
                // Validation errors and button-limit state from an earlier load are cleared, so
                // errors from that load do not carry over into this one.
                m_SetBtnEnableByCgiTxt.Clear();
            }

            //Clear Relevant SetTabControlErrorMsgDic
            if (m_SetTabControlErrorTxtList is not null)
            {
                foreach (var setTabControlMsgDic in m_SetTabControlErrorTxtList)
                {
                    setTabControlMsgDic.Clear();
                }
            }

            // The final true argument is passed to SetAiDetection together with the current view
            // model of the enlarge window.
            DrawGraphicsHelper.SetAiDetection(GetMacAddress(), null, GetEnlargeThumbnailViewMode().GetCurrentViewModel(), true);

            if (EnlargeThumbnailViewModel != null)
            {
                // The initial focus is set only when no menu item is selected and a visible target
                // was passed. ElementBase is checked first, then ComboBox, then TextBox.
                if (EnlargeThumbnailViewModel.SelectedMenuItem == null &&
                    obj != null)
                {
                    if (obj is ElementBase &&
                        ((ElementBase)obj).Visibility == Visibility.Visible)
                    {
                        // Posting at SystemIdle delays the focus call until the dispatcher has
                        // handled all higher-priority work, such as layout and rendering.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            ((ElementBase)obj).SetFocus();
                        }),
                         System.Windows.Threading.DispatcherPriority.SystemIdle);
                    }
                    else if (obj is System.Windows.Controls.ComboBox &&
                        ((System.Windows.Controls.ComboBox)obj).Visibility == Visibility.Visible)
                    {
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            ((System.Windows.Controls.ComboBox)obj).Focus();
                        }),
                        System.Windows.Threading.DispatcherPriority.SystemIdle);
                    }
                    else if (obj is TextBox &&
                        ((TextBox)obj).Visibility == Visibility.Visible)
                    {
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            ((TextBox)obj).Focus();
                        }),
                        System.Windows.Threading.DispatcherPriority.SystemIdle);
                    }
                }
            }

            // The page's own loaded logic runs last, after the shared state has been reset.
            LoadedProcessByPage(obj);
        }
        #endregion

        #region Virtual function for draw area

        /// <summary>
        /// AddDepthPos
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="area"></param>
        public virtual void AddDepthPos(ref List<int[]> pos, DrawAreaT area)
        {
        }

        /// <summary>
        /// LastRemoveProcess
        /// </summary>
        /// <param name="pos"></param>
        public virtual void LastRemoveProcess(List<int[]> pos)
        {
        }

        /// <summary>
        /// GetAiVmdOtherAreaType
        /// </summary>
        /// <returns></returns>
        public virtual DrawLineTypeT GetAiVmdOtherAreaType()
        {
            // Pages that do not override this method draw other areas as the not-detection figure
            // type.
            return DrawLineTypeT.FigureDrawType_NotDetection;
        }
        #endregion
    }
}
