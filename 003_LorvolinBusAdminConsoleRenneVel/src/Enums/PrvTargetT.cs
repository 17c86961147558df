/*
 * Lists the three values of the CgiReqT.prvgrd_target request, "off", "face" and "human". Each
 * carries a tStrID and the same CameraTypeT flags as PrvTargetStreamT.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum PrvTargetT
    {
        /// <summary>
        /// This member carries tStrID 60503, the same ID as PrvTargetStream_0, ReviseList_0 and
        /// PreAlmTime_0.
        /// </summary>
        [Enum("off", tStrID: 60503, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.prvgrd_target })]
        off,
        [Enum("face", tStrID: 81003, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.prvgrd_target })]
        face,
        [Enum("human", tStrID: 81004, arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera, arrCgiReqEnums: new[] { CgiReqT.prvgrd_target })]
        human,
    }
}
