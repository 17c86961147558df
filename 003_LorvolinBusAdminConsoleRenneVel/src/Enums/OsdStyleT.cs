/*
 * Two choices, penetration and nonpenetration, whose strings match the member names; both are
 * bound to the OSDSTYLE key with numbers 61042 and 61043.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum OsdStyleT
    {
        [Enum("penetration", 61042, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.OSDSTYLE })]
        penetration,
        [Enum("nonpenetration", 61043, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.OSDSTYLE })]
        nonpenetration
    }
}
