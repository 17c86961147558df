/*
 * Two delete scopes, selected or all, open to every camera type. Their request arrays are empty,
 * and each string equals the member's numeric value.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// DeleteDestinationT
    /// </summary>
    public enum DeleteDestinationT
    {
        [Enum("0", 60569, CameraTypeT.All_Camera, new CgiReqT[] { })]
        SELECTED_DESTINATION = 0,
        [Enum("1", 60570, CameraTypeT.All_Camera, new CgiReqT[] {  })]
        ALL_DESTINATION = 1
    }
}
