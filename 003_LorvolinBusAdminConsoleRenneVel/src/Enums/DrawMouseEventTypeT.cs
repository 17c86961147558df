/*
 * Mouse event kinds 1 and 2; the default value 0 has no name.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum DrawMouseEventTypeT
    {
        EventType_Selected = 1 ,
        EventType_MouseDown = 2
    }
}
