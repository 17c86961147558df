/*
 * Two choices, ntsc and pal, whose strings match the member names; both share the MONITOROUT key
 * and the same three camera types.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum MonitorOutT
    {
        [Enum("ntsc", 61038, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.MONITOROUT })]
        ntsc,
        [Enum("pal", 61039, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.High_S_Camera, new CgiReqT[] { CgiReqT.MONITOROUT })]
        pal
    }
}
