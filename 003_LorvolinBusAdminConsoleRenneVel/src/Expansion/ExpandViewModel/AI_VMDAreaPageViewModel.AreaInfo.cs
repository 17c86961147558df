/*
 * Builds the display texts and parameter values for the detection areas on the AI intrusion page,
 * and links the area chosen by colour to the parameters of each tab. The static helpers turn
 * stored values into localised labels: a list of object types, a detection mode, an entry
 * direction, or a key such as "c1_det_fig3". GetAreaByColor and GetColorByArea convert between a
 * drawing colour and one of eight area ids. SetCorrespondingTabValue runs when a tab's area colour
 * is selected. It points the C1_ or C2_ bindings at that area's parameter set and reads the
 * working values from ExpandRAMData to decide whether the mode and direction rows are shown.
 * SetCorrespondingTabValueBase goes the other way and writes the checkbox, mode and direction
 * values of a tab back into ExpandRAMData.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    /// <summary>
    /// AI画面内侵入検知ページのビューモデルクラス
    /// </summary>
    public sealed partial class AI_VMDAreaPageViewModel : BaseViewModel
    {
        /// <summary>
        /// CheckedValueToString
        /// </summary>
        /// <param name="bHuman">人物Check</param>
        /// <param name="bCar">車両Check</param>
        /// <param name="bBike">自転車Check</param>
        /// <param name="macAddress">Macアドレス</param>
        /// <returns>判定結果</returns>
        private static string HumanCarBike(bool bHuman, bool bCar, bool bBike, string macAddress)
        {
            // The result starts empty and stays empty when all three flags are false, so callers
            // get an empty string rather than null.
            string retstr = string.Empty;

            try
            {
                // The labels are added in a fixed order of human, car, bike; for example human and
                // bike both true give the human label, "、", and then the bike label.
                if (bHuman)
                {
                    retstr = CommonFunc.GetLanguageStr(80001);  // 人物
                }
                if (bCar)
                {
                    // The separator goes in only when a label is already present, so no "、" is
                    // ever left at the front of the string.
                    if (string.IsNullOrEmpty(retstr))
                    {
                        retstr = CommonFunc.GetLanguageStr(80003);  // 車両
                    }
                    else
                    {
                        retstr += "、" + CommonFunc.GetLanguageStr(80003);
                    }
                }
                if (bBike)
                {
                    if (string.IsNullOrEmpty(retstr))
                    {
                        retstr = CommonFunc.GetLanguageStr(80005); // 自転車
                    }
                    else
                    {
                        retstr += "、" + CommonFunc.GetLanguageStr(80005);
                    }
                }
            }
            catch (Exception ex)
            {
                // If a language lookup throws, the error is logged and whatever was built up to
                // that point is returned.
                LogHelper.WriteLog(ex, string.Empty);
            }

            return retstr;
        }

        /// <summary>
        /// ModoInfo
        /// </summary>
        /// <param name="strModoInfo">モード情報</param>
        /// <param name="macAddress">Macアドレス</param>
        /// <returns>表示文言</returns>
        private static string ModoInfo(string strModoInfo, string macAddress)
        {
            // A value that matches none of the four modes below leaves this empty, so an unknown
            // mode shows as a blank label.
            string strShowStr = string.Empty;
            try
            {
                // Each branch turns the enum's attribute value into an int and then back into a
                // string, so the comparison is on that integer text; for example, an attribute
                // value with leading spaces or zeros still matches its plain digits.
                if (strModoInfo == Convert.ToString((CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_1).Value).ToTypeDef<int>()))
                {
                    strShowStr = CommonFunc.GetLanguageStr(80217);   // 標準
                }
                else if (strModoInfo == Convert.ToString((CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_2).Value).ToTypeDef<int>()))
                {
                    strShowStr = CommonFunc.GetLanguageStr(80218);  // 人物優先
                }
                else if (strModoInfo == Convert.ToString((CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_4).Value).ToTypeDef<int>()))
                {
                    strShowStr = CommonFunc.GetLanguageStr(80219);  // 車両優先
                }
                else if (strModoInfo == Convert.ToString((CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_16).Value).ToTypeDef<int>()))
                {
                    strShowStr = CommonFunc.GetLanguageStr(80221);  // 人物優先２
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }

            // Returns the label of the first matching mode, or an empty string when nothing
            // matched or the comparison threw and was logged.
            return strShowStr;
        }

        /// <summary>
        /// DirectionInfo
        /// </summary>
        /// <param name="strDirectionInfo">進行方向情報</param>
        /// <param name="macAddress">Macアドレス</param>
        /// <returns>表示文言</returns>
        private static string DirectionInfo(string strDirectionInfo, string macAddress)
        {
            // Stays empty when the input matches none of the eleven direction values checked
            // below.
            string strShowStr = string.Empty;
            try
            {
                // Same int-to-string normalisation as in ModoInfo, applied in turn to
                // DirectionSetup_1 through DirectionSetup_11; the first match wins.
                if (strDirectionInfo == Convert.ToString((CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_1).Value).ToTypeDef<int>()))
                {
                    strShowStr = CommonFunc.GetLanguageStr(80225);   // 下方向
                }
                else if (strDirectionInfo == Convert.ToString((CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_2).Value).ToTypeDef<int>()))
                {
                    strShowStr = CommonFunc.GetLanguageStr(80226);  // 右斜め下方向
                }
                else if (strDirectionInfo == Convert.ToString((CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_3).Value).ToTypeDef<int>()))
                {
                    strShowStr = CommonFunc.GetLanguageStr(80227);  // 右方向
                }
                else if (strDirectionInfo == Convert.ToString((CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_4).Value).ToTypeDef<int>()))
                {
                    strShowStr = CommonFunc.GetLanguageStr(80228);  // 右斜め上方向
                }
                else if (strDirectionInfo == Convert.ToString((CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_5).Value).ToTypeDef<int>()))
                {
                    strShowStr = CommonFunc.GetLanguageStr(80229);  // 上方向
                }
                else if (strDirectionInfo == Convert.ToString((CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_6).Value).ToTypeDef<int>()))
                {
                    strShowStr = CommonFunc.GetLanguageStr(80230);  // 左斜め上方向
                }
                else if (strDirectionInfo == Convert.ToString((CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_7).Value).ToTypeDef<int>()))
                {
                    strShowStr = CommonFunc.GetLanguageStr(80231);  // 左方向
                }
                else if (strDirectionInfo == Convert.ToString((CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_8).Value).ToTypeDef<int>()))
                {
                    strShowStr = CommonFunc.GetLanguageStr(80232);  // 左斜め下方向
                }
                else if (strDirectionInfo == Convert.ToString((CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_9).Value).ToTypeDef<int>()))
                {
                    strShowStr = CommonFunc.GetLanguageStr(80233);  // 右＋左方向
                }
                else if (strDirectionInfo == Convert.ToString((CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_10).Value).ToTypeDef<int>()))
                {
                    strShowStr = CommonFunc.GetLanguageStr(80234);  // 上＋下方向
                }
                else if (strDirectionInfo == Convert.ToString((CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_11).Value).ToTypeDef<int>()))
                {
                    strShowStr = CommonFunc.GetLanguageStr(80235);  // 2方向
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }

            // Returns an empty string for an unmatched value or after a logged exception.
            return strShowStr;
        }

        /// <summary>
        /// SetParInfoKey
        /// </summary>
        /// <param name="iRow">int</param>
        /// <param name="icRow">int</param>
        /// <param name="macAddress">Macアドレス</param>
        /// <returns>WebキーInfo</returns>
        private static string SetParInfoKey(int iRow, int icRow, string macAddress)
        {
            // Returns an empty string only if building the key throws.
            string strParInfoKey = string.Empty;
            try
            {
                // Both indexes are zero-based and are shifted to the one-based numbers in the key,
                // so iRow 0 and icRow 2 give "c1_det_fig3".
                strParInfoKey = "c" + Convert.ToString(iRow + 1) + "_det_fig" + Convert.ToString(icRow + 1);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }

            return strParInfoKey;
        }
        
        /// <summary>
        /// 色から描画領域を取得
        /// </summary>
        /// <param name="color">色</param>
        /// <returns>描画領域</returns>
        private DrawAreaT GetAreaByColor(ExpandDrawColorT color)
        {
            // Any colour not listed, the default case included, falls back to the first area.
            DrawAreaT drawArea = DrawAreaT.AreaId1;

            // Each of the eight colours maps to exactly one area, and GetColorByArea reverses this
            // mapping.
            switch (color)
            {
                case ExpandDrawColorT.C_ffffff:
                    drawArea = DrawAreaT.AreaId1;
                    break;
                case ExpandDrawColorT.C_006ebe:
                    drawArea = DrawAreaT.AreaId2;
                    break;
                case ExpandDrawColorT.C_10a54c:
                    drawArea = DrawAreaT.AreaId3;
                    break;
                case ExpandDrawColorT.C_fe0600:
                    drawArea = DrawAreaT.AreaId4;
                    break;
                case ExpandDrawColorT.C_ffeb3b:
                    drawArea = DrawAreaT.AreaId5;
                    break;
                case ExpandDrawColorT.C_29b6f6:
                    drawArea = DrawAreaT.AreaId6;
                    break;
                case ExpandDrawColorT.C_512da8:
                    drawArea = DrawAreaT.AreaId7;
                    break;
                case ExpandDrawColorT.C_ea80fc:
                    drawArea = DrawAreaT.AreaId8;
                    break;
                default:
                    drawArea = DrawAreaT.AreaId1;
                    break;
            }

            return drawArea;
        }

        /// <summary>
        /// Gets the color.
        /// </summary>
        /// <param name="drawArea">描画領域</param>
        /// <returns>色</returns>
        private ExpandDrawColorT GetColorByArea(DrawAreaT drawArea)
        {
            // An area outside AreaId1 to AreaId8, such as a delete marker, is not in the switch
            // and keeps this starting colour, which GetAreaByColor maps back to AreaId2, not
            // AreaId1.
            ExpandDrawColorT color = ExpandDrawColorT.C_006ebe;

            switch (drawArea)
            {
                case DrawAreaT.AreaId1:
                    color = ExpandDrawColorT.C_ffffff;
                    break;
                case DrawAreaT.AreaId2:
                    color = ExpandDrawColorT.C_006ebe;
                    break;
                case DrawAreaT.AreaId3:
                    color = ExpandDrawColorT.C_10a54c;
                    break;
                case DrawAreaT.AreaId4:
                    color = ExpandDrawColorT.C_fe0600;
                    break;
                case DrawAreaT.AreaId5:
                    color = ExpandDrawColorT.C_ffeb3b;
                    break;
                case DrawAreaT.AreaId6:
                    color = ExpandDrawColorT.C_29b6f6;
                    break;
                case DrawAreaT.AreaId7:
                    color = ExpandDrawColorT.C_512da8;
                    break;
                case DrawAreaT.AreaId8:
                    color = ExpandDrawColorT.C_ea80fc;
                    break;
            }

            return color;
        }

        /// <summary>
        /// 指定領域が2番目のタブで選択中の領域かを判定
        /// </summary>
        /// <param name="area">描画領域</param>
        /// <returns>IndexInfo</returns>
        private int IsSelectedIndex(DrawAreaT area)
        {
            // Returns 1 or 0 instead of a bool.
            int result = 0;
            // Only the second tab counts: the result is 1 when the second tab is active and its
            // current colour maps to the given area.
            if (TabSelectedIndexAI == 1 && GetAreaByColor(AreaDrawColor2) == area)
            {
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// SetCorrespondingTabValueBase
        /// </summary>
        /// <param name="area">描画領域</param>
        /// <param name="tabIndex">TabIndex</param>
        private void SetCorrespondingTabValueBase(DrawAreaT area, int tabIndex)
        {
            // Nothing is written until the page reports it is loaded, so values set while the page
            // is being built are not sent to ExpandRAMData.
            if (!IsLoadedFlag())
            {
                return;
            }

            // The array for a tab and area holds the parameter ids by position: 0 human, 1 car, 2
            // bike, 3 the figure itself, 4 mode and 5 direction; this method uses every position
            // except 3.
            var cgiArry = DicHCB[tabIndex][area];
            var value = string.Empty;
            CgiParam.CgiParamModel cgiParamModel = null;
            var value1 = string.Empty;

            // Snapshots both tabs so one index picks the source for this call; entries 0 to 2 are
            // the checkbox states and 3 and 4 are the mode and direction attribute values, or
            // empty when nothing is selected. tabIndex must be 0 or 1, or the lookups below throw.
            Dictionary<int, object[]> dicCheckedAndMode = new Dictionary<int, object[]>
            {
                { 0, new object[] { C1_Human_Check, C1_Car_Check, C1_Bike_Check, ModeSelectedItem1.HasValue ? CommonResource.GetEnumAttributeByField((DetectionModeT)(ModeSelectedItem1.Value.Key)).Value : string.Empty, DetFig_DirectionItem1.HasValue ? CommonResource.GetEnumAttributeByField((DirectionSetupT)(DetFig_DirectionItem1.Value.Key)).Value : string.Empty } },
                { 1, new object[] { C2_Human_Check, C2_Car_Check, C2_Bike_Check, ModeSelectedItem2.HasValue ? CommonResource.GetEnumAttributeByField((DetectionModeT)(ModeSelectedItem2.Value.Key)).Value : string.Empty, DetFig_DirectionItem2.HasValue ? CommonResource.GetEnumAttributeByField((DirectionSetupT)(DetFig_DirectionItem2.Value.Key)).Value : string.Empty } }
            };

            // 人物チェックボックス
            cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(cgiArry[0]);
            // The checkbox bool is converted to the detection-figure string form before it is
            // stored, so it can be compared with the camera's value as text.
            value = System.Convert.ToBoolean(dicCheckedAndMode[tabIndex][0]).ToDetFigStrValue();
            // The working copy in ExpandRAMData is always updated, even when it equals the
            // camera's value.
            ExpandRAMData.Instance.SetExpandRAMDataValue(GetMacAddress(), cgiParamModel.GetParam, value);
            // The camera's current value for the same id is read so that the parameter model gets
            // a new SetValue only when the setting really differs.
            value1 = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), cgiArry[0]);
            if (value != value1)
            {
                cgiParamModel.SetValue = value;
            }

            // 車両チェックボックス
            cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(cgiArry[1]);
            value = System.Convert.ToBoolean(dicCheckedAndMode[tabIndex][1]).ToDetFigStrValue();
            ExpandRAMData.Instance.SetExpandRAMDataValue(GetMacAddress(), cgiParamModel.GetParam, value);
            value1 = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), cgiArry[1]);
            if (value != value1)
            {
                cgiParamModel.SetValue = value;
            }

            // 自転車チェックボックス
            cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(cgiArry[2]);
            value = System.Convert.ToBoolean(dicCheckedAndMode[tabIndex][2]).ToDetFigStrValue();
            ExpandRAMData.Instance.SetExpandRAMDataValue(GetMacAddress(), cgiParamModel.GetParam, value);
            value1 = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), cgiArry[2]);
            if (value != value1)
            {
                cgiParamModel.SetValue = value;
            }

            // This test looks only at the selection of the tab given by tabIndex, so the mode for
            // this tab is written only when this tab has a mode selected.
            if (tabIndex == 0 ? ModeSelectedItem1.HasValue : ModeSelectedItem2.HasValue)
            {
                // モードチェックボックス
                cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(cgiArry[4]);
                // Reached only when this tab has a mode selected, so the empty-string fallback in
                // the snapshot is never written for the mode.
                value = Convert.ToString(dicCheckedAndMode[tabIndex][3]);
                ExpandRAMData.Instance.SetExpandRAMDataValue(GetMacAddress(), cgiParamModel.GetParam, value);
                value1 = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), cgiArry[4]);
                if (value != value1)
                {
                    cgiParamModel.SetValue = value;
                }
            }

            // This test passes when either tab has a direction selected and its direction row
            // visible, not only the tab given by tabIndex. In that case this tab's own direction
            // value is written, and that value is an empty string if this tab has no direction
            // selected.
            if ((DetFig_DirectionItem1.HasValue && DirectionVisibility1 == Visibility.Visible) || (DetFig_DirectionItem2.HasValue && DirectionVisibility3 == Visibility.Visible))
            {
                // 進入方向チェックボックス
                cgiParamModel = CgiParamMgr.GetCgiParamModelByIndex(cgiArry[5]);
                // Unlike the checkboxes, the mode and direction are stored as their attribute
                // string values.
                value = Convert.ToString(dicCheckedAndMode[tabIndex][4]);
                ExpandRAMData.Instance.SetExpandRAMDataValue(GetMacAddress(), cgiParamModel.GetParam, value);
                value1 = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), cgiArry[5]);
                if (value != value1)
                {
                    cgiParamModel.SetValue = value;
                }
            }
        }

        /// <summary>
        ///  SetCorrespondingTabValue
        /// </summary>
        /// <param name="areaDrawColor">色</param>
        private void SetCorrespondingTabValue(ExpandDrawColorT areaDrawColor)
        {
            // The colour decides the area, and unknown colours are treated as the first area, as
            // GetAreaByColor shows.
            DrawAreaT area = this.GetAreaByColor(areaDrawColor);
            CgiReqT[] cgiArrys = null;
            // The row comes from the tab that is active now, and any index other than 0 is handled
            // as the second tab in the branch below.
            cgiArrys = DicHCB[TabSelectedIndexAI][area];

            // The bindings take positions 0, 1, 2, 4 and 5 of the array; position 3, the figure
            // id, is only read from ExpandRAMData further down.
            if (TabSelectedIndexAI == 0)
            {
                C1_DetFig_Human = cgiArrys[0];
                C1_DetFig_Car = cgiArrys[1];
                C1_DetFig_Bike = cgiArrys[2];
                C1_DetFig_Mode = cgiArrys[4];
                C1_DetFig_Direction1 = cgiArrys[5];

                // Both branches make the same call with the delete-all marker before the
                // visibility and mode list are chosen from m_IsLineOverFlg.
                this.SetIsLineOverFlg(DrawAreaT.DeleteFigureDrawTypeAll, areaDrawColor);
            }
            else
            {
                C2_DetFig_Human = cgiArrys[0];
                C2_DetFig_Car = cgiArrys[1];
                C2_DetFig_Bike = cgiArrys[2];
                C2_DetFig_Mode = cgiArrys[4];
                C2_DetFig_Direction3 = cgiArrys[5];

                this.SetIsLineOverFlg(DrawAreaT.DeleteFigureDrawTypeAll, areaDrawColor);
            }

            try
            {
                // Refreshes iAreaColor from the active tab's colour before the visibility checks
                // below.
                this.GetAreaDrawColor();

                // These values come from ExpandRAMData, the working copy that
                // SetCorrespondingTabValueBase writes, so edits not yet sent to the camera already
                // affect the visibility chosen here.
                string DetFig = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cgiArrys[3]);
                string DetFig_Human = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cgiArrys[0]);   // 人物
                string DetFig_Car = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cgiArrys[1]);  // 車両
                string DetFig_Bike = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cgiArrys[2]);  // 自転車
                string DetFig_Mode = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cgiArrys[4]);   // モード

                // The mode and direction rows are hidden when the area has no figure, when the
                // area is in this tab's delete list, or when human, car and bike are all off.
                if (string.IsNullOrEmpty(DetFig) || (delGraphics[TabSelectedIndexAI].Contains(area)) || (DetFig_Human.IsStrDetFigFalse() &&
                    DetFig_Car.IsStrDetFigFalse() && DetFig_Bike.IsStrDetFigFalse()))
                {
                    if (TabSelectedIndexAI == 0)
                    {
                        this.ModeVisibility1 = Visibility.Collapsed;
                        this.DirectionVisibility1 = Visibility.Collapsed;
                    }
                    else
                    {
                        this.ModeVisibility2 = Visibility.Collapsed;
                        this.DirectionVisibility3 = Visibility.Collapsed;
                    }
                }
                else if ((CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_4).Value == DetFig_Mode) ||
                  (CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_16).Value == DetFig_Mode))
                {
                    // The mode row and the direction row are both shown only for DetectionMode_4
                    // or DetectionMode_16; this branch is reached only when the area has a figure
                    // and at least one object type on.
                    if (TabSelectedIndexAI == 0)
                    {
                        this.ModeVisibility1 = Visibility.Visible;
                        this.DirectionVisibility1 = Visibility.Visible;
                    }
                    else
                    {
                        this.ModeVisibility2 = Visibility.Visible;
                        this.DirectionVisibility3 = Visibility.Visible;
                    }
                }
                else
                {
                    // For any other mode value, including an empty one, the mode row is shown and
                    // the direction row is hidden.
                    if (TabSelectedIndexAI == 0)
                    {
                        this.ModeVisibility1 = Visibility.Visible;
                        this.DirectionVisibility1 = Visibility.Collapsed;
                    }
                    else
                    {
                        this.ModeVisibility2 = Visibility.Visible;
                        this.DirectionVisibility3 = Visibility.Collapsed;
                    }
                }

                // 击线绘制的模式项目内容变更
                if (this.m_IsLineOverFlg == 1)
                {
                    // The mode list bound to the active tab depends on m_IsLineOverFlg: a value of
                    // 1 selects tmpModeList2, and any other value selects tmpModeList1.
                    if (TabSelectedIndexAI == 0)
                    {
                        this.ModeItemSource1 = tmpModeList2;
                    }
                    else
                    {
                        this.ModeItemSource2 = tmpModeList2;
                    }
                }
                else
                {
                    if (TabSelectedIndexAI == 0)
                    {
                        this.ModeItemSource1 = tmpModeList1;
                    }
                    else
                    {
                        this.ModeItemSource2 = tmpModeList1;
                    }
                }

                // This is checked after all the bindings above have been set, so the colour
                // refresh is triggered only on a loaded page.
                if (IsLoadedFlag())
                {
                    if (TabSelectedIndexAI == 0)
                    {
                        // Setting false and then true makes the property change on every call, so
                        // anything that reacts to it becoming true runs again even when it was
                        // already true.
                        IsAllModifyColor1 = false;
                        IsAllModifyColor1 = true;
                    }
                    else if (TabSelectedIndexAI == 1)
                    {
                        // Unlike the branches above, this branch needs the tab index to be exactly
                        // 1, so no refresh happens for any index other than 0 or 1.
                        IsAllModifyColor2 = false;
                        IsAllModifyColor2 = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
        }

        /// <summary>
        /// GetAreaDrawColor
        /// </summary>
        private void GetAreaDrawColor()
        {
            try
            {
                if (TabSelectedIndexAI == 0)
                {
                    // Stores the underlying integer of the active tab's colour enum; any index
                    // other than 0 reads the second tab's colour.
                    iAreaColor = System.Convert.ToInt32(AreaDrawColor1);
                }
                else
                {
                    iAreaColor = System.Convert.ToInt32(AreaDrawColor2);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
        }
    }
}
