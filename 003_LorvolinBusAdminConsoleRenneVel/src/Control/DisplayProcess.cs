/*
 * Builds what a settings combo box shows for one CGI parameter model on one camera, identified by
 * its MAC string. Each public method fills the same five out parameters (title, tooltip, item
 * source, current value and an item-selection flag), pairing the shared language lookups with a
 * source builder and a value reader chosen for that kind of parameter. Most source builders start
 * from the request's entry in CommonResource.CgiReqEnumSource, keep items allowed by
 * model.CapabilityParam, apply camera capability checks and turn language ids into text. The class
 * holds no state of its own; it reads camera data and capabilities from singletons. The private
 * helpers catch and log exceptions and return what they had built, so callers can receive a null,
 * empty or partly filled source.
 */
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using System.Collections;
using System.Linq;
using System.Windows.Controls;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    public static class DisplayProcess
    {
        /// <summary>
        /// Default path: title and tooltip from the model's language ids, source from the request's
        /// enum table filtered by capability, and the value from the caller's delegate for this
        /// request and MAC. isSelectItem is false, so the value is meant to be matched against the
        /// source's keys.
        /// </summary>
        public static void GetDefTitleAndSource(string mac, CgiParamModel model, GetCameraSettingValue<CgiReqT, string, object> getCameraSettingValue, out object value,
            out IEnumerable source, out string titleTxt, out string toolTipTxt, out bool isSelectItem)
        {
            titleTxt = GetDisplayLanguageStr(model);
            toolTipTxt = GetHintLanguageStr(model);
            source = GetDefComboBoxSource(mac, model);
            value = getCameraSettingValue(model.CgiReq, mac);
            isSelectItem = false;
        }

        /// <summary>
        /// Same as the default path except that the caller supplies the item source dictionary
        /// directly, so no enum table or capability filtering is applied here.
        /// </summary>
        public static void GetDefComboBoxDisplayForAiVMD(string mac, CgiParamModel model, GetCameraSettingValue<CgiReqT, string, object> getCameraSettingValue,
            Dictionary<int, string> ItemSource, out object value,
            out IEnumerable source, out string titleTxt, out string toolTipTxt, out bool isSelectItem)
        {
            titleTxt = GetDisplayLanguageStr(model);
            toolTipTxt = GetHintLanguageStr(model);
            source = ItemSource;
            value = getCameraSettingValue(model.CgiReq, mac);
            isSelectItem = false;
        }

        /// <summary>
        /// The only method here that sets isSelectItem to true, because its value is the
        /// ComboBoxItem from the built source that matches the camera's setting, not a key. The
        /// value is found by GetCameraSettingValueForAlcElc, so the source must be built first and
        /// passed in; the delegate parameter is not called.
        /// </summary>
        public static void GetComboBoxDisplayForAlcElc(string mac, CgiParamModel model, GetCameraSettingValue<CgiReqT, string, object> getCameraSettingValue, out object value,
            out IEnumerable source, out string titleTxt, out string toolTipTxt, out bool isSelectItem)
        {
            titleTxt = GetDisplayLanguageStr(model);
            toolTipTxt = GetHintLanguageStr(model);
            source = GetComboBoxSourceForAlcElc(mac, model);
            value = GetCameraSettingValueForAlcElc(source, mac);
            isSelectItem = true;
        }

        /// <summary>
        /// When isOnOff is true the title, tooltip and items come from fixed language ids and the
        /// EnableT enum; when false it behaves like the default path.
        /// </summary>
        public static void GetComboBoxDisplayForTimeDisplay(string mac, CgiParamModel model, GetCameraSettingValue<CgiReqT, string, object> getCameraSettingValue, bool isOnOff, out object value,
            out IEnumerable source, out string titleTxt, out string toolTipTxt, out bool isSelectItem)
        {
            titleTxt = GetDisplayLanguageStrForTimeDisplay(model, isOnOff);
            toolTipTxt = GetHintLanguageStrForTimeDisplay(model, isOnOff);
            source = GetComboBoxSourceForTimeDisplay(mac, model, isOnOff);
            value = getCameraSettingValue(model.CgiReq, mac);
            isSelectItem = false;
        }

        /// <summary>
        /// The items come from the default source, but the value is always EnableT.Off converted to
        /// int, whatever the camera currently reports.
        /// </summary>
        public static void GetComboBoxDisplayForOverlayOff(string mac, CgiParamModel model, out object value, out IEnumerable source, out string titleTxt,
            out string toolTipTxt, out bool isSelectItem)
        {
            titleTxt = GetDisplayLanguageStr(model);
            toolTipTxt = GetHintLanguageStr(model);
            source = GetDefComboBoxSource(mac, model);
            value = Convert.ToInt32(EnableT.Off);
            isSelectItem = false;
        }

        /// <summary>
        /// Both the items and the value go through the same camera checks (SD record mode, IO
        /// ports, audio input), so a value whose item was filtered out is shown as ScheFunc_0
        /// instead of matching nothing.
        /// </summary>
        public static void GetComboBoxDisplayForSchedule(string mac, CgiParamModel model, out object value, out IEnumerable source,
            out string titleTxt, out string toolTipTxt, out bool isSelectItem)
        {
            titleTxt = GetDisplayLanguageStr(model);
            toolTipTxt = GetHintLanguageStr(model);
            source = GetScheduleModeComboBoxSource(model,mac);
            value = GetCameraSettingValueBySource<ScheFuncT>(mac,model.CgiReq);
            isSelectItem = false;
        }

        /// <summary>
        /// With no previous selection, the first app in the list is selected. If the list is empty
        /// or null, the value is left null.
        /// </summary>
        public static void GetComboBoxDisplayForExtSchedule(string mac, CgiParamModel model, KeyValuePair<int, string>? selectedItem, out object value, out IEnumerable source,
            out string titleTxt, out string toolTipTxt, out bool isSelectItem)
        {
            titleTxt = GetDisplayLanguageStr(model);
            toolTipTxt = GetHintLanguageStr(model);
            source = GetExtScheduleModeComboBoxSource(model, mac);
            // The source may be null when building it failed, which the null check below handles.
            var dict = source as Dictionary<int, string>;
            // With a previous selection its key is reused as is, even if that key is not in the
            // new source; otherwise the first key enumerated from the dictionary is used.
            value = selectedItem == null ? (dict != null && dict.Count > 0 ? (object)dict.First().Key : null) : selectedItem.Value.Key;
            isSelectItem = false;
        }

        /// <summary>
        /// selectedApp controls which items the source offers; see
        /// GetExtActionScheduleComboBoxSource.
        /// </summary>
        public static void GetComboBoxDisplayForExtActionSchedule(string mac, CgiParamModel model, GetCameraSettingValue<CgiReqT, string, object> getCameraSettingValue,
            FunctionIDT selectedApp, out object value, out IEnumerable source, out string titleTxt, out string toolTipTxt, out bool isSelectItem)
        {
            // Only the SCHE1_MODE requests of the ten EXT/TIME combinations listed get a title;
            // every other request gets an empty title, leaving the tooltip and items unchanged.
            switch (model.CgiReq)
            {
                case CgiReqT.EXT1_TIME1_SCHE1_MODE:
                case CgiReqT.EXT1_TIME2_SCHE1_MODE:
                case CgiReqT.EXT2_TIME1_SCHE1_MODE:
                case CgiReqT.EXT2_TIME2_SCHE1_MODE:
                case CgiReqT.EXT3_TIME1_SCHE1_MODE:
                case CgiReqT.EXT3_TIME2_SCHE1_MODE:
                case CgiReqT.EXT4_TIME1_SCHE1_MODE:
                case CgiReqT.EXT4_TIME2_SCHE1_MODE:
                case CgiReqT.EXT5_TIME1_SCHE1_MODE:
                case CgiReqT.EXT5_TIME2_SCHE1_MODE:
                    titleTxt = GetDisplayLanguageStr(model);
                    break;
                default:
                    titleTxt = string.Empty;
                    break;
            }
            toolTipTxt = GetHintLanguageStr(model);
            source = GetExtActionScheduleComboBoxSource(mac, model, selectedApp);
            value = getCameraSettingValue(model.CgiReq, mac);
            isSelectItem = false;
        }

        /// <summary>
        /// The title and tooltip depend on the camera's black-and-white type rather than on the
        /// model's language ids.
        /// </summary>
        public static void GetComboBoxDisplayForBlackWhite(string mac, CgiParamModel model,
            GetCameraSettingValue<CgiReqT, string, object> getCameraSettingValue, out object value, out IEnumerable source,
            out string titleTxt, out string toolTipTxt, out bool isSelectItem)
        {
            titleTxt = GetBlackWhiteDisplayLanguageStr(mac, model);
            toolTipTxt = GetBlackWhiteTipDisplayLanguageStr(mac, model);
            source = GetDefComboBoxSource(mac, model);
            value = getCameraSettingValue(model.CgiReq, mac);
            isSelectItem = false;
        }

        /// <summary>
        /// Items are scene file slots whose labels include the scene names read from the camera;
        /// see GetSceneFileComboBoxSource.
        /// </summary>
        public static void GetComboBoxDisplayForSceneFile(string mac, CgiParamModel model, GetCameraSettingValue<CgiReqT,string,object> getCameraSettingValue, out object value, out IEnumerable source,
            out string titleTxt, out string toolTipTxt, out bool isSelectItem)
        {
            titleTxt = GetDisplayLanguageStr(model);
            toolTipTxt = GetHintLanguageStr(model);
            source = GetSceneFileComboBoxSource(mac, model);
            value =getCameraSettingValue(model.CgiReq, mac);
            isSelectItem = false;
        }

        /// <summary>
        /// Camera id items carry a translated prefix before each number; the notice variant below
        /// passes false to drop it.
        /// </summary>
        public static void GetComboBoxDisplayForAlarmCameraId(string mac, CgiParamModel model, GetCameraSettingValue<CgiReqT, string, object> getCameraSettingValue, out object value,
            out IEnumerable source, out string titleTxt, out string toolTipTxt, out bool isSelectItem)
        {
            titleTxt = GetDisplayLanguageStr(model);
            toolTipTxt = GetHintLanguageStr(model);
            source = GetItemSourceForCameraId(mac, model);
            value = getCameraSettingValue(model.CgiReq, mac);
            isSelectItem = false;
        }

        /// <summary>
        /// Items are the numbers from model.Min to model.Max inclusive.
        /// </summary>
        public static void GetComboBoxDisplayForNoticeAreano(string mac, CgiParamModel model, GetCameraSettingValue<CgiReqT, string, object> getCameraSettingValue, out object value,
            out IEnumerable source, out string titleTxt, out string toolTipTxt, out bool isSelectItem)
        {
            titleTxt = GetDisplayLanguageStr(model);
            toolTipTxt = GetHintLanguageStr(model);
            source = GetNumberItemSource(mac, model);
            value = getCameraSettingValue(model.CgiReq, mac);
            isSelectItem = false;
        }

        /// <summary>
        /// Same as the alarm camera id path, but labels are bare numbers with no prefix text.
        /// </summary>
        public static void GetComboBoxDisplayForNoticeCameraId(string mac, CgiParamModel model, GetCameraSettingValue<CgiReqT, string, object> getCameraSettingValue, out object value,
            out IEnumerable source, out string titleTxt, out string toolTipTxt, out bool isSelectItem)
        {
            titleTxt = GetDisplayLanguageStr(model);
            toolTipTxt = GetHintLanguageStr(model);
            source = GetItemSourceForCameraId(mac, model, false);
            value = getCameraSettingValue(model.CgiReq, mac);
            isSelectItem = false;
        }

        /// <summary>
        /// Items depend on the camera's audio input type; see GetComboBoxSourceForAudioSens.
        /// </summary>
        public static void GetComboBoxDisplayForAudioSens(string mac, CgiParamModel model, GetCameraSettingValue<CgiReqT, string, object> getCameraSettingValue,
            out object value, out IEnumerable source, out string titleTxt, out string toolTipTxt, out bool isSelectItem)
        {
            titleTxt = GetDisplayLanguageStr(model);
            toolTipTxt = GetHintLanguageStr(model);
            source = GetComboBoxSourceForAudioSens(mac, model);
            value = getCameraSettingValue(model.CgiReq, mac);
            isSelectItem = false;
        }

        /// <summary>
        /// The value is read from ExpandRAMData instead of the caller's delegate, and is converted
        /// to an enum table key when the request has an enum type.
        /// </summary>
        public static void GetDetFigDirection(string mac, CgiParamModel model, out object value, out IEnumerable source, out string titleTxt,
            out string toolTipTxt, out bool isSelectItem)
        {
            titleTxt = GetDisplayLanguageStr(model);
            toolTipTxt = GetHintLanguageStr(model);
            source = GetDefComboBoxSource(mac, model);
            value = GetDetFigDirectionValue(model.CgiReq, mac);
            isSelectItem = false;
        }

        /// <summary>
        /// Like GetDetFigDirection, but the raw value comes from
        /// ExpandViewModelData.GetAiVMDTree360Degree, which is keyed by the request only, not by
        /// the MAC.
        /// </summary>
        public static void GetDetFigDirection360Degree(string mac, CgiParamModel model, out object value, out IEnumerable source, out string titleTxt,
            out string toolTipTxt, out bool isSelectItem)
        {
            titleTxt = GetDisplayLanguageStr(model);
            toolTipTxt = GetHintLanguageStr(model);
            source = GetDefComboBoxSource(mac, model);
            value = GetDetFigDirection360DegreeValue(model.CgiReq, mac);
            isSelectItem = false;
        }

        /// <summary>
        /// Key 2 is offered only when the face best shot option app is installed; see
        /// GetExBsIntervalFaceComboBoxSource.
        /// </summary>
        public static void GetComboBoxDisplayForExtBsIntervalFace(string mac, CgiParamModel model, GetCameraSettingValue<CgiReqT, string, object> getCameraSettingValue,
            out object value, out IEnumerable source, out string titleTxt, out string toolTipTxt, out bool isSelectItem)
        {
            titleTxt = GetDisplayLanguageStr(model);
            toolTipTxt = GetHintLanguageStr(model);
            source = GetExBsIntervalFaceComboBoxSource(mac, model);
            value = getCameraSettingValue(model.CgiReq, mac);
            isSelectItem = false;
        }

        /// <summary>
        /// Returns an empty string when the model has no display language id, so a label without
        /// text is shown instead of failing.
        /// </summary>
        private static string GetDisplayLanguageStr(CgiParamModel model)
        {
            if (!model.LanWordTxtId.HasValue)
            {
                return string.Empty;
            }
            return CommonFunc.GetLanguageStr(model.LanWordTxtId.Value);
        }

        /// <summary>
        /// Returns an empty string when the model has no hint language id.
        /// </summary>
        private static string GetHintLanguageStr(CgiParamModel model)
        {
            if (!model.HintTxtId.HasValue)
            {
                return string.Empty;
            }
            return CommonFunc.GetLanguageStr(model.HintTxtId.Value);
        }

        /// <summary>
        /// Shared source builder: copies each enum table entry for the request, keyed as in the
        /// table, with translated text, keeping only entries whose value appears in
        /// model.CapabilityParam. A null CapabilityParam keeps every entry.
        /// </summary>
        private static Dictionary<int, string> GetDefComboBoxSource(string mac, CgiParamModel model)
        {
            Dictionary<int, string> source = null;
            try
            {
                // The dictionary is created inside the try, so a request with no enum table yields
                // an empty dictionary, and a failure part way through returns the entries added
                // before it.
                source = new Dictionary<int, string>();
                if (CommonResource.CgiReqEnumSource.ContainsKey(model.CgiReq))
                {
                    foreach (var valuePair in CommonResource.CgiReqEnumSource[model.CgiReq])
                    {
                        var key = valuePair.Key;
                        var item = valuePair.Value;
                        if (model.CapabilityParam == null || (model.CapabilityParam.Contains(item.Value)))
                        {
                            source.Add(key, CommonFunc.GetLanguageStr(item.LanId));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return source;
        }

        /// <summary>
        /// The title text is chosen by the capability type for this MAC: language id 62111 for the
        /// Simple type, 62109 for any other. If the lookup throws, the empty string is kept.
        /// </summary>
        private static string GetBlackWhiteDisplayLanguageStr(string mac, CgiParamModel model)
        {
            var str = string.Empty;
            try
            {
                var blackWhiteType = CameraCapabilityInfo.Instance.GetBlackWhiteType(mac);
                if (blackWhiteType == BlackWhiteTypeT.Simple)
                {
                    str = CommonFunc.GetLanguageStr(62111);
                }
                else
                {
                    str = CommonFunc.GetLanguageStr(62109);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return str;
        }

        /// <summary>
        /// The tooltip text is chosen like the title above: language id 62196 for the Simple type,
        /// 62110 otherwise, and an empty string when the lookup throws.
        /// </summary>
        private static string GetBlackWhiteTipDisplayLanguageStr(string mac, CgiParamModel model)
        {
            var str = string.Empty;
            try
            {
                var blackWhiteType = CameraCapabilityInfo.Instance.GetBlackWhiteType(mac);
                if (blackWhiteType == BlackWhiteTypeT.Simple)
                {
                    str = CommonFunc.GetLanguageStr(62196);
                }
                else
                {
                    str = CommonFunc.GetLanguageStr(62110);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return str;
        }

        /// <summary>
        /// Schedule mode source: filters the request's enum table by capability and then removes
        /// items by language id according to camera state.
        /// </summary>
        private static Dictionary<int, string> GetScheduleModeComboBoxSource(CgiParamModel model,string mac)
        {
            Dictionary<int, string> source = null;
            try
            {
                // The SD recording mode is compared with the value text of SdRecT.sdrec to decide
                // whether the item with language id 63911 may be shown.
                var sdrecMode =  CameraInfo.Instance.GetCameraDataByIndex(mac, CgiReqT.Sdrec_mode);
                bool isSdrCmode = false;
                if (sdrecMode.Equals(CommonResource.GetEnumAttributeByField(SdRecT.sdrec).Value))
                {
                    isSdrCmode = true;
                }
                // IO port presence and audio input support are read once, before the loop, and
                // used for every item.
                bool isNumberOfIoPortExists = CameraCapabilityInfo.Instance.IsIoNumberExists(mac);
                bool isAudioInputSupport = CameraCapabilityInfo.Instance.IsAudioInputSupport(mac);
                source = new Dictionary<int, string>();
                if (CommonResource.CgiReqEnumSource.ContainsKey(model.CgiReq))
                {
                    foreach (var valuePair in CommonResource.CgiReqEnumSource[model.CgiReq])
                    {
                        var key = valuePair.Key;
                        var item = valuePair.Value;
                        if (model.CapabilityParam == null || (model.CapabilityParam.Contains(item.Value)))
                        {
                            // Each check below skips one item: 63911 without sdrec mode, 63903 to
                            // 63906 without IO ports, 63909 without audio input support, 63918
                            // unless the request is SCHEFUNC5, and 63912 in every case.
                            if ((item.LanId == 63911) && (!isSdrCmode))
                            {
                                continue;
                            }
                            if ((item.LanId == 63903 || item.LanId == 63904 || item.LanId == 63905 || item.LanId == 63906) && (!isNumberOfIoPortExists))
                            {
                                continue;
                            }
                            if ((item.LanId == 63909) && (!isAudioInputSupport))
                            {
                                continue;
                            }
                            if (item.LanId == 63918 && model.CgiReq != CgiReqT.SCHEFUNC5)
                            {
                                continue;
                            }
                            if (item.LanId == 63912)
                            {
                                continue;
                            }
                            source.Add(key, CommonFunc.GetLanguageStr(item.LanId));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return source;
        }

        /// <summary>
        /// Lists the camera's ext app ids that have an entry in the FunctionIDT attribute table, in
        /// the order the camera model returns them, keyed by the app id's int value.
        /// </summary>
        private static Dictionary<int, string> GetExtScheduleModeComboBoxSource(CgiParamModel model, string mac)
        {
            Dictionary<int, string> source = null;
            try
            {
                // If the camera model lookup throws, the exception is caught before the dictionary
                // is created and null is returned, which the ext schedule caller treats as no
                // items.
                var appList = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(mac).GetExtAppIdList();
                var enumItems = CommonResource.GetEnumAttributeByType(typeof(FunctionIDT));
                source = new Dictionary<int, string>();
                foreach (var appId in appList)
                {
                    // App ids without an attribute entry are skipped instead of failing.
                    if (enumItems.ContainsKey((int)appId))
                    {
                        // A repeated app id makes Add throw; the catch then returns the entries
                        // added before it.
                        source.Add((int)appId, CommonFunc.GetLanguageStr(enumItems[(int)appId].LanId));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return source;
        }

        /// <summary>
        /// For AI360DegreeApp or OffAppSelecte every capability-allowed item is kept with its own
        /// text; for any other selected app only keys 0 and 1 are kept, and key 1's text comes from
        /// language id 60504 instead of its table entry.
        /// </summary>
        private static Dictionary<int, string> GetExtActionScheduleComboBoxSource(string mac, CgiParamModel model, FunctionIDT selectedApp)
        {
            Dictionary<int, string> source = null;
            try
            {
                source = new Dictionary<int, string>();
                if (CommonResource.CgiReqEnumSource.ContainsKey(model.CgiReq))
                {
                    foreach (var valuePair in CommonResource.CgiReqEnumSource[model.CgiReq])
                    {
                        var key = valuePair.Key;
                        var item = valuePair.Value;
                        if (model.CapabilityParam == null || (model.CapabilityParam.Contains(item.Value)))
                        {
                            if (selectedApp == FunctionIDT.AI360DegreeApp)
                            {
                                source.Add(key, CommonFunc.GetLanguageStr(item.LanId));
                            }
                            else if (selectedApp != FunctionIDT.NoSetting && selectedApp == FunctionIDT.OffAppSelecte)
                            {
                                source.Add(key, CommonFunc.GetLanguageStr(item.LanId));
                            }
                            else if (key == 0)
                            {
                                source.Add(key, CommonFunc.GetLanguageStr(item.LanId));
                            }
                            else if (key == 1)
                            {
                                source.Add(key, CommonFunc.GetLanguageStr(60504));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return source;
        }

        /// <summary>
        /// Key 0 always uses its translated text and bypasses the capability filter; other keys are
        /// kept if allowed and shown as number, colon, and the scene name read from the camera, for
        /// example "2:" followed by the camera's name for scene 2.
        /// </summary>
        private static Dictionary<int, string> GetSceneFileComboBoxSource(string mac, CgiParamModel model)
        {
            Dictionary<int, string> source = null;
            try
            {
                source = new Dictionary<int, string>();
                // This indexer has no ContainsKey guard, so a request without an enum table
                // throws, the catch logs it, and an empty dictionary is returned.
                foreach (var valuePair in CommonResource.CgiReqEnumSource[model.CgiReq])
                {
                    var key = valuePair.Key;
                    var item = valuePair.Value;
                    string displayText;
                    if (key == 0)
                    {
                        displayText = CommonFunc.GetLanguageStr(item.LanId);
                        source.Add(key, displayText);
                    }
                    else if (model.CapabilityParam == null || (model.CapabilityParam.Contains(item.Value)))
                    {
                        // GetNameSceneCGI only maps keys 1 to 4; any other non-zero key throws,
                        // ending the loop with the items built so far.
                        string sceneName = CameraInfo.Instance.GetCameraDataByIndex(mac, GetNameSceneCGI(key));
                        displayText = $"{key}:{sceneName}";
                        source.Add(key, displayText);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return source;
        }

        /// <summary>
        /// Maps scene slot numbers 1 to 4 to the request holding that scene's name; the dictionary
        /// indexer throws KeyNotFoundException for any other index.
        /// </summary>
        private static CgiReqT GetNameSceneCGI(int index)
        {
            var dictSceneFile = new Dictionary<int, CgiReqT>
            {
                { 1, CgiReqT.Name_Scene1 },
                { 2, CgiReqT.Name_Scene2 },
                { 3, CgiReqT.Name_Scene3 },
                { 4, CgiReqT.Name_Scene4 }
            };
            return dictSceneFile[index];
        }

        /// <summary>
        /// Builds a flat list of ComboBoxItem objects: AlcElcT entries first, then indented AlcT
        /// shutter entries. Only values inside the camera's picture-adjust value range are
        /// included, and the Tag of each item names the request it belongs to (Alc_elc or Shutter).
        /// </summary>
        private static IEnumerable GetComboBoxSourceForAlcElc(string mac, CgiParamModel model)
        {
            ObservableCollection<ComboBoxItem> source = null;
            try
            {
                // The current image mode frame rate decides which shutter entries IsValidValue
                // allows.
                var imageFps = ImageModeInfoMgrBase.Instance.GetCurrentImageModeFps();
                var isImageFps50_60 = (imageFps == ImageFpsT.Fps_50) || (imageFps == ImageFpsT.Fps_60);
                source = new ObservableCollection<ComboBoxItem>();
                var alcElcValues = CommonResource.GetEnumAttributeByType(typeof(AlcElcT));
                var alcValues = CommonResource.GetEnumAttributeByType(typeof(AlcT));
                List<string> restrictValueList = null;
                // The allowed values come from a comma-separated range string for the model's
                // GetParam; when there is no range or it is empty, restrictValueList stays null.
                if (CameraPictureAdjustValueRange.Instance.CheckIsPictureAdjustValue(mac,model.GetParam))
                {
                    string valueRange = CameraPictureAdjustValueRange.Instance.GetPictureAdjustValueRangeOfCGI(mac, model.GetParam);
                    if (!string.IsNullOrEmpty(valueRange))
                    {
                        restrictValueList = valueRange.Split(','.ToString().ToCharArray()).ToList();
                    }
                }
                // Without a value range nothing is offered: an empty collection is returned, not
                // null.
                if (restrictValueList == null)
                {
                    return source;
                }
                foreach (var keyValuePair in alcElcValues)
                {
                    if (restrictValueList.Contains(keyValuePair.Value.Value))
                    {
                        var displayText = CommonFunc.GetLanguageStr(keyValuePair.Value.LanId);
                        var alcElcValueT = (AlcElcT)keyValuePair.Key;
                        var item = new ComboBoxItem
                        {
                            Content = new ComboBoxItemModel()
                            {
                                DisplayMember = displayText,
                                SelectedValue = alcElcValueT.ToString(),
                                EnumFiled = alcElcValueT,
                                EnumValue = keyValuePair.Value.Value
                            },
                            IsEnabled = alcElcValueT != AlcElcT.alc,
                            Tag = CgiReqT.Alc_elc.ToString()
                        };
                        source.Add(item);
                    }
                }
                foreach (var keyValuePair in alcValues)
                {
                    if (restrictValueList.Contains(keyValuePair.Value.Value))
                    {
                        if (IsValidValue(isImageFps50_60, (AlcT)keyValuePair.Key))
                        {
                            var displayText =
                                CommonFunc.GetLanguageStr(keyValuePair.Value.LanId);
                            var alcValueT = (AlcT)keyValuePair.Key;
                            var item = new ComboBoxItem
                            {
                                Content = new ComboBoxItemModel()
                                {
                                    DisplayMember = "    " + displayText,
                                    SelectedValue = alcValueT.ToString().Substring("Alc_".Length),
                                    EnumFiled = alcValueT,
                                    EnumValue = keyValuePair.Value.Value
                                },
                                IsEnabled = true,
                                Tag = CgiReqT.Shutter.ToString()
                            };
                            source.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return source;
        }

        /// <summary>
        /// Excludes shutter values that don't fit the frame rate: at 50 or 60 fps Alc_2_100 and
        /// Alc_2_120 are excluded, and at any other rate Alc_1_50 and Alc_1_60 are excluded. Every
        /// other value is allowed.
        /// </summary>
        private static bool IsValidValue(bool isImageFps50_60, AlcT value)
        {
            var result = true;
            if ((isImageFps50_60 && (value == AlcT.Alc_2_100 || value == AlcT.Alc_2_120)) ||
                (!isImageFps50_60 && (value == AlcT.Alc_1_50 || value == AlcT.Alc_1_60)))
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Finds the item in a source built by GetComboBoxSourceForAlcElc whose EnumValue equals
        /// the camera's current value. Returns null when nothing matches or when the lookup throws,
        /// for example on a null source.
        /// </summary>
        public static object GetCameraSettingValueForAlcElc(IEnumerable alcElcDic, string mac)
        {
            ComboBoxItem alcElcItem = null;
            try
            {
                var imageFps = ImageModeInfoMgrBase.Instance.GetCurrentImageModeFps();
                var isImageFps50_60 = (imageFps == ImageFpsT.Fps_50) || (imageFps == ImageFpsT.Fps_60);
                // When the camera reports the alc value for Alc_elc, the Shutter value is read
                // instead, so the match lands on one of the enabled shutter entries rather than on
                // the disabled alc entry.
                var str = CameraInfo.Instance.GetCameraDataByIndex(mac, CgiReqT.Alc_elc);
                var targetModel = CommonResource.GetEnumAttributeByField(AlcElcT.alc);
                if (targetModel != null && str == targetModel.Value)
                {
                    str = CameraInfo.Instance.GetCameraDataByIndex(mac, CgiReqT.Shutter);
                }
                // Each element is cast to ComboBoxItem with ComboBoxItemModel content, so the
                // source must come from the ALC/ELC builder; any other element type throws and
                // leads to a null result.
                foreach (ComboBoxItem item in alcElcDic)
                {
                    var alcModel = (ComboBoxItemModel)item.Content;
                    if (alcModel.EnumValue.Equals(str))
                    {
                        alcElcItem = item;
                        // The first match wins, so order matters: ALC/ELC entries are checked
                        // before shutter entries.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return alcElcItem;
        }

        /// <summary>
        /// For requests that have an enum type, the camera's raw text is turned into the enum table
        /// key whose value text equals it; otherwise the raw value is returned as read.
        /// </summary>
        private static object GetDetFigDirectionValue(CgiReqT cgiReq, string mac)
        {
            object directValue = null;
            try
            {
                if (CommonResource.GetEnumTypeByCgiReq(cgiReq) != null)
                {
                    if (CommonResource.CgiReqEnumSource.TryGetValue(cgiReq, out var enumDict))
                    {
                        // When no entry matches, FirstOrDefault returns a default pair, so the
                        // result is key 0, the same as a real match on key 0.
                        directValue = enumDict.FirstOrDefault(pair =>
                            pair.Value.Value ==
                            ExpandRAMData.Instance.GetCameraDataByIndex(mac, cgiReq)).Key;
                    }
                }
                else
                {
                    // No enum type: the raw value from ExpandRAMData is returned unconverted.
                    directValue = ExpandRAMData.Instance.GetCameraDataByIndex(mac, cgiReq);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return directValue;
        }

        /// <summary>
        /// Same conversion as GetDetFigDirectionValue, using the 360-degree AI VMD tree value for
        /// the request instead of ExpandRAMData; a value with no match also yields key 0.
        /// </summary>
        private static object GetDetFigDirection360DegreeValue(CgiReqT cgiReq, string mac)
        {
            object directValue = null;
            try
            {
                if (CommonResource.GetEnumTypeByCgiReq(cgiReq) != null)
                {
                    if (CommonResource.CgiReqEnumSource.TryGetValue(cgiReq, out var enumDict))
                    {
                        directValue = enumDict.FirstOrDefault(pair =>
                            pair.Value.Value ==
                            ExpandViewModelData.GetAiVMDTree360Degree(cgiReq)).Key;
                    }
                }
                else
                {
                    directValue = ExpandViewModelData.GetAiVMDTree360Degree(cgiReq);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return directValue;
        }

        /// <summary>
        /// With isOnOff every EnableT attribute entry becomes an item, keyed by its int value, with
        /// no capability filter; without it the default filtered source is used.
        /// </summary>
        private static IEnumerable GetComboBoxSourceForTimeDisplay(string mac, CgiParamModel model, bool isOnOff)
        {
            Dictionary<int, string> source = null;
            try
            {
                if (isOnOff)
                {
                    source = new Dictionary<int, string>();
                    var enumItems = CommonResource.GetEnumAttributeByType(typeof(EnableT));
                    foreach (var valuePair in enumItems)
                    {
                        source.Add(valuePair.Key, CommonFunc.GetLanguageStr(valuePair.Value.LanId));
                    }
                }
                else
                {
                    source = GetDefComboBoxSource(mac, model);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return source;
        }

        /// <summary>
        /// With isOnOff the tooltip uses fixed language id 61106 instead of the model's hint id.
        /// </summary>
        private static string GetHintLanguageStrForTimeDisplay(CgiParamModel model, bool isOnOff)
        {
            if (!isOnOff)
            {
                return GetHintLanguageStr(model);
            }
            else
            {
                return CommonFunc.GetLanguageStr(61106);
            }
        }

        /// <summary>
        /// With isOnOff the title uses fixed language id 61105 instead of the model's display id.
        /// </summary>
        private static string GetDisplayLanguageStrForTimeDisplay(CgiParamModel model, bool isOnOff)
        {
            if (!isOnOff)
            {
                return GetDisplayLanguageStr(model);
            }
            else
            {
                return CommonFunc.GetLanguageStr(61105);
            }
        }

        /// <summary>
        /// Reads the schedule function value as int and resets it to ScheFunc_0 when the camera
        /// conditions used by the schedule source builder rule it out. Returns int.MinValue when
        /// the camera has no value, which matches no item key.
        /// </summary>
        private static int GetCameraSettingValueBySource<T>(string mac, CgiReqT cgiReq)
            where T : struct
        {
            var intValue = int.MinValue;
            try
            {
                var value = CameraInfo.Instance.GetCameraDataByCgiReq<T>(mac, cgiReq, null);
                if (value.HasValue)
                {
                    // Convert.ToInt32 on the enum value gives its underlying number, so it can be
                    // compared with the enum table keys.
                    intValue = Convert.ToInt32(value.Value);
                }
                var sdrecMode = CameraInfo.Instance.GetCameraDataByIndex(mac, CgiReqT.Sdrec_mode);
                bool isSdrecMode = false;
                if (sdrecMode.Equals(CommonResource.GetEnumAttributeByField(SdRecT.sdrec).Value))
                {
                    isSdrecMode = true;
                }
                // Example: the camera reports sd_recording while the SD mode is not sdrec, so
                // ScheFunc_0 is shown instead.
                if (!isSdrecMode &&
                         intValue == Convert.ToInt32(ScheFuncT.sd_recording))
                {
                    intValue = Convert.ToInt32(ScheFuncT.ScheFunc_0);
                }
                // Without IO ports, any of the four alarm enable values falls back to ScheFunc_0.
                if (!CameraCapabilityInfo.Instance.IsIoNumberExists(mac))
                {
                    if (intValue == Convert.ToInt32(ScheFuncT.alm_enable) ||
                        intValue == Convert.ToInt32(ScheFuncT.alm_enable1) ||
                        intValue == Convert.ToInt32(ScheFuncT.alm_enable2) ||
                        intValue == Convert.ToInt32(ScheFuncT.alm_enable3))
                    {
                        intValue = Convert.ToInt32(ScheFuncT.ScheFunc_0);
                    }
                }
                // Without audio input support, audio_alm_enable falls back to ScheFunc_0.
                if (!CameraCapabilityInfo.Instance.IsAudioInputSupport(mac))
                {
                    if (intValue == Convert.ToInt32(ScheFuncT.audio_alm_enable))
                    {
                        intValue = Convert.ToInt32(ScheFuncT.ScheFunc_0);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return intValue;
        }

        /// <summary>
        /// Makes one item per whole number from Min to Max inclusive, with the number as both key
        /// and text: Min 1 and Max 3 give {1:"1", 2:"2", 3:"3"}. A missing bound, or Min above Max,
        /// gives an empty dictionary.
        /// </summary>
        private static Dictionary<int, string> GetNumberItemSource(string mac, CgiParamModel model)
        {
            Dictionary<int, string> source = null;
            try
            {
                source = new Dictionary<int, string>();
                if (model.Min != null)
                {
                    if (model.Max != null)
                    {
                        for (int i = (int)model.Min; i <= model.Max; i++)
                        {
                            string displayText = i.ToString();
                            source.Add((int)i, displayText);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return source;
        }

        /// <summary>
        /// Makes one item per camera channel from Ch01 up to the multi-camera count. A channel
        /// whose int value is n gets key n - 1 and the text of the optional prefix followed by n.
        /// </summary>
        private static Dictionary<int, string> GetItemSourceForCameraId(string mac, CgiParamModel model, bool displayText = true)
        {
            Dictionary<int, string> source = null;
            try
            {
                var maxCameraNo = CameraCapabilityInfo.Instance.GetMultiCameraNo("");
                // displayText picks between translated prefix text from language id 60597 and no
                // prefix.
                var displayStr = displayText ? CommonFunc.GetLanguageStr(60597) : string.Empty;
                source = new Dictionary<int, string>();
                for (var i = CameraChannelNoT.Ch01; i <= maxCameraNo; i++)
                {
                    // The indexer is used instead of Add, so a repeated key overwrites the earlier
                    // entry rather than throwing.
                    source[(int)i - 1] = displayStr + ((int)i).ToString();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return source;
        }

        /// <summary>
        /// Chooses the audio input interface: "external" for an AI camera, otherwise the first type
        /// in the camera's audio_input capability list. With neither, an empty dictionary is
        /// returned.
        /// </summary>
        private static IEnumerable GetComboBoxSourceForAudioSens(string mac, CgiParamModel model)
        {
            Dictionary<int, string> source = null;
            try
            {

                source = new Dictionary<int, string>();
                List<string> supportInputs = CameraCapabilityInfo.Instance.GetCameraCapability(mac, 
                    "video_server.audio.audio_input.type", CapabilityT.CAPABILITY);
                bool existInputDevices =
                    CameraInfoModelMgr.Instance.GetCameraModelInfo().IsAICamera();
                // This guard makes supportInputs[0] below safe: it is reached only when the camera
                // is an AI camera or the list has at least one entry.
                if(!existInputDevices && (supportInputs == null || supportInputs.Count <= 0))
                {
                    return source;
                }

                var inputInterface = existInputDevices ? "external" : supportInputs[0];

                if (CommonResource.CgiReqEnumSource.ContainsKey(model.CgiReq))
                {
                    foreach (var valuePair in CommonResource.CgiReqEnumSource[model.CgiReq])
                    {
                        var key = valuePair.Key;
                        var item = valuePair.Value;
                        if (model.CapabilityParam == null || (model.CapabilityParam.Contains(item.Value)))
                        {
                            // For the "internal" interface only keys 0, 1 and 2 are offered; any
                            // other interface keeps every capability-allowed item.
                            if (inputInterface == "internal")
                            {
                                if (key == 0 || key == 1 || key == 2)
                                {
                                    source.Add(key, CommonFunc.GetLanguageStr(item.LanId));
                                }
                            }
                            else
                            {
                                source.Add(key, CommonFunc.GetLanguageStr(item.LanId));
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return source;
        }

        /// <summary>
        /// Keeps the capability-allowed items of the request's enum table, leaving out key 2 unless
        /// the camera model has the face best shot option app installed.
        /// </summary>
        private static Dictionary<int, string> GetExBsIntervalFaceComboBoxSource(string mac, CgiParamModel model)
        {
            Dictionary<int, string> source = null;
            try
            {
                source = new Dictionary<int, string>();
                if (CommonResource.CgiReqEnumSource.ContainsKey(model.CgiReq))
                {
                    // The install check uses the current camera model info, not a lookup by MAC,
                    // and is read once before the loop.
                    var isFaceBestShotSupport =
                        CameraInfoModelMgr.Instance.GetCameraModelInfo().IsInstallByFuncId(FunctionIDT.FaceBestShotOptionApp);
                    foreach (var valuePair in CommonResource.CgiReqEnumSource[model.CgiReq])
                    {
                        var key = valuePair.Key;
                        var item = valuePair.Value;
                        if (model.CapabilityParam == null || (model.CapabilityParam.Contains(item.Value)))
                        {
                            // Only key 2 depends on the install check; the remaining keys follow
                            // the capability filter alone.
                            if ((key == 2) && !isFaceBestShotSupport)
                            {
                                continue;
                            }
                            source.Add(key, CommonFunc.GetLanguageStr(item.LanId));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return source;
        }
    }
}
