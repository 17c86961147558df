/*
 * Declares the allowed values for a set of camera settings as C# enums. Each member carries an
 * Enum attribute with four arguments: the text form of the value, an integer, the camera types the
 * value applies to, and the CgiReqT requests it belongs to. The attribute holds all the data;
 * member names only mirror the string, with a prefix and underscore where the string starts with a
 * digit. Some enums serve several requests at once, and some value lists repeat across enums.
 * Nothing here executes: the attribute class comes from the Common namespace imported on this
 * line, and the values take effect only where that attribute is read.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
	/// <summary>
	/// Human-detection area values are fifteen ascending strings from "56" to "84", with gaps. Each
	/// is limited to AI_360Degree_Camera and tied to both the detect and set aivmd_human requests.
	/// The integer argument is 0 throughout the four AreaPercent enums. The enums below instead
	/// give each member its own nonzero integer, except the "0" members of the Atrmin enums, which
	/// share one.
	/// </summary>
	public enum AreaPercentAivmdHumanIntT
	{
		/// <summary>
		/// The name repeats the string after an underscore because a C# identifier cannot begin
		/// with a digit. Members get implicit underlying values 0, 1, 2 and so on in declaration
		/// order, so this one is 0. Inserting a value earlier in the list shifts the number of
		/// every member after it.
		/// </summary>
		[Enum("56", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_human, CgiReqT.Set_area_percent_aivmd_human })]
		AreaPercentAivmdHumanInt_56,
		[Enum("61", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_human, CgiReqT.Set_area_percent_aivmd_human })]
		AreaPercentAivmdHumanInt_61,
		[Enum("64", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_human, CgiReqT.Set_area_percent_aivmd_human })]
		AreaPercentAivmdHumanInt_64,
		[Enum("66", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_human, CgiReqT.Set_area_percent_aivmd_human })]
		AreaPercentAivmdHumanInt_66,
		[Enum("67", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_human, CgiReqT.Set_area_percent_aivmd_human })]
		AreaPercentAivmdHumanInt_67,
		[Enum("69", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_human, CgiReqT.Set_area_percent_aivmd_human })]
		AreaPercentAivmdHumanInt_69,
		[Enum("70", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_human, CgiReqT.Set_area_percent_aivmd_human })]
		AreaPercentAivmdHumanInt_70,
		[Enum("71", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_human, CgiReqT.Set_area_percent_aivmd_human })]
		AreaPercentAivmdHumanInt_71,
		[Enum("72", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_human, CgiReqT.Set_area_percent_aivmd_human })]
		AreaPercentAivmdHumanInt_72,
		[Enum("74", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_human, CgiReqT.Set_area_percent_aivmd_human })]
		AreaPercentAivmdHumanInt_74,
		[Enum("75", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_human, CgiReqT.Set_area_percent_aivmd_human })]
		AreaPercentAivmdHumanInt_75,
		[Enum("77", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_human, CgiReqT.Set_area_percent_aivmd_human })]
		AreaPercentAivmdHumanInt_77,
		[Enum("80", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_human, CgiReqT.Set_area_percent_aivmd_human })]
		AreaPercentAivmdHumanInt_80,
		[Enum("81", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_human, CgiReqT.Set_area_percent_aivmd_human })]
		AreaPercentAivmdHumanInt_81,
		[Enum("84", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_human, CgiReqT.Set_area_percent_aivmd_human })]
		AreaPercentAivmdHumanInt_84,
	}
	/// <summary>
	/// Vehicle values are a different set of thirteen strings from "64" to "92". They add "78",
	/// "83", "85", "86", "87", "89", "90" and "92", which the human list lacks, and have nothing
	/// below "64". So the same position holds different text here and in the human enum, for
	/// example member 1 is "67" here but "61" there.
	/// </summary>
	public enum AreaPercentAivmdVehicleIntT
	{
		/// <summary>
		/// "64" also appears in the human, areacnt and heatmap lists, but as a member of a distinct
		/// enum type each time. A value from one cannot be used where another enum is expected
		/// without a cast.
		/// </summary>
		[Enum("64", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_vehicle, CgiReqT.Set_area_percent_aivmd_vehicle })]
		AreaPercentAivmdVehicleInt_64,
		[Enum("67", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_vehicle, CgiReqT.Set_area_percent_aivmd_vehicle })]
		AreaPercentAivmdVehicleInt_67,
		[Enum("69", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_vehicle, CgiReqT.Set_area_percent_aivmd_vehicle })]
		AreaPercentAivmdVehicleInt_69,
		[Enum("71", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_vehicle, CgiReqT.Set_area_percent_aivmd_vehicle })]
		AreaPercentAivmdVehicleInt_71,
		[Enum("78", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_vehicle, CgiReqT.Set_area_percent_aivmd_vehicle })]
		AreaPercentAivmdVehicleInt_78,
		[Enum("80", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_vehicle, CgiReqT.Set_area_percent_aivmd_vehicle })]
		AreaPercentAivmdVehicleInt_80,
		[Enum("83", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_vehicle, CgiReqT.Set_area_percent_aivmd_vehicle })]
		AreaPercentAivmdVehicleInt_83,
		[Enum("85", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_vehicle, CgiReqT.Set_area_percent_aivmd_vehicle })]
		AreaPercentAivmdVehicleInt_85,
		[Enum("86", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_vehicle, CgiReqT.Set_area_percent_aivmd_vehicle })]
		AreaPercentAivmdVehicleInt_86,
		[Enum("87", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_vehicle, CgiReqT.Set_area_percent_aivmd_vehicle })]
		AreaPercentAivmdVehicleInt_87,
		[Enum("89", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_vehicle, CgiReqT.Set_area_percent_aivmd_vehicle })]
		AreaPercentAivmdVehicleInt_89,
		[Enum("90", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_vehicle, CgiReqT.Set_area_percent_aivmd_vehicle })]
		AreaPercentAivmdVehicleInt_90,
		[Enum("92", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_aivmd_vehicle, CgiReqT.Set_area_percent_aivmd_vehicle })]
		AreaPercentAivmdVehicleInt_92,
	}
	/// <summary>
	/// Same fifteen strings in the same order as AreaPercentAivmdHumanIntT, so member N of each
	/// carries the same text. Only the pair of areacnt requests differs, and each list must be
	/// edited on its own to stay matched.
	/// </summary>
	public enum AreaPercentAreacntIntT
	{
		[Enum("56", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_areacnt, CgiReqT.Set_area_percent_areacnt })]
		AreaPercentAreacntInt_56,
		[Enum("61", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_areacnt, CgiReqT.Set_area_percent_areacnt })]
		AreaPercentAreacntInt_61,
		[Enum("64", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_areacnt, CgiReqT.Set_area_percent_areacnt })]
		AreaPercentAreacntInt_64,
		[Enum("66", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_areacnt, CgiReqT.Set_area_percent_areacnt })]
		AreaPercentAreacntInt_66,
		[Enum("67", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_areacnt, CgiReqT.Set_area_percent_areacnt })]
		AreaPercentAreacntInt_67,
		[Enum("69", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_areacnt, CgiReqT.Set_area_percent_areacnt })]
		AreaPercentAreacntInt_69,
		[Enum("70", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_areacnt, CgiReqT.Set_area_percent_areacnt })]
		AreaPercentAreacntInt_70,
		[Enum("71", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_areacnt, CgiReqT.Set_area_percent_areacnt })]
		AreaPercentAreacntInt_71,
		[Enum("72", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_areacnt, CgiReqT.Set_area_percent_areacnt })]
		AreaPercentAreacntInt_72,
		[Enum("74", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_areacnt, CgiReqT.Set_area_percent_areacnt })]
		AreaPercentAreacntInt_74,
		[Enum("75", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_areacnt, CgiReqT.Set_area_percent_areacnt })]
		AreaPercentAreacntInt_75,
		[Enum("77", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_areacnt, CgiReqT.Set_area_percent_areacnt })]
		AreaPercentAreacntInt_77,
		[Enum("80", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_areacnt, CgiReqT.Set_area_percent_areacnt })]
		AreaPercentAreacntInt_80,
		[Enum("81", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_areacnt, CgiReqT.Set_area_percent_areacnt })]
		AreaPercentAreacntInt_81,
		[Enum("84", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Detect_area_percent_areacnt, CgiReqT.Set_area_percent_areacnt })]
		AreaPercentAreacntInt_84,
	}
	/// <summary>
	/// Heatmap keeps eleven of the fifteen areacnt values, dropping "64", "67", "69" and "72". It
	/// names only the set request, with no detect request beside it. Because the gaps fall in the
	/// middle, implicit member numbers drift from the areacnt enum from the third member on: "66"
	/// is 2 here but 3 in AreaPercentAreacntIntT.
	/// </summary>
	public enum AreaPercentHeatmapIntT
	{
		/// <summary>
		/// One request in the array, unlike the other AreaPercent enums, which each list a detect
		/// and a set request.
		/// </summary>
		[Enum("56", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Set_area_percent_heatmap })]
		AreaPercentHeatmapInt_56,
		[Enum("61", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Set_area_percent_heatmap })]
		AreaPercentHeatmapInt_61,
		[Enum("66", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Set_area_percent_heatmap })]
		AreaPercentHeatmapInt_66,
		[Enum("70", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Set_area_percent_heatmap })]
		AreaPercentHeatmapInt_70,
		[Enum("71", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Set_area_percent_heatmap })]
		AreaPercentHeatmapInt_71,
		[Enum("74", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Set_area_percent_heatmap })]
		AreaPercentHeatmapInt_74,
		[Enum("75", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Set_area_percent_heatmap })]
		AreaPercentHeatmapInt_75,
		[Enum("77", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Set_area_percent_heatmap })]
		AreaPercentHeatmapInt_77,
		[Enum("80", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Set_area_percent_heatmap })]
		AreaPercentHeatmapInt_80,
		[Enum("81", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Set_area_percent_heatmap })]
		AreaPercentHeatmapInt_81,
		[Enum("84", 0, CameraTypeT.AI_360Degree_Camera, new CgiReqT[] { CgiReqT.Set_area_percent_heatmap })]
		AreaPercentHeatmapInt_84,
	}
	/// <summary>
	/// A two-value mode for the Alarm_trm request. Member names equal their strings exactly, and
	/// the four camera types named here are the combination most enums below repeat.
	/// </summary>
	public enum AtrStateModeT
	{
		/// <summary>
		/// The camera types are joined with bitwise OR into a single argument, so one member is
		/// tied to several types at once. Dropping a type from this expression removes the value
		/// for that type only.
		/// </summary>
		[Enum("latch", 62794, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Alarm_trm})]
		latch,
		[Enum("pulse", 62795, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Alarm_trm})]
		pulse,
	}
	/// <summary>
	/// Atrmin2T and Atrmin3T follow the pattern of AtrminT for the Trm_alarm2 and Trm_alarm3
	/// requests, but their choices differ. This enum offers "0", "1", "2"; Atrmin3T offers "0",
	/// "1", "3"; AtrminT offers "0", "1", "4", "10".
	/// </summary>
	public enum Atrmin2T
	{
		/// <summary>
		/// 60503 is repeated on the "0" member of all three Atrmin enums, while every other member
		/// in them has its own integer. Anything keyed on that integer alone would match three
		/// members.
		/// </summary>
		[Enum("0", 60503, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Trm_alarm2})]
		Atrmin2_0,
		[Enum("1", 62781, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Trm_alarm2})]
		Atrmin2_1,
		[Enum("2", 62782, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Trm_alarm2})]
		Atrmin2_2,
	}
	/// <summary>
	/// Same three-member layout as Atrmin2T with a different request and a different last string.
	/// </summary>
	public enum Atrmin3T
	{
		[Enum("0", 60503, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Trm_alarm3})]
		Atrmin3_0,
		[Enum("1", 62785, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Trm_alarm3})]
		Atrmin3_1,
		/// <summary>
		/// The string is "3" while the one before is "1" and no "2" member exists, so implicit
		/// underlying value 2 belongs to "3" here, unlike in Atrmin2T.
		/// </summary>
		[Enum("3", 62786, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Trm_alarm3})]
		Atrmin3_3,
	}
	/// <summary>
	/// Contact-mode values shared by three requests, AINMODE, AINMODE2 and AINMODE3, so one enum
	/// defines the choices for all three inputs. Member names match the strings.
	/// </summary>
	public enum AtrminOpClT
	{
		[Enum("nc", 62775, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.AINMODE, CgiReqT.AINMODE2, CgiReqT.AINMODE3 })]
		nc,
		[Enum("no", 62776, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.AINMODE, CgiReqT.AINMODE2, CgiReqT.AINMODE3 })]
		no,
		/// <summary>
		/// Both _continue values leave AI_X_Camera out of the camera-type combination. For that
		/// type only "nc" and "no" are listed, while the other three types get all four.
		/// </summary>
		[Enum("nc_continue", 62777, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.AINMODE, CgiReqT.AINMODE2, CgiReqT.AINMODE3 })]
		nc_continue,
		[Enum("no_continue", 62778, CameraTypeT.Next_S_Camera| CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.AINMODE, CgiReqT.AINMODE2, CgiReqT.AINMODE3 })]
		no_continue,
	}
	/// <summary>
	/// Values for the Trm_alarm request, with the strings jumping from "1" to "4" to "10".
	/// </summary>
	public enum AtrminT
	{
		[Enum("0", 60503, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Trm_alarm})]
		Atrmin_0,
		[Enum("1", 62772, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Trm_alarm})]
		Atrmin_1,
		[Enum("4", 62773, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Trm_alarm})]
		Atrmin_4,
		/// <summary>
		/// The string is "10" but the implicit underlying value is 3, its declaration position; the
		/// two numbers are unrelated.
		/// </summary>
		[Enum("10", 62774, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Trm_alarm})]
		Atrmin_10,
	}
	/// <summary>
	/// Gain levels are declared from "high" to "low", so high has underlying value 0 and low has 2.
	/// Numeric order runs opposite to level.
	/// </summary>
	public enum AudioAgcT
	{
		[Enum("high", 62611, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Audio_agc})]
		high,
		[Enum("mid", 62612, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Audio_agc})]
		mid,
		[Enum("low", 62613, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Audio_agc})]
		low,
	}
	/// <summary>
	/// One bitrate list serves the g726, g711 and aac bitrate requests, so every rate added or
	/// removed here changes the choices for all three codecs together.
	/// </summary>
	public enum AudioBitrateT
	{
		/// <summary>
		/// The strings double from "16" to "64", then step to "96" and "128". Each name carries the
		/// underscore prefix because the string starts with a digit.
		/// </summary>
		[Enum("16", 62617, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Audio_bitrate_g726, CgiReqT.Audio_bitrate_g711, CgiReqT.Audio_bitrate_aac})]
		AudioBitrate_16,
		[Enum("32", 62618, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Audio_bitrate_g726, CgiReqT.Audio_bitrate_g711, CgiReqT.Audio_bitrate_aac})]
		AudioBitrate_32,
		[Enum("64", 62619, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Audio_bitrate_g726, CgiReqT.Audio_bitrate_g711, CgiReqT.Audio_bitrate_aac})]
		AudioBitrate_64,
		[Enum("96", 62620, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Audio_bitrate_g726, CgiReqT.Audio_bitrate_g711, CgiReqT.Audio_bitrate_aac})]
		AudioBitrate_96,
		[Enum("128", 62621, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Audio_bitrate_g726, CgiReqT.Audio_bitrate_g711, CgiReqT.Audio_bitrate_aac})]
		AudioBitrate_128,
	}
	/// <summary>
	/// Codec choice for the Audio_encode2 request. The three values match the three codec-specific
	/// requests that AudioBitrateT lists.
	/// </summary>
	public enum AudioEncT
	{
		[Enum("g726", 62665, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Audio_encode2})]
		g726,
		[Enum("g711", 62666, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Audio_encode2})]
		g711,
		[Enum("aac", 62667, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Audio_encode2})]
		aac,
	}
	/// <summary>
	/// Interval strings "20", "40", "80" and "160" each double the one before. They are tied only
	/// to Audio_interval726, not to any request for the other codecs.
	/// </summary>
	public enum AudioIntT
	{
		[Enum("20", 62635, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Audio_interval726})]
		AudioInt_20,
		[Enum("40", 62636, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Audio_interval726})]
		AudioInt_40,
		[Enum("80", 62637, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Audio_interval726})]
		AudioInt_80,
		[Enum("160", 62638, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.Next_Multi_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Audio_interval726})]
		AudioInt_160,
	}
	/// <summary>
	/// Monitor values "0" and "1" apply to three camera types. Next_Multi_Camera, present in every
	/// other non-AreaPercent enum here, is left out, so no value is listed for that type.
	/// </summary>
	public enum AudioMonitorT
	{
		[Enum("0", 61034, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.AUDIO_MONITOR})]
		AudioMonitor_0,
		[Enum("1", 61035, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera|CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.AUDIO_MONITOR})]
		AudioMonitor_1,
	}
}
