/*
 * Gives the two string values "0" and "1" used by both CgiReqT.Start_ampm and CgiReqT.End_ampm, so
 * one member list serves the start request and the end request. Each integer value matches its
 * string.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum STimeAMPMT
    {
        [Enum("0",tStrID: 61229,
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.Start_ampm, CgiReqT.End_ampm })]
        STimeAMPM_0,

        [Enum("1",tStrID: 61230,
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.Start_ampm, CgiReqT.End_ampm })]
        STimeAMPM_1,
    }
}
