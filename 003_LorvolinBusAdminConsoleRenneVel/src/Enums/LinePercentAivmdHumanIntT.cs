/*
 * Lists the line-percent choices for AI human presence detection as enum members. Each member
 * carries a Common.Enum attribute with the percent as text, a 0, the AI_360Degree_Camera type, and
 * the two CgiReqT requests Detect_line_percent_aivmd_human and Set_line_percent_aivmd_human. The
 * percent exists only in that attribute text. A member's integer value is just its position in the
 * list, so the percents step unevenly and follow no formula.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Kiểu enum cho chọn chỉ số Line Percent cho Human (LinePercentAivmdHumanInt)
    /// AI Human Presence Detection
    /// 50 - 78%
    /// </summary>
    public enum LinePercentAivmdHumanIntT
    {
        /// <summary>
        /// Only this member sets = 0. Each later member takes the previous value plus one, so
        /// LinePercentAivmdHumanInt_60 has value 3 while its text is "60". Adding a member anywhere
        /// but the end renumbers every member after it.
        /// </summary>
        [Common.Enum("50", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_human, CgiReqT.Set_line_percent_aivmd_human)]
        LinePercentAivmdHumanInt_50 = 0,

        [Common.Enum("55", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_human, CgiReqT.Set_line_percent_aivmd_human)]
        LinePercentAivmdHumanInt_55,

        [Common.Enum("58", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_human, CgiReqT.Set_line_percent_aivmd_human)]
        LinePercentAivmdHumanInt_58,

        [Common.Enum("60", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_human, CgiReqT.Set_line_percent_aivmd_human)]
        LinePercentAivmdHumanInt_60,

        [Common.Enum("61", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_human, CgiReqT.Set_line_percent_aivmd_human)]
        LinePercentAivmdHumanInt_61,

        [Common.Enum("63", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_human, CgiReqT.Set_line_percent_aivmd_human)]
        LinePercentAivmdHumanInt_63,

        [Common.Enum("64", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_human, CgiReqT.Set_line_percent_aivmd_human)]
        LinePercentAivmdHumanInt_64,

        [Common.Enum("65", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_human, CgiReqT.Set_line_percent_aivmd_human)]
        LinePercentAivmdHumanInt_65,

        [Common.Enum("66", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_human, CgiReqT.Set_line_percent_aivmd_human)]
        LinePercentAivmdHumanInt_66,

        /// <summary>
        /// The percents skip from 66 to 68, and later to 74 and 78, so this is a fixed set of
        /// choices rather than a continuous range; a percent such as 67 has no member.
        /// </summary>
        [Common.Enum("68", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_human, CgiReqT.Set_line_percent_aivmd_human)]
        LinePercentAivmdHumanInt_68,

        [Common.Enum("69", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_human, CgiReqT.Set_line_percent_aivmd_human)]
        LinePercentAivmdHumanInt_69,

        [Common.Enum("70", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_human, CgiReqT.Set_line_percent_aivmd_human)]
        LinePercentAivmdHumanInt_70,

        [Common.Enum("71", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_human, CgiReqT.Set_line_percent_aivmd_human)]
        LinePercentAivmdHumanInt_71,

        [Common.Enum("74", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_human, CgiReqT.Set_line_percent_aivmd_human)]
        LinePercentAivmdHumanInt_74,

        [Common.Enum("75", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_human, CgiReqT.Set_line_percent_aivmd_human)]
        LinePercentAivmdHumanInt_75,

        /// <summary>
        /// This is the last of the sixteen members, with value 15 and text "78", the top of the
        /// range in the summary. A new highest percent goes after it so that existing values stay
        /// the same.
        /// </summary>
        [Common.Enum("78", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_human, CgiReqT.Set_line_percent_aivmd_human)]
        LinePercentAivmdHumanInt_78,
    }
}
