/*
 * Keeps a camera's live-view detection-area overlay and the area list in line with the per-area
 * settings that ExpandRAMData holds for the device's MAC address. DicHCB maps a tab index and a
 * drawing area to an array of CgiReqT keys. Positions 0–2 hold the three values whose all-false
 * state marks an area inactive, position 3 and 4 drive mode handling, and position 5 holds the
 * direction. Areas 1–16 split into two tabs of eight. Line styles are mirrored into
 * EnlargeThumbnailViewModel.LineStyleList, and polygon points come from its CoordinateListInit,
 * sliced per area by CoordinateListAIVMDCount.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel;
public sealed partial class AI_VMDAreaPageViewModel : BaseViewModel
	{
		/// <summary>
		/// Recomputes the line style of areas 1–8 of the current tab. An area whose values at
		/// DicHCB positions 0–2 all pass IsStrDetFigFalse gets LineType_1, and any other area gets
		/// LineType_0. The style goes to DrawGraphicsHelper and, when the list exists, to
		/// LineStyleList[area − 1], so area 3 lands at index 2. Unlike SetLineStyle, it reads the
		/// tab's own DicHCB entry directly, without GetDicHCBIndexByArea.
		/// </summary>
		private void SetAllLineStyle()
		{
			try
			{
				_ = string.Empty;
				string empty = string.Empty;
				string empty2 = string.Empty;
				CgiReqT[] array = null;
				DrawAreaT drawAreaT = DrawAreaT.AreaId1;
				while (drawAreaT <= DrawAreaT.AreaId8)
				{
					// DicHCB needs an entry for every area 1–8 under the current tab index; a
					// missing one throws, and the catch ends the loop with the later areas left as
					// they were.
					array = DicHCB[TabSelectedIndexAI][drawAreaT];
					string cameraDataByIndex = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), array[0]);
					empty = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), array[1]);
					empty2 = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), array[2]);
					DrawLineStyleT drawLineStyleT = DrawLineStyleT.LineType_0;
					if (MyExtensions.IsStrDetFigFalse(cameraDataByIndex) && MyExtensions.IsStrDetFigFalse(empty) && MyExtensions.IsStrDetFigFalse(empty2))
					{
						drawLineStyleT = DrawLineStyleT.LineType_1;
						DrawGraphicsHelper.SetLineStyle(GetMacAddress(), drawAreaT, DrawLineStyleT.LineType_1);
					}
					else
					{
						drawLineStyleT = DrawLineStyleT.LineType_0;
						DrawGraphicsHelper.SetLineStyle(GetMacAddress(), drawAreaT, DrawLineStyleT.LineType_0);
					}
					if (EnlargeThumbnailViewModel.LineStyleList != null)
					{
						EnlargeThumbnailViewModel.LineStyleList[(int)drawAreaT - 1] = drawLineStyleT;
					}
					drawAreaT++;
				}
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(ex);
			}
		}

		/// <summary>
		/// Looks the field up in jsonObj. A missing key yields a freshly constructed
		/// AI_VMDAreaJsonData rather than null.
		/// </summary>
		private AI_VMDAreaJsonData GetJsonValue(string field)
		{
			AI_VMDAreaJsonData result = new AI_VMDAreaJsonData();
			if (jsonObj.ContainsKey(field))
			{
				result = jsonObj[field];
			}
			return result;
		}

		/// <summary>
		/// Redraws all sixteen areas in order with LineType_0 through InitLiveControlByArea, which
		/// draws the stored polygon of a non-empty area and only sets drawing state for an empty
		/// one. Areas 9–16 are passed as they are, not remapped to 1–8. InitLiveControlByArea
		/// catches its own exceptions, so one failing area does not stop the later ones.
		/// </summary>
		private void DrawAllArea()
		{
			try
			{
				InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId1);
				InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId2);
				InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId3);
				InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId4);
				InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId5);
				InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId6);
				InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId7);
				InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId8);
				InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId9);
				InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId10);
				InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId11);
				InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId12);
				InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId13);
				InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId14);
				InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId15);
				InitLiveControlByArea(DrawLineStyleT.LineType_0, DrawAreaT.AreaId16);
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(ex);
			}
		}

		/// <summary>
		/// 检测线指定-区域颜色判定 
		/// </summary>
		private void GetLineObj(ref DrawAreaT drawArea, ref DrawLineStyleT lineStyle)
		{
			try
			{
				// The area comes from the tab's current drawing color: AreaDrawColor1 for tab 0,
				// AreaDrawColor2 for any other tab index. If this throws, both ref arguments keep
				// whatever they held before.
				if (TabSelectedIndexAI == 0)
				{
					drawArea = GetAreaByColor(AreaDrawColor1);
				}
				else
				{
					drawArea = GetAreaByColor(AreaDrawColor2);
				}
				// Gives LineType_0 when at least one of the tab's three check boxes is set, else
				// LineType_1, the same rule SetAllLineStyle applies to stored values, where
				// nothing set means LineType_1.
				if (IsChecked())
				{
					lineStyle = DrawLineStyleT.LineType_0;
				}
				else
				{
					lineStyle = DrawLineStyleT.LineType_1;
				}
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(ex);
			}
		}

		/// <summary>
		/// 功能设置区域 [有无某某CheckBox检测判定]
		/// </summary>
		private void SetModeDirection()
		{
			try
			{
				// GetAreaDrawColor runs before the color lookup on the next lines, which reads
				// AreaDrawColor1 or AreaDrawColor2.
				GetAreaDrawColor();
				string text = string.Empty;
				DrawAreaT drawAreaT = DrawAreaT.AreaId1;
				drawAreaT = ((TabSelectedIndexAI == 0) ? GetAreaByColor(AreaDrawColor1) : GetAreaByColor(AreaDrawColor2));
				CgiReqT[] array = null;
				// Areas above 8 go through GetDicHCBIndexByArea to get the pair of DicHCB indices.
				// Areas 1–8 are looked up under the current tab directly.
				if (drawAreaT > DrawAreaT.AreaId8)
				{
					int[] dicHCBIndexByArea = GetDicHCBIndexByArea(drawAreaT);
					array = DicHCB[dicHCBIndexByArea[0]][(DrawAreaT)dicHCBIndexByArea[1]];
				}
				else
				{
					array = DicHCB[TabSelectedIndexAI][drawAreaT];
				}
				text = ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), array[3]);
				// Mode and direction are both hidden when position 3 is empty or the three values
				// at positions 0–2 all pass IsStrDetFigFalse. Otherwise mode is shown, and
				// direction only when position 4 equals the attribute value of DetectionMode_4 or
				// DetectionMode_16. Tab 0 sets ModeVisibility1/DirectionVisibility1, and any other
				// tab sets ModeVisibility2/DirectionVisibility3.
				if (string.IsNullOrEmpty(text) || (MyExtensions.IsStrDetFigFalse(ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), array[0])) && MyExtensions.IsStrDetFigFalse(ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), array[1])) && MyExtensions.IsStrDetFigFalse(ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), array[2]))))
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
				else if (CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_4).Value == ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), array[4]) || CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_16).Value == ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), array[4]))
				{
					if (TabSelectedIndexAI == 0)
					{
						ModeVisibility1 = Visibility.Visible;
						DirectionVisibility1 = Visibility.Visible;
					}
					else
					{
						ModeVisibility2 = Visibility.Visible;
						DirectionVisibility3 = Visibility.Visible;
					}
				}
				else if (TabSelectedIndexAI == 0)
				{
					ModeVisibility1 = Visibility.Visible;
					DirectionVisibility1 = Visibility.Collapsed;
				}
				else
				{
					ModeVisibility2 = Visibility.Visible;
					DirectionVisibility3 = Visibility.Collapsed;
				}
				// The first character of the position-3 value picks the mode list: "0" selects
				// tmpModeList1 and anything else selects tmpModeList2. With "0", the source is
				// replaced only when it is non-null and its count differs from tmpModeList1, so a
				// null source stays null. A tab index other than 0 or 1 changes nothing here.
				if (TabSelectedIndexAI == 0 && !string.IsNullOrEmpty(text))
				{
					if (text.Substring(0, 1) == "0")
					{
						if (ModeItemSource1 != null && ModeItemSource1.Count != tmpModeList1.Count)
						{
							ModeItemSource1 = new Dictionary<int, string>();
							ModeItemSource1 = tmpModeList1;
						}
					}
					else
					{
						ModeItemSource1 = tmpModeList2;
					}
				}
				else if (TabSelectedIndexAI == 1 && !string.IsNullOrEmpty(text))
				{
					if (text.Substring(0, 1) == "0")
					{
						if (ModeItemSource2 != null && ModeItemSource2.Count != tmpModeList1.Count)
						{
							ModeItemSource2 = new Dictionary<int, string>();
							ModeItemSource2 = tmpModeList1;
						}
					}
					else
					{
						ModeItemSource2 = tmpModeList2;
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(ex);
			}
		}

		/// <summary>
		/// Human car bike三个Check判定
		/// </summary>
		private bool IsChecked()
		{
			try
			{
				// Only the current tab's three check boxes count; a tab index other than 0 or 1
				// falls through to false.
				if (TabSelectedIndexAI == 0 && (C1_Human_Check || C1_Car_Check || C1_Bike_Check))
				{
					return true;
				}
				if (TabSelectedIndexAI == 1 && (C2_Human_Check || C2_Car_Check || C2_Bike_Check))
				{
					return true;
				}
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(ex);
			}
			return false;
		}

		/// <summary>
		/// Works like SetAllLineStyle but on global area numbers: tab 1 covers areas 9–16, and any
		/// other tab index covers 1–8, each mapped to DicHCB via GetDicHCBIndexByArea. For tab 1
		/// the style is drawn on layer i − 9 + 1, so area 12 goes to layer 4. For tab 0 the layer
		/// equals the area. The style is then stored at LineStyleList[layer − 1].
		/// </summary>
		private void SetLineStyle()
		{
			try
			{
				int num = 1;
				if (TabSelectedIndexAI == 1)
				{
					num = 9;
				}
				int[] dicHCBIndexByArea = null;
				CgiReqT[] array = null;
				DrawLineStyleT lineStyleType = DrawLineStyleT.LineType_0;
				int num2 = 0;
				// The length check needs at least 8 entries for tab 0 and 16 for tab 1; when it
				// fails, no area is updated.
				if (EnlargeThumbnailViewModel.LineStyleList != null && EnlargeThumbnailViewModel.LineStyleList.Length >= num + 7)
				{
					for (int i = num; i <= num + 7; i++)
					{
						dicHCBIndexByArea = GetDicHCBIndexByArea((DrawAreaT)i);
						array = DicHCB[dicHCBIndexByArea[0]][(DrawAreaT)dicHCBIndexByArea[1]];
						lineStyleType = DrawLineStyleT.LineType_0;
						if (MyExtensions.IsStrDetFigFalse(ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), array[0])) && MyExtensions.IsStrDetFigFalse(ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), array[1])) && MyExtensions.IsStrDetFigFalse(ExpandRAMData.Instance.GetCameraDataByIndex(GetMacAddress(), array[2])))
						{
							lineStyleType = DrawLineStyleT.LineType_1;
						}
						if (num > 8)
						{
							num2 = i - num + 1;
							DrawGraphicsHelper.SetLineStyle(GetMacAddress(), (DrawAreaT)num2, lineStyleType);
						}
						else
						{
							num2 = i;
							DrawGraphicsHelper.SetLineStyle(GetMacAddress(), (DrawAreaT)num2, lineStyleType);
						}
						if (EnlargeThumbnailViewModel.LineStyleList != null && EnlargeThumbnailViewModel.LineStyleList.Length >= num2 - 1)
						{
							EnlargeThumbnailViewModel.LineStyleList[num2 - 1] = lineStyleType;
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(ex);
			}
		}

		/// <summary>
		/// 指定区域是否为空判定
		/// </summary>
		private bool IsZero(DrawAreaT area)
		{
			bool result = true;
			try
			{
				// CoordinateListAIVMDCount[area − 1] holds {start, count} into CoordinateListInit,
				// so {4, 3} checks points 4, 5 and 6. An area with no entry counts as empty.
				int num = (int)(area - 1);
				if (EnlargeThumbnailViewModel.CoordinateListAIVMDCount.Count <= num)
				{
					return result;
				}
				int num2 = EnlargeThumbnailViewModel.CoordinateListAIVMDCount[num][0];
				// The area is empty only while every point in range is (0,0). The scan stops at
				// the end of CoordinateListInit, and an exception leaves the result true.
				for (int i = num2; i < num2 + EnlargeThumbnailViewModel.CoordinateListAIVMDCount[num][1]; i++)
				{
					if (EnlargeThumbnailViewModel.CoordinateListInit.Count <= i)
					{
						break;
					}
					if (EnlargeThumbnailViewModel.CoordinateListInit[i][0] != 0 || EnlargeThumbnailViewModel.CoordinateListInit[i][1] != 0)
					{
						result = false;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(ex);
			}
			return result;
		}

		/// <summary>
		/// 初始化对应图层
		/// </summary>
		private bool InitLiveControlByArea(DrawLineStyleT lineStyle, DrawAreaT area)
		{
			// The result stays true on every path, including when the body throws and logs.
			bool result = true;
			try
			{
				EnlargeThumbnailViewModel.LineStyleList[0] = lineStyle;
				// An empty area gets no figure. Drawing is enabled, the area's line style is set,
				// and the draw type is switched to detection.
				if (IsZero(area))
				{
					DrawGraphicsHelper.SetFigureDrawEnable(GetMacAddress(), DrawFigureEnableT.FigureDrawEnableOn);
					DrawGraphicsHelper.SetLineStyle(GetMacAddress(), new List<DrawAreaT> { area }, new List<DrawLineStyleT> { lineStyle });
					DrawGraphicsHelper.SetFigureDrawType(GetMacAddress(), DrawLineTypeT.FigureDrawType_Detection);
				}
				else
				{
					// Otherwise the area's slice of CoordinateListInit is copied and passed to
					// EditBoxModelFigureDraw with the style's integer value and the area's
					// CoordinateLineType entry, then drawn.
					int num = EnlargeThumbnailViewModel.CoordinateListAIVMDCount[(int)area - 1][0];
					int num2 = EnlargeThumbnailViewModel.CoordinateListAIVMDCount[(int)area - 1][1];
					List<int[]> list = new List<int[]>();
					for (int i = num; i < num + num2; i++)
					{
						// The area's first point is kept even at (0,0); any other (0,0) point is skipped, so
						// the list can hold fewer than num2 points.
						if (EnlargeThumbnailViewModel.CoordinateListInit.Count > i && (i == num || EnlargeThumbnailViewModel.CoordinateListInit[i][0] != 0 || EnlargeThumbnailViewModel.CoordinateListInit[i][1] != 0))
						{
							list.Add(EnlargeThumbnailViewModel.CoordinateListInit[i]);
						}
					}
					DrawGraphicsHelper.DrawGrapics(GetMacAddress(), EditBoxModelFigureDraw(list, 16711680, (int)lineStyle, area, EnlargeThumbnailViewModel, EnlargeThumbnailViewModel.CoordinateLineType[(int)area - 1]));
				}
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(ex);
			}
			return result;
		}

		/// <summary>
		/// Returns true when every integer in every array is zero, and also for an empty list. The
		/// break leaves only the inner loop, but once the result is false it never turns back to
		/// true.
		/// </summary>
		private bool isZero(List<int[]> pos)
		{
			bool result = true;
			try
			{
				foreach (int[] item in pos)
				{
					int[] array = item;
					foreach (int num in array)
					{
						if (num != 0)
						{
							result = false;
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(ex);
			}
			return result;
		}

		/// <summary>
		/// Rebuilds sixteen list rows, one per area, then assigns them to ListViewDeviceDataTable
		/// and sets the five column headers on EnlargeThumbnailViewModel.
		/// </summary>
		private void SetListViewDataInfo()
		{
			try
			{
				string[] array = new string[8] { "#ffffff", "#0070c0", "#00b050", "#ff5f00", "#ffff00", "#00ffff", "#7030a0", "#ff66ff" };
				int[] array2 = new int[8] { 60201, 60202, 60203, 60204, 60205, 60206, 60207, 60208 };
				ObservableCollection<AI_VMDDataInfo> observableCollection = new ObservableCollection<AI_VMDDataInfo>();
				string text = string.Empty;
				string text2 = string.Empty;
				string text3 = string.Empty;
				_ = string.Empty;
				string text4 = string.Empty;
				string text5 = string.Empty;
				string macAddress = GetMacAddress();
				int num = 0;
				int num2 = 0;
				for (int i = 0; i < 16; i++)
				{
					int[] dicHCBIndexByArea = GetDicHCBIndexByArea((DrawAreaT)(i + 1));
					CgiReqT[] array3 = DicHCB[dicHCBIndexByArea[0]][(DrawAreaT)dicHCBIndexByArea[1]];
					AI_VMDDataInfo aI_VMDDataInfo = new AI_VMDDataInfo();
					System.Drawing.Color color = default(System.Drawing.Color);
					// The color and the label text are both picked by the second element from
					// GetDicHCBIndexByArea minus one, so that element must lie in 1–8 for these
					// eight-entry arrays, or the whole rebuild aborts.
					color = ColorHx16toRGB(array[dicHCBIndexByArea[1] - 1], macAddress);
					aI_VMDDataInfo.ListViewInfoIndex2 = CommonFunc.GetLanguageStr(array2[dicHCBIndexByArea[1] - 1]);
					text = ExpandRAMData.Instance.GetCameraDataByIndex(macAddress, array3[0]);
					text2 = ExpandRAMData.Instance.GetCameraDataByIndex(macAddress, array3[1]);
					text3 = ExpandRAMData.Instance.GetCameraDataByIndex(macAddress, array3[2]);
					string cameraDataByIndex = ExpandRAMData.Instance.GetCameraDataByIndex(macAddress, array3[3]);
					text4 = ExpandRAMData.Instance.GetCameraDataByIndex(macAddress, array3[4]);
					text5 = ExpandRAMData.Instance.GetCameraDataByIndex(macAddress, array3[5]);
					aI_VMDDataInfo.Color = new SolidColorBrush(System.Windows.Media.Color.FromRgb(color.R, color.G, color.B));
					// Rows 0–7 are tab "1" and rows 8–15 are tab "2". num2 is the area within the
					// tab (i = 10 gives 3), and num stays 1 from row 8 on, choosing the tab's
					// delGraphics set.
					if (i < 8)
					{
						num2 = i + 1;
						aI_VMDDataInfo.ListViewInfoIndex1 = "1";
					}
					else
					{
						num2 = i - 7;
						num = 1;
						aI_VMDDataInfo.ListViewInfoIndex1 = "2";
					}
					// Convert.ToBoolean returns false for null but throws on any other string that
					// is not true or false, and a throw ends the rebuild in the catch.
					aI_VMDDataInfo.ListViewInfoIndex3 = HumanCarBike(Convert.ToBoolean(text), Convert.ToBoolean(text2), Convert.ToBoolean(text3), macAddress);
					aI_VMDDataInfo.ListViewInfoIndex4 = ModoInfo(text4, macAddress);
					// Mode and direction cells are blanked when position 3 is empty, the area is
					// in the tab's delGraphics, or all three values pass IsStrDetFigFalse.
					if (string.IsNullOrEmpty(cameraDataByIndex) || delGraphics[num].Contains((DrawAreaT)num2) || (MyExtensions.IsStrDetFigFalse(text) && MyExtensions.IsStrDetFigFalse(text2) && MyExtensions.IsStrDetFigFalse(text3)))
					{
						aI_VMDDataInfo.ListViewInfoIndex4 = string.Empty;
						aI_VMDDataInfo.ListViewInfoIndex5 = string.Empty;
					}
					else if ((text4 == CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_16).Value && (text5 == CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_9).Value || text5 == CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_10).Value || text5 == CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_11).Value)) || (text4 == CommonResource.GetEnumAttributeByField(DetectionModeT.DetectionMode_4).Value && (text5 == CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_1).Value || text5 == CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_2).Value || text5 == CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_3).Value || text5 == CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_4).Value || text5 == CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_5).Value || text5 == CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_6).Value || text5 == CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_7).Value || text5 == CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_8).Value)))
					{
						// Direction text appears only for DetectionMode_16 with DirectionSetup_9,
						// 10 or 11, or for DetectionMode_4 with DirectionSetup_1 to 8. Any other
						// pairing leaves it blank.
						aI_VMDDataInfo.ListViewInfoIndex5 = DirectionInfo(text5, macAddress);
					}
					else
					{
						aI_VMDDataInfo.ListViewInfoIndex5 = string.Empty;
					}
					observableCollection.Add(aI_VMDDataInfo);
				}
				// The row set is replaced in one assignment, which is skipped if any row throws.
				ListViewDeviceDataTable = observableCollection;
				EnlargeThumbnailViewModel.ListViewInfoIndex1Infoglance = CommonFunc.GetLanguageStr(80202);
				EnlargeThumbnailViewModel.ListViewInfoIndex2Infoglance = CommonFunc.GetLanguageStr(80203);
				EnlargeThumbnailViewModel.ListViewInfoIndex3Infoglance = CommonFunc.GetLanguageStr(80204);
				EnlargeThumbnailViewModel.ListViewInfoIndex4Infoglance = CommonFunc.GetLanguageStr(80215);
				EnlargeThumbnailViewModel.ListViewInfoIndex5Infoglance = CommonFunc.GetLanguageStr(80223);
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(ex);
			}
		}

		/// <summary>
		/// Parses "#rrggbb" by reading two hex digits each from offsets 1, 3 and 5, so "#0070c0"
		/// gives R 0, G 112, B 192 with full alpha. A short or non-hex string is logged and
		/// default(Color) is returned, which SetListViewDataInfo turns into black.
		/// </summary>
		private static System.Drawing.Color ColorHx16toRGB(string strHxColor, string macAddress)
		{
			System.Drawing.Color result = default(System.Drawing.Color);
			try
			{
				result = System.Drawing.Color.FromArgb(int.Parse(strHxColor.Substring(1, 2), NumberStyles.AllowHexSpecifier), int.Parse(strHxColor.Substring(3, 2), NumberStyles.AllowHexSpecifier), int.Parse(strHxColor.Substring(5, 2), NumberStyles.AllowHexSpecifier));
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(ex);
			}
			return result;
		}
	}
