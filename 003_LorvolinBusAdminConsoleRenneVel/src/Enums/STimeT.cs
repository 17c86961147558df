/*
 * Lists the three string values of CgiReqT.Summer_time, each with its own tStrID.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum STimeT
    {
        /// <summary>
        /// STime_1 is declared first, so it has integer value 0 and STime_0 has 1. The integers of
        /// these two members are swapped relative to their strings, while STime_2 is 2 and matches.
        /// </summary>
        [Enum("1",tStrID: 61200, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.Summer_time })]
        STime_1,

        [Enum("0",tStrID: 61201,
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.Summer_time })]
        STime_0,

        [Enum("2",tStrID: 61202, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.Summer_time })]
        STime_2,
    }
}
