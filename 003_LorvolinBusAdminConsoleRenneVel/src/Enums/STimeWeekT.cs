/*
 * Lists the five string values "1" to "5" shared by CgiReqT.Start_week and CgiReqT.End_week.
 * Numbering starts at zero, so each integer value is one less than its string: STimeWeek_3 is 2.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum STimeWeekT
    {
        [Enum("1",tStrID: 61217, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.Start_week, CgiReqT.End_week })]
        STimeWeek_1,

        [Enum("2",tStrID: 61218,
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.Start_week, CgiReqT.End_week })]
        STimeWeek_2,

        [Enum("3",tStrID: 61219, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.Start_week, CgiReqT.End_week })]
        STimeWeek_3,

        [Enum("4",tStrID: 61220, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.Start_week, CgiReqT.End_week })]
        STimeWeek_4,

        [Enum("5",tStrID: 61221,
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.Start_week, CgiReqT.End_week })]
        STimeWeek_5,
        // Names the code uses besides the members above
        StrTimeWeek_5thStrWeek = STimeWeek_5,
        /// <summary>
        /// StrTimeWeek_5thStrWeek aliases STimeWeek_5 at integer 4, but this name is set to 5. No
        /// attributed member holds that value, and this name carries no Enum attribute or string of
        /// its own.
        /// </summary>
        StrTimeWeek_lastStrWeek = 5
    }
}
