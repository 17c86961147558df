/*
 * Two plain choices with no attribute data: Grid is 0 and Graph is 1.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Models;
using Lorvolin.Bus.AdminConsole.RenneVel.Services;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum GridGraphListBoxT
    {
        Grid,
        Graph
    }
}
