/*
 * Builds and checks the AI VMD area settings that are sent to a camera, and sends drawn figures to
 * it. Changed CGI parameters are found by comparing edited values in ExpandRAMData, or converted
 * sizes and depth-marker coordinates, with the values read from CameraInfo. Before submitting, the
 * depth points in the enlarge view are checked. A drawn figure goes through
 * SetAnyTimePostGraphics, which calls GetGraphicsInfo or GetMaskGraphicsInfo to build the payload,
 * then SendAnyTimePostGraphics, which posts it Base64-encoded to adam.cgi and reloads camera data.
 * CheckGraphics then compares what the camera stored with the drawn position and redraws through
 * CameraDataReDraw when they differ. These steps share doGraphics (the figure being edited),
 * TabSelectedIndexAI (which of two condition sets, c1 or c2) and jsonObj (the reloaded camera
 * data).
 */
#region Using Directives

using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System;
using System.Threading.Tasks;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
#endregion

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    /// <summary>
    /// Class AI_VMDAreaPageViewModel
    /// </summary>
    public sealed partial class AI_VMDAreaPageViewModel : BaseViewModel
    {
        #region public override List<CgiParamModel> GetPageCameraSetDataForNotView()
        /// <summary>
        /// Returns the CGI parameter models to submit when the page view is not shown. Each model's
        /// SetValue holds the new value when it differs from the camera, and null when it matches.
        /// The two object-size models are updated in place on the shared CgiParamMgr models but are
        /// not added to the returned list.
        /// </summary>
        public override List<CgiParamModel> GetPageCameraSetDataForNotView()
        {
            var ret = new List<CgiParamModel>();
            CgiParamModel item = null;

            try
            {
                // The figure draw type is saved here and written back at the end of the try block,
                // so the work below leaves it as it was.
                var temDrawType = DrawGraphicsHelper.GetFigureDrawType(GetMacAddress());
                var macAddress = GetMacAddress();
                // l counts the outer schedule-mode entries and, together with colorIndex, selects
                // the slot that IsDoSetValue checks.
                var l = 0;
                string valRam = string.Empty;
                string valCamera = string.Empty;
                var unit = Convert.ToInt32(CameraInfo.Instance.GetCameraDataByIndex(macAddress, CgiReqT.use_inch_as_unit));
                var r = new string[3];
                // r[0] and r[1] are the object sizes converted by DepthMarkerCmInch, and they are
                // compared as strings with the camera's stored values.
                r = CommonFunc.DepthMarkerCmInch(GetMacAddress(), false, Ivmd3dObject1Size, Ivmd3dObject2Size);
                valCamera = CameraInfo.Instance.GetCameraDataByIndex(macAddress, CgiReqT.ivmd3d_object1_size);
                item = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.ivmd3d_object1_size);
                // A size is only set when it differs from the camera's value. If it is equal,
                // SetValue is reset to null, which clears any value left on the shared model from
                // an earlier pass.
                if (r[0] != valCamera)
                {
                    item.SetValue = r[0];
                }
                else
                {
                    item.SetValue = null;
                }
                valCamera = CameraInfo.Instance.GetCameraDataByIndex(macAddress, CgiReqT.ivmd3d_object2_size);
                item = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.ivmd3d_object2_size);
                if (r[1] != valCamera)
                {
                    item.SetValue = r[1];
                }
                else
                {
                    item.SetValue = null;
                }
                // cgiReqCheckDic maps each schedule mode to colour keys, and each colour key to
                // its CGI requests. colorIndex is the 1-based position of the colour within its
                // mode. For example, the second colour of the first mode gives l=0 and
                // colorIndex=2.
                foreach (var kv in cgiReqCheckDic)
                {
                    var colorIndex = 0;
                    bool isDo;
                    foreach (var kv1 in kv.Value)
                    {
                        colorIndex++;
                        foreach (var cgiReq in kv1.Value)
                        {
                            item = CgiParamMgr.GetCgiParamModelByIndex(cgiReq);
                            valRam = ExpandRAMData.Instance.GetCameraDataByIndex(macAddress, cgiReq);
                            valCamera = CameraInfo.Instance.GetCameraDataByIndex(macAddress, cgiReq);
                            isDo = true;
                            // Only requests listed in cgiModeDirectionList are gated by
                            // IsDoSetValue. Every other request may take its RAM value whenever it
                            // differs from the camera.
                            if (cgiModeDirectionList.Contains(cgiReq)) { isDo = IsDoSetValue(l, colorIndex); }
                            if (valRam != valCamera)
                            {
                                if (isDo)
                                {
                                    item.SetValue = valRam;
                                }
                                else
                                {
                                    item.SetValue = null;
                                }
                            }
                            else
                            {
                                item.SetValue = null;
                            }

                            //C/S Color
                            if (!(kv.Key == ExtTimeScheModeT.ExtTimeScheMode_1 && (int)kv1.Key == (int)AreaDrawColor1 || kv.Key == ExtTimeScheModeT.ExtTimeScheMode_2 && (int)kv1.Key == (int)AreaDrawColor2))
                            {
                                // Since && binds tighter than ||, an item is skipped when it is
                                // (mode 1 with AreaDrawColor1) or (mode 2 with AreaDrawColor2).
                                // Items under every other combination are returned, including
                                // those whose SetValue is null.
                                ret.Add(item);
                            }
                        }
                       
                    }
					l++;
                }
				int d = 0;
				// Each CoordinateDepthList entry is an [x, y] pair, which is read below through
				// the index d.
				if (GetEnlargeThumbnailViewMode().CoordinateDepthList != null && GetEnlargeThumbnailViewMode().CoordinateDepthList.Count >= 0)
				{
					int x = 0;
					int y = 0;
					// When DepthSettingOffButtonChecked is false, each depth-point model is added
					// with whatever SetValue it already holds. When it is true, values are
					// compared with the camera before the model is added.
					for (int i = 0; i < DrawPointCgiList.Count; i++)
					{
						CgiReqT o = DrawPointCgiList[i];
						item = CgiParamMgr.GetCgiParamModelByIndex(o);
						if (!DepthSettingOffButtonChecked)
						{
							ret.Add(item);
						}
						else
						{
							
							valCamera = CameraInfo.Instance.GetCameraDataByIndex(macAddress, o);
							// Two consecutive CGI requests share one coordinate pair. For example,
							// i=0 and i=1 both read pair d=0, and i=2 and i=3 read d=1.
							x = GetEnlargeThumbnailViewMode().CoordinateDepthList[d][0];
							y = GetEnlargeThumbnailViewMode().CoordinateDepthList[d][1];
							switch (o)
							{
								case CgiReqT.ivmd3d_area1_ulx_v:
								case CgiReqT.ivmd3d_area2_ulx_v:
								case CgiReqT.ivmd3d_area1_brx_v:
								case CgiReqT.ivmd3d_area2_brx_v:
									// The brx requests are compared against 0 rather than the
									// point's x.
									if (o == CgiReqT.ivmd3d_area1_brx_v || o == CgiReqT.ivmd3d_area2_brx_v) { x = 0; }
									// The model is updated only when the difference from the
									// camera is more than 3; otherwise SetValue is left unchanged.
									// For example, with a camera value of 100, an x of 102 is
									// ignored and an x of 104 sets 104.
									if (Math.Abs(Convert.ToInt32(valCamera) - Convert.ToInt32(x)) > 3)
									{
										item.SetValue = x;
									}
									break;
								default:
									// The bry values are stored as offsets from a reference point:
									// area1 subtracts the y of pair 0, and area2 subtracts the y
									// of pair 2. For example, a reference y of 50 and a point y of
									// 180 give 130, which then goes through the same tolerance
									// check as x.
									if (o == CgiReqT.ivmd3d_area1_bry_v)
									{
										y = Convert.ToInt32(y) - GetEnlargeThumbnailViewMode().CoordinateDepthList[0][1];
									}
									else if (o == CgiReqT.ivmd3d_area2_bry_v)
									{
										y = Convert.ToInt32(y) - GetEnlargeThumbnailViewMode().CoordinateDepthList[2][1];
									}
									if (Math.Abs(Convert.ToInt32(valCamera) - Convert.ToInt32(y)) > 3)
									{
										item.SetValue = y;
									}
									break;
							}
							ret.Add(item);

							// d advances after every odd i, so each coordinate pair serves the two
							// requests that follow one another in DrawPointCgiList.
							if (i % 2 != 0) { d++; }
						}
					}
				}
                DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), temDrawType);
            }
            catch (Exception ex)
            {
                // On an exception the error is logged, and the method returns the items collected
                // up to that point.
                LogHelper.WriteLog(ex, "");
            }

            return ret;
        }
        #endregion


        #region public override bool IsCanSubmitToCamera(List<CgiParamModel> setToCameraCgiParamModelList)
        /// <summary>
        /// Blocks submission when only one area's depth points are all zero. The first check holds
        /// when all four points are (0,0), and the second holds when points 0 and 1 are zero or
        /// points 2 and 3 are zero. All four zero gives two matches, which allows the submit.
        /// Exactly one zero pair gives one match, which blocks it while depth setting is on. No
        /// zero pair gives no match, which allows it.
        /// </summary>
        public override bool IsCanSubmitToCamera(List<CgiParamModel> setToCameraCgiParamModelList)
        {
            List<bool> compareList = new List<bool>();
            bool ret = true;
 
            try
            {
                var macAddress = GetMacAddress();
                if (EnlargeThumbnailViewModel.CoordinateDepthList != null && 
                    EnlargeThumbnailViewModel.CoordinateDepthList.Count > 3 &&
                    EnlargeThumbnailViewModel.CoordinateDepthList[0][0] == 0 && EnlargeThumbnailViewModel.CoordinateDepthList[0][1] == 0 &&
                    EnlargeThumbnailViewModel.CoordinateDepthList[1][0] == 0 && EnlargeThumbnailViewModel.CoordinateDepthList[1][1] == 0 &&
                    EnlargeThumbnailViewModel.CoordinateDepthList[2][0] == 0 && EnlargeThumbnailViewModel.CoordinateDepthList[2][1] == 0 &&
                    EnlargeThumbnailViewModel.CoordinateDepthList[3][0] == 0 && EnlargeThumbnailViewModel.CoordinateDepthList[3][1] == 0)
                {
                    compareList.Add(true);
                }

                if (EnlargeThumbnailViewModel.CoordinateDepthList != null &&
                    EnlargeThumbnailViewModel.CoordinateDepthList.Count > 3 &&
                   (EnlargeThumbnailViewModel.CoordinateDepthList[0][0] == 0 && EnlargeThumbnailViewModel.CoordinateDepthList[0][1] == 0 &&
                    EnlargeThumbnailViewModel.CoordinateDepthList[1][0] == 0 && EnlargeThumbnailViewModel.CoordinateDepthList[1][1] == 0 ||
                    EnlargeThumbnailViewModel.CoordinateDepthList[2][0] == 0 && EnlargeThumbnailViewModel.CoordinateDepthList[2][1] == 0 &&
                    EnlargeThumbnailViewModel.CoordinateDepthList[3][0] == 0 && EnlargeThumbnailViewModel.CoordinateDepthList[3][1] == 0))
                {
                    compareList.Add(true);
                }

                if (compareList.Count() == 1 && DepthSettingOffButtonChecked)
                {
                    // Shows an info message with only an OK button over the enlarge window and
                    // refuses the submit.
                    CommonFunc.ShowMessageOnlyOKWindow(EnlargeThumbnailViewModel.EnlargeWindow, new List<object>() { 80438 }, MessageIconT.Info);
                    ret = false;
                }
                else
                {
                    ret = true;
                }

            }
            catch (Exception ex)
            {
                // If an exception occurs, it is logged and ret keeps its value from before the
                // failure.
                LogHelper.WriteLog(ex, "");
            }

            return ret;
        }
        #endregion


        #region public override bool IsSetValueChangedSuccess(string valueRet, CgiParamModel item)
        /// <summary>
        /// For the brx requests, the value checked is the camera's current ulx value instead of the
        /// returned one; every other request passes valueRet unchanged to the base check.
        /// </summary>
        public override bool IsSetValueChangedSuccess(string valueRet, CgiParamModel item)
        {
            switch (item.CgiReq)
            {
                case CgiReqT.ivmd3d_area1_brx_v:
                    valueRet = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.ivmd3d_area1_ulx_v);
                    break;
                case CgiReqT.ivmd3d_area2_brx_v:
                    valueRet = CameraInfo.Instance.GetCameraDataByIndex(GetMacAddress(), CgiReqT.ivmd3d_area2_ulx_v);
                    break;
            }
            return base.IsSetValueChangedSuccess(valueRet, item);
        }
        #endregion

        #region public override void GetAiDetectionCmdColor(bool isOn, ref DrawAttributeDetectionT[] detection, ref DrawAttributeDetectionT command, ref DrawColorT? color, ref DrawColorT?[] colorArry)
        public override void GetAiDetectionCmdColor(bool isOn, ref DrawAttributeDetectionT[] detection, ref DrawAttributeDetectionT command, ref DrawColorT? color, ref DrawColorT?[] colorArry)
        {
            // detection is replaced with six AI VMD detection kinds, always in this order.
            detection = new DrawAttributeDetectionT[]
              {
                    DrawAttributeDetectionT.CommonType_AiVMD_AttributeDetection,
                    DrawAttributeDetectionT.CommonType_AiVMD_IntruderDetection,
                    DrawAttributeDetectionT.CommonType_AiVMD_StagnationDetection,
                    DrawAttributeDetectionT.CommonType_AiVMD_DirectionDetection,
                    DrawAttributeDetectionT.CommonType_AiVMD_LineCrossDetection,
                    DrawAttributeDetectionT.CommonType_AiVMD_DetectionTrajectory
              };
        }
        #endregion

        public override bool IsAiVmdPage() { return true; }
        #region public override void AddDepthPos(ref List<int[]> pos, DrawAreaT area)
        /// <summary>
        /// When depth is in use, pos is replaced with a new list. It starts with {1, 0}, followed
        /// by the start and end points of the line for AreaId1 or AreaId2, taken from LinesDic. For
        /// any other area, or when either key is missing, pos holds only {1, 0}. When depth is not
        /// in use, pos is left as passed.
        /// </summary>
        public override void AddDepthPos(ref List<int[]> pos, DrawAreaT area)
        {
            if (EnlargeThumbnailViewModel.IsDepthUse)
            {
				EnlargeThumbnailViewModel.GetLinesDic = false;
				EnlargeThumbnailViewModel.GetLinesDic = true;
				Dictionary<string, Point> point = EnlargeThumbnailViewModel.LinesDic;
				pos = new List<int[]>();
				pos.Add(new int[] { 1, 0 });

				List<string> lst = new List<string>();
				if (area == DrawAreaT.AreaId1)
				{
					lst.Add("Line1Start");
					lst.Add("Line1End");
				}
				else if(area == DrawAreaT.AreaId2)
				{
					lst.Add("Line2Start");
					lst.Add("Line2End");
				}
				// Both points are added together or not at all, so pos never holds a start point
				// without its end point.
				if(lst.All(str => point.ContainsKey(str)))
                {
					foreach (var item in lst)
					{
						// Convert.ToInt32 on a double rounds to nearest with ties to even, so 10.5
						// becomes 10 and 11.5 becomes 12.
						pos.Add(new int[] { Convert.ToInt32(point[item].X), Convert.ToInt32(point[item].Y) });
					}
                }                                
            }
        }
        #endregion

        #region private string ActivationAiVMD()
        /// <summary>
        /// 開始設置
        /// </summary>
        /// <returns></returns>
        private string ActivationAiVMD()
        {
            // Posts the fixed payload with s_appDataType "0" to adam.cgi and returns the first
            // element of the HttpPost result.
            Dictionary<string, string> urlPars = new Dictionary<string, string>();
            urlPars.Add("methodName", "sendDataToAdamApplication");
            urlPars.Add("installId", PageSwitch.CurrentInstallId);
            urlPars.Add("s_appDataType", "0");
            urlPars.Add("s_appData", HttpHelper.IsToBase64("{{selectstat:1}}"));
            return HttpHelper.HttpPost(this.GetMacAddress(), "adam.cgi", urlPars, null)[0];
        }
        #endregion

        #region private string GetMaskGraphicsInfo(ref List<CgiParamModel> setToCameraCgiParamModelList)
        /// <summary>
        /// 獲取描畫座標資料
        /// </summary>
        /// <param name="setToCameraCgiParamModelList">集合</param>
        /// <returns>訊息字串</returns>
        private string GetMaskGraphicsInfo(ref List<CgiParamModel> setToCameraCgiParamModelList)
        {
			// Figure numbers above 8 are masks: 9 maps to mask_fig1 and to index 0 of the tab's
			// MaskFigDic list, and 10 maps to mask_fig2 and index 1. The fragment ends with "}}",
			// closing both the mask entry and the outer object opened by SetAnyTimePostGraphics.
			var doGraphics1 = (int)doGraphics - 8;
			string val = ",{mask_fig" + doGraphics1.ToString() + ":" + ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), MaskFigDic[TabSelectedIndexAI][(int)doGraphics - 9]) + "}}";

            // Only the first tab's first mask adds a parameter model, so CheckGraphics verifies
            // Mask_fig1 in that case and no model in any other.
            if (TabSelectedIndexAI == 0 && doGraphics == DrawAreaT.AreaId9) { setToCameraCgiParamModelList.Add(CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Mask_fig1)); }

            return val;
        }
        #endregion


        #region private string GetGraphicsInfo(ref List<CgiParamModel> setToCameraCgiParamModelList)
        /// <summary>
        /// 獲取描畫座標資料
        /// </summary>
        /// <param name="setToCameraCgiParamModelList">集合</param>
        /// <returns>訊息字串</returns>
        private string GetGraphicsInfo(ref List<CgiParamModel> setToCameraCgiParamModelList)
        {
            // Builds the detection-figure fragment: the figure, then human, car and bike flags,
            // then the mode, then a line or direction entry, each separated by a comma. The
            // positions in cmdList are used as [0] human, [1] car, [2] bike, [3] figure, [4] mode
            // and [5] direction/line. Numbers above 8 return an empty string.
            string strData = string.Empty;

            if ((int)doGraphics > 8) { return strData; }
                        
            var cmdList = DicHCB[TabSelectedIndexAI][doGraphics];

            //set figure
            var cmdIndex = cmdList[3];
            strData = "{det_fig" + ((int)doGraphics).ToString() + ":" + ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cmdIndex) + "}";
            CgiParamModel item = CgiParamMgr.GetCgiParamModelByIndex(cmdIndex);
            // The RAM value is copied only into models that already hold a pending SetValue. Each
            // model is still added to the list so CheckGraphics can verify it.
            if (item.SetValue != null)
            {
                item.SetValue = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cmdIndex);
            }
            setToCameraCgiParamModelList.Add(item);

            //set person if/then...
            cmdIndex = cmdList[0];
            // IsStrDetFigTrue decides whether this flag is written as 1 or 0.
            if (ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cmdIndex).IsStrDetFigTrue())
            {
                strData = strData + ",{det_fig" + ((int)doGraphics).ToString() + "_human:1}";
            }
            else
            {
                strData = strData + ",{det_fig" + ((int)doGraphics).ToString() + "_human:0}";
            }
            item = CgiParamMgr.GetCgiParamModelByIndex(cmdIndex);
            if (item.SetValue != null)
            {
                item.SetValue = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cmdIndex);
            }
            setToCameraCgiParamModelList.Add(item);

            //set vehicle if/then...
            cmdIndex = cmdList[1];
            if (ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cmdIndex).IsStrDetFigTrue())
            {
                strData = strData + ",{det_fig" + ((int)doGraphics).ToString() + "_car:1}";
            }
            else
            {
                strData = strData + ",{det_fig" + ((int)doGraphics).ToString() + "_car:0}";
            }
            item = CgiParamMgr.GetCgiParamModelByIndex(cmdIndex);
            if (item.SetValue != null)
            {
                item.SetValue = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cmdIndex);
            }
            setToCameraCgiParamModelList.Add(item);

            //set bicycle if/then...
            cmdIndex = cmdList[2];
            if (ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cmdIndex).IsStrDetFigTrue())
            {
                strData = strData + ",{det_fig" + ((int)doGraphics).ToString() + "_bike:1}";
            }
            else
            {
                strData = strData + ",{det_fig" + ((int)doGraphics).ToString() + "_bike:0}";
            }
            item = CgiParamMgr.GetCgiParamModelByIndex(cmdIndex);
            if (item.SetValue != null)
            {
                item.SetValue = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cmdIndex);
            }
            setToCameraCgiParamModelList.Add(item);

            //set detection
			cmdIndex = cmdList[4];
			strData = strData + ",{det_fig" + ((int)doGraphics).ToString() + "_mode:" + ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cmdIndex) + "}";

			item = CgiParamMgr.GetCgiParamModelByIndex(cmdIndex);
			if (item.SetValue != null)
			{
				item.SetValue = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cmdIndex);
			}
			setToCameraCgiParamModelList.Add(item);
			string detectionFig = string.Empty;

			cmdIndex = cmdList[5];
			detectionFig = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cmdIndex);
            // In mode 4 or mode 16, IsSetDirectionInfo can rewrite detectionFig through ref before
            // it is put into the payload.
            if (ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cmdList[4]) == CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_4).Value
				|| ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cmdList[4]) == CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_16).Value)
                {
                    IsSetDirectionInfo(ref detectionFig);
                }

			// Mode 16 writes the value under a _line key; every other mode writes it under
			// _direction.
			if (ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cmdList[4]) == CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_16).Value)
			{
				strData = strData + ",{det_fig" + ((int)doGraphics).ToString() + "_line:" + detectionFig + "}";
			}
			else
            {
				strData = strData + ",{det_fig" + ((int)doGraphics).ToString() + "_direction:" + detectionFig + "}";
			}				
			item = CgiParamMgr.GetCgiParamModelByIndex(cmdIndex);
			if (item.SetValue != null)
			{
				item.SetValue = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), cmdIndex);
			}
			setToCameraCgiParamModelList.Add(item);
			// The fragment has no closing outer brace; SetAnyTimePostGraphics appends it.
			return strData;
        }
        #endregion

        #region private bool CheckGraphics(string movePos, List<CgiParamModel> setToCameraCgiParamModelList)
        /// <summary>
        /// Runs after the post and the reload. It finds the figure's entry in jsonObj with a c1_ or
        /// c2_ prefix by tab, using det_fig or mask_fig by number, stores it in CameraInfo and
        /// checks every parameter model. For example, figure 10 on tab 1 reads "c2_mask_fig2".
        /// </summary>
        private bool CheckGraphics(string movePos, List<CgiParamModel> setToCameraCgiParamModelList)
        {
            bool isAllChangedSuccess = false;
            var macAddress = GetMacAddress();
            var sendPos = string.Empty;
            var l = "1";
            var tagName = string.Empty;

            if ((int)doGraphics > 8)
            {
                l = Convert.ToString((int)doGraphics - 8);

                if (TabSelectedIndexAI == 0)
                {
                    tagName = "c1_mask_fig" + l;
                    sendPos = jsonObj[tagName].value;
                }
                else if (TabSelectedIndexAI == 1)
                {
                    tagName = "c2_mask_fig" + l;
                    sendPos = jsonObj[tagName].value;
                }
            }
            else
            {
                if (TabSelectedIndexAI == 0)
                {
                    tagName = "c1_det_fig" + ((int)doGraphics).ToString();
                    sendPos = jsonObj[tagName].value;
                }
                else if (TabSelectedIndexAI == 1)
                {
                    tagName = "c2_det_fig" + ((int)doGraphics).ToString();
                    sendPos = jsonObj[tagName].value;
                }
            }
            CameraInfo.Instance.UpdateDataValue(macAddress, tagName, jsonObj[tagName].value);
            isAllChangedSuccess = IsAllChangedSuccess(setToCameraCgiParamModelList);

            // If the camera's figure differs from the drawn movePos, the result is forced to false
            // and the figure is redrawn from camera data. A null sendPos skips this check.
            if (sendPos != null && !sendPos.Equals(movePos))
            {
                isAllChangedSuccess = false;
                CameraDataReDraw();
            }
            else if (DrawGraphicsHelper.GetFigureDrawType(macAddress) == DrawLineTypeT.FigureDrawType_SelectGraphics)
            {
                DrawGraphicsHelper.SelectedGraphics(macAddress);
            }

            return isAllChangedSuccess;
        }
        #endregion

        #region private async void SendAnyTimePostGraphics(string strData, string movePos, List<CgiParamModel> setToCameraCgiParamModelList)

        /// <summary>
        /// ctrlPath = 259
        /// http://XXX.XXX.XXX.XXX/link/PF/blc/AANet/adam.cgi?methodName=sendDataToAdamApplication&installId={installId}&s_appDataType=259&s_appData={{sel_condition:1},{det_fig1:{x:0,y:0,fig:3,svw:1920,svh:1080,color:1},{det_fig1_human:0},{det_fig1_car:0},{det_fig1_bike:0},{det_fig1_mode:1},{mask_fig1:{x:0,y:0,fig:3,svw:1920,svh:1080,color:1}}}
        /// </summary>
        /// <param name="strData">傳出字串</param>
        /// <param name="movePos">位置</param>
        /// <param name="setToCameraCgiParamModelList">集合</param>
        private async void SendAnyTimePostGraphics(string strData, string movePos, List<CgiParamModel> setToCameraCgiParamModelList)
        {
            // Being async void, this returns to the caller at the first await, so the caller's
            // later steps run before the post completes. The progress window opens on the UI
            // thread, the HTTP post and reload run on the thread pool, and the finally block
            // closes the window even if they throw.
            string content = HttpHelper.IsToBase64(strData);
            Dictionary<string, string> parDic = new Dictionary<string, string>();
            parDic.Add("methodName", "sendDataToAdamApplication");
            parDic.Add("installId", PageSwitch.CurrentInstallId);
            parDic.Add("s_appDataType", "259");
            parDic.Add("s_appData", content);
            Application.Current.Dispatcher.Invoke((Action)(() =>
            {
                var w = this.GetEnlargeThumbnailViewMode().EnlargeWindow;
                ProgressWindowHelper.OpenProcessWindow(this, w, CommonFunc.GetLanguageStr(60560));
            }));
            string ret = string.Empty;
            try
            {
            await Task.Run(() =>
            {
                ret = HttpHelper.HttpPost(this.GetMacAddress(), "adam.cgi", parDic, null)[0];
                // After an accepted response, ret becomes the result of InitCameraData, which
                // reloads the camera data that CheckGraphics compares. Otherwise ret keeps the raw
                // response for GetErrorMsg.
                if (HttpHelper.IsResponseCode(ret))
                {
                    ret = this.InitCameraData(false);
                }
            });
            }
            finally
            {
                ProgressWindowHelper.CloseProcessWindow();
            }

            bool isAllChangedSuccess = CheckGraphics(movePos, setToCameraCgiParamModelList);

            if (UpdateInfoAction != null)
            {
                string failMsg = string.Empty;
                // GetErrorMsg receives the success flag by ref, so it can change it before the
                // result is reported.
                failMsg = GetErrorMsg(ret, ref isAllChangedSuccess);
                this.UpdateInfoAction.Invoke(failMsg, isAllChangedSuccess);
            }
        }
        #endregion

        #region private void SetAnyTimePostGraphics(string movePos)
        /// <summary>
        /// 設置host座標資料
        /// </summary>
        /// <param name="movePos">相對位置</param>
        private void SetAnyTimePostGraphics(string movePos)
        {
			//AI VMD
			if ((int)doGraphics == 0) { return; }
            // Posts the currently edited figure; a doGraphics of 0 returns before anything is
            // built.
            var strData = string.Empty;
            var setToCameraCgiParamModelList = new List<CgiParamModel>();

            // The payload opens with the tab's condition set, 1 or 2. For any other tab value, the
            // payload has no opening prefix.
            if (TabSelectedIndexAI == 0)
            {
                strData = "{{sel_condition:1}" + ",";
            }
            else if (TabSelectedIndexAI == 1)
            {
                strData = "{{sel_condition:2}" + ",";
            }

            // For masks, GetMaskGraphicsInfo closes both braces itself, for example
            // "{{sel_condition:1},{mask_fig1:...}}". The colour and line steps below are skipped
            // for masks.
            if ((int)doGraphics > 8)
            {
                strData = strData + GetMaskGraphicsInfo(ref setToCameraCgiParamModelList);
                SendAnyTimePostGraphics(strData, movePos, setToCameraCgiParamModelList);
                return;
            }

            // Detection figures need one more "}" to close the outer object, for example
            // "{{sel_condition:1},{det_fig1:...},...,{det_fig1_direction:...}}".
            strData = strData + GetGraphicsInfo(ref setToCameraCgiParamModelList) + "}";
            SendAnyTimePostGraphics(strData, movePos, setToCameraCgiParamModelList);
            // These run as soon as SendAnyTimePostGraphics reaches its await, which is before the
            // camera has answered.
            if (TabSelectedIndexAI == 0)
            {
                IsAllModifyColor1 = false;
                IsAllModifyColor1 = true;
            }
            else if (TabSelectedIndexAI == 1)
            {
                IsAllModifyColor2 = false;
                IsAllModifyColor2 = true;
            }

            // LineClick(null) runs only when m_IsLineOverFlg equals 1.
            if (m_IsLineOverFlg == 1)
            {
                LineClick(null);
            }
        }
        #endregion

        #region private void CameraDataReDraw()
        /// <summary>
        /// 重新撈資料Draw
        /// </summary>
        private void CameraDataReDraw()
        {
            // Reads the current figure's coordinates with GetDetFlgXYInfo, converts them with
            // EditPosByJson for the enlarge view, and sets the drawn position of that single area.
            // A doGraphics of 0 returns without drawing.
            var posXys = new List<int[]>();
			//AI VMD
			if ((int)doGraphics == 0) { return; }
            posXys = GetDetFlgXYInfo(doGraphics);

            DrawGraphicsHelper.SetFigureDrawImagePos(GetMacAddress(), new List<DrawAreaT>() { doGraphics }, new List<string>() { DrawGraphicsHelper.EditPosByJson(posXys, GetEnlargeThumbnailViewMode()) });
        }
        #endregion

        #region private void SetDetBntEnabled()
        /// <summary>
        /// 「検知解除」ボタンの表示状態
        /// 検知エリアが1つでも設定されている場合は表示
        /// まったく設定されていない場合は不表示
        /// </summary>
        private void SetDetBntEnabled()
        {
            // Only acts when the selected delete item's key is 1; any other key leaves
            // AIVMDDeleteButtonEnabled unchanged.
            if (DeleteInfoSelectedItem.Key == 1)
            {
                // IsPictures is given the range from AreaId16 to AreaId1, in that argument order.
                if (DrawGraphicsHelper.IsPictures(GetMacAddress(), DrawAreaT.AreaId16, DrawAreaT.AreaId1))
                {
                    this.AIVMDDeleteButtonEnabled = true;
                }
                else
                {
                    this.AIVMDDeleteButtonEnabled = false;
                }
            }
        }
        #endregion
    }
}
