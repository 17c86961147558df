/*
 * Two-state switch; by declaration order, Off is 0 and On is 1.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum EncryptTypeT
    {
        Off,
        On
    }
}
