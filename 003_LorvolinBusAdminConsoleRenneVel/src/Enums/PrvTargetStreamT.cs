/*
 * Lists the values of the CgiReqT.prvgrd_targetStream request. Each member's Enum attribute gives
 * it a request string, a tStrID and the CameraTypeT flags it applies to, joined with bitwise OR.
 * Members take the integers 0 to 5 in declaration order, so each of the first five strings matches
 * its integer value.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum PrvTargetStreamT
    {
        [Enum("0",tStrID: 60503,
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.prvgrd_targetStream }
            )]
        PrvTargetStream_0,

        [Enum("1",tStrID: 60514, 
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.prvgrd_targetStream }
            )]
        PrvTargetStream_1,

        [Enum("2",tStrID: 60515,
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.prvgrd_targetStream }
            )]
        PrvTargetStream_2,

        [Enum("3",tStrID: 60516,
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.prvgrd_targetStream }
            )]
        PrvTargetStream_3,

        [Enum("4",tStrID: 60517,
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.prvgrd_targetStream }
            )]
        PrvTargetStream_4,

        /// <summary>
        /// Unlike the members above, this string ("2_4") is not its integer value (5) written as
        /// text. PrvTargetStream_5 below shares the integer 5, so calling Enum.ToString on that
        /// value may return either name.
        /// </summary>
        [Enum("2_4",tStrID: 81007,
            arrCameraTypes: CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.IPROmini_AI_Camera | CameraTypeT.High_S_Camera,
            arrCgiReqEnums: new[] { CgiReqT.prvgrd_targetStream }
            )]
        PrvTargetStream_2_4,
        // Names the code uses besides the members above
        PrvTargetStream_5 = PrvTargetStream_2_4
    }
}
