/*
 * Process-wide cache of camera parameter values, grouped first by camera MAC and then by parameter
 * key, reached through the static Instance. SetExpandRAMData loads or replaces one camera's whole
 * set. GetCameraDataByIndex and SetCameraDataByIndex turn a CgiReqT into its key through
 * CgiParamMgr and read or update one entry, while SetExpandRAMDataValue updates by raw key. The
 * setters only change entries that already exist, so a camera must first be loaded with
 * SetExpandRAMData. The dictionaries carry no locking.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon
{
    /// <summary>
    /// 共通RAM数据
    /// </summary>
    class ExpandRAMData
    {
        private static readonly ExpandRAMData instance = new ExpandRAMData();
        // Dictionary<MAC, Dictionary<[cgireq_name].[sub_cgi]?[param], CameraData>>
        private Dictionary<string, Dictionary<string, CameraData>> dicExpandRAMData = new Dictionary<string, Dictionary<string, CameraData>>();

        public static ExpandRAMData Instance { get { return instance; } }

        /// <summary>
        /// The constructor is public, so code can create separate caches that share no data with
        /// Instance.
        /// </summary>
        public ExpandRAMData()
        {

        }

        /// <summary>
        /// 共通RAM数据
        /// </summary>
        private Dictionary<string, Dictionary<string, CameraData>> DicExpandRAMData
        {
            get
            {
                return dicExpandRAMData;
            }
        }

        /// <summary>
        /// 设置共通RAM数据
        /// </summary>
        /// <param name="mac">カメラMAC</param>
        /// <param name="tempDicExpandRAMData">传入参数信息</param>
        public void SetExpandRAMData(string mac, Dictionary<string, CameraData> tempDicExpandRAMData)
        {
            // Builds a fresh dictionary of new CameraData objects, passing true as the fourth
            // argument, then swaps it in whole, so keys missing from the input disappear for that
            // camera. A null input dictionary fails in the foreach, and a null mac makes
            // ContainsKey throw ArgumentNullException.
            Dictionary<string, CameraData> dicExpandRAMData_param = new Dictionary<string, CameraData>();
            CameraData tempCamData = null;

            foreach (KeyValuePair<string, CameraData> item in tempDicExpandRAMData)
            {
                //拡張したプロパティを持ったデータクラスの生成
                tempCamData = new CameraData(item.Value.StatusCode, item.Value.Value, item.Value.DefaultValue, true);
                dicExpandRAMData_param.Add(item.Key, tempCamData);
            }

            if (dicExpandRAMData.ContainsKey(mac))
            {
                dicExpandRAMData[mac] = dicExpandRAMData_param;
            }
            else
            {
                dicExpandRAMData.Add(mac, dicExpandRAMData_param);
            }
        }

        /// <summary>
        /// 获得共通RAM数据
        /// </summary>
        /// <param name="mac">カメラMAC</param>
        /// <param name="cgiReq">传入参数信息</param>
        /// <returns>获得CameraData对该传入参数赋的值</returns>
        public string GetCameraDataByIndex(string mac, CgiReqT cgiReq)
        {
            // Returns an empty string when mac is null, the camera or key is absent, or GetParam
            // is null or empty. Any exception raised while resolving the key is logged, and the
            // method then also returns an empty string.
            string cameraDataValue = string.Empty;

            try
            {
                if (mac != null)
                {
                    if (dicExpandRAMData.ContainsKey(mac) == true) //当DicExpandRAMData未设置预期mac时返回
                    {
                        Dictionary<string, CameraData> dicExpandRAMData_param = dicExpandRAMData[mac];

                        if (dicExpandRAMData_param != null)
                        {
                            // The inner dictionary is keyed by the model's GetParam string, so
                            // this must produce the same key form that was used when the camera
                            // data was loaded.
                            string expand_key = CgiParamMgr.GetCgiParamModelByIndex(cgiReq).GetParam;
                            if (!string.IsNullOrEmpty(expand_key) && dicExpandRAMData_param.ContainsKey(expand_key))
                            {
                                cameraDataValue = dicExpandRAMData_param[expand_key].Value;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogHelper.WriteLog(ex, "");
            }

            return cameraDataValue;
        }

        /// <summary>
        /// 设置共通RAM数据
        /// </summary>
        /// <param name="mac">カメラMAC</param>
        /// <param name="cgiReq">传入参数信息</param>
        /// <param name="value">设置值</param>
        public void SetCameraDataByIndex(string mac, CgiReqT cgiReq, string value)
        {
            // Writes only into an existing entry; an unknown camera or key is skipped silently,
            // and exceptions are logged rather than thrown.
            try
            {
                if (mac != null)
                {
                    if (dicExpandRAMData.ContainsKey(mac) == true)
                    {
                        Dictionary<string, CameraData> dicExpandRAMData_param = dicExpandRAMData[mac];

                        if (dicExpandRAMData_param != null)
                        {
                            //生成字典的预期key
                            string expand_key = CgiParamMgr.GetCgiParamModelByIndex(cgiReq).GetParam;
                            if (!string.IsNullOrEmpty(expand_key) && dicExpandRAMData_param.ContainsKey(expand_key))
                            {
                                dicExpandRAMData_param[expand_key].Value = value;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// 设置共通RAM数据
        /// </summary>
        /// <param name="mac">カメラMAC</param>
        /// <param name="key">设置的key</param>
        /// <param name="value">设置的value</param>
        public void SetExpandRAMDataValue(string mac, string key, string value)
        {
            // Unlike the two CgiReqT methods, this has no null check or try/catch, so a null mac
            // or key throws ArgumentNullException to the caller.
            if (dicExpandRAMData.ContainsKey(mac) && dicExpandRAMData[mac].ContainsKey(key))
            {
                dicExpandRAMData[mac][key].Value = value;
            }
        }
    }
}
