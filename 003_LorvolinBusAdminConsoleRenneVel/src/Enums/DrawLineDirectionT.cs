/*
 * Codes a line's direction arrow, or 0 for a frame only.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum DrawLineDirectionT
    {
        LineDirection_CircleFrameOnly = 0 ,
        /// <summary>
        /// Values 1–8 step clockwise from Left, so opposite directions differ by 4.
        /// </summary>
        LineDirection_Left = 1 ,
        LineDirection_LeftUp = 2 ,
        LineDirection_Up = 3 ,
        LineDirection_RightUp = 4 ,
        LineDirection_Right = 5 ,
        LineDirection_RightDown = 6 ,
        LineDirection_Down = 7 ,
        LineDirection_LeftDown = 8
    }
}
