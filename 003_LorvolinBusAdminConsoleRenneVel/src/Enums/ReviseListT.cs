/*
 * Lists the three string values of the Blc setting. Each attribute names Blc along with its _CH2,
 * _CH3 and _CH4 forms, so one member list serves all four requests.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum ReviseListT
    {
        /// <summary>
        /// The integer values 0 to 2 follow declaration order and match the strings. This member
        /// shares tStrID 60503 with PrvTargetT.off and PrvTargetStream_0.
        /// </summary>
        [Enum("0", tStrID: 60503, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.Blc, CgiReqT.Blc_CH2, CgiReqT.Blc_CH3, CgiReqT.Blc_CH4 })]
        ReviseList_0,
        [Enum("1", tStrID: 62040, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.Blc, CgiReqT.Blc_CH2, CgiReqT.Blc_CH3, CgiReqT.Blc_CH4 })]
        ReviseList_1,
        [Enum("2", tStrID: 62041, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.Blc, CgiReqT.Blc_CH2, CgiReqT.Blc_CH3, CgiReqT.Blc_CH4 })]
        ReviseList_2,
    }
}
