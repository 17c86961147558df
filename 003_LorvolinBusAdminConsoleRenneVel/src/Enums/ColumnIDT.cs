/*
 * Numbers three columns with fixed, non-sequential values and no Enum attributes.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum ColumnIDT
    {
        UserName = 81834,
        IPAddr = 63402,
        AccessLevel = 60513
    }
}
