/*
 * Four region values, numbered from 0 to 3, with no Enum attributes attached.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum DestinationT
    {
        JAPAN = 0,
        AMERICA = 1,
        EUROPE = 2,
        CHINA = 3,
    }
}
