/*
 * Handles the button commands and helper logic of the AI VMD area page. The two reset commands
 * first ask the user to confirm. They then do their HTTP work on a background task, with a
 * progress window opened before it and closed after it, and only back on the calling thread do
 * they refresh the page and report a message; the HttpRes field carries status out of the
 * background work. Change strings are built as comma-separated {key:value} entries by SetData and
 * SetInfoData, from camera values cached in ExpandRAMData per MAC address, compared where needed
 * against a JSON baseline. The drawing buttons store a flag in m_IsLineOverFlg that
 * IsCoboxSourceVisibility1 later reads to choose the mode list, and the tab handlers set the
 * drawing color for each area.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.View;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    /// <summary>
    /// AI映像分析-VMDエリア画面のアプリケーションインターフェース管理を提供します。
    /// </summary>
    public sealed partial class AI_VMDAreaPageViewModel : BaseViewModel
    {
        /// <summary>
        /// 共用メソッド：
        /// 交差線使用時及び侵入指示線使用パラメーターへの設定処理を実行する。
        /// </summary>
        /// <param name="humanInfo"></param>
        /// <param name="carInfo"></param>
        /// <param name="bikeInfo"></param>
        /// <param name="area"></param>
        private void IsCoboxSourceVisibility1(string humanInfo, string carInfo, string bikeInfo, DrawAreaT? area)
        {
            try
            {
                // Both are cleared first, so the mode list and its selection are rebuilt from
                // m_IsLineOverFlg on every call; with a flag other than 1 or 2 the source stays
                // null.
                ModeItemSource1 = null;
                ModeSelectedItem1 = null;
                // Flag 1 offers tmpModeList2 and shows the direction selector; flag 2 offers
                // tmpModeList1 and hides it. PolygonClick stores 2 when detection-area drawing is
                // chosen.
                if (m_IsLineOverFlg == 1)
                {
                    ModeItemSource1 = tmpModeList2;
                    ModeVisibility1 = System.Windows.Visibility.Visible;
                    DirectionVisibility1 = System.Windows.Visibility.Visible;
                }
                else if (m_IsLineOverFlg == 2)
                {
                    ModeItemSource1 = tmpModeList1;
                    ModeVisibility1 = System.Windows.Visibility.Visible;
                    DirectionVisibility1 = System.Windows.Visibility.Collapsed;
                }
                // When human, car and bike detection are all off, the mode and direction controls
                // are hidden whatever the flag chose above.
                if (humanInfo.IsStrDetFigFalse() && carInfo.IsStrDetFigFalse() && bikeInfo.IsStrDetFigFalse())
                {

                    ModeVisibility1 = System.Windows.Visibility.Collapsed;
                    DirectionVisibility1 = System.Windows.Visibility.Collapsed;
                }
                // Takes the first entry of the new source as the default selection;
                // ModeSelectedItem1 was set to null at the top, so this branch is normally taken
                // even when an area is passed.
                if (area == null || ModeSelectedItem1 == null)
                {
                    foreach (KeyValuePair<int, string> item in ModeItemSource1)
                    {
                        ModeSelectedItem1 = item;
                        break;
                    }

                }
                // Setting false and then true makes the property pass through a change, so a
                // setter that reacts only to a new value still fires when it was already true.
                IsAllModifyColor1 = false;
                IsAllModifyColor1 = true;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err);
            }
        }
        /// <summary>
        /// 取得した映像分析タイプによって、VMDエリア設定画面を構成する各コントロール項目を初期化処理する共用メソッド
        /// 
        /// </summary>
        /// <param name="json"></param>
        /// <param name="mac"></param>
        /// <param name="jsonObj"></param>
        private void IsInitJson(string json, string mac, ref Dictionary<string, AI_VMDAreaJsonData> jsonObj)
        {
            try
            {
                // The JSON text is turned into UTF-16 bytes for DataContractJsonSerializer, which
                // reads it as an array of AI_VMDAreaJsonData keyed afterwards by prefName.
                using (MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(json)))
                {
                    // The caller's dictionary is emptied before parsing, so a parse error leaves
                    // it empty, and a duplicate prefName makes Dictionary.Add throw, keeping only
                    // the entries added before it.
                    jsonObj.Clear();
                    DataContractJsonSerializer deserializer = new DataContractJsonSerializer(typeof(List<AI_VMDAreaJsonData>));
                    List<AI_VMDAreaJsonData> results = (List<AI_VMDAreaJsonData>)deserializer.ReadObject(ms);
                    foreach (AI_VMDAreaJsonData data in results)
                    {
                        jsonObj.Add(data.prefName, data);
                    }
                }
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err);
            }
        }

        /// <summary>
        /// 取得すべきデータがあるかどうかを判定する
        /// </summary>
        /// <param name="iNo"></param>
        /// <returns></returns>
        private bool IsDoSetValue(int iNo, int iNoColor)
        {
            // Starts as true, so when a lookup below throws, the error is logged and the caller is
            // still told to proceed.
            bool isdo = true;
            string prefData = string.Empty;
            string humanInfo = string.Empty;
            string carInfo = string.Empty;
            string bikeInfo = string.Empty;
            try
            {
                // GetDicHCBIndexByArea yields a pair: element 0 picks the DicHCB table and element
                // 1 the area inside it; the resulting request array holds human, car, bike and
                // area data at positions 0 to 3.
                int[] iIndexs = GetDicHCBIndexByArea((DrawAreaT)(iNoColor));
                CgiReqT[] aiDetCgiArr = DicHCB[iIndexs[0]][(DrawAreaT)iIndexs[1]];
                prefData = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), aiDetCgiArr[3]);
                humanInfo = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), aiDetCgiArr[0]);
                carInfo = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), aiDetCgiArr[1]);
                bikeInfo = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), aiDetCgiArr[2]);
                // False when no area data is cached or when human, car and bike all test
                // IsStrDetFigFalse; any other combination keeps true.
                if (string.IsNullOrEmpty(prefData) || (humanInfo.IsStrDetFigFalse() && carInfo.IsStrDetFigFalse() && bikeInfo.IsStrDetFigFalse()))
                {
                    isdo = false;
                }
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err);
            }
            return isdo;
        }
        /// <summary>
        /// [人検知範囲設定]ボタンクリックイベント
        /// </summary>
        /// <param name="obj"></param>
        private async void QualitySettingBtnClick(object obj)
        {
            bool isSuccess = false;
            string httpRes = string.Empty;
            string msg = string.Empty;
            List<CgiReqT> cgiReqList = null;
            try
            {
                MessageBoxResult sureResult = CommonFunc.ShowMessageWindow(EnlargeThumbnailViewModel.EnlargeWindow, new List<object> { 80251 }, MessageBoxButton.YesNo, MessageIconT.Info); //「人自動認識の基本パラメーターを初期化します。よろしいですか？」
                if (sureResult == MessageBoxResult.Yes)
                {
                    // Reset values: Sd, auto adjust and contrast auto off, Wb_speed 8, and the
                    // class constants for the other two fields.
                    Dictionary<CgiReqT, string> picDataDic = new Dictionary<CgiReqT, string>();
                    EnumAttribute offAttribute = CommonResource.GetEnumAttributeByField(EnableT.Off);
                    picDataDic.Add(CgiReqT.Sd, offAttribute.Value);
                    picDataDic.Add(CgiReqT.Alc_elc_speed, STR_Alc_elc_speed);
                    picDataDic.Add(CgiReqT.Wb_speed, "8");
                    picDataDic.Add(CgiReqT.Dnr, STR_Dnr);
                    picDataDic.Add(CgiReqT.Auto_adjust, offAttribute.Value);
                    picDataDic.Add(CgiReqT.Contrast_auto, offAttribute.Value);
                    List<PictureQualityAdjustmentInfo> picDataInfoList = CheckPictureQualityAdjustmentData(picDataDic);
                    // When CheckPictureQualityAdjustmentData returns an empty list nothing is
                    // sent, httpRes stays empty and no message is shown.
                    if (picDataInfoList.Count > 0)
                    {
                        Window owner = GetEnlargeThumbnailViewMode().EnlargeWindow;
                        //[打开进度条]
                        ProgressWindowHelper.OpenProcessWindow(this, owner, CommonFunc.GetLanguageStr(60560));
                        try
                        {
                        // The update runs off the UI thread; isSuccess, httpRes and cgiReqList are
                        // written inside the lambda and read only after the await returns.
                        await Task.Run(() =>
                        {
                            isSuccess = UpdatePictureQualityData(picDataInfoList, ref httpRes, out cgiReqList);
                            if (HttpHelper.IsResponseCode(httpRes))
                            {
                                // On a valid response the pre-refresh step also runs in the
                                // background, and httpRes is replaced by the HttpRes field, so the
                                // check below judges that status rather than the update's own.
                                RefreshPageDataBefore();
                                httpRes = HttpRes;
                            }
                        });
                        }
                        finally
                        {
                            //[关闭进度条]
                            ProgressWindowHelper.CloseProcessWindow();
                        }
                    }
                    // Back on the calling thread, a valid status runs RefreshPageDataAfter and
                    // reports success or failure text according to isSuccess; any other status
                    // forces isSuccess false and shows the status error text.
                    if (!string.IsNullOrEmpty(httpRes))
                    {
                        if (HttpHelper.IsResponseCode(httpRes))
                        {
                            RefreshPageDataAfter();
                            msg = CommonFunc.GetLanguageStr(isSuccess ? 60905 : 60906);
                        }
                        else
                        {
                            isSuccess = false;
                            msg = CommonFunc.GetErrorMsg<HttpStatusCodeT>(httpRes);
                        }
                        UpdateInfoAction(msg, isSuccess);
                    }
                }
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err);
            }
        }
        /// <summary>
        /// [カメラ設定を元に戻す]ボタンクリックイベント
        /// </summary>
        /// <param name="obj"></param>
        private async void SettingBtnClick(object obj)
        {
            try
            {
                Window owner = EnlargeThumbnailViewModel.EnlargeWindow;
                MessageBoxResult sureResult = CommonFunc.ShowMessageWindow(owner, new List<object> { 80250 }, MessageBoxButton.YesNo, MessageIconT.Info); //「カメラ設定を元に戻します。よろしいですか？」
                if (sureResult == MessageBoxResult.Yes)
                {
                    string sUseJsonToBase64 = string.Empty;
                    // The command JSON is Base64-encoded and sent as s_appData of a
                    // sendDataToAdamApplication request, together with data type 258 and the
                    // current install id.
                    sUseJsonToBase64 = HttpHelper.IsToBase64("{{initialize:1},{Language:1}}");
                    Dictionary<string, string> parDic = new Dictionary<string, string>();
                    parDic.Add("methodName", "sendDataToAdamApplication");
                    parDic.Add("installId", PageSwitch.CurrentInstallId);
                    parDic.Add("s_appDataType", "258");
                    parDic.Add("s_appData", sUseJsonToBase64);

                    // The progress window is opened through the dispatcher so that it is created
                    // on the UI thread.
                    Application.Current.Dispatcher.Invoke(()=> 
                    {
                        // [打开进度条]
                        ProgressWindowHelper.OpenProcessWindow(this, owner, CommonFunc.GetLanguageStr(60560));
                    });
                    try
                    {
                    await Task.Run(() =>
                    {
                        // Only the first element of the HttpPost result is kept; when it is a
                        // valid response, InitCameraData(true) runs and its return value
                        // overwrites HttpRes, so the check below judges the reload and not the
                        // post.
                        HttpRes = HttpHelper.HttpPost(GetMacAddress(), "adam.cgi", parDic)[0];
                        if (HttpHelper.IsResponseCode(HttpRes))
                        {
                            HttpRes = InitCameraData(true);
                        }
                    });
                    }
                    finally
                    {
                        // [关闭进度条]
                        ProgressWindowHelper.CloseProcessWindow();
                    }
                    List<CgiParamModel> paramList = new List<CgiParamModel>();
                    // The drawing state of the enlarged view is cleared only when
                    // CameraModifyResultProcess reports success.
                    if (CameraModifyResultProcess(HttpRes, paramList))
                    {
                        GetEnlargeThumbnailViewMode().GetCurrentViewModel().InitPsApiControlSource();
                        GetEnlargeThumbnailViewMode().RefreshLineTypeByBtn(null);
                        // Fresh empty lists replace the stored coordinates, initial coordinates,
                        // line types and depth coordinates, so no figure from before the reset
                        // stays drawn.
                        GetEnlargeThumbnailViewMode().CoordinateList = new List<int[]>();
                        GetEnlargeThumbnailViewMode().CoordinateListInit = new List<int[]>();
                        GetEnlargeThumbnailViewMode().CoordinateLineType = new List<DrawLineTypeT>();
                        GetEnlargeThumbnailViewMode().CoordinateDepthList = new List<int[]>();
                        GetEnlargeThumbnailViewMode().IsSelected = false;
                        // IsInitDataBtn is true only while LoadedProcessByPage runs, so the reload
                        // can tell an initialization from a normal page load; it is set back to
                        // false right after.
                        IsInitDataBtn = true;
                        LoadedProcessByPage(null);
                        ToggleButtonChecked = true;
                        IsInitDataBtn = false;
                        // As the last step, figure drawing is switched off for this camera.
                        DrawGraphicsHelper.SetFigureDrawEnable(GetMacAddress(), DrawFigureEnableT.FigureDrawEnableOff);
                    }
                }
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err);
            }
        }
        /// <summary>
        /// 处理检测检测区域以及遮蔽区域的坐标信息
        /// </summary>
        /// <param name="iNo"></param>
        /// <returns></returns>
        private List<int[]> GetDetFlgXYInfo(DrawAreaT iNo)
        {
            List<int[]> detFlgList = new List<int[]>();
            try
            {
                string xyinfoStr = string.Empty;
                string macAddress = GetMacAddress();
                // Tab 0 reads the first request listed in GraphicsCgi for the area, and any other
                // tab reads the second.
                if (TabSelectedIndexAI == 0)
                {
                    xyinfoStr = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), GraphicsCgi[iNo][0]);
                }
                else
                {
                    xyinfoStr = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), GraphicsCgi[iNo][1]);
                }
                if (string.IsNullOrEmpty(xyinfoStr))
                {
                    return detFlgList;
                }
                // Layout: character 0 is det_flg as a decimal digit, character 1 the point count
                // in hex, then 8 characters per point, 4 decimal digits of x and 4 of y; the two
                // header values come first, each paired with 0.
                if (xyinfoStr.Length > 2)
                {
                    detFlgList.Add(new int[] { Convert.ToInt32(xyinfoStr.Substring(0, 1)), 0 }); //det_flg
                    detFlgList.Add(new int[] { xyinfoStr.Substring(1, 1).ToIntHex(), 0 }); //点の数
                }
                // The point count comes from the string length, not from the header, and a
                // trailing partial group is ignored. Example: "13" + "01000200" + "03000400" +
                // "01500250" has length 26, (26 - 2) / 8 = 3 points: (100,200), (300,400),
                // (150,250). With length 2 or less the count is 0.
                int serialNumber = (xyinfoStr.Length - 2) / 8;
                for (int i = 0; i < serialNumber; i++)
                {
                    int x = 0;
                    int y = 0;
                    // A non-numeric group makes Convert.ToInt32 throw; the catch logs it and the
                    // entries parsed so far are returned.
                    x = Convert.ToInt32(xyinfoStr.Substring(2 + i * 8, 4));
                    y = Convert.ToInt32(xyinfoStr.Substring(2 + i * 8 + 4, 4));
                    detFlgList.Add(new int[] { x, y });
                }
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err);
            }
            return detFlgList;
        }

        /// <summary>
        /// 获取设置值
        /// </summary>
        /// <param name="iNo"></param>
        /// <returns></returns>
        private string GetKentiInfoBase(int index)
        {
            string strData = string.Empty;
            // Row 0 or 1 gives the key prefixes read from the JSON baseline (positions 0 and 1)
            // and the generic names written to the output (positions 2 and 3); index must be 0 or
            // 1, since any other value throws here and nothing catches it.
            Dictionary<int, string[]> SettingDic = new Dictionary<int, string[]>()
            {
                {0,new string []{ "c1_det_fig","c1_mask_fig","det_fig","mask_fig" } },
                {1,new string []{ "c2_det_fig","c2_mask_fig","det_fig","mask_fig" } }
            };
            CgiReqT[] arrCurDataReq = null;
            // Areas 1 to 8 are compared one at a time; current values come from the camera cache
            // at request positions 0 human, 1 car, 2 bike, 3 area data, 4 mode, 5 direction, and
            // the mask request from MaskFigDic.
            for (int i = 1; i <= 8; i++)
            {
                arrCurDataReq = DicHCB[index][(DrawAreaT)i];
                string human = GetJsonValue(SettingDic[index][0] + i + "_human").value;
                string car = GetJsonValue(SettingDic[index][0] + i + "_car").value;
                string bike = GetJsonValue(SettingDic[index][0] + i + "_bike").value;
                string mode = GetJsonValue(SettingDic[index][0] + i + "_mode").value;
                string direction = GetJsonValue(SettingDic[index][0] + i + "_direction").value;
                string det = GetJsonValue(SettingDic[index][0] + i).value;
                string mask = GetJsonValue(SettingDic[index][1] + i).value;
                string curHuman = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), arrCurDataReq[0]);
                string curCar = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), arrCurDataReq[1]);
                string curBike = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), arrCurDataReq[2]);
                string curMode = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), arrCurDataReq[4]);
                string curDirection = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), arrCurDataReq[5]);
                string curDet = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), arrCurDataReq[3]);
                string curMask = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), MaskFigDic[index][i - 1]);
                // Only fields whose cached value differs from the baseline are added, under the
                // generic name. Example: index 0, area 3, c1_det_fig3_human differs from the
                // current value, so det_fig3_human is added with the current value.
                if (human != curHuman)
                {
                    SetData(curHuman, SettingDic[index][2] + i + "_human", ref strData);
                }
                if (car != curCar)
                {
                    SetData(curCar, SettingDic[index][2] + i + "_car", ref strData);
                }
                if (bike != curBike)
                {
                    SetData(curBike, SettingDic[index][2] + i + "_bike", ref strData);
                }
                if (mode != curMode)
                {
                    SetData(curMode, SettingDic[index][2] + i + "_mode", ref strData);
                }
                if (direction != curDirection)
                {
                    // For modes 4 and 16 the direction code is converted first; mode 16 then
                    // writes it under the _line key, and every other mode under _direction.
                    if (curMode == CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_4).Value ||
                        curMode == CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_16).Value)
                    {
                        IsSetDirectionInfo(ref curDirection);
                    }
                    if (curMode == CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_16).Value)
                    {
                        SetData(curDirection, SettingDic[index][2] + i + "_line", ref strData);
                    }
                    else
                    {
                        SetData(curDirection, SettingDic[index][2] + i + "_direction", ref strData);
                    }
                }
                if (det != curDet)
                {
                    SetData(curDet, SettingDic[index][2] + i, ref strData);
                }
                if (mask != curMask)
                {
                    SetData(curMask, SettingDic[index][3] + i, ref strData);
                }
            }
            // Empty when no field of any area differs.
            return strData;
        }

        /// <summary>
        /// directionによって方向情報の値を処理する。
        /// </summary>
        /// <param name="sdirectionC"></param>
        private void IsSetDirectionInfo(ref string sdirectionC)
        {
            try
            {
                // Codes "1" to "8" become letter codes and "9" to "11" become "1" to "3"; anything
                // else, null included, is left unchanged. Example: "3" becomes "r", "10" becomes
                // "2".
                switch (sdirectionC)
                {
                    case "1":
                        sdirectionC = "u";
                        break;
                    case "2":
                        sdirectionC = "ur";
                        break;
                    case "3":
                        sdirectionC = "r";
                        break;
                    case "4":
                        sdirectionC = "br";
                        break;
                    case "5":
                        sdirectionC = "b";
                        break;
                    case "6":
                        sdirectionC = "bl";
                        break;
                    case "7":
                        sdirectionC = "l";
                        break;
                    case "8":
                        sdirectionC = "ul";
                        break;
                    case "9":
                        sdirectionC = "1";
                        break;
                    case "10":
                        sdirectionC = "2";
                        break;
                    case "11":
                        sdirectionC = "3";
                        break;
                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err);
            }
        }

        /// <summary>
        ///从缓存中检查数据
        /// </summary>
        private void GetSetInfo(string mac, Dictionary<string, string> changedDic, ref string strData3, ref string strData4)
        {
            try
            {
                // Keys may carry a comma suffix, and only the part before the first comma is
                // matched. This first pass adds the level, time and ivmd info settings to strData3
                // in dictionary order.
                foreach (var item in changedDic)
                {
                    string[] itemStr = item.Key.Split(',');
                    if ((itemStr[0] == "sens_level") || (itemStr[0] == "human_level") || (itemStr[0] == "car_level") || (itemStr[0] == "bike_level") || (itemStr[0] == STR_INTRUDER_TIME) || (itemStr[0] == "loitering_time") || (itemStr[0] == "direction_time") || (itemStr[0] == "ivmd_info") || (itemStr[0] == "ivmd_info_type"))
                    {
                        SetInfoData(item.Value, itemStr[0], true, ref strData3);
                    }
                }
                // The second pass puts the 3D size, type, unit and area keys into strData4.
                foreach (var item in changedDic)
                {
                    string[] itemStr = item.Key.Split(',');
                    if ((itemStr[0] == "ivmd3d_object1_size") || (itemStr[0] == "ivmd3d_object2_size") || (itemStr[0] == "ivmd3d_size_max") || (itemStr[0] == "ivmd3d_size_min") || (itemStr[0] == "ivmd3d_type") || (itemStr[0] == "use_inch_as_unit") || (itemStr[0] == "ivmd3d_area1_ulx_v") || (itemStr[0] == "ivmd3d_area1_uly_v") || (itemStr[0] == "ivmd3d_area1_brx_v") || (itemStr[0] == "ivmd3d_area1_bry_v") || (itemStr[0] == "ivmd3d_area2_ulx_v") || (itemStr[0] == "ivmd3d_area2_uly_v") || (itemStr[0] == "ivmd3d_area2_brx_v") || (itemStr[0] == "ivmd3d_area2_bry_v"))
                    {
                        // With DepthSettingOffButtonChecked true, most values pass through
                        // unchanged, ivmd3d_type is forced to manual, use_inch_as_unit becomes 1
                        // or 0 according to DepthMarkerOffButtonChecked, and each brx key gets a 0
                        // entry before its changed value.
                        if (DepthSettingOffButtonChecked)
                        {
                            if ((itemStr[0] == "ivmd3d_area1_brx_v") || (itemStr[0] == "ivmd3d_area2_brx_v"))
                            {
                                SetInfoData("0", itemStr[0], true, ref strData4);
                            }
                            if (itemStr[0] == "use_inch_as_unit")
                            {
                                if (DepthMarkerOffButtonChecked)
                                {
                                    SetInfoData("1", itemStr[0], true, ref strData4);
                                }
                                else
                                {
                                    SetInfoData("0", itemStr[0], true, ref strData4);
                                }
                            }
                            else if (itemStr[0] == "ivmd3d_type")
                            {
                                SetInfoData("manual", itemStr[0], true, ref strData4);
                            }
                            else
                            {
                                SetInfoData(item.Value, itemStr[0], true, ref strData4);
                            }
                        }
                        else
                        {
                            // Otherwise strData4 is replaced by a single disable entry, dropping
                            // anything added before it, and the loop stops at the first 3D key.
                            strData4 = "{ivmd3d_type:disable}";
                            break;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err);
            }
        }

        /// <summary>
        /// Adds {sKey:value} to sData, with a comma before every entry but the first; values
        /// passing IsStrDetFigTrue become 1, those passing IsStrDetFigFalse become 0, and others
        /// are copied as they are. Example: two calls give {det_fig3_human:1},{det_fig3_car:0}.
        /// </summary>
        private void SetData(string info, string sKey, ref string sData)
        {
            try
            {
                if (string.IsNullOrEmpty(sData))
                {
                    if (info.IsStrDetFigTrue())
                    {
                        sData = sData + "{" + sKey + ":1}";
                    }
                    else if (info.IsStrDetFigFalse())
                    {
                        sData = sData + "{" + sKey + ":0}";
                    }
                    else
                    {
                        sData = sData + "{" + sKey + ":" + info + "}";
                    }
                }
                else
                {
                    if (info.IsStrDetFigTrue())
                    {
                        sData = sData + ",{" + sKey + ":1}";
                    }
                    else if (info.IsStrDetFigFalse())
                    {
                        sData = sData + ",{" + sKey + ":0}";
                    }
                    else
                    {
                        sData = sData + ",{" + sKey + ":" + info + "}";
                    }
                }
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err);
            }
        }
        /// <summary>
        /// 数据设置
        /// </summary>
        /// <param name="info"></param>
        /// <param name="sKey"></param>
        /// <param name="sData"></param>
        private void SetInfoData(string info, string sKey, bool isSetInfoData, ref string sData)
        {
            try
            {
                // The intruder time value is divided by ten before it is written, so 50 becomes 5
                // in the form produced by ToStrForCamera; every other key is copied unchanged.
                if (isSetInfoData && sKey == STR_INTRUDER_TIME)
                {
                    info = (info.ToDoubleValue(true) / 10).ToStrForCamera();
                }
                if (string.IsNullOrEmpty(sData))
                {
                    sData = sData + "{" + sKey + ":" + info + "}";
                }
                else
                {
                    sData = sData + ",{" + sKey + ":" + info + "}";
                }
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err);
            }
        }

        /// <summary>
        /// 设置区域线类型
        /// </summary>
        /// <param name="obj"></param>
        private void PolygonClick(DrawLineTypeT lineType, int isLineOverFlg)
        {
            DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), lineType);
            // Zero keeps the earlier flag, so LineClick changes the draw type without changing
            // m_IsLineOverFlg; the detection, non-detection and select-graphics buttons store 2, 3
            // and 4.
            if (isLineOverFlg != 0)
            {
                m_IsLineOverFlg = isLineOverFlg;
            }
        }
        /// <summary>
        /// 設定ライン描画ボタンクリックイベント
        /// </summary>
        /// <param name="obj"></param>
        private void LineClick(object obj)
        {
            try
            {
                PolygonClick(DrawLineTypeT.FigureDrawType_Line, 0);
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err);
            }
        }

        /// <summary>
        /// 设定检知区域描画ボタンクリックイベント
        /// </summary>
        /// <param name="obj"></param>
        private void Polygon1Click(object obj)
        {
            try
            {
                PolygonClick(DrawLineTypeT.FigureDrawType_Detection, 2);
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err);
            }
        }
        /// <summary>
        /// 设定遮罩区域描画ボタンクリックイベント
        /// </summary>
        /// <param name="obj"></param>
        private void Polygon2Click(object obj)
        {
            try
            {
                PolygonClick(DrawLineTypeT.FigureDrawType_NotDetection, 3);
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err);
            }
        }
        /// <summary>
        /// 全域区域描画クリックイベント
        /// </summary>
        /// <param name="obj"></param>
        private void Polygon3Click(object obj)
        {
            try
            {
                PolygonClick(DrawLineTypeT.FigureDrawType_SelectGraphics, 4);
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err);
            }
        }

        /// <summary>
        ///TabItem2选中事件 
        /// </summary>
        /// <param name="obj"></param>
        private void Area2_TabItemMousseDown(object obj)
        {
            // obj must be a TabItem, since the cast throws otherwise and nothing here catches it.
            // String tags "0" to "7" select AreaId1 to AreaId8 for the second drawing color; a
            // null or any other tag leaves AreaDrawColor2 unchanged.
            TabItem tItem = (TabItem)obj;
            if (tItem.Tag != null)
            {
                if (tItem.Tag.Equals(Convert.ToString(0)))
                {
                    AreaDrawColor2 = GetColorByArea(DrawAreaT.AreaId1);
                    return;
                }
                else if (tItem.Tag.Equals(Convert.ToString(1)))
                {
                    AreaDrawColor2 = GetColorByArea(DrawAreaT.AreaId2);
                    return;
                }
                else if (tItem.Tag.Equals(Convert.ToString(2)))
                {
                    AreaDrawColor2 = GetColorByArea(DrawAreaT.AreaId3);
                    return;
                }
                else if (tItem.Tag.Equals(Convert.ToString(3)))
                {
                    AreaDrawColor2 = GetColorByArea(DrawAreaT.AreaId4);
                    return;
                }
                else if (tItem.Tag.Equals(Convert.ToString(4)))
                {
                    AreaDrawColor2 = GetColorByArea(DrawAreaT.AreaId5);
                    return;
                }
                else if (tItem.Tag.Equals(Convert.ToString(5)))
                {
                    AreaDrawColor2 = GetColorByArea(DrawAreaT.AreaId6);
                    return;
                }
                else if (tItem.Tag.Equals(Convert.ToString(6)))
                {
                    AreaDrawColor2 = GetColorByArea(DrawAreaT.AreaId7);
                    return;
                }
                else if (tItem.Tag.Equals(Convert.ToString(7)))
                {
                    AreaDrawColor2 = GetColorByArea(DrawAreaT.AreaId8);
                    return;
                }
            }
        }
        /// <summary>
        ///TabItem1选中事件 
        /// </summary>
        /// <param name="obj"></param>
        private void Area1_TabItemMousseDown(object obj)
        {
            // Same tag-to-area mapping as the handler above, but it sets AreaDrawColor1.
            TabItem tItem = (TabItem)obj;
            if (tItem.Tag != null)
            {
                if (tItem.Tag.Equals(Convert.ToString(0)))
                {
                    AreaDrawColor1 = GetColorByArea(DrawAreaT.AreaId1);
                    return;
                }
                else if (tItem.Tag.Equals(Convert.ToString(1)))
                {
                    AreaDrawColor1 = GetColorByArea(DrawAreaT.AreaId2);
                    return;
                }
                else if (tItem.Tag.Equals(Convert.ToString(2)))
                {
                    AreaDrawColor1 = GetColorByArea(DrawAreaT.AreaId3);
                    return;
                }
                else if (tItem.Tag.Equals(Convert.ToString(3)))
                {
                    AreaDrawColor1 = GetColorByArea(DrawAreaT.AreaId4);
                    return;
                }
                else if (tItem.Tag.Equals(Convert.ToString(4)))
                {
                    AreaDrawColor1 = GetColorByArea(DrawAreaT.AreaId5);
                    return;
                }
                else if (tItem.Tag.Equals(Convert.ToString(5)))
                {
                    AreaDrawColor1 = GetColorByArea(DrawAreaT.AreaId6);
                    return;
                }
                else if (tItem.Tag.Equals(Convert.ToString(6)))
                {
                    AreaDrawColor1 = GetColorByArea(DrawAreaT.AreaId7);
                    return;
                }
                else if (tItem.Tag.Equals(Convert.ToString(7)))
                {
                    AreaDrawColor1 = GetColorByArea(DrawAreaT.AreaId8);
                    return;
                }
            }
        }
    }
}
