/*
 * Holds one process-wide cache of camera setting values, keyed first by MAC address and then by
 * CGI parameter string, and offers lookups that turn typed CGI request identifiers into those
 * strings. InitCameraData fills the cache from HTTP reads and replaces only entries whose
 * IsAppValue is false. The expansion loaders convert expansion-app JSON through GetCgiValue and
 * replace only entries whose IsAppValue is true, so both sources share one dictionary per MAC.
 * GetCgiValue normalises JSON values through lazily built parameter lists: flag text to digits, a
 * fixed default for empty line counts, direction conversion, decoding and division by a per-CGI
 * factor. The getters then return raw, default, URL-split or enum-converted values, and the
 * predicates at the end combine those reads into checks on privacy guard, SD recording, rotation,
 * scene names and image mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    /// <summary>
    /// Singleton: the constructor is private and the instance is created eagerly, so every caller
    /// works on the same pair of dictionaries.
    /// </summary>
    public class CameraInfo
    {
        /// <summary>
        /// Created when the type is first used; the constructor fills the static scene table at
        /// that point.
        /// </summary>
        private static readonly CameraInfo instance = new CameraInfo();

        // レシーバー用MAｃアドレスをキー、CGIの返却結果を値とした辞書 K: Mac, V: CGIの返却結果をKeyValuePairにした辞書
        private Dictionary<string, Dictionary<string, CameraData>> cameraDataByMac = new Dictionary<string, Dictionary<string, CameraData>>();

        // レシーバー, チャンネル指定用MAｃアドレスをキー、CGIの返却結果を値とした辞書 K: Mac, V: CGIの返却結果をKeyValuePairにした辞書
        private Dictionary<string, Dictionary<string, CameraData>> multiCameraDataByMac = new Dictionary<string, Dictionary<string, CameraData>>();

        public static CameraInfo Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// 通常CAM機種用
        /// </summary>
        private Dictionary<string, Dictionary<string, CameraData>> CameraDataByMac
        {
            get { return cameraDataByMac; }
        }

        /// <summary>
        /// レシーバーCAM機種用
        /// </summary>
        private Dictionary<string, Dictionary<string, CameraData>> MultiCameraDataByMac
        {
            get { return multiCameraDataByMac; }
        }

        /// <summary>
        /// Maps each of the four scene files to the CGI that holds its name. SceneFile_0 has no
        /// entry, so GetCgiReqSelectedSceneFile falls back to default(CgiReqT) for it.
        /// </summary>
        private static Dictionary<SceneFileT, CgiReqT> m_SceneNameDic;

        /// <summary>
        /// CGIs whose JSON values arrive as boolean text; GetCgiValue rewrites both the value and
        /// the default of their parameters to "1" or "0".
        /// </summary>
        private List<CgiReqT> m_ConvertCgiList = new List<CgiReqT>
        {
            CgiReqT.area1_state, CgiReqT.area2_state,CgiReqT.area3_state,CgiReqT.area4_state,
            CgiReqT.notify1, CgiReqT.notify2,CgiReqT.notify3,CgiReqT.notify4,
            CgiReqT.ssl1, CgiReqT.ssl2,CgiReqT.ssl3,CgiReqT.ssl4,

            CgiReqT.CommonSet_notify1, CgiReqT.CommonSet_notify2, CgiReqT.CommonSet_notify3, CgiReqT.CommonSet_notify4,
            CgiReqT.CommonSet_ssl1, CgiReqT.CommonSet_ssl2, CgiReqT.CommonSet_ssl3, CgiReqT.CommonSet_ssl4,
            CgiReqT.CommonSetting_alm_switch, CgiReqT.CommonSetting_area_switch,
            CgiReqT.CommonSetting_info_switch, CgiReqT.CommonSetting_map_switch, 
            CgiReqT.CommonSet_rec_heatmap_jpeg_switch,

            CgiReqT.Det_fig1_stat_LineCount, 
            CgiReqT.Det_fig2_stat_LineCount, 
            CgiReqT.Det_fig3_stat_LineCount,
            CgiReqT.Det_fig4_stat_LineCount, 
            CgiReqT.Det_fig5_stat_LineCount, 
            CgiReqT.Det_fig6_stat_LineCount,
            CgiReqT.Det_fig7_stat_LineCount, 
            CgiReqT.Det_fig8_stat_LineCount, 

            CgiReqT.area1_state_360Degree,
            CgiReqT.area2_state_360Degree,
            CgiReqT.area3_state_360Degree,
            CgiReqT.area4_state_360Degree,
            CgiReqT.area5_state_360Degree,
            CgiReqT.area6_state_360Degree,
            CgiReqT.area7_state_360Degree,
            CgiReqT.area8_state_360Degree,
            CgiReqT.alarm_notification_360Degree

        };

        /// <summary>
        /// Line-count CGIs whose empty JSON value GetCgiValue replaces with a fixed default string.
        /// </summary>
        private List<CgiReqT> m_ConvertLineCountCgiList = new List<CgiReqT>()
        {
            CgiReqT.Det_fig1_LineCount, CgiReqT.Det_fig2_LineCount, CgiReqT.Det_fig3_LineCount, CgiReqT.Det_fig4_LineCount,
            CgiReqT.Det_fig5_LineCount, CgiReqT.Det_fig6_LineCount, CgiReqT.Det_fig7_LineCount, CgiReqT.Det_fig8_LineCount,
        };


        /// <summary>
        /// Direction CGIs whose non-empty value GetCgiValue passes through
        /// CommonFunc.GetDetFigDirectionValueToCamera.
        /// </summary>
        private List<CgiReqT> m_ConvertLineCrossDirectionCgiList = new List<CgiReqT>()
        {
            CgiReqT.Det_fig1_line_360Degree, CgiReqT.Det_fig2_line_360Degree, CgiReqT.Det_fig3_line_360Degree, CgiReqT.Det_fig4_line_360Degree,
            CgiReqT.Det_fig5_line_360Degree, CgiReqT.Det_fig6_line_360Degree, CgiReqT.Det_fig7_line_360Degree, CgiReqT.Det_fig8_line_360Degree,
            CgiReqT.adam_cgi_Det_fig1_line_360Degree, CgiReqT.adam_cgi_Det_fig2_line_360Degree, CgiReqT.adam_cgi_Det_fig3_line_360Degree,
            CgiReqT.adam_cgi_Det_fig4_line_360Degree, CgiReqT.adam_cgi_Det_fig5_line_360Degree, CgiReqT.adam_cgi_Det_fig6_line_360Degree,
            CgiReqT.adam_cgi_Det_fig7_line_360Degree, CgiReqT.adam_cgi_Det_fig8_line_360Degree,
        };

        /// <summary>
        /// CGIs whose non-empty value and default GetCgiValue passes through CommonFunc.ChkDecode.
        /// </summary>
        private List<CgiReqT> m_DecodeCgiList = new List<CgiReqT>()
        {
            CgiReqT.odusr1, CgiReqT.odusr2, CgiReqT.odusr3, CgiReqT.odusr4,
            CgiReqT.odpass1, CgiReqT.odpass2, CgiReqT.odpass3, CgiReqT.odpass4,
            CgiReqT.CommonSet_odusr1, CgiReqT.CommonSet_odpass1, CgiReqT.CommonSet_odusr2, CgiReqT.CommonSet_odpass2,
            CgiReqT.CommonSet_odusr3, CgiReqT.CommonSet_odpass3, CgiReqT.CommonSet_odusr4, CgiReqT.CommonSet_odpass4,
        };

        private Dictionary<string, CgiReqT> m_MultipleParamDic;
        /// <summary>
        /// Divisor per CGI, applied in GetCgiValue. The reverse map in MultipleParamDic is built
        /// once on first use, so entries added here after that are not picked up.
        /// </summary>
        public Dictionary<CgiReqT, int> MultipleCgiDic = new Dictionary<CgiReqT, int>
        {
            { CgiReqT.bs_deactivation_time, 10},
        };

        /// <summary>
        /// Runs once, for the singleton only, so the static table is filled once and Add never
        /// meets a duplicate key.
        /// </summary>
        private CameraInfo()
        {
            m_SceneNameDic = new Dictionary<SceneFileT, CgiReqT>();
            m_SceneNameDic.Add(SceneFileT.SceneFile_1, CgiReqT.Name_Scene1);
            m_SceneNameDic.Add(SceneFileT.SceneFile_2, CgiReqT.Name_Scene2);
            m_SceneNameDic.Add(SceneFileT.SceneFile_3, CgiReqT.Name_Scene3);
            m_SceneNameDic.Add(SceneFileT.SceneFile_4, CgiReqT.Name_Scene4);
        }

        /// <summary>
        /// Turns the CGI list into parameter strings on first access and caches them. CGIs that
        /// CgiParamMgr does not support at that moment are left out and are not added later. The
        /// other three lists below are built the same way.
        /// </summary>
        private List<string> ConvertParamList
        {
            get
            {
                if (m_ConvertParamList == null)
                {
                    m_ConvertParamList = new List<string>();
                    foreach (var cgi in m_ConvertCgiList)
                    {
                        if (CgiParamMgr.IsCgiSupport(cgi))
                        {
                            m_ConvertParamList.Add(CgiParamMgr.GetCgiParamModelByIndex(cgi).GetParam);
                        }
                    }
                }
                return m_ConvertParamList;
            }
        }
        private List<string> m_ConvertParamList;

        private List<string> ConvertLineCountParamList
        {
            get
            {
                if (m_ConvertLineCountParamList == null)
                {
                    m_ConvertLineCountParamList = new List<string>();
                    foreach (var cgi in m_ConvertLineCountCgiList)
                    {
                        if (CgiParamMgr.IsCgiSupport(cgi))
                        {
                            m_ConvertLineCountParamList.Add(CgiParamMgr.GetCgiParamModelByIndex(cgi).GetParam);
                        }
                    }
                }
                return m_ConvertLineCountParamList;
            }
        }
        private List<string> m_ConvertLineCountParamList;

        private List<string> ConvertConvertLineCrossDirectionParamList
        {
            get
            {
                if (m_ConvertLineCrossDirectionParamList == null)
                {
                    m_ConvertLineCrossDirectionParamList = new List<string>();
                    foreach (var cgi in m_ConvertLineCrossDirectionCgiList)
                    {
                        if (CgiParamMgr.IsCgiSupport(cgi))
                        {
                            m_ConvertLineCrossDirectionParamList.Add(CgiParamMgr.GetCgiParamModelByIndex(cgi).GetParam);
                        }
                    }
                }
                return m_ConvertLineCrossDirectionParamList;
            }
        }
        private List<string> m_ConvertLineCrossDirectionParamList;

        private List<string> DecodeParamList
        {
            get
            {
                if (m_DecodeParamList == null)
                {
                    m_DecodeParamList = new List<string>();
                    foreach (var cgi in m_DecodeCgiList)
                    {
                        if (CgiParamMgr.IsCgiSupport(cgi))
                        {
                            m_DecodeParamList.Add(CgiParamMgr.GetCgiParamModelByIndex(cgi).GetParam);
                        }
                    }
                }
                return m_DecodeParamList;
            }
        }
        private List<string> m_DecodeParamList;

        /// <summary>
        /// Reverse map from parameter string back to CgiReqT, so GetCgiValue can find the divisor
        /// for a JSON key. Like the lists above, it is built once and keeps only supported CGIs.
        /// </summary>
        private Dictionary<string, CgiReqT> MultipleParamDic
        {
            get
            {
                if (m_MultipleParamDic == null)
                {
                    m_MultipleParamDic = new Dictionary<string, CgiReqT>();
                    foreach (var cgi in MultipleCgiDic.Keys)
                    {
                        if (CgiParamMgr.IsCgiSupport(cgi))
                        {
                            m_MultipleParamDic.Add(CgiParamMgr.GetCgiParamModelByIndex(cgi).GetParam, cgi);
                        }
                    }
                }
                return m_MultipleParamDic;
            }
        }

        // v3.10.9 IVS拡張アプリの設定を先に取得するので、IVS拡張アプリの設定をカメラデータ辞書に先に設定して、基本設定を設定する
        #region Camera data

        public CameraData GetCgiValue(KeyValuePair<string, AI_VMDAreaJsonData> item)
        {
            // Converts one expansion-app JSON entry (parameter string to value and default) into a
            // CameraData. The first three checks form an if/else-if chain, so a key gets at most
            // one of the flag, line-count or direction conversions. Decoding and division are
            // separate checks that run afterwards on whatever value results.
            string value = item.Value.value;
            string strDefValue = item.Value.defaultValue;
            if(ConvertParamList.Contains(item.Key))
            {
                // Both sides are uppercased before the compare, so "true" in any letter case
                // becomes 1; null and anything else become 0. Both the value and
                // the default value get this flag-to-digit conversion.
                value = "true".ToUpper().Equals(value?.ToUpper()) ? 1.ToString() : 0.ToString();
                strDefValue = "true".ToUpper().Equals(strDefValue?.ToUpper()) ? 1.ToString() : 0.ToString();
            }
            else if (ConvertLineCountParamList.Contains(item.Key))
            {
                // Only the value is filled in; the default value is kept as it came.
                if (string.IsNullOrEmpty(value))
                {
                    value = "210000000000000000";
                }
            }
            else if (ConvertConvertLineCrossDirectionParamList.Contains(item.Key))
            {
                // The direction conversion runs only when the value is non-empty, and it writes the
                // result to the value, not to the default value.
                if (!string.IsNullOrEmpty(value))
                {
                    value = CommonFunc.GetDetFigDirectionValueToCamera(value);
                }
            }
            // Both the value and the default are decoded, but only when the value is non-empty. An
            // empty value leaves both as received.
            if (DecodeParamList.Contains(item.Key))
            {
                if (!string.IsNullOrEmpty(value))
                {
                    value = CommonFunc.ChkDecode(value, "DECODE_KEY_PLACEHOLDER", value.Length);
                    strDefValue = CommonFunc.ChkDecode(strDefValue, "DECODE_KEY_PLACEHOLDER", strDefValue.Length);
                }
            }
            
            // Uses the reverse map to find the CGI, then divides by its factor from
            // MultipleCgiDic. Example: a factor of 10 turns "30" into 3, which ToStrForCamera then
            // formats for that CGI. Empty values skip this step.
            if(MultipleParamDic.Keys.Contains(item.Key) && !string.IsNullOrEmpty(value))
            {
                CgiReqT cgi = MultipleParamDic[item.Key];
                value = (CommonFunc.ToDouble(value) / MultipleCgiDic[cgi]).ToStrForCamera(cgi);
            }
            // The status is always "200", and the trailing argument is true for every entry built
            // here, whatever the conversion path.
            return new CameraData("200", value, strDefValue, true);
        }

        /// <summary>
        /// Changes only an existing entry; an unknown MAC or key is ignored rather than added. The
        /// stored CameraData object is modified in place.
        /// </summary>
        public void UpdateDataValue(string mac, string key, string value)
        {
            if(CameraDataByMac.ContainsKey(mac) 
                &&  CameraDataByMac[mac].ContainsKey(key))
            {
                CameraDataByMac[mac][key].Value = value;
            }
        }
        #endregion

        /// <summary>
        /// Reads the CGI list for the page the view model shows and loads it for the MAC, returning
        /// the status code from InitCameraData.
        /// </summary>
        public string SetCameraData(string mac, BaseViewModel viewModel)
        {
            return InitCameraData(mac, viewModel.GetShowPageCgiList());
        }

        public string SetCameraData(string mac, List<CgiReqT> cgiList)
        {
            return InitCameraData(mac, cgiList);
        }

        /// <summary>
        /// Reloads the expansion-app part of the cache for a MAC from JSON. Entries with IsAppValue
        /// true are removed and entries from the HTTP load stay. Each JSON item is then converted
        /// by GetCgiValue and added or overwritten. A null or empty jsonDic still clears the old
        /// expansion entries, and still registers an empty dictionary if the MAC was missing.
        /// </summary>
        public void ExpandInitCameraData(string mac, Dictionary<string, AI_VMDAreaJsonData> jsonDic, bool isCopy = true)
        {
            try
            {
                Dictionary<string, CameraData> data = null;
                if (CameraDataByMac.ContainsKey(mac))
                {
                    data = CameraDataByMac[mac];
                    // true selects the expansion-app entries and leaves the entries written by
                    // InitCameraData in place.
                    RemoveAll(data, true);
                }
                else
                {
                    data = new Dictionary<string, CameraData>();
                    // The new dictionary is registered before it is filled, so the MAC's cache
                    // entry exists even if a conversion below throws.
                    CameraDataByMac.Add(mac, data);
                }
                if (jsonDic != null && jsonDic.Count > 0)
                {
                    foreach (var item in jsonDic)
                    {
                        CameraData cameraData = GetCgiValue(item);
                        data.AddOrUpdate(item.Key, cameraData);
                    }
                }
                // With isCopy true, the same per-MAC dictionary object is handed to
                // ExpandRAMData.SetExpandRAMData after filling.
                if (isCopy)
                {
                    //ADAMアプリ起動時のAdam拡張アプリのセットデータをコピーして、ログの排他用に使用
                    ExpandRAMData.Instance.SetExpandRAMData(mac, data);
                }
            }
             catch (Exception ex)
            {
                // Exceptions are logged and swallowed; entries already added before the failure
                // stay in the cache.
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// For ADAM data, JSON keys are first renamed to the parameters of the selected
        /// expansion-app slot. Otherwise the call matches ExpandInitCameraData with isCopy true.
        /// The ADAM branch does not pass its data to ExpandRAMData.
        /// </summary>
        public void ExpandInitCameraAdamData(string mac, Dictionary<string, AI_VMDAreaJsonData> jsonDic, bool isAdamToSetData, EnlargeThumbnailViewModel viewModel)
        {
            try
            {
                if (isAdamToSetData)
                {
                    if (jsonDic != null && jsonDic.Count > 0)
                    {
                        // 枠拡張APPの番号から、CGIの番号に変換してデータを取得しなければならない。
                        ExtAppNoT extAppIndex = ExtAppNoT.ExtAppNoErr;
                        // Without a selected function the first slot is used. With one, the
                        // selected install item's key is read as a FunctionIDT and mapped to a
                        // slot by the current camera model info.
                        if (viewModel.ActionSchedulePageViewModel.SelectedFunctionId != null)
                        {
                            FunctionIDT funcId = (FunctionIDT)viewModel.ActionSchedulePageViewModel.InstallIdSelectItem.Value.Key;
                            extAppIndex = CameraInfoModelMgr.Instance.GetCameraModelInfo().GetExtAppIndexByFuncId(funcId, true);
                        }
                        else
                        {
                            extAppIndex = ExtAppNoT.ExtAppNo1;
                        }
                        Dictionary<string, CameraData> newDatadic = new Dictionary<string, CameraData>();
                        ChangeAdamCgiToGetData(extAppIndex, jsonDic, ref newDatadic);
                        // When no JSON key maps to the chosen slot, the cache is left untouched
                        // and old expansion entries are not cleared.
                        if(newDatadic.Count > 0)
                        {
                            Dictionary<string, CameraData> data = null;
                            if (CameraDataByMac.ContainsKey(mac))
                            {
                                data = CameraDataByMac[mac];
                                RemoveAll(data, true);
                            }
                            else
                            {
                                data = new Dictionary<string, CameraData>();
                                CameraDataByMac.Add(mac, data);
                            }
                            foreach (var item in newDatadic)
                            {
                                data.AddOrUpdate(item.Key, item.Value);
                            }
                        }
                    }
                }
                else
                {
                    ExpandInitCameraData(mac, jsonDic);
                }
             }
             catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// Handles each ADAM CGI in AdamCgiReqMgrDic that has a parameter model and whose parameter
        /// appears in the JSON. GetCgiValue converts its value under the ADAM parameter name, and
        /// the result is stored in newDatadic under the parameter of the CGI mapped for
        /// extAppIndex. CGIs with no mapping for that slot are skipped. If two ADAM CGIs map to the
        /// same target parameter, the one enumerated later wins.
        /// </summary>
        public void ChangeAdamCgiToGetData(ExtAppNoT extAppIndex, Dictionary<string, AI_VMDAreaJsonData> jsonDic, ref Dictionary<string, CameraData> newDatadic)
        {
            Dictionary<CgiReqT, CgiParam.CgiParamModel> dic = ActionScheduleAdamPageViewModel.s_CgiParamModelDic;
            Dictionary<CgiReqT, Dictionary<ExtAppNoT, CgiReqT>> dicCgiMrg = ActionSchedulePageViewModel.AdamCgiReqMgrDic;
            foreach (CgiReqT cgiIndex in dicCgiMrg.Keys)
            {
                // 枠拡張アプリケーション用のパラメータを前駆体のパラメータリストに変換する。
                if (dic.ContainsKey(cgiIndex))
                {
                    string param = dic[cgiIndex].GetParam;
                    if (!string.IsNullOrEmpty(param)
                        && jsonDic.ContainsKey(param))
                    {
                        // 枠拡張アプリケーションのJSONの値を取得する。
                        AI_VMDAreaJsonData jsonData = jsonDic[param];
                        // The conversion uses the ADAM parameter name, so the list checks inside
                        // GetCgiValue match against that name, not the target name.
                        CameraData cameraData = GetCgiValue(new KeyValuePair<string, AI_VMDAreaJsonData>(param, jsonData));

                        Dictionary<ExtAppNoT, CgiReqT> dicExtApp = dicCgiMrg[cgiIndex];
                        if (dicExtApp.ContainsKey(extAppIndex))
                        {
                            //枠拡張アプリケーションと前駆体のパラメータを取得/設定する。
                            string cgiParam = CgiParamMgr.GetCgiParamModelByIndex(dicExtApp[extAppIndex]).GetParam;
                            newDatadic.AddOrUpdate(cgiParam, cameraData);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Removes every entry whose IsAppValue equals isAppValue. Matching keys are gathered from
        /// a snapshot first, because a Dictionary cannot be changed while it is being enumerated.
        /// </summary>
        private void RemoveAll(Dictionary<string, CameraData> dic, bool isAppValue)
        {
            List<string> removeKeys = new List<string>();
            foreach (var item in dic.ToList().FindAll(v => v.Value.IsAppValue == isAppValue))
            {
                removeKeys.Add(item.Key);
            }
            foreach (string key in removeKeys)
            {
                dic.Remove(key);
            }
        }

        /// <summary>
        /// 機種情報を取得するため、このメソッドを呼んだれる。
        /// </summary>
        /// <returns></returns>
        private string InitCameraData(string mac, List<CgiReqT> cgi)
        {
            // Reads the given CGIs over HTTP for a MAC, merges them into the cache and returns a
            // status code. A null list returns "200" without touching the cache.
            string statusCode = "200";
            try
            {
                if (cgi == null)
                {
                    return statusCode;
                }
                Dictionary<string, CameraData> multiParamData = new Dictionary<string, CameraData>();
                // multiParamData is passed in and is stored afterwards as the MAC's multi-channel
                // data.
                Dictionary<string, CameraData> paramData = HttpHelper.GetDataByColumn(cgi, mac, multiParamData);
                if (CameraDataByMac.ContainsKey(mac))
                {
                    // Only entries with IsAppValue false are removed before merging, so values
                    // loaded from expansion JSON survive a reload. New values overwrite on a key
                    // clash.
                    RemoveAll(CameraDataByMac[mac], false);
                    foreach (var v in paramData)
                    {
                        CameraDataByMac[mac].AddOrUpdate(v.Key, v.Value);
                    }
                }
                else
                {
                    // For a new MAC, the returned dictionary itself becomes the cache entry.
                    CameraDataByMac.Add(mac, paramData);
                }

                // The multi-channel dictionary is replaced as a whole on every load, not merged.
                MultiCameraDataByMac.AddOrUpdate(mac, multiParamData);

                // The result is the status of the first entry that HttpHelper.IsResponseCode
                // rejects, and later entries are not checked. If all pass, it is the last entry's
                // status; with no entries it stays "200".
                foreach (var v in paramData)
                {
                    statusCode = paramData[v.Key].StatusCode;
                    if (!HttpHelper.IsResponseCode(statusCode))
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the status last assigned is returned, which is "200" if the
                // failure came before the loop.
                LogHelper.WriteLog(ex);
            }
            return statusCode;
        }
        #region Check multi param on or off
        /// <summary>
        /// Returns true only when the MAC has multi-channel data, the CGI is a multi-channel one
        /// and its stored value converts to EnableT.On. A missing parameter is converted as an
        /// empty string. Any exception is logged and gives false.
        /// </summary>
        private bool GetMultiCameraDataByParam(string mac, CgiReqT cgiReq)
        {
            bool ret = false;
            try
            {
                if (mac != null && MultiCameraDataByMac.ContainsKey(mac)
                    && cgiReq.IsMultiChannelNCgi())
                {
                    var multiCameraData = MultiCameraDataByMac[mac];
                    if (multiCameraData != null)
                    {
                        var cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(cgiReq);
                        if (cgiParamModel != null)
                        {
                            string param = cgiParamModel.GetParam;
                            if (param.IsNotNullOrEmpty())
                            {
                                string strCam = string.Empty;
                                if (multiCameraData.ContainsKey(param))
                                {
                                    strCam = multiCameraData[param].Value;
                                }
                                var enumValue = strCam.StrToEnumByCgiReq<EnableT>(mac, cgiReq);
                                ret = enumValue == EnableT.On;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return ret;
        }

        //在任一ch 的值等於on，join return true, 7016以前機種，可先不管，直接使用GetMultiCameraDataByParam
        public bool IsAtLeastOneMultiEqualsOn(string mac, CgiReqT cgiReq)
        {
            // In panorama or quad mode only the given CGI is checked. Otherwise it is expanded to
            // its per-channel list, and the first channel found On ends the search. An empty
            // channel list gives false.
            List<CgiReqT> cgiList = null;
            if (ImageModeInfoMgrBase.Instance.IsPanoramaOrQuadMode())
            {
                cgiList = new List<CgiReqT>() { cgiReq };
            }
            else 
            {
                cgiList = CgiChannelMgr.GetCgiChannelListByChannel1(cgiReq);
            }
            foreach (CgiReqT temp in cgiList)
            {
                if (GetMultiCameraDataByParam(mac, temp))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region

        /// <summary>
        /// data同view的id 根据param key 获取相应数值
        /// </summary>
        /// <param name="mac"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public string GetCameraDataByParam(string mac, string param)
        {
            // Raw lookup by parameter string, with no CGI mapping or URL handling. An empty result
            // means the MAC, the parameter or the entry is missing.
            string res = string.Empty;
            if (!string.IsNullOrEmpty(mac) && !string.IsNullOrEmpty(param)
                    && CameraDataByMac.ContainsKey(mac))
            {
                var dic = CameraDataByMac[mac];
                if (dic.ContainsKey(param))
                {
                    res = dic[param].Value;
                }
            }
            return res;
        }

        /// <summary>
        /// 取得Camera設定值
        /// </summary>
        public string GetCameraDataByIndex(string mac, CgiReqT cgiReq)
        {
            // Maps the CGI to its parameter string and returns the stored value, with two
            // URL-shaped CGI kinds split apart. Any miss or logged exception gives an empty
            // string.
            string data = string.Empty;
            try
            {
                if (mac != null && CameraDataByMac.ContainsKey(mac))
                {
                    var cameraData = CameraDataByMac[mac];
                    if (cameraData != null)
                    {
                        var cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(cgiReq);
                        if (cgiParamModel != null)
                        {
                            string param = cgiParamModel.GetParam;
                            if (!string.IsNullOrEmpty(param)
                                && cameraData.ContainsKey(param))
                            {
                                if (cgiReq.IsHttpUrlByCgiReq())
                                {
                                    int index = cameraData[param].Value.IndexOf("//");
                                    if (index > 0)
                                    {
                                        string value = cameraData[param].Value.Substring(index + "//".Length);
                                        if (value.Contains("/"))
                                        {
                                            data = cameraData[param].Value.Substring(0, index + "//".Length) + value.Substring(0, value.IndexOf("/"));
                                        }
                                        else
                                        {
                                            data = cameraData[param].Value.Substring(0, index + "//".Length);
                                        }
                                    }
                                    else
                                    {
                                        data = "http://";
                                    }
                                }
                                else if (cgiReq.IsHttpDataByCgiReq())
                                {
                                    int index = cameraData[param].Value.IndexOf("//");
                                    if (index > 0)
                                    {
                                        string value = cameraData[param].Value.Substring(index + "//".Length);
                                        if (value.Contains("/"))
                                        {
                                            data = value.Substring(value.IndexOf("/"));
                                        }
                                    }
                                    else
                                    {
                                        data = cameraData[param].Value;
                                    }
                                }
                                else
                                {
                                    data = cameraData[param].Value;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }

            return data;
        }

        /// <summary>
        /// 取得Lorvolin機種定義値
        /// </summary>
        public string GetCameraDefaultValueByIndex(string mac, CgiReqT cgiReq)
        {
            // Same lookup as GetCameraDataByIndex, but it returns the stored default value and
            // does no URL splitting.
            string data = string.Empty;
            try
            {
                if (mac != null && CameraDataByMac.ContainsKey(mac))
                {
                    var cameraData = CameraDataByMac[mac];
                    if (cameraData != null)
                    {
                        var cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(cgiReq);
                        if (cgiParamModel != null)
                        {
                            string param = cgiParamModel.GetParam;
                            if (!string.IsNullOrEmpty(param)
                                && cameraData.ContainsKey(param))
                            {
                                data = cameraData[param].DefaultValue;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }

            return data;
        }

        /// <summary>
        /// 取得Camera設定値
        /// </summary>
        public string GetCameraDataForResponseCode(string mac)
        {
            // Reads the fixed "responseCode" entry for the MAC; a missing entry gives an empty
            // string. A null MAC makes ContainsKey throw, which is logged and also gives an empty
            // string.
            const string RESPONSE_CODE = "responseCode";
            string data = string.Empty;
            try
            {
                if (CameraDataByMac.ContainsKey(mac) && CameraDataByMac[mac] != null)
                {
                    if (CameraDataByMac[mac].ContainsKey(RESPONSE_CODE))
                    {
                        data = CameraDataByMac[mac][RESPONSE_CODE].Value;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
            return data;
        }

        /// <summary>
        /// 取得Camera設定値
        /// </summary>
        public T? GetCameraDataByCgiReq<T>(string mac, CgiReqT cgiReq, string strCamera = null) where T : struct
        {
            // Passing strCamera skips the cache read, while null means it is read through
            // GetCameraDataByIndex. An empty string, whether read or passed, gives null without
            // conversion.
            T? data = null;
            if (null == strCamera)
            {
                strCamera = CameraInfo.Instance.GetCameraDataByIndex(mac, cgiReq);
            }
            if (!string.IsNullOrEmpty(strCamera))
            {
                data = strCamera.StrToEnumByCgiReq<T>(mac, cgiReq);
            }
            return data;
        }

        /// <summary>
        /// Tries an int conversion of the cached string and returns it boxed. If that yields null,
        /// the raw string is returned instead, so callers get either an int or a string.
        /// </summary>
        public object GetCameraDataByCgiReq(string mac, CgiReqT cgiReq)
        {
            string strCamera = CameraInfo.Instance.GetCameraDataByIndex(mac, cgiReq);
            int? data = GetCameraDataByCgiReq<int>(mac, cgiReq, strCamera);
            if (null == data)
            {
                return strCamera;
            }
            else
            {
                return data.Value;
            }
        }
        #endregion

        /// <summary>
        /// For a known MAC, each entry is set through the indexer, adding or replacing per key and
        /// keeping the other keys. For a new MAC the passed dictionary itself becomes the cache
        /// entry, so later changes the caller makes to it show in the cache.
        /// </summary>
        public void SetCameraDataByDic(string mac, Dictionary<string, CameraData> cgiDicData)
        {
            if (CameraDataByMac == null || cgiDicData == null)
            {
                return;
            }
            if (CameraDataByMac.ContainsKey(mac))
            {
                Dictionary<string, CameraData> tmpDic = CameraDataByMac[mac];
                foreach (var item in cgiDicData)
                {
                    tmpDic[item.Key] = item.Value;
                }
            }
            else
            {
                CameraDataByMac.Add(mac, cgiDicData);
            }
        }

        /// <summary>
        /// Requires the AiPrivacyGuard function to be installed on the MAC's model. The nullable
        /// comparisons are lifted, so a missing target or stream value counts as not off and not
        /// stream 0, and can make the result true.
        /// </summary>
        public bool IsPrivacyCardEnable(string mac)
        {
            bool isEnable = false;
            bool isCurrentModelInstall = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(mac).IsInstallByFuncId(FunctionIDT.AiPrivacyGuard);
            if (isCurrentModelInstall)
            {
                PrvTargetT? prvTargetValue = GetCameraDataByCgiReq<PrvTargetT>(mac, CgiReqT.prvgrd_target);
                if (prvTargetValue != PrvTargetT.off)
                {
                    PrvTargetStreamT? prvStreamValue = GetCameraDataByCgiReq<PrvTargetStreamT>(mac, CgiReqT.prvgrd_targetStream);
                    if (prvStreamValue != PrvTargetStreamT.PrvTargetStream_0)
                    {
                        isEnable = true;
                    }
                }
            }
            return isEnable;
        }

        /// <summary>
        /// トリガからの継続録画の記録先がプライバシーガードの対象かの判断
        /// プライバシーガードの対象の場合True
        /// 上書防止対策や自己診断は 数値をそのままカメラから取ろうのでEnumは使用しないでください。
        /// </summary>
        public bool IsSelectedSdReccodecSameByStreamFlag(string mac, StreamFlagT streamFlag)
        {
            // Missing SD card and extension-mode values default to Use_0 and Off, so a missing
            // card setting gives false. Only with the card in use and the extension mode off is
            // the recording target converted to a stream flag and compared.
            bool ret = false;
            UseT sdcard = this.GetCameraDataByCgiReq<UseT>(mac, CgiReqT.Sdcard) ?? UseT.Use_0;
            EnableT sdrecExtMode = this.GetCameraDataByCgiReq<EnableT>(mac, CgiReqT.SDREC_EXTMODE) ?? EnableT.Off;
            // 事前記録対応
            if (sdcard == UseT.Use_1 && sdrecExtMode == EnableT.Off)
            {
                SdReccodecT? sdReccodecT = this.GetCameraDataByCgiReq<SdReccodecT>(mac, CgiReqT.Sdrec_target);
                // ConventToStreamFlag is called on the nullable target, so a missing target still
                // reaches the comparison.
                ret = sdReccodecT.ConventToStreamFlag() == streamFlag;
            }
            return ret;
        }

        /// <summary>
        /// 画像回転90度および270度設定時True
        /// </summary>
        public bool IsImageRotate90And270(string mac)
        {
            // A missing rotation value equals neither case and gives false; an empty MAC also
            // gives false.
            bool ret = false;
            if (!string.IsNullOrEmpty(mac))
            {
                ImageRotationT? imageRotation = CameraInfo.Instance.GetCameraDataByCgiReq<ImageRotationT>(mac, CgiReqT.IMAGE_ROTATION);
                ret = imageRotation == ImageRotationT.ImageRotation_90 || imageRotation == ImageRotationT.ImageRotation_270;
            }
            return ret;
        }

        public CgiReqT GetCgiReqSelectedSceneFile(string mac, SceneFileT? selectedSceneFile = null)
        {
            // default(CgiReqT) is returned when the MAC is empty or when the scene has no name CGI
            // in the table.
            CgiReqT resCgiReq = default(CgiReqT);
            SceneFileT? sceneFile = SceneFileT.SceneFile_0;
            if (!string.IsNullOrEmpty(mac))
            {
                // An explicit selection takes priority over the camera's current Scene_File_Read
                // value. A missing camera value falls back to SceneFile_0, which has no table
                // entry.
                if (null == selectedSceneFile)
                {
                    sceneFile = GetCameraDataByCgiReq<SceneFileT>(mac, CgiReqT.Scene_File_Read);
                    if (null == sceneFile)
                    {
                        sceneFile = SceneFileT.SceneFile_0;
                    }
                }
                else
                {
                    sceneFile = selectedSceneFile.Value;
                }
                if (m_SceneNameDic.ContainsKey(sceneFile.Value))
                {
                    resCgiReq = m_SceneNameDic[sceneFile.Value];
                }
            }
            return resCgiReq;
        }

        public string GetSelectedSceneFileName(string mac, SceneFileT? selectedSceneFile = null)
        {
            // default(CgiReqT) is treated as "no scene" and gives an empty name; otherwise the
            // name is read from the cache by CGI.
            string sceneName = string.Empty;
            CgiReqT cgiReq = GetCgiReqSelectedSceneFile(mac, selectedSceneFile);
            if (default(CgiReqT) != cgiReq)
            {
                if (!string.IsNullOrEmpty(mac))
                {
                    sceneName = GetCameraDataByIndex(mac, cgiReq);
                }
            }
            return sceneName;
        }

        /// <summary>
        /// Checks expansion-app support for the given image mode, or the current one when none is
        /// given. Rotation is reduced to two cases: EqualsImageRotationOn when that mode reports a
        /// 90 or 270 degree rotation for the MAC, otherwise ImageRotation_0.
        /// </summary>
        public bool IsExpandAppImageSelect(string mac, FunctionIDT funcId, ImageModeInfoBase imageModeInfo = null)
        {
            if (null == imageModeInfo)
            {
                //choose TopWindow ImageMode
                imageModeInfo = ImageModeInfoMgrBase.Instance.GetCurrentImageModeInfo();
            }
            return ImageModeInfoMgrBase.Instance.IsExtAppSupportByImgModeAndRotation(funcId, imageModeInfo, imageModeInfo.IsImageRotate90And270(mac) ? ImageRotationT.EqualsImageRotationOn : ImageRotationT.ImageRotation_0);
        }

        /// <summary>
        /// Compares the raw cached string with the Value attribute of the enum field, so no enum
        /// parsing is involved. A missing value is compared as an empty string.
        /// </summary>
        public bool IsImageModeEqualsFisheye(string mac)
        {
            return GetCameraDataByIndex(mac, CgiReqT.ImagePattern) == CommonResource.GetEnumAttributeByField(ImagePatternT.CeilingAndWall_FishEye).Value;
        }

        /// <summary>
        /// The same string comparison, for the layout CGI against LayoutT.Wall.
        /// </summary>
        public bool IsImageModeEqualsWall(string mac)
        {
            return GetCameraDataByIndex(mac, CgiReqT.Layout) == CommonResource.GetEnumAttributeByField(LayoutT.Wall).Value;
        }
    }
}
