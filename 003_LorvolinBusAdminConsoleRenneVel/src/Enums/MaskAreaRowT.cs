/*
 * Defines twelve fine mask rows numbered 0 to 11; since they are not bit flags, each value names
 * exactly one row.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum MaskAreaRowT
    {
        Row1 = 0,
        Row2,
        Row3,
        Row4,
        Row5,
        Row6,
        Row7,
        Row8,
        Row9,
        Row10,
        Row11,
        Row12,
    }
}
