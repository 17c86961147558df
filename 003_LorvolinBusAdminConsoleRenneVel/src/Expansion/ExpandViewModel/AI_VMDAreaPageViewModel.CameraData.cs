/*
 * Drives the AI VMD area page: it fills the page labels from the language table and, after camera
 * data loads, picks each tab's guide image and direction panel from its selected detection mode.
 * Figure events from the camera control update the selected area, its colour and tab and, when a
 * figure moved, save and post its position. Saving sends the detection data of tab 0 and tab 1 and
 * then two setting payloads to adam.cgi in that order, and stops at the first response that fails
 * the code check. Several steps share doGraphics, det_mask_area, SelectedArea, savePos and
 * delGraphics, and index per-tab data by TabSelectedIndexAI.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Windows;
using System.Windows.Input;
using AxIPROPSAPIONVIFLib;
using MahApps.Metro.Controls;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
using Lorvolin.Bus.AdminConsole.RenneVel.Models;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    public sealed partial class AI_VMDAreaPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Sets every label bound on the page from the language table by numeric id. Ids 60201 and
        /// 60202 feed both the first two colour labels and the two depth marker colour labels. An
        /// exception is logged, and any labels not yet reached keep their previous values.
        /// </summary>
        public override void InitLanguageByPage()
        {
            try
            {
                base.InitLanguageByPage();
                VmdPrivacyTitleLabel = CommonFunc.GetLanguageStr(80205);
                HeaderLabel1 = CommonFunc.GetLanguageStr(80206);
                HeaderLabel2 = CommonFunc.GetLanguageStr(80207);
                WhiteLabel1 = CommonFunc.GetLanguageStr(60201);
                BlueLabel1 = CommonFunc.GetLanguageStr(60202);
                GreenLabel1 = CommonFunc.GetLanguageStr(60203);
                RedLabel1 = CommonFunc.GetLanguageStr(60204);
                YellowLabel1 = CommonFunc.GetLanguageStr(60205);
                LightBlueLabel1 = CommonFunc.GetLanguageStr(60206);
                PurpleLabel1 = CommonFunc.GetLanguageStr(60207);
                PinkLabel1 = CommonFunc.GetLanguageStr(60208);
                CheckBoxText = CommonFunc.GetLanguageStr(80204);
                AccountText = CommonFunc.GetLanguageStr(80001);
                CarText = CommonFunc.GetLanguageStr(80003);
                MotorbikeText = CommonFunc.GetLanguageStr(80005);
                InfoSetText = CommonFunc.GetLanguageStr(80208);
                InfoSetTip = CommonFunc.GetLanguageStr(80256);
                OffFlg = CommonFunc.GetLanguageStr(80209);
                OnFlg = CommonFunc.GetLanguageStr(60506);
                OffFlgText = CommonFunc.GetLanguageStr(80210);
                // DeleteInfoSet offers two entries keyed 0 and 1. DrawGraphicsEvent enables the
                // delete button only while the selected entry's key is 1.
                DeleteInfoSet = new Dictionary<Int32, string>
                {
                    { 0,CommonFunc.GetLanguageStr(80237)},
                    { 1, CommonFunc.GetLanguageStr(80238) }
                };
                DepthSettingHeadText = CommonFunc.GetLanguageStr(80145);
                SetLevel = CommonFunc.GetLanguageStr(80100);
                TimeSetText = CommonFunc.GetLanguageStr(80146);
                InfoTypeText = CommonFunc.GetLanguageStr(80126);

                QualitySettingHeadTest = CommonFunc.GetLanguageStr(80138);
                QualitySettingBodyTest = CommonFunc.GetLanguageStr(80139);
                SettingHeadTest = CommonFunc.GetLanguageStr(80141);
                SettingBodyTest = CommonFunc.GetLanguageStr(80142);

                DepthMarker = CommonFunc.GetLanguageStr(80401);
                DepthMarkerColor1 = CommonFunc.GetLanguageStr(60201);
                DepthMarkerColor2 = CommonFunc.GetLanguageStr(60202);
                SizeSettingText = CommonFunc.GetLanguageStr(80403);
                QualitySettingBntText = CommonFunc.GetLanguageStr(60533);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Rebuilds the per-camera page state after data has been read, then refreshes the guide
        /// image and direction panel of both detection tabs.
        /// </summary>
        public override void InitInfoByCameraData(string mac)
        {
            try
            {
                // One empty list for tab 0 and one for tab 1, so the Remove in DrawGraphicsEvent,
                // indexed by TabSelectedIndexAI, finds its key for either tab.
                delGraphics = new Dictionary<int, List<DrawAreaT>>() { [0] = new List<DrawAreaT>(), [1] = new List<DrawAreaT>() };

                if (IsInitDataBtn == true)
                {
                    // Each flag is set to false and then to true, so the final assignment is
                    // always a change even when the flag was already true and a setter that reacts
                    // only to changes still runs.
                    Ivmd3dObject1SizeModify = false;
                    Ivmd3dObject1SizeModify = true;
                    Ivmd3dObject2SizeModify = false;
                    Ivmd3dObject2SizeModify = true;
                }

                // Uses the same false-then-true sequence as above for the three all-modify flags.
                IsAllModify = false;
                IsAllModifyColor1 = false;
                IsAllModifyColor2 = false;
                IsAllModify = true;
                IsAllModifyColor1 = true;
                IsAllModifyColor2 = true;

                SetListViewDataInfo();

                // Each tab starts with no image, the image shown and the direction panel hidden.
                // Only modes 1, 2, 4 and 16 choose an image, and any other mode, or no selection,
                // hides the image.
                ImageSelected1 = string.Empty;
                ImageSelected1Visibility = System.Windows.Visibility.Visible;
                DirectionVisibility1 = System.Windows.Visibility.Collapsed;
                if (ModeSelectedItem1 != null)
                {
                    switch ((DetectionModeT)(ModeSelectedItem1.Value.Key))
                    {
                        case DetectionModeT.DetectionMode_1:
                            ImageSelected1 = "garsavikSet_AI_VMD_Intrusion_detection";
                            break;
                        case DetectionModeT.DetectionMode_2:
                            ImageSelected1 = "garsavikSet_AI_VMD_Stagnation_detection";
                            break;
                        case DetectionModeT.DetectionMode_4:
                            // For modes 4 and 16, the direction panel appears only while the tab's
                            // mode selector is visible. The image is set either way.
                            if (ModeVisibility1 == Visibility.Visible)
                            {
                                DirectionVisibility1 = System.Windows.Visibility.Visible;
                            }
                            ImageSelected1 = "garsavikSet_AI_VMD_Direction_detection";
                            break;
                        case DetectionModeT.DetectionMode_16:
                            if (ModeVisibility1 == Visibility.Visible)
                            {
                                DirectionVisibility1 = System.Windows.Visibility.Visible;
                            }
                            ImageSelected1 = "garsavikSet_AI_VMD_Line_cross";
                            break;
                        default:
                            ImageSelected1Visibility = System.Windows.Visibility.Collapsed;
                            break;
                    }
                }
                else
                {
                    ImageSelected1Visibility = System.Windows.Visibility.Collapsed;
                }

                ImageSelected2 = string.Empty;
                ImageSelected2Visibility = System.Windows.Visibility.Visible;
                // The second tab drives DirectionVisibility3 rather than a second-numbered panel.
                // It follows the same rules as the first tab.
                DirectionVisibility3 = System.Windows.Visibility.Collapsed;
                if (ModeSelectedItem2 != null)
                {
                    switch ((DetectionModeT)(ModeSelectedItem2.Value.Key))
                    {
                        case DetectionModeT.DetectionMode_1:
                            ImageSelected2 = "garsavikSet_AI_VMD_Intrusion_detection";
                            break;
                        case DetectionModeT.DetectionMode_2:
                            ImageSelected2 = "garsavikSet_AI_VMD_Stagnation_detection";
                            break;
                        case DetectionModeT.DetectionMode_4:
                            if (ModeVisibility2 == Visibility.Visible)
                            {
                                DirectionVisibility3 = System.Windows.Visibility.Visible;
                            }
                            ImageSelected2 = "garsavikSet_AI_VMD_Direction_detection";
                            break;
                        case DetectionModeT.DetectionMode_16:
                            if (ModeVisibility2 == Visibility.Visible)
                            {
                                DirectionVisibility3 = System.Windows.Visibility.Visible;
                            }
                            ImageSelected2 = "garsavikSet_AI_VMD_Line_cross";
                            break;
                        default:
                            ImageSelected2Visibility = System.Windows.Visibility.Collapsed;
                            break;
                    }
                }
                else
                {
                    ImageSelected2Visibility = System.Windows.Visibility.Collapsed;
                }

                SetFigureEnable();
                // Replays the line command only when the page is loaded, the toggle is off or the
                // AI tab is visible, and m_IsLineOverFlg equals 1.
                if (IsLoadedFlag())
                {
                    if (ToggleButtonChecked == false || TabSelectedIndexAIVisib == Visibility.Visible)
                    {
                        if (m_IsLineOverFlg == 1)
                        {
                            LineClick(null);
                        }
                    }
                }
                // Runs after the mode images and figure enablement above have been set.
                SetDetBntEnabled();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// リセットFigure種類
        /// </summary>
        public override void ResetFigureDrawType()
        {
            // After the base reset, AreaId8 has its line style refreshed.
            base.ResetFigureDrawType();
            RefreshLineStyle(DrawAreaT.AreaId8);
        }

        /// <summary>
        /// 初始化command
        /// </summary>
        public override void InitCommandByPage()
        {
            // Binds each page command to its handler. Both line-completed commands lead to the
            // same redraw, but each enables a different delete button.
            DeleteInfoSetClickCommand = new ExpandDelegateCommand(DeleteInfoSetClick);
            DeleteInfoSetClickCommand3 = new ExpandDelegateCommand(DeleteInfoSetClick3);
            DeleteInfoSetClickCommand4 = new ExpandDelegateCommand(DeleteInfoSetClick4);
            QualitySettingBntClickCommand = new ExpandDelegateCommand(QualitySettingBtnClick);
            SettingBntClickCommand = new ExpandDelegateCommand(SettingBtnClick);
            LineClickCommand = new ExpandDelegateCommand(LineClick);
            Polygon1ClickCommand = new ExpandDelegateCommand(Polygon1Click);
            Polygon2ClickCommand = new ExpandDelegateCommand(Polygon2Click);
            Polygon3ClickCommand = new ExpandDelegateCommand(Polygon3Click);
            DrawFristLineComplatedCommand = new ExpandDelegateCommand(DrawFristLineComplated);
            DrawSecondLineComplatedCommand = new ExpandDelegateCommand(DrawSecondLineComplated);
            Area1_TabItemMousseDownCmd = new ExpandDelegateCommand(Area1_TabItemMousseDown);
            Area2_TabItemMousseDownCmd = new ExpandDelegateCommand(Area2_TabItemMousseDown);
        }

        /// <summary>
        /// Runs when the first line is finished: it enables the third delete button, turns on depth
        /// use and redraws the figures from AreaId1 through AreaId16.
        /// </summary>
        private void DrawFristLineComplated(object obj)
        {
            Delete3Enabled = true;
            GetEnlargeThumbnailViewMode().IsDepthUse = true;
            GetEnlargeThumbnailViewMode().ReDrawImagePosFigureDrawAiVMD(true, DrawAreaT.AreaId1, DrawAreaT.AreaId16);
        }

        /// <summary>
        /// Same as the first-line handler, except that it enables the fourth delete button.
        /// </summary>
        private void DrawSecondLineComplated(object obj)
        {
            Delete4Enabled = true;
            GetEnlargeThumbnailViewMode().IsDepthUse = true;
            GetEnlargeThumbnailViewMode().ReDrawImagePosFigureDrawAiVMD(true, DrawAreaT.AreaId1, DrawAreaT.AreaId16);
        }

        /// <summary>
        /// 根據面取得Houchi
        /// </summary>
        private int[] GetDicHCBIndexByArea(DrawAreaT area)
        {
            // Splits a flat area number into a tab index and an area within that tab. For example,
            // (int)area 11 gives {1, 3}, while 5 gives {0, 5} and 8 stays {0, 8}.
            int[] ret = new int[2] { 0, (int)area };
            if (ret[1] > 8)
            {
                ret[0] = 1;
                ret[1] -= 8;
            }
            return ret;
        }

        ///<summary>
        /// set data by area
        /// </summary>
        private void SetAreaEvent(int id)
        {
            // det_mask_area takes any id. int_area is zero-based and only changes for ids below 9,
            // so id 3 gives 2 and id 12 leaves int_area unchanged.
            det_mask_area = (DrawAreaT)id;
            if (id < 9)
            {
                int_area = id - 1;
            }
        }

        /// <summary>
        /// 根據面取得Color
        /// </summary>
        private ExpandDrawColorT GetAreaColor(DrawAreaT area)
        {
            // Areas 1 to 8 each map to one colour. Any other area falls back to white, the same
            // colour as area 1.
            ExpandDrawColorT ret = ExpandDrawColorT.C_006ebe;
            switch (area)
            {
                case DrawAreaT.AreaId1:
                    ret = ExpandDrawColorT.C_ffffff;
                    break;
                case DrawAreaT.AreaId2:
                    ret = ExpandDrawColorT.C_006ebe;
                    break;
                case DrawAreaT.AreaId3:
                    ret = ExpandDrawColorT.C_10a54c;
                    break;
                case DrawAreaT.AreaId4:
                    ret = ExpandDrawColorT.C_fe0600;
                    break;
                case DrawAreaT.AreaId5:
                    ret = ExpandDrawColorT.C_ffeb3b;
                    break;
                case DrawAreaT.AreaId6:
                    ret = ExpandDrawColorT.C_29b6f6;
                    break;
                case DrawAreaT.AreaId7:
                    ret = ExpandDrawColorT.C_512da8;
                    break;
                case DrawAreaT.AreaId8:
                    ret = ExpandDrawColorT.C_ea80fc;
                    break;
                default:
                    ret = ExpandDrawColorT.C_ffffff;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// For areas 1 to 8, reads three cached values through DicHCB entries 0, 1 and 2 for the
        /// current tab. It then sets that tab's colour, its zero-based tab index (area 4 gives 3)
        /// and its combo-box visibility. doGraphics is set for every area.
        /// </summary>
        private void SetAreaDetection(DrawAreaT area)
        {
            string zurashioValue = string.Empty;
            string complicatedValue = string.Empty;
            string detConditionValue = string.Empty;
            if ((int)area < 9)
            {
                CgiReqT[] arrHCB = DicHCB[TabSelectedIndexAI][area];
                zurashioValue = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), arrHCB[0]);
                complicatedValue = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), arrHCB[1]);
                detConditionValue = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), arrHCB[2]);

                if (TabSelectedIndexAI == 0)
                {
                    AreaDrawColor1 = GetAreaColor(area);
                    TabSelectedIndex1 = Convert.ToInt32(area) - 1;
                    IsCoboxSourceVisibility1(zurashioValue, complicatedValue, detConditionValue, area);
                }
                else
                {
                    AreaDrawColor2 = GetAreaColor(area);
                    TabSelectedIndex2 = Convert.ToInt32(area) - 1;
                    IsCoboxSourceVisibility2(zurashioValue, complicatedValue, detConditionValue, area);
                }
            }

            doGraphics = area;
        }

        /// <summary>
        /// Enlargeの場合Visibility制御
        /// </summary>
        /// <param name="vm"></param>
        public override void SetEnlargeControlVisibility(EnlargeThumbnailViewModel vm)
        {
            base.SetEnlargeControlVisibility(vm);
            vm.InfoSetViewVisible = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Type 1 events report a selection. Id 0 means no figure is picked: the delete button is
        /// enabled only when key 1 is chosen and figures exist in AreaId16..AreaId1, and the method
        /// returns before any position is saved.
        /// </summary>
        public override void DrawGraphicsEvent(_IipropsapionvifCtrlEvents_OnFigureAreaIDEvent areaEvent)
        {
            try
            {
                base.DrawGraphicsEvent(areaEvent);

                DrawLineTypeT figureDrawType = DrawGraphicsHelper.GetFigureDrawType(GetMacAddress());
                GetEnlargeThumbnailViewMode().IsSelected = false;
                if (areaEvent.type == 1)
                {
                    if (areaEvent.id == 0)
                    {
                        AIVMDDeleteButtonEnabled = false;
                        if (DeleteInfoSelectedItem.Key == 1 && DrawGraphicsHelper.IsPictures(GetMacAddress(),
                                DrawAreaT.AreaId16, DrawAreaT.AreaId1))
                        {
                            AIVMDDeleteButtonEnabled = true;
                        }
                        else
                        {
                            AIVMDDeleteButtonEnabled = false;
                        }
                        det_mask_area = DrawAreaT.DeleteFigureDrawTypeAll;
                        return;
                    }

                    // A real figure was picked, so it becomes det_mask_area and SecondSelected,
                    // which becomes SelectedArea at the end.
                    AIVMDDeleteButtonEnabled = true;
                    GetEnlargeThumbnailViewMode().IsSelected = true;
                    SetAreaEvent(areaEvent.id);
                    SecondSelected = det_mask_area;
                }

                // newPos is the current position of the area selected on the previous event. A
                // type 2 event, or any change from savePos, leads to a save.
                newPos = DrawGraphicsHelper.GetFigureDrawImagePos(GetMacAddress(), SelectedArea);
                if (areaEvent.type == 2 || savePos.Equals(newPos) == false)
                {
                    // When the previously selected figure moved, the save targets that area
                    // instead of the id the event carried.
                    if (!savePos.Equals(newPos) && SelectedArea != DrawAreaT.DeleteFigureDrawTypeAll)
                    {
                        areaEvent.id = (int)SelectedArea;
                    }

                    doGraphics = (DrawAreaT)areaEvent.id;

                    // The saved area is taken out of the current tab's delGraphics list. Removing
                    // an area that is absent does nothing.
                    delGraphics[TabSelectedIndexAI].Remove(doGraphics);

                    var postData = string.Empty;
                    // The line-over flag, move position and post data are prepared first.
                    // ResetCgiByArea then reads m_IsLineOverFlg, and only after that is the
                    // position data posted.
                    SetIsLineOverFlg(doGraphics, null);
                    SaveMovePos(doGraphics);
                    postData = SavePosData(doGraphics);
                    ResetCgiByArea();
                    
                    SetAnyTimePostGraphics(postData);
                    // When the draw type read on entry was select-graphics, it is written back
                    // after the save.
                    if (figureDrawType == DrawLineTypeT.FigureDrawType_SelectGraphics)
                    {
                        DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(),
                            figureDrawType);
                    }
                    if (DeleteInfoSelectedItem.Key == 1)
                    {
                        AIVMDDeleteButtonEnabled = true;
                    }

                    SetLineStyle();
                }
                // The selection and its position become the baseline that the next event compares
                // against. SecondSelected only changes on type 1 events with a non-zero id.
                SelectedArea = SecondSelected;
                savePos = DrawGraphicsHelper.GetFigureDrawImagePos(GetMacAddress(), SelectedArea);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Re-applies an area's detection settings after its figure is saved. Areas 9 and above
        /// return at once.
        /// </summary>
        private void ResetCgiByArea()
        {
            bool changed = false;
            CgiReqT[] arrHCB = null;
            int area = (int)doGraphics;
            if ((int)doGraphics < 9)
            {
                arrHCB = DicHCB[TabSelectedIndexAI][doGraphics];
            }
            else
            {
                return;
            }
            // Entry 4 of the area's DicHCB array gives the detection condition, whereas
            // SetAreaDetection reads entries 0 to 2.
            string detCondition = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), arrHCB[4]);
            // Converts to a row of ListViewDeviceDataTable: tab 1 adds 8, so area 3 on tab 1
            // becomes 11 and reads row index 10.
            if (TabSelectedIndexAI == 1)
            {
                area += 8;
            }
            // By C# precedence this is (mode 1, 2 or 4 and m_IsLineOverFlg equal to 1) or an empty
            // ListViewInfoIndex4 in the row. The empty-row test alone is enough to trigger a
            // refresh.
            if ((detCondition == CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_1).Value
                 || detCondition == CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_2).Value
                 || detCondition == CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_4).Value)
                && m_IsLineOverFlg == 1
                || string.IsNullOrEmpty(ListViewDeviceDataTable[area - 1].ListViewInfoIndex4))
            {
                changed = true;
            }
            if (changed)
            {
                SetAreaDetection(doGraphics);
                SetCorrespondingTabValueBase(doGraphics, TabSelectedIndexAI);
            }
        }

        /// <summary>
        /// Json使用 cgi変更値を追加する
        /// </summary>
        public override void AddChangedDic(CgiParamModel cgiParamModel, Dictionary<string, string> changedDic)
        {
            try
            {
                // The key is the CGI request and its parameter joined by a comma. A null SetValue
                // is skipped, and a later entry with the same key overwrites the earlier one.
                if (cgiParamModel.SetValue != null)
                {
                    changedDic[cgiParamModel.CgiReq + "," + cgiParamModel.SetParam] = cgiParamModel.SetValue.ToString();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Json使用 cgi変更
        /// </summary>
        public override string CameraModifyHttpProcess(Dictionary<string, string> changedDic)
        {
            // Starts as "200" so a save with no payloads to send reports success; each later step
            // only replaces it when a post is actually made, and an exception replaces it with an
            // empty code, so a failed save is not reported as success.
            string responseCode = "200";
            try
            {
                // Builds one detection payload per tab from the base class and the two setting
                // payloads from changedDic. An empty payload is not posted.
                string kentiInfo_0 = string.Empty;
                string kentiInfo_1 = string.Empty;
                string settingInfo1 = string.Empty;
                string settingInfo2 = string.Empty;
                string base64String = string.Empty;
                kentiInfo_0 = GetKentiInfoBase(0);
                kentiInfo_1 = GetKentiInfoBase(1);
                GetSetInfo(GetMacAddress(), changedDic, ref settingInfo1, ref settingInfo2);
                Dictionary<string, string> post = new Dictionary<string, string>();
                if (!string.IsNullOrEmpty(kentiInfo_0))
                {
                    // Tab 0 data is wrapped with sel_condition 1 and tab 1 data with sel_condition
                    // 2. Both go out as type 259, base64-encoded, and the first element of the
                    // HttpPost result becomes the response code.
                    kentiInfo_0 = "{{sel_condition:1}," + kentiInfo_0 + "}";
                    base64String = HttpHelper.IsToBase64(kentiInfo_0);
                    post.Clear();
                    post.Add("methodName", "sendDataToAdamApplication");
                    post.Add("installId", PageSwitch.CurrentInstallId);
                    post.Add("s_appDataType", "259");
                    post.Add("s_appData", base64String);
                    responseCode = HttpHelper.HttpPost(GetMacAddress(), "adam.cgi", post)[0];
                }
                // The check runs after every step, even when nothing was posted, because the code
                // kept from an earlier step has already passed. A failure stops the sequence, and
                // the later payloads are not sent.
                if (!HttpHelper.IsResponseCode(responseCode))
                {
                    return responseCode;
                }
                if (!string.IsNullOrEmpty(kentiInfo_1))
                {
                    kentiInfo_1 = "{{sel_condition:2}," + kentiInfo_1 + "}";
                    base64String = HttpHelper.IsToBase64(kentiInfo_1);
                    post.Clear();
                    post.Add("methodName", "sendDataToAdamApplication");
                    post.Add("installId", PageSwitch.CurrentInstallId);
                    post.Add("s_appDataType", "259");
                    post.Add("s_appData", base64String);
                    responseCode = HttpHelper.HttpPost(GetMacAddress(), "adam.cgi", post)[0];
                }
                if (!HttpHelper.IsResponseCode(responseCode))
                {
                    return responseCode;
                }

                if (!string.IsNullOrEmpty(settingInfo1))
                {
                    // The setting payloads are wrapped in braces only, with no sel_condition, and
                    // posted as type 263.
                    settingInfo1 = "{" + settingInfo1 + "}";
                    base64String = HttpHelper.IsToBase64(settingInfo1);
                    post.Clear();
                    post.Add("methodName", "sendDataToAdamApplication");
                    post.Add("installId", PageSwitch.CurrentInstallId);
                    post.Add("s_appDataType", "263");
                    post.Add("s_appData", base64String);
                    responseCode = HttpHelper.HttpPost(GetMacAddress(), "adam.cgi", post)[0];
                }
                if (!HttpHelper.IsResponseCode(responseCode))
                {
                    return responseCode;
                }

                if (!string.IsNullOrEmpty(settingInfo2))
                {
                    settingInfo2 = "{" + settingInfo2 + "}";
                    base64String = HttpHelper.IsToBase64(settingInfo2);
                    post.Clear();
                    post.Add("methodName", "sendDataToAdamApplication");
                    post.Add("installId", PageSwitch.CurrentInstallId);
                    post.Add("s_appDataType", "263");
                    post.Add("s_appData", base64String);
                    responseCode = HttpHelper.HttpPost(GetMacAddress(), "adam.cgi", post)[0];
                }
                if (!HttpHelper.IsResponseCode(responseCode))
                {
                    return responseCode;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
                responseCode = string.Empty;
            }
            return responseCode;
        }

        /// <summary>
        /// Sets ProgressCompletedExecute before anything else, so it stays set even if what follows
        /// throws.
        /// </summary>
        public override void CameraModifyResultProcessBefore()
        {
            ProgressCompletedExecute = true;
            try
            {
                base.CameraModifyResultProcessBefore();
                // Only after a passing response is camera data read again, and the result of that
                // read replaces HttpRes.
                if (HttpHelper.IsResponseCode(HttpRes))
                {
                    HttpRes = InitCameraData(true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Json使用 cgi変更結果を取得する
        /// </summary>
        public override bool CameraModifyResultProcess(string httpRes, List<CgiParamModel> setToCameraCgiParamModelList)
        {
            // changeRet starts from IsAllChangedSuccess. The message builder, which is the delete
            // variant when m_IsDelFlg is set, can change it through ref before the callback
            // receives it.
            bool changeRet = false;
            try
            {
                changeRet = IsAllChangedSuccess(setToCameraCgiParamModelList);
                if (UpdateInfoAction != null)
                {
                    var errorInfo = string.Empty;
                    if (m_IsDelFlg)
                    {
                        errorInfo = GetDelErrorMsg(httpRes, ref changeRet);
                    }
                    else
                    {
                        errorInfo = GetErrorMsg(httpRes, ref changeRet);
                    }
                    UpdateInfoAction(errorInfo, changeRet);
                }
                // Runs whether or not UpdateInfoAction is assigned. An exception before this point
                // leaves changeRet at its last value.
                SetModeDirection();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
            return changeRet;
        }

        /// <summary>
        /// Returns the cached value for this camera's MAC address and the given request, without an
        /// HTTP call of its own.
        /// </summary>
        public override string GetValueByCgiReq(CgiReqT cgiReq)
        {
            return ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cgiReq);
        }
    }
}
