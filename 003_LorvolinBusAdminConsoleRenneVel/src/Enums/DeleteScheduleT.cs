/*
 * Two delete scopes, selected or all, open to every camera type. Their request arrays are empty,
 * and each string equals the member's numeric value.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// DeleteScheduleT
    /// </summary>
    public enum DeleteScheduleT
    {
        [Enum("0", 63935, CameraTypeT.All_Camera, new CgiReqT[] { })]
        SELECTED_SCHEDULE = 0,
        [Enum("1", 63936, CameraTypeT.All_Camera, new CgiReqT[] { })]
        ALL_SCHEDULE = 1
    }
}
