/*
 * Keeps the settings elements known for the connected camera and decides which of them can be
 * searched or used. ElementsModelList is built once, on first read, by a provider chosen from the
 * camera type, and is then cached. Callers add groups of CGI requests or text IDs to the invalid
 * lists, and SetStreamViqsOrFaceModuleDic adds groups by camera type; GetElementModuleValidStatus
 * then tests an element against these lists. GetElementsModelList returns only pages that
 * SetMenuSearchSupportList recorded from the menu tree, so that call must come first.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    public static class ElementsMgr
    {
        /// <summary>
        /// Holds groups rather than single CGIs: an element is invalid if its CgiReq appears in any
        /// inner list, so adding one module list disables every element in that module.
        /// </summary>
        public static List<List<CgiReqT>> InvalidModuleCgiList = new List<List<CgiReqT>>();
        /// <summary>
        /// Ignore Lan page before old camera login.
        /// </summary>
        public static List<List<int>> InvalidModuleLanIdList = new List<List<int>>();
        /// <summary>
        /// Despite the name, an element whose XamlName is in this list is reported invalid by
        /// GetElementModuleValidStatus.
        /// </summary>
        public static List<Type> ValidModulePageList = new List<Type>();

        #region ==================== Lan Page Module = List<int> ====================
        /// <summary>
        /// Each of these lists is a group of language text IDs that can be added to
        /// InvalidModuleLanIdList; they are matched only against elements that have no CgiReq.
        /// </summary>
        public static List<int> TerminalModuleLanList = new List<int>() { 62751 };
        public static List<int> SoundDetectionModuleLanList = new List<int>() { 62761 };
        public static List<int> MailSSLModuleLanList = new List<int> { 63518 };
        public static List<int> SNMPv3ModuleLanList = new List<int>() { 63802, 63803, 63805, 63806, 63811, 63812, 63813, 63814, 63815, 63816, 63817, 63818, 63819, 63820, 63821, 63822 };
        #endregion

        #region ==================== Different Page Module = List<CgiReqT> ====================
        /// <summary>
        /// Each list below is one module's CGI group for InvalidModuleCgiList. Groups overlap, so a
        /// CGI is blocked if any group holding it is added; for example External_led is in both the
        /// SD card groups and VZOOM is in both zoom groups.
        /// </summary>
        public static List<CgiReqT> SdCardModuleCgiList = new List<CgiReqT>() { CgiReqT.Sdcard, CgiReqT.Sdrec_ptn, CgiReqT.Remain_notice, CgiReqT.External_led, CgiReqT.Sdrec_target, CgiReqT.Audio_codec,
                                                            CgiReqT.Sdrec_mode, CgiReqT.Sd_filename_Manual, CgiReqT.Sd_filename, CgiReqT.Sd_interval_Manual, CgiReqT.Pre_num, CgiReqT.Sd_pre_interval,
                                                            CgiReqT.Sd_interval, CgiReqT.Post_num, CgiReqT.Alm_rec_time_pre, CgiReqT.Alm_rec_time, CgiReqT.Mode, CgiReqT.SDREC_EXTMODE, CgiReqT.Sd_text, CgiReqT.Mail_self_subject };
        public static List<CgiReqT> AudioMonitorModuleCgiList = new List<CgiReqT>() { CgiReqT.AUDIO_MONITOR };
        public static List<CgiReqT> SdCardAlarmModuleCgiList = new List<CgiReqT>() { CgiReqT.External_led };
        public static List<CgiReqT> ZoomFocusModuleCgiList = new List<CgiReqT>() { CgiReqT.VZOOM, CgiReqT.Cl_bw };
        public static List<CgiReqT> EXOpticalZoomBackFocusModuleCgiList = new List<CgiReqT>() { CgiReqT.Cl_bw_EX };
        /// <summary>
        /// The union of ZoomFocusModuleCgiList and EXOpticalZoomBackFocusModuleCgiList.
        /// </summary>
        public static List<CgiReqT> ExZoomModuleCgiList = new List<CgiReqT>() { CgiReqT.VZOOM, CgiReqT.Cl_bw, CgiReqT.Cl_bw_EX };
        public static List<CgiReqT> TerminalModuleCgiList = new List<CgiReqT>(){ CgiReqT.Trm_alarm, CgiReqT.AINMODE, CgiReqT.Trm_alarm2, CgiReqT.AINMODE2, CgiReqT.Trm_alarm3, CgiReqT.AINMODE3, CgiReqT.Alarm_out,
                                        CgiReqT.Alarm_sd, CgiReqT.Alarm_trm, CgiReqT.Alarm_OutMode, CgiReqT.Pulse_width,
                                        CgiReqT.AUXNAME, CgiReqT.AUXONAME, CgiReqT.AUXCNAME, CgiReqT.Name_terminal1,CgiReqT.Name_terminal2,CgiReqT.Name_terminal3,CgiReqT.Terminal01_text,CgiReqT.Terminal02_text,CgiReqT.Terminal03_text };
        public static List<CgiReqT> SoundDetectionModuleCgiList = new List<CgiReqT>() { CgiReqT.H264UNIPORT2, CgiReqT.Audio_sens, CgiReqT.Audio_agc, CgiReqT.Audio_bitrate_g726, CgiReqT.Audio_bitrate_g711,
                                                CgiReqT.Audio_bitrate_aac, CgiReqT.Audio, CgiReqT.Audio_interval726, CgiReqT.Out_sens, CgiReqT.Out_interval726, CgiReqT.Out_tlimit, CgiReqT.Out_port,
                                                CgiReqT.audio_detection, CgiReqT.audio_th_gunshot, CgiReqT.audio_th_scream, CgiReqT.audio_th_vehicleHorn, CgiReqT.audio_th_glassBreak,CgiReqT.audio_volumeLevel };
        /// <summary>
        /// The three black-and-white groups are nested: the simple group is this one without
        /// Black_white, and the IR LED group holds only the two IR LED entries, which are in both
        /// larger groups.
        /// </summary>
        public static List<CgiReqT> BlackwhiteNotSupportedModuleCgiList = new List<CgiReqT>() { CgiReqT.Black_white, CgiReqT.Black_white_level, CgiReqT.AI_Black_white_level, CgiReqT.Black_white_time,
                                                                                                    CgiReqT.Ir_led_sync, CgiReqT.Ir_led_intensity };
        public static List<CgiReqT> BlackwhiteSimpleModuleCgiList = new List<CgiReqT>() { CgiReqT.Black_white_level, CgiReqT.AI_Black_white_level, CgiReqT.Black_white_time, CgiReqT.Ir_led_sync, CgiReqT.Ir_led_intensity };
        public static List<CgiReqT> BlackwhiteNotIRLEDModuleCgiList = new List<CgiReqT>() { CgiReqT.Ir_led_sync, CgiReqT.Ir_led_intensity };
        /// <summary>
        /// The audio-detection tail of SoundDetectionModuleCgiList, for blocking only those
        /// entries.
        /// </summary>
        public static List<CgiReqT> SoundDetection2ModuleCgiList = new List<CgiReqT>(){ CgiReqT.audio_detection, CgiReqT.audio_th_gunshot, CgiReqT.audio_th_scream, CgiReqT.audio_th_vehicleHorn,
                                                                                        CgiReqT.audio_th_glassBreak, CgiReqT.audio_volumeLevel };
        public static List<CgiReqT> ViqsModuleCgiList = new List<CgiReqT>(){ CgiReqT.ViqsAreaMode1, CgiReqT.ViqsLevel, CgiReqT.ViqsStream1, CgiReqT.ViqsStream2, CgiReqT.ViqsStream3, CgiReqT.ViqsStream4, };
        public static List<CgiReqT> AiVmdModuleCgiList = new List<CgiReqT>()
        {
            CgiReqT.area1_state, CgiReqT.area1_alarm_num, CgiReqT.area1_alarm_sec, CgiReqT.odaddr1, CgiReqT.odpath1, CgiReqT.ssl1,
            CgiReqT.interval1, CgiReqT.odport1, CgiReqT.odusr1, CgiReqT.odpass1, CgiReqT.count_stop_num_percent, CgiReqT.count_stop_time, CgiReqT.alarm_notification_timing
        };
        public static List<CgiReqT> MailSSLModuleCgiList = new List<CgiReqT>() { CgiReqT.Mail_ssl };
        public static List<CgiReqT> SNMPv3ModuleCgiList = new List<CgiReqT>() { CgiReqT.Snmp_ver, CgiReqT.setdata_Inuser_name, CgiReqT.setdata_Auth_method, CgiReqT.Encryption, CgiReqT.setdata_Inpassword };
        #endregion

        #region ==================== Camera Type Page Module = Dictionary ====================
        /// <summary>
        /// Keys are bitwise ORs of camera types and are matched with HasFlag, so either Next camera
        /// type blocks SMART_FACE and either AI camera type blocks SMART_VIQS.
        /// </summary>
        public static Dictionary<CameraTypeT, List<CgiReqT>> StreamViqsOrFaceModuleCgiDic = new Dictionary<CameraTypeT, List<CgiReqT>>
        {
            { CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera, new List<CgiReqT>() { CgiReqT.SMART_FACE } },
            { CameraTypeT.AI_X_Camera | CameraTypeT.AI_360Degree_Camera, new List<CgiReqT>() { CgiReqT.SMART_VIQS } }
        };

        /// <summary>
        /// The text-ID counterpart of StreamViqsOrFaceModuleCgiDic, with the same keys.
        /// </summary>
        public static Dictionary<CameraTypeT, List<int>> StreamViqsOrFaceModuleLanDic = new Dictionary<CameraTypeT, List<int>>()
        {
            { CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera, new List<int>() { 61952 } },
            { CameraTypeT.AI_X_Camera | CameraTypeT.AI_360Degree_Camera, new List<int>() { 61892 } }
        };
        #endregion

        /// <summary>
        /// Customized MenuSearch support list
        /// </summary>
        static List<Type> m_MenuSearchSupportList = new List<Type>();
        /// <summary>
        /// Returns the menu-search list. It keeps elements marked MenuSearch whose page type is in
        /// the recorded menu pages, and on an AI360 camera it also drops elements whose CgiReq is
        /// in V2_3NotSupportCgiList. It then appends a new entry with text ID 60910 and no page,
        /// and initializes language for the given mac on all entries.
        /// </summary>
        public static List<ElementsModel> GetElementsModelList(string mac)
        {
            // AI360 camera can't search items that it does not support
            bool isAI360Degree = CameraInfoModelMgr.Instance.GetCameraModelInfo().IsAI360DegreeCamera();
            // A copy of the filtered list, so the entry appended below never reaches the cached
            // ElementsModelList; the element objects themselves are shared with it.
            var retList = new List<ElementsModel>(ElementsModelList.FindAll(m => m.MenuSearch && m_MenuSearchSupportList.Contains(m.XamlName)
                                                                                    && (!isAI360Degree || !CgiParamMgr.V2_3NotSupportCgiList.Contains(m.CgiReq))));

            var superPwdPage = new ElementsModel(null, null, null, null, 60910, true);
            superPwdPage.InitLanguage(mac);
            retList.Add(superPwdPage);
            // These assignments change the shared cached models, so IsEnabled and the language set
            // here also appear in ElementsModelList.
            foreach (var v in retList)
            {
                var id = v.LanWordTxtId;
                // Every entry is enabled except those with text ID 60910, which includes the
                // appended one; any earlier IsEnabled value is overwritten.
                v.IsEnabled = !(id == 60910);
                v.InitLanguage(mac);
            }
            return retList;
        }

        /// <summary>
        /// Rebuilds the searchable page list from the third level of the menu tree (tree, then
        /// menu, then sub-item); a null view model leaves the previous list unchanged.
        /// </summary>
        public static void SetMenuSearchSupportList(MenuViewModel vm)
        {
            if (vm != null)
            {
                m_MenuSearchSupportList.Clear();
                foreach (var tree in vm.MenuModel)
                {
                    foreach (var menu in tree.Children)
                    {
                        foreach (var subItem in menu.Children)
                        {
                            m_MenuSearchSupportList.Add(subItem.PageUrlType);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the ViewTabTxtId of the first element whose CgiReq matches, or null when none
        /// matches; the first call also triggers the lazy build of ElementsModelList.
        /// </summary>
        public static int? GetTabItemByCgi(CgiReqT cgi)
        {
            var elementsModel = ElementsModelList.FirstOrDefault(model => model.CgiReq == cgi);
            if (elementsModel != null)
            {
                return elementsModel.ViewTabTxtId;
            }
            return null;
        }

        /// <summary>
        /// Built on the first read and never reset here, so it reflects the camera type at that
        /// moment.
        /// </summary>
        static List<ElementsModel> m_ElementsModelList = null;
        public static List<ElementsModel> ElementsModelList
        {
            get
            {
                if (m_ElementsModelList == null)
                {
                    m_ElementsModelList = GetElementsData();
                }
                return m_ElementsModelList;
            }
        }

        /// <summary>
        /// Get correct elements model by camera type.
        /// </summary>
        static List<ElementsModel> GetElementsData()
        {
            ElementCtrlBase elementCtrl = null;
            var model = CameraInfoModelMgr.Instance.GetCameraModelInfo();
            // Any camera type not listed falls to default and gives an empty list, so every search
            // or lookup then finds nothing.
            switch (model.CameraType)
            {
                case CameraTypeT.Next_S_Camera:
                    elementCtrl = new ElementCtrl_Next_S();
                    break;
                case CameraTypeT.AI_X_Camera:
                    elementCtrl = new ElementCtrl_AI_X();
                    break;
                case CameraTypeT.AI_360Degree_Camera:
                    elementCtrl = new ElementCtrl_AI_360Degree();
                    break;
                case CameraTypeT.IPROmini_AI_Camera:
                    elementCtrl = new ElementCtrl_IPROmini_AI();
                    break;
                case CameraTypeT.Next_Multi_Camera:
                    elementCtrl = new ElementCtrl_Next_Multi();
                    break;
                case CameraTypeT.High_S_Camera:
                    elementCtrl = new ElementCtrl_High_S();
                    break;
                default: break;
            }

            if (elementCtrl != null)
            {
                return elementCtrl.GetElementsModelList();
            }
            return new List<ElementsModel>();
        }

        /// <summary>
        /// Based on the camera type, get specific stream/viqs/facedetection Cgi or Lan
        /// </summary>
        public static void SetStreamViqsOrFaceModuleDic(CameraTypeT cameraType)
        {
            // Adds the dictionary's own list objects, not copies, and adds them again on each
            // call.
            foreach (var dic in StreamViqsOrFaceModuleCgiDic)
            {
                if (dic.Key.HasFlag(cameraType))
                {
                    InvalidModuleCgiList.Add(dic.Value);
                }
            }
            foreach (var dic in StreamViqsOrFaceModuleLanDic)
            {
                if (dic.Key.HasFlag(cameraType))
                {
                    InvalidModuleLanIdList.Add(dic.Value);
                }
            }
        }

        /// <summary>
        /// Check this element authority. like terminal page, ssl mail page, snmp v3 page for old camera.
        /// </summary>
        public static bool GetElementModuleValidStatus(ElementsModel elementModel)
        {
            // Checks run in order: page type, then CGI groups when the element has a CgiReq,
            // otherwise text-ID groups; an element with a CgiReq is never tested against text IDs.
            // For example, after SetStreamViqsOrFaceModuleDic(Next_S_Camera), an element whose
            // CgiReq is SMART_FACE returns false.
            if ((elementModel.XamlName != null) && ValidModulePageList.Contains(elementModel.XamlName))
            {
                return false;
            }

            if (elementModel.CgiReq != null)
            {
                foreach (var invalidModule in InvalidModuleCgiList)
                {
                    if (invalidModule.Contains((CgiReqT)elementModel.CgiReq))
                    {
                        return false;
                    }
                }
            }
            else
            {
                foreach (var invalidModule in InvalidModuleLanIdList)
                {
                    if (invalidModule.Contains((int)elementModel.LanWordTxtId))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
