/*
 * Defines eight camera mask columns as single-bit flags. Each column's attribute names the column
 * itself and the two MaskAreaColumnT columns it covers, so camera column N spans fine columns 2N-1
 * and 2N. Marking the enum with [Flags] and giving it power-of-two values lets several columns
 * combine in one value, and AreaNone (0) means no column.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    [Flags]
    public enum MaskAreaCameraColumnT
    {
        /// <summary>
        /// For example, Column3 is 0x4 (bit 2) and maps to Column5 0x10 and Column6 0x20, which are
        /// bits 4 and 5. In general, bit k here corresponds to bits 2k and 2k+1 in MaskAreaColumnT.
        /// </summary>
        [Common.MaskAreaColumn(MaskAreaCameraColumnT.Column1, MaskAreaColumnT.Column1, MaskAreaColumnT.Column2)]
        Column1 = 0x1,

        [Common.MaskAreaColumn(MaskAreaCameraColumnT.Column2, MaskAreaColumnT.Column3, MaskAreaColumnT.Column4)]
        Column2 = 0x2,

        [Common.MaskAreaColumn(MaskAreaCameraColumnT.Column3, MaskAreaColumnT.Column5, MaskAreaColumnT.Column6)]
        Column3 = 0x4,

        [Common.MaskAreaColumn(MaskAreaCameraColumnT.Column4, MaskAreaColumnT.Column7, MaskAreaColumnT.Column8)]
        Column4 = 0x8,

        [Common.MaskAreaColumn(MaskAreaCameraColumnT.Column5, MaskAreaColumnT.Column9, MaskAreaColumnT.Column10)]
        Column5 = 0x10,

        [Common.MaskAreaColumn(MaskAreaCameraColumnT.Column6, MaskAreaColumnT.Column11, MaskAreaColumnT.Column12)]
        Column6 = 0x20,

        [Common.MaskAreaColumn(MaskAreaCameraColumnT.Column7, MaskAreaColumnT.Column13, MaskAreaColumnT.Column14)]
        Column7 = 0x40,

        [Common.MaskAreaColumn(MaskAreaCameraColumnT.Column8, MaskAreaColumnT.Column15, MaskAreaColumnT.Column16)]
        Column8 = 0x80,
        // Names the code uses besides the members above
        AreaNone = 0
    }
}
