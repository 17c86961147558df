/*
 * Twenty-four choices, each member holding its position as a string from "1" to "24", a number
 * from 61248 to 61271 that rises by one per member, the same four camera types joined with bitwise
 * OR and the single Ntp_interval key.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Members take no explicit values, so each underlying integer is one below its string:
    /// NtpInterval_1 is 0 with "1" and NtpInterval_24 is 23 with "24"; casting a parsed string
    /// straight to this enum picks the next member, e.g. "5" cast as 5 gives NtpInterval_6.
    /// </summary>
    public enum NtpIntervalT
    {
        /// <summary>
        /// Each number here equals 61248 plus the member's underlying value, so NtpInterval_10 at
        /// value 9 carries 61257, and every member shares the same camera set and key.
        /// </summary>
        [Enum("1", 61248, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_1,
        [Enum("2", 61249, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_2,
        [Enum("3", 61250, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_3,
        [Enum("4", 61251, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_4,
        [Enum("5", 61252, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_5,
        [Enum("6", 61253, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_6,
        /// <summary>
        /// NtpInterval_7 sits at underlying value 6 with number 61254 and string "7", the same
        /// one-step gap between integer and string that holds through the whole list.
        /// </summary>
        [Enum("7", 61254, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_7,
        [Enum("8", 61255, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_8,
        [Enum("9", 61256, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_9,
        [Enum("10", 61257, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_10,
        [Enum("11", 61258, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_11,
        [Enum("12", 61259, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_12,
        [Enum("13", 61260, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_13,
        [Enum("14", 61261, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_14,
        /// <summary>
        /// A member inserted between two others would shift the underlying value of every later
        /// member by one, changing what any stored or cast integer maps to, while the attribute
        /// strings and numbers stay as written.
        /// </summary>
        [Enum("15", 61262, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_15,
        [Enum("16", 61263, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_16,
        [Enum("17", 61264, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_17,
        [Enum("18", 61265, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_18,
        [Enum("19", 61266, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_19,
        [Enum("20", 61267, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_20,
        [Enum("21", 61268, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_21,
        [Enum("22", 61269, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_22,
        [Enum("23", 61270, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_23,
        /// <summary>
        /// NtpInterval_24 closes the list at value 23 and number 61271; a member added after it
        /// takes value 24, and keeping the pattern would mean string "25" and number 61272.
        /// </summary>
        [Enum("24", 61271, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Ntp_interval })]
        NtpInterval_24
    }
}
