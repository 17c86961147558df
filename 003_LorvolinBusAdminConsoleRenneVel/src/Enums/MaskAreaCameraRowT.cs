/*
 * Defines six camera mask rows numbered 0 to 5, each attribute pairing a row with the two
 * MaskAreaRowT rows it covers. Without [Flags] or bit values, one value holds a single row. For
 * example, Row4 (value 3) maps to Row7 (6) and Row8 (7), which are fine rows 2v and 2v+1.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum MaskAreaCameraRowT
    {
        [Common.MaskAreaRow(MaskAreaCameraRowT.Row1, MaskAreaRowT.Row1, MaskAreaRowT.Row2)]
        Row1 = 0,

        [Common.MaskAreaRow(MaskAreaCameraRowT.Row2, MaskAreaRowT.Row3, MaskAreaRowT.Row4)]
        Row2,

        [Common.MaskAreaRow(MaskAreaCameraRowT.Row3, MaskAreaRowT.Row5, MaskAreaRowT.Row6)]
        Row3,

        [Common.MaskAreaRow(MaskAreaCameraRowT.Row4, MaskAreaRowT.Row7, MaskAreaRowT.Row8)]
        Row4,

        [Common.MaskAreaRow(MaskAreaCameraRowT.Row5, MaskAreaRowT.Row9, MaskAreaRowT.Row10)]
        Row5,

        [Common.MaskAreaRow(MaskAreaCameraRowT.Row6, MaskAreaRowT.Row11, MaskAreaRowT.Row12)]
        Row6,
    }
}
