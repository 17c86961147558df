/*
 * Manages per-camera HTTP polling threads kept in static dictionaries keyed by MAC plus a key
 * string. StartThreadByArea builds a thread and registers it in DrawThread and Works without
 * starting it. RunThread later starts it by key suffix, and CloseThread stops and removes it. The
 * loop posts once a second unless paused; StopThread pauses it by setting ContinueFlag and waiting
 * for ResultFlag, and RestartThread clears the pause. Pause, resume and close act on Works[0], and
 * StopThread and RestartThread only act after SetLongLink has recorded the key.
 */
using Lorvolin.Bus.AdminConsole.Common.ExtensionMethods;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Message;
using Lorvolin.Bus.AdminConsole.RenneVel.View;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    public class ThreadHelper
    {
        /// <summary>
        /// Motion Detection Area Setting - draw thread.
        /// </summary>
        private static Dictionary<string, Thread> drawThread = new Dictionary<string, Thread>();

        /// <summary>
        /// Thread State contain.
        /// </summary>
        private static Dictionary<string, bool> threadFlag = new Dictionary<string, bool>();

        /// <summary>
        /// Motion Detection Area Setting - draw thread - VMD Area Info.
        /// </summary>
        private static Dictionary<string, int[]> vmdArea = new Dictionary<string, int[]>();

        /// <summary>
        /// Static error-code table exposed through ErrorCodeList.
        /// </summary>
        private static Dictionary<string, string> errorCodeList = new Dictionary<string, string>();

        /// <summary>
        /// Send Data Queue
        /// </summary>
        private static Dictionary<string, Queue<object[]>> sendData = new Dictionary<string, Queue<object[]>>();

        /// <summary>
        /// copy from drawThread fo ability to restore thread.
        /// </summary>
        public static List<ThreadWorkItem> Works = new List<ThreadWorkItem>();
        /// <summary>
        /// Motion detect area setting draw thread.
        /// </summary>
        private static Dictionary<string, Thread> DrawThread
        {
            get { return drawThread; }
            set { drawThread = value; }
        }

        public static Dictionary<string, bool> ThreadFlag
        {
            get { return threadFlag; }
            set { threadFlag = value; }
        }

        public static Dictionary<string, int[]> VmdArea
        {
            get { return vmdArea; }
            set { vmdArea = value; }
        }

        public static string GetKey()
        {
            return _key;
        }

        public static Dictionary<string, string> ErrorCodeList
        {
            get { return errorCodeList; }
            set { errorCodeList = value; }
        }

        public static Dictionary<string, Queue<object[]>> SendData
        {
            get { return sendData; }
            set { sendData = value; }
        }

        public static bool IsSetting { get; set; }

        private static bool _hasLongLink = false;

        private static string _key = string.Empty;

        /// <summary>
        /// Records the key suffix of the polling thread; StopThread and RestartThread act only
        /// after this has been called.
        /// </summary>
        public static void SetLongLink(string strLongLinkType)
        {
            _hasLongLink = true;
            _key = strLongLinkType;
        }

        /// <summary>
        /// Turns pause and resume into no-ops until SetLongLink is called again.
        /// </summary>
        public static void ClearLongLink()
        {
            _hasLongLink = false;
            _key = string.Empty;
        }

        /// <summary>
        /// when setting state disable, thread will be returned. because event poll has many threads.
        /// </summary>
        public static void StopThread()
        {
            // ContinueFlag true makes the loop skip its request. The wait polls every 100 ms until
            // the loop reports no request in flight, giving up after 30 rounds (3 s) and logging
            // each wait.
            if (_hasLongLink && GetRunningThread(_key) != null)
            {
                Works[0].ContinueFlag = true;
                int idle = 0;
                while (!Works[0].ResultFlag)
                {
                    System.Threading.Thread.Sleep(100);
                    idle++;
                    if (idle == 30)
                    {
                        LogHelper.WriteLogInfo("StopThread Wait 3s Break");
                        break;
                    }
                    LogHelper.WriteLogInfo("StopThread WaitTime(ms):" + (idle * 100).ToString());
                }
            }
        }

        /// <summary>
        /// Clears the pause on Works[0], so the next loop pass posts again.
        /// </summary>
        public static void RestartThread()
        {
            if (_hasLongLink && GetRunningThread(_key) != null)
            {
                Works[0].ContinueFlag = false;
            }
        }
        /// <summary>
        /// Clears the run flag, aborts the thread registered under mac + key, and removes it from
        /// DrawThread and from index 0 of Works. It also clears the long link. Exceptions are
        /// logged, not thrown.
        /// </summary>
        public static void CloseThread(string mac, string key)
        {
            try
            {
                if (DrawThread.ContainsKey(mac + key))
                {
                    Thread _thread = DrawThread[mac + key];

                    ThreadFlag[mac + key] = false;

                    _thread.Abort();

                    Works.RemoveAt(0);

                    DrawThread.Remove(mac + key);

                    ClearLongLink();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Keeps the text between the last "(" and the last ")" after it, or the whole string if
        /// there are no parentheses. It then fills up to 8 ints from the comma-separated parts,
        /// with 0 as the fallback argument to ToTypeDef. Input without a comma gives all zeros, and
        /// missing positions stay 0. For example, "x(1,2,3)" gives "1,2,3", then 1,2,3,0,0,0,0,0 if
        /// each part converts.
        /// </summary>
        private static int[] StringToArray(string val)
        {
            // vmdarea=56.000291,45.000000,28.000145,18.000000,0.024421,0.024421,200.000000,200.000000
            int[] result = new int[8];

            string areavalue = string.Empty;

            int index = 0;

            if (!string.IsNullOrEmpty(val))
            {
                areavalue = System.Text.RegularExpressions.Regex.Replace(val, @"(.*\()(.*)(\).*)", "$2").Trim();

                if (!string.IsNullOrEmpty(areavalue) && areavalue.Contains(","))
                {
                    foreach (var item in areavalue.Split(','))
                    {
                        if (index >= result.Length)
                        {
                            break;
                        }
                        result[index++] = item.ToTypeDef<int>(0);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the first registered thread whose key ends with the given suffix. For example,
        /// mac "m1" and key "Area" are stored as "m1Area" and found with "Area". It returns null
        /// when nothing matches.
        /// </summary>
        public static Thread GetRunningThread(string key)
        {
            Thread result = null;
            if (DrawThread != null)
            {
                string newkey = DrawThread.Keys.FirstOrDefault(item => item.EndsWith(key));
                if (!string.IsNullOrEmpty(newkey))
                {
                    result = DrawThread[newkey];
                }
            }

            return result;
        }

        public static void RunThread(string key)
        {
            try
            {
                Thread _thread = GetRunningThread(key);
                // Only an unstarted thread is started, so repeated calls are harmless; as a
                // background thread it does not keep the process alive.
                if (_thread != null && (_thread.ThreadState & ThreadState.Unstarted) != 0)
                {
                    _thread.IsBackground = true;
                    _thread.Start();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Registers, but does not start, a polling thread for mac + key. The parameter dictionary
        /// is captured by the loop and changed between iterations. The run flag is set true before
        /// the thread exists, so the loop enters at once after RunThread.
        /// </summary>
        public static void StartThreadByArea(string mac, string url,
            Dictionary<string, string> parameter, Type vm, string key, bool isDrawGraphics = false)
        {
            try
            {
                if (!ThreadFlag.ContainsKey(mac + key))
                {
                    ThreadFlag.Add(mac + key, true);
                }
                else
                {
                    ThreadFlag[mac + key] = true;
                }

                if (parameter == null)
                    parameter = new Dictionary<string, string>();

                object[] par = null;

                Thread _thread = null;
                _thread = new System.Threading.Thread(() =>
                {
                    // Each pass marks a request in flight, posts only when not paused, then marks
                    // it done and sleeps 1 s; setting ThreadFlag false ends the loop.
                    while (ThreadFlag[mac + key])
                    {
                        Works[0].ResultFlag = false;

                        if (!Works[0].ContinueFlag)
                        {
                            if (vm == typeof(SettingPage_MotionDetectionArea) && !parameter.ContainsKey("HTML_KEY"))
                            {
                                parameter.Add("HTML_KEY", "sVmdRpt".ToLower());
                            }
                            else if (isDrawGraphics)
                            {
                                // Peeks at the oldest queued pair for this mac + key without
                                // removing it, and replaces all parameters with that single
                                // name/value pair.
                                if (SendData != null && SendData.ContainsKey(mac + key) && SendData[mac + key].Count > 0)
                                {
                                    parameter.Clear();
                                    par = (SendData[mac + key]).ToArray()[0];
                                    if (par != null && par.Length > 1)
                                    {
                                        parameter.Add(par[0].ToString(), par[1].ToString());
                                    }
                                }
                            }


                            string[] strResult = HttpHelper.HttpPost(mac, url, parameter, null, "", "");
                            Works[0].ResultFlag = true;

                            #region While
                            // On a failed response, waits in 1 s steps until the camera's alarm
                            // process closes. Whenever the camera answers a ping, it re-posts:
                            // success resumes polling, and failure aborts this thread.
                            if (!HttpHelper.IsResponseCode(strResult[0]))
                            {
                                // wait until the alarm process closes or the camera answers again.
                                while (!EnlargeThumbnailViewModel.CameraAlarmProcess[mac].IsClose)
                                {
                                    System.Threading.Thread.Sleep(1000);
                                    if (HttpHelper.PingIpaddress(CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(mac).IpAddress))
                                    {
                                        strResult = HttpHelper.HttpPost(mac, url, parameter, null, "", "");
                                        if (HttpHelper.IsResponseCode(strResult[0]))
                                        {
                                            break;
                                        }
                                        _thread.Abort();
                                        return;
                                    }
                                }
                                // Goes back to the loop head, skipping the trailing sleep;
                                // ResultFlag is already true from the first post.
                                continue;
                            }
                            #endregion While
                            else
                            {
                                if (vm == typeof(SettingPage_MotionDetectionArea) && !parameter.ContainsKey("HTML_KEY"))
                                {
                                    if (VmdArea.ContainsKey(mac))
                                    {
                                        // Replaces or adds the 8-value area parsed from the
                                        // response body.
                                        VmdArea[mac] = StringToArray(strResult[1]);
                                    }
                                    else
                                    {
                                        VmdArea.Add(mac, StringToArray(strResult[1]));
                                    }
                                }
                            }
                        }
                        Works[0].ResultFlag = true;
                        Thread.Sleep(1000);
                    }
                    _thread.Abort();
                });

                // Named with the bare key, while DrawThread stores it under mac + key.
                _thread.Name = key;

                ThreadWorkItem Work0 = new ThreadWorkItem()
                {
                    ContinueFlag = false,
                    Thread = _thread,
                    ThreadManagerId = _thread.ManagedThreadId,
                    ThreadName = _thread.Name,
                };

                Works.Add(Work0);

                // A second registration for the same mac + key throws here and is only logged,
                // after the work item has already been added to Works.
                DrawThread.Add(mac + key, _thread);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }
    }

    /// <summary>
    /// Shared pause handshake for one polling thread. ContinueFlag true means paused, and
    /// ResultFlag true means no request is in flight.
    /// </summary>
    public class ThreadWorkItem
    {
        public int ThreadManagerId { get; set; }
        public Thread Thread { get; set; }
        public string ThreadName { get; set; }
        public bool ContinueFlag { get; set; }
        public bool ResultFlag { get; set; }
        public System.Threading.ManualResetEvent ManualResetEvent { get; set; }
    }
}
