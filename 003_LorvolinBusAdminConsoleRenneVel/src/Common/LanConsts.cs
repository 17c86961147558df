/*
 * Declares named integer identifiers, grouped into numeric blocks, and three lookup collections
 * built from them. Each block has its own range: 60001–60002, 60011–60019, 60101–60191 and
 * 60201–60256 for the Con levels, 60500 upward for shared items, 61000 upward for the first
 * feature groups and 80000 upward for later groups. TabItemLanIdList pairs every Enums.TabItemT
 * value with two 602xx identifiers. ImageRotateBy_ViqsSmartCodingChanged gathers four 606xx
 * identifiers. PointDic maps selected identifiers to decimal text. The consts are compile-time
 * values, and the type initializer fills the three static collections before any of them is read,
 * so no set-up call is needed.
 */
#region

using System.Collections.Generic;
// ReSharper disable StyleCop.SA1401
// ReSharper disable CommentTypo

#endregion

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
	/// <summary>
	/// Every member is const or static, so callers reach them through the class name. The
	/// parameterless constructor that the compiler supplies has no state to set up. Const values
	/// are copied into each caller at compile time, so renumbering one means rebuilding every
	/// assembly that uses it.
	/// </summary>
	public class LanConsts
	{
		/// <summary>
		/// The digit after 600 follows the number in each Con prefix: Con0 uses 6000x, Con1 uses
		/// 6001x, Con2 uses 601xx and Con3 uses 602xx. A new entry should stay inside its prefix's
		/// range so it cannot collide with the next level.
		/// </summary>
		public const int Con0_Standard = 60001;
		/// <summary>
		/// Con0_Standard and Con0_Ext are consecutive. The next free value is 60003, and the Con1
		/// run starts at 60011, so at most eight more Con0 values (60003 to 60010) fit before a
		/// collision.
		/// </summary>
		public const int Con0_Ext = 60002;

		/// <summary>
		/// 第1階層のタブ項目共通
		/// </summary>
		public const int Con1_Basic = 60011;
		/// <summary>
		/// The Con1 run is unbroken from 60011 (Con1_Basic) to 60019 (Con1_Application), nine
		/// values. No constant here takes 60020 through 60100, so Con1 can grow there without
		/// touching Con2.
		/// </summary>
		public const int Con1_Image = 60012;
		public const int Con1_Audio = 60013;
		public const int Con1_Alarm = 60014;
		public const int Con1_Notification = 60015;
		/// <summary>
		/// Con1_UserMng sits at 60016 between Con1_Notification and Con1_Network. Inserting a new
		/// Con1 item in the middle would mean renumbering the ones after it, so new entries go
		/// after 60019.
		/// </summary>
		public const int Con1_UserMng = 60016;
		public const int Con1_Network = 60017;
		public const int Con1_Schedule = 60018;
		/// <summary>
		/// Con1_Application, at 60019, is the last Con1 value. Its Con2 counterparts take the
		/// widest band, 60171 through 60191.
		/// </summary>
		public const int Con1_Application = 60019;

		/// <summary>
		/// The tens digit of each Con2 value follows the order of the Con1 list. 6010x goes with
		/// the first Con1 entry, 6011x with the second, and so on through 6016x. From 60171 the
		/// values continue past 60180 and 60190 without following that pattern.
		/// </summary>
		public const int Con2_Basic = 60101;
		public const int Con2_DateTimeNTP = 60102;
		public const int Con2_SDMemoryCard = 60103;
		public const int Con2_Log = 60104;
		public const int Con2_Overlay = 60105;
		/// <summary>
		/// Con2_EXZoom, at 60106, closes the 6010x group. Values 60107 to 60110 are free for this
		/// group before 60111 starts the next one.
		/// </summary>
		public const int Con2_EXZoom = 60106;

		/// <summary>
		/// The 6011x group starts again at a round ten (60111) rather than continuing from 60106.
		/// Each Con2 group therefore begins at a multiple of ten plus one.
		/// </summary>
		public const int Con2_ImageMode = 60111;
		public const int Con2_Stream = 60112;
		public const int Con2_ImageQuality = 60113;
		public const int Con2_ZoomFocusAdjust = 60114;
		public const int Con2_PrivacyZone = 60115;
		public const int Con2_VIQS = 60116;
		/// <summary>
		/// Con2_LensDistortion, at 60117, ends the 6011x group. Values 60118 to 60120 are free
		/// before Con2_Audio takes 60121.
		/// </summary>
		public const int Con2_LensDistortion = 60117;

		/// <summary>
		/// The 6012x group holds one value, so 60122 through 60130 are free for additions that
		/// follow the same tens pattern.
		/// </summary>
		public const int Con2_Audio = 60121;

		/// <summary>
		/// The 6013x group runs 60131 to 60135 in declaration order. 60136 to 60140 are free.
		/// </summary>
		public const int Con2_Alarm = 60131;
		public const int Con2_VMDArea = 60132;
		public const int Con2_SCDArea = 60133;
		public const int Con2_AlarmNotify = 60134;
		public const int Con2_HTTPAlarmNotify = 60135;

		/// <summary>
		/// The 6014x group has two values, 60141 and 60142. The 6015x group that follows has three,
		/// 60151 to 60153.
		/// </summary>
		public const int Con2_UserAuth = 60141;
		public const int Con2_HostAuth = 60142;

		public const int Con2_SMTP = 60151;
		public const int Con2_DDNS = 60152;
		public const int Con2_SNMP = 60153;

		/// <summary>
		/// Con2_Schedule is the only 6016x value.
		/// </summary>
		public const int Con2_Schedule = 60161;

		/// <summary>
		/// From 60171 the Con2 values run unbroken to 60191, 21 identifiers, without stopping at
		/// 60180 or 60190. Only 60192 to 60200 stay free before Con3_White takes 60201, so at most
		/// nine more Con2 values fit here.
		/// </summary>
		public const int Con2_AI_VMD = 60171;
		public const int Con2_AI_VMDDetailSetting = 60172;
		public const int Con2_I_VMD = 60173;
		public const int Con2_I_VMDDetailSetting = 60174;
		public const int Con2_I_AI_VMDLengthDetailSetting = 60175;
		public const int Con2_I_BestShot = 60176;
		public const int Con2_FaceBestShot = 60177;
		public const int Con2_HumanBestShot = 60178;
		public const int Con2_VehicleBestShot = 60179;
		/// <summary>
		/// Con2_StreamJPEG is part of the unbroken 60171–60191 run, so its value comes from its
		/// place in that list, not from a tens group of its own.
		/// </summary>
		public const int Con2_StreamJPEG = 60180;
		public const int Con2_OperationSchedule = 60181;
		public const int Con2_EXOpticalZoomBackFocus = 60182;
		public const int Con2_AudioDetection = 60183;
		public const int Con2_PrivacyGuard = 60184;
		public const int Con2_OccupancyDetection = 60185;
		public const int Con2_EXOpticalZoom = 60186;
		public const int Con2_LineCount = 60187;
		public const int Con2_CommonSetting = 60188;
		public const int Con2_AreaCount_Occupancy = 60189;
		public const int Con2_Heatmap = 60190;
		/// <summary>
		/// Con2_MaskAreaSetting, at 60191, is the highest Con2 value. The next Con2 addition would
		/// be 60192.
		/// </summary>
		public const int Con2_MaskAreaSetting = 60191;

		/// <summary>
		/// Eight colour-named values come first, Con3_White 60201 through Con3_Pink 60208. The
		/// Con3_TabN run starts right after them.
		/// </summary>
		public const int Con3_White = 60201;
		public const int Con3_Blue = 60202;
		public const int Con3_Green = 60203;
		public const int Con3_Red = 60204;
		public const int Con3_Yellow = 60205;
		public const int Con3_Lightblue = 60206;
		public const int Con3_Purple = 60207;
		public const int Con3_Pink = 60208;
		/// <summary>
		/// Con3_TabN equals 60208 + N. For example, Con3_Tab1 is 60209 and Con3_Tab48 is 60256, so
		/// adding Con3_Tab49 would give 60257.
		/// </summary>
		public const int Con3_Tab1 = 60209;
		public const int Con3_Tab2 = 60210;
		public const int Con3_Tab3 = 60211;
		public const int Con3_Tab4 = 60212;
		public const int Con3_Tab5 = 60213;
		public const int Con3_Tab6 = 60214;
		public const int Con3_Tab7 = 60215;
		public const int Con3_Tab8 = 60216;
		public const int Con3_Tab9 = 60217;
		/// <summary>
		/// Con3_Tab10 = 60208 + 10 = 60218, which checks the formula halfway through the run.
		/// </summary>
		public const int Con3_Tab10 = 60218;
		public const int Con3_Tab11 = 60219;
		public const int Con3_Tab12 = 60220;
		public const int Con3_Tab13 = 60221;
		public const int Con3_Tab14 = 60222;
		public const int Con3_Tab15 = 60223;
		public const int Con3_Tab16 = 60224;
		public const int Con3_Tab17 = 60225;
		public const int Con3_Tab18 = 60226;
		public const int Con3_Tab19 = 60227;
		public const int Con3_Tab20 = 60228;
		public const int Con3_Tab21 = 60229;
		public const int Con3_Tab22 = 60230;
		public const int Con3_Tab23 = 60231;
		public const int Con3_Tab24 = 60232;
		public const int Con3_Tab25 = 60233;
		public const int Con3_Tab26 = 60234;
		public const int Con3_Tab27 = 60235;
		public const int Con3_Tab28 = 60236;
		public const int Con3_Tab29 = 60237;
		public const int Con3_Tab30 = 60238;
		public const int Con3_Tab31 = 60239;
		public const int Con3_Tab32 = 60240;
		public const int Con3_Tab33 = 60241;
		public const int Con3_Tab34 = 60242;
		public const int Con3_Tab35 = 60243;
		public const int Con3_Tab36 = 60244;
		public const int Con3_Tab37 = 60245;
		public const int Con3_Tab38 = 60246;
		public const int Con3_Tab39 = 60247;
		public const int Con3_Tab40 = 60248;
		public const int Con3_Tab41 = 60249;
		public const int Con3_Tab42 = 60250;
		public const int Con3_Tab43 = 60251;
		public const int Con3_Tab44 = 60252;
		public const int Con3_Tab45 = 60253;
		public const int Con3_Tab46 = 60254;
		public const int Con3_Tab47 = 60255;
		/// <summary>
		/// Con3_Tab48, at 60256, is the last Con3 value. No constant here takes 60257 to 60499,
		/// which leaves room for more tabs before Common_Status at 60500.
		/// </summary>
		public const int Con3_Tab48 = 60256;

		/// <summary>
		/// Maps TabIndex1 to TabIndex48 to two-element lists: element 0 is a colour identifier from
		/// 60201–60208 and element 1 the matching Con3_TabN. The first eight entries use the eight
		/// colours in declaration order. Every entry from TabIndex8 on uses Con3_Pink, so element 0
		/// is not unique while element 1 always is. The initializer calls Add, so a repeated key
		/// would throw during type initialization. Reading an absent key through the indexer throws
		/// KeyNotFoundException; TryGetValue avoids that. readonly stops reassigning the field but
		/// not changing the dictionary or its lists.
		/// </summary>
		public static readonly Dictionary<Enums.TabItemT, List<int>> TabItemLanIdList = new Dictionary<Enums.TabItemT, List<int>>
		{
			{ Enums.TabItemT.TabIndex1, new List<int> { Con3_White, Con3_Tab1 } },
			{ Enums.TabItemT.TabIndex2, new List<int> { Con3_Blue, Con3_Tab2 } },
			{ Enums.TabItemT.TabIndex3, new List<int> { Con3_Green, Con3_Tab3 } },
			{ Enums.TabItemT.TabIndex4, new List<int> { Con3_Red, Con3_Tab4 } },
			{ Enums.TabItemT.TabIndex5, new List<int> { Con3_Yellow, Con3_Tab5 } },
			{ Enums.TabItemT.TabIndex6, new List<int> { Con3_Lightblue, Con3_Tab6 } },
			{ Enums.TabItemT.TabIndex7, new List<int> { Con3_Purple, Con3_Tab7 } },
			{ Enums.TabItemT.TabIndex8, new List<int> { Con3_Pink, Con3_Tab8 } },
			{ Enums.TabItemT.TabIndex9, new List<int> { Con3_Pink, Con3_Tab9 } },
			{ Enums.TabItemT.TabIndex10, new List<int> { Con3_Pink, Con3_Tab10 } },
			{ Enums.TabItemT.TabIndex11, new List<int> { Con3_Pink, Con3_Tab11 } },
			{ Enums.TabItemT.TabIndex12, new List<int> { Con3_Pink, Con3_Tab12 } },
			{ Enums.TabItemT.TabIndex13, new List<int> { Con3_Pink, Con3_Tab13 } },
			{ Enums.TabItemT.TabIndex14, new List<int> { Con3_Pink, Con3_Tab14 } },
			{ Enums.TabItemT.TabIndex15, new List<int> { Con3_Pink, Con3_Tab15 } },
			{ Enums.TabItemT.TabIndex16, new List<int> { Con3_Pink, Con3_Tab16 } },
			{ Enums.TabItemT.TabIndex17, new List<int> { Con3_Pink, Con3_Tab17 } },
			{ Enums.TabItemT.TabIndex18, new List<int> { Con3_Pink, Con3_Tab18 } },
			{ Enums.TabItemT.TabIndex19, new List<int> { Con3_Pink, Con3_Tab19 } },
			{ Enums.TabItemT.TabIndex20, new List<int> { Con3_Pink, Con3_Tab20 } },
			{ Enums.TabItemT.TabIndex21, new List<int> { Con3_Pink, Con3_Tab21 } },
			{ Enums.TabItemT.TabIndex22, new List<int> { Con3_Pink, Con3_Tab22 } },
			{ Enums.TabItemT.TabIndex23, new List<int> { Con3_Pink, Con3_Tab23 } },
			{ Enums.TabItemT.TabIndex24, new List<int> { Con3_Pink, Con3_Tab24 } },
			{ Enums.TabItemT.TabIndex25, new List<int> { Con3_Pink, Con3_Tab25 } },
			{ Enums.TabItemT.TabIndex26, new List<int> { Con3_Pink, Con3_Tab26 } },
			{ Enums.TabItemT.TabIndex27, new List<int> { Con3_Pink, Con3_Tab27 } },
			{ Enums.TabItemT.TabIndex28, new List<int> { Con3_Pink, Con3_Tab28 } },
			{ Enums.TabItemT.TabIndex29, new List<int> { Con3_Pink, Con3_Tab29 } },
			{ Enums.TabItemT.TabIndex30, new List<int> { Con3_Pink, Con3_Tab30 } },
			{ Enums.TabItemT.TabIndex31, new List<int> { Con3_Pink, Con3_Tab31 } },
			{ Enums.TabItemT.TabIndex32, new List<int> { Con3_Pink, Con3_Tab32 } },
			{ Enums.TabItemT.TabIndex33, new List<int> { Con3_Pink, Con3_Tab33 } },
			{ Enums.TabItemT.TabIndex34, new List<int> { Con3_Pink, Con3_Tab34 } },
			{ Enums.TabItemT.TabIndex35, new List<int> { Con3_Pink, Con3_Tab35 } },
			{ Enums.TabItemT.TabIndex36, new List<int> { Con3_Pink, Con3_Tab36 } },
			{ Enums.TabItemT.TabIndex37, new List<int> { Con3_Pink, Con3_Tab37 } },
			{ Enums.TabItemT.TabIndex38, new List<int> { Con3_Pink, Con3_Tab38 } },
			{ Enums.TabItemT.TabIndex39, new List<int> { Con3_Pink, Con3_Tab39 } },
			{ Enums.TabItemT.TabIndex40, new List<int> { Con3_Pink, Con3_Tab40 } },
			{ Enums.TabItemT.TabIndex41, new List<int> { Con3_Pink, Con3_Tab41 } },
			{ Enums.TabItemT.TabIndex42, new List<int> { Con3_Pink, Con3_Tab42 } },
			{ Enums.TabItemT.TabIndex43, new List<int> { Con3_Pink, Con3_Tab43 } },
			{ Enums.TabItemT.TabIndex44, new List<int> { Con3_Pink, Con3_Tab44 } },
			{ Enums.TabItemT.TabIndex45, new List<int> { Con3_Pink, Con3_Tab45 } },
			{ Enums.TabItemT.TabIndex46, new List<int> { Con3_Pink, Con3_Tab46 } },
			{ Enums.TabItemT.TabIndex47, new List<int> { Con3_Pink, Con3_Tab47 } },
			{ Enums.TabItemT.TabIndex48, new List<int> { Con3_Pink, Con3_Tab48 } }
		};

		/// <summary>
		/// Common_Status opens the shared 605xx block at 60500, 244 values past Con3_Tab48 (60256).
		/// </summary>
		public const int Common_Status = 60500;
		/// <summary>
		/// Off/On pairs alternate, with each Off value odd and its On value the next even number:
		/// Off1/On1 are 60501/60502, Off2/On2 are 60503/60504 and Off3/On3 are 60505/60506.
		/// </summary>
		public const int Common_Off1 = 60501;
		public const int Common_On1 = 60502;
		public const int Common_Off2 = 60503;
		public const int Common_On2 = 60504;
		public const int Common_Off3 = 60505;
		public const int Common_On3 = 60506;
		/// <summary>
		/// The detection-area and sensitivity identifiers, 60507 and 60508, follow the Off/On pairs
		/// directly.
		/// </summary>
		public const int Common_DetectionArea = 60507;
		public const int Common_DetectionSensitivity = 60508;
		public const int Common_AllArea = 60509;
		public const int Common_InformationAddr = 60510;
		/// <summary>
		/// UserName, Password and AccessLevel are consecutive (60511–60513).
		/// </summary>
		public const int Common_UserName = 60511;
		public const int Common_Password = 60512;
		public const int Common_AccessLevel = 60513;
		/// <summary>
		/// The four Common_StreamN values are 60513 + N: Stream1 is 60514 and Stream4 is 60517. The
		/// two JPEG identifiers continue at 60518 and 60519.
		/// </summary>
		public const int Common_Stream1 = 60514;
		public const int Common_Stream2 = 60515;
		public const int Common_Stream3 = 60516;
		public const int Common_Stream4 = 60517;
		public const int Common_JPEG1 = 60518;
		public const int Common_JPEG2 = 60519;
		public const int Common_ImageCaptSize = 60520;
		/// <summary>
		/// The six position identifiers run 60521 to 60526 in the order left pair, right pair,
		/// centre pair, not top row then bottom row.
		/// </summary>
		public const int Common_UpperLeft = 60521;
		public const int Common_LoweLeft = 60522;
		public const int Common_UpperRight = 60523;
		public const int Common_LowerRight = 60524;
		public const int Common_UpperCenter = 60525;
		public const int Common_LowerCenter = 60526;
		/// <summary>
		/// OK, Cancel, Yes and No are consecutive (60527 to 60530).
		/// </summary>
		public const int Common_OK = 60527;
		public const int Common_Cancel = 60528;
		public const int Common_Yes = 60529;
		public const int Common_No = 60530;
		/// <summary>
		/// The two Title identifiers at 60531 and 60532 get matching ToolTipText identifiers later,
		/// at 60553 and 60552, in the reverse order.
		/// </summary>
		public const int Common_Pit_Rate_Display_Title = 60531;
		public const int Common_Grid_View_Title = 60532;
		public const int Common_Button_Execute = 60533;
		public const int Common_CanNotSet = 60534;
		public const int Common_InputWrong = 60535;
		public const int Common_Tab_Input_Error_Msg = 60536;
		/// <summary>
		/// The popup identifiers Confirm through Warning run unbroken from 60537 to 60543.
		/// </summary>
		public const int Common_Popup_Confirm = 60537;
		public const int Common_Popup_Error = 60538;
		public const int Common_Popup_DataSave = 60539;
		public const int Common_Popup_DataRevoke = 60540;
		public const int Common_Popup_NotPageMove = 60541;
		public const int Common_Popup_MaxDisplayNum = 60542;
		public const int Common_Popup_Warning = 60543;
		/// <summary>
		/// The five Common_Input_Password identifiers are consecutive, 60544 to 60548.
		/// </summary>
		public const int Common_Input_PasswordMore = 60544;
		public const int Common_Input_PasswordLess = 60545;
		public const int Common_Input_PasswordComplicated = 60546;
		public const int Common_Input_PasswordCoverUser = 60547;
		public const int Common_Input_PasswordReinput = 60548;
		/// <summary>
		/// The three image popups take 60549 to 60551.
		/// </summary>
		public const int Common_Popup_ImageLimit = 60549;
		public const int Common_Popup_ImageNotBmp = 60550;
		public const int Common_Popup_ImageSize = 60551;
		public const int Common_Grid_View_ToolTipText = 60552;
		public const int Common_Pit_Rate_Display_ToolTipText = 60553;
		/// <summary>
		/// Common_Popup_Access_Err is 60555. No constant in this class takes 60554, so the shared
		/// block has a gap between the tooltip at 60553 and this value.
		/// </summary>
		public const int Common_Popup_Access_Err = 60555;
		public const int Common_Popup_StreamFormat_Err = 60556;
		public const int Common_Popup_StreamNumber_Err = 60557;
		public const int Common_Popup_SpecifiedChannel_Err = 60558;
		public const int Common_Popup_PluginNotInstall_Err = 60559;
		/// <summary>
		/// Communicating (60560) and CommunicatingFailed (60561) are adjacent.
		/// </summary>
		public const int Common_Popup_Communicating = 60560;
		public const int Common_Popup_CommunicatingFailed = 60561;
		/// <summary>
		/// The input-check identifiers InputEven, IpError, PortError, PortExist and NeedInput0 take
		/// 60562 to 60566.
		/// </summary>
		public const int Common_Input_InputEven = 60562;
		public const int Common_Input_IpError = 60563;
		public const int Common_Input_PortError = 60564;
		public const int Common_Input_PortExist = 60565;
		public const int Common_Input_NeedInput0 = 60566;
		public const int Common_Notice = 60567;
		/// <summary>
		/// Common_Tab_Delete_Error_Msg is 60568, one after Common_Notice. The delete-related values
		/// at 60569 and 60570 follow.
		/// </summary>
		public const int Common_Tab_Delete_Error_Msg = 60568;
		public const int Common_DeleteDestination = 60569;
		public const int Common_Delete_All = 60570;
		/// <summary>
		/// The six Tip identifiers from Save_Image_Setting to Mask_area take 60571 to 60578
		/// together with the two Select tips, an unbroken run.
		/// </summary>
		public const int Common_Save_Image_Setting_Tip = 60571;
		public const int Common_Restore_Image_Setting_Tip = 60572;
		public const int Common_Detection_Area_Rectangle_Tip = 60573;
		public const int Common_Select_Rectangle_Tip = 60574;
		public const int Common_Select_Tip = 60575;
		public const int Common_Line_Cross_Tip = 60576;
		public const int Common_Detection_Area_Polygon_Tip = 60577;
		public const int Common_Mask_area_Tip = 60578;
		/// <summary>
		/// These three identifiers, 60580 to 60582, carry other feature prefixes but sit in the
		/// shared 605xx block. Main_Alarm, declared with the Main group, takes the 60579 value just
		/// before them.
		/// </summary>
		public const int ZoomFocusAdjust_Notification = 60580;
		public const int Audio_Notification = 60581;
		public const int SMTP_Notification = 60582;
		/// <summary>
		/// BackBtn, ContinueBtn and FinishedBtn take 60583 to 60585.
		/// </summary>
		public const int Common_BackBtn = 60583;
		public const int Common_ContinueBtn = 60584;
		public const int Common_FinishedBtn = 60585;
		/// <summary>
		/// Common_NotUse (60587) is declared before Common_Use (60586), so declaration order does
		/// not follow value order here. 60588 and 60589 belong to Main_PanoramaMode and
		/// Main_QuadMode. No constant here takes 60590 to 60594 or 60598 to 60599.
		/// </summary>
		public const int Common_NotUse = 60587;
		public const int Common_Use = 60586;

		/// <summary>
		/// Common_RangeCheck, at 60600, opens the 606xx values. The popups from 60601 to 60613
		/// follow without gaps.
		/// </summary>
		public const int Common_RangeCheck = 60600;

		/// <summary>
		/// Common_Popup_Msg_ImageRotateWarning is 60601, the first of thirteen consecutive popup
		/// identifiers ending at Common_Popup_Check_ImageRotation (60613).
		/// </summary>
		public const int Common_Popup_Msg_ImageRotateWarning = 60601;
		public const int Common_Popup_Msg_IsNeedDeleteWarning = 60602;
		public const int Common_Popup_ImageModeChange = 60603;
		public const int Common_Popup_ImageModeStream = 60604;
		public const int Common_Popup_ImageModeImgRotation = 60605;
		public const int Common_Popup_ImageModePrivacy = 60606;
		public const int Common_Popup_ImageModeUnuseFunctionSD = 60607;
		public const int Common_Popup_ImageModeUnuseFunction = 60608;
		public const int Common_Popup_ImageMode_Uninstall_App = 60609;
		public const int Common_Popup_ImageMode_Stop_Sd = 60610;
		/// <summary>
		/// 60611 and 60612 are the last two ImageMode popups before the rotation check at 60613.
		/// </summary>
		public const int Common_Popup_ImageMode_Close_OtherCamera = 60611;
		public const int Common_Popup_ImageMode_Resolution = 60612;
		public const int Common_Popup_Check_ImageRotation = 60613;

		/// <summary>
		/// Holds 60601, 60613, 60606 and 60610 in that order, boxed as object because the element
		/// type is object. Contains and IndexOf compare through Equals, so an int argument still
		/// matches. Comparing an element to an int with == compares references and does not match,
		/// so cast each element to int first. readonly only stops reassignment; Add and Remove
		/// still change the shared list.
		/// </summary>
		public static readonly List<object> ImageRotateBy_ViqsSmartCodingChanged = new List<object>
		{
			Common_Popup_Msg_ImageRotateWarning,
			Common_Popup_Check_ImageRotation,
			Common_Popup_ImageModePrivacy,
			Common_Popup_ImageMode_Stop_Sd
		};

		/// <summary>
		/// EXE
		/// </summary>
		public const int Main_SettingView = 60900;
		/// <summary>
		/// The Main group mostly takes 60900 to 60921. A few members declared with it
		/// (PanoramaMode, QuadMode, Alarm, Alarm_Ch, CameraNo, Camera) take values in the 605xx
		/// block instead. Look members up by name, not by range.
		/// </summary>
		public const int Main_SearchTxt = 60901;
		public const int Main_Pin = 60902;
		public const int Main_LiveOnly = 60903;
		public const int Main_Setting = 60904;
		/// <summary>
		/// The four Main_Status values from Completed to UnSupportedVersion take 60905 to 60908.
		/// CommunicateFailed continues at 60909.
		/// </summary>
		public const int Main_Status_Completed = 60905;
		public const int Main_Status_SetFailed = 60906;
		public const int Main_Status_CertificatedFailed = 60907;
		public const int Main_Status_UnSupportedVersion = 60908;
		public const int Main_Status_CommunicateFailed = 60909;
		public const int Main_NotFound = 60910;
		/// <summary>
		/// Delete_Fail (60911) and Delete_Success (60912) are adjacent, with failure first.
		/// </summary>
		public const int Main_Status_Delete_Fail = 60911;
		public const int Main_Status_Delete_Success = 60912;
		public const int Main_STRFomat = 60913;
		public const int Main_Pin_Tip = 60914;
		/// <summary>
		/// Main_DownloadPlugin_Msg1 is 60916 but Main_DownloadPlugin_Msg2 is 60920, so the two
		/// message parts are not adjacent.
		/// </summary>
		public const int Main_DownloadPlugin_Menu = 60915;
		public const int Main_DownloadPlugin_Msg1 = 60916;
		public const int Main_WindowClosing_Msg = 60917;
		public const int Main_Psapi_OnError_Msg = 60918;
		public const int Main_TrialPeriodDays = 60919;
		public const int Main_DownloadPlugin_Msg2 = 60920;
		/// <summary>
		/// Main_Psapi_OnError_Manual_Msg is 60921, the highest Main value, declared after its
		/// companion Main_Psapi_OnError_Msg (60918).
		/// </summary>
		public const int Main_Psapi_OnError_Manual_Msg = 60921;
		/// <summary>
		/// Main_PanoramaMode and Main_QuadMode take 60588 and 60589, just after the shared
		/// Common_NotUse at 60587.
		/// </summary>
		public const int Main_PanoramaMode = 60588;
		public const int Main_QuadMode = 60589;
		/// <summary>
		/// Main_Alarm is 60579. It fills the slot between Common_Mask_area_Tip (60578) and
		/// ZoomFocusAdjust_Notification (60580).
		/// </summary>
		public const int Main_Alarm = 60579;
		/// <summary>
		/// Main_Alarm_Ch, Main_CameraNo and Main_Camera take 60595 to 60597.
		/// </summary>
		public const int Main_Alarm_Ch = 60595;
		public const int Main_CameraNo = 60596;
		public const int Main_Camera = 60597;

		/// <summary>
		/// 基本
		/// </summary>
		public const int Basic_Basic = 61000;
		/// <summary>
		/// Most Basic settings follow one layout: a label value L, its _Tip at L + 1 and its option
		/// values from L + 2, even when the _Tip is declared after the options. For
		/// Basic_CamTitleDisplay, L = 61004, the tip is 61005 and Basic_On1line is 61006.
		/// </summary>
		public const int Basic_TitleOSD = 61001;
		public const int Basic_Title = 61002;
		public const int Basic_Title_Tip = 61003;
		public const int Basic_CamTitleDisplay = 61004;
		/// <summary>
		/// Basic_On1line (61006) is declared before Basic_CamTitleDisplay_Tip (61005). The value
		/// layout, not declaration order, is the L, L + 1, L + 2 pattern.
		/// </summary>
		public const int Basic_On1line = 61006;
		public const int Basic_CamTitleDisplay_Tip = 61005;
		/// <summary>
		/// Each camera-title line has a label and a tip: 1Line is 61007/61008 and 2Line is
		/// 61009/61010. CamTitlePosition follows at 61011/61012.
		/// </summary>
		public const int Basic_CamTitle1Line = 61007;
		public const int Basic_CamTitle1Line_Tip = 61008;
		public const int Basic_CamTitle2Line = 61009;
		public const int Basic_CamTitle2Line_Tip = 61010;
		public const int Basic_CamTitlePosition = 61011;
		public const int Basic_CamTitlePosition_Tip = 61012;
		/// <summary>
		/// Basic_OSDAndCharacterSize is label 61013 with tip 61014. Its five options P50, P75,
		/// Small, Middle and Large take 61015 to 61019.
		/// </summary>
		public const int Basic_OSDAndCharacterSize = 61013;
		public const int Basic_P50 = 61015;
		public const int Basic_P75 = 61016;
		public const int Basic_Small = 61017;
		public const int Basic_Middle = 61018;
		public const int Basic_Large = 61019;
		public const int Basic_OSDAndCharacterSize_Tip = 61014;
		/// <summary>
		/// BrightStatusDisplay has a label (61020) and a tip (61021) and no option values of its
		/// own.
		/// </summary>
		public const int Basic_BrightStatusDisplay = 61020;
		public const int Basic_BrightStatusDisplay_Tip = 61021;

		/// <summary>
		/// Basic_ImgRotation is label 61022 with tip 61023. The four rotation options 0, 90, 180
		/// and 270 take 61024 to 61027 in ascending angle.
		/// </summary>
		public const int Basic_ImgRotation = 61022;
		public const int Basic_0deg = 61024;
		public const int Basic_90deg = 61025;
		public const int Basic_180deg = 61026;
		public const int Basic_270deg = 61027;
		public const int Basic_ImgRotation_Tip = 61023;
		public const int Basic_Indicator = 61028;
		/// <summary>
		/// Basic_Off5 (61031) is declared before Basic_On4 (61030). The Indicator layout is still
		/// label 61028, tip 61029, then options 61030 and 61031.
		/// </summary>
		public const int Basic_Off5 = 61031;
		public const int Basic_On4 = 61030;
		public const int Basic_Indicator_Tip = 61029;
		/// <summary>
		/// AudioOutTrm follows the pattern: label 61032, tip 61033, options 61034 and 61035.
		/// </summary>
		public const int Basic_AudioOutTrm = 61032;
		public const int Basic_Audio = 61034;
		public const int Basic_Monitor = 61035;
		public const int Basic_AudioOutTrm_Tip = 61033;
		/// <summary>
		/// MonitorOut is label 61036 and tip 61037, with NTSC 61038 and PAL 61039 as its two
		/// options.
		/// </summary>
		public const int Basic_MonitorOut = 61036;
		public const int Basic_NTSC = 61038;
		public const int Basic_PAL = 61039;
		public const int Basic_MonitorOut_Tip = 61037;
		/// <summary>
		/// OSDStyle is label 61040 and tip 61041, with two options at 61042 and 61043.
		/// </summary>
		public const int Basic_OSDStyle = 61040;
		public const int Basic_Permeation = 61042;
		public const int Basic_NonPermeation = 61043;
		public const int Basic_OSDStyle_Tip = 61041;
		/// <summary>
		/// Basic_MenuLanguage is label 61044 with tip 61045. The ten options from LanAuto to
		/// LanPortuguese take 61046 to 61055 in declaration order.
		/// </summary>
		public const int Basic_MenuLanguage = 61044;
		public const int Basic_LanAuto = 61046;
		public const int Basic_LanEnglish = 61047;
		public const int Basic_LanJapanese = 61048;
		public const int Basic_LanItalian = 61049;
		public const int Basic_LanFrench = 61050;
		public const int Basic_LanGerman = 61051;
		public const int Basic_LanSpanish = 61052;
		public const int Basic_LanChinese = 61053;
		public const int Basic_LanRussian = 61054;
		public const int Basic_LanPortuguese = 61055;
		public const int Basic_MenuLanguage_Tip = 61045;
		/// <summary>
		/// Basic_Popup_Check_ImageFileName is 61069. No constant in this class takes 61056 to
		/// 61068. The Basic block ends at 61070, and the DateTimeNTP block starts at 61100.
		/// </summary>
		public const int Basic_Popup_Check_ImageFileName = 61069;
		public const int Basic_Popup_Check_Characters1and2 = 61070;

		/// <summary>
		/// 日時とNTP
		/// </summary>
		public const int DateTimeNTP_TimeAndDate = 61100;
		/// <summary>
		/// DateTimeNTP settings use the same label, tip, options layout as Basic. DateAndTime is
		/// label 61101 with tip 61102, and the TimeAndDate heading takes 61100.
		/// </summary>
		public const int DateTimeNTP_DateAndTime = 61101;
		public const int DateTimeNTP_DateAndTime_Tip = 61102;
		public const int DateTimeNTP_TimeToCamera = 61103;
		public const int DateTimeNTP_SetPCTimeToCamera = 61104;
		/// <summary>
		/// DTDisplay is label 61105 and tip 61106. DTDisplayFormat starts at 61107.
		/// </summary>
		public const int DateTimeNTP_DTDisplay = 61105;
		public const int DateTimeNTP_DTDisplay_Tip = 61106;
		/// <summary>
		/// DTDisplayFormat is label 61107 with tip 61108. The five date formats take 61109 to 61113
		/// in declaration order.
		/// </summary>
		public const int DateTimeNTP_DTDisplayFormat = 61107;
		public const int DateTimeNTP_DDMMYYYY = 61109;
		public const int DateTimeNTP_MMDDYYYY = 61110;
		public const int DateTimeNTP_DDMmmYYYY = 61111;
		public const int DateTimeNTP_YYYYMMDD = 61112;
		public const int DateTimeNTP_MmmDDYYYY = 61113;
		public const int DateTimeNTP_DTDisplayFormat_Tip = 61108;
		/// <summary>
		/// TimeDisplayFormat is label 61114 with tip 61115, but its options start at 61117. No
		/// constant here takes 61116, so this group does not follow the L + 2 rule.
		/// </summary>
		public const int DateTimeNTP_TimeDisplayFormat = 61114;
		public const int DateTimeNTP_Format_12h = 61117;
		public const int DateTimeNTP_Format_24h = 61118;
		public const int DateTimeNTP_TimeDisplayFormat_Tip = 61115;
		/// <summary>
		/// DTPosition has only a label (61119) and a tip (61120).
		/// </summary>
		public const int DateTimeNTP_DTPosition = 61119;
		public const int DateTimeNTP_DTPosition_Tip = 61120;
		/// <summary>
		/// TimeZone is label 61121 with tip 61122. The zone options run unbroken from 61123
		/// (Eniwetok) to 61197 (Nukualofa), 75 values in declaration order.
		/// </summary>
		public const int DateTimeNTP_TimeZone = 61121;
		public const int DateTimeNTP_Eniwetok = 61123;
		public const int DateTimeNTP_Midway = 61124;
		public const int DateTimeNTP_Hawaii = 61125;
		public const int DateTimeNTP_Alaska = 61126;
		public const int DateTimeNTP_PacificTime = 61127;
		public const int DateTimeNTP_Arizona = 61128;
		public const int DateTimeNTP_Mountain = 61129;
		public const int DateTimeNTP_Saskatchewan = 61130;
		public const int DateTimeNTP_Mexico = 61131;
		public const int DateTimeNTP_CentralAmerica = 61132;
		public const int DateTimeNTP_CentralTime = 61133;
		public const int DateTimeNTP_IndianaEast = 61134;
		public const int DateTimeNTP_BogotaLimaQuito = 61135;
		public const int DateTimeNTP_EasternTime = 61136;
		public const int DateTimeNTP_LaPaz = 61137;
		public const int DateTimeNTP_Caracas = 61138;
		public const int DateTimeNTP_Santiago = 61139;
		public const int DateTimeNTP_Atlantic = 61140;
		public const int DateTimeNTP_Newfoundland = 61141;
		public const int DateTimeNTP_Greenland = 61142;
		public const int DateTimeNTP_Buenos = 61143;
		public const int DateTimeNTP_Brasilia = 61144;
		public const int DateTimeNTP_Mid_Atlantic = 61145;
		public const int DateTimeNTP_Azores = 61146;
		public const int DateTimeNTP_CapeVerdeIs = 61147;
		public const int DateTimeNTP_CasablancaMonrovia = 61148;
		/// <summary>
		/// DateTimeNTP_Greenwich is 61149, the 27th zone option (61149 − 61123 + 1).
		/// </summary>
		public const int DateTimeNTP_Greenwich = 61149;
		public const int DateTimeNTP_Amsterdam = 61150;
		public const int DateTimeNTP_Sarajevo = 61151;
		public const int DateTimeNTP_Brussels = 61152;
		public const int DateTimeNTP_Belgrade = 61153;
		public const int DateTimeNTP_WestCentralAfrica = 61154;
		public const int DateTimeNTP_Athens = 61155;
		public const int DateTimeNTP_Jerusalem = 61156;
		public const int DateTimeNTP_Cairo = 61157;
		public const int DateTimeNTP_Harare = 61158;
		public const int DateTimeNTP_Bucharest = 61159;
		public const int DateTimeNTP_Helsinki = 61160;
		public const int DateTimeNTP_Kuwait = 61161;
		public const int DateTimeNTP_Nairobi = 61162;
		public const int DateTimeNTP_Baghdad = 61163;
		public const int DateTimeNTP_Moscow = 61164;
		public const int DateTimeNTP_Tehran = 61165;
		public const int DateTimeNTP_Abu = 61166;
		public const int DateTimeNTP_Baku = 61167;
		public const int DateTimeNTP_Kabul = 61168;
		public const int DateTimeNTP_Islamabad = 61169;
		public const int DateTimeNTP_Ekaterinburg = 61170;
		public const int DateTimeNTP_Calcutta = 61171;
		public const int DateTimeNTP_Sri = 61172;
		public const int DateTimeNTP_Kathmandu = 61173;
		public const int DateTimeNTP_Astana = 61174;
		public const int DateTimeNTP_Almaty = 61175;
		public const int DateTimeNTP_Rangoon = 61176;
		public const int DateTimeNTP_Krasnoyarsk = 61177;
		public const int DateTimeNTP_Bangkok = 61178;
		public const int DateTimeNTP_Irkutsk = 61179;
		public const int DateTimeNTP_Kuala = 61180;
		public const int DateTimeNTP_Perth = 61181;
		public const int DateTimeNTP_Taipei = 61182;
		public const int DateTimeNTP_Beijing = 61183;
		public const int DateTimeNTP_Seoul = 61184;
		public const int DateTimeNTP_Yakutsk = 61185;
		public const int DateTimeNTP_Osaka = 61186;
		public const int DateTimeNTP_Adelaide = 61187;
		public const int DateTimeNTP_Darwin = 61188;
		public const int DateTimeNTP_Vladivostok = 61189;
		public const int DateTimeNTP_Canberra = 61190;
		public const int DateTimeNTP_Guam = 61191;
		public const int DateTimeNTP_Brisbane = 61192;
		public const int DateTimeNTP_Hobart = 61193;
		public const int DateTimeNTP_Magadan = 61194;
		public const int DateTimeNTP_Auckland = 61195;
		public const int DateTimeNTP_Fiji = 61196;
		/// <summary>
		/// DateTimeNTP_Nukualofa, at 61197, is the last zone option. The tip value 61122 sits
		/// before the whole run, although it is declared after it.
		/// </summary>
		public const int DateTimeNTP_Nukualofa = 61197;
		public const int DateTimeNTP_TimeZone_Tip = 61122;
		/// <summary>
		/// SummerTime is label 61198 with tip 61199. Its three options In, Out and SummerAuto take
		/// 61200 to 61202.
		/// </summary>
		public const int DateTimeNTP_SummerTime = 61198;
		public const int DateTimeNTP_In = 61200;
		public const int DateTimeNTP_Out = 61201;
		public const int DateTimeNTP_SummerAuto = 61202;
		public const int DateTimeNTP_SummerTime_Tip = 61199;
		/// <summary>
		/// StartTimeAndDate and EndTimeAndDate each have a label and a tip: 61203/61204 and
		/// 61231/61232. The calendar values between them are shared by both.
		/// </summary>
		public const int DateTimeNTP_StartTimeAndDate = 61203;
		public const int DateTimeNTP_StartTimeAndDate_Tip = 61204;
		/// <summary>
		/// Month values are 61204 + m for month number m: Jan is 61205, Jun is 61210 and Dec is
		/// 61216.
		/// </summary>
		public const int DateTimeNTP_Jan = 61205;
		public const int DateTimeNTP_Feb = 61206;
		public const int DateTimeNTP_Mar = 61207;
		public const int DateTimeNTP_Apr = 61208;
		public const int DateTimeNTP_May = 61209;
		public const int DateTimeNTP_Jun = 61210;
		public const int DateTimeNTP_Jul = 61211;
		public const int DateTimeNTP_Aug = 61212;
		public const int DateTimeNTP_Sep = 61213;
		public const int DateTimeNTP_Oct = 61214;
		public const int DateTimeNTP_Nov = 61215;
		public const int DateTimeNTP_Dec = 61216;
		/// <summary>
		/// The five week ordinals 1st, 2nd, 3rd, 4th and Last take 61217 to 61221.
		/// </summary>
		public const int DateTimeNTP_1st = 61217;
		public const int DateTimeNTP_2nd = 61218;
		public const int DateTimeNTP_3rd = 61219;
		public const int DateTimeNTP_4th = 61220;
		public const int DateTimeNTP_Last = 61221;
		/// <summary>
		/// Weekday values start with Sunday: Sun is 61222, Mon is 61223 and Sat is 61228.
		/// </summary>
		public const int DateTimeNTP_Sun = 61222;
		public const int DateTimeNTP_Mon = 61223;
		public const int DateTimeNTP_Tue = 61224;
		public const int DateTimeNTP_Wed = 61225;
		public const int DateTimeNTP_Thu = 61226;
		public const int DateTimeNTP_Fri = 61227;
		public const int DateTimeNTP_Sat = 61228;
		/// <summary>
		/// AM (61229) and PM (61230) close the shared calendar values before EndTimeAndDate at
		/// 61231.
		/// </summary>
		public const int DateTimeNTP_AM = 61229;
		public const int DateTimeNTP_PM = 61230;
		public const int DateTimeNTP_EndTimeAndDate = 61231;
		public const int DateTimeNTP_EndTimeAndDate_Tip = 61232;
		public const int DateTimeNTP_NTP = 61233;
		/// <summary>
		/// TimeAdjustment is label 61234 with tip 61235. ManualSetting and
		/// SynchronizationWithNTPServer are options 61236 and 61237.
		/// </summary>
		public const int DateTimeNTP_TimeAdjustment = 61234;
		public const int DateTimeNTP_ManualSetting = 61236;
		public const int DateTimeNTP_SynchronizationWithNTPServer = 61237;
		public const int DateTimeNTP_TimeAdjustment_Tip = 61235;
		/// <summary>
		/// NTPServerAddrSetting is label 61238 with tip 61239. Auto and Manual are 61240 and 61241.
		/// </summary>
		public const int DateTimeNTP_NTPServerAddrSetting = 61238;
		public const int DateTimeNTP_Auto = 61240;
		public const int DateTimeNTP_Manual = 61241;
		public const int DateTimeNTP_NTPServerAddrSetting_Tip = 61239;
		/// <summary>
		/// NTPServerAddr (61242/61243) and NTPPort (61244/61245) are label-tip pairs with no
		/// options.
		/// </summary>
		public const int DateTimeNTP_NTPServerAddr = 61242;
		public const int DateTimeNTP_NTPServerAddr_Tip = 61243;
		public const int DateTimeNTP_NTPPort = 61244;
		public const int DateTimeNTP_NTPPort_Tip = 61245;
		/// <summary>
		/// TimeAdjustmentInterval is label 61246 with tip 61247. Hour option Nh equals 61247 + N,
		/// so 1h is 61248, 12h is 61259 and 24h is 61271.
		/// </summary>
		public const int DateTimeNTP_TimeAdjustmentInterval = 61246;
		public const int DateTimeNTP_1h = 61248;
		public const int DateTimeNTP_2h = 61249;
		public const int DateTimeNTP_3h = 61250;
		public const int DateTimeNTP_4h = 61251;
		public const int DateTimeNTP_5h = 61252;
		public const int DateTimeNTP_6h = 61253;
		public const int DateTimeNTP_7h = 61254;
		public const int DateTimeNTP_8h = 61255;
		public const int DateTimeNTP_9h = 61256;
		public const int DateTimeNTP_10h = 61257;
		public const int DateTimeNTP_11h = 61258;
		public const int DateTimeNTP_12h = 61259;
		public const int DateTimeNTP_13h = 61260;
		public const int DateTimeNTP_14h = 61261;
		public const int DateTimeNTP_15h = 61262;
		public const int DateTimeNTP_16h = 61263;
		public const int DateTimeNTP_17h = 61264;
		public const int DateTimeNTP_18h = 61265;
		public const int DateTimeNTP_19h = 61266;
		public const int DateTimeNTP_20h = 61267;
		public const int DateTimeNTP_21h = 61268;
		public const int DateTimeNTP_22h = 61269;
		public const int DateTimeNTP_23h = 61270;
		public const int DateTimeNTP_24h = 61271;
		public const int DateTimeNTP_TimeAdjustmentInterval_Tip = 61247;
		/// <summary>
		/// DateTimeIsModifyTime lacks the DateTimeNTP_ prefix but takes 61272 inside this block,
		/// right after the 24h option.
		/// </summary>
		public const int DateTimeIsModifyTime = 61272;
		/// <summary>
		/// DateTimeNTP_SummertimeError, at 61273, is the last value of the block. No constant here
		/// takes 61274 to 61399 before the SDMemoryCard block at 61400.
		/// </summary>
		public const int DateTimeNTP_SummertimeError = 61273;

		/// <summary>
		/// SDカード
		/// </summary>
		public const int SDMemoryCard_SDMemoryCard = 61400;
		/// <summary>
		/// The SDMemoryCard tip is 61401. No constant here takes 61402 or 61403, so OperatingMode
		/// starts at 61404.
		/// </summary>
		public const int SDMemoryCard_SDMemoryCard_Tip = 61401;
		public const int SDMemoryCard_OperatingMode = 61404;
		/// <summary>
		/// Overwrite is label 61405 with tip 61406. 61407 and 61408 are free before RemainiCapaNoti
		/// at 61409.
		/// </summary>
		public const int SDMemoryCard_Overwrite = 61405;
		public const int SDMemoryCard_Overwrite_Tip = 61406;
		/// <summary>
		/// RemainiCapaNoti is label 61409 with tip 61410. Its five percentage options P50 to P2
		/// take 61411 to 61415.
		/// </summary>
		public const int SDMemoryCard_RemainiCapaNoti = 61409;
		public const int SDMemoryCard_P50 = 61411;
		public const int SDMemoryCard_P20 = 61412;
		public const int SDMemoryCard_P10 = 61413;
		public const int SDMemoryCard_P5 = 61414;
		public const int SDMemoryCard_P2 = 61415;
		public const int SDMemoryCard_RemainiCapaNoti_Tip = 61410;
		public const int SDMemoryCard_SDMemoryCardSecurity = 61416;
		/// <summary>
		/// SDMemoryCard members are declared in a different order from their values. AudioRecording
		/// (61427), Terminal1 (61434) and AdditionalInfo (61522) sit among the 6141x values, so
		/// always refer to them by name.
		/// </summary>
		public const int SDMemoryCard_AudioRecording = 61427;
		public const int SDMemoryCard_Terminal1 = 61434;
		public const int SDMemoryCard_Terminal2 = 61436;
		public const int SDMemoryCard_Terminal3 = 61438;
		public const int SDMemoryCard_CommandAlarm = 61440;
		public const int SDMemoryCard_VMD = 61442;
		public const int SDMemoryCard_SCD = 61444;
		/// <summary>
		/// SDMemoryCard_AdditionalInfo (61522) and SDMemoryCard_ExtSoftwareMode (61537) get their
		/// tips at 61523 and 61538, keeping the L + 1 rule despite the distance from where they are
		/// declared.
		/// </summary>
		public const int SDMemoryCard_AdditionalInfo = 61522;
		public const int SDMemoryCard_ExtSoftwareMode = 61537;
		public const int SDMemoryCard_SDMemoryCardSecurity_Tip = 61417;
		/// <summary>
		/// RecordingFormat is label 61418 with tip 61419. Its popup message takes 61420, declared
		/// near the end of the block.
		/// </summary>
		public const int SDMemoryCard_RecordingFormat = 61418;
		public const int SDMemoryCard_RecordingFormat_Tip = 61419;
		public const int SDMemoryCard_AudioRecording_Tip = 61428;
		/// <summary>
		/// SaveTrigger is label 61429 with tip 61430. Its options are FTPSendError (61425),
		/// AlarmInput (61431), Manual (61432) and ScheduleSave (61433), so one option sits below
		/// the label.
		/// </summary>
		public const int SDMemoryCard_SaveTrigger = 61429;
		public const int SDMemoryCard_FTPSendError = 61425;
		public const int SDMemoryCard_AlarmInput = 61431;
		public const int SDMemoryCard_Manual = 61432;
		public const int SDMemoryCard_ScheduleSave = 61433;
		public const int SDMemoryCard_SaveTrigger_Tip = 61430;
		/// <summary>
		/// Each trigger source has an even label and an odd tip one above it: Terminal1
		/// 61434/61435, Terminal2 61436/61437, Terminal3 61438/61439, CommandAlarm 61440/61441, VMD
		/// 61442/61443 and SCD 61444/61445.
		/// </summary>
		public const int SDMemoryCard_Terminal1_Tip = 61435;
		public const int SDMemoryCard_Terminal2_Tip = 61437;
		public const int SDMemoryCard_Terminal3_Tip = 61439;
		public const int SDMemoryCard_CommandAlarm_Tip = 61441;
		public const int SDMemoryCard_VMD_Tip = 61443;
		public const int SDMemoryCard_SCD_Tip = 61445;
		/// <summary>
		/// ExtSoftWare (61446) through ToSchedule (61451) form an unbroken run of six values right
		/// after the trigger sources.
		/// </summary>
		public const int SDMemoryCard_ExtSoftWare = 61446;
		public const int SDMemoryCard_ExtSoftWareComment = 61447;
		public const int SDMemoryCard_AlarmOutput = 61448;
		public const int SDMemoryCard_ToAlarmSetting = 61449;
		public const int SDMemoryCard_Schedule = 61450;
		public const int SDMemoryCard_ToSchedule = 61451;
		public const int SDMemoryCard_JPEGRecording = 61452;
		/// <summary>
		/// FileName is label 61453 with tip 61454. FileName_Alarm is a separate value at 61469,
		/// between the IntervalNum tip and the 1Pics option.
		/// </summary>
		public const int SDMemoryCard_FileName = 61453;
		public const int SDMemoryCard_FileName_Alarm = 61469;
		public const int SDMemoryCard_FileName_Tip = 61454;
		/// <summary>
		/// IntervalTime is label 61456 with tip 61457. The nine rate options take 61458 to 61466,
		/// and the same eight fractional ones appear in PointDic as decimal text.
		/// </summary>
		public const int SDMemoryCard_IntervalTime = 61456;
		public const int SDMemoryCard_0Point08Fps = 61458;
		public const int SDMemoryCard_0Point1Fps = 61459;
		public const int SDMemoryCard_0Point17Fps = 61460;
		public const int SDMemoryCard_0Point2Fps = 61461;
		public const int SDMemoryCard_0Point28Fps = 61462;
		public const int SDMemoryCard_0Point33Fps = 61463;
		public const int SDMemoryCard_0Point42Fps = 61464;
		public const int SDMemoryCard_0Point5Fps = 61465;
		public const int SDMemoryCard_1Fps = 61466;
		/// <summary>
		/// PreIntervalTime is 61455, one below IntervalTime. Its tip is at 61547, far from the
		/// label.
		/// </summary>
		public const int SDMemoryCard_PreIntervalTime = 61455;
		/// <summary>
		/// IntervalTimePostAlarm is 61545, and its tip IntervalTimePostAlarm_Tip is 61548.
		/// </summary>
		public const int SDMemoryCard_IntervalTimePostAlarm = 61545;
		public const int SDMemoryCard_IntervalTime_Tip = 61457;
		/// <summary>
		/// IntervalNum is label 61467 with tip 61468. The counts 1 to 5 take 61469 + N (1Pics
		/// 61470, 5Pics 61474). 61475 to 61477 are free.
		/// </summary>
		public const int SDMemoryCard_IntervalNum = 61467;
		public const int SDMemoryCard_1Pics = 61470;
		public const int SDMemoryCard_2Pics = 61471;
		public const int SDMemoryCard_3Pics = 61472;
		public const int SDMemoryCard_4Pics = 61473;
		public const int SDMemoryCard_5Pics = 61474;
		public const int SDMemoryCard_IntervalNum_Tip = 61468;
		/// <summary>
		/// IntervalNumPostAlarm is 61546 with tip 61549. The eleven counts from 10Pics to 3000Pics
		/// take 61478 to 61488.
		/// </summary>
		public const int SDMemoryCard_IntervalNumPostAlarm = 61546;
		public const int SDMemoryCard_10Pics = 61478;
		public const int SDMemoryCard_20Pics = 61479;
		public const int SDMemoryCard_30Pics = 61480;
		public const int SDMemoryCard_50Pics = 61481;
		public const int SDMemoryCard_100Pics = 61482;
		public const int SDMemoryCard_200Pics = 61483;
		public const int SDMemoryCard_300Pics = 61484;
		public const int SDMemoryCard_500Pics = 61485;
		public const int SDMemoryCard_1000Pics = 61486;
		public const int SDMemoryCard_2000Pics = 61487;
		public const int SDMemoryCard_3000Pics = 61488;
		public const int SDMemoryCard_PreIntervalTime_Tip = 61547;
		public const int SDMemoryCard_IntervalTimePostAlarm_Tip = 61548;
		public const int SDMemoryCard_IntervalNumPostAlarm_Tip = 61549;
		public const int SDMemoryCard_JPEGRecordManual = 61489;
		public const int SDMemoryCard_StreamRecordAlarm = 61490;
		/// <summary>
		/// PreAlarmRecordDuration is label 61491 with tip 61492. No constant here takes 61493. The
		/// sixteen durations from 1sPre to 120sPre take 61494 to 61509.
		/// </summary>
		public const int SDMemoryCard_PreAlarmRecordDuration = 61491;
		public const int SDMemoryCard_1sPre = 61494;
		public const int SDMemoryCard_2sPre = 61495;
		public const int SDMemoryCard_3sPre = 61496;
		public const int SDMemoryCard_4sPre = 61497;
		public const int SDMemoryCard_5sPre = 61498;
		public const int SDMemoryCard_8sPre = 61499;
		public const int SDMemoryCard_10sPre = 61500;
		public const int SDMemoryCard_15sPre = 61501;
		public const int SDMemoryCard_20sPre = 61502;
		public const int SDMemoryCard_25sPre = 61503;
		public const int SDMemoryCard_30sPre = 61504;
		public const int SDMemoryCard_40sPre = 61505;
		public const int SDMemoryCard_50sPre = 61506;
		public const int SDMemoryCard_60sPre = 61507;
		public const int SDMemoryCard_90sPre = 61508;
		public const int SDMemoryCard_120sPre = 61509;
		public const int SDMemoryCard_PreAlarmRecordDuration_Tip = 61492;
		/// <summary>
		/// PostAlarmRecordDuration is label 61510, with ten durations from 61511 (10sPost) to 61520
		/// (300sPost). Its tip is 61542, not 61511, so this group does not follow the L + 1 rule.
		/// </summary>
		public const int SDMemoryCard_PostAlarmRecordDuration = 61510;
		public const int SDMemoryCard_10sPost = 61511;
		public const int SDMemoryCard_20sPost = 61512;
		public const int SDMemoryCard_30sPost = 61513;
		public const int SDMemoryCard_40sPost = 61514;
		public const int SDMemoryCard_50sPost = 61515;
		public const int SDMemoryCard_60sPost = 61516;
		public const int SDMemoryCard_120sPost = 61517;
		public const int SDMemoryCard_180sPost = 61518;
		public const int SDMemoryCard_240sPost = 61519;
		public const int SDMemoryCard_300sPost = 61520;
		public const int SDMemoryCard_PostAlarmRecordDuration_Tip = 61542;
		public const int SDMemoryCard_AlterationDetection = 61521;
		public const int SDMemoryCard_AdditionalInfo_Tip = 61523;
		public const int SDMemoryCard_GetCertificate = 61524;
		public const int SDMemoryCard_GetCertificate_Tip = 61525;
		/// <summary>
		/// The password-lock group runs 61526 to 61531: label, Password with its tip, then Set,
		/// Remove and Change.
		/// </summary>
		public const int SDMemoryCard_SDMemoryPasswordLock = 61526;
		public const int SDMemoryCard_Password = 61527;
		public const int SDMemoryCard_Password_Tip = 61528;
		public const int SDMemoryCard_Set = 61529;
		public const int SDMemoryCard_Remove = 61530;
		public const int SDMemoryCard_Change = 61531;
		public const int SDMemoryCard_RecordingStream = 61533;
		public const int SDMemoryCard_Mode = 61534;
		public const int SDMemoryCard_MegaPixel = 61535;
		public const int SDMemoryCard_PasswordError = 61536;
		public const int SDMemoryCard_ExtSoftwareMode_Tip = 61538;
		/// <summary>
		/// The popup error values are scattered: 61532, 61539 to 61541 and 61543, with 61544 used
		/// for the 50/60 fps message.
		/// </summary>
		public const int SDMemoryCard_Popup_Stream_On_Err = 61539;
		public const int SDMemoryCard_Popup_Mode_Alarm_Err = 61540;
		public const int SDMemoryCard_Popup_Mode_Cannot_Err = 61541;
		public const int SDMemoryCard_Popup_BandWidth_Err = 61543;
		public const int SDMemoryCard_Popup_Stream_Err = 61532;
		public const int SDMemoryCard_ImgMode_5060Fps_Err = 61544;
		/// <summary>
		/// SDMemoryCard_Popup_Msg_CanNotSetRecordingFormat is 61420. No constant here takes 61421
		/// to 61424.
		/// </summary>
		public const int SDMemoryCard_Popup_Msg_CanNotSetRecordingFormat = 61420;
		/// <summary>
		/// Common_Popup_Msg_BandWidthWarning carries the Common_ prefix but takes 61426 inside the
		/// SDMemoryCard range, next to FTPSendError (61425).
		/// </summary>
		public const int Common_Popup_Msg_BandWidthWarning = 61426;

		/// <summary>
		/// 重畳表示
		/// </summary>
		public const int Overlay_OverlayImage = 61600;
		/// <summary>
		/// Overlay settings follow the label, tip layout from 61601. For example, ImageSelection is
		/// 61603/61604 and Position is 61605/61606.
		/// </summary>
		public const int Overlay_Overlay = 61601;
		public const int Overlay_Overlay_Tip = 61602;
		public const int Overlay_ImageSelection = 61603;
		public const int Overlay_ImageSelection_Tip = 61604;
		public const int Overlay_Position = 61605;
		public const int Overlay_Position_Tip = 61606;
		/// <summary>
		/// X (61607/61608) and Y (61609/61610) are label-tip pairs without option values.
		/// </summary>
		public const int Overlay_X = 61607;
		public const int Overlay_X_Tip = 61608;
		public const int Overlay_Y = 61609;
		public const int Overlay_Y_Tip = 61610;
		public const int Overlay_Permeation = 61611;
		/// <summary>
		/// Overlay_PermeationOff (61614) is declared before Overlay_PermeationOn (61613). The label
		/// is 61611 and the tip 61612, so the options start at 61613.
		/// </summary>
		public const int Overlay_PermeationOff = 61614;
		public const int Overlay_PermeationOn = 61613;
		public const int Overlay_Permeation_Tip = 61612;
		public const int Overlay_PenetratedColor = 61615;
		public const int Overlay_PenetratedColor_Tip = 61616;
		/// <summary>
		/// ColorSelection is 61617. No constant here takes 61618 to 61620. Red, Green and Blue take
		/// 61621 to 61623.
		/// </summary>
		public const int Overlay_ColorSelection = 61617;
		public const int Overlay_Red = 61621;
		public const int Overlay_Green = 61622;
		public const int Overlay_Blue = 61623;
		public const int Overlay_comma = 61624;

		/// <summary>
		/// 画像モード
		/// </summary>
		public const int ImageMode_ImageCaptureMode = 61700;
		/// <summary>
		/// The two JPEG settings share a layout offset by four: JPEG1ImageCapture is 61702 with tip
		/// 61703, and JPEG2ImageCapture is 61706 with tip 61707. The quality values are 61704/61705
		/// and 61708/61709.
		/// </summary>
		public const int ImageMode_JPEG = 61701;
		public const int ImageMode_JPEG1ImageCapture = 61702;
		public const int ImageMode_JPEG2ImageCapture = 61706;
		public const int ImageMode_JPEG1ImageCapture_Tip = 61703;
		public const int ImageMode_JPEG1ImageQuality = 61704;
		public const int ImageMode_JPEG2ImageQuality = 61708;
		public const int ImageMode_JPEG1ImageQuality_Tip = 61705;
		public const int ImageMode_JPEG2ImageCapture_Tip = 61707;
		public const int ImageMode_JPEG2ImageQuality_Tip = 61709;
		/// <summary>
		/// RefreshIntervalJPEG is label 61710 with tip 61711. Its 23 rate options take 61712
		/// (0Point08Fps) to 61734 (30Fps), and the fractional ones appear in PointDic.
		/// </summary>
		public const int ImageMode_RefreshIntervalJPEG = 61710;
		public const int ImageMode_0Point08Fps = 61712;
		public const int ImageMode_0Point1Fps = 61713;
		public const int ImageMode_0Point17Fps = 61714;
		public const int ImageMode_0Point2Fps = 61715;
		public const int ImageMode_0Point28Fps = 61716;
		public const int ImageMode_0Point33Fps = 61717;
		public const int ImageMode_0Point42Fps = 61718;
		public const int ImageMode_0Point5Fps = 61719;
		public const int ImageMode_1Fps = 61720;
		public const int ImageMode_2Fps = 61721;
		public const int ImageMode_2Point1Fps = 61722;
		public const int ImageMode_3Fps = 61723;
		public const int ImageMode_3Point1Fps = 61724;
		public const int ImageMode_4Point2Fps = 61725;
		public const int ImageMode_5Fps = 61726;
		public const int ImageMode_6Fps = 61727;
		public const int ImageMode_8Point3Fps = 61728;
		public const int ImageMode_10Fps = 61729;
		public const int ImageMode_12Fps = 61730;
		public const int ImageMode_12Point5Fps = 61731;
		public const int ImageMode_15Fps = 61732;
		public const int ImageMode_25Fps = 61733;
		public const int ImageMode_30Fps = 61734;
		public const int ImageMode_RefreshIntervalJPEG_Tip = 61711;
		/// <summary>
		/// ImageMode_Title is 61735 and its tip is 61736. The capture-mode values that follow start
		/// at 61737.
		/// </summary>
		public const int ImageMode_Title = 61735;

		/// <summary>
		/// The mode values are not in declaration order. 30 fps variants mostly sit at 61737 to
		/// 61742, 25 fps at 61743 to 61748, and later values such as 61755 to 61797 are spread
		/// through the list. Refer to them by name only.
		/// </summary>
		public const int ImageMode_1Point3M_16_9_30FPS = 61737;
		public const int ImageMode_1Point3M_16_9_60FPS = 61738;
		public const int ImageMode_1Point3M_4_3_30FPS = 61739;
		public const int ImageMode_2M_16_9_30FPS = 61740;
		public const int ImageMode_2M_16_9_60FPS = 61741;
		public const int ImageMode_3M_4_3_15FPS = 61742;
		public const int ImageMode_8M_16_9_30FPS = 61755;
		public const int ImageMode_8M_16_9_15FPS = 61774;
		public const int ImageMode_1Point3M_16_9_25FPS = 61743;
		public const int ImageMode_1Point3M_16_9_50FPS = 61744;
		public const int ImageMode_1Point3M_4_3_25FPS = 61745;
		public const int ImageMode_2M_16_9_25FPS = 61746;
		public const int ImageMode_2M_16_9_50FPS = 61747;
		/// <summary>
		/// ImageMode_3M_4_3_12_5FPS (61748) is one of the seven ImageMode identifiers whose name
		/// ends in 12_5FPS. All seven map to "12.5" in PointDic.
		/// </summary>
		public const int ImageMode_3M_4_3_12_5FPS = 61748;
		public const int ImageMode_5M_16_9_30FPS = 61756;
		public const int ImageMode_5M_4_3_30FPS = 61794;
		public const int ImageMode_8M_16_9_12_5FPS = 61775;
		public const int ImageMode_5M_16_9_25FPS = 61757;
		public const int ImageMode_5M_4_3_25FPS = 61795;
		public const int ImageMode_8M_16_9_25FPS = 61758;
		public const int ImageMode_4M_16_9_30FPS = 61786;
		public const int ImageMode_4M_16_9_25FPS = 61787;
		/// <summary>
		/// The 8M Panorama and Quad variants take 61776 to 61779, right after the plain 8M values
		/// at 61774 and 61775.
		/// </summary>
		public const int ImageMode_8M_16_9_15FPS_Panorama = 61776;
		public const int ImageMode_8M_16_9_12_5FPS_Panorama = 61777;
		public const int ImageMode_8M_16_9_15FPS_Quad = 61778;
		public const int ImageMode_8M_16_9_12_5FPS_Quad = 61779;
		public const int ImageMode_6M_16_9_15FPS = 61780;
		public const int ImageMode_6M_16_9_12_5FPS = 61781;
		public const int ImageMode_6M_16_9_15FPS_Panorama = 61782;
		public const int ImageMode_6M_16_9_12_5FPS_Panorama = 61783;
		public const int ImageMode_6M_16_9_15FPS_Quad = 61784;
		public const int ImageMode_6M_16_9_12_5FPS_Quad = 61785;
		/// <summary>
		/// The 4M Panorama and Quad variants take 61788 to 61791, two above the plain 4M values at
		/// 61786 and 61787.
		/// </summary>
		public const int ImageMode_4M_16_9_30FPS_Panorama = 61788;
		public const int ImageMode_4M_16_9_25FPS_Panorama = 61789;
		public const int ImageMode_4M_16_9_30FPS_Quad = 61790;
		public const int ImageMode_4M_16_9_25FPS_Quad = 61791;
		public const int ImageMode_6M_16_9_30FPS = 61796;
		public const int ImageMode_6M_16_9_25FPS = 61797;
		public const int ImageMode_Title_Tip = 61736;

		/// <summary>
		/// The mounting and layout values take 61759 to 61770, but the first three declared (61762
		/// to 61764) are not the lowest. CeilingAndWall, Ceiling and Wall hold 61759 to 61761.
		/// </summary>
		public const int ImageMode_CeilingAndWall_FishEye = 61762;
		public const int ImageMode_Ceiling_Double_Panorama = 61763;
		public const int ImageMode_CeilingOrWall_4_PTZ = 61764;
		public const int ImageMode_CeilingOrWall_1_PTZ = 61765;
		public const int ImageMode_Ceiling_FishEye_Double_Panorama = 61766;
		public const int ImageMode_Ceiling_FishEye_4_PTZ = 61767;
		public const int ImageMode_Ceiling_4_Stream = 61768;
		public const int ImageMode_Wall_Panorama = 61769;
		public const int ImageMode_Wall_FishEye_Panorama = 61770;
		public const int ImageMode_CeilingAndWall = 61759;
		public const int ImageMode_Ceiling = 61760;
		public const int ImageMode_Wall = 61761;
		/// <summary>
		/// ImageMode_FPS and the two 360Degree values take 61771 to 61773, right after the layout
		/// values.
		/// </summary>
		public const int ImageMode_FPS = 61771;
		public const int ImageMode_25FPS_360Degree = 61772;
		public const int ImageMode_30FPS_360Degree = 61773;
		/// <summary>
		/// ImageMode_Multi_ImageMode_Fps_Info is 61793, between the 4M Quad values (61791) and
		/// ImageMode_5M_4_3_30FPS (61794).
		/// </summary>
		public const int ImageMode_Multi_ImageMode_Fps_Info = 61793;

		/// <summary>
		/// ストリーム
		/// </summary>
		public const int Stream_StreamTitle = 61800;
		/// <summary>
		/// Stream identifiers are not ordered by value. Stream_mode (61935) and Stream_PicSkip
		/// (61896) are declared between StreamTransmission (61801) and its tip (61802).
		/// </summary>
		public const int Stream_StreamTransmission = 61801;
		public const int Stream_mode = 61935;
		public const int Stream_PicSkip = 61896;
		public const int Stream_StreamTransmission_Tip = 61802;
		/// <summary>
		/// StreamEncodingFormat is label 61803 with tip 61804. H264 and H265 are its options at
		/// 61805 and 61806.
		/// </summary>
		public const int Stream_StreamEncodingFormat = 61803;
		public const int Stream_H264 = 61805;
		public const int Stream_H265 = 61806;
		public const int Stream_StreamEncodingFormat_Tip = 61804;
		public const int Stream_mode_Tip = 61936;
		public const int Stream_ImageCaptSize_Tip = 61807;
		/// <summary>
		/// The image sizes are declared roughly from the largest name to the smallest, while their
		/// values alternate between the 61808–61815 run and the 61937–61959 run. Only the name
		/// identifies a size.
		/// </summary>
		public const int Stream_ImgSize3840 = 61945;
		public const int Stream_ImgSize3328 = 61957;
		public const int Stream_ImgSize3072_2304 = 61958;
		public const int Stream_ImgSize3072_1728 = 61946;
		public const int Stream_ImgSize2992 = 61937;
		public const int Stream_ImgSize2688 = 61956;
		public const int Stream_ImgSize2560_1920 = 61938;
		public const int Stream_ImgSize2560 = 61947;
		public const int Stream_ImgSize2192 = 61939;
		public const int Stream_ImgSize2048 = 61808;
		public const int Stream_ImgSize1920 = 61809;
		public const int Stream_ImgSize1600 = 61940;
		public const int Stream_ImgSize1280_1280 = 61941;
		public const int Stream_ImgSize1280_960 = 61810;
		public const int Stream_ImgSize1280_720 = 61811;
		public const int Stream_ImgSize800 = 61942;
		public const int Stream_ImgSize640_640 = 61943;
		public const int Stream_ImgSizeVGA = 61812;
		public const int Stream_ImgSize640 = 61813;
		public const int Stream_ImgSize400_300 = 61959;
		public const int Stream_ImgSize320_320 = 61944;
		public const int Stream_ImgSizeQVGA = 61814;
		public const int Stream_ImgSize320 = 61815;
		/// <summary>
		/// TransmissionPriority is label 61816 with tip 61817. Its four options take 61818 to
		/// 61821.
		/// </summary>
		public const int Stream_TransmissionPriority = 61816;
		public const int Stream_ConstantBitRate = 61818;
		public const int Stream_VBR = 61819;
		public const int Stream_FrameRate = 61820;
		public const int Stream_BestEffort = 61821;
		public const int Stream_TransmissionPriority_Tip = 61817;
		/// <summary>
		/// FrameRate2 is label 61822 with tip 61823. Its seventeen rates take 61824 (1Fps) to 61840
		/// (60Fps). The four with a decimal point also appear in PointDic.
		/// </summary>
		public const int Stream_FrameRate2 = 61822;
		public const int Stream_1Fps = 61824;
		public const int Stream_3Fps = 61825;
		public const int Stream_3Pnt1Fps = 61826;
		public const int Stream_4Pnt2Fps = 61827;
		public const int Stream_5Fps = 61828;
		public const int Stream_6Pnt25Fps = 61829;
		public const int Stream_7Pnt5Fps = 61830;
		public const int Stream_8Pnt3Fps = 61831;
		public const int Stream_10Fps = 61832;
		public const int Stream_12Fps = 61833;
		public const int Stream_12Pnt5Fps = 61834;
		public const int Stream_15Fps = 61835;
		public const int Stream_20Fps = 61836;
		public const int Stream_25Fps = 61837;
		public const int Stream_30Fps = 61838;
		public const int Stream_50Fps = 61839;
		public const int Stream_60Fps = 61840;
		public const int Stream_FrameRate2_Tip = 61823;
		/// <summary>
		/// MaxBitRate is label 61841 with tip 61842. Its 31 rates take 61843 (64kbps) to 61873, and
		/// Stream_Free follows at 61874.
		/// </summary>
		public const int Stream_MaxBitRate = 61841;
		public const int Stream_64kbps = 61843;
		public const int Stream_128kbps = 61844;
		public const int Stream_256kbps = 61845;
		public const int Stream_384kbps = 61846;
		public const int Stream_512kbps = 61847;
		public const int Stream_768kbps = 61848;
		public const int Stream_1024kbps = 61849;
		public const int Stream_1536kbps = 61850;
		public const int Stream_2048kbps = 61851;
		public const int Stream_3072kbps = 61852;
		public const int Stream_4096kbps = 61853;
		public const int Stream_5120kbps = 61854;
		public const int Stream_6144kbps = 61855;
		public const int Stream_7168kbps = 61856;
		public const int Stream_8192kbps = 61857;
		public const int Stream_9126kbps = 61858;
		public const int Stream_10240kbps = 61859;
		public const int Stream_11264kbps = 61860;
		public const int Stream_12288kbps = 61861;
		public const int Stream_13312kbps = 61862;
		public const int Stream_14336kbps = 61863;
		public const int Stream_15360kbps = 61864;
		public const int Stream_16384kbps = 61865;
		public const int Stream_17408kbps = 61866;
		public const int Stream_18432kbps = 61867;
		public const int Stream_19456kbps = 61868;
		public const int Stream_20480kbps = 61869;
		public const int Stream_21504kbps = 61870;
		public const int Stream_22528kbps = 61871;
		public const int Stream_23552kbps = 61872;
		public const int Stream_24576kbps = 61873;
		public const int Stream_Free = 61874;
		public const int Stream_MaxBitRate_Tip = 61842;
		/// <summary>
		/// Stream_Kbps (61875) and its tip (61876) come right after Stream_Free.
		/// </summary>
		public const int Stream_Kbps = 61875;
		public const int Stream_Kbps_Tip = 61876;
		/// <summary>
		/// ImageQuality is label 61877 with tip 61878. Its options take 61879 to 61891: three named
		/// priorities, then ten numbered levels from 0SuperFine to 9Low.
		/// </summary>
		public const int Stream_ImageQuality = 61877;
		public const int Stream_LowMotionPriority = 61879;
		public const int Stream_Normal = 61880;
		public const int Stream_FineImageQualityPriority = 61881;
		public const int Stream_0SuperFine = 61882;
		public const int Stream_ImageQuality1Fine = 61883;
		public const int Stream_ImageQuality2 = 61884;
		public const int Stream_ImageQuality3 = 61885;
		public const int Stream_ImageQuality4 = 61886;
		public const int Stream_ImageQuality5Normal = 61887;
		public const int Stream_ImageQuality6 = 61888;
		public const int Stream_ImageQuality7 = 61889;
		public const int Stream_ImageQuality8 = 61890;
		public const int Stream_ImageQuality9Low = 61891;
		public const int Stream_ImageQuality_Tip = 61878;
		/// <summary>
		/// Viqs is label 61892 with tip 61893. ViqsHigh and ViqsLow are options 61894 and 61895.
		/// </summary>
		public const int Stream_Viqs = 61892;
		public const int Stream_ViqsHigh = 61894;
		public const int Stream_ViqsLow = 61895;
		public const int Stream_Viqs_Tip = 61893;
		/// <summary>
		/// SmartFacialCoding is a late addition at 61952 with tip 61953 and options 61954 and
		/// 61955. It keeps the label, tip, options layout.
		/// </summary>
		public const int Stream_SmartFacialCoding = 61952;
		public const int Stream_SmartFacialCoding_Viqs = 61954;
		public const int Stream_SmartFacialCoding_On = 61955;
		public const int Stream_SmartFacialCoding_Tip = 61953;
		public const int Stream_PicSkip_Tip = 61897;
		/// <summary>
		/// Gop is label 61898 with tip 61899 and options 61900 to 61903. Each _AI option is its
		/// plain counterpart + 48: GopOnLow 61900 becomes GopOnLow_AI 61948, and GopOnFrameRate
		/// 61903 becomes 61951.
		/// </summary>
		public const int Stream_Gop = 61898;
		public const int Stream_GopOnLow = 61900;
		public const int Stream_GopOnMid = 61901;
		public const int Stream_GopOnAdvanced = 61902;
		public const int Stream_GopOnFrameRate = 61903;
		public const int Stream_GopOnLow_AI = 61948;
		public const int Stream_GopOnMid_AI = 61949;
		public const int Stream_GopOnAdvanced_AI = 61950;
		public const int Stream_GopOnFrameRate_AI = 61951;
		public const int Stream_Gop_Tip = 61899;
		/// <summary>
		/// RefreshInterval is label 61904 with tip 61905. Its nine options take 61906 to 61914, and
		/// the four sub-second ones appear in PointDic.
		/// </summary>
		public const int Stream_RefreshInterval = 61904;
		public const int Stream_RefreshInterval0Pnt2s = 61906;
		public const int Stream_RefreshInterval0Pnt25s = 61907;
		public const int Stream_RefreshInterval0Pnt33s = 61908;
		public const int Stream_RefreshInterval0Pnt5s = 61909;
		public const int Stream_RefreshInterval1s = 61910;
		public const int Stream_RefreshInterval2s = 61911;
		public const int Stream_RefreshInterval3s = 61912;
		public const int Stream_RefreshInterval4s = 61913;
		public const int Stream_RefreshInterval5s = 61914;
		public const int Stream_RefreshInterval_Tip = 61905;
		/// <summary>
		/// TransmissionType is label 61915 with tip 61916. Its options UnicastPortAUTO,
		/// UnicastPortMANUAL and Multicast take 61917 to 61919.
		/// </summary>
		public const int Stream_TransmissionType = 61915;
		public const int Stream_UnicastPortAUTO = 61917;
		public const int Stream_UnicastPortMANUAL = 61918;
		public const int Stream_Multicast = 61919;
		public const int Stream_TransmissionType_Tip = 61916;
		/// <summary>
		/// The four port and address settings take 61920 to 61929 as label-tip pairs, each label
		/// even and its tip one above.
		/// </summary>
		public const int Stream_UnicastPort1Image = 61920;
		public const int Stream_UnicastPort1Image_Tip = 61921;
		public const int Stream_UnicastPort2Audio = 61922;
		public const int Stream_UnicastPort2Audio_Tip = 61923;
		public const int Stream_MulticastAddr = 61924;
		public const int Stream_MulticastAddr_Tip = 61925;
		public const int Stream_MulticastPort = 61926;
		public const int Stream_MulticastPort_Tip = 61927;
		public const int Stream_MulticastTTLHOPLimit = 61928;
		public const int Stream_MulticastTTLHOPLimit_Tip = 61929;
		/// <summary>
		/// StreamAndRecording1 to 4 take 61929 + N. 61934 is free, just below Stream_mode at 61935.
		/// </summary>
		public const int Stream_StreamAndRecording1 = 61930;
		public const int Stream_StreamAndRecording2 = 61931;
		public const int Stream_StreamAndRecording3 = 61932;
		public const int Stream_StreamAndRecording4 = 61933;

		/// <summary>
		/// 映像品質
		/// </summary>
		public const int ImageQuality_SceneSelection = 62000;
		/// <summary>
		/// Scene labels take 62000 onward, but their tips sit in a separate run from 62187 to
		/// 62194, declared next to each label rather than in value order.
		/// </summary>
		public const int ImageQuality_SceneAdjust = 62001;
		public const int ImageQuality_SceneTarget = 62002;
		/// <summary>
		/// SceneTarget_Tip is 62187, the first of the scene tips. Each later scene label with a tip
		/// adds one: ScenePlace_Tip is 62188 and SceneShootingDirection_Tip is 62194.
		/// </summary>
		public const int ImageQuality_SceneTarget_Tip = 62187;
		public const int ImageQuality_SceneHuman = 62003;
		public const int ImageQuality_SceneCar = 62004;
		public const int ImageQuality_ScenePlace = 62005;
		public const int ImageQuality_ScenePlace_Tip = 62188;
		public const int ImageQuality_SceneIndoor50Hz = 62006;
		public const int ImageQuality_SceneIndoor60Hz = 62007;
		public const int ImageQuality_SceneOutdoor = 62008;
		public const int ImageQuality_SceneExhibitionMode = 62009;
		public const int ImageQuality_SceneExhibitionMode_Tip = 62189;
		public const int ImageQuality_SceneFieldAdjustmentMode = 62010;
		public const int ImageQuality_SceneImageQuality = 62011;
		public const int ImageQuality_SceneImageQuality_Tip = 62190;
		public const int ImageQuality_SceneContrast = 62012;
		public const int ImageQuality_SceneContrast_Tip = 62191;
		public const int ImageQuality_SceneIRConditions = 62013;
		public const int ImageQuality_SceneIRConditions_Tip = 62192;
		public const int ImageQuality_SceneBuiltInIR = 62014;
		public const int ImageQuality_SceneExternalIR = 62015;
		public const int ImageQuality_SceneNoIR = 62016;
		public const int ImageQuality_SceneAssumedSpeed = 62017;
		public const int ImageQuality_SceneAssumedSpeed_Tip = 62193;
		public const int ImageQuality_SceneAbout50To120km = 62018;
		public const int ImageQuality_SceneLessThan50km = 62019;
		public const int ImageQuality_SceneShootingDirection = 62020;
		public const int ImageQuality_SceneShootingDirection_Tip = 62194;
		public const int ImageQuality_SceneTakenFromTheFront = 62021;
		public const int ImageQuality_SceneTakenBehind = 62022;
		public const int ImageQuality_BasicAdjust = 62023;
		/// <summary>
		/// The basic adjustments from Brightness to DNR are label-tip pairs from 62024 to 62033,
		/// each label even with its tip one above.
		/// </summary>
		public const int ImageQuality_Brightness = 62024;
		public const int ImageQuality_Brightness_Tip = 62025;
		public const int ImageQuality_MaximumGain = 62026;
		public const int ImageQuality_MaximumGain_Tip = 62027;
		public const int ImageQuality_ChromaGainLevel = 62028;
		public const int ImageQuality_ChromaGainLevel_Tip = 62029;
		public const int ImageQuality_SharpnessLevel = 62030;
		public const int ImageQuality_SharpnessLevel_Tip = 62031;
		public const int ImageQuality_DNR = 62032;
		public const int ImageQuality_DNR_Tip = 62033;
		/// <summary>
		/// SuperDynamicSD is 62034 with tip 62035. The three identifiers declared after it (62133,
		/// 62146, 62163) are label values of later groups whose own tips are 62134, 62147 and
		/// 62164.
		/// </summary>
		public const int ImageQuality_SuperDynamicSD = 62034;
		public const int ImageQuality_IRLightOverexposure = 62133;
		public const int ImageQuality_IntelligentAuto = 62146;
		public const int ImageQuality_FogCompensation = 62163;
		public const int ImageQuality_SuperDynamicSD_Tip = 62035;
		public const int ImageQuality_Level = 62036;
		public const int ImageQuality_Level_Tip = 62037;
		/// <summary>
		/// BLCHLC is label 62038 with tip 62039. Backlight and Highlight are options 62040 and
		/// 62041. The BLC and HLC level pairs follow at 62042 to 62045.
		/// </summary>
		public const int ImageQuality_BLCHLC = 62038;
		public const int ImageQuality_Backlight = 62040;
		public const int ImageQuality_Highlight = 62041;
		public const int ImageQuality_BLCHLC_Tip = 62039;
		public const int ImageQuality_BLClevel = 62042;
		public const int ImageQuality_BLClevel_Tip = 62043;
		public const int ImageQuality_HLClevel = 62044;
		public const int ImageQuality_HLClevel_Tip = 62045;
		/// <summary>
		/// MaskArea has a label (62046) and a tip (62047). On, Off and MaskAreaSetting follow at
		/// 62048 to 62050.
		/// </summary>
		public const int ImageQuality_MaskArea = 62046;
		public const int ImageQuality_MaskArea_Tip = 62047;
		public const int ImageQuality_On = 62048;
		public const int ImageQuality_Off = 62049;
		public const int ImageQuality_MaskAreaSetting = 62050;
		/// <summary>
		/// LightControlMode is label 62051 with tip 62052 and options 62053 to 62057. FixShutter
		/// (62057) is both the last option and the label whose tip is 62059. No constant here takes
		/// 62058.
		/// </summary>
		public const int ImageQuality_LightControlMode = 62051;
		public const int ImageQuality_OutdoorScene = 62053;
		public const int ImageQuality_IndoorScene50Hz = 62054;
		public const int ImageQuality_IndoorScene60Hz = 62055;
		public const int ImageQuality_ELC = 62056;
		public const int ImageQuality_FixShutter = 62057;
		public const int ImageQuality_LightControlMode_Tip = 62052;
		public const int ImageQuality_FixShutter_Tip = 62059;
		/// <summary>
		/// The sixteen fixed shutter values take 62060 to 62075. Declaration order, not numeric
		/// size, gives the value.
		/// </summary>
		public const int ImageQuality_1_25fix = 62060;
		public const int ImageQuality_1_30fix = 62061;
		public const int ImageQuality_3_100fix = 62062;
		public const int ImageQuality_3_120fix = 62063;
		public const int ImageQuality_2_100fix = 62064;
		public const int ImageQuality_2_120fix = 62065;
		public const int ImageQuality_1_100fix = 62066;
		public const int ImageQuality_1_120fix = 62067;
		public const int ImageQuality_1_250fix = 62068;
		public const int ImageQuality_1_500fix = 62069;
		public const int ImageQuality_1_1000fix = 62070;
		public const int ImageQuality_1_2000fix = 62071;
		public const int ImageQuality_1_4000fix = 62072;
		public const int ImageQuality_1_10000fix = 62073;
		public const int ImageQuality_1_50fix = 62074;
		public const int ImageQuality_1_60fix = 62075;
		/// <summary>
		/// MaximumShutter is label 62076 with tip 62077. Its 29 options take 62078 (Max1_10000s) to
		/// 62106 (Max16_30s).
		/// </summary>
		public const int ImageQuality_MaximumShutter = 62076;
		public const int ImageQuality_Max1_10000s = 62078;
		public const int ImageQuality_Max1_4000s = 62079;
		public const int ImageQuality_Max1_2000s = 62080;
		public const int ImageQuality_Max1_1000s = 62081;
		public const int ImageQuality_Max1_500s = 62082;
		public const int ImageQuality_Max1_250s = 62083;
		public const int ImageQuality_Max1_120s = 62084;
		public const int ImageQuality_Max1_100s = 62085;
		public const int ImageQuality_Max2_120s = 62086;
		public const int ImageQuality_Max2_100s = 62087;
		public const int ImageQuality_Max3_120s = 62088;
		public const int ImageQuality_Max3_100s = 62089;
		public const int ImageQuality_Max1_30s = 62090;
		public const int ImageQuality_Max1_15s = 62091;
		/// <summary>
		/// ImageQuality_Max1_7point5s (62092) is the only MaximumShutter option in PointDic, where
		/// it maps to "7.5".
		/// </summary>
		public const int ImageQuality_Max1_7point5s = 62092;
		public const int ImageQuality_Max1_5s = 62093;
		public const int ImageQuality_Max1_3s = 62094;
		public const int ImageQuality_Max1_50s = 62095;
		public const int ImageQuality_Max1_25s = 62096;
		public const int ImageQuality_Max2_25s = 62097;
		public const int ImageQuality_Max4_25s = 62098;
		public const int ImageQuality_Max6_25s = 62099;
		public const int ImageQuality_Max10_25s = 62100;
		public const int ImageQuality_Max16_25s = 62101;
		public const int ImageQuality_Max2_30s = 62102;
		public const int ImageQuality_Max4_30s = 62103;
		public const int ImageQuality_Max6_30s = 62104;
		public const int ImageQuality_Max10_30s = 62105;
		public const int ImageQuality_Max16_30s = 62106;
		public const int ImageQuality_MaximumShutter_Tip = 62077;
		public const int ImageQuality_LightControlSpeed = 62107;
		public const int ImageQuality_LightControlSpeed_Tip = 62108;
		/// <summary>
		/// DayAndNightIR is label 62109 with tip 62110. SimpleBlackWhiteMode takes 62111, and the
		/// options run 62112 to 62119. DayAndNightIRSimple_Tip is 62196 and maps to "1.0" in
		/// PointDic.
		/// </summary>
		public const int ImageQuality_DayAndNightIR = 62109;
		public const int ImageQuality_OnIRLightOff = 62112;
		public const int ImageQuality_OnIRLightOn = 62113;
		public const int ImageQuality_Auto = 62114;
		public const int ImageQuality_Auto1Normal = 62115;
		public const int ImageQuality_AutoIRLightOff = 62116;
		public const int ImageQuality_Auto2IRLight = 62117;
		public const int ImageQuality_AutoIRLightOn = 62118;
		public const int ImageQuality_Auto3SCC = 62119;
		public const int ImageQuality_DayAndNightIR_Tip = 62110;
		public const int ImageQuality_DayAndNightIRSimple_Tip = 62196;
		public const int ImageQuality_SimpleBlackWhiteMode = 62111;
		/// <summary>
		/// The BlackWhite level and Fog level labels (62197 and 62198) get tips at 62199 and 62200.
		/// Those four values sit just above the scene tips.
		/// </summary>
		public const int ImageQuality_Level_BlackWhite = 62197;
		public const int ImageQuality_Level_BlackWhite_Tip = 62199;
		/// <summary>
		/// High (62130), Middle (62131) and Low (62132) are consecutive, but Middle is declared
		/// with the ILightIrradiate items.
		/// </summary>
		public const int ImageQuality_High = 62130;
		public const int ImageQuality_Low = 62132;
		/// <summary>
		/// DwellTime is label 62120 with tip 62121. Its four options take 62122 to 62125.
		/// </summary>
		public const int ImageQuality_DwellTime = 62120;
		public const int ImageQuality_2s = 62122;
		public const int ImageQuality_10s = 62123;
		public const int ImageQuality_30s = 62124;
		public const int ImageQuality_1min = 62125;
		public const int ImageQuality_DwellTime_Tip = 62121;
		public const int ImageQuality_IRLight = 62126;
		public const int ImageQuality_IRLight_Tip = 62127;
		public const int ImageQuality_ILightIrradiate = 62128;
		public const int ImageQuality_Middle = 62131;
		public const int ImageQuality_ILightIrradiate_Tip = 62129;
		public const int ImageQuality_IRLightOverexposure_Tip = 62134;
		/// <summary>
		/// WhiteBalance is label 62135 with tip 62136. AWC, ATW1 and ATW2 take 62137 to 62139.
		/// </summary>
		public const int ImageQuality_WhiteBalance = 62135;
		public const int ImageQuality_AWC = 62137;
		public const int ImageQuality_ATW1 = 62138;
		public const int ImageQuality_ATW2 = 62139;
		public const int ImageQuality_WhiteBalance_Tip = 62136;
		/// <summary>
		/// RedGain (62140/62141), BlueGain (62142/62143) and AdjustmentSpeed (62144/62145) are
		/// consecutive label-tip pairs.
		/// </summary>
		public const int ImageQuality_RedGain = 62140;
		public const int ImageQuality_RedGain_Tip = 62141;
		public const int ImageQuality_BlueGain = 62142;
		public const int ImageQuality_BlueGain_Tip = 62143;
		public const int ImageQuality_AdjustmentSpeed = 62144;
		public const int ImageQuality_AdjustmentSpeed_Tip = 62145;
		public const int ImageQuality_IntelligentAuto_Tip = 62147;
		/// <summary>
		/// FacePriorityLevel through DetailedSetting are label-tip pairs from 62148 to 62153.
		/// </summary>
		public const int ImageQuality_FacePriorityLevel = 62148;
		public const int ImageQuality_FacePriorityLevel_Tip = 62149;
		public const int ImageQuality_MotionPriorityLevel = 62150;
		public const int ImageQuality_MotionPriorityLevel_Tip = 62151;
		public const int ImageQuality_DetailedSetting = 62152;
		public const int ImageQuality_DetailedSetting_Tip = 62153;
		/// <summary>
		/// AutoContrastAdjust is label 62154 with tip 62155. OffManual is option 62156, before the
		/// ContrastLevel pair at 62157/62158.
		/// </summary>
		public const int ImageQuality_AutoContrastAdjust = 62154;
		public const int ImageQuality_OffManual = 62156;
		public const int ImageQuality_AutoContrastAdjust_Tip = 62155;
		public const int ImageQuality_ContrastLevel = 62157;
		public const int ImageQuality_ContrastLevel_Tip = 62158;
		public const int ImageQuality_AdaptiveBlackStretch = 62159;
		public const int ImageQuality_AdaptiveBlackStretch_Tip = 62160;
		public const int ImageQuality_AdaptiveHighlightStretch = 62161;
		public const int ImageQuality_AdaptiveHighlightStretch_Tip = 62162;
		public const int ImageQuality_FogCompensation_Tip = 62164;
		public const int ImageQuality_Level_Fog = 62198;
		public const int ImageQuality_Level_Fog_Tip = 62200;
		public const int ImageQuality_PedestalLevel = 62165;
		public const int ImageQuality_PedestalLevel_Tip = 62166;
		/// <summary>
		/// SceneFile_Tip is 62168. No constant here takes 62167. The next values are
		/// SceneFileIsNotApplied (62169) and Scene1 to Scene4 (62170 to 62173).
		/// </summary>
		public const int ImageQuality_SceneFile_Tip = 62168;
		public const int ImageQuality_SceneFileIsNotApplied = 62169;
		public const int ImageQuality_Scene1 = 62170;
		public const int ImageQuality_Scene2 = 62171;
		public const int ImageQuality_Scene3 = 62172;
		public const int ImageQuality_Scene4 = 62173;
		/// <summary>
		/// SceneFile_Read (62175), SceneNumber (62177), SceneRegistration (62174) and SceneLogin
		/// (62176) are declared out of value order. SceneNumber_Tip is 62178.
		/// </summary>
		public const int ImageQuality_SceneFile_Read = 62175;
		public const int ImageQuality_SceneNumber = 62177;
		public const int ImageQuality_SceneRegistration = 62174;
		public const int ImageQuality_SceneLogin = 62176;
		public const int ImageQuality_SceneNumber_Tip = 62178;
		public const int ImageQuality_SceneFileTitle = 62179;
		public const int ImageQuality_SceneFileTitle_Tip = 62180;
		public const int ImageQuality_SaveThumbnailMessage = 62181;
		public const int ImageQuality_RestoreThumbnailMessage = 62182;
		/// <summary>
		/// The three ImageQuality popups take 62184 to 62186. ImageModeChanged is 62195, after the
		/// scene tips.
		/// </summary>
		public const int ImageQuality_Popup_ImageFailed = 62184;
		public const int ImageQuality_Popup_EncryptFailed = 62185;
		public const int ImageQuality_Popup_SettingFailed = 62186;
		public const int ImageQuality_Popup_ImageModeChanged = 62195;
		/// <summary>
		/// The Grid and Graph select tips (62201 and 62202) and ImageQuality_16X12 (62203) follow
		/// the fog tip at 62200.
		/// </summary>
		public const int ImageQuality_GridSelectMode_Tip = 62201;
		public const int ImageQuality_GraphSelectMode_Tip = 62202;
		public const int ImageQuality_16X12 = 62203;
		/// <summary>
		/// ImageQuality_CannotRestore_30_25_15_12_5 (62204) maps to "12.5" in PointDic. The
		/// Quad/Panorama variant at 62205 does not appear there.
		/// </summary>
		public const int ImageQuality_CannotRestore_30_25_15_12_5 = 62204;
		public const int ImageQuality_CannotRestore_Quad_Panorama = 62205;

		/// <summary>
		/// ズーム・フォーカス調整
		/// </summary>
		public const int ZoomFocusAdjust_ZoomRatioDesignation = 62300;
		/// <summary>
		/// ZoomFocusAdjust labels start at 62300, but several tips are far from their labels.
		/// ManuaZoomAdjustment is 62302 with its tip at 62324, and ManualFocusAdjustment is 62303
		/// with its tip at 62325.
		/// </summary>
		public const int ZoomFocusAdjust_ZoomRatioDesignation_Tip = 62301;
		public const int ZoomFocusAdjust_ManuaZoomAdjustment = 62302;
		public const int ZoomFocusAdjust_ManuaZoomAdjustment_Tip = 62324;
		public const int ZoomFocusAdjust_ManualFocusAdjustment = 62303;
		public const int ZoomFocusAdjust_ManualFocusAdjustment_Tip = 62325;
		public const int ZoomFocusAdjust_FocusAreaSetting = 62304;
		/// <summary>
		/// Near, Far and Reset take 62306 to 62308. Display and NoDisplay follow at 62309 and
		/// 62310.
		/// </summary>
		public const int ZoomFocusAdjust_Near = 62306;
		public const int ZoomFocusAdjust_Far = 62307;
		public const int ZoomFocusAdjust_Reset = 62308;
		public const int ZoomFocusAdjust_Display = 62309;
		public const int ZoomFocusAdjust_NoDisplay = 62310;
		/// <summary>
		/// AdjustingMethod is label 62313 with tip 62314. Auto, Preset and Fix take 62315 to 62317.
		/// </summary>
		public const int ZoomFocusAdjust_AdjustingMethod = 62313;
		public const int ZoomFocusAdjust_AdjustingMethod_Tip = 62314;
		public const int ZoomFocusAdjust_Auto = 62315;
		public const int ZoomFocusAdjust_Preset = 62316;
		public const int ZoomFocusAdjust_Fix = 62317;
		public const int ZoomFocusAdjust_OpticalZoom = 62318;
		public const int ZoomFocusAdjust_EXOpticalZoom = 62319;
		public const int ZoomFocusAdjust_AutoFocusSpecifyArea = 62320;
		public const int ZoomFocusAdjust_AutoFocusSpecifyArea_Tip = 62326;
		public const int ZoomFocusAdjust_ReadZoom = 62328;
		public const int ZoomFocusAdjust_OpticalZoom_Tip = 62329;
		public const int ZoomFocusAdjust_EXOpticalZoom_Tip = 62330;
		/// <summary>
		/// The PostResult values take leftover slots in this block: 62305, 62311, 62312, 62331 and
		/// 62332.
		/// </summary>
		public const int ZoomFocusAdjust_PostResult_AbsTimes = 62305;
		public const int ZoomFocusAdjust_PostResult_AutoFocusRectangle = 62311;
		public const int ZoomFocusAdjust_PostResult_AutoFocus = 62312;
		public const int ZoomFocusAdjust_PostResult_Start = 62331;
		public const int ZoomFocusAdjust_PostResult_Stop = 62332;
		/// <summary>
		/// ZoomFocusAdjust_PanoramaOrQuadError is 62334, between PostResult_Stop (62332) and
		/// ZoomFocusAdjust_EXZoom_Tip (62335).
		/// </summary>
		public const int ZoomFocusAdjust_PanoramaOrQuadError = 62334;

		/// <summary>
		/// The EX zoom identifiers are split across 62321 to 62336 and declared in their own small
		/// group. EXZoomFocusAdjust_EXOpticalZoom_Tip (62327) and ZoomFocusAdjust_EXOpticalZoom_Tip
		/// (62330) are different values.
		/// </summary>
		public const int EXOpticalZoom_Description = 62322;
		public const int EXOpticalZoom_BackFocusSetting = 62323;
		public const int EXZoomFocusAdjust_EXOpticalZoom_Tip = 62327;
		public const int ZoomFocusAdjust_Adjuest = 62321;
		public const int ZoomFocusAdjust_EXOpticalZoom_Adjust = 62333;
		public const int ZoomFocusAdjust_EXZoom_Tip = 62335;
		public const int ZoomFocusAdjust_EXZoom_Adjust = 62336;


		/// <summary>
		/// プライバシーゾーン
		/// </summary>
		public const int PrivacyZone_PrivacyZone = 62400;
		/// <summary>
		/// PrivacyZone_Status_Tip (62402) is declared before PrivacyZone_Delete (62401). The two
		/// multi-view errors follow at 62403 and 62404.
		/// </summary>
		public const int PrivacyZone_Status_Tip = 62402;
		public const int PrivacyZone_Delete = 62401;
		public const int PrivacyZone_Multi_PanoramaError = 62403;
		public const int PrivacyZone_Multi_QuadError = 62404;

		/// <summary>
		/// 可変画質圧縮
		/// </summary>
		public const int VIQS_VIQSTitle = 62450;
		/// <summary>
		/// VIQS_Status_Tip is 62474, the highest VIQS value, although it is declared second.
		/// </summary>
		public const int VIQS_Status_Tip = 62474;
		public const int VIQS_Delete = 62451;
		public const int VIQS_AreaCommon = 62452;
		public const int VIQS_Level = 62453;
		/// <summary>
		/// VIQS level n equals 62455 + n, from 0Min at 62455 to 9Max at 62464. 5Normal is therefore
		/// 62460.
		/// </summary>
		public const int VIQS_0Min = 62455;
		public const int VIQS_1 = 62456;
		public const int VIQS_2 = 62457;
		public const int VIQS_3 = 62458;
		public const int VIQS_4 = 62459;
		public const int VIQS_5Normal = 62460;
		public const int VIQS_6 = 62461;
		public const int VIQS_7 = 62462;
		public const int VIQS_8 = 62463;
		public const int VIQS_9Max = 62464;
		/// <summary>
		/// VIQS_Level_Tip is 62454, just below the ten level options, with VIQS_Level at 62453.
		/// </summary>
		public const int VIQS_Level_Tip = 62454;
		public const int VIQS_StreamConfirm = 62465;
		/// <summary>
		/// Each VIQS_StreamN_Tip equals 62465 + N, so Stream1 is 62466 and Stream4 is 62469.
		/// </summary>
		public const int VIQS_Stream1_Tip = 62466;
		public const int VIQS_Stream2_Tip = 62467;
		public const int VIQS_Stream3_Tip = 62468;
		public const int VIQS_Stream4_Tip = 62469;
		public const int VIQS_VariableImageQualityon = 62470;
		public const int VIQS_ExcludedArea = 62471;
		/// <summary>
		/// VIQS_ChangeSetting is 62473. No constant here takes 62472.
		/// </summary>
		public const int VIQS_ChangeSetting = 62473;

		/// <summary>
		/// 歪曲収差補正
		/// </summary>
		public const int LensDistortion_Compensation_Tip = 62551;
		/// <summary>
		/// The lens distortion tip (62551) is declared before the level (62552) and the label
		/// (62550).
		/// </summary>
		public const int LensDistortion_Compensation_Level = 62552;
		public const int LensDistortion_Compensation = 62550;

		/// <summary>
		/// 音声
		/// </summary>
		public const int Audio_MicInputAudio = 62600;
		/// <summary>
		/// MicInputVolume is label 62601 with tip 62602. The six options take 62603 to 62608, three
		/// Mic levels and then three Line levels, each high to low.
		/// </summary>
		public const int Audio_MicInputVolume = 62601;
		public const int Audio_MicHigh = 62603;
		public const int Audio_MicMiddle = 62604;
		public const int Audio_MicLow = 62605;
		public const int Audio_LineHigh = 62606;
		public const int Audio_LineMiddle = 62607;
		public const int Audio_LineLow = 62608;
		public const int Audio_MicInputVolume_Tip = 62602;
		/// <summary>
		/// AGCAudio is label 62609 with tip 62610. Its three levels take 62611 to 62613.
		/// </summary>
		public const int Audio_AGCAudio = 62609;
		public const int Audio_AGCAudioHigh = 62611;
		public const int Audio_AGCAudioMiddle = 62612;
		public const int Audio_AGCAudioLow = 62613;
		public const int Audio_AGCAudio_Tip = 62610;
		/// <summary>
		/// AudioBitRate is 62614. Each codec has its own label and tip: G726 62615/62616, G711
		/// 62622/62623 and AAC_LC 62624/62625. The five rates take 62617 to 62621.
		/// </summary>
		public const int Audio_AudioBitRate = 62614;
		public const int Audio_G726 = 62615;
		public const int Audio_16kps = 62617;
		public const int Audio_32kps = 62618;
		public const int Audio_64kps = 62619;
		public const int Audio_96kps = 62620;
		public const int Audio_128kps = 62621;
		public const int Audio_G711 = 62622;
		public const int Audio_AAC_LC = 62624;
		public const int Audio_G726_Tip = 62616;
		public const int Audio_G711_Tip = 62623;
		public const int Audio_AAC_LC_Tip = 62625;
		public const int Audio_AudioTransmissionAndReception = 62626;
		/// <summary>
		/// AudioTransmissionMode is label 62627 with tip 62628. Its four options take 62629 to
		/// 62632.
		/// </summary>
		public const int Audio_AudioTransmissionMode = 62627;
		public const int Audio_MicInput = 62629;
		public const int Audio_AudioOutput = 62630;
		public const int Audio_InteractiveHalf_duplex = 62631;
		public const int Audio_InteractiveFull_duplex = 62632;
		public const int Audio_AudioTransmissionMode_Tip = 62628;
		/// <summary>
		/// MicInputCameraToPC is label 62633 with tip 62634. The four intervals take 62635 (20ms)
		/// to 62638 (160ms).
		/// </summary>
		public const int Audio_MicInputCameraToPC = 62633;
		public const int Audio_20ms = 62635;
		public const int Audio_40ms = 62636;
		public const int Audio_80ms = 62637;
		public const int Audio_160ms = 62638;
		public const int Audio_MicInputCameraToPC_Tip = 62634;
		/// <summary>
		/// OutputPCToCamera is label 62639 with tip 62640. Its three levels take 62641 to 62643.
		/// </summary>
		public const int Audio_OutputPCToCamera = 62639;
		public const int Audio_OutputPCToCameraHigh = 62641;
		public const int Audio_OutputPCToCameraMiddle = 62642;
		public const int Audio_OutputPCToCameraLow = 62643;
		public const int Audio_OutputPCToCamera_Tip = 62640;
		public const int Audio_AudioOutputIntervalPCToCamera = 62644;
		/// <summary>
		/// Audio_160ms2 (62646) and Audio_160ms (62638) are separate values for two different
		/// interval groups. Each group keeps its own identifier.
		/// </summary>
		public const int Audio_160ms2 = 62646;
		public const int Audio_320ms = 62647;
		public const int Audio_640ms = 62648;
		public const int Audio_1280ms = 62649;
		public const int Audio_AudioOutputIntervalPCToCamera_Tip = 62645;
		/// <summary>
		/// AudioOutputDuration is label 62650 with tip 62651. Its eight durations take 62652 (1min)
		/// to 62659 (1h).
		/// </summary>
		public const int Audio_AudioOutputDuration = 62650;
		public const int Audio_1min = 62652;
		public const int Audio_2min = 62653;
		public const int Audio_3min = 62654;
		public const int Audio_5min = 62655;
		public const int Audio_10min = 62656;
		public const int Audio_20min = 62657;
		public const int Audio_30min = 62658;
		public const int Audio_1h = 62659;
		public const int Audio_AudioOutputDuration_Tip = 62651;
		public const int Audio_AudioOutputPortPCToCamera = 62660;
		public const int Audio_AudioOutputPortPCToCamera_Tip = 62661;
		public const int Audio_LivePage = 62662;
		/// <summary>
		/// AudioInputEncodingFormat is label 62663 with tip 62664. Its Encode_ options take 62665
		/// to 62667, apart from the codec labels at 62615, 62622 and 62624.
		/// </summary>
		public const int Audio_AudioInputEncodingFormat = 62663;
		public const int Audio_Encode_G726 = 62665;
		public const int Audio_Encode_G711 = 62666;
		public const int Audio_Encode_AAC_LC = 62667;
		public const int Audio_AudioInputEncodingFormat_Tip = 62664;
		/// <summary>
		/// AudioVolumeControlMode is label 62668 with tip 62669. Its two options are 62670 and
		/// 62671.
		/// </summary>
		public const int Audio_AudioVolumeControlMode = 62668;
		public const int Audio_AdjustPCSpeaker = 62670;
		public const int Audio_AdjustMicInput = 62671;
		public const int Audio_AudioVolumeControlMode_Tip = 62669;

		/// <summary>
		/// アラーム
		/// </summary>
		public const int Alarm_AlarmTitle = 62750;
		/// <summary>
		/// TerminalAlarm is label 62751 with tip 62752. No constant here takes 62753 or 62754.
		/// VMDAlarm starts at 62755.
		/// </summary>
		public const int Alarm_TerminalAlarm = 62751;
		public const int Alarm_TerminalAlarm_Tip = 62752;
		/// <summary>
		/// VMDAlarm, SCDAlarm and AudioDetectionAlarm each take three values: a label, a tip and a
		/// To link (62755 to 62757, 62758 to 62760, 62761 to 62763).
		/// </summary>
		public const int Alarm_VMDAlarm = 62755;
		public const int Alarm_VMDAlarm_Tip = 62756;
		public const int Alarm_ToVMD = 62757;
		public const int Alarm_SCDAlarm = 62758;
		public const int Alarm_SCDAlarm_Tip = 62759;
		public const int Alarm_ToSCD = 62760;
		public const int Alarm_AudioDetectionAlarm = 62761;
		public const int Alarm_AudioDetectionAlarm_Tip = 62762;
		public const int Alarm_ToAudioDetection = 62763;
		/// <summary>
		/// CommandAlarm (62764/62765), ReceptionPort (62766/62767) and AlarmDeactivationTime
		/// (62768/62769) are label-tip pairs.
		/// </summary>
		public const int Alarm_CommandAlarm = 62764;
		public const int Alarm_CommandAlarm_Tip = 62765;
		public const int Alarm_ReceptionPort = 62766;
		public const int Alarm_ReceptionPort_Tip = 62767;
		public const int Alarm_AlarmDeactivationTime = 62768;
		public const int Alarm_AlarmDeactivationTime_Tip = 62769;
		/// <summary>
		/// Terminal1 is label 62770 with tip 62771 and options 62772 to 62774. The four open/close
		/// choices at 62775 to 62778 follow it.
		/// </summary>
		public const int Alarm_Terminal1 = 62770;
		public const int Alarm_AlarmInputTRM1 = 62772;
		public const int Alarm_BlackWhiteInput = 62773;
		public const int Alarm_AutoTimeAdjustment = 62774;
		public const int Alarm_Terminal1_Tip = 62771;
		public const int Alarm_TerminalOpen = 62775;
		public const int Alarm_TerminalClose = 62776;
		public const int Alarm_TerminalOpenContinuation = 62777;
		public const int Alarm_TerminalCloseContinuation = 62778;
		/// <summary>
		/// Terminal2 is label 62779 with tip 62780 and options 62781 and 62782. Terminal3 repeats
		/// the same layout at 62783 to 62786.
		/// </summary>
		public const int Alarm_Terminal2 = 62779;
		public const int Alarm_TRM2AlarmInput = 62781;
		public const int Alarm_TRM2AlarmOutput = 62782;
		public const int Alarm_Terminal2_Tip = 62780;
		public const int Alarm_Terminal3 = 62783;
		public const int Alarm_TRM3AlarmInput = 62785;
		public const int Alarm_TRM3AUXOutput = 62786;
		public const int Alarm_Terminal3_Tip = 62784;
		/// <summary>
		/// OutputTerminal is 62787. TerminalOutput (62788/62789) and SDMemoryCardError
		/// (62790/62791) are label-tip pairs.
		/// </summary>
		public const int Alarm_OutputTerminal = 62787;
		public const int Alarm_TerminalOutput = 62788;
		public const int Alarm_SDMemoryCardError = 62790;
		public const int Alarm_TerminalOutput_Tip = 62789;
		public const int Alarm_SDMemoryCardError_Tip = 62791;
		/// <summary>
		/// TerminalState is label 62792 with tip 62793, and Latch and Pulse are 62794 and 62795.
		/// TerminalAction is 62796 with tip 62797 and options 62798 and 62799.
		/// </summary>
		public const int Alarm_TerminalState = 62792;
		public const int Alarm_Latch = 62794;
		public const int Alarm_Pulse = 62795;
		public const int Alarm_TerminalState_Tip = 62793;
		public const int Alarm_TerminalAction = 62796;
		public const int Alarm_TerminalActionOpen = 62798;
		public const int Alarm_TerminalActionClose = 62799;
		public const int Alarm_TerminalAction_Tip = 62797;
		public const int Alarm_PulseOutputWidth = 62800;
		public const int Alarm_PulseOutputWidth_Tip = 62801;
		/// <summary>
		/// AUXTitle is 62802, then AUX with its tip at 62803/62804. The open and close labels with
		/// tips take 62805 to 62808.
		/// </summary>
		public const int Alarm_AUXTitle = 62802;
		public const int Alarm_AUX = 62803;
		public const int Alarm_AUX_Tip = 62804;
		public const int Alarm_Open5Characters = 62805;
		public const int Alarm_Open5Characters_Tip = 62806;
		public const int Alarm_Close5Characters = 62807;
		public const int Alarm_Close5Characters_Tip = 62808;
		/// <summary>
		/// CameraActionOnAlarm is 62809. The e-mail, image, protocol, HTTP and SNMP actions follow
		/// at 62810 to 62824.
		/// </summary>
		public const int Alarm_CameraActionOnAlarm = 62809;
		public const int Alarm_AlarmE_mail = 62810;
		public const int Alarm_AlarmE_mail_Tip = 62811;
		public const int Alarm_E_mailSMTP = 62812;
		public const int Alarm_AlarmImage = 62813;
		public const int Alarm_AlarmImage_Tip = 62814;
		public const int Alarm_SDMemoryCardSetup = 62815;
		public const int Alarm_LorvolinAlarmProtocol = 62816;
		public const int Alarm_LorvolinAlarmProtocol_Tip = 62817;
		public const int Alarm_LorvolinAlarmProtocolNotification = 62818;
		public const int Alarm_HTTPAlarmNotification = 62819;
		public const int Alarm_HTTPAlarmNotification_Tip = 62820;
		public const int Alarm_HTTPAlarmNotificationSetup = 62821;
		public const int Alarm_SNMP = 62822;
		public const int Alarm_SNMP_Tip = 62823;
		/// <summary>
		/// Alarm_ToSNMPSetting, at 62824, is the highest Alarm value. 62825 to 62899 are free
		/// before VMDArea starts at 62900.
		/// </summary>
		public const int Alarm_ToSNMPSetting = 62824;

		/// <summary>
		/// VMDエリア
		/// </summary>
		public const int VMDArea_VMDArea = 62900;
		/// <summary>
		/// The VMDArea tips take 62907 to 62910 after Delete (62905) and Area (62906), even though
		/// they are declared next to the items they belong to.
		/// </summary>
		public const int VMDArea_VMD = 62901;
		public const int VMDArea_VMD_Tip = 62907;
		public const int VMDArea_DetectionArea_Tip = 62908;
		public const int VMDArea_DetectionSensitivity_Tip = 62909;
		public const int VMDArea_AreaCommon = 62902;
		public const int VMDArea_InformationAddr_Tip = 62910;
		public const int VMDArea_LightDetectionControl = 62903;
		public const int VMDArea_LightDetectionControl_Tip = 62904;
		public const int VMDArea_Delete = 62905;
		public const int VMDArea_Area = 62906;

		/// <summary>
		/// SCDエリア
		/// </summary>
		public const int SCDArea_SCDArea = 63000;
		public const int SCDArea_Status_Tip = 63023;
		public const int SCDArea_DetectionArea_Tip = 63024;
		/// <summary>
		/// The three SCDArea sizes take 63001 to 63003. The four sensitivities, VeryLow to High in
		/// ascending order, take 63004 to 63007.
		/// </summary>
		public const int SCDArea_AreaSmall = 63001;
		public const int SCDArea_AreaMiddle = 63002;
		public const int SCDArea_AreaLarge = 63003;
		public const int SCDArea_DetectionSensitivity_Tip = 63025;
		public const int SCDArea_DrawArea = 63026;
		public const int SCDArea_SensitivityVeryLow = 63004;
		public const int SCDArea_SensitivityLow = 63005;
		public const int SCDArea_SensitivityMiddle = 63006;
		public const int SCDArea_SensitivityHigh = 63007;
		/// <summary>
		/// DetectionTime is label 63008 with tip 63009. The five durations take 63010 to 63014.
		/// </summary>
		public const int SCDArea_DetectionTime = 63008;
		public const int SCDArea_3s = 63010;
		public const int SCDArea_5s = 63011;
		public const int SCDArea_10s = 63012;
		public const int SCDArea_30s = 63013;
		public const int SCDArea_1min = 63014;
		public const int SCDArea_DetectionTime_Tip = 63009;
		/// <summary>
		/// DeleteArea (63015/63016) and InfoAdd (63017/63018) are label-tip pairs. The four
		/// SCDArea_ names after them take 63019 to 63022 in declaration order.
		/// </summary>
		public const int SCDArea_DeleteArea = 63015;
		public const int SCDArea_DeleteArea_Tip = 63016;
		public const int SCDArea_InfoAdd = 63017;
		public const int SCDArea_InfoAdd_Tip = 63018;
		public const int SCDArea_ulx = 63019;
		public const int SCDArea_uly = 63020;
		public const int SCDArea_brx = 63021;
		public const int SCDArea_bry = 63022;
		/// <summary>
		/// SCDArea_MultiCamara_Err, at 63027, closes the block after DrawArea at 63026.
		/// </summary>
		public const int SCDArea_MultiCamara_Err = 63027;

		/// <summary>
		/// アラーム通知
		/// </summary>
		public const int AlarmNotify_AlarmNotify = 63100;

		/// <summary>
		/// The AlarmNotify labels and tips are spread over 63101 to 63124 and declared out of value
		/// order. For example, AlarmNotify_NotifyCamera is 63120, with its tip at 63121.
		/// </summary>
		public const int AlarmNotify_DetectionAreaNumber = 63102;
		public const int AlarmNotify_AlarmOccurs = 63109;
		public const int AlarmNotify_DiagnosisNoticeSD = 63111;
		public const int AlarmNotify_LiveClick = 63112;
		public const int AlarmNotify_NotifyCamera = 63120;
		public const int AlarmNotify_NotifyPerArea = 63115;
		public const int AlarmNotify_AlarmNotify_Tip = 63101;
		public const int AlarmNotify_DetectionAreaNumber_Tip = 63103;
		public const int AlarmNotify_DesPort = 63104;
		public const int AlarmNotify_DesPort_Tip = 63105;
		public const int AlarmNotify_RetryTimes = 63106;
		public const int AlarmNotify_RetryTimes_Tip = 63107;
		public const int AlarmNotify_DesNotify = 63108;
		public const int AlarmNotify_AlarmOccurs_Tip = 63110;
		public const int AlarmNotify_NotifyCamera_Tip = 63121;
		/// <summary>
		/// AlarmNotify_CameraNo_Tip is 63124, the highest value in the block, and has no CameraNo
		/// label of its own here.
		/// </summary>
		public const int AlarmNotify_CameraNo_Tip = 63124;
		public const int AlarmNotify_DesAddress = 63113;
		public const int AlarmNotify_DesAddress_Tip = 63114;
		public const int AlarmNotify_NotifyPerArea_Tip = 63116;
		public const int AlarmNotify_AreaNo = 63117;
		public const int AlarmNotify_AreaNo_Tip = 63118;
		public const int AlarmNotify_DeleteDestination = 63119;
		public const int AlarmNotify_SwitchPage = 63122;
		public const int AlarmNotify_MultiCamera_Delete = 63123;

		/// <summary>
		/// HTTPアラーム通知
		/// </summary>
		public const int HTTPAlarmNotify_HTTPAlarmNotifyAddress = 63200;
		/// <summary>
		/// Each of the five destinations uses eight values: AddressN = 63206 + 8 × (N − 1), then
		/// UserName +2, Password +4 and NotificationData +6, with each _Tip one above its label.
		/// </summary>
		public const int HTTPAlarmNotify_Delete = 63201;
		public const int HTTPAlarmNotify_HTTPAlarmNotify = 63202;
		public const int HTTPAlarmNotify_HTTPAlarmNotify_Tip = 63203;
		public const int HTTPAlarmNotify_Alarm = 63204;
		public const int HTTPAlarmNotify_Alarm_Tip = 63205;
		/// <summary>
		/// For N = 1: Address1 is 63206, UserName1 63208, Password1 63210 and NotificationData1
		/// 63212, with tips at the odd values in between.
		/// </summary>
		public const int HTTPAlarmNotify_Address1 = 63206;
		public const int HTTPAlarmNotify_Address1_Tip = 63207;
		public const int HTTPAlarmNotify_UserName1 = 63208;
		public const int HTTPAlarmNotify_UserName1_Tip = 63209;
		public const int HTTPAlarmNotify_Password1 = 63210;
		public const int HTTPAlarmNotify_Password1_Tip = 63211;
		public const int HTTPAlarmNotify_NotificationData1 = 63212;
		public const int HTTPAlarmNotify_NotificationData1_Tip = 63213;
		public const int HTTPAlarmNotify_Address2 = 63214;
		public const int HTTPAlarmNotify_Address2_Tip = 63215;
		public const int HTTPAlarmNotify_UserName2 = 63216;
		public const int HTTPAlarmNotify_UserName2_Tip = 63217;
		public const int HTTPAlarmNotify_Password2 = 63218;
		public const int HTTPAlarmNotify_Password2_Tip = 63219;
		public const int HTTPAlarmNotify_NotificationData2 = 63220;
		public const int HTTPAlarmNotify_NotificationData2_Tip = 63221;
		/// <summary>
		/// For N = 3: Address3 = 63206 + 16 = 63222, which matches the declared value.
		/// </summary>
		public const int HTTPAlarmNotify_Address3 = 63222;
		public const int HTTPAlarmNotify_Address3_Tip = 63223;
		public const int HTTPAlarmNotify_UserName3 = 63224;
		public const int HTTPAlarmNotify_UserName3_Tip = 63225;
		public const int HTTPAlarmNotify_Password3 = 63226;
		public const int HTTPAlarmNotify_Password3_Tip = 63227;
		public const int HTTPAlarmNotify_NotificationData3 = 63228;
		public const int HTTPAlarmNotify_NotificationData3_Tip = 63229;
		public const int HTTPAlarmNotify_Address4 = 63230;
		public const int HTTPAlarmNotify_Address4_Tip = 63231;
		public const int HTTPAlarmNotify_UserName4 = 63232;
		public const int HTTPAlarmNotify_UserName4_Tip = 63233;
		public const int HTTPAlarmNotify_Password4 = 63234;
		public const int HTTPAlarmNotify_Password4_Tip = 63235;
		public const int HTTPAlarmNotify_NotificationData4 = 63236;
		public const int HTTPAlarmNotify_NotificationData4_Tip = 63237;
		/// <summary>
		/// For N = 5: Address5 = 63206 + 32 = 63238. NotificationData5_Tip, at 63245, ends the
		/// block.
		/// </summary>
		public const int HTTPAlarmNotify_Address5 = 63238;
		public const int HTTPAlarmNotify_Address5_Tip = 63239;
		public const int HTTPAlarmNotify_UserName5 = 63240;
		public const int HTTPAlarmNotify_UserName5_Tip = 63241;
		public const int HTTPAlarmNotify_Password5 = 63242;
		public const int HTTPAlarmNotify_Password5_Tip = 63243;
		public const int HTTPAlarmNotify_NotificationData5 = 63244;
		public const int HTTPAlarmNotify_NotificationData5_Tip = 63245;

		/// <summary>
		/// ユーザ認証
		/// </summary>
		public const int UserAuth_Auth = 63300;
		/// <summary>
		/// UserAuth values run from 63300 to 63338. Several tips sit far from their labels, for
		/// example UserName_Tip at 63334.
		/// </summary>
		public const int UserAuth_Registration = 63301;
		public const int UserAuth_User = 63302;
		public const int UserAuth_UserName_Tip = 63334;
		public const int UserAuth_Password_Tip = 63335;
		public const int UserAuth_Password = 63303;
		public const int UserAuth_PasswordC_Tip = 63304;
		public const int UserAuth_Access_Tip = 63336;
		/// <summary>
		/// The three access levels take 63305 to 63307.
		/// </summary>
		public const int UserAuth_AccessLevel_Administrator = 63305;
		public const int UserAuth_AccessLevel_CameraControl = 63306;
		public const int UserAuth_AccessLevel_GridLiveOnly = 63307;
		public const int UserAuth_Auth_Tip = 63308;
		public const int UserAuth_GuestUser = 63309;
		/// <summary>
		/// UserAuth_NotUse (63312) is declared before UserAuth_Use (63311). GuestUser is label
		/// 63309 with tip 63310.
		/// </summary>
		public const int UserAuth_NotUse = 63312;
		public const int UserAuth_Use = 63311;
		public const int UserAuth_GuestUser_Tip = 63310;
		/// <summary>
		/// Authentication is label 63313 with tip 63314. DigestBasic, Digest and Basic take 63315
		/// to 63317.
		/// </summary>
		public const int UserAuth_Authentication = 63313;
		public const int UserAuth_DigestBasic = 63315;
		public const int UserAuth_Digest = 63316;
		public const int UserAuth_Basic = 63317;
		public const int UserAuth_Authentication_Tip = 63314;
		public const int UserAuth_AccessLevel = 63318;
		public const int UserAuth_AccessLevel_Tip = 63319;
		public const int UserAuth_CameraControl = 63320;
		public const int UserAuth_CameraControl_Tip = 63321;
		public const int UserAuth_LiveOnly = 63322;
		public const int UserAuth_LiveOnly_Tip = 63323;
		/// <summary>
		/// LiveSelectable through AUX take 63324 to 63332 without gaps.
		/// </summary>
		public const int UserAuth_LiveSelectable = 63324;
		public const int UserAuth_Listen = 63325;
		public const int UserAuth_Talk = 63326;
		public const int UserAuth_RefreshRate = 63327;
		public const int UserAuth_SnapShot = 63328;
		public const int UserAuth_PlaybackLogDisp = 63329;
		public const int UserAuth_ManualRecDelRec = 63330;
		public const int UserAuth_Brightness = 63331;
		public const int UserAuth_AUX = 63332;
		/// <summary>
		/// UserAuthentication_Popup_Max uses a longer prefix but takes 63333 in the UserAuth range.
		/// </summary>
		public const int UserAuthentication_Popup_Max = 63333;
		public const int UserAuth_SameUser = 63337;
		public const int UserAuth_PasswordMore = 63338;

		/// <summary>
		/// ホスト認証認証
		/// </summary>
		public const int HostAuth_HostAuth = 63400;
		/// <summary>
		/// HostAuth values run from 63400 to 63411.
		/// </summary>
		public const int HostAuth_HostRegist = 63401;
		public const int HostAuth_IPAddress = 63402;
		public const int HostAuth_IPAddress_Tip = 63403;
		public const int HostAuth_Host = 63404;
		public const int HostAuth_AccessLevel_Tip = 63407;
		public const int HostAuth_HostAuth_Tip = 63405;
		/// <summary>
		/// HostAuthentication_Popup_Max, at 63406, also uses the longer prefix. It sits between
		/// HostAuth_HostAuth_Tip (63405) and HostAuth_AccessLevel_Tip (63407).
		/// </summary>
		public const int HostAuthentication_Popup_Max = 63406;
		public const int HostAuth_SameHost = 63408;
		public const int HostAuth_NoHostData_Msg = 63409;
		public const int HostAuth_NoMyHostData_Msg = 63410;
		public const int HostAuth_DelMyHostData_Msg = 63411;

		/// <summary>
		/// E-mail(SMTP) -> (SMTP)
		/// </summary>
		public const int SMTP_Email = 63500;
		/// <summary>
		/// SMTP trigger labels are odd with tips one above: Terminal1 63523/63524, Terminal2
		/// 63525/63526, Terminal3 63527/63528, CommandAlarm 63529/63530, VMD 63531/63532 and SCD
		/// 63533/63534.
		/// </summary>
		public const int SMTP_EmailNotify = 63501;
		public const int SMTP_AlarmImageAttach = 63503;
		public const int SMTP_SSL = 63518;
		public const int SMTP_Terminal1 = 63523;
		public const int SMTP_Terminal2 = 63525;
		public const int SMTP_Terminal3 = 63527;
		public const int SMTP_CommandAlarm = 63529;
		public const int SMTP_VMD = 63531;
		public const int SMTP_SCD = 63533;
		/// <summary>
		/// SMTP_Audio (63535) and SMTP_Diag (63537) have no _Tip constants in this class, so 63536
		/// and 63538 are free.
		/// </summary>
		public const int SMTP_Audio = 63535;
		public const int SMTP_Diag = 63537;
		public const int SMTP_EmailNotify_Tip = 63502;
		public const int SMTP_AlarmImageAttach_Tip = 63504;
		public const int SMTP_ImageCaptSize_Tip = 63558;
		public const int SMTP_SMTPServerAddress = 63505;
		public const int SMTP_SMTPServerAddress_Tip = 63506;
		public const int SMTP_Port = 63507;
		public const int SMTP_Port_Tip = 63508;
		public const int SMTP_POPServerAddress = 63509;
		public const int SMTP_POPServerAddress_Tip = 63510;
		/// <summary>
		/// AuthenticationType is label 63511 with tip 63512. The three types take 63513 to 63515.
		/// </summary>
		public const int SMTP_AuthenticationType = 63511;
		public const int SMTP_AuthenTypeNone = 63513;
		public const int SMTP_AuthenTypePopbfSMTP = 63514;
		public const int SMTP_AuthenTypeSMTP = 63515;
		public const int SMTP_AuthenticationType_Tip = 63512;
		public const int SMTP_UserName_Tip = 63559;
		public const int SMTP_Password_Tip = 63560;
		public const int SMTP_SenderEmain = 63516;
		public const int SMTP_SenderEmain_Tip = 63517;
		public const int SMTP_SSL_Tip = 63519;
		public const int SMTP_DestinationNotify = 63520;
		public const int SMTP_DestinationAddress = 63521;
		public const int SMTP_DestinationAddress_Tip = 63522;
		public const int SMTP_Terminal1_Tip = 63524;
		public const int SMTP_Terminal2_Tip = 63526;
		public const int SMTP_Terminal3_Tip = 63528;
		public const int SMTP_CommandAlarm_Tip = 63530;
		public const int SMTP_VMD_Tip = 63532;
		public const int SMTP_SCD_Tip = 63534;
		public const int SMTP_DeleteSelDestination = 63539;
		public const int SMTP_ForAlarmByExtSW = 63540;
		/// <summary>
		/// The subject and body values take 63541 to 63557 as label-tip pairs, with OccurrenceTime
		/// through ExtSoftWare at 63554 to 63557.
		/// </summary>
		public const int SMTP_EmailSubject = 63541;
		public const int SMTP_EmailSubjectAlarm = 63542;
		public const int SMTP_EmailSubjectAlarm_Tip = 63543;
		public const int SMTP_UseCameraTitle = 63544;
		public const int SMTP_UseCameraTitle_Tip = 63545;
		public const int SMTP_CauseAlarm = 63546;
		public const int SMTP_CauseAlarm_Tip = 63547;
		public const int SMTP_EmailSubjectDiag = 63548;
		public const int SMTP_EmailSubjectDiag_Tip = 63549;
		public const int SMTP_EmailBody = 63550;
		public const int SMTP_EmailBody_Tip = 63551;
		public const int SMTP_EmailBodyAlarm = 63552;
		public const int SMTP_EmailBodyAlarm_Tip = 63553;
		public const int SMTP_OccurrenceTime = 63554;
		public const int SMTP_TerminalName = 63555;
		public const int SMTP_Alarm_Occurrence = 63556;
		/// <summary>
		/// SMTP_ExtSoftWare is 63557. The three late tips for ImageCaptSize, UserName and Password
		/// take 63558 to 63560, the top of the block.
		/// </summary>
		public const int SMTP_ExtSoftWare = 63557;


		/// <summary>
		/// DDNS
		/// </summary>
		public const int DDNS_DDNS = 63700;
		/// <summary>
		/// DDNS_Area is label 63701 with tip 63702. SelectArea, Global and Japan take 63703 to
		/// 63705.
		/// </summary>
		public const int DDNS_Area = 63701;
		public const int DDNS_SelectArea = 63703;
		public const int DDNS_Global = 63704;
		public const int DDNS_Japan = 63705;
		public const int DDNS_Area_Tip = 63702;
		public const int DDNS_HostName = 63706;
		public const int DDNS_HostName_Tip = 63707;
		public const int DDNS_CameraUrl = 63708;
		public const int DDNS_CameraUrl_Tip = 63732;
		/// <summary>
		/// DDNS_Service is label 63709 with tip 63710. Its four options take 63711 to 63714.
		/// </summary>
		public const int DDNS_Service = 63709;
		public const int DDNS_Viewnetcam = 63711;
		public const int DDNS_Miemasu = 63712;
		public const int DDNS_DynamicDNSUpdate = 63713;
		public const int DDNS_DHCP = 63714;
		public const int DDNS_Service_Tip = 63710;
		/// <summary>
		/// AccessIntervalJapan (63715) and AccessIntervalGlobal (63733) share one tip,
		/// DDNS_AccessInterval_Tip (63716), and one set of eight interval options at 63717 to
		/// 63724.
		/// </summary>
		public const int DDNS_AccessIntervalJapan = 63715;
		public const int DDNS_10min = 63717;
		public const int DDNS_20min = 63718;
		public const int DDNS_30min = 63719;
		public const int DDNS_40min = 63720;
		public const int DDNS_50min = 63721;
		public const int DDNS_1h = 63722;
		public const int DDNS_6h = 63723;
		public const int DDNS_24h = 63724;
		public const int DDNS_AccessIntervalGlobal = 63733;
		public const int DDNS_AccessInterval_Tip = 63716;
		/// <summary>
		/// GlobalNotifiMethod is label 63725 with tip 63726. Normal and Advanced are 63727 and
		/// 63728.
		/// </summary>
		public const int DDNS_GlobalNotifiMethod = 63725;
		public const int DDNS_Normal = 63727;
		public const int DDNS_Advanced = 63728;
		public const int DDNS_GlobalNotifiMethod_Tip = 63726;
		public const int DDNS_FunctionDescription = 63729;
		public const int DDNS_ONVIFFunctionDescription = 63730;
		public const int DDNS_ONVIFDescription = 63731;
		public const int DDNS_Miemasu_Msg = 63734;

		/// <summary>
		/// SNMP
		/// </summary>
		public const int SNMP_SNMP = 63800;
		/// <summary>
		/// SNMP_Version is label 63802 with tip 63803. The three version options take 63804 to
		/// 63806.
		/// </summary>
		public const int SNMP_AgentSetting = 63801;
		public const int SNMP_Version = 63802;
		public const int SNMP_V12 = 63804;
		public const int SNMP_V3 = 63805;
		public const int SNMP_V123 = 63806;
		public const int SNMP_Version_Tip = 63803;
		public const int SNMP_V12Community = 63807;
		public const int SNMP_V12Community_Tip = 63808;
		public const int SNMP_V12ManageAddress = 63809;
		public const int SNMP_V12ManageAddress_Tip = 63810;
		public const int SNMP_V3UserName = 63811;
		public const int SNMP_V3UserName_Tip = 63812;
		/// <summary>
		/// V3Authentication is label 63813 with tip 63814 and options 63815 and 63816.
		/// EncryptionMethod repeats the layout at 63817 to 63820.
		/// </summary>
		public const int SNMP_V3Authentication = 63813;
		public const int SNMP_MD5 = 63815;
		public const int SNMP_SHA1 = 63816;
		public const int SNMP_V3Authentication_Tip = 63814;
		public const int SNMP_EncryptionMethod = 63817;
		public const int SNMP_DES = 63819;
		public const int SNMP_AES = 63820;
		public const int SNMP_EncryptionMethod_Tip = 63818;
		public const int SNMP_V3Password = 63821;
		public const int SNMP_V3Password_Tip = 63822;
		/// <summary>
		/// The system name, location and contact settings are label-tip pairs from 63824 to 63829,
		/// after V2MIBSysytemSetting at 63823.
		/// </summary>
		public const int SNMP_V2MIBSysytemSetting = 63823;
		public const int SNMP_SystemName = 63824;
		public const int SNMP_SystemName_Tip = 63825;
		public const int SNMP_Location = 63826;
		public const int SNMP_Location_Tip = 63827;
		public const int SNMP_Contact = 63828;
		public const int SNMP_Contact_Tip = 63829;
		public const int SNMP_SNMPTrapSetting = 63830;
		/// <summary>
		/// ColdStart has the fullest layout: label 63840, tip 63841, TrapStringColdStart 63842 and
		/// a trap-string tip at 63843. The other trap items have a label and tip, and their trap
		/// strings take a separate run, 63869 to 63878.
		/// </summary>
		public const int SNMP_ColdStart = 63840;
		public const int SNMP_LinkUp = 63844;
		public const int SNMP_AuthenticationFailure = 63847;
		public const int SNMP_Terminal1 = 63851;
		public const int SNMP_Terminal2 = 63854;
		public const int SNMP_Terminal3 = 63856;
		public const int SNMP_CommandAlarm = 63858;
		public const int SNMP_VMD = 63860;
		public const int SNMP_SCD = 63862;
		public const int SNMP_Audio = 63864;
		public const int SNMP_Diag = 63867;
		public const int SNMP_SNMPTrapSetting_Tip = 63831;
		public const int SNMP_TrapAddress = 63832;
		public const int SNMP_TrapAddress_Tip = 63833;
		public const int SNMP_TrapPortNo = 63834;
		public const int SNMP_TrapPortNo_Tip = 63835;
		public const int SNMP_Community = 63836;
		public const int SNMP_Community_Tip = 63837;
		public const int SNMP_TrapSetting = 63838;
		public const int SNMP_GenericTrap = 63839;
		public const int SNMP_ColdStart_Tip = 63841;
		/// <summary>
		/// TrapStringColdStart (63842) is the only trap string outside the 63869–63878 run.
		/// </summary>
		public const int SNMP_TrapStringColdStart = 63842;
		public const int SNMP_TrapString_Tip_coldStart = 63843;
		public const int SNMP_LinkUp_Tip = 63845;
		public const int SNMP_TrapStringLinkUp = 63869;
		public const int SNMP_AuthenticationFailure_Tip = 63848;
		public const int SNMP_TrapStringAuthenticationFailure = 63870;
		/// <summary>
		/// SNMP_Alarm is 63850, right before Terminal1 (63851/63852).
		/// </summary>
		public const int SNMP_Alarm = 63850;
		public const int SNMP_Terminal1_Tip = 63852;
		public const int SNMP_TrapStringTerminal1 = 63871;
		public const int SNMP_Terminal2_Tip = 63855;
		public const int SNMP_TrapStringTerminal2 = 63872;
		public const int SNMP_Terminal3_Tip = 63857;
		public const int SNMP_TrapStringTerminal3 = 63873;
		public const int SNMP_CommandAlarm_Tip = 63859;
		/// <summary>
		/// SNMP_TrapStringCommandAlarm is 63877, after the Audio trap string at 63876, so the
		/// trap-string run does not follow the label order.
		/// </summary>
		public const int SNMP_TrapStringCommandAlarm = 63877;
		public const int SNMP_VMD_Tip = 63861;
		public const int SNMP_TrapStringVMD = 63874;
		public const int SNMP_SCD_Tip = 63863;
		public const int SNMP_TrapStringSCD = 63875;
		public const int SNMP_Audio_Tip = 63865;
		public const int SNMP_TrapStringAudio = 63876;
		/// <summary>
		/// SNMP_SDMemoryCard (63866) sits between the Audio tip (63865) and Diag (63867).
		/// </summary>
		public const int SNMP_SDMemoryCard = 63866;
		public const int SNMP_Diag_Tip = 63868;
		public const int SNMP_TrapStringDiag = 63878;

		/// <summary>
		/// スケジュール
		/// </summary>
		public const int Schedule_ScheduleTitle = 63900;
		/// <summary>
		/// ScheduleMode is label 63901 with tip 63902. The permission and action options take 63903
		/// to 63918, and Schedule_FtpEnable (63938) is the highest value in the block.
		/// </summary>
		public const int Schedule_ScheduleMode = 63901;
		public const int Schedule_AlarmPermission123 = 63903;
		public const int Schedule_AlarmPermission1 = 63904;
		public const int Schedule_AlarmPermission2 = 63905;
		public const int Schedule_AlarmPermission3 = 63906;
		public const int Schedule_VMDPermission = 63907;
		public const int Schedule_SCDPermission = 63908;
		public const int Schedule_AccessPermission = 63910;
		public const int Schedule_Recording = 63911;
		public const int Schedule_ImageAdjust1 = 63913;
		public const int Schedule_ImageAdjust2 = 63914;
		public const int Schedule_ImageAdjust3 = 63915;
		public const int Schedule_ImageAdjust4 = 63916;
		public const int Schedule_FtpEnable = 63938;
		public const int Schedule_E_mailPermission = 63917;
		public const int Schedule_Reset = 63918;
		public const int Schedule_ScheduleMode_Tip = 63902;
		public const int Schedule_AudioDetection = 63909;
		public const int Schedule_AllAlarm = 63912;
		/// <summary>
		/// The 24h and weekday entries are label-tip pairs with odd labels: 24h 63919/63920, Mon
		/// 63921/63922, and so on to Sun 63933/63934.
		/// </summary>
		public const int Schedule_24h = 63919;
		public const int Schedule_24h_Tip = 63920;
		public const int Schedule_Mon = 63921;
		public const int Schedule_Mon_Tip = 63922;
		public const int Schedule_Tue = 63923;
		public const int Schedule_Tue_Tip = 63924;
		public const int Schedule_Wed = 63925;
		public const int Schedule_Wed_Tip = 63926;
		public const int Schedule_Thu = 63927;
		public const int Schedule_Thu_Tip = 63928;
		public const int Schedule_Fri = 63929;
		public const int Schedule_Fri_Tip = 63930;
		public const int Schedule_Sat = 63931;
		public const int Schedule_Sat_Tip = 63932;
		public const int Schedule_Sun = 63933;
		public const int Schedule_Sun_Tip = 63934;
		/// <summary>
		/// Delete, Delete_All and TimeTable take 63935 to 63937.
		/// </summary>
		public const int Schedule_Delete = 63935;
		public const int Schedule_Delete_All = 63936;
		public const int Schedule_TimeTable = 63937;

		/// <summary>
		/// AI_VMD
		/// </summary>
		public const int AI_VMD_Title = 80000;
		/// <summary>
		/// AI_VMD_Title takes 80000. No constant in this class takes 63939 to 79999. Human, Vehicle
		/// and Bicycle are odd labels with tips one above: 80001/80002, 80003/80004 and
		/// 80005/80006.
		/// </summary>
		public const int AI_VMD_Human = 80001;
		public const int AI_VMD_Human_Tip = 80002;
		public const int AI_VMD_Vehicle = 80003;
		public const int AI_VMD_Vehicle_Tip = 80004;
		public const int AI_VMD_Bicycle = 80005;
		public const int AI_VMD_Bicycle_Tip = 80006;

		/// <summary>
		/// I_VMD
		/// </summary>
		public const int I_VMD_I_VMD = 80200;
		/// <summary>
		/// The I_VMD block takes 80200 to 80256. I_VMD_DetailedSetting_Tip (80256) is declared next
		/// to its label, 80208.
		/// </summary>
		public const int I_VMD_Glance = 80201;
		public const int I_VMD_DetectionProgram = 80202;
		public const int I_VMD_DetectionArea = 80203;
		public const int I_VMD_DetectionObject = 80204;
		public const int I_VMD_AreaSetup = 80205;
		public const int I_VMD_DetectionProgram1 = 80206;
		public const int I_VMD_DetectionProgram2 = 80207;
		public const int I_VMD_DetailedSetting = 80208;
		public const int I_VMD_DetailedSetting_Tip = 80256;
		public const int I_VMD_Off = 80209;
		/// <summary>
		/// DetectionSensitivity (80210), then Detection with its tip (80211/80212), DetectionMosaic
		/// (80213/80214) and DetectionMode (80215/80216).
		/// </summary>
		public const int I_VMD_DetectionSensitivity = 80210;
		public const int I_VMD_Detection = 80211;
		public const int I_VMD_Detection_Tip = 80212;
		public const int I_VMD_DetectionMosaic = 80213;
		public const int I_VMD_DetectionMosaic_Tip = 80214;
		public const int I_VMD_DetectionMode = 80215;
		public const int I_VMD_DetectionMode_Tip = 80216;
		/// <summary>
		/// The detection modes Intruder through NotUse take 80217 to 80222.
		/// </summary>
		public const int I_VMD_Intruder = 80217;
		public const int I_VMD_Loitering = 80218;
		public const int I_VMD_Direction = 80219;
		public const int I_VMD_Object = 80220;
		public const int I_VMD_CrossLine = 80221;
		public const int I_VMD_NotUse = 80222;
		public const int I_VMD_DirectionSetup = 80223;
		public const int I_VMD_DirectionSetup_Tip = 80224;
		/// <summary>
		/// The eight directions take 80225 to 80232 in the order Upper, UpperRight, Right,
		/// LowerRight, Lower, LowerLeft, Left, UpperLeft.
		/// </summary>
		public const int I_VMD_Upper = 80225;
		public const int I_VMD_UpperRight = 80226;
		public const int I_VMD_Right = 80227;
		public const int I_VMD_LowerRight = 80228;
		public const int I_VMD_Lower = 80229;
		public const int I_VMD_LowerLeft = 80230;
		public const int I_VMD_Left = 80231;
		public const int I_VMD_UpperLeft = 80232;
		public const int I_VMD_DirectionLine = 80233;
		public const int I_VMD_MinasDirectionLine = 80234;
		public const int I_VMD_MinasDirectionTwowayLine = 80235;
		public const int I_VMD_Delete = 80236;
		public const int I_VMD_DeleteArea = 80237;
		public const int I_VMD_All = 80238;
		public const int I_VMD_UsedOver = 80239;
		public const int I_VMD_UseLicenseLogin = 80240;
		public const int I_VMD_UseI_VMD = 80241;
		public const int I_VMD_Use = 80242;
		public const int I_VMD_Day = 80243;
		public const int I_VMD_UseStart = 80244;
		public const int I_VMD_UseOver = 80245;
		public const int I_VMD_LicenseLogin = 80246;
		public const int I_VMD_OtherUser = 80247;
		public const int I_VMD_ChangeToI_VMD = 80248;
		public const int I_VMD_VMDStop = 80249;
		public const int I_VMD_IsInit = 80250;
		public const int I_VMD_SuitableSetting = 80251;
		/// <summary>
		/// I_VMD_i_VMD_Used is 80254. No constant here takes 80252, 80253 or 80255.
		/// </summary>
		public const int I_VMD_i_VMD_Used = 80254;

		/// <summary>
		/// AI_VMDの詳細画面
		/// </summary>
		public const int AI_VMDDetailSetting_Level_Set = 80100;
		/// <summary>
		/// The AI_VMDDetailSetting block takes 80100 to 80152. Most sensitivity and time settings
		/// are label-tip pairs with the tip one above.
		/// </summary>
		public const int AI_VMDDetailSetting_Motion_Detection_Sensitivity = 80101;
		public const int AI_VMDDetailSetting_Motion_Detection_Sensitivity_Tip = 80102;
		public const int AI_VMDDetailSetting_Human_Identification_Sensitivity = 80103;
		public const int AI_VMDDetailSetting_Human_Identification_Sensitivity_Tip = 80104;
		public const int AI_VMDDetailSetting_Vehicle_Identification_Sensitivity = 80105;
		public const int AI_VMDDetailSetting_Vehicle_Identification_Sensitivity_Tip = 80106;
		public const int AI_VMDDetailSetting_Bicycle_Identification_Sensitivity = 80107;
		public const int AI_VMDDetailSetting_Bicycle_Identification_Sensitivity_Tip = 80108;
		public const int AI_VMDDetailSetting_Intruder_Detection_Time = 80109;
		public const int AI_VMDDetailSetting_Intruder_Detection_Time_Tip = 80110;
		/// <summary>
		/// Intruder_Time1 to Time7 take 80111 to 80117. Time1 and Time2 appear in PointDic as "0.2"
		/// and "0.4".
		/// </summary>
		public const int AI_VMDDetailSetting_Intruder_Time1 = 80111;
		public const int AI_VMDDetailSetting_Intruder_Time2 = 80112;
		public const int AI_VMDDetailSetting_Intruder_Time3 = 80113;
		public const int AI_VMDDetailSetting_Intruder_Time4 = 80114;
		public const int AI_VMDDetailSetting_Intruder_Time5 = 80115;
		public const int AI_VMDDetailSetting_Intruder_Time6 = 80116;
		public const int AI_VMDDetailSetting_Intruder_Time7 = 80117;
		/// <summary>
		/// Loitering_Time1 (80118) is declared before Loitering_Detection_Time (80119) and its tip
		/// (80120). Loitering_Time2 to Time5 take 80121 to 80124.
		/// </summary>
		public const int AI_VMDDetailSetting_Loitering_Time1 = 80118;
		public const int AI_VMDDetailSetting_Loitering_Detection_Time = 80119;
		public const int AI_VMDDetailSetting_Loitering_Detection_Time_Tip = 80120;
		public const int AI_VMDDetailSetting_Loitering_Time2 = 80121;
		public const int AI_VMDDetailSetting_Loitering_Time3 = 80122;
		public const int AI_VMDDetailSetting_Loitering_Time4 = 80123;
		public const int AI_VMDDetailSetting_Loitering_Time5 = 80124;
		public const int AI_VMDDetailSetting_Ivmd_Info = 80125;
		public const int AI_VMDDetailSetting_Info_Type = 80126;
		public const int AI_VMDDetailSetting_Direction_Detection_Time = 80127;
		public const int AI_VMDDetailSetting_Direction_Detection_Time_Tip = 80128;
		public const int AI_VMDDetailSetting_Ivmd_Info_On_LiveNoExists = 80129;
		public const int AI_VMDDetailSetting_Ivmd_Info_On_LiveExists = 80130;
		/// <summary>
		/// The three Ivmd_Info_Type options take 80131 to 80133, after the two On_Live values at
		/// 80129 and 80130.
		/// </summary>
		public const int AI_VMDDetailSetting_Ivmd_Info_Type0 = 80131;
		public const int AI_VMDDetailSetting_Ivmd_Info_Type1 = 80132;
		public const int AI_VMDDetailSetting_Ivmd_Info_Type2 = 80133;
		public const int AI_VMDDetailSetting_AI_VMD_Information_Addition = 80134;
		public const int AI_VMDDetailSetting_AI_VMD_Information_Addition_Tip = 80135;
		/// <summary>
		/// Ivmd_Info_On_LiveExistsBlue is 80151, declared among the 8013x values but numbered near
		/// the end of the block.
		/// </summary>
		public const int AI_VMDDetailSetting_Ivmd_Info_On_LiveExistsBlue = 80151;
		public const int AI_VMDDetailSetting_Info_Type_Text = 80136;
		public const int AI_VMDDetailSetting_Info_Type_Text_Tip = 80137;
		public const int AI_VMDDetailSetting_Image_Quality_Setting = 80138;
		public const int AI_VMDDetailSetting_Image_Quality_Setting_Text1 = 80139;
		public const int AI_VMDDetailSetting_Image_Quality_Setting_Text2 = 80140;
		public const int AI_VMDDetailSetting_Setting_Initialization_Text1 = 80141;
		public const int AI_VMDDetailSetting_Setting_Initialization_Text2 = 80142;
		public const int AI_VMDDetailSetting_Setting_Initialization_Text3 = 80143;
		public const int AI_VMDDetailSetting_IVMD_Page_Switch = 80144;
		public const int AI_VMDDetailSetting_Depth_Setting = 80145;
		public const int AI_VMDDetailSetting_Time_Setting = 80146;
		public const int AI_VMDDetailSetting_Change_Setting = 80147;
		public const int AI_VMDDetailSetting_Initialize = 80148;
		public const int AI_VMDDetailSetting_Switch_iVMD = 80149;
		public const int AI_VMDDetailSetting_Not_Using_iVMD = 80150;
		public const int AI_VMDDetailSetting_Image_Mode_Display = 80152;

		/// <summary>
		/// I_VMDの詳細画面
		/// </summary>
		public const int I_VMDDetailSetting_Depth_Setting = 80300;
		/// <summary>
		/// I_VMDDetailSetting takes 80300 to 80335. Its Depth_Setting_Tip is 80335, the highest
		/// value, although it is declared second.
		/// </summary>
		public const int I_VMDDetailSetting_Depth_Setting_Tip = 80335;
		public const int I_VMDDetailSetting_Time_Setting = 80301;
		public const int I_VMDDetailSetting_Level_Set = 80302;
		public const int I_VMDDetailSetting_Motion_Detection_Sensitivity = 80303;
		public const int I_VMDDetailSetting_Intruder_Detection_Time = 80304;
		public const int I_VMDDetailSetting_Loitering_Detection_Time = 80305;
		public const int I_VMDDetailSetting_Ivmd_Info = 80306;
		public const int I_VMDDetailSetting_Info_Type = 80307;
		public const int I_VMDDetailSetting_Direction_Detection_Time = 80308;
		/// <summary>
		/// I_VMDDetailSetting_Intruder_Time1 and Time2 (80309 and 80310) also map to "0.2" and
		/// "0.4" in PointDic, the same text as their AI_VMD counterparts.
		/// </summary>
		public const int I_VMDDetailSetting_Intruder_Time1 = 80309;
		public const int I_VMDDetailSetting_Intruder_Time2 = 80310;
		public const int I_VMDDetailSetting_Intruder_Time3 = 80311;
		public const int I_VMDDetailSetting_Intruder_Time4 = 80312;
		public const int I_VMDDetailSetting_Intruder_Time5 = 80313;
		public const int I_VMDDetailSetting_Intruder_Time6 = 80314;
		public const int I_VMDDetailSetting_Intruder_Time7 = 80315;
		public const int I_VMDDetailSetting_Loitering_Time1 = 80316;
		public const int I_VMDDetailSetting_Loitering_Time2 = 80317;
		public const int I_VMDDetailSetting_Loitering_Time3 = 80318;
		public const int I_VMDDetailSetting_Loitering_Time4 = 80319;
		public const int I_VMDDetailSetting_Loitering_Time5 = 80320;
		public const int I_VMDDetailSetting_Ivmd_Info_On1 = 80321;
		public const int I_VMDDetailSetting_Ivmd_Info_On2 = 80322;
		public const int I_VMDDetailSetting_AI_VMD_Information_Addition = 80323;
		public const int I_VMDDetailSetting_Image_Quality_Setting = 80324;
		public const int I_VMDDetailSetting_Image_Quality_Setting_Text1 = 80325;
		public const int I_VMDDetailSetting_Image_Quality_Setting_Text2 = 80326;
		public const int I_VMDDetailSetting_Setting_Initialization_Text1 = 80327;
		public const int I_VMDDetailSetting_Setting_Initialization_Text2 = 80328;
		public const int I_VMDDetailSetting_Setting_Initialization_Text3 = 80329;
		public const int I_VMDDetailSetting_IVMD_Page_Switch = 80330;
		public const int I_VMDDetailSetting_Change_Setting = 80331;
		public const int I_VMDDetailSetting_Initialize = 80332;
		public const int I_VMDDetailSetting_Switch_iVMD = 80333;
		public const int I_VMDDetailSetting_Not_Using_iVMD = 80334;

		/// <summary>
		/// AI_VMDの深度設定画面
		/// </summary>
		public const int AI_VMDDepthSetting_Depth = 80400;
		/// <summary>
		/// The depth-setting block takes 80400 to 80443. Some members here use the
		/// AI_VMDDetailSetting_ prefix, for example UseInch at 80439.
		/// </summary>
		public const int AI_VMDDepthSetting_Marker = 80401;
		public const int AI_VMDDepthSetting_Setunit = 80402;
		public const int AI_VMDDepthSetting_UnitInch = 80425;
		public const int AI_VMDDetailSetting_UseInch = 80439;
		public const int AI_VMDDepthSetting_Size_Setting = 80403;
		public const int AI_VMDDetailSetting_Depth_Setting_Tip = 80404;
		public const int AI_VMDDepthSetting_Maximum_Size = 80405;
		public const int AI_VMDDepthSetting_Maximum_Size_Tip = 80406;
		/// <summary>
		/// MaximumSizeS equals 80405 + S / 50: 100 gives 80407, 250 gives 80410 and 400 gives
		/// 80413. MaximumSizeDisable sits apart at 80440.
		/// </summary>
		public const int AI_VMDDepthSetting_MaximumSize100 = 80407;
		public const int AI_VMDDepthSetting_MaximumSize150 = 80408;
		public const int AI_VMDDepthSetting_MaximumSize200 = 80409;
		public const int AI_VMDDepthSetting_MaximumSize250 = 80410;
		public const int AI_VMDDepthSetting_MaximumSize300 = 80411;
		public const int AI_VMDDepthSetting_MaximumSize350 = 80412;
		public const int AI_VMDDepthSetting_MaximumSize400 = 80413;
		public const int AI_VMDDepthSetting_MaximumSizeDisable = 80440;
		public const int AI_VMDDepthSetting_Minimum_Size = 80414;
		public const int AI_VMDDepthSetting_Minimum_Size_Tip = 80415;
		/// <summary>
		/// MinimumSizeS equals 80415 + S / 10: 10 gives 80416, 50 gives 80420 and 90 gives 80424.
		/// </summary>
		public const int AI_VMDDepthSetting_MinimumSize10 = 80416;
		public const int AI_VMDDepthSetting_MinimumSize20 = 80417;
		public const int AI_VMDDepthSetting_MinimumSize30 = 80418;
		public const int AI_VMDDepthSetting_MinimumSize40 = 80419;
		public const int AI_VMDDepthSetting_MinimumSize50 = 80420;
		public const int AI_VMDDepthSetting_MinimumSize60 = 80421;
		public const int AI_VMDDepthSetting_MinimumSize70 = 80422;
		public const int AI_VMDDepthSetting_MinimumSize80 = 80423;
		public const int AI_VMDDepthSetting_MinimumSize90 = 80424;
		/// <summary>
		/// SubjectSize (80426/80427) and the four AI_VMDIvmd3d_Area pairs (80428 to 80435) are
		/// label-tip pairs with the tip one above.
		/// </summary>
		public const int AI_VMDDepthSetting_SubjectSize = 80426;
		public const int AI_VMDDepthSetting_SubjectSize_Tip = 80427;
		public const int AI_VMDIvmd3d_Area_Ulx_V = 80428;
		public const int AI_VMDIvmd3d_Area_Ulx_V_Tip = 80429;
		public const int AI_VMDIvmd3d_Area_Uly_V = 80430;
		public const int AI_VMDIvmd3d_Area_Uly_V_Tip = 80431;
		public const int AI_VMDIvmd3d_Area_Brx_V = 80432;
		public const int AI_VMDIvmd3d_Area_Brx_V_Tip = 80433;
		public const int AI_VMDIvmd3d_Area_Bry_V = 80434;
		public const int AI_VMDIvmd3d_Area_Bry_V_Tip = 80435;
		public const int AI_VMDDetailSetting_CheckMessage = 80438;
		public const int AI_VMDDetailSetting_UseInch_Tip = 80442;
		/// <summary>
		/// AI_VMDDetailSetting_InchChage, at 80443, is the highest depth value. No constant here
		/// takes 80436, 80437 or 80441.
		/// </summary>
		public const int AI_VMDDetailSetting_InchChage = 80443;

		/// <summary>
		/// 顔１向きベストショット設定
		/// </summary>
		public const int BestShot_TransmissionSettings = 81800;
		/// <summary>
		/// BestShot values run from 81800 to 81921. Vehicle and Face variants of shared tips were
		/// added late: the Vehicle tips take 81898 to 81906 and Face items 81907 to 81921.
		/// </summary>
		public const int BestShot_TransmissionSettings_Face_Tip = 81907;
		public const int BestShot_MaximumNumberTransmissions = 81802;
		public const int BestShot_MaximumNumberTransmissions_Tip = 81803;
		public const int BestShot_MaximumNumberTransmissions_Vehicle_Tip = 81898;
		public const int BestShot_ImageSize = 81804;
		public const int BestShot_ImageSize_Tip = 81805;
		public const int BestShot_ImageQualitySetting = 81806;
		/// <summary>
		/// FrameSizeUpper is label 81807 with tip 81808. Its vehicle tip is 81899 and its face
		/// label is 81914. FrameSizeLower repeats this at 81809/81810, 81901 and 81915.
		/// </summary>
		public const int BestShot_FrameSizeUpper = 81807;
		public const int BestShot_FrameSizeUpper_Tip = 81808;
		public const int BestShot_FrameSizeUpper_Vehicle_Tip = 81899;
		public const int BestShot_FrameSizeUpper_Face = 81914;
		public const int BestShot_FrameSizeLower = 81809;
		public const int BestShot_FrameSizeLower_Tip = 81810;
		public const int BestShot_FrameSizeLower_Vehicle_Tip = 81901;
		public const int BestShot_FrameSizeLower_Face = 81915;
		public const int BestShot_DetectionSensitivity = 81811;
		public const int BestShot_DetectionSensitivity_Tip = 81812;
		public const int BestShot_DetectionSensitivity_Face_Tip = 81916;
		public const int BestShot_DetectionSensitivityFourWheeler = 81813;
		public const int BestShot_DetectionSensitivityFourWheeler_Tip = 81814;
		public const int BestShot_DetectionSensitivityMotorcycle = 81815;
		public const int BestShot_DetectionSensitivityMotorcycle_Tip = 81816;
		public const int BestShot_BlackWhiteVideoExtraction = 81817;
		public const int BestShot_SSL = 81832;
		public const int BestShot_BlackWhiteVideoExtraction_Tip = 81818;
		public const int BestShot_BlackWhiteVideoExtraction_Vehicle_Tip = 81904;
		public const int BestShot_AttributeInfoDuringTransmission = 81819;
		public const int BestShot_AttributeInfoDuringTransmission_Tip = 81820;
		public const int BestShot_AttributeInfoDuringTransmission_Vehicle_Tip = 81905;
		public const int BestShot_AttributeInfoTimeBestShotTransmission = 81821;
		public const int BestShot_AttributeInfoTimeBestShotTransmission_Tip = 81822;
		public const int BestShot_AttributeInfoTimeBestShotTransmission_Vehicle_Tip = 81906;
		public const int BestShot_Period_To_Target = 81917;
		public const int BestShot_Period_To_Target_Tip = 81918;
		public const int BestShot_Distance_To_Target = 81919;
		public const int BestShot_Distance_To_Target_Tip = 81920;
		public const int BestShot_Mask_Area = 81823;
		public const int BestShot_Mask_Area_Tip = 81824;
		public const int BestShot_NotificationDestination = 81825;
		public const int BestShot_NotificationAddress = 81826;
		public const int BestShot_NotificationAddress_Tip = 81827;
		public const int BestShot_PortNumber = 81828;
		public const int BestShot_PortNumber_Tip = 81829;
		public const int BestShot_NotificationPathName = 81830;
		public const int BestShot_NotificationPathName_Tip = 81831;
		public const int BestShot_SSL_Tip = 81833;
		public const int BestShot_UserName = 81834;
		public const int BestShot_UserName_Tip = 81835;
		public const int BestShot_Password = 81836;
		public const int BestShot_Password_Tip = 81837;
		public const int BestShot_Face = 81838;
		public const int BestShot_Human = 81839;
		public const int BestShot_Vehicle = 81840;
		public const int BestShot_DetailedSetting = 81841;
		/// <summary>
		/// Interval1 to 3, Size1 to 2 and Max_Detect_Num1 to 4 run unbroken from 81842 to 81850.
		/// </summary>
		public const int BestShot_Interval1 = 81842;
		public const int BestShot_Interval2 = 81843;
		public const int BestShot_Interval3 = 81844;
		public const int BestShot_Size1 = 81845;
		public const int BestShot_Size2 = 81846;
		public const int BestShot_Max_Detect_Num1 = 81847;
		public const int BestShot_Max_Detect_Num2 = 81848;
		public const int BestShot_Max_Detect_Num3 = 81849;
		public const int BestShot_Max_Detect_Num4 = 81850;
		public const int BestShot_Navigation_Screen = 81851;
		public const int BestShot_Navigation_Screen_Tip = 81852;
		public const int BestShot_Confirmation_Screen_Face = 81853;
		public const int BestShot_Confirmation_Screen_Face_Tip = 81854;
		/// <summary>
		/// BestShot_PDF_Open (81900) and its tip (81902) sit between vehicle tips at 81899 and
		/// 81901, so this range mixes unrelated items.
		/// </summary>
		public const int BestShot_PDF_Open = 81900;
		public const int BestShot_PDF_Open_Tip = 81902;
		public const int BestShot_Advanced_Set = 81855;
		public const int BestShot_Advanced_Set_Tip = 81856;
		public const int BestShot_Camera_Adjustment = 81857;
		public const int BestShot_Camera_Adjustment_Tip = 81858;
		public const int BestShot_Clean_Image = 81859;
		public const int BestShot_Clean_Image_Tip = 81860;
		public const int BestShot_To_Image_Adjustment = 81861;
		public const int BestShot_To_Image_Adjustment_Tip = 81862;
		public const int BestShot_Adjust_Angle_Focus = 81863;
		public const int BestShot_Adjust_Angle_Focus_Tip = 81864;
		public const int BestShot_To_Adjust_Zoom_Focus = 81865;
		public const int BestShot_To_Adjust_Zoom_Focus_Tip = 81866;
		public const int BestShot_Setting = 81867;
		public const int BestShot_Setting_Tip = 81868;
		public const int BestShot_Delete_Area = 81869;
		public const int BestShot_Delete_Area_Tip = 81870;
		public const int BestShot_Delete = 81871;
		public const int BestShot_Delete_Tip = 81872;
		/// <summary>
		/// Face_Description_Result takes 81801, the slot right after BestShot_TransmissionSettings
		/// (81800).
		/// </summary>
		public const int BestShot_Face_Description_Result = 81801;//Face
		/// <summary>
		/// DescriptionLbl1 to 6 are label-tip pairs from 81873 to 81884, and Unit1 to 4 continue
		/// the same way at 81885 to 81892.
		/// </summary>
		public const int BestShot_Face_DescriptionLbl1 = 81873;
		public const int BestShot_Face_DescriptionLbl1_Tip = 81874;
		public const int BestShot_Face_DescriptionLbl2 = 81875;
		public const int BestShot_Face_DescriptionLbl2_Tip = 81876;
		public const int BestShot_Face_DescriptionLbl3 = 81877;
		public const int BestShot_Face_DescriptionLbl3_Tip = 81878;
		public const int BestShot_Face_DescriptionLbl4 = 81879;
		public const int BestShot_Face_DescriptionLbl4_Tip = 81880;
		public const int BestShot_Face_DescriptionLbl5 = 81881;
		public const int BestShot_Face_DescriptionLbl5_Tip = 81882;
		public const int BestShot_Face_DescriptionLbl6 = 81883;
		public const int BestShot_Face_DescriptionLbl6_Tip = 81884;
		public const int BestShot_Face_Unit1 = 81885;
		public const int BestShot_Face_Unit1_Tip = 81886;
		public const int BestShot_Face_Unit2 = 81887;
		public const int BestShot_Face_Unit2_Tip = 81888;
		public const int BestShot_Face_Unit3 = 81889;
		public const int BestShot_Face_Unit3_Tip = 81890;
		public const int BestShot_Face_Unit4 = 81891;
		public const int BestShot_Face_Unit4_Tip = 81892;
		/// <summary>
		/// CalculateAngle_Result1 to 4 take 81893 to 81896. Results 1 to 3 map to "0.0;0.0" in
		/// PointDic and Result4 has no entry.
		/// </summary>
		public const int BestShot_Face_CalculateAngle_Result1 = 81893;
		public const int BestShot_Face_CalculateAngle_Result2 = 81894;
		public const int BestShot_Face_CalculateAngle_Result3 = 81895;
		public const int BestShot_Face_CalculateAngle_Result4 = 81896;
		public const int BestShot_Face_DescriptionLbl4_BeforeCalculate = 81897;
		public const int BestShot_Confirmation_Screen_Human_Vehicle = 81908;
		public const int BestShot_Confirmation_Screen_Human_Vehicle_Tip = 81909;
		public const int BestShot_To_ExOptical_Zoom = 81910;
		public const int BestShot_To_ExOptical_Zoom_Tip = 81911;
		public const int BestShot_To_Ex_Zoom_BackFocus = 81912;
		public const int BestShot_To_Ex_Zoom_BackFocus_Tip = 81913;
		/// <summary>
		/// BestShot_To_Ex_Zoom is 81903 and its tip is 81921, the highest BestShot value.
		/// </summary>
		public const int BestShot_To_Ex_Zoom = 81903;
		public const int BestShot_To_Ex_Zoom_Tip = 81921;

		/// <summary>
		/// 稼働スケジュール
		/// </summary>
		public const int OperationSchedule_Mon = 81201;
		/// <summary>
		/// TimeTable1 (81212) and TimeTable2 (81213) are declared between Mon (81201) and Tue
		/// (81202). Weekday values go from Mon 81201 to Sun 81207.
		/// </summary>
		public const int OperationSchedule_TimeTable1 = 81212;
		public const int OperationSchedule_TimeTable2 = 81213;
		public const int OperationSchedule_Tue = 81202;
		public const int OperationSchedule_Wed = 81203;
		public const int OperationSchedule_Thu = 81204;
		public const int OperationSchedule_Fri = 81205;
		public const int OperationSchedule_Sat = 81206;
		public const int OperationSchedule_Sun = 81207;
		public const int OperationSchedule_TimeTable1_ErrorMsg = 81214;
		public const int OperationSchedule_TimeTable2_ErrorMsg = 81215;
		/// <summary>
		/// StartTimeHour is 81221, and its tip at 81222 is the only tip among the four time fields.
		/// StartTimeMinute through EndTimeMinute take 81223 to 81225.
		/// </summary>
		public const int OperationSchedule_StartTimeHour = 81221;
		public const int OperationSchedule_StartTimeHour_Tip = 81222;
		public const int OperationSchedule_StartTimeMinute = 81223;
		public const int OperationSchedule_EndTimeHour = 81224;
		public const int OperationSchedule_EndTimeMinute = 81225;
		public const int OperationSchedule_OperationContent = 81216;
		/// <summary>
		/// The three Detect options take 81218 to 81220, after OperationContent at 81216.
		/// </summary>
		public const int OperationSchedule_Detect1 = 81218;
		public const int OperationSchedule_Detect2 = 81219;
		public const int OperationSchedule_Detect3 = 81220;
		public const int OperationSchedule_OperatingDayOfWeek = 81211;
		public const int OperationSchedule_OperationSchedule = 81200;
		public const int OperationSchedule_OperationScheduleExt = 81208;
		public const int OperationSchedule_Ext = 81209;
		/// <summary>
		/// The application names take 81226 to 81233, then 81236 and 81237. 81234 and 81235 belong
		/// to OperationSchedule_TimeTable and OperationSchedule_TimeError.
		/// </summary>
		public const int OperationScheduleAIVmdApp = 81226;
		public const int OperationScheduleAIPrivacyGuard = 81227;
		public const int OperationScheduleNumCatchApp = 81228;
		public const int OperationScheduleMaskNotWornDetection = 81229;
		public const int OperationScheduleFaceBestshotApp = 81230;
		public const int OperationScheduleHumanBestshotApp = 81231;
		public const int OperationScheduleVehicleBestshotApp = 81232;
		public const int OperationScheduleCongestionDetection = 81233;

		public const int OperationScheduleFaceBestShotOptionApp = 81236;
		public const int OperationScheduleAI360DegreePackageApp = 81237;

		public const int OperationSchedule_Ext_Tip = 81210;
		public const int OperationSchedule_TimeTable = 81234;
		public const int OperationSchedule_TimeError = 81235;
		public const int OperationSchedule_OperatingDayOfWeek_Table1 = 81238;
		public const int OperationSchedule_OperatingDayOfWeek_Table2 = 81239;
		/// <summary>
		/// OperationSchedule_AI360Degree_StreamError, at 81240, is the highest value in the block.
		/// </summary>
		public const int OperationSchedule_AI360Degree_StreamError = 81240;

		/// <summary>
		/// 音声補正
		/// </summary>
		public const int AudioCorrection_AudioDetection = 81500;
		/// <summary>
		/// Each sound category is an even label with its tip one above: Gunshot 81502/81503, Yell
		/// 81504/81505, VehicleHorn 81506/81507, GlassBreak 81508/81509, Other 81510/81511 and
		/// Scream 81514/81515.
		/// </summary>
		public const int AudioCorrection_Gunshot = 81502;
		public const int AudioCorrection_Yell = 81504;
		public const int AudioCorrection_VehicleHorn = 81506;
		public const int AudioCorrection_GlassBreak = 81508;
		public const int AudioCorrection_Other = 81510;
		public const int AudioCorrection_AudioDetection_Tip = 81501;
		public const int AudioCorrection_Gunshot_Tip = 81503;
		public const int AudioCorrection_Yell_Tip = 81505;
		public const int AudioCorrection_VehicleHorn_Tip = 81507;
		public const int AudioCorrection_GlassBreak_Tip = 81509;
		public const int AudioCorrection_Other_Tip = 81511;
		/// <summary>
		/// JudgmentThreshold is label 81512 with tip 81513. The Gunshot-specific threshold tip is
		/// 81525, the highest value in this block.
		/// </summary>
		public const int AudioCorrection_JudgmentThreshold = 81512;
		public const int AudioCorrection_JudgmentThreshold_Tip = 81513;
		public const int AudioCorrection_GunshotJudgmentThreshold_Tip = 81525;
		public const int AudioCorrection_Scream = 81514;
		public const int AudioCorrection_Scream_Tip = 81515;
		/// <summary>
		/// CurrentVolume is 81520 with tip 81521. No constant here takes 81516 to 81519.
		/// </summary>
		public const int AudioCorrection_CurrentVolume = 81520;
		public const int AudioCorrection_CurrentVolume_Tip = 81521;
		public const int AudioCorrection_Popup_Text0 = 81522;
		public const int AudioCorrection_AIAudioCorrectionObject = 81523;
		public const int AudioCorrection_Popup_ChangeSetting = 81524;

		/// <summary>
		/// プライバシーガード
		/// </summary>
		public const int PrivacyGuard_Settings = 81000;
		/// <summary>
		/// PrivacyGuard takes 81000 to 81017. Popup_Text5 (81015) follows Popup_Text3 (81014) with
		/// no Text4 constant. Popup_Text2 and Popup_Text2_AI map to "8.3" and "12.5" in PointDic.
		/// </summary>
		public const int PrivacyGuard_Target = 81001;
		public const int PrivacyGuard_Target_Tip = 81002;
		public const int PrivacyGuard_Face = 81003;
		public const int PrivacyGuard_Human = 81004;
		public const int PrivacyGuard_TargetStream = 81005;
		public const int PrivacyGuard_TargetStream_Tip = 81006;
		public const int PrivacyGuard_Stream2_4 = 81007;
		/// <summary>
		/// MaskingMethod is label 81008 with tip 81009. Blurring and Block are its options at 81010
		/// and 81011.
		/// </summary>
		public const int PrivacyGuard_MaskingMethod = 81008;
		public const int PrivacyGuard_MaskingMethod_Tip = 81009;
		public const int PrivacyGuard_Blurring = 81010;
		public const int PrivacyGuard_Block = 81011;
		public const int PrivacyGuard_Popup_Text1 = 81012;
		public const int PrivacyGuard_Popup_Text2 = 81013;
		public const int PrivacyGuard_Popup_Text3 = 81014;
		public const int PrivacyGuard_Popup_Text5 = 81015;
		public const int PrivacyGuard_Popup_RecordingOff = 81016;
		public const int PrivacyGuard_Popup_Text2_AI = 81017;

		/// <summary>
		/// These unprefixed identifiers run unbroken from 82302 to 82432 in declaration order, so a
		/// new one here goes at 82433.
		/// </summary>
		public const int MatchResultTitle = 82302;
		public const int MatchResult = 82303;
		public const int MatchCountResultTitle = 82304;
		public const int DetailExpanderTitle = 82305;
		public const int MatchExPanderTitle = 82306;
		public const int FaceAddExpanderTitle = 82307;
		public const int RegistrantTitle = 82308;
		public const int RegistrantSelfTitle = 82309;
		public const int ScoreThresholdTitle = 82310;
		public const int FaceWidthThresholdTitle = 82311;
		public const int AddModelLabel = 82312;
		public const int AddModelItem1 = 82313;
		public const int AddModelItem2 = 82314;
		public const int FaceAddButtonContent = 82315;
		public const int ImagePathLabel = 82316;
		public const int SelectImageLabel1 = 82317;
		public const int SelectImageLabel2 = 82318;
		public const int SelectImageLabel3 = 82319;
		public const int SelectImageLabel4 = 82320;
		public const int MatchInspectionTitle = 82321;
		public const int MatchInspectionButtonContent = 82322;
		public const int ScoreThresholdTipText = 82323;
		/// <summary>
		/// BestshotMatchingMsg1 to 10 take 82324 to 82333. Msg11 to 16 are scattered later (82409,
		/// 82410, 82413, 82414, 82416 and 82417), so message number and value are not linked by a
		/// formula.
		/// </summary>
		public const int BestshotMatchingMsg1 = 82324;
		public const int BestshotMatchingMsg2 = 82325;
		public const int BestshotMatchingMsg3 = 82326;
		public const int BestshotMatchingMsg4 = 82327;
		public const int BestshotMatchingMsg5 = 82328;
		public const int BestshotMatchingMsg6 = 82329;
		public const int BestshotMatchingMsg7 = 82330;
		public const int BestshotMatchingMsg8 = 82331;
		public const int BestshotMatchingMsg9 = 82332;
		public const int BestshotMatchingMsg10 = 82333;
		public const int MatchCountResultFormat = 82334;
		public const int ScoreTitle_Human_Vehicle = 82335;
		public const int BestshotWidthTitle_Human_Vehicle = 82336;
		public const int Similarity_Face = 82337;
		public const int BestshotWidthTitle_Face = 82338;
		/// <summary>
		/// The three GuidancePdfFile identifiers take 82339 to 82341, one per language suffix.
		/// </summary>
		public const int GuidancePdfFile_en = 82339;
		public const int GuidancePdfFile_ja = 82340;
		public const int GuidancePdfFile_zh = 82341;
		public const int ProgressWindowTitle = 82342;
		public const int RegisteringProgressWindowTitle = 82343;
		/// <summary>
		/// The attribute title values from Gender to DetectSize take 82344 to 82358. The detection
		/// and vehicle titles continue to 82365.
		/// </summary>
		public const int GenderTitle = 82344;
		public const int AgeTitle = 82345;
		public const int ComplexionTitle = 82346;
		public const int HairLengthTitle = 82347;
		public const int HairColorTitle = 82348;
		public const int TopsTypeTitle = 82349;
		public const int TopsColorTitle = 82350;
		public const int BottomsTypeTitle = 82351;
		public const int BottomsColorTitle = 82352;
		public const int GlassesTitle = 82353;
		public const int BeardTitle = 82354;
		public const int MaskTitle = 82355;
		public const int BagTitle = 82356;
		public const int RecommendedSizeTitle = 82357;
		public const int DetectSizeTitle = 82358;
		public const int DetectWholebodyTitle = 82359;
		public const int DetectUpperbodyTitle = 82360;
		public const int DetectFaceTitle = 82361;
		public const int VehicleTypeTitle = 82362;
		public const int VehicleColorTitle = 82363;
		public const int VehicleRecommendedSizeTitle = 82364;
		public const int VehicleDetectSizeTitle = 82365;
		/// <summary>
		/// The four age ranges take 82366 to 82369 in ascending age.
		/// </summary>
		public const int AgeRange0_10 = 82366;
		public const int AgeRange11_20 = 82367;
		public const int AgeRange21_60 = 82368;
		public const int AgeRange61 = 82369;
		public const int GenderMale = 82370;
		public const int GenderFemale = 82371;
		public const int ComplexionLight = 82372;
		public const int ComplexionMiddle = 82373;
		public const int ComplexionDark = 82374;
		public const int HairlengthLong = 82375;
		public const int HairlengthShort_Bald = 82376;
		public const int HairlengthHat = 82377;
		/// <summary>
		/// The twelve colour values take 82378 (ColorBlack) to 82389 (ColorGold).
		/// </summary>
		public const int ColorBlack = 82378;
		public const int ColorBrown = 82379;
		public const int ColorWhite = 82380;
		public const int ColorGray = 82381;
		public const int ColorGreen = 82382;
		public const int ColorRed = 82383;
		public const int ColorBlue = 82384;
		public const int ColorYellow = 82385;
		public const int ColorOrange = 82386;
		public const int ColorPurple = 82387;
		public const int ColorPink = 82388;
		public const int ColorGold = 82389;
		public const int FacialHairBeard = 82390;
		public const int FacialHairNoBeard = 82391;
		public const int AccessoryOpticalsSunglass = 82392;
		public const int AccessoryOpticalsNoGlass = 82393;
		public const int AccessoryMask = 82394;
		public const int AccessoryNoMask = 82395;
		public const int TopsCategoryLongSleeve = 82396;
		public const int TopsCategoryShortSleeve = 82397;
		public const int BottomsCategoryTrousers = 82398;
		public const int BottomsCategoryShorts = 82399;
		public const int BelongingBagCategoryBag = 82400;
		public const int BelongingBagCategoryBackpack = 82401;
		public const int BelongingBagCategoryNoBag = 82402;
		/// <summary>
		/// NoAndIPFormat and DetectSizeFormat (82403 and 82404) precede the Yes/No and OK/NG pairs
		/// at 82405 to 82408.
		/// </summary>
		public const int NoAndIPFormat = 82403;
		public const int DetectSizeFormat = 82404;
		public const int PropertyYes = 82405;
		public const int PropertyNo = 82406;
		public const int SizeOK = 82407;
		public const int SizeNG = 82408;
		public const int BestshotMatchingMsg11 = 82409;
		public const int BestshotMatchingMsg12 = 82410;
		public const int StartButtonToolTipText = 82411;
		public const int StopButtonToolTipText = 82412;
		public const int BestshotMatchingMsg13 = 82413;
		public const int BestshotMatchingMsg14 = 82414;
		public const int ResetButtonToolTipText = 82415;
		public const int BestshotMatchingMsg15 = 82416;
		public const int BestshotMatchingMsg16 = 82417;
		public const int QuickGuidanceTitle = 82418;
		public const int FaceMatchingTitleStep = 82419;
		public const int FaceMatchingMsgStep1 = 82420;
		public const int FaceMatchingMsgStep2 = 82421;
		public const int FaceMatchingMsgStep3 = 82422;
		public const int FaceMatchingMsgStep4 = 82423;
		public const int FaceMatchingMsgStep5 = 82424;
		public const int FaceMatchingMsgStep6 = 82425;
		public const int FaceMatchingMsgStep7 = 82426;
		public const int RegistrantDeleteTip = 82427;
		public const int RegistrantSelfTip = 82428;
		public const int ScoreThresholdResetTip = 82429;
		public const int FaceRegistrationSourceSelectTip = 82430;
		public const int FaceRegistrationTip = 82431;
		public const int ImageSelectTip = 82432;

		/// <summary>
		/// FaceGuidance takes 82600 to 82761, with later additions filling 82740 to 82761.
		/// </summary>
		public const int FaceGuidanceTitle = 82600;
		public const int FaceGuidanceFAQ = 82601;
		public const int FaceGuidanceNoAndIP = 82602;
		public const int FaceGuidanceTab1Header = 82603;
		public const int FaceGuidanceTab1_Step1_1 = 82604;
		public const int FaceGuidanceTab1_Step1_2 = 82605;
		public const int FaceGuidanceTab1_Step1_3 = 82606;
		public const int FaceGuidanceTab1_Step1_4 = 82607;
		public const int FaceGuidanceTab1_Step1_5 = 82608;
		public const int FaceGuidanceTab1_Step2_1 = 82609;
		public const int FaceGuidanceTab1_Step3_1 = 82610;
		/// <summary>
		/// FaceGuidanceTab1_Step3_Mode is 82760 and maps to "4.00" in PointDic, the only value
		/// there with two decimal places.
		/// </summary>
		public const int FaceGuidanceTab1_Step3_Mode = 82760;
		public const int FaceGuidanceTab1_Step3_Unit_cm = 82611;
		public const int FaceGuidanceTab1_Step3_Unit_ft = 82612;
		public const int FaceGuidanceTab1_Step3_PowerFrequency = 82754;
		public const int FaceGuidanceTab1_Step3_SelecedtWidth = 82613;
		public const int FaceGuidanceTab1_Step3_CameraHeight = 82614;
		public const int FaceGuidanceTab1_Step3_SubjectHeight = 82615;
		public const int FaceGuidanceTab1_Step3_CameraDistance = 82616;
		public const int FaceGuidanceTab1_Step3_MaxHeight = 82617;
		public const int FaceGuidanceTab1_Step3_MinHeight = 82618;
		public const int FaceGuidanceTab1_Step3_HeightRange = 82619;
		public const int FaceGuidanceTab1_ShowValue_Unit_M = 82620;
		public const int FaceGuidanceTab1_ShowValue_Unit_CM = 82621;
		public const int FaceGuidanceTab1_ShowValue_Unit_FT = 82622;
		/// <summary>
		/// FaceGuidanceBtn_Back_Text is 82623, while its numbered variants _2 to _4 take 82757 to
		/// 82759.
		/// </summary>
		public const int FaceGuidanceBtn_Back_Text = 82623;
		public const int FaceGuidanceBtn_Back_Text_2 = 82757;
		public const int FaceGuidanceBtn_Back_Text_3 = 82758;
		public const int FaceGuidanceBtn_Back_Text_4 = 82759;
		public const int FaceGuidanceBtn_Continue_Text = 82624;
		public const int FaceGuidanceBtn_Done_Text = 82625;
		public const int FaceGuidanceTab2Header = 82626;
		public const int FaceGuidanceTab2_Step1_1 = 82627;
		public const int FaceGuidanceTab2_Step1_2 = 82628;
		public const int FaceGuidanceTab2_Step1_3 = 82629;
		public const int FaceGuidanceTab2_Step1_4 = 82630;
		/// <summary>
		/// Step1_5_100 is 82631 and Step1_5_120 is 82761, the highest value in the block.
		/// </summary>
		public const int FaceGuidanceTab2_Step1_5_100 = 82631;
		public const int FaceGuidanceTab2_Step1_5_120 = 82761;
		public const int FaceGuidanceTab2_Step1_6 = 82632;
		public const int FaceGuidanceTab2_Step1_7 = 82633;
		public const int FaceGuidanceTab2_Step1_8 = 82634;
		public const int FaceGuidanceTab2_Step1_ImageQualitySetting = 82635;
		public const int FaceGuidanceTab2_Step1_FAQ1 = 82638;
		public const int FaceGuidanceTab2_Step1_FAQ2 = 82639;
		public const int FaceGuidanceTab3Header = 82640;
		public const int FaceGuidanceTab3_Step1_1 = 82642;
		public const int FaceGuidanceTab3_Step1_2 = 82643;
		public const int FaceGuidanceTab3_Step1_3 = 82644;
		public const int FaceGuidanceTab3_Step2_1 = 82645;
		public const int FaceGuidanceTab3_Step2_2 = 82646;
		public const int FaceGuidanceTab3_Step3_1 = 82647;
		public const int FaceGuidanceTab3_Step3_2 = 82648;
		public const int FaceGuidanceTab3_Step3_3 = 82649;
		public const int FaceGuidanceBtn_Run_Text = 82650;
		public const int FaceGuidanceTab3_Step4_FAQ1 = 82651;
		public const int FaceGuidanceTab3_Step4_FAQ2 = 82652;
		public const int FaceGuidanceTab4Header = 82653;
		public const int FaceGuidanceTab4_Step1 = 82654;
		public const int FaceGuidanceTab4_Step2 = 82655;
		public const int FaceGuidanceMsg1 = 82657;
		public const int FaceGuidanceMsg2 = 82658;
		public const int FaceGuidanceMsg_Camera_Set_Fail = 82659;
		public const int FaceGuidanceMsg3 = 82660;
		public const int FaceGuidanceMsg4 = 82661;
		public const int FaceGuidanceMsg5 = 82662;
		/// <summary>
		/// FaceGuidanceMsg6 is 82641, declared after Msg5 (82662). It fills the slot between
		/// Tab3Header (82640) and Tab3_Step1_1 (82642).
		/// </summary>
		public const int FaceGuidanceMsg6 = 82641;
		/// <summary>
		/// The pixel options are 50px at 82743, then 60px to 120px at 82663 to 82669 in ten-pixel
		/// steps.
		/// </summary>
		public const int FaceGuidanceTab1_50pixels = 82743;
		public const int FaceGuidanceTab1_60pixels = 82663;
		public const int FaceGuidanceTab1_70pixels = 82664;
		public const int FaceGuidanceTab1_80pixels = 82665;
		public const int FaceGuidanceTab1_90pixels = 82666;
		public const int FaceGuidanceTab1_100pixels = 82667;
		public const int FaceGuidanceTab1_110pixels = 82668;
		public const int FaceGuidanceTab1_120pixels = 82669;
		/// <summary>
		/// The centimetre options take 82670 (100cm) to 82702 (1000cm), then 1200cm to 2000cm at
		/// 82744 to 82748.
		/// </summary>
		public const int FaceGuidanceTab1_100cm = 82670;
		public const int FaceGuidanceTab1_110cm = 82671;
		public const int FaceGuidanceTab1_120cm = 82672;
		public const int FaceGuidanceTab1_130cm = 82673;
		public const int FaceGuidanceTab1_140cm = 82674;
		public const int FaceGuidanceTab1_145cm = 82675;
		public const int FaceGuidanceTab1_150cm = 82676;
		public const int FaceGuidanceTab1_155cm = 82677;
		public const int FaceGuidanceTab1_160cm = 82678;
		public const int FaceGuidanceTab1_165cm = 82679;
		public const int FaceGuidanceTab1_170cm = 82680;
		public const int FaceGuidanceTab1_175cm = 82681;
		public const int FaceGuidanceTab1_180cm = 82682;
		public const int FaceGuidanceTab1_185cm = 82683;
		public const int FaceGuidanceTab1_190cm = 82684;
		public const int FaceGuidanceTab1_195cm = 82685;
		public const int FaceGuidanceTab1_200cm = 82686;
		public const int FaceGuidanceTab1_210cm = 82687;
		public const int FaceGuidanceTab1_220cm = 82688;
		public const int FaceGuidanceTab1_230cm = 82689;
		public const int FaceGuidanceTab1_240cm = 82690;
		public const int FaceGuidanceTab1_250cm = 82691;
		public const int FaceGuidanceTab1_260cm = 82692;
		public const int FaceGuidanceTab1_280cm = 82693;
		public const int FaceGuidanceTab1_300cm = 82694;
		public const int FaceGuidanceTab1_350cm = 82695;
		public const int FaceGuidanceTab1_400cm = 82696;
		public const int FaceGuidanceTab1_500cm = 82697;
		public const int FaceGuidanceTab1_600cm = 82698;
		public const int FaceGuidanceTab1_700cm = 82699;
		public const int FaceGuidanceTab1_800cm = 82700;
		public const int FaceGuidanceTab1_900cm = 82701;
		public const int FaceGuidanceTab1_1000cm = 82702;
		public const int FaceGuidanceTab1_1200cm = 82744;
		public const int FaceGuidanceTab1_1400cm = 82745;
		public const int FaceGuidanceTab1_1600cm = 82746;
		public const int FaceGuidanceTab1_1800cm = 82747;
		public const int FaceGuidanceTab1_2000cm = 82748;
		/// <summary>
		/// The feet options take 82703 (3.0) to 82739 (32.8) and 82749 (39.3) to 82753 (65.6).
		/// Every one of them has an entry in PointDic with its number as text.
		/// </summary>
		public const int FaceGuidanceTab1_3_0feet = 82703;
		public const int FaceGuidanceTab1_3_5feet = 82704;
		public const int FaceGuidanceTab1_4_0feet = 82705;
		public const int FaceGuidanceTab1_4_2feet = 82706;
		public const int FaceGuidanceTab1_4_4feet = 82707;
		public const int FaceGuidanceTab1_4_5feet = 82708;
		public const int FaceGuidanceTab1_4_6feet = 82709;
		public const int FaceGuidanceTab1_4_8feet = 82710;
		public const int FaceGuidanceTab1_5_0feet = 82711;
		public const int FaceGuidanceTab1_5_2feet = 82712;
		public const int FaceGuidanceTab1_5_4feet = 82713;
		public const int FaceGuidanceTab1_5_5feet = 82714;
		public const int FaceGuidanceTab1_5_6feet = 82715;
		public const int FaceGuidanceTab1_5_8feet = 82716;
		public const int FaceGuidanceTab1_6_0feet = 82717;
		public const int FaceGuidanceTab1_6_2feet = 82718;
		public const int FaceGuidanceTab1_6_4feet = 82719;
		public const int FaceGuidanceTab1_6_5feet = 82720;
		public const int FaceGuidanceTab1_6_6feet = 82721;
		public const int FaceGuidanceTab1_6_8feet = 82722;
		public const int FaceGuidanceTab1_6_9feet = 82723;
		public const int FaceGuidanceTab1_7_0feet = 82724;
		public const int FaceGuidanceTab1_7_2feet = 82725;
		public const int FaceGuidanceTab1_7_5feet = 82726;
		public const int FaceGuidanceTab1_7_9feet = 82727;
		public const int FaceGuidanceTab1_8_2feet = 82728;
		public const int FaceGuidanceTab1_8_5feet = 82729;
		public const int FaceGuidanceTab1_9_2feet = 82730;
		public const int FaceGuidanceTab1_9_8feet = 82731;
		public const int FaceGuidanceTab1_11_5feet = 82732;
		public const int FaceGuidanceTab1_13_1feet = 82733;
		public const int FaceGuidanceTab1_16_4feet = 82734;
		public const int FaceGuidanceTab1_19_7feet = 82735;
		public const int FaceGuidanceTab1_23_0feet = 82736;
		public const int FaceGuidanceTab1_26_2feet = 82737;
		public const int FaceGuidanceTab1_29_5feet = 82738;
		public const int FaceGuidanceTab1_32_8feet = 82739;
		public const int FaceGuidanceTab1_39_3feet = 82749;
		public const int FaceGuidanceTab1_45_9feet = 82750;
		public const int FaceGuidanceTab1_52_5feet = 82751;
		public const int FaceGuidanceTab1_59_0feet = 82752;
		public const int FaceGuidanceTab1_65_6feet = 82753;
		/// <summary>
		/// 50Hz and 60Hz take 82755 and 82756, between the late feet values and the Back_Text
		/// variants.
		/// </summary>
		public const int FaceGuidanceTab1_50Hz = 82755;
		public const int FaceGuidanceTab1_60Hz = 82756;
		/// <summary>
		/// The three Running identifiers take 82740 to 82742.
		/// </summary>
		public const int FaceGuidanceTab1_Continue_Running = 82740;
		public const int FaceGuidanceTab2_Continue_Running = 82741;
		public const int FaceGuidanceTab3_BackFocus_Running = 82742;

		/// <summary>
		/// 滞留検知
		/// </summary>
		public const int OccupancyDetection_OccupancyDetection = 84800;
		/// <summary>
		/// OccupancyDetection takes 84800 to 84853. Status_Tip (84851) and DetailedSetting_Tip
		/// (84852) are declared next to labels from the 848x0s.
		/// </summary>
		public const int OccupancyDetection_Det_Area = 84801;
		public const int OccupancyDetection_Det_Area_Tip = 84802;
		public const int OccupancyDetection_Status_Tip = 84851;
		public const int OccupancyDetection_Alarm_Num = 84803;
		public const int OccupancyDetection_Alarm_Num_Tip = 84804;
		public const int OccupancyDetection_Alarm_Sec = 84805;
		public const int OccupancyDetection_Alarm_Sec_Tip = 84806;
		public const int OccupancyDetection_DetailedSetting = 84807;
		public const int OccupancyDetection_DetailedSetting_Tip = 84852;
		public const int OccupancyDetection_OccupancyDetection_Address = 84808;
		public const int OccupancyDetection_Delete = 84809;
		public const int OccupancyDetection_Notify = 84810;
		public const int OccupancyDetection_SSL = 84816;
		public const int OccupancyDetection_Notify_Tip = 84811;
		public const int OccupancyDetection_Addr = 84812;
		public const int OccupancyDetection_Addr_Tip = 84813;
		public const int OccupancyDetection_Path = 84814;
		public const int OccupancyDetection_Path_Tip = 84815;
		public const int OccupancyDetection_SSL_Tip = 84817;
		public const int OccupancyDetection_Interval = 84818;
		/// <summary>
		/// The Interval label is 84818 with tip 84819. Its six options take 84820 (1min) to 84825
		/// (60min).
		/// </summary>
		public const int OccupancyDetection_1min = 84820;
		public const int OccupancyDetection_5min = 84821;
		public const int OccupancyDetection_10min = 84822;
		public const int OccupancyDetection_15min = 84823;
		public const int OccupancyDetection_30min = 84824;
		public const int OccupancyDetection_60min = 84825;
		public const int OccupancyDetection_Interval_Tip = 84819;
		public const int OccupancyDetection_Port = 84826;
		public const int OccupancyDetection_Port_Tip = 84827;
		public const int OccupancyDetection_Usr = 84828;
		public const int OccupancyDetection_Usr_Tip = 84829;
		public const int OccupancyDetection_Pass = 84830;
		public const int OccupancyDetection_Pass_Tip = 84831;
		public const int OccupancyDetection_AreaCommon = 84832;
		public const int OccupancyDetection_InitializeCondition = 84833;
		public const int OccupancyDetection_Count_Reset_Percent = 84834;
		public const int OccupancyDetection_Count_Reset_Percent_Tip = 84835;
		/// <summary>
		/// Count_Reset_PercentP equals 84836 + (P − 50) / 10: 50 gives 84836, 80 gives 84839 and
		/// 100 gives 84841.
		/// </summary>
		public const int OccupancyDetection_Count_Reset_Percent50 = 84836;
		public const int OccupancyDetection_Count_Reset_Percent60 = 84837;
		public const int OccupancyDetection_Count_Reset_Percent70 = 84838;
		public const int OccupancyDetection_Count_Reset_Percent80 = 84839;
		public const int OccupancyDetection_Count_Reset_Percent90 = 84840;
		public const int OccupancyDetection_Count_Reset_Percent100 = 84841;
		public const int OccupancyDetection_Count_Reset_Time = 84842;
		public const int OccupancyDetection_Count_Reset_Time_Tip = 84843;
		public const int OccupancyDetection_Alarm_Notification_Timing = 84844;
		public const int OccupancyDetection_Alarm_Notification_Timing_Tip = 84845;
		/// <summary>
		/// Alarm_Notification_Timing is label 84844 with tip 84845. Period and Continuos take 84846
		/// and 84847.
		/// </summary>
		public const int OccupancyDetection_Alarm_Notification_Timing_Period = 84846;
		public const int OccupancyDetection_Alarm_Notification_Timing_Continuos = 84847;
		public const int OccupancyDetection_SetData_Initialize = 84848;
		public const int OccupancyDetection_SetData_Initialize_Message_Tip = 84849;
		public const int OccupancyDetection_SetData_Initialize_CheckMessage = 84850;
		public const int OccupancyDetection_DeleteDestination = 84853;

		/// <summary>
		/// 通過数検知
		/// </summary>
		public const int LineCount_Menu = 85000;
		/// <summary>
		/// LineCount takes 85000 to 85026. No constant here takes 85003 or 85004.
		/// </summary>
		public const int LineCount_Information = 85001;
		public const int LineCount_Information_Detail = 85002;
		public const int LineCount_DetailedSetting = 85005;
		public const int LineCount_DetailedSetting_Tip = 85023;
		public const int LineCount_Steper1Title = 85006;
		public const int LineCount_Steper1_Info1 = 85007;
		public const int LineCount_Steper2Title = 85009;
		public const int LineCount_Steper2_Info = 85010;
		public const int LineCount_Steper3Title = 85011;
		public const int LineCount_Steper3_Info = 85012;
		/// <summary>
		/// App_Common_ShowModePage takes 85013 inside the LineCount range, although its prefix
		/// differs.
		/// </summary>
		public const int App_Common_ShowModePage = 85013;
		public const int LineCount_DemoPage_Tip = 85008;
		public const int LineCount_LineSetting = 85014;
		public const int LineCount_CommonSetting = 85015;

		/// <summary>
		/// Info_interval_0 and _1 take 85020 and 85021. The three Det_fig_line values take 85017 to
		/// 85019.
		/// </summary>
		public const int Info_interval_0 = 85020;
		public const int Info_interval_1 = 85021;
		public const int Det_fig_stat_LineCount_Tip = 85024;
		public const int LineCount_DirectionSetup = 85025;
		public const int LineCount_Det_fig_line_1 = 85017;
		public const int LineCount_Det_fig_line_2 = 85018;
		public const int LineCount_Det_fig_line_3 = 85019;
		public const int LineCount_DirectionSetup_Tip = 85026;
		/// <summary>
		/// App_Common_TransmissionInterval is 85016 and its tip is 85022, so this pair does not
		/// follow the L + 1 rule.
		/// </summary>
		public const int App_Common_TransmissionInterval = 85016;
		public const int App_Common_TransmissionInterval_Tip = 85022;

		/// <summary>
		/// 共通設定
		/// </summary>
		public const int CommonSetting_AI360Degree_Title = 85100;
		/// <summary>
		/// CommonSetting takes 85100 to 85162, with the general setting and address pairs at 85158
		/// to 85162.
		/// </summary>
		public const int CommonSetting_CommonSetting = 85158;
		public const int CommonSetting_CommonSetting_Tip = 85159;
		public const int CommonSetting_CountData_Save_Tip = 85160;
		public const int CommonSetting_Address_Tip = 85161;
		public const int CommonSetting_Address = 85162;
		public const int CommonSetting_GotoSetting = 85103;
		public const int CommonSetting_LineCount_Tip = 85104;
		public const int CommonSetting_AreaCount_Occupancy_Tip = 85105;
		public const int CommonSetting_Heatmap_Tip = 85106;
		public const int CommonSetting_AI_VMD_Tip = 85107;
		public const int CommonSetting_CameraHeight = 85108;
		public const int CommonSetting_CameraHeight_Important = 85124;
		public const int CommonSetting_CameraHeight_Tip = 85109;
		/// <summary>
		/// Ceiling heights 2.5 m to 3.0 m take 85110 to 85115, one per 0.1 m. Every height constant
		/// maps to its number as text in PointDic.
		/// </summary>
		public const int CommonSetting_Ceiling_2_5m = 85110;
		public const int CommonSetting_Ceiling_2_6m = 85111;
		public const int CommonSetting_Ceiling_2_7m = 85112;
		public const int CommonSetting_Ceiling_2_8m = 85113;
		public const int CommonSetting_Ceiling_2_9m = 85114;
		public const int CommonSetting_Ceiling_3_0m = 85115;
		/// <summary>
		/// From 3.1 m the heights continue at 85138 + 10 × (h − 3.1): 3.1 gives 85138, 4.0 gives
		/// 85147 and 5.0 gives 85157.
		/// </summary>
		public const int CommonSetting_Ceiling_3_1m = 85138;
		public const int CommonSetting_Ceiling_3_2m = 85139;
		public const int CommonSetting_Ceiling_3_3m = 85140;
		public const int CommonSetting_Ceiling_3_4m = 85141;
		public const int CommonSetting_Ceiling_3_5m = 85142;
		public const int CommonSetting_Ceiling_3_6m = 85143;
		public const int CommonSetting_Ceiling_3_7m = 85144;
		public const int CommonSetting_Ceiling_3_8m = 85145;
		public const int CommonSetting_Ceiling_3_9m = 85146;
		public const int CommonSetting_Ceiling_4_0m = 85147;
		public const int CommonSetting_Ceiling_4_1m = 85148;
		public const int CommonSetting_Ceiling_4_2m = 85149;
		public const int CommonSetting_Ceiling_4_3m = 85150;
		public const int CommonSetting_Ceiling_4_4m = 85151;
		public const int CommonSetting_Ceiling_4_5m = 85152;
		public const int CommonSetting_Ceiling_4_6m = 85153;
		public const int CommonSetting_Ceiling_4_7m = 85154;
		public const int CommonSetting_Ceiling_4_8m = 85155;
		public const int CommonSetting_Ceiling_4_9m = 85156;
		public const int CommonSetting_Ceiling_5_0m = 85157;
		/// <summary>
		/// The two sensitivity settings are label-tip pairs at 85116/85117 and 85118/85119.
		/// </summary>
		public const int CommonSetting_Motion_Detection_Sensitivity = 85116;
		public const int CommonSetting_Motion_Detection_Sensitivity_Tip = 85117;
		public const int CommonSetting_Vehicle_Detection_Sensitivity = 85118;
		public const int CommonSetting_Vehicle_Detection_Sensitivity_Tip = 85119;
		public const int CommonSetting_Info_Add = 85120;
		public const int CommonSetting_Info_Add_Tip = 85121;
		public const int CommonSetting_Info_Type_Text = 85122;
		/// <summary>
		/// Info_Type_Text is 85122 with tip 85123. Its options Off, Alarm and AI take 85125 to
		/// 85127.
		/// </summary>
		public const int CommonSetting_Info_Type_Off = 85125;
		public const int CommonSetting_Info_Type_Alarm = 85126;
		public const int CommonSetting_Info_Type_AI = 85127;
		public const int CommonSetting_Info_Type_Text_Tip = 85123;
		public const int CommonSetting_CountData_Save = 85101;
		/// <summary>
		/// Rec_Interval is label 85128 with tip 85129. Its four options take 85130 to 85133.
		/// </summary>
		public const int CommonSetting_Rec_Interval = 85128;
		public const int CommonSetting_Rec_Interval_15m = 85130;
		public const int CommonSetting_Rec_Interval_1h = 85131;
		public const int CommonSetting_Rec_Interval_12h = 85132;
		public const int CommonSetting_Rec_Interval_24h = 85133;
		public const int CommonSetting_Rec_Interval_Tip = 85129;
		/// <summary>
		/// Rec_Heatmap_Jpeg_Swith is label 85134 with tip 85135. Off and On are 85136 and 85137.
		/// </summary>
		public const int CommonSetting_Rec_Heatmap_Jpeg_Swith = 85134;
		public const int CommonSetting_Rec_Heatmap_Jpeg_Swith_Off = 85136;
		public const int CommonSetting_Rec_Heatmap_Jpeg_Swith_On = 85137;
		public const int CommonSetting_Rec_Heatmap_Jpeg_Swith_Tip = 85135;
		public const int CommonSetting_SetData_Initialize_CheckMessage = 85102;

		/// <summary>
		/// The AiVmd_360Degree values take 85400 to 85407. Its RecommendationRange tip is the
		/// highest, 85407.
		/// </summary>
		public const int AiVmd_360Degree_RecommendationRange_Changed = 85400;
		public const int AiVmd_360Degree_RecommendationRange_Changed_Tip = 85407;
		public const int AiVmd_360Degree_DrawingType = 85401;
		public const int AiVmd_360Degree_Det_Line = 85402;
		public const int AiVmd_360Degree_DrawingTypeTip = 85403;
		public const int AiVmd_360Degree_DetectionObjectTip = 85404;
		public const int AiVmd_360Degree_DetectionObject = 85405;
		public const int AiVmd_360Degree_DetailedSetting_Tip = 85406;

		/// <summary>
		/// ヒートマップ
		/// </summary>
		public const int Heatmap_Title = 85300;
		/// <summary>
		/// Heatmap takes 85300 to 85322. Metadata_Interval is label 85302 with tip 85303, and its
		/// three options 1, 5 and 15 take 85304 to 85306.
		/// </summary>
		public const int Heatmap_Setting = 85301;
		public const int Heatmap_Metadata_Interval = 85302;
		public const int Heatmap_Metadata_Interval_1 = 85304;
		public const int Heatmap_Metadata_Interval_5 = 85305;
		public const int Heatmap_Metadata_Interval_15 = 85306;
		public const int Heatmap_Metadata_Interval_Tip = 85303;
		public const int Heatmap_ShowConfirmation = 85307;
		public const int Heatmap_ShowConfirmationBtnContent = 85308;
		public const int Heatmap_Information_Title = 85309;
		public const int Heatmap_Information_Line1 = 85310;
		public const int Heatmap_Information_Line2 = 85311;
		/// <summary>
		/// Confirm_InfoType is label 85312 with tip 85313. Mov and Loi are options 85314 and 85315.
		/// </summary>
		public const int Heatmap_Confirm_InfoType = 85312;
		public const int Heatmap_Confirm_InfoType_Mov = 85314;
		public const int Heatmap_Confirm_InfoType_Loi = 85315;
		public const int Heatmap_Confirm_InfoType_Tip = 85313;
		public const int Heatmap_Confirm_InfoType_HMRange = 85316;
		public const int Heatmap_Confirm_InfoType_HMRange_Tip = 85317;
		public const int Heatmap_Confirm_UpdateBtn = 85318;
		/// <summary>
		/// The three NoData values take 85319 to 85321, and SameData closes the block at 85322.
		/// </summary>
		public const int Heatmap_Confirm_NoData1 = 85319;
		public const int Heatmap_Confirm_NoData2 = 85320;
		public const int Heatmap_Confirm_NoData3 = 85321;
		public const int Heatmap_Confirm_SameData = 85322;

		/// <summary>
		/// マスクエリア共通設定
		/// </summary>
		public const int MaskAreaSetting_Title = 85350;
		/// <summary>
		/// MaskAreaSetting takes 85350 to 85360. Area_Line is label 85351 with tip 85352, and its
		/// options None and Detect1 through AreaCount take 85353 to 85357.
		/// </summary>
		public const int MaskAreaSetting_Area_Line = 85351;
		public const int MaskAreaSetting_Area_Line_Detect1 = 85354;
		public const int MaskAreaSetting_Area_Line_Detect2 = 85355;
		public const int MaskAreaSetting_Area_Line_LineCount = 85356;
		public const int MaskAreaSetting_Area_Line_AreaCount = 85357;
		public const int MaskAreaSetting_Area_Line_Tip = 85352;
		public const int MaskAreaSetting_Area_Line_None = 85353;
		public const int MaskAreaSetting_Information_Title = 85358;
		public const int MaskAreaSetting_Information_Line1 = 85359;
		public const int MaskAreaSetting_ONVIF = 85360;

		/// <summary>
		/// 滞留検知
		/// </summary>
		public const int AreaCount_Occupancy_Num = 85450;
		/// <summary>
		/// AreaCount_Occupancy takes 85450 to 85456. OccupancyDetection_Alarm_Notification (85454)
		/// uses the OccupancyDetection_ prefix, whose other members are in 848xx.
		/// </summary>
		public const int AreaCount_Occupancy_Num_Tip = 85451;
		public const int AreaCount_Occupancy_Sec = 85452;
		public const int AreaCount_Occupancy_Sec_Tip = 85453;
		public const int OccupancyDetection_Alarm_Notification = 85454;
		public const int OccupancyDetection_Alarm_Notification_Tip = 85455;
		public const int AreaCount_Occupancy_DemoPage_Tip = 85456;

		/// <summary>
		/// Maps selected identifiers to decimal text written with a '.' separator, so the text does
		/// not depend on the current culture. Several keys share a value; "12.5" appears for eleven
		/// of them. Two values are not single numbers: "0.0;0.0" has two parts split by ';', and
		/// "4.00" has two decimals. The initializer calls Add, so a repeated key makes type
		/// initialization throw. The indexer throws KeyNotFoundException for an absent key; use
		/// TryGetValue. The field is not readonly, and its entries can change through Add or the
		/// indexer.
		/// </summary>
		public static Dictionary<int, string> PointDic = new Dictionary<int, string>
		{
			{ Common_Popup_ImageModeStream, "8.3" },
			{ SDMemoryCard_0Point08Fps, "0.08" },
			{ SDMemoryCard_0Point1Fps, "0.1" },
			{ SDMemoryCard_0Point17Fps, "0.17" },
			{ SDMemoryCard_0Point2Fps, "0.2" },
			{ SDMemoryCard_0Point28Fps, "0.28" },
			{ SDMemoryCard_0Point33Fps, "0.33" },
			{ SDMemoryCard_0Point42Fps, "0.42" },
			{ SDMemoryCard_0Point5Fps, "0.5" },
			{ ImageMode_0Point08Fps, "0.08" },
			{ ImageMode_0Point1Fps, "0.1" },
			{ ImageMode_0Point17Fps, "0.17" },
			{ ImageMode_0Point2Fps, "0.2" },
			{ ImageMode_0Point28Fps, "0.28" },
			{ ImageMode_0Point33Fps, "0.33" },
			{ ImageMode_0Point42Fps, "0.42" },
			{ ImageMode_0Point5Fps, "0.5" },
			{ ImageMode_2Point1Fps, "2.1" },
			{ ImageMode_3Point1Fps, "3.1" },
			{ ImageMode_4Point2Fps, "4.2" },
			{ ImageMode_8Point3Fps, "8.3" },
			{ ImageMode_12Point5Fps, "12.5" },
			{ ImageMode_3M_4_3_12_5FPS, "12.5" },
			{ ImageMode_8M_16_9_12_5FPS, "12.5" },
			{ ImageMode_8M_16_9_12_5FPS_Panorama, "12.5" },
			{ ImageMode_8M_16_9_12_5FPS_Quad, "12.5" },
			{ ImageMode_6M_16_9_12_5FPS, "12.5" },
			{ ImageMode_6M_16_9_12_5FPS_Panorama, "12.5" },
			{ ImageMode_6M_16_9_12_5FPS_Quad, "12.5" },
			{ Stream_3Pnt1Fps, "3.1" },
			{ Stream_4Pnt2Fps, "4.2" },
			{ Stream_6Pnt25Fps, "6.25" },
			{ Stream_7Pnt5Fps, "7.5" },
			{ Stream_8Pnt3Fps, "8.3" },
			{ Stream_12Pnt5Fps, "12.5" },
			{ Stream_RefreshInterval0Pnt2s, "0.2" },
			{ Stream_RefreshInterval0Pnt25s, "0.25" },
			{ Stream_RefreshInterval0Pnt33s, "0.33" },
			{ Stream_RefreshInterval0Pnt5s, "0.5" },
			{ ImageQuality_Max1_7point5s, "7.5" },
			{ ImageQuality_DayAndNightIRSimple_Tip, "1.0" },
			{ ImageQuality_CannotRestore_30_25_15_12_5, "12.5" },
			{ AI_VMDDetailSetting_Intruder_Time1, "0.2" },
			{ AI_VMDDetailSetting_Intruder_Time2, "0.4" },
			{ I_VMDDetailSetting_Intruder_Time1, "0.2" },
			{ I_VMDDetailSetting_Intruder_Time2, "0.4" },
			{ BestShot_Face_CalculateAngle_Result1, "0.0;0.0" },
			{ BestShot_Face_CalculateAngle_Result2, "0.0;0.0" },
			{ BestShot_Face_CalculateAngle_Result3, "0.0;0.0" },
			{ PrivacyGuard_Popup_Text2, "8.3" },
			{ PrivacyGuard_Popup_Text2_AI, "12.5" },
			{ FaceGuidanceTab1_Step3_Mode, "4.00" },

			// feet
			{ FaceGuidanceTab1_3_0feet, "3.0" },
			{ FaceGuidanceTab1_3_5feet, "3.5" },
			{ FaceGuidanceTab1_4_0feet, "4.0" },
			{ FaceGuidanceTab1_4_2feet, "4.2" },
			{ FaceGuidanceTab1_4_4feet, "4.4" },
			{ FaceGuidanceTab1_4_5feet, "4.5" },
			{ FaceGuidanceTab1_4_6feet, "4.6" },
			{ FaceGuidanceTab1_4_8feet, "4.8" },
			{ FaceGuidanceTab1_5_0feet, "5.0" },
			{ FaceGuidanceTab1_5_2feet, "5.2" },
			{ FaceGuidanceTab1_5_4feet, "5.4" },
			{ FaceGuidanceTab1_5_5feet, "5.5" },
			{ FaceGuidanceTab1_5_6feet, "5.6" },
			{ FaceGuidanceTab1_5_8feet, "5.8" },
			{ FaceGuidanceTab1_6_0feet, "6.0" },
			{ FaceGuidanceTab1_6_2feet, "6.2" },
			{ FaceGuidanceTab1_6_4feet, "6.4" },
			{ FaceGuidanceTab1_6_5feet, "6.5" },
			{ FaceGuidanceTab1_6_6feet, "6.6" },
			{ FaceGuidanceTab1_6_8feet, "6.8" },
			{ FaceGuidanceTab1_6_9feet, "6.9" },
			{ FaceGuidanceTab1_7_0feet, "7.0" },
			{ FaceGuidanceTab1_7_2feet, "7.2" },
			{ FaceGuidanceTab1_7_5feet, "7.5" },
			{ FaceGuidanceTab1_7_9feet, "7.9" },
			{ FaceGuidanceTab1_8_2feet, "8.2" },
			{ FaceGuidanceTab1_8_5feet, "8.5" },
			{ FaceGuidanceTab1_9_2feet, "9.2" },
			{ FaceGuidanceTab1_9_8feet, "9.8" },
			{ FaceGuidanceTab1_11_5feet, "11.5" },
			{ FaceGuidanceTab1_13_1feet, "13.1" },
			{ FaceGuidanceTab1_16_4feet, "16.4" },
			{ FaceGuidanceTab1_19_7feet, "19.7" },
			{ FaceGuidanceTab1_23_0feet, "23.0" },
			{ FaceGuidanceTab1_26_2feet, "26.2" },
			{ FaceGuidanceTab1_29_5feet, "29.5" },
			{ FaceGuidanceTab1_32_8feet, "32.8" },
			{ FaceGuidanceTab1_39_3feet, "39.3" },
			{ FaceGuidanceTab1_45_9feet, "45.9" },
			{ FaceGuidanceTab1_52_5feet, "52.5" },
			{ FaceGuidanceTab1_59_0feet, "59.0" },
			{ FaceGuidanceTab1_65_6feet, "65.6" },

			// メートル
			{ CommonSetting_Ceiling_2_5m, "2.5" },
			{ CommonSetting_Ceiling_2_6m, "2.6" },
			{ CommonSetting_Ceiling_2_7m, "2.7" },
			{ CommonSetting_Ceiling_2_8m, "2.8" },
			{ CommonSetting_Ceiling_2_9m, "2.9" },
			{ CommonSetting_Ceiling_3_0m, "3.0" },
			{ CommonSetting_Ceiling_3_1m, "3.1" },
			{ CommonSetting_Ceiling_3_2m, "3.2" },
			{ CommonSetting_Ceiling_3_3m, "3.3" },
			{ CommonSetting_Ceiling_3_4m, "3.4" },
			{ CommonSetting_Ceiling_3_5m, "3.5" },
			{ CommonSetting_Ceiling_3_6m, "3.6" },
			{ CommonSetting_Ceiling_3_7m, "3.7" },
			{ CommonSetting_Ceiling_3_8m, "3.8" },
			{ CommonSetting_Ceiling_3_9m, "3.9" },
			{ CommonSetting_Ceiling_4_0m, "4.0" },
			{ CommonSetting_Ceiling_4_1m, "4.1" },
			{ CommonSetting_Ceiling_4_2m, "4.2" },
			{ CommonSetting_Ceiling_4_3m, "4.3" },
			{ CommonSetting_Ceiling_4_4m, "4.4" },
			{ CommonSetting_Ceiling_4_5m, "4.5" },
			{ CommonSetting_Ceiling_4_6m, "4.6" },
			{ CommonSetting_Ceiling_4_7m, "4.7" },
			{ CommonSetting_Ceiling_4_8m, "4.8" },
			{ CommonSetting_Ceiling_4_9m, "4.9" },
			{ CommonSetting_Ceiling_5_0m, "5.0" }
		};
	}
}
