/*
 * Two delete scopes, selected or all, open to every camera type. Their request arrays are empty,
 * and each string equals the member's numeric value.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// DeleteAreaT
    /// </summary>
    public enum DeleteAreaT
    {
        [Enum("0", 62905, CameraTypeT.All_Camera, new CgiReqT[] { })]
        SELECTED_AREA = 0,
        [Enum("1", 80238, CameraTypeT.All_Camera, new CgiReqT[] {  })]
        ALL_AREA = 1
    }
}
