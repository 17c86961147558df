/*
 * Three choices, "0" to "2", bound to the Inserver_auth key and limited to the Next_S, AI_X,
 * Next_Multi and High_S camera types, with numbers 63513 to 63515 in member order.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum MlAuthT
    {
        [Enum("0", 63513, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Inserver_auth })]
        MlAuth_0,
        [Enum("1", 63514, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Inserver_auth })]
        MlAuth_1,
        [Enum("2", 63515, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.Inserver_auth })]
        MlAuth_2
    }
}
