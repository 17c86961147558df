/*
 * Deletes AI VMD detection and mask figures from a camera and manages the two depth lines shown in
 * the enlarged thumbnail view. The delete handler first checks that the camera answers a ping,
 * that a figure exists and that the user confirms. It then builds a settings payload, posts it to
 * adam.cgi off the UI thread behind a progress window and, only on a success code, clears stored
 * coordinates and cached camera data before refreshing the page. The depth-line handlers zero
 * coordinate pairs in the view model's CoordinateDepthList and redraw, while DrawLines fills that
 * list from camera values. SetIsLineOverFlg stores m_IsLineOverFlg, which IsCoboxSourceVisibility2
 * later reads to choose the mode list, so the first must run before the second.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    public sealed partial class AI_VMDAreaPageViewModel : ViewModel.BaseViewModel
    {
        #region [Mouse click Event]

        /// <summary>
        /// 「削除」ボタン処理
        /// </summary>
        private async void DeleteInfoSetClick(object obj)
        {
            // The MAC captured here is used again after the awaited post to write the staged
            // camera-data resets.
            var mac = GetMacAddress();
            try
            {
                var ret = string.Empty;

                // If the camera's IP does not answer, the "500" error text is shown through
                // UpdateInfoAction and nothing is sent.
                if (!Common.HttpHelper.PingIpaddress(CameraInfoModelMgr.Instance
                        .GetCameraModelInfoByMac(GetMacAddress()).IpAddress))
                {
                    var isLinked = false;
                    var strResult = GetErrorMsg("500", ref isLinked);
                    UpdateInfoAction.Invoke(strResult, isLinked);
                    return;
                }
                // With the thumbnail not selected and no area chosen (det_mask_area cast to 0),
                // only delete-all (key 1) may continue, and any other choice returns silently.
                if (!GetEnlargeThumbnailViewMode().IsSelected && (int)det_mask_area == 0)
                {
                    if (DeleteInfoSelectedItem.Key != 1)
                    {
                        return;
                    }
                }
                // Concatenates draw positions for areas 1 to 16, skipping any that return "00". An
                // empty result means there is nothing to delete, so the handler returns without
                // asking.
                var allDrawPos = string.Empty;
                for (var i = 1; i <= 16; i++)
                {
                    var drawPos = Common.DrawGraphicsHelper.GetFigureDrawImagePos(mac, (DrawAreaT)i, 0);
                    if (!"00".Equals(drawPos))
                    {
                        allDrawPos += drawPos;
                    }
                }
                if (string.IsNullOrEmpty(allDrawPos))
                {
                    return;
                }
                var startIndex = 0;
                var endIndex = 0;
                // Only a Yes answer in the confirmation dialog proceeds. Any other answer ends the
                // handler with nothing changed.
                if (Common.CommonFunc.ShowMessageWindow(EnlargeThumbnailViewModel.EnlargeWindow,
                        new List<object> { 60602 }, MessageBoxButton.YesNo,
                        MessageIconT.Info) == MessageBoxResult.Yes)
                {
                    // The draw type is captured before any figure is deleted so that
                    // select-graphics mode can be re-applied afterwards.
                    var iconMode = Common.DrawGraphicsHelper.GetFigureDrawType(GetMacAddress());
                    GetEnlargeThumbnailViewMode().IsSelected = false;
                    AIVMDDeleteButtonEnabled = false;
                    var sendData = string.Empty;
                    // These defaults remain in place when no loop iteration matches det_mask_area.
                    var delInfo = CgiReqT.Det_fig1;
                    var nowArea = DrawAreaT.AreaId8;
                    if (DeleteInfoSelectedItem.Key == 1)
                    {
                        Common.DrawGraphicsHelper.DeleteFigureDraw(GetMacAddress(), DrawAreaT.DeleteFigureDrawTypeAll);
                        if (TabSelectedIndexAI == 0)
                        {
                            // Delete-all payload: it empties det_fig1-8 and mask_fig1-8 and sets
                            // every mode to 1 and every direction to l. sel_condition is 1 for tab
                            // 0 and 2 for tab 1. For any other tab index sendData stays empty.
                            sendData = "{{sel_condition:1},{det_fig1:},{det_fig2:},{det_fig3:},{det_fig4:},{det_fig5:},{det_fig6:},{det_fig7:},{det_fig8:},{mask_fig1:},{mask_fig2:},{mask_fig3:},{mask_fig4:},{mask_fig5:},{mask_fig6:},{mask_fig7:},{mask_fig8:}{det_fig1_mode:1},{det_fig2_mode:1},{det_fig3_mode:1},{det_fig4_mode:1},{det_fig5_mode:1},{det_fig6_mode:1},{det_fig7_mode:1},{det_fig8_mode:1}{det_fig1_direction:l},{det_fig2_direction:l},{det_fig3_direction:l},{det_fig4_direction:l},{det_fig5_direction:l},{det_fig6_direction:l},{det_fig7_direction:l},{det_fig8_direction:l}}";
                        }
                        else if (TabSelectedIndexAI == 1)
                        {
                            sendData = "{{sel_condition:2},{det_fig1:},{det_fig2:},{det_fig3:},{det_fig4:},{det_fig5:},{det_fig6:},{det_fig7:},{det_fig8:},{mask_fig1:},{mask_fig2:},{mask_fig3:},{mask_fig4:},{mask_fig5:},{mask_fig6:},{mask_fig7:},{mask_fig8:}{det_fig1_mode:1},{det_fig2_mode:1},{det_fig3_mode:1},{det_fig4_mode:1},{det_fig5_mode:1},{det_fig6_mode:1},{det_fig7_mode:1},{det_fig8_mode:1}{det_fig1_direction:l},{det_fig2_direction:l},{det_fig3_direction:l},{det_fig4_direction:l},{det_fig5_direction:l},{det_fig6_direction:l},{det_fig7_direction:l},{det_fig8_direction:l}}";
                        }
                        // For delete-all, startIndex stays 0 and endIndex becomes the full count,
                        // so the later clearing loop covers every CoordinateListInit entry.
                        endIndex = GetEnlargeThumbnailViewMode().CoordinateListInit.Count();
                    }
                    if (DeleteInfoSelectedItem.Key == 0)
                    {
                        // Finds the single area equal to det_mask_area. Indices 1 to 8 map to
                        // det_fig1-8 and 9 to 16 map to mask_fig1-8. For example, index 11 empties
                        // mask_fig3.
                        for (var index = 1; index <= 16; index++)
                        {
                            var area = (DrawAreaT)index;
                            if (det_mask_area == area)
                            {
                                nowArea = det_mask_area;
                                var areaNo = Convert.ToString(index);
                                if (index < 9)
                                {
                                    if (TabSelectedIndexAI == 0)
                                    {
                                        sendData = "{{sel_condition:1},{det_fig" + areaNo + ":},{det_fig" + areaNo + "_mode:1},{det_fig" + areaNo + "_direction:l}}";
                                    }
                                    else if (TabSelectedIndexAI == 1)
                                    {
                                        sendData = "{{sel_condition:2},{det_fig" + areaNo + ":},{det_fig" + areaNo + "_mode:1},{det_fig" + areaNo + "_direction:l}}";
                                    }
                                }
                                else if (TabSelectedIndexAI == 0)
                                {
                                    // For mask areas the payload names mask_fig(index−8) but
                                    // builds its mode and direction keys from areaNo, for example
                                    // det_fig11_mode for index 11.
                                    sendData = "{{sel_condition:1},{mask_fig" + Convert.ToString(index - 8) + ":},{det_fig" + areaNo + "_mode:1},{det_fig" + areaNo + "_direction:l}}";
                                }
                                else if (TabSelectedIndexAI == 1)
                                {
                                    sendData = "{{sel_condition:2},{mask_fig" + Convert.ToString(index - 8) + ":},{det_fig" + areaNo + "_mode:1},{det_fig" + areaNo + "_direction:l}}";
                                }
                                // Entry index−1 of CoordinateListAIVMDCount gives a start position
                                // and a length. The clearing loop runs from start to start+length,
                                // so a pair {4, 3} clears positions 4, 5 and 6.
                                startIndex = GetEnlargeThumbnailViewMode().CoordinateListAIVMDCount[index - 1][0];
                                endIndex = GetEnlargeThumbnailViewMode().CoordinateListAIVMDCount[index - 1][1];
                                // GetDicHCBIndexByArea yields a pair: element 0 selects the outer
                                // DicHCB or MaskFigDic entry, and element 1 is the area key. Mask
                                // areas take their delete parameter from MaskFigDic, and detection
                                // areas take element 3 of the DicHCB request list.
                                var hcbIndex = GetDicHCBIndexByArea(area);
                                var hcbReq = DicHCB[hcbIndex[0]][(DrawAreaT)hcbIndex[1]];
                                if (index > 8)
                                {
                                    delInfo = MaskFigDic[hcbIndex[0]][index - 8];
                                }
                                else
                                {
                                    delInfo = hcbReq[3];
                                }
                                Common.DrawGraphicsHelper.DeleteFigureDraw(GetMacAddress(), area);
                                break;
                            }
                        }
                        Common.DrawGraphicsHelper.DeleteFigureDraw(GetMacAddress(), det_mask_area);
                        // Deleting a figure can leave another draw type active, so select-graphics
                        // mode is restored when it was active before deletion.
                        if (iconMode == DrawLineTypeT.FigureDrawType_SelectGraphics)
                        {
                            Common.DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), iconMode);
                        }
                    }
                    // The payload is encoded by IsToBase64 and sent as s_appData with type "259"
                    // through sendDataToAdamApplication for the current install id.
                    var appData = Common.HttpHelper.IsToBase64(sendData);
                    var parDic = new Dictionary<string, string>();
                    parDic.Add("methodName", "sendDataToAdamApplication");
                    parDic.Add("installId", Expansion.ExpandControl.PageSwitch.CurrentInstallId);
                    parDic.Add("s_appDataType", "259");
                    parDic.Add("s_appData", appData);
                    // Holds the parameter resets that are applied to cached camera data only after
                    // the response has been checked.
                    var initCgi = new Dictionary<CgiReqT, string>();
                    // The progress window is opened synchronously on the UI dispatcher so it is
                    // visible before the background post starts.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        var window = GetEnlargeThumbnailViewMode().EnlargeWindow;
                        Common.ProgressWindowHelper.OpenProcessWindow(this, window,
                            Common.CommonFunc.GetLanguageStr(60560));
                    });
                    try
                    {
                    // The HTTP post and the coordinate clearing run on a worker thread. ret keeps
                    // the first element of the response and stays empty if the post throws.
                    await Task.Run(() =>
                    {
                        ret = Common.HttpHelper.HttpPost(GetMacAddress(), "adam.cgi", parDic)[0];
                        // Nothing local is cleared unless the response is a success code, so a
                        // failed post leaves coordinates and cached data untouched.
                        if (Common.HttpHelper.IsResponseCode(ret))
                        {
                            for (var pos = startIndex; pos < startIndex + endIndex; pos++)
                            {
                                if (GetEnlargeThumbnailViewMode().CoordinateListInit.Count >= pos)
                                {
                                    // Each cleared slot is replaced by a zeroed two-element pair
                                    // rather than removed, so indexes of later coordinates do not
                                    // shift.
                                    GetEnlargeThumbnailViewMode().CoordinateListInit[pos] = new int[2];
                                }
                            }
                            var delAreas = new List<DrawAreaT>();
                            if (DeleteInfoSelectedItem.Key == 1)
                            {
                                for (var index = 1; index <= 16; index++)
                                {
                                    if (index <= 8)
                                    {
                                        // Only detection areas 1 to 8 have their cached value
                                        // cleared and resets staged. Areas 9 to 16 are only
                                        // recorded in delAreas.
                                        var hcbIndex = GetDicHCBIndexByArea((DrawAreaT)index);
                                        var hcbReq = DicHCB[TabSelectedIndexAI][(DrawAreaT)hcbIndex[1]];
                                        Expansion.ExpandCommon.ExpandRAMData.Instance.SetCameraDataByIndex(
                                            GetMacAddress(), hcbReq[3], null);
                                        // Element 4 is staged as empty and element 5 as the
                                        // DirectionSetup_7 attribute value parsed to int, which
                                        // falls back to 0 if parsing fails.
                                        initCgi.Add(hcbReq[4], string.Empty);
                                        initCgi.Add(hcbReq[5],
                                            Convert.ToString(Common.MyExtensions.ToTypeDef<int>(
                                                CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_7).Value, 0)));
                                    }
                                    delAreas.Add((DrawAreaT)index);
                                }
                            }
                            else if (DeleteInfoSelectedItem.Key == 0)
                            {
                                if ((int)nowArea <= 8)
                                {
                                    var hcbReq = DicHCB[TabSelectedIndexAI][nowArea];
                                    Expansion.ExpandCommon.ExpandRAMData.Instance.SetCameraDataByIndex(
                                        GetMacAddress(), hcbReq[3], null);
                                    initCgi.Add(hcbReq[4], string.Empty);
                                    initCgi.Add(hcbReq[5],
                                        Convert.ToString(Common.MyExtensions.ToTypeDef<int>(
                                            CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_7).Value, 0)));
                                }
                                delAreas.Add(nowArea);
                            }
                            // Deleted areas are stored per tab index, replacing any earlier list
                            // for that tab.
                            delGraphics[TabSelectedIndexAI] = delAreas;
                        }
                    });
                    }
                    catch (Exception taskEx)
                    {
                        // Exceptions from the background work are logged here so the progress
                        // window is still closed and the result still processed.
                        Common.LogHelper.WriteLog(taskEx);
                    }

                    Common.ProgressWindowHelper.CloseProcessWindow();
                    var cgiParamModels = new List<CgiParamModel>();
                    // Collects the CGI parameter models passed to CameraModifyResultProcess: the
                    // whole tab's list for delete-all, or just the deleted area's parameter for a
                    // single delete.
                    if (DeleteInfoSelectedItem.Key == 1)
                    {
                        var cgiReqList = cgiReqList1;
                        if (TabSelectedIndexAI == 0)
                        {
                            ModeVisibility1 = Visibility.Collapsed;
                            DirectionVisibility1 = Visibility.Collapsed;
                        }
                        else if (TabSelectedIndexAI == 1)
                        {
                            cgiReqList = cgiReqList2;
                            ModeVisibility2 = Visibility.Collapsed;
                            DirectionVisibility3 = Visibility.Collapsed;
                        }
                        foreach (var cgiIem in cgiReqList)
                        {
                            cgiParamModels.Add(CgiParamMgr.GetCgiParamModelByIndex(cgiIem));
                        }
                    }
                    else if (DeleteInfoSelectedItem.Key == 0)
                    {
                        var cgiParamObj = CgiParamMgr.GetCgiParamModelByIndex(delInfo);
                        cgiParamModels.Add(cgiParamObj);
                        // For a single delete, the mode and direction controls are hidden only
                        // when the area colour matches int_area.
                        if (iAreaColor == int_area)
                        {
                            if (TabSelectedIndexAI == 0)
                            {
                                ModeVisibility1 = Visibility.Collapsed;
                                DirectionVisibility1 = Visibility.Collapsed;
                            }
                            else
                            {
                                ModeVisibility2 = Visibility.Collapsed;
                                DirectionVisibility3 = Visibility.Collapsed;
                            }
                        }
                    }
                    // m_IsDelFlg is true only for the duration of CameraModifyResultProcess, so
                    // that call can tell a deletion apart from an ordinary modify.
                    m_IsDelFlg = true;
                    CameraModifyResultProcess(ret, cgiParamModels);
                    m_IsDelFlg = false;
                    // Clears the current area selection so the next delete needs a fresh choice.
                    det_mask_area = DrawAreaT.DeleteFigureDrawTypeAll;
                    switch (TabSelectedIndexAI)
                    {
                        case 0:
                            // Setting false and then true raises a change notification even when
                            // the value was already true.
                            IsAllModifyColor1 = false;
                            IsAllModifyColor1 = true;
                            break;
                        case 1:
                            IsAllModifyColor2 = false;
                            IsAllModifyColor2 = true;
                            break;
                    }

                    //重新初始化CAMERA_DATA
                    if (Common.HttpHelper.IsResponseCode(ret))
                    {
                        // The staged resets are written with the MAC captured at the start, and
                        // only after a success code.
                        foreach (var item in initCgi)
                        {
                            Expansion.ExpandCommon.ExpandRAMData.Instance.SetCameraDataByIndex(mac, item.Key, item.Value);
                        }
                    }
                    //画面情報编集
                    SetListViewDataInfo();
                    SetLineStyle();
                    SelectedArea = DrawAreaT.DeleteFigureDrawTypeAll;
                }
            }
            catch (Exception ex)
            {
                Common.LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// Fetches the application preference JSON through getApplicationPreference and returns
        /// "200" on success. If the request fails or the body is empty, it returns the response
        /// status unchanged and leaves the camera data as it was.
        /// </summary>
        private string InitCameraData(bool isCopyData = true)
        {
            var status = "200";
            var strResult = string.Empty;
            var parDic = new Dictionary<string, string>();
            parDic.Add("methodName", "getApplicationPreference");
            parDic.Add("installId", Expansion.ExpandControl.PageSwitch.CurrentInstallId);
            var list = Common.HttpHelper.GetDataForJson(GetMacAddress(), "adam.cgi", parDic, "preference");
            if (!Common.HttpHelper.IsResponseCode(list.Item1) || string.IsNullOrEmpty(list.Item2))
            {
                status = list.Item1;
            }
            else
            {
                strResult = Convert.ToString(list.Item2);
                // On success the returned JSON is parsed into jsonObj, then copied into
                // CameraInfo, and isCopyData is passed through.
                m_IsJsonSuccess = !string.IsNullOrEmpty(strResult);
                Common.HttpHelper.IsInitJson(strResult, GetMacAddress(), ref jsonObj);
                CameraInfo.Instance.ExpandInitCameraData(GetMacAddress(), jsonObj, isCopyData);
            }
            return status;
        }


        /// <summary>
        /// 「第一线段删除」ボタン処理
        /// </summary>
        private void DeleteInfoSetClick3(object obj)
        {
            var mac = GetMacAddress();
            try
            {
                // Toggling false then true makes every change to RemoveFirstLine raise a
                // notification.
                GetEnlargeThumbnailViewMode().RemoveFirstLine = false;
                GetEnlargeThumbnailViewMode().RemoveFirstLine = true;
                if (GetEnlargeThumbnailViewMode().CoordinateDepthList != null)
                {
                    // Entries 0 and 1 hold the first line's start and end points. Zeroing them
                    // stops DrawLines from drawing that line.
                    EnlargeThumbnailViewModel.CoordinateDepthList[0] = new int[2];
                    EnlargeThumbnailViewModel.CoordinateDepthList[1] = new int[2];
                }
                // Redraws areas 1 to 16 so the removed line disappears. The delete button stays
                // disabled until something enables it again.
                EnlargeThumbnailViewModel.ReDrawImagePosFigureDrawAiVMD(true, DrawAreaT.AreaId1, DrawAreaT.AreaId16);
                Delete3Enabled = false;
            }
            catch (Exception ex)
            {
                Common.LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// 「第二线段删除」ボタン処理
        /// </summary>
        private void DeleteInfoSetClick4(object obj)
        {
            var mac = GetMacAddress();
            try
            {
                // Same pattern as the first-line handler, applied to the second line.
                GetEnlargeThumbnailViewMode().RemoveSecondLine = false;
                GetEnlargeThumbnailViewMode().RemoveSecondLine = true;
                if (GetEnlargeThumbnailViewMode().CoordinateDepthList != null)
                {
                    // Entries 2 and 3 hold the second line's start and end points.
                    EnlargeThumbnailViewModel.CoordinateDepthList[2] = new int[2];
                    EnlargeThumbnailViewModel.CoordinateDepthList[3] = new int[2];
                }
                EnlargeThumbnailViewModel.ReDrawImagePosFigureDrawAiVMD(true, DrawAreaT.AreaId1, DrawAreaT.AreaId16);
                Delete4Enabled = false;
            }
            catch (Exception ex)
            {
                Common.LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// The depth canvas is shown only when setting tab 1 is active and both
        /// DepthSettingOffButtonChecked and ToggleButtonChecked are true. Otherwise it is
        /// collapsed.
        /// </summary>
        private void SetFigureEnable()
        {
            try
            {
                if (TabSelectedIndexSet == 1 && DepthSettingOffButtonChecked && ToggleButtonChecked)
                {
                    EnlargeThumbnailViewModel.DepthSettingDrawCanvasVisibility = Visibility.Visible;
                }
                else
                {
                    EnlargeThumbnailViewModel.DepthSettingDrawCanvasVisibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                Common.LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// Passing isDraw as false lets the depth list be built before the page is loaded. A draw
        /// request before loading returns without doing anything.
        /// </summary>
        private void DrawLines(bool isDraw = true)
        {
            if (!IsLoadedFlag() && isDraw)
            {
                return;
            }
            // The list is built from camera values only when it is missing or empty, so
            // coordinates already edited or zeroed are kept.
            if (EnlargeThumbnailViewModel.CoordinateDepthList == null || EnlargeThumbnailViewModel.CoordinateDepthList.Count == 0)
            {
                EnlargeThumbnailViewModel.CoordinateDepthList = new List<int[]>();
                EnlargeThumbnailViewModel.CoordinateDepthList.Add(new int[2]);
                EnlargeThumbnailViewModel.CoordinateDepthList.Add(new int[2]);
                EnlargeThumbnailViewModel.CoordinateDepthList.Add(new int[2]);
                EnlargeThumbnailViewModel.CoordinateDepthList.Add(new int[2]);
                EnlargeThumbnailViewModel.CoordinateDepthList[0] = new int[] { Convert.ToInt32(GetValueByCgiReq(CgiReqT.ivmd3d_area1_ulx_v)), Convert.ToInt32(GetValueByCgiReq(CgiReqT.ivmd3d_area1_uly_v)) };
                EnlargeThumbnailViewModel.CoordinateDepthList[1] = new int[] { Convert.ToInt32(GetValueByCgiReq(CgiReqT.ivmd3d_area1_ulx_v)), Convert.ToInt32(GetValueByCgiReq(CgiReqT.ivmd3d_area1_bry_v)) };
                // The bry value is added to the start Y, so it acts as an offset. For example, uly
                // 100 and bry 50 give an end point at y 150 with the same X as the start.
                EnlargeThumbnailViewModel.CoordinateDepthList[1][1] += EnlargeThumbnailViewModel.CoordinateDepthList[0][1];
                EnlargeThumbnailViewModel.CoordinateDepthList[2] = new int[] { Convert.ToInt32(GetValueByCgiReq(CgiReqT.ivmd3d_area2_ulx_v)), Convert.ToInt32(GetValueByCgiReq(CgiReqT.ivmd3d_area2_uly_v)) };
                EnlargeThumbnailViewModel.CoordinateDepthList[3] = new int[] { Convert.ToInt32(GetValueByCgiReq(CgiReqT.ivmd3d_area2_ulx_v)), Convert.ToInt32(GetValueByCgiReq(CgiReqT.ivmd3d_area2_bry_v)) };
                EnlargeThumbnailViewModel.CoordinateDepthList[3][1] += EnlargeThumbnailViewModel.CoordinateDepthList[2][1];
            }
            if (isDraw)
            {
                IsDrawDepth();
                var dicCoordinate = new Dictionary<string, Point>();
                // A line is drawn only if at least one of its four coordinates is nonzero. Either
                // line being drawn marks depth as in use.
                if ((EnlargeThumbnailViewModel.CoordinateDepthList[0][0] != 0 ||
                     EnlargeThumbnailViewModel.CoordinateDepthList[0][1] != 0 ||
                     EnlargeThumbnailViewModel.CoordinateDepthList[1][0] != 0 ||
                     EnlargeThumbnailViewModel.CoordinateDepthList[1][1] != 0))
                {
                    GetEnlargeThumbnailViewMode().IsDepthUse = true;
                    dicCoordinate = new Dictionary<string, Point>();
                    dicCoordinate.Add("Line1Start", new Point(Common.MyExtensions.ToDoubleValue(EnlargeThumbnailViewModel.CoordinateDepthList[0][0], true), Common.MyExtensions.ToDoubleValue(EnlargeThumbnailViewModel.CoordinateDepthList[0][1], true)));
                    dicCoordinate.Add("Line1End", new Point(Common.MyExtensions.ToDoubleValue(EnlargeThumbnailViewModel.CoordinateDepthList[1][0], true), Common.MyExtensions.ToDoubleValue(EnlargeThumbnailViewModel.CoordinateDepthList[1][1], true)));
                    // Clearing to null before assigning forces a change notification even when the
                    // same dictionary instance is set again.
                    EnlargeThumbnailViewModel.DrawFristLines = null;
                    EnlargeThumbnailViewModel.DrawFristLines = dicCoordinate;
                }
                if ((EnlargeThumbnailViewModel.CoordinateDepthList[2][0] != 0 ||
                     EnlargeThumbnailViewModel.CoordinateDepthList[2][1] != 0 ||
                     EnlargeThumbnailViewModel.CoordinateDepthList[3][0] != 0 ||
                     EnlargeThumbnailViewModel.CoordinateDepthList[3][1] != 0))
                {
                    GetEnlargeThumbnailViewMode().IsDepthUse = true;
                    // The dictionary already assigned to DrawFristLines is cleared and refilled
                    // here for the second line.
                    dicCoordinate.Clear();
                    dicCoordinate.Add("Line2Start", new Point(Common.MyExtensions.ToDoubleValue(EnlargeThumbnailViewModel.CoordinateDepthList[2][0], true), Common.MyExtensions.ToDoubleValue(EnlargeThumbnailViewModel.CoordinateDepthList[2][1], true)));
                    dicCoordinate.Add("Line2End", new Point(Common.MyExtensions.ToDoubleValue(EnlargeThumbnailViewModel.CoordinateDepthList[3][0], true), Common.MyExtensions.ToDoubleValue(EnlargeThumbnailViewModel.CoordinateDepthList[3][1], true)));
                    EnlargeThumbnailViewModel.DrawSecondLines = null;
                    EnlargeThumbnailViewModel.DrawSecondLines = dicCoordinate;
                }

                // IsDrawDepth runs both before and after the line assignments, and then every area
                // is redrawn.
                IsDrawDepth();
                EnlargeThumbnailViewModel.ReDrawImagePosFigureDrawAiVMD(true, DrawAreaT.AreaId1, DrawAreaT.AreaId16);
            }
        }

        /// <summary>
        /// When a colour is given, it replaces the passed area with the area mapped to that colour.
        /// </summary>
        private void SetIsLineOverFlg(DrawAreaT area, ExpandEnums.ExpandDrawColorT? color)
        {
            if (color != null)
            {
                area = GetAreaByColor(color.Value);
            }
            List<int[]> tmp = Common.DrawGraphicsHelper.GetFigureDrawImageEditPos(GetMacAddress(), (int)area);

            // The flag is 1 when the first edit point's first value is at most 2. It is 2
            // otherwise, including when there are no edit points. For example, a first point {2,
            // …} gives 1 and {3, …} gives 2.
            if (tmp.Count > 0 && tmp[0][0] <= 2)
            {
                m_IsLineOverFlg = 1;
            }
            else
            {
                m_IsLineOverFlg = 2;
            }
        }

        /// <summary>
        /// Chooses the mode list from m_IsLineOverFlg: flag 1 uses tmpModeList2 and shows
        /// direction, while flag 2 uses tmpModeList1 and hides direction. Any other flag leaves the
        /// source null, so the loop below throws and the catch logs it.
        /// </summary>
        private void IsCoboxSourceVisibility2(string humanInfo, string carInfo, string bikeInfo, DrawAreaT? area)
        {
            try
            {
                ModeItemSource2 = null;
                ModeSelectedItem2 = null;
                if (m_IsLineOverFlg == 1)
                {
                    ModeItemSource2 = tmpModeList2;
                    ModeVisibility2 = Visibility.Visible;
                    DirectionVisibility3 = Visibility.Visible;
                }
                else if (m_IsLineOverFlg == 2)
                {
                    ModeItemSource2 = tmpModeList1;
                    ModeVisibility2 = Visibility.Visible;
                    DirectionVisibility3 = Visibility.Collapsed;
                }

                // Mode and direction are hidden whenever all three info strings pass
                // IsStrDetFigFalse, whatever the flag.
                if (Common.MyExtensions.IsStrDetFigFalse(humanInfo) && Common.MyExtensions.IsStrDetFigFalse(carInfo) && Common.MyExtensions.IsStrDetFigFalse(bikeInfo))
                {
                    ModeVisibility2 = Visibility.Collapsed;
                    DirectionVisibility3 = Visibility.Collapsed;
                }
                // The selection is cleared at the start of this method, so this branch always runs
                // and picks the first item of the chosen list.
                if (area == null || ModeSelectedItem2 == null)
                {
                    foreach (var item in ModeItemSource2)
                    {
                        ModeSelectedItem2 = item;
                        break;
                    }
                }
                // Toggling false then true forces a colour refresh notification for tab 2.
                IsAllModifyColor2 = false;
                IsAllModifyColor2 = true;
            }
            catch (Exception ex)
            {
                Common.LogHelper.WriteLog(ex);
            }
        }
        #endregion
    }
}
