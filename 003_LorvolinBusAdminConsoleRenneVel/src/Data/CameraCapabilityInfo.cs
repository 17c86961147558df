/*
 * Fetches a camera's capability tables over HTTP, caches them by MAC address and answers feature
 * questions from them. SetCameraCapabilityInfo has SetCameraCapability fill a two-slot array,
 * stores that array under the MAC, and then rebuilds the shared ElementsMgr lists of modules to
 * disable. Every query goes through GetCameraCapabilityByMac and GetCameraCapability, which look
 * up lower-cased keys and split comma-separated values. An uncached MAC therefore behaves like a
 * camera that reports nothing. Slot 0 holds the main table, and slot 1 holds the table fetched for
 * the later capability kind, which is where the bandwidth min/max limits are read from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Converts;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.AcWpfControl;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    /// <summary>
    /// Single shared instance holding the per-MAC capability cache; reach it through Instance,
    /// since the only instance is created by the static field below.
    /// </summary>
    public class CameraCapabilityInfo
    {
        public static CameraCapabilityInfo Instance
        {
            get { return instance; }
        }

        /// <summary> Camera基础格式一览 </summary>
        private object[] m_CameraCapability;
        /// <summary> Camera基础格式一览(Key:mac,value:基础格式一览) </summary>
        public Dictionary<string, object[]> CameraCapabilityByMac
        {
            get { return m_CameraCapabilityByMac; }
        }

        /// <summary>
        /// カメラ能力情報を設定
        /// </summary>
        public string SetCameraCapabilityInfo(string mac)
        {
            // A fresh array on every call, so the array cached for another MAC is never
            // overwritten; SetCameraCapability writes into this field, so it must be allocated
            // before that call.
            m_CameraCapability = new object[2];
            string responseCode = string.Empty;
            try
            {
                // The result is cached even when some fetches failed, so a slot may hold whatever
                // HttpHelper returned or stay null.
                responseCode = SetCameraCapability(mac);
                if(m_CameraCapabilityByMac.ContainsKey(mac))
                {
                    m_CameraCapabilityByMac[mac] = m_CameraCapability;
                }
                else
                {
                    m_CameraCapabilityByMac.Add(mac, m_CameraCapability);
                }
                // Runs after caching so the module checks read the new tables; a slot 0 that is
                // not a dictionary throws here and is logged, and the fetched response code is
                // still returned.
                CreateInvalidModule((Dictionary<string, string>)m_CameraCapability[0],mac);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return responseCode;
        }

        /// <summary>
        /// Requests each capability kind from CAPABILITY up to CAPABILITY_v and returns the first
        /// "responseCode" entry found, or "200" when no table carries one.
        /// </summary>
        private string SetCameraCapability(string mac)
        {
            string responseCode = "200";
            try
            {
                string underString = string.Empty;
                int index = 0;
                for (CapabilityT i = CapabilityT.CAPABILITY; i <= CapabilityT.CAPABILITY_v; i++)
                {
                    // The base kind is fetched with no suffix; every later kind sends its hash
                    // code as text, which for an enum is its underlying value.
                    underString = i == CapabilityT.CAPABILITY ? string.Empty : i.GetHashCode().ToString();
                    // The enum value minus one picks the slot in the two-entry array that the
                    // caller allocated.
                    index = i.GetHashCode() - 1;
                    m_CameraCapability[index] = HttpHelper.GetCameraCapability(mac, underString);
                    // The code is replaced only while HttpHelper.IsResponseCode accepts the
                    // current one, so once a code fails that test, later tables cannot overwrite
                    // it.
                    if (m_CameraCapability[index] is Dictionary<string, string> && HttpHelper.IsResponseCode(responseCode) && ((Dictionary<string, string>)m_CameraCapability[index]).ContainsKey("responseCode"))
                    {
                        responseCode = ((Dictionary<string, string>)m_CameraCapability[index])["responseCode"];
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return responseCode;
        }

        /// <summary>
        /// Rebuilds ElementsMgr.InvalidModuleCgiList and InvalidModuleLanIdList from scratch for
        /// the camera just loaded, adding one group per feature the camera lacks.
        /// </summary>
        private void CreateInvalidModule(Dictionary<string, string> capability, string mac)
        {
            // Both flags are read before the lists are cleared, so exclusions of the VIQS and
            // second sound detection modules from the previous pass survive the rebuild.
            bool isNotSupportViqs = ElementsMgr.InvalidModuleCgiList.Contains(ElementsMgr.ViqsModuleCgiList);
            bool isNotSupportSdFace = ElementsMgr.InvalidModuleCgiList.Contains(ElementsMgr.SoundDetection2ModuleCgiList);
            ElementsMgr.InvalidModuleCgiList.Clear();
            ElementsMgr.InvalidModuleLanIdList.Clear();
            CameraInfoModel model = CameraInfoModelMgr.Instance.GetCameraModelInfo();
            if (model != null)
            {
                // Cameras that answer IsNextCamera decide the audio monitor from the fetched
                // capability table; other cameras ask their model object.
                if (model.IsNextCamera())
                {
                    if (!IsAudioMonitorExists(mac))
                        ElementsMgr.InvalidModuleCgiList.Add(ElementsMgr.AudioMonitorModuleCgiList);
                }
                else
                {
                    if(!model.CameraModel.IsAudioMonitorExists())
                        ElementsMgr.InvalidModuleCgiList.Add(ElementsMgr.AudioMonitorModuleCgiList);
                }
                // 表示用画面是否有viqs画像、人脸识别模块创建
                ElementsMgr.SetStreamViqsOrFaceModuleDic(model.CameraType);
            }
            if (!IsSdcardSupport(mac))
            {
                ElementsMgr.InvalidModuleCgiList.Add(ElementsMgr.SdCardModuleCgiList);
            }
            // Indoor-box status here comes from ConvertUtil, not from this class's IsIndoorBox.
            if (ConvertUtil.IsIndoorBox())
            {
                ElementsMgr.InvalidModuleCgiList.Add(ElementsMgr.SdCardAlarmModuleCgiList);
            }
            // Each zoom type hides the control group that does not apply; any other zoom type adds
            // nothing.
            switch (ConvertUtil.GetZoomType())
            {
                case ZoomTypeT.ZoomFocusAdjust:
                    ElementsMgr.InvalidModuleCgiList.Add(ElementsMgr.EXOpticalZoomBackFocusModuleCgiList);
                    break;
                case ZoomTypeT.EXOpticalZoomBackFocus:
                    ElementsMgr.InvalidModuleCgiList.Add(ElementsMgr.ZoomFocusModuleCgiList);
                    break;
                case ZoomTypeT.EXOpticalZoom:
                case ZoomTypeT.EXZoom:
                    ElementsMgr.InvalidModuleCgiList.Add(ElementsMgr.ExZoomModuleCgiList);
                    break;
            }
            if (!IsIoNumberExists(mac))
            {
                ElementsMgr.InvalidModuleCgiList.Add(ElementsMgr.TerminalModuleCgiList);
                ElementsMgr.InvalidModuleLanIdList.Add(ElementsMgr.TerminalModuleLanList);
            }
            // Without audio input, both sound detection groups are hidden. With audio input, the
            // second group stays hidden only if it was excluded before the clear.
            if (!IsAudioInputSupport(mac))
            {
                ElementsMgr.InvalidModuleCgiList.Add(ElementsMgr.SoundDetectionModuleCgiList);
                ElementsMgr.InvalidModuleCgiList.Add(ElementsMgr.SoundDetection2ModuleCgiList);
                ElementsMgr.InvalidModuleLanIdList.Add(ElementsMgr.SoundDetectionModuleLanList);
            }
            else if (isNotSupportSdFace)
            {
                ElementsMgr.InvalidModuleCgiList.Add(ElementsMgr.SoundDetection2ModuleCgiList);
                ElementsMgr.InvalidModuleLanIdList.Add(ElementsMgr.SoundDetectionModuleLanList);
            }
            // IRLED is the only black/white type that leaves every black/white group enabled.
            switch (GetBlackWhiteType(mac))
            {
                case BlackWhiteTypeT.NotSupported:
                    ElementsMgr.InvalidModuleCgiList.Add(ElementsMgr.BlackwhiteNotSupportedModuleCgiList);
                    break;
                case BlackWhiteTypeT.Simple:
                    ElementsMgr.InvalidModuleCgiList.Add(ElementsMgr.BlackwhiteSimpleModuleCgiList);
                    break;
                case BlackWhiteTypeT.NotIRLED:
                    ElementsMgr.InvalidModuleCgiList.Add(ElementsMgr.BlackwhiteNotIRLEDModuleCgiList);
                    break;
            }
            if (isNotSupportViqs)
            {
                ElementsMgr.InvalidModuleCgiList.Add(ElementsMgr.ViqsModuleCgiList);
            }
            // China-destination cameras lose mail SSL; AI cameras there also lose SNMPv3.
            if (model != null && model.DestinationArea == DestinationT.CHINA)
            {
                ElementsMgr.InvalidModuleCgiList.Add(ElementsMgr.MailSSLModuleCgiList);
                ElementsMgr.InvalidModuleLanIdList.Add(ElementsMgr.MailSSLModuleLanList);
                if (model.IsAICamera())
                {
                    ElementsMgr.InvalidModuleCgiList.Add(ElementsMgr.SNMPv3ModuleCgiList);
                    ElementsMgr.InvalidModuleLanIdList.Add(ElementsMgr.SNMPv3ModuleLanList);
                }
            }
        }

        /// <summary>
        /// Keyed by the MAC string exactly as passed, using ordinal case-sensitive comparison, so
        /// differently cased forms of the same MAC are separate entries.
        /// </summary>
        private Dictionary<string, object[]> m_CameraCapabilityByMac = new Dictionary<string, object[]>();

        private static readonly CameraCapabilityInfo instance = new CameraCapabilityInfo();

        /// <summary>
        /// An unknown MAC gets two empty tables, so lookups return empty results instead of
        /// throwing.
        /// </summary>
        private object[] GetCameraCapabilityByMac(string mac)
        {
            if (m_CameraCapabilityByMac != null && m_CameraCapabilityByMac.ContainsKey(mac))
            {
                return m_CameraCapabilityByMac[mac];
            }
            return new object[] { new Dictionary<string, string>(), new Dictionary<string, string>() };
        }

        /// <summary>
        /// 根据key和能力种别，返回相机能力设定
        /// </summary>
        public List<string> GetCameraCapability(string mac, string key, CapabilityT capabilityIndex)
        {
            List<string> valueList = new List<string>();
            Dictionary<string, string> capability = null;
            try
            {
                object[] cameraCapability = GetCameraCapabilityByMac(mac);
                if (capabilityIndex == CapabilityT.CAPABILITY)
                {
                    capability = (Dictionary<string, string>)(cameraCapability[0]);
                }
                else
                {
                    capability = (Dictionary<string, string>)(cameraCapability[1]);
                }
                // Stored keys must be lower case for a match; a key that is present always yields
                // at least one item, because splitting a string returns at least one piece.
                if (capability.ContainsKey(key.ToLower()))
                {
                    string[] values = capability[key.ToLower()].Split(new char[] { ',' });
                    foreach (string value in values)
                    {
                        valueList.Add(value);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return valueList;
        }

        /// <summary>
        /// 解像度取得
        /// </summary>
        public List<string> GetImageSizeList(string mac, StreamFlagT stream, EncodeTypeT encodeType, ImageModeInfoBase info)
        {
            List<string> returnList = null;
            try
            {
                returnList = new List<string>();
                Dictionary<string, string> capability = (Dictionary<string, string>)(GetCameraCapabilityByMac(mac)[0]);
                string key = GetKeyByEncodeType(encodeType, stream);
                string modeKey = info.GetImageModeInfoToStr(stream);
                string shootingMode = "_all";
                // The "_all" shooting-mode key is tried first, e.g.
                // "video_server.image.h264-2.resolution_each_mode_all.<mode>", then the same key
                // without "_all".
                string resolutionKey = String.Format("video_server.image.{0}.resolution_each_mode{1}.{2}", key, shootingMode, modeKey);
                if (!capability.ContainsKey(resolutionKey.ToLower()))
                {
                    resolutionKey = String.Format("video_server.image.{0}.resolution_each_mode{1}.{2}", key, string.Empty, modeKey);
                }
                if (capability.ContainsKey(resolutionKey.ToLower()))
                {
                    string[] values = capability[resolutionKey.ToLower()].Split(",".ToCharArray());
                    foreach (string value in values)
                    {
                        // Only the text before the first "x" is kept, so "1920x1080" becomes
                        // "1920".
                        returnList.Add(value.Split("x".ToCharArray())[0]);
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return returnList;
        }

        /// <summary>
        /// 全ての解像度取得
        /// </summary>
        public List<string> GetAllImageSize(string mac)
        {
            List<string> returnList = null;
            try
            {
                returnList = new List<string>();
                Dictionary<string, string> capability = (Dictionary<string, string>)(GetCameraCapabilityByMac(mac)[0]);
                for (StreamFlagT i = StreamFlagT.JPEG; i <= StreamFlagT.Stream4; i++)
                {
                    if (i == StreamFlagT.JPEG2)
                        continue;

                    string key = GetKeyByEncodeType(EncodeTypeT.EncodeType_1, i);
                    string resolutionKey = String.Format("video_server.image.{0}.resolution", key);
                    if (capability.ContainsKey(resolutionKey.ToLower()))
                    {
                        string[] values = capability[resolutionKey.ToLower()].Split(",".ToCharArray());
                        foreach (string value in values)
                        {
                            if (!returnList.Contains(value.ToString()))
                            {
                                returnList.Add(value.ToString());
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return returnList;
        }
        /// <summary>
        /// FrameRate取得
        /// </summary>
        public string GetFrameRateRange(string mac, StreamFlagT stream, EncodeTypeT encodeType, ImageModeInfoBase info, bool isMax = false)
        {
            string frameRateRange = string.Empty;

            try
            {
                // The JPEG minimum is fixed at "0" without any lookup.
                if (stream == StreamFlagT.JPEG && !isMax)
                {
                    return 0.ToString();
                }
                Dictionary<string, string> capability = (Dictionary<string, string>)(GetCameraCapabilityByMac(mac)[0]);
                // Passing true makes JPEG streams use the "MJPEG" key, e.g.
                // "video_server.image.mjpeg.max_framerate.<mode>".
                string key = GetKeyByEncodeType(encodeType, stream, true);
                string modeKey = info.GetImageModeInfoToStr(null);
                string minOrMax = isMax ? "max" : "min";
                string frameRateKey = String.Format("video_server.image.{0}.{1}_framerate.{2}", key, minOrMax, modeKey);
                if (capability.ContainsKey(frameRateKey.ToLower()))
                {
                    frameRateRange = capability[frameRateKey.ToLower()];
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return frameRateRange;
        }

        /// <summary>
        /// 带宽取得
        /// </summary>
        public object[] GetClientBitList(string mac, StreamFlagT stream, H264SizeT h264Size, EncodeTypeT encodeType, H264FpriorityT deliveryMode)
        {
            object[] objReturn = new object[2];
            List<string> clientBitList = new List<string>();
            List<int> cpeJpgClientBitList = new List<int>();
            Dictionary<string, string> capability = (Dictionary<string, string>)(GetCameraCapabilityByMac(mac)[0]);
            Dictionary<string, string> capabilityV = (Dictionary<string, string>)(GetCameraCapabilityByMac(mac)[1]);
            string bandWidthKey = "video_server.image.{0}.bandwidth";

            try
            {
                string key = GetKeyByEncodeType(encodeType, stream);
                bandWidthKey = string.Format(bandWidthKey, key);
                if (capability.ContainsKey(bandWidthKey.ToLower()))
                {
                    string[] values = capability[bandWidthKey.ToLower()].Split(new char[] { ',' });
                    foreach (string value in values)
                    {
                        cpeJpgClientBitList.Add(Convert.ToInt32(value));
                    }
                }

                string minMaxKey = "video_server.image.{0}.bandwidth.min_max{1}";
                string minMaxSuf = "." + ImageModeInfoMgrBase.Instance.GetResolutionStrByH264Size(h264Size);

                if (deliveryMode == H264FpriorityT.H264Fpriority_4)
                {
                    minMaxSuf = "_vbr" + minMaxSuf;
                }

                // The stream number is dropped ("H264-2" becomes "H264"), giving keys such as
                // "video_server.image.h264.bandwidth.min_max_vbr.<res>", which are read from slot
                // 1.
                minMaxKey = string.Format(minMaxKey, key.Split(new char[] { '-' })[0], minMaxSuf);

                //根据搜索结果取得带宽的min和max值
                string minMaxValue = string.Empty;
                int[] minMaxArry = new int[2];
                // When no limits are found the array stays {0,0} and the filtered list is empty.
                // With limits "64,4096", the bandwidths 32, 64 and 8192 leave only "64".
                if (capabilityV.ContainsKey(minMaxKey.ToLower()))
                {
                    minMaxValue = capabilityV[minMaxKey.ToLower()];
                    minMaxArry[0] = Convert.ToInt32(minMaxValue.Split(new char[] { ',' })[0]);
                    minMaxArry[1] = Convert.ToInt32(minMaxValue.Split(new char[] { ',' })[1]);
                    foreach (int value in cpeJpgClientBitList)
                    {
                        if (value >= minMaxArry[0] && value <= minMaxArry[1])
                        {
                            clientBitList.Add(Convert.ToString(value));
                        }
                    }
                }

                objReturn[0] = minMaxArry;
                objReturn[1] = clientBitList;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return objReturn;
        }

        /// <summary>
        /// 画质取得
        /// </summary>
        public object[] GetQuality(string mac, StreamFlagT stream, EncodeTypeT encodeType, H264FpriorityT deliveryMode)
        {
            object[] objReturn = new object[2];
            List<string> clientBitList = new List<string>();
            Dictionary<string, string> capability = (Dictionary<string, string>)(GetCameraCapabilityByMac(mac)[0]);

            string bandWidthKey = "video_server.image.{0}.quality{1}";    //video_server.image.h264-2.quality_vbr
            string key = GetKeyByEncodeType(encodeType, stream);
            string kbps = string.Empty;

            objReturn[0] = false;
            if (deliveryMode == H264FpriorityT.H264Fpriority_4)
            {
                objReturn[0] = true;
                kbps = "_vbr";
            }
            try
            {
                bandWidthKey = string.Format(bandWidthKey, key, kbps);
                if (capability.ContainsKey(bandWidthKey.ToLower()))
                {
                    clientBitList = new List<string>(capability[bandWidthKey.ToLower()].Split(new char[] { ',' }));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            objReturn[1] = clientBitList;
            return objReturn;
        }

        /// <summary>
        /// 根据编码方式和流取得能力key
        /// </summary>
        private string GetKeyByEncodeType(EncodeTypeT encodeType, StreamFlagT stream, bool isMJpeg = false)
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                if (stream == StreamFlagT.JPEG)
                {
                    builder.Append(isMJpeg ? "MJPEG" : "JPEG");
                }
                else
                {
                    builder.Append(encodeType == EncodeTypeT.EncodeType_1 ? "H264" : "H265");
                }
                // Only Stream2 to Stream4 get "-" plus the stream's numeric enum value; the result
                // is upper case, and callers lower-case the full key before lookup.
                if (StreamFlagT.Stream2 == stream || StreamFlagT.Stream3 == stream || StreamFlagT.Stream4 == stream)
                {
                    builder.Append("-");
                    builder.Append((int)stream);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return builder.ToString();
        }

        /// <summary>
        /// 赤外线明暗开关能力取得
        /// </summary>
        public BlackWhiteTypeT GetBlackWhiteType(string mac)
        {
            BlackWhiteTypeT type = BlackWhiteTypeT.NotSupported;

            try
            {

                List<string> _CapabilityList = GetCameraCapability(mac, "video_server.cam_ctrl.bw.supported", CapabilityT.CAPABILITY);
                if (_CapabilityList.Any() && _CapabilityList[0] == "yes")
                {

                    _CapabilityList = GetCameraCapability(mac, "video_server.cam_ctrl.bw.type", CapabilityT.CAPABILITY);
                    if (_CapabilityList.Any() && _CapabilityList[0] == "IR")
                    {
                        type = CameraInfoModelMgr.Instance.GetCameraModelInfo().CameraModel.IsIRLedExists() ? BlackWhiteTypeT.IRLED : BlackWhiteTypeT.NotIRLED;
                    }
                    else
                    {
                        type = BlackWhiteTypeT.Simple;
                    }

                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return type;
        }

        /// <summary>
        /// 屋内ボックス判断
        /// </summary>
        public bool IsIndoorBox(string mac)
        {
            // Defaults to indoor. A camera counts as not indoor only when the v_zoom.ex key, a
            // non-empty optical value and the v_zoom key are all present.
            bool result = true;
            string opticalValue = string.Empty;

            if (GetCameraCapability(mac, "video_server.cam_ctrl.ptz.v_zoom.ex", CapabilityT.CAPABILITY).Any())
            {
                if (IsVZoomOpticalValue(mac, ref opticalValue) && IsHavePtzVZoom(mac))
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// SDカード機能可否
        /// </summary>
        public bool IsSdcardSupport(string mac)
        {
            // An empty MAC, a missing key or any first value other than exactly "yes" means no SD
            // card support.
            if (string.IsNullOrEmpty(mac))
                return false;

            List<string> list = GetCameraCapability(mac, "video_server.sdcard.supported", CapabilityT.CAPABILITY);
            if (list == null || list.Count <= 0)
            {
                return false;
            }
            return "yes".Equals(list[0]);
        }

        /// <summary>
        /// Writes the optical zoom value into the ref argument when the key exists. The result
        /// reflects whatever the argument holds afterwards, so a non-empty value passed in yields
        /// true even without the key.
        /// </summary>
        public bool IsVZoomOpticalValue(string mac, ref string vzoomOpticalValue)
        {
            if (mac.IsNotNullOrEmpty())
            {
                List<string> liVzoomOptical = GetCameraCapability(mac, "video_server.cam_ctrl.ptz.v_zoom.optical", CapabilityT.CAPABILITY);
                if (liVzoomOptical != null && liVzoomOptical.Count > 0)
                {
                    vzoomOpticalValue = liVzoomOptical[0];
                }
            }
            return vzoomOpticalValue.IsNotNullOrEmpty();
        }

        /// <summary> 音声入力機能取得 </summary>
        public bool IsAudioInputSupport(string mac)
        {
            string numValue = null;
            if (!string.IsNullOrEmpty(mac))
            {
                List<string> list = GetCameraCapability(mac, "video_server.audio.audio_input.number", CapabilityT.CAPABILITY);
                if (list != null && list.Count > 0)
                {
                    numValue = list[0];
                }
            }
            // Only exactly "1" counts as audio input, so "2" returns false.
            return !string.IsNullOrEmpty(numValue) && "1".Equals(numValue);
        }

        public bool IsIoNumberExists(string mac)
        {
            // True unless the value is exactly "0", so a missing key or an empty MAC also reports
            // I/O terminals.
            return !"0".Equals(GetIoNumberValue(mac));
        }

        private string GetIoNumberValue(string mac)
        {
            string numValue = null;
            if (!string.IsNullOrEmpty(mac))
            {
                List<string> list = GetCameraCapability(mac, "video_server.peripheral.io.number", CapabilityT.CAPABILITY);
                if (list != null && list.Count > 0)
                {
                    numValue = list[0];
                }
            }
            return numValue;
        }

        /// <summary>
        /// PTZ光学变焦后焦点机能判断
        /// </summary>
        /// <returns>true：表示支持后焦点机能、false：表示不支持后焦点机能</returns>
        public bool IsPtzAbfSupport(string mac)
        {
            string abfSupport = string.Empty;
            if (!string.IsNullOrEmpty(mac))
            {
                List<string> columnList = GetCameraCapability(mac, "video_server.cam_ctrl.ptz.abf.supported", CapabilityT.CAPABILITY);
                if (columnList != null && columnList.Count > 0)
                {
                    abfSupport = columnList[0];
                }
            }

            return abfSupport.IsNotNullOrEmpty() && abfSupport.Equals("yes");
        }

        /// <summary>
        /// 是否支持PTZ光学ズーム
        /// </summary>
        public bool IsHavePtzVZoom(string mac)
        {
            // Presence of the v_zoom key alone decides this; its value is not checked.
            if (!string.IsNullOrEmpty(mac))
            {
                List<string> list = GetCameraCapability(mac, "video_server.cam_ctrl.ptz.v_zoom", CapabilityT.CAPABILITY);
                if (list != null && list.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsAudioMonitorExists(string mac)
        {
            // Because IsIndoorBox defaults to true, an uncached MAC never reports an audio
            // monitor.
            return !IsIndoorBox(mac) && IsAudioOutputExists(mac);
        }

        public bool IsAudioOutputExists(string mac)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(mac))
            {
                List<string> list = GetCameraCapability(mac, "video_server.audio.audio_output.number", CapabilityT.CAPABILITY);
                if (list != null && list.Count > 0)
                {
                    // Any value other than "0" counts as an audio output.
                    result = !list[0].Equals("0");
                }
            }
            return result;
        }

        public bool IsHaveSd(string mac)
        {
            if (!string.IsNullOrEmpty(mac))
            {
                List<string> list = GetCameraCapability(mac, "video_server.image.sensor.sd", CapabilityT.CAPABILITY);
                if (list != null && list.Count > 0)
                {
                    return "yes".Equals(list[0]);
                }
            }
            return false;
        }

        /// <summary>
        /// An empty MAC falls back to the current model's MacAddress. A missing key gives ONE, and
        /// UNKNOWN is passed as the default for values that do not convert.
        /// </summary>
        public CameraChannelNoT GetMultiCameraNo(string mac = "")
        {
            CameraChannelNoT result = CameraChannelNoT.ONE;
            if (mac.IsNullOrEmpty())
            {
                mac = CameraInfoModelMgr.Instance.GetCameraModelInfo().MacAddress;
            }
            List<string> list = GetCameraCapability(mac, "video_server.image.sensor.number", CapabilityT.CAPABILITY);
            if (list != null && list.Count > 0)
            {
                result = list[0].ToEnumDef<CameraChannelNoT>(CameraChannelNoT.UNKNOWN);
            }
            return result;
        }

        public ZoomTypeT GetZoomType(string mac)
        {
            ZoomTypeT type;
            // Optical v_zoom takes priority over back focus, and everything else becomes
            // EXOpticalZoom, so EXZoom is never returned here.
            if (IsHavePtzVZoom(mac))
            {
                type = ZoomTypeT.ZoomFocusAdjust;
            }
            else if (IsPtzAbfSupport(mac))
            {
                type = ZoomTypeT.EXOpticalZoomBackFocus;
            }
            else
            {
                type = ZoomTypeT.EXOpticalZoom;
            }
            return type;
        }
    }
}
