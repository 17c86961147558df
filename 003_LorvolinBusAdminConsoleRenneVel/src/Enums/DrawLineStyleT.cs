/*
 * Two line styles, coded 0 and 1, with no further naming.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum DrawLineStyleT
    {
        LineType_0 = 0 ,
        LineType_1 = 1 ,
    }
}
