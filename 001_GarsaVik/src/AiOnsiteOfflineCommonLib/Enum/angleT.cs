/*
 * Coordinate position kinds valued 0 to 9 in order, with NOTHING set apart at 99.
 */
namespace GarsaVik.AiOnsiteOfflineCommonLib.Enum
{
    /// <summary>
    /// 座標位置区分
    /// </summary>
    public enum AngleT
    {
        UP = 0,
        DOWN,
        LEFT,
        RIGHT,
        LEFT_UP,
        LEFT_DOWN,
        RIGHT_UP,
        RIGHT_DOWN,
        CENTER,
        BORDER,
        NOTHING = 99
    }
}
