/*
 * Lists the line-percent choices for AI vehicle detection, each tagged with its percent text, a 0,
 * AI_360Degree_Camera, and the Detect_line_percent_aivmd_vehicle and
 * Set_line_percent_aivmd_vehicle requests. The texts run from 58 to 86. They form a different set
 * from the human and line-count lists, so equal integer values in these types do not mean equal
 * percents.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Kiểu enum cho chọn chỉ số LinePercent Aivmd Vehicle Int
    /// AI Vehicle Detection
    /// 58 - 86%
    /// </summary>
    public enum LinePercentAivmdVehicleIntT
    {
        /// <summary>
        /// Value 0 here carries text "58", whereas value 0 of the human list carries "50".
        /// Converting between the two enum types by integer would therefore change the percent.
        /// </summary>
        [Common.Enum("58", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_vehicle, CgiReqT.Set_line_percent_aivmd_vehicle)]
        LinePercentAivmdVehicleInt_58 = 0,

        [Common.Enum("61", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_vehicle, CgiReqT.Set_line_percent_aivmd_vehicle)]
        LinePercentAivmdVehicleInt_61,

        [Common.Enum("63", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_vehicle, CgiReqT.Set_line_percent_aivmd_vehicle)]
        LinePercentAivmdVehicleInt_63,

        [Common.Enum("65", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_vehicle, CgiReqT.Set_line_percent_aivmd_vehicle)]
        LinePercentAivmdVehicleInt_65,

        /// <summary>
        /// The list jumps from 65 to 72 here, so LinePercentAivmdVehicleInt_72 has value 4. From 77
        /// onward the percents rise by one up to 84, then skip to 86.
        /// </summary>
        [Common.Enum("72", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_vehicle, CgiReqT.Set_line_percent_aivmd_vehicle)]
        LinePercentAivmdVehicleInt_72,

        [Common.Enum("74", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_vehicle, CgiReqT.Set_line_percent_aivmd_vehicle)]
        LinePercentAivmdVehicleInt_74,

        [Common.Enum("77", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_vehicle, CgiReqT.Set_line_percent_aivmd_vehicle)]
        LinePercentAivmdVehicleInt_77,

        [Common.Enum("78", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_vehicle, CgiReqT.Set_line_percent_aivmd_vehicle)]
        LinePercentAivmdVehicleInt_78,

        [Common.Enum("79", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_vehicle, CgiReqT.Set_line_percent_aivmd_vehicle)]
        LinePercentAivmdVehicleInt_79,

        [Common.Enum("80", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_vehicle, CgiReqT.Set_line_percent_aivmd_vehicle)]
        LinePercentAivmdVehicleInt_80,

        [Common.Enum("81", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_vehicle, CgiReqT.Set_line_percent_aivmd_vehicle)]
        LinePercentAivmdVehicleInt_81,

        [Common.Enum("82", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_vehicle, CgiReqT.Set_line_percent_aivmd_vehicle)]
        LinePercentAivmdVehicleInt_82,

        [Common.Enum("83", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_vehicle, CgiReqT.Set_line_percent_aivmd_vehicle)]
        LinePercentAivmdVehicleInt_83,

        [Common.Enum("84", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_vehicle, CgiReqT.Set_line_percent_aivmd_vehicle)]
        LinePercentAivmdVehicleInt_84,

        /// <summary>
        /// This is the fifteenth and last member, with value 14 and text "86"; a new member added
        /// before it would shift its value.
        /// </summary>
        [Common.Enum("86", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_aivmd_vehicle, CgiReqT.Set_line_percent_aivmd_vehicle)]
        LinePercentAivmdVehicleInt_86,
    }
}
