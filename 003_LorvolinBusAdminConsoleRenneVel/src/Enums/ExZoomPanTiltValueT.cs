/*
 * Nine pan and tilt directions. Center is 0 and has no attribute. The other eight each carry
 * ExZoomPanTiltValue with false and an x and a y step of -1, 0 or +1.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum ExZoomPanTiltValueT
    {
        Center,
        /// <summary>
        /// x is -1 on the left and +1 on the right; y is -1 at the top and +1 at the bottom.
        /// </summary>
        [ExZoomPanTiltValue(false, -1, -1)]
        LeftTop,
        [ExZoomPanTiltValue(false, -0, -1)]
        Top,
        [ExZoomPanTiltValue(false, +1, -1)]
        RightTop,
        [ExZoomPanTiltValue(false, -1, -0)]
        Left,
        [ExZoomPanTiltValue(false, +1, -0)]
        Right,
        [ExZoomPanTiltValue(false, -1, +1)]
        LeftBottom,
        [ExZoomPanTiltValue(false, -0, +1)]
        Bottom,
        [ExZoomPanTiltValue(false, +1, +1)]
        RightBottom,
        /// <summary>
        /// The joystick's border Tags name the same directions row first
        /// </summary>
        TopLeft = LeftTop, TopMiddle = Top, TopRight = RightTop, MiddleLeft = Left,
        /// <summary>
        /// The aliases share values, so TopLeft equals LeftTop (1).
        /// </summary>
        MiddleRight = Right, BottomLeft = LeftBottom, BottomMiddle = Bottom, BottomRight = RightBottom
    }
}
