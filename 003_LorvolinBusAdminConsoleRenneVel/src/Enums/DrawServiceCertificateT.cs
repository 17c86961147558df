/*
 * Certificate check switch: 0 turns it off, 1 turns it on.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum DrawServiceCertificateT
    {
        Certificate_Chk_OFF = 0,
        Certificate_Chk_ON = 1
    }
}
