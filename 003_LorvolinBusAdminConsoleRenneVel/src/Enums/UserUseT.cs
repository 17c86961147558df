/*
 * Two choices, codes "0" and "1", for the NoRegUser request on the four masked camera types. The
 * numbers descend: UserUse_0 carries 63312 and UserUse_1 carries 63311.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum UserUseT
    {
        [Enum("0", 63312, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.NoRegUser)]
        UserUse_0,

        [Enum("1", 63311, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.NoRegUser)]
        UserUse_1
    }
}
