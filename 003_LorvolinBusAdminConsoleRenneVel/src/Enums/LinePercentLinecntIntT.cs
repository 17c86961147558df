/*
 * Lists the line-count line-percent choices, each tagged with its percent text, a 0,
 * AI_360Degree_Camera, and the Detect_line_percent_linecnt and Set_line_percent_linecnt requests.
 * The sixteen texts and their order match the human-detection list exactly. As a result, members
 * of the two types with the same value carry the same percent; for example, value 5 is "63" in
 * both.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Kiểu enum cho chọn chỉ số Line Percent cho Line det (LinePercentLinecntInt)
    /// 50 - 78%
    /// </summary>
    public enum LinePercentLinecntIntT
    {
        /// <summary>
        /// The explicit zero anchors the numbering and later members count up by one. Tracing
        /// through, LinePercentLinecntInt_74 comes out as value 13.
        /// </summary>
        [Common.Enum("50", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_linecnt, CgiReqT.Set_line_percent_linecnt)]
        LinePercentLinecntInt_50 = 0,

        [Common.Enum("55", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_linecnt, CgiReqT.Set_line_percent_linecnt)]
        LinePercentLinecntInt_55,

        [Common.Enum("58", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_linecnt, CgiReqT.Set_line_percent_linecnt)]
        LinePercentLinecntInt_58,

        [Common.Enum("60", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_linecnt, CgiReqT.Set_line_percent_linecnt)]
        LinePercentLinecntInt_60,

        [Common.Enum("61", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_linecnt, CgiReqT.Set_line_percent_linecnt)]
        LinePercentLinecntInt_61,

        [Common.Enum("63", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_linecnt, CgiReqT.Set_line_percent_linecnt)]
        LinePercentLinecntInt_63,

        [Common.Enum("64", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_linecnt, CgiReqT.Set_line_percent_linecnt)]
        LinePercentLinecntInt_64,

        [Common.Enum("65", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_linecnt, CgiReqT.Set_line_percent_linecnt)]
        LinePercentLinecntInt_65,

        [Common.Enum("66", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_linecnt, CgiReqT.Set_line_percent_linecnt)]
        LinePercentLinecntInt_66,

        [Common.Enum("68", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_linecnt, CgiReqT.Set_line_percent_linecnt)]
        LinePercentLinecntInt_68,

        [Common.Enum("69", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_linecnt, CgiReqT.Set_line_percent_linecnt)]
        LinePercentLinecntInt_69,

        [Common.Enum("70", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_linecnt, CgiReqT.Set_line_percent_linecnt)]
        LinePercentLinecntInt_70,

        [Common.Enum("71", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_linecnt, CgiReqT.Set_line_percent_linecnt)]
        LinePercentLinecntInt_71,

        [Common.Enum("74", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_linecnt, CgiReqT.Set_line_percent_linecnt)]
        LinePercentLinecntInt_74,

        [Common.Enum("75", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_linecnt, CgiReqT.Set_line_percent_linecnt)]
        LinePercentLinecntInt_75,

        /// <summary>
        /// This member has value 15, the highest. The same-value match with the human list holds
        /// only while both lists keep identical texts in identical order.
        /// </summary>
        [Common.Enum("78", 0, CameraTypeT.AI_360Degree_Camera, CgiReqT.Detect_line_percent_linecnt, CgiReqT.Set_line_percent_linecnt)]
        LinePercentLinecntInt_78,
    }
}
