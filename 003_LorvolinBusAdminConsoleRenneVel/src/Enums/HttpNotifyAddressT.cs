/*
 * Three plain markers with implicit values 0, 1 and 2.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum HttpNotifyAddressT
    {
        None,
        AddressStart,
        AddressEnd
    }
}
