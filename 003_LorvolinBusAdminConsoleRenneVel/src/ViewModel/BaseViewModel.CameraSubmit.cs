/*
 * Handles the part of the settings view model that pushes edited values to a camera and checks
 * what the camera reports back. It also runs the background-worker pairs (refresh, add, delete,
 * detection-area clear, load, unload) behind a shared progress window, manages the per-MAC alarm
 * listener thread, and handles page open and close. Edited parameter models pile up in
 * m_SetToCameraCgiParamModelList until a submit starts or the state is reset. Every method reaches
 * the shared enlarge view model through GetEnlargeThumbnailViewMode, which may be this instance
 * itself.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    using AcWpfControl;
    using Common;
    using CgiParam;
    using Data;
    using Enums;
    using Expansion.ExpandViewModel;
    using MaterialDesignThemes.Wpf;
    using Model;
    using Control;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Text;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Linq;
    using System.Threading;
	using Newtonsoft.Json;

    public abstract partial class BaseViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Posts each entry's dictionary to the set endpoint of CgiReqT.Sd, then reads the values
        /// back to confirm they were applied. The first failing entry ends the loop with false, so
        /// later entries are never posted. An empty input list returns true, and httpRes keeps the
        /// last response received.
        /// </summary>
        public bool UpdatePictureQualityData(List<PictureQualityAdjustmentInfo> picDataInfoList, ref string httpRes, out List<CgiReqT> errCgiReqList)
        {
            // The list is created up front so the out parameter is always assigned; on a true
            // result it stays empty.
            errCgiReqList = new List<CgiReqT>();
            foreach (var picDataInfo in picDataInfoList)
            {

                // HttpPost returns an array, and only its first element is kept as the response
                // text.
                httpRes = HttpHelper.HttpPost
                    (GetMacAddress(), CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Sd).SetParamStr, picDataInfo.Dic, null, "", "")[0];
                var isSuccess = HttpHelper.IsResponseCode(httpRes);

                if (isSuccess)
                {
                    var cameraDataDic = new Dictionary<string, CameraData>();

                    // GetDataByColumn receives the empty cameraDataDic and returns a second
                    // dictionary. The comparison below looks up read-back values in both of them.
                    var columnDataDic = HttpHelper.GetDataByColumn(picDataInfo.ParamList, GetMacAddress(), cameraDataDic);

                    var instance = CameraInfoModelMgr.Instance.GetCameraModelInfo();
                    var getParam = string.Empty;

                    foreach (var picDataInfoParams in picDataInfo.ParamList)
                    {
                        var isEqual = false;

                        // Auto_adjust is switched to its channel-specific request, but only for
                        // the cameraDataDic key. cgiModelVm keeps the original request, which
                        // supplies the sent value's key and the column lookup key.
                        var cgiModel = CgiParamMgr.GetCgiParamModelByIndex(picDataInfoParams == CgiReqT.Auto_adjust ? picDataInfoParams.ToChannelNCgiReq() : picDataInfoParams);
                        var cgiModelVm = CgiParamMgr.GetCgiParamModelByIndex(picDataInfoParams);
                        // This indexer throws if the posted dictionary has no entry for the
                        // SetParam key; nothing in this method catches it.
                        getParam = picDataInfo.Dic[cgiModelVm.SetParam];

                        // The camera dictionary takes priority over the column dictionary. If
                        // neither holds the key, isEqual stays false and the parameter is reported
                        // as not applied.
                        if (cameraDataDic.ContainsKey(cgiModel.GetParam))
                        {
                            isEqual = getParam.Equals(cameraDataDic[cgiModel.GetParam].Value);
                        }
                        else if (columnDataDic.ContainsKey(cgiModelVm.GetParam))
                        {
                            isEqual = getParam.Equals(columnDataDic[cgiModelVm.GetParam].Value);
                        }                       

                        if (!isEqual)
                        {
                            // Failed parameters are collected for the whole entry rather than
                            // stopping at the first mismatch, so the caller gets every mismatch
                            // for that entry.
                            errCgiReqList.Add(picDataInfoParams);
                        }
                    }

                    if (errCgiReqList.Count > 0)
                    {
                        return false;
                    }
                }
                else
                {
                    // A failed response code returns false with errCgiReqList possibly empty; the
                    // caller has to look at httpRes to tell this case apart from a value mismatch.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Asynchronous operation to retrieve data from the camera.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">RunWorkerCompletedEventArgs instance</param>
        public void RefreshCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs when the refresh worker finishes: the progress window closes first, then the
            // page is rebuilt from the fetched data.
            try
            {
                ProgressWindowHelper.Close();
                RefreshPageDataAfter();                
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
            finally
            {
                // Clearing the busy status in finally means a throwing after-step cannot leave the
                // progress helper marked busy.
                ProgressWindowHelper.ClearBusyStatus();
            }
        }

        /// <summary>
        /// Follows the same close, rebuild and clear-busy order as RefreshCompleted, for use after
        /// a channel switch.
        /// </summary>
        public void ChannelChangeCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                ProgressWindowHelper.Close();
                RefreshPageDataAfter();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
            finally
            {
                ProgressWindowHelper.ClearBusyStatus();
            }
        }
        /// <summary>
        /// Asynchronous operation to retrieve data from the camera.
        /// </summary>
        public void RefreshDoWork(object sender, DoWorkEventArgs e)
        {
			// The first input parameter must be a string. This cast runs before the try block, so
			// a failure here is not caught by the logging below.
			var macAddr = (string)InputParams[0];
            try
            {
                // Runs on the worker thread. Exceptions are logged rather than rethrown, so the
                // completed handler still runs and closes the progress window.
                RefreshPageDataBefore();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
        }
        
        public void ResetShowErrMessage(CgiParamModel item, bool ret)
        {
            // A direct cast: ObjectValue must be an ElementBase or null, or this line throws.
            var vo = (ElementBase)item.ObjectValue;
            if (vo == null)
            {
                return;
            }

            if (!ret)
            {
                // On failure the error grid is shown unless IsActionScheduleCgi rules it out for
                // this request; on success it is always collapsed.
                if (!IsActionScheduleCgi(ret, vo.CgiReq))
                {
                    vo.SetErrGridVisibility(Visibility.Visible);
                }
            }
            else
            {
                vo.SetErrGridVisibility(Visibility.Collapsed);
            }
        }

        /// <summary>
        /// whether need submit data to camera.
        /// </summary>
        /// <param name="setToCameraCgiParamModelList"></param>
        /// <returns></returns>
        protected virtual bool HasChangedSetData(List<CgiParamModel> setToCameraCgiParamModelList)
        {
            // Virtual so derived pages can change the test. By default it reports a change when
            // any model has a non-null SetValue and is meant to be sent.
            return setToCameraCgiParamModelList.Exists(m => m.SetValue != null && IsNeedSendToCamera(m));
        }

        /// <summary>
        /// SetValueModelToCamera
        /// </summary>
        /// <param name="obj">CgiParamModel List</param>
        public void SetValueModelToCamera(object obj)
        {
            // Any argument that is not a List<CgiParamModel> is ignored with no effect.
            if (!(obj is List<CgiParamModel>))
            {
                return;
            }

            foreach (var item in (List<CgiParamModel>)obj)
            {
                // Items are appended, not replaced, so models from earlier calls stay until one of
                // the Init resets below clears them.
                m_SetToCameraCgiParamModelList.Add(item);
            }

            bool isExecutionSetToCamera = false;
            // While some elements have not yet submitted their value, nothing is sent and nothing
            // is reset, so the list keeps growing across calls.
            if (IsAllElementsSubmitValue())
            {                
                if (HasChangedSetData(m_SetToCameraCgiParamModelList))
                {
                    SetTruthChangedDic();

                    // The move-menu result is reset first so a value from an earlier prompt cannot
                    // decide this submit; the user is only prompted when IsGotoPage is set.
                    GetEnlargeThumbnailViewMode().MoveMenuResult = MessageMoveMenuT.None;
                    if (IsGotoPage)
                    {
                        GetEnlargeThumbnailViewMode().MoveMenuResult = CommonFunc.ShowMenuMoveWindow(GetEnlargeThumbnailViewMode().EnlargeWindow);
                    }

                    // Any other menu choice skips the submit but still falls through to the reset
                    // below.
                    if (GetEnlargeThumbnailViewMode().MoveMenuResult == MessageMoveMenuT.None || GetEnlargeThumbnailViewMode().MoveMenuResult == MessageMoveMenuT.EditingSaveAndMove)
                    {
                        InitDataBeforeSetBtnClick();

                        if (IsCanSubmitToCamera(m_SetToCameraCgiParamModelList))
                        {
                            isExecutionSetToCamera = true;
                            // The restart result is stored in OutputParams before the progress
                            // window opens, so the setting worker can read it.
                            var ret = GetEnlargeThumbnailViewMode().PsAPIRestart(false, m_SetToCameraCgiParamModelList, false);
                            OutputParams = new object[] { ret };
                            ThreadHelper.IsSetting = true;
                            ProgressWindowHelper.ShowProgressWindowOpened(
                                SettingProgressDoWork,
                                SettingProgressCompleted,
                                GetEnlargeThumbnailViewMode(),
                                CommonFunc.GetLanguageStr(60560),
                                true);
                        }
                        else
                        {
                            if (GetEnlargeThumbnailViewMode().MoveMenuResult == MessageMoveMenuT.EditingSaveAndMove)
                            {
                                // When the submit is refused after the user chose save-and-move,
                                // the result is downgraded so the page does not move without
                                // saving.
                                GetEnlargeThumbnailViewMode().MoveMenuResult = MessageMoveMenuT.EditingNoSaveNoMove;
                            }
                        }
                    }
                }
                else
                {
                    if (IsGotoPage)
                    {
                        GetEnlargeThumbnailViewMode().MoveMenuResult = MessageMoveMenuT.None;
                    }
                }
 
                // If not SetToCamera, Data will be reset to the back end.
                if (!isExecutionSetToCamera)
                {                    
                    // These resets are skipped on the submit path, so the accumulated list stays
                    // populated for the setting workers started above.
                    InitSetCameraInfo();
                    InitSetToCameraCgiParamModelList();
                    ResetFigureDrawType();
                }
            }
        }

        /// <summary>
        /// is Add success ,check all Element value success 
        /// </summary>
        /// <param name="setToCameraCgiParamModelList"></param>
        /// <returns></returns>
        public bool IsAllChangedSuccess(List<CgiParamModel> setToCameraCgiParamModelList)
        {
            // Starts true and can only turn false. If an exception is thrown, the result gathered
            // up to that point is returned.
            var isAllChangedSuccess = true;
            try
            {
                // Clearing every error mark first means only the checks below decide which
                // elements show errors.
                ClearAllElementErrMsg(setToCameraCgiParamModelList);

                var cameraInfoModel = CameraInfoModelMgr.Instance.GetCameraModelInfo();
                // 第二步 判断值是否更改成功，不成功提示错误信息
                var needSendToCameraCgiParamModelList = setToCameraCgiParamModelList.FindAll(v => v.SetValue != null && IsNeedSendToCamera(v));
                
                foreach (var item in needSendToCameraCgiParamModelList)
                {
                    var cgiValue = GetValueByCgiReq(item.CgiReq);

                    // On AI 360-degree cameras, requests listed in V2_3NotSupportCgiList are
                    // skipped and count as success.
                    if (cameraInfoModel.IsAI360DegreeCamera() && CgiParamMgr.V2_3NotSupportCgiList.Contains(item.CgiReq))
                    {
                        continue;
                    }                    

                    // The call comes before && so every item is checked, and can show its error,
                    // even after an earlier failure. With the operands swapped, short-circuiting
                    // would stop checking at the first failure.
                    isAllChangedSuccess = IsSetValueChangedSuccess(cgiValue, item) && isAllChangedSuccess;                    
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }            

            return isAllChangedSuccess;
        }
        
        /// <summary>
        /// IsNeedCheckBeforeSubmitToCamera
        /// </summary>
        /// <param name="setToCameraCgiParamModelList"></param>
        /// <returns></returns>
        public bool IsNeedCheckBeforeSubmitToCamera(List<CgiParamModel> setToCameraCgiParamModelList, List<CgiReqT> cgiReqList)
        {
            // Null or empty inputs always give false.
            if (setToCameraCgiParamModelList == null || setToCameraCgiParamModelList.Count == 0 || cgiReqList == null || cgiReqList.Count == 0)
            {
                return false;
            }            

            var selected = setToCameraCgiParamModelList.FindAll(m => cgiReqList.Contains(m.CgiReq) && IsNeedSendToCamera(m));
            if (selected == null || selected.Count == 0)
            {
                return false;
            }

            // True only when the matching count equals the requested count. For example, request
            // list {A, B} with sendable models A and B gives 2 == 2, true; with only A it gives
            // false. A duplicate model A alongside B would also count as 2.
            return cgiReqList.Count == selected.Count;
        }

        public bool IsNeedSendToCamera(CgiParamModel cgiParamModel)
        {
            // A model whose ObjectValue is null or not an ElementBase is always sent; otherwise
            // the element's IsSubmit flag decides.
            return((cgiParamModel.ObjectValue as ElementBase == null || ((ElementBase)cgiParamModel.ObjectValue).IsSubmit.IsTrue()));
        }

        /// <summary>
        /// Add operation completed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">RunWorkerCompletedEventArgs instance</param>
        public void AddCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The add workflow's completion step uses the same close, after-step and clear-busy
            // order as the other completed handlers.
            try
            {
                ProgressWindowHelper.Close();
                AddAfter();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
            finally
            {
                ProgressWindowHelper.ClearBusyStatus();
            }
        }

        /// <summary>
        /// Add Worker
        /// </summary>
        public void AddDoWork(object sender, DoWorkEventArgs e)
        {
			// The string cast runs outside the try, as in RefreshDoWork; AddBefore exceptions are
			// logged so the completed handler still runs.
			var macAddr = (string)InputParams[0];
            try
            {
                AddBefore();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
        }

        public string GetTabControlErrMsg(List<int> list, bool isDelete, int tabId = 0)
        {
            var msg = string.Empty;
            // A null or empty list returns an empty string with no prefix.
            if (list != null && list.Count > 0)
            {                
                msg += CommonFunc.GetLanguageStr(isDelete ? 60568 : 60536);

                var currentCellName = CommonFunc.GetLanguageStr(GetTabControlErrMsgId(tabId));
                const string m_Separator = "、";
                foreach (var item in list)
                {
                    // Each number is added as a space, the cell name, the number and the
                    // separator. For list {1, 3} and cell name "Area" this gives prefix + " Area1、
                    // Area3、".
                    msg += ' ' + currentCellName + item + m_Separator;
                }

                // Truncating at the last separator removes only the trailing one, so the example
                // ends as prefix + " Area1、 Area3".
                msg = msg.Remove(msg.LastIndexOf(m_Separator));
            }

            return msg;
        }

        /// <summary>
        /// Asynchronous operation Completed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">RunWorkerCompletedEventArgs instance</param>
        public void DetectionAreaClearCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Completion for the detection-area clear worker, using the same close, after-step
                // and clear-busy sequence.
                ProgressWindowHelper.Close();
                DetectionAreaClearAfter();

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
            finally
            {
                ProgressWindowHelper.ClearBusyStatus();
            }
        }

        /// <summary>
        /// Asynchronous operation
        /// </summary>
        public void DetectionAreaClearDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on the worker thread. Exceptions are logged so the completed handler still
                // closes the window.
                DetectionAreaClearBefore();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
        }

        public void DetectionAreaClear(object param)
        {
            // When NeedShowProgressWindow returns false, nothing is stored or run at all.
            if (NeedShowProgressWindow())
            {
                // The parameters are stored before the window opens, so the worker can read them.
                ProgressDoWorkerInputParams(param);
                ProgressWindowHelper.ShowProgressWindowOpened(
                    DetectionAreaClearDoWork,
                    DetectionAreaClearCompleted,
                    GetEnlargeThumbnailViewMode(),
                    CommonFunc.GetLanguageStr(60560),
                    true);
            }
        }
        /// <summary>
        /// Delete operation completed
        /// Finishing process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DeleteCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Delete completion: closes the progress window, runs DeleteAfter, and always
                // clears the busy status.
                ProgressWindowHelper.Close();
                DeleteAfter();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
            finally
            {
                ProgressWindowHelper.ClearBusyStatus();
            }
        }

        /// <summary>
        /// Delete operation execution
        /// Asynchronous operation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DeleteDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Delete runs on the worker thread; exceptions are logged so DeleteCompleted still
                // runs.
                DeleteBefore();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
        }

        // HttpWeb Failed Error Code Check
        public bool IsErrorCode(string errorCode)
        {
            // A null or empty code gives false.
            if (string.IsNullOrEmpty(errorCode))
            {
                return false;
            }

            // Only codes that start with "-2" and end in 239, 799 or 900 are excluded. For
            // example, "-2239" gives false, while "-2100" and "200" both give true.
            if (errorCode.StartsWith("-2"))
            {
                if (errorCode.EndsWith("239") || errorCode.EndsWith("799") || errorCode.EndsWith("900"))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Stop Ps API Thread
        /// </summary>
        public bool StopPsAPI()
        {
            LogHelper.WriteLogFuncIn();

            // Invoke is synchronous, so the flag is set on the UI thread before this method
            // returns. Setting false before true makes the final assignment a change from false to
            // true even if the flag was already true.
            Application.Current.Dispatcher.Invoke(() =>
            {
                GetEnlargeThumbnailViewMode().StopLivePlay = false;
                GetEnlargeThumbnailViewMode().StopLivePlay = true;
            });

            LogHelper.WriteLogFuncOut();

            return true;
        }

        /// <summary>
        /// GetErrorMsg
        /// </summary>
        public string GetErrorMsg(string httpRes, ref bool isSuccess)
        {
            string errMsg;
            // With a valid response code, the message follows the caller's isSuccess. Otherwise
            // the message comes from the HTTP status text and isSuccess is forced to false.
            if (HttpHelper.IsResponseCode(httpRes))
            {
                if (isSuccess)
                {
                    errMsg = CommonFunc.GetLanguageStr(60905);
                }
                else
                {
                    errMsg = CommonFunc.GetLanguageStr(60906);
                }
            }
            else
            {
                errMsg = CommonFunc.GetErrorMsg<HttpStatusCodeT>(httpRes);
                isSuccess = false;
            }

            return errMsg;
        }

        /// <summary>
        /// GetDelErrorMsg
        /// </summary>
        public string GetDelErrorMsg(string httpRes, ref bool isSuccess)
        {
            string errMsg;
            // Same decision as GetErrorMsg, but with the delete-specific message ids.
            if (HttpHelper.IsResponseCode(httpRes))
            {
                if (isSuccess)
                {
                    errMsg = CommonFunc.GetLanguageStr(60912);
                }
                else
                {
                    errMsg = CommonFunc.GetLanguageStr(60911);
                }
            }
            else
            {
                errMsg = CommonFunc.GetErrorMsg<HttpStatusCodeT>(httpRes);
                isSuccess = false;
            }

            return errMsg;
        }

        /// <summary>
        /// Get JsonValue
        /// </summary>
        /// <param name="jsonDetailObj"></param>
        /// <param name="field"></param>
        /// <returns>Value</returns>
        public AI_VMDAreaJsonData GetJsonValue(Dictionary<string, AI_VMDAreaJsonData> jsonDetailObj, string field)
        {
            // A fresh default instance is returned when the key is missing. A null dictionary or
            // field throws inside the try and also returns the default after logging.
            AI_VMDAreaJsonData model = new AI_VMDAreaJsonData();

            try
            {
                if (jsonDetailObj.ContainsKey(field))
                {
                    model = jsonDetailObj[field];
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }

            return model;
        }

        /// <summary>
        ///  Start Camera Alarm Process 
        /// </summary>
        public void StartCameraAlarmProcess()
        {
            // The thread is kept on the shared enlarge view model so ExitCameraAlarmProcess can
            // abort it later.
            GetEnlargeThumbnailViewMode().AlarmThread = new Thread(() =>
            {
                if (EnlargeThumbnailViewModel.CameraAlarmProcess == null)
                {
                    EnlargeThumbnailViewModel.CameraAlarmProcess = new Dictionary<string, CameraAlarmProcess>();
                }

                // At most one alarm process exists per MAC address. If one is already registered,
                // the thread adds nothing and ends.
                if (!EnlargeThumbnailViewModel.CameraAlarmProcess.ContainsKey(GetMacAddress()))
                {
                    EnlargeThumbnailViewModel.CameraAlarmProcess.Add(GetMacAddress(), new CameraAlarmProcess());
                    EnlargeThumbnailViewModel.CameraAlarmProcess[GetMacAddress()].IsClose = false;
                    EnlargeThumbnailViewModel.CameraAlarmProcess[GetMacAddress()].BeginGetResponse(GetMacAddress(), "format=3&mode=monitor&alm_mask=1&interval=15", GetEnlargeThumbnailViewMode());
                }
            });

            // As a background thread it does not keep the application alive at exit.
            GetEnlargeThumbnailViewMode().AlarmThread.IsBackground = true;
            GetEnlargeThumbnailViewMode().AlarmThread.Start();
        }

        /// <summary>
        /// Exit Camera Alarm Process 
        /// </summary>
        public void ExitCameraAlarmProcess()
        {
            // The listener is only closed when both the request and the dictionary exist. Its
            // entry stays in the dictionary, so a later StartCameraAlarmProcess for the same MAC
            // adds nothing new.
            if (GetEnlargeThumbnailViewMode().AlarmHttpWebRequest != null && EnlargeThumbnailViewModel.CameraAlarmProcess != null)
            {
                if (EnlargeThumbnailViewModel.CameraAlarmProcess.ContainsKey(GetMacAddress()))
                {
                    EnlargeThumbnailViewModel.CameraAlarmProcess[GetMacAddress()].IsClose = true;
                    EnlargeThumbnailViewModel.CameraAlarmProcess[GetMacAddress()].EndGetResponse();
                }
            }

            if (GetEnlargeThumbnailViewMode().AlarmThread != null)
            {
                // The thread reference is cleared after the abort, so a second call skips this
                // block.
                GetEnlargeThumbnailViewMode().AlarmThread.Abort();
                GetEnlargeThumbnailViewMode().AlarmThread = null;
            }
        }

        /// <summary>
        /// Reload Data
        /// </summary>
        public async Task RefreshPageData()
        {
            var window = GetEnlargeThumbnailViewMode().EnlargeWindow;

            // The progress window opens on the calling thread before the work is moved off it.
            ProgressWindowHelper.OpenProcessWindow(
                GetEnlargeThumbnailViewMode(),
                window,
                CommonFunc.GetLanguageStr(60560));
            
            // RefreshPageDataBefore runs on the thread pool. Awaiting it keeps the caller's thread
            // free, and execution resumes on the captured context afterward.
            await Task.Run(() =>
            {
                try
                {
                    RefreshPageDataBefore();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex, string.Empty);
                }
            });

            ProgressWindowHelper.CloseProcessWindow();

            // HttpRes is read after the worker finishes. The page is rebuilt only when it holds a
            // success response code.
            if (HttpHelper.IsResponseCode(HttpRes))
            {
                RefreshPageDataAfter();
            }
        }

        /// <summary>
        /// Open CGI Demo URL
        /// </summary>
        /// <param name="obj">obj</param>
        public void ShowCGIDemoByURL(object obj)
        {
            var camera_info_model = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(GetMacAddress());

            try
            {
                var sb = new StringBuilder();
                // The scheme follows the camera's HTTPS state, and its IP address and HTTP port
                // complete the authority before the CGI path and data type are added.
                sb.Append(camera_info_model.HttpsState ? "https://" : "http://");
                sb.Append(camera_info_model.IpAddress);
                sb.Append(":");
                sb.Append(camera_info_model.HttpPort);
                sb.Append(string.Format("/cgi-bin/adam.cgi?methodName=sendDataToAdamApplication&appName=iVmdApp&s_appDataType={0}&s_appData=", GetCgiDemoDataType()));

                var url = sb.ToString();
                // When CoopBrowser is 1 the URL opens in iexplore.exe; otherwise it goes to the
                // system's default handler.
                if (camera_info_model.OptionDataClass.CoopBrowser == 1)
                {
                    Process.Start("iexplore.exe", url);
                }
                else
                {
                    Process.Start(url);
                }

            }
            catch
            {
                // Any failure, including a null camera model, is swallowed without logging.
                return;
            }
        }

        /// <summary>
        /// Clear All Element Error Msg
        /// </summary>
        public void ClearAllElementErrMsg(List<CgiParamModel> setToCameraCgiParamModelList)
        {
            foreach (var item in setToCameraCgiParamModelList)
            {
                // Passing true collapses each element's error grid.
                ResetShowErrMessage(item, true);
            }
        }

        /// <summary>
        /// Camera Alarm Dictionary by Model
        /// </summary>
        public void ShowCameraAlarmLamp(Dictionary<CameraChannelNoT, bool> alarmDic)
        {
            var camera_info_model = CameraInfoModelMgr.Instance.GetCameraModelInfo();

            // Only multi-camera models ask the image mode; every other model is treated as
            // panorama-or-quad.
            bool isPane_Or_Quad = camera_info_model.IsNextMultiCamera() ? ImageModeInfoMgrBase.Instance.IsPanoramaOrQuadMode() : true;
            CameraChannelNoT nowCameraChannelNoT = camera_info_model.CameraChannelNo;

            // index++ steps the underlying enum value, so the loop covers every value from
            // Channel1 through Channel4.
            for (CameraChannelNoT index = CameraChannelNoT.Channel1; index <= CameraChannelNoT.Channel4; index++)
            {
                // The lamp is set only for the current channel. For example, with alarmDic
                // {Channel2: true}, the lamp is set when the current channel is Channel2 and not
                // when it is Channel1.
                if (alarmDic.ContainsKey(index) && alarmDic[index] == true && index == nowCameraChannelNoT)
                {
                    GetEnlargeThumbnailViewMode().SetCameraAlarmLamp(isPane_Or_Quad, nowCameraChannelNoT);
                }
            }
        }


        #region public Method
        private void ClosedEvent(object obj)
        {
            if (this.EnlargeThumbnailViewModel != null)
            {
                // Popup view models are keyed by this instance's hash code, so closing removes
                // this page's own entry.
                if (this.EnlargeThumbnailViewModel.PopupViewModelDic.ContainsKey(this.GetHashCode()))
                {
                    this.EnlargeThumbnailViewModel.PopupViewModelDic.Remove(this.GetHashCode());
                }
            }

            ClosedProcessByPage();

            // AP won't release memory, even closed
            GC.Collect();
            // Waiting for finalizers and then collecting again also reclaims objects whose
            // finalizers ran after the first collection.
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
        #endregion

        /// <summary>
        /// GetEnlargeThumbnailViewMode
        /// </summary>
        /// <returns></returns>
        public EnlargeThumbnailViewModel GetEnlargeThumbnailViewMode()
        {
            // Returns the linked enlarge view model, or this instance when it is itself one, or
            // null when neither applies. Most callers here use the result without a null check.
            return this.EnlargeThumbnailViewModel ?? this as EnlargeThumbnailViewModel;
        }

        /// <summary>
        /// UnLoaded event
        /// </summary>
        /// <param name="obj">obj</param>
        public void UnloadedEvent(object obj)
        {
            ParamObj = obj;
            // Page threads are shut down synchronously before the unload workers start behind the
            // progress window.
            UnLoadedProcessCloseThread(obj);
            ProgressWindowHelper.ShowProgressWindowOpened(
                UnLoadedProcessDoWork,
                UnLoadedProcessCompleted,
                GetEnlargeThumbnailViewMode(),
                CommonFunc.GetLanguageStr(60560),
                true);

            GetEnlargeThumbnailViewMode().DepthSettingDrawCanvasVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Load event
        /// </summary>
        /// <param name="obj">obj</param>
        public void LoadedEvent(object obj)
        {
            // The loaded flag is reset first, so code running during the load sees the page as not
            // yet loaded.
            m_IsLoaded = false;

            // Controls stay hidden until the load completes; the Hidden branch of
            // SetEnlargeControlVisibility hides them.
            SetEnlargeControlVisibility(Visibility.Hidden);
            ParamObj = obj;
            SetWindowRange(obj);
            InitLanguageByPage();

            // Start App
            if (IsAppStart())
            {
                // At application start the initialization runs synchronously on this thread,
                // without the progress window used after switching pages.
                AppStartLoadProcess(obj);
            }
            else
            {
                // After switching interface 
                ProgressWindowHelper.ShowProgressWindowOpened(
                    InitCameraInfoProgressDoWork,
                    InitCameraInfoProgressCompleted,
                    GetEnlargeThumbnailViewMode(),
                    CommonFunc.GetLanguageStr(60560),
                    true);
            }
        }

        protected virtual void AppStartLoadProcess(object obj)
        {
            // Both worker methods are called directly with null sender and args, so they must not
            // depend on those arguments.
            InitCameraInfoProgressDoWork(null, null);
            InitCameraInfoProgressCompleted(null, null);
        }

        private void SetEnlargeControlVisibility(Visibility visibility = Visibility.Visible)
        {
            var enlargeViewModel = GetEnlargeThumbnailViewMode();
            if (enlargeViewModel != null)
            {
                // Only Hidden takes this branch. Visible or Collapsed goes to the overload that
                // takes the view model, which is a different method, not a recursive call.
                if (visibility == Visibility.Hidden)
                {
                    if (ShouldHideSettingPage())
                    {
                        // The settings page is hidden only when the page allows it, while the AI
                        // alarm area is always hidden.
                        enlargeViewModel.SettingPageVisibity = Visibility.Hidden;
                    }
                    
                    enlargeViewModel.AiAlarmVisibility = Visibility.Hidden;
                }
                else
                {
                    SetEnlargeControlVisibility(enlargeViewModel);
                }
            }
        }

        protected virtual bool ShouldHideSettingPage()
        {
            // Returns true by default, so the settings page is hidden during load. Derived pages
            // override this to keep it visible.
            return true;
        }
    }
}
