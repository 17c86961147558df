/*
 * Twelve month members, each holding its month number as a string, a number from 61205 to 61216
 * that rises with the month, the same four-camera set and both the Start_month and End_month keys.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// No member sets a value, so each underlying integer is one less than its month string:
    /// Month_1 is 0 with "1" and Month_12 is 11 with "12", and casting an int month to MonthT lands
    /// one month late, e.g. 3 gives Month_4.
    /// </summary>
    public enum MonthT
    {
        /// <summary>
        /// Both keys share this one set of twelve members, so a change to any string, number or
        /// camera set here reaches Start_month and End_month alike.
        /// </summary>
        [Enum("1", 61205, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Start_month, CgiReqT.End_month })]
        Month_1,
        [Enum("2", 61206, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Start_month, CgiReqT.End_month })]
        Month_2,
        [Enum("3", 61207, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Start_month, CgiReqT.End_month })]
        Month_3,
        [Enum("4", 61208, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Start_month, CgiReqT.End_month })]
        Month_4,
        [Enum("5", 61209, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Start_month, CgiReqT.End_month })]
        Month_5,
        [Enum("6", 61210, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Start_month, CgiReqT.End_month })]
        Month_6,
        [Enum("7", 61211, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Start_month, CgiReqT.End_month })]
        Month_7,
        [Enum("8", 61212, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Start_month, CgiReqT.End_month })]
        Month_8,
        [Enum("9", 61213, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Start_month, CgiReqT.End_month })]
        Month_9,
        [Enum("10", 61214, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Start_month, CgiReqT.End_month })]
        Month_10,
        [Enum("11", 61215, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Start_month, CgiReqT.End_month })]
        Month_11,
        /// <summary>
        /// Strings, numbers and underlying values all move in step from Month_1, so a member
        /// inserted mid-list would shift every later underlying value by one while their strings
        /// and numbers stay as written.
        /// </summary>
        [Enum("12", 61216, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Start_month, CgiReqT.End_month })]
        Month_12
    }
}
