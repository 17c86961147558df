/*
 * Two unit choices, codes "0" and "1", both tagged with CameraTypeT.All_Camera and
 * CgiReqT.use_inch_as_unit.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum UnitT
    {
        [Enum("0", 80402, CameraTypeT.All_Camera, cgi:CgiReqT.use_inch_as_unit)]
        Unit_0,

        [Enum("1", 80425, CameraTypeT.All_Camera, cgi:CgiReqT.use_inch_as_unit)]
        Unit_1
    }
}
