/*
 * Watches a camera's alarm state over a long-lived HTTP response and keeps a per-MAC alarm record
 * up to date. BeginGetResponse records the MAC, starts a background ping watcher, sends an
 * asynchronous request to the camera's get_io2 CGI and then blocks its caller on the view model's
 * AlarmAllDone event. RespCallback opens the response stream, and ReadCallBack keeps reading
 * 1024-byte chunks, passing lines that report an active alarm to SetCameraAlarmData and then
 * calling ShowCameraAlarmLamp. The static EnlargeThumbnailViewModel.CameraAlarmProcess registry,
 * keyed by MAC, gates everything: the watcher, the read chain and Restart stop once the entry is
 * gone or marked IsClose, and EndGetResponse does exactly that before releasing the waiter. When a
 * failed ping is followed by a successful one, the watcher calls Restart, which opens a new
 * request through BeginGetResponse.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// One instance serves one camera MAC at a time; its fields are written from the calling
    /// thread, the watcher thread and the thread-pool I/O callbacks.
    /// </summary>
    public class CameraAlarmProcess
    {
        private byte[] BufferRead { get; set; }
        /// <summary>
        /// Key into both the registry and CameraAlarmData.Instance; set by BeginGetResponse, so
        /// every other method assumes that call has already happened.
        /// </summary>
        private string MacAddress { get; set; }
        /// <summary>
        /// View model that owns AlarmAllDone and supplies the current view model for drawing lamps;
        /// assigned only after the watcher thread has been started.
        /// </summary>
        private EnlargeThumbnailViewModel ViewMode { get; set; }
        private IAsyncResult result { get; set; }
        private IAsyncResult asyncRes { get; set; }
        private IAsyncResult asynchronousResult { get; set; }
        /// <summary>
        /// Overwritten by each callback, so these always refer to the most recent read.
        /// </summary>
        private RequestState requestState { get; set; }
        private Stream responseStream { get; set; }
        private HttpWebRequest httpWebRequest { get; set; }
        /// <summary>
        /// Watcher thread from the latest BeginGetResponse; a restart replaces it with a new
        /// thread.
        /// </summary>
        private Thread AlarmThread = null;

        /// <summary>
        /// Read on the instance stored in the registry; setting it to true ends the watcher loop,
        /// stops ReadCallBack from issuing further reads and makes Restart drop the entry.
        /// </summary>
        public bool IsClose { get; set; }
        private string[] CameraName { get; set; }
        /// <summary>
        /// Starts true, so a first successful ping does not restart; only a success that follows a
        /// failure does.
        /// </summary>
        private bool IsPingOk = true;

        public CameraAlarmProcess()
        {
            // Labels at indexes 0 to 3 belong to channels 1 to 4 and are appended to alarm_object
            // values.
            CameraName = new string[] { "(カメラ1)", "(カメラ2)", "(カメラ3)", "(カメラ4)" };
        }

        /// <summary>
        /// 停止接受数据
        /// </summary>
        public void EndGetResponse()
        {
            try
            {
                // Flags the registered instance as closed and removes it; either condition ends
                // the watcher loop and makes ReadCallBack return without reading again.
                if (EnlargeThumbnailViewModel.CameraAlarmProcess.ContainsKey(MacAddress))
                {
                    EnlargeThumbnailViewModel.CameraAlarmProcess[MacAddress].IsClose = true;
                    EnlargeThumbnailViewModel.CameraAlarmProcess.Remove(MacAddress);
                }

                // Releases the caller blocked in BeginGetResponse; if BeginGetResponse never ran,
                // ViewMode is null, and the exception is logged before the thread is touched.
                ViewMode.AlarmAllDone.Set();

                AlarmThread.Abort();
                AlarmThread = null;
            }
            catch (Exception ex)
            {

                LogHelper.WriteLog(ex, "");
            }
        }
        /// <summary>
        /// 关闭响应流
        /// </summary>
        private void CloseCallBack()
        {
            responseStream.EndRead(asyncRes);
            responseStream.Close();
            responseStream.Dispose();
            responseStream = null;
            requestState.response.Close();
            requestState.response.Dispose();
            requestState.response = null;
        }

        /// <summary>
        /// 启动接收数据
        /// </summary>
        public void BeginGetResponse(string mac, string io2Parameter, EnlargeThumbnailViewModel viewMode)
        {
            CameraInfoModel cameraInfo = null;
            try
            {
                // If no camera matches, the URL build below throws and is logged, and the watcher
                // thread exits through its own catch at its first ping.
                cameraInfo = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(mac);

                MacAddress = mac;
                AlarmThread = null;
                AlarmThread = new Thread(() =>
                    {
                        try
                        {
                            while (true)
                            {
                                // The outer loop runs at most once because of the break below; the
                                // MAC must already be registered when the thread starts, otherwise
                                // the watcher ends at once.
                                if (EnlargeThumbnailViewModel.CameraAlarmProcess == null || !EnlargeThumbnailViewModel.CameraAlarmProcess.ContainsKey(MacAddress))
                                {
                                    break;
                                }

                                while (EnlargeThumbnailViewModel.CameraAlarmProcess.ContainsKey(MacAddress) && !EnlargeThumbnailViewModel.CameraAlarmProcess[MacAddress].IsClose)
                                {
                                    // Pings once per second. Example: ok, fail, fail, ok sets
                                    // IsPingOk false at second 2 and calls Restart at second 4.
                                    Thread.Sleep(1000);

                                    if (HttpHelper.PingIpaddress(cameraInfo.IpAddress))
                                    {
                                        if (!IsPingOk)
                                        {
                                            IsPingOk = true;

                                            // While a restart is still waiting for data, further
                                            // recoveries do not start another one.
                                            if (!IsRestarting)
                                            {
                                                Restart();
                                            }

                                        }
                                    }
                                    else
                                    {
                                        IsPingOk = false;
                                    }
                                }

                                // Reached once the entry is removed or closed, which ends the
                                // thread.
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex, "");
                        }
                    }
                );
                // A newly created thread is Unstarted, so this check passes; the registry check
                // below decides whether to start it.
                if (!(AlarmThread.ThreadState.Equals(ThreadState.Running)))
                {
                    // Starts unless the MAC is registered and already closed; an unregistered MAC
                    // still starts the thread, which exits at its first check.
                    if (!EnlargeThumbnailViewModel.CameraAlarmProcess.ContainsKey(MacAddress) || !EnlargeThumbnailViewModel.CameraAlarmProcess[MacAddress].IsClose)
                    {
                        AlarmThread.IsBackground = true;
                        AlarmThread.Start();
                    }
                }

                ViewMode = viewMode;
                if (ViewMode.AlarmAllDone != null)
                {
                    // Releases any caller still waiting on the previous event, for example the
                    // original call when Restart opens a new session.
                    ViewMode.AlarmAllDone.Set();
                }
                // Each session gets a fresh unsignaled event, which RequestState.allDone also
                // holds, so the callbacks and EndGetResponse signal the same object.
                ViewMode.AlarmAllDone = new ManualResetEvent(false);

                //HttpWebRequestを作成
                StringBuilder sbUrl = new StringBuilder();
                // The result is NetworkTP + IpAddress + ":" + HttpPort + "//cgi-bin/get_io2?" +
                // io2Parameter, e.g. "<NetworkTP><ip>:<port>//cgi-bin/get_io2?<io2Parameter>".
                sbUrl.Append(cameraInfo.NetworkTP);
                sbUrl.Append(cameraInfo.IpAddress);
                sbUrl.Append(":");
                sbUrl.Append(cameraInfo.HttpPort);
                sbUrl.Append("/");
                sbUrl.Append("/cgi-bin/");
                sbUrl.Append("get_io2?");
                sbUrl.Append(io2Parameter);

                viewMode.AlarmHttpWebRequest =
                    (HttpWebRequest)WebRequest.Create(sbUrl.ToString());
                //ユーザ名とパスワードを取得
                viewMode.AlarmHttpWebRequest.Credentials = new NetworkCredential(cameraInfo.UserName, cameraInfo.Password);
                viewMode.AlarmHttpWebRequest.ProtocolVersion = Version.Parse("1.0");
                // Carries the request and the wait event into RespCallback and ReadCallBack.
                RequestState data = new RequestState();
                data.request = viewMode.AlarmHttpWebRequest;
                data.allDone = ViewMode.AlarmAllDone;
                result = (IAsyncResult)viewMode.AlarmHttpWebRequest.BeginGetResponse(new AsyncCallback(this.RespCallback), data);
                ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, new WaitOrTimerCallback(this.TimeoutCallback), viewMode.AlarmHttpWebRequest, 3000, true);

                // Blocks until the stream ends, a callback fails, EndGetResponse runs or a later
                // BeginGetResponse replaces the event.
                ViewMode.AlarmAllDone.WaitOne();

                // The response is still null if EndGetResponse failed in RespCallback.
                if (data.response != null)
                    data.response.Close();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

        }
        private void TimeoutCallback(object state, bool timedOut)
        {
        }

        /// <summary>
        /// 接收数据
        /// </summary>
        /// <param name="asynchronousResult"></param>
        private void RespCallback(IAsyncResult asynchronousResult)
        {
            try
            {
                // AsyncState is the RequestState built in BeginGetResponse.
                requestState = (RequestState)asynchronousResult.AsyncState;
                httpWebRequest = requestState.request;

                requestState.response = (HttpWebResponse)httpWebRequest.EndGetResponse(asynchronousResult);
                responseStream = requestState.response.GetResponseStream();
                requestState.streamResponse = responseStream;

                // Starts the read chain: up to 1024 bytes into BufferRead, handled by
                // ReadCallBack.
                asyncRes = responseStream.BeginRead(requestState.BufferRead, 0, 1024, new AsyncCallback(ReadCallBack), requestState);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
                // Releases the waiter so BeginGetResponse returns, and clears IsRestarting so the
                // watcher can restart again on the next recovered ping.
                ManualResetEvent allDone = ((RequestState)asynchronousResult.AsyncState).allDone;
                if (allDone != null)
                {
                    allDone.Set();
                }

                IsRestarting = false;
            }
        }
        /// <summary>
        /// Set by Restart before a new request; cleared once data arrives or a callback fails.
        /// </summary>
        private bool IsRestarting = false;
        /// <summary>
        /// 数据读完完成
        /// </summary>
        /// <param name="asyncResult"></param>
        private void ReadCallBack(IAsyncResult asyncResult)
        {
            try
            {
                requestState = (RequestState)asyncResult.AsyncState;


                // Returns without EndRead or a new read, which ends the chain; EndGetResponse is
                // what releases the waiter in this case.
                if (!EnlargeThumbnailViewModel.CameraAlarmProcess.ContainsKey(MacAddress) || EnlargeThumbnailViewModel.CameraAlarmProcess[MacAddress].IsClose)
                {
                    return;
                }

                responseStream = requestState.streamResponse;
                // A result of 0 means the server closed the stream.
                int read = responseStream.EndRead(asyncResult);

                if (read > 0)
                {
                    // Each chunk is parsed on its own, and nothing is carried over between reads.
                    requestState.requestData.Clear();
                    requestState.requestData.Append(Encoding.ASCII.GetString(requestState.BufferRead, 0, read));
                    StringBuilder tmpInfo = new StringBuilder(requestState.requestData.ToString());

                    //メッセージを読み込み尽くされる場合
                    asynchronousResult = responseStream.BeginRead(requestState.BufferRead, 0, 1024, new AsyncCallback(ReadCallBack), requestState);

                    // Data has arrived, so any pending restart counts as complete.
                    IsRestarting = false;
                    // A chunk is examined only if it contains "true" somewhere, ignoring case; a
                    // chunk with only alarm_object or audio_classification lines is skipped.
                    if (tmpInfo != null && tmpInfo.ToString().ToLower().Contains("true"))
                    {
                        // Splits on either '\r' or '\n', so "a=true\r\nb=off" gives "a=true", ""
                        // and "b=off"; only "a=true" passes the test below.
                        string[] arrInfo = tmpInfo.ToString().Split("\r\n".ToCharArray());
                        foreach (var item in arrInfo)
                        {
                            // && binds tighter than ||: a line passes if it contains "true", or if
                            // it names alarm_object or audio_classification and contains neither
                            // "false" nor "none".
                            if (item.ToLower().Contains("true")
                                || item.ToLower().IndexOf("alarm_object") >= 0 && !item.ToLower().Contains("false") && !item.ToLower().Contains("none")
                                || item.ToLower().IndexOf("audio_classification") >= 0 && !item.ToLower().Contains("false") && !item.ToLower().Contains("none")
                                )
                            {
                                SetCameraAlarmData(item.Trim());
                            }
                        }
                        // Runs once per chunk, after every matching line is stored.
                        ShowCameraAlarmLamp();
                    }
                }
                else
                {
                    // End of stream: closes it and releases the waiter; no further read is issued.
                    responseStream.Close();

                    ManualResetEvent allDone = ((RequestState)asyncResult.AsyncState).allDone;
                    if (allDone != null)
                    {
                        allDone.Set();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");

                // Any parse or read error ends the session by releasing the waiter.
                ManualResetEvent allDone = ((RequestState)asyncResult.AsyncState).allDone;
                if (allDone != null)
                {
                    allDone.Set();
                }

                IsRestarting = false;
            }
        }

        /// <summary>
        /// ShowCameraAlarmLamp
        /// </summary>
        private void ShowCameraAlarmLamp()
        {
            try
            {
                // Passes the whole accumulated record for this MAC; if no record exists yet, the
                // lookup throws and is logged.
                CameraAlarmData alarmData = CameraAlarmData.Instance.CameraAlarmDataByMac[MacAddress];
                ViewMode.GetCurrentViewModel().ShowCameraAlarmLamp(alarmData);
            }
            catch (Exception ex)
            {

                LogHelper.WriteLog(ex, "");
            }


        }

        /// <summary>
        /// Keys are matched by substring and the first branch wins, so alarm_object is tested
        /// before object and a key ending in _ch1 or having no suffix falls to Ch1.
        /// </summary>
        private void SetCameraAlarmData(string val)
        {
            if (string.IsNullOrEmpty(val))
            {
                return;
            }

            // arrData[0] is the key and arrData[1] the value; a value containing another '=' is
            // cut at it, and a line without '=' makes any matching branch throw into
            // ReadCallBack's catch.
            string[] arrData = val.Trim().Split("=".ToCharArray());
            Dictionary<string, CameraAlarmData> dicAlarmData = CameraAlarmData.Instance.CameraAlarmDataByMac;

            CameraAlarmData data = null;
            // An unseen MAC gets a new record and an empty local dictionary, so the write-back
            // below takes the Add path.
            if (dicAlarmData == null || dicAlarmData.Count == 0 || !dicAlarmData.ContainsKey(MacAddress))
            {
                dicAlarmData = new Dictionary<string, CameraAlarmData>();
                data = new CameraAlarmData();
            }
            else
            {
                data = dicAlarmData[MacAddress];
            }
            // Terminal values are stored as raw strings, not converted with StringToBool.
            if (arrData[0].ToLower().IndexOf("terminal1") >= 0)
            {
                // [comment]外部入力(デフォルト：OFF) 
                data.Terminal1 = arrData[1];
            }
            else if (arrData[0].ToLower().IndexOf("terminal2") >= 0)
            {
                // [comment]外部出力あり
                data.Terminal2 = arrData[1];
            }
            else if (arrData[0].ToLower().IndexOf("terminal3") >= 0)
            {
                // [comment]外部出力なし
                data.Terminal3 = arrData[1];
            }
            else
            {
                //chanel process
                if (arrData[0].ToLower().IndexOf("motiondetect") >= 0)
                {
                    // [comment]動態検知(デフォルト：OFF) 
                    if (arrData[0].ToLower().IndexOf("motiondetect_ch2") >= 0)
                    {
                        // Example: "motiondetect_ch2=true" sets Ch2 to true; "motiondetect=true"
                        // sets Ch1.
                        data.MotiondetectDic[AcWpfControl.CameraChannelNoT.Ch2] = StringToBool(arrData[1]);
                    }
                    else if (arrData[0].ToLower().IndexOf("motiondetect_ch3") >= 0)
                    {
                        data.MotiondetectDic[AcWpfControl.CameraChannelNoT.Ch3] = StringToBool(arrData[1]);
                    }
                    else if (arrData[0].ToLower().IndexOf("motiondetect_ch4") >= 0)
                    {
                        data.MotiondetectDic[AcWpfControl.CameraChannelNoT.Ch4] = StringToBool(arrData[1]);
                    }
                    else
                    {
                        data.MotiondetectDic[AcWpfControl.CameraChannelNoT.Ch1] = StringToBool(arrData[1]);
                    }
                }
                else if (arrData[0].ToLower().IndexOf("audiodetect") >= 0)
                {
                    // [comment]音声入力(デフォルト：OFF)
                    data.Audiodetect = StringToBool(arrData[1]);
                }
                else if (arrData[0].ToLower().IndexOf("audio_classification") >= 0)
                {
                    // [comment]音声入力(デフォルト：OFF)
                    data.AudioClassification = arrData[1];
                }
                else if (arrData[0].ToLower().IndexOf("command") >= 0)
                {
                    // [comment]HTTP CGIコマンド(デフォルト：OFF)
                    data.Command = StringToBool(arrData[1]);
                }
                else if (arrData[0].ToLower().IndexOf("scenechange") >= 0)
                {
                    // [comment]シーン変化検知(デフォルト：OFF) 
                    if (arrData[0].ToLower().IndexOf("scenechange_ch2") >= 0)
                    {
                        data.ScenechangeDic[AcWpfControl.CameraChannelNoT.Ch2] = StringToBool(arrData[1]);
                    }
                    else if (arrData[0].ToLower().IndexOf("scenechange_ch3") >= 0)
                    {
                        data.ScenechangeDic[AcWpfControl.CameraChannelNoT.Ch3] = StringToBool(arrData[1]);
                    }
                    else if (arrData[0].ToLower().IndexOf("scenechange_ch4") >= 0)
                    {
                        data.ScenechangeDic[AcWpfControl.CameraChannelNoT.Ch4] = StringToBool(arrData[1]);
                    }
                    else
                    {
                        data.ScenechangeDic[AcWpfControl.CameraChannelNoT.Ch1] = StringToBool(arrData[1]);
                    }
                }
                else if (arrData[0].ToLower().IndexOf("intruder") >= 0)
                {
                    // [comment]侵入検知 (デフォルト：OFF) 
                    if (arrData[0].ToLower().IndexOf("intruder_ch2") >= 0)
                    {
                        data.IntruderDic[AcWpfControl.CameraChannelNoT.Ch2] = StringToBool(arrData[1]);
                    }
                    else if (arrData[0].ToLower().IndexOf("intruder_ch3") >= 0)
                    {
                        data.IntruderDic[AcWpfControl.CameraChannelNoT.Ch3] = StringToBool(arrData[1]);
                    }
                    else if (arrData[0].ToLower().IndexOf("intruder_ch4") >= 0)
                    {
                        data.IntruderDic[AcWpfControl.CameraChannelNoT.Ch4] = StringToBool(arrData[1]);
                    }
                    else
                    {
                        data.IntruderDic[AcWpfControl.CameraChannelNoT.Ch1] = StringToBool(arrData[1]);
                    }
                }
                else if (arrData[0].ToLower().IndexOf("loitering") >= 0)
                {
                    // [comment]彷徨検知 (デフォルト：OFF) 
                    if (arrData[0].ToLower().IndexOf("loitering_ch2") >= 0)
                    {
                        data.LoiteringDic[AcWpfControl.CameraChannelNoT.Ch2] = StringToBool(arrData[1]);
                    }
                    else if (arrData[0].ToLower().IndexOf("loitering_ch3") >= 0)
                    {
                        data.LoiteringDic[AcWpfControl.CameraChannelNoT.Ch3] = StringToBool(arrData[1]);
                    }
                    else if (arrData[0].ToLower().IndexOf("loitering_ch4") >= 0)
                    {
                        data.LoiteringDic[AcWpfControl.CameraChannelNoT.Ch4] = StringToBool(arrData[1]);
                    }
                    else
                    {
                        data.LoiteringDic[AcWpfControl.CameraChannelNoT.Ch1] = StringToBool(arrData[1]);
                    }
                }
                else if (arrData[0].ToLower().IndexOf("direction") >= 0)
                {
                    // [comment]方向に入出検知 (デフォルト：OFF)
                    if (arrData[0].ToLower().IndexOf("direction_ch2") >= 0)
                    {
                        data.DirectionDic[AcWpfControl.CameraChannelNoT.Ch2] = StringToBool(arrData[1]);

                    }
                    else if (arrData[0].ToLower().IndexOf("direction_ch3") >= 0)
                    {
                        data.DirectionDic[AcWpfControl.CameraChannelNoT.Ch3] = StringToBool(arrData[1]);

                    }
                    else if (arrData[0].ToLower().IndexOf("direction_ch4") >= 0)
                    {
                        data.DirectionDic[AcWpfControl.CameraChannelNoT.Ch4] = StringToBool(arrData[1]);

                    }
                    else
                    {
                        data.DirectionDic[AcWpfControl.CameraChannelNoT.Ch1] = StringToBool(arrData[1]);
                    }
                }
                else if (arrData[0].ToLower().IndexOf("alarm_object") >= 0)
                {
                    // [comment]出現または消失検知 (デフォルト：OFF, cameraname 1: カメラ1, 2: カメラ2 3:カメラ3 4:カメラ4 ) 
                    string tmpDescription = arrData[1] + CameraName[0];
                    //ch cameraname 
                    if (arrData[0].ToLower().IndexOf("alarm_object_ch2") >= 0)
                    {
                        // Value plus the channel label at index channel minus one;
                        // "alarm_object_ch2=X" stores X followed by CameraName[1].
                        tmpDescription = arrData[1] + CameraName[1];
                        data.AlarmObjectDic[AcWpfControl.CameraChannelNoT.Ch2] = tmpDescription;

                    }
                    else if (arrData[0].ToLower().IndexOf("alarm_object_ch3") >= 0)
                    {
                        tmpDescription = arrData[1] + CameraName[2];
                        data.AlarmObjectDic[AcWpfControl.CameraChannelNoT.Ch3] = tmpDescription;

                    }
                    else if (arrData[0].ToLower().IndexOf("alarm_object_ch4") >= 0)
                    {
                        tmpDescription = arrData[1] + CameraName[3];
                        data.AlarmObjectDic[AcWpfControl.CameraChannelNoT.Ch4] = tmpDescription;

                    }
                    else
                    {
                        tmpDescription = arrData[1] + CameraName[0];
                        data.AlarmObjectDic[AcWpfControl.CameraChannelNoT.Ch1] = tmpDescription;
                    }
                }
                else if (arrData[0].ToLower().IndexOf("object") >= 0)
                {
                    // [comment]物体追加・消失検知(デフォルト：OFF) 
                    data.ObjectValue = StringToBool(arrData[1]);

                }
                else if (arrData[0].ToLower().IndexOf("crossline") >= 0)
                {
                    // [comment]横断検知(デフォルト：OFF)
                    if (arrData[0].ToLower().IndexOf("crossline_ch2") >= 0)
                    {
                        data.CrosslineDic[AcWpfControl.CameraChannelNoT.Ch2] = StringToBool(arrData[1]);

                    }
                    else if (arrData[0].ToLower().IndexOf("crossline_ch3") >= 0)
                    {
                        data.CrosslineDic[AcWpfControl.CameraChannelNoT.Ch3] = StringToBool(arrData[1]);

                    }
                    else if (arrData[0].ToLower().IndexOf("crossline_ch4") >= 0)
                    {
                        data.CrosslineDic[AcWpfControl.CameraChannelNoT.Ch4] = StringToBool(arrData[1]);

                    }
                    else
                    {
                        data.CrosslineDic[AcWpfControl.CameraChannelNoT.Ch1] = StringToBool(arrData[1]);
                    }
                }
                else if (arrData[0].ToLower().IndexOf("sdrec") >= 0)
                {
                    // [comment]SDカード記録中(デフォルト：OFF) 
                    data.Sdrec = StringToBool(arrData[1]);
                }
            }

            // Writes the record into the shared singleton dictionary, replacing or adding the
            // entry for this MAC.
            if (dicAlarmData.ContainsKey(MacAddress))
            {
                CameraAlarmData.Instance.CameraAlarmDataByMac[MacAddress] = data;
            }
            else
            {
                CameraAlarmData.Instance.CameraAlarmDataByMac.Add(MacAddress, data);
            }
        }

        /// <summary>
        /// Only "false" or "none", ignoring case, give false; anything else gives true. For example
        /// "None" gives false, while "off", "0" and "" give true.
        /// </summary>
        private bool StringToBool(string val)
        {
            bool result = false;
            if ("false".Equals(val.ToLower()) || "none".Equals(val.ToLower()))
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 重启监控报警信息
        /// </summary>
        private void Restart()
        {
            // Does nothing for an unregistered MAC and removes a registered but closed one instead
            // of reconnecting.
            if (!EnlargeThumbnailViewModel.CameraAlarmProcess.ContainsKey(MacAddress))
            {
                return;

            }
            if (EnlargeThumbnailViewModel.CameraAlarmProcess[MacAddress].IsClose)
            {
                EnlargeThumbnailViewModel.CameraAlarmProcess.Remove(MacAddress);
                return;
            }
            if (!IsRestarting)
            {
                // Waits a second before reconnecting and sets IsRestarting so the watcher will not
                // queue a second restart.
                Thread.Sleep(1000);
                IsRestarting = true;

                // Runs on the watcher thread, which then blocks in BeginGetResponse while the new
                // call starts a replacement watcher and releases the previous waiter.
                BeginGetResponse(MacAddress, "format=3&mode=monitor&alm_mask=1&interval=15", ViewMode);
            }
        }
    }

    /// <summary>
    /// 类
    /// </summary>
    class RequestState
    {
        // This class stores the state of the request.
        public StringBuilder requestData;
        /// <summary>
        /// Its size matches the 1024-byte count passed to every BeginRead.
        /// </summary>
        public byte[] BufferRead;
        public HttpWebRequest request;
        public HttpWebResponse response;
        public Stream streamResponse;
        /// <summary>
        /// The same event as ViewMode.AlarmAllDone for the session.
        /// </summary>
        public ManualResetEvent allDone;
        /// <summary>
        /// response and allDone stay null until BeginGetResponse and RespCallback fill them.
        /// </summary>
        public RequestState()
        {
            BufferRead = new byte[1024];
            requestData = new StringBuilder();
            request = null;
            streamResponse = null;
        }
    }
}
