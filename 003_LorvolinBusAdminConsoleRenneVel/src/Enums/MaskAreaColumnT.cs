/*
 * Defines sixteen fine mask columns, each a single bit from 0x1 to 0x8000. Any set of columns
 * therefore fits in the low sixteen bits and can be tested with a bitwise AND, and AreaNone (0)
 * means no column.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    [Flags]
    public enum MaskAreaColumnT
    {
        Column1 = 0x1,
        Column2 = 0x2,
        Column3 = 0x4,
        Column4 = 0x8,
        Column5 = 0x10,
        Column6 = 0x20,
        Column7 = 0x40,
        Column8 = 0x80,
        Column9 = 0x100,
        Column10 = 0x200,
        Column11 = 0x400,
        Column12 = 0x800,
        Column13 = 0x1000,
        Column14 = 0x2000,
        Column15 = 0x4000,
        Column16 = 0x8000,
        // Names the code uses besides the members above
        AreaNone = 0
    }
}
