/*
 * Codes figure kinds: 0–8 for basic shapes and modes, 101–103 for direction arrows, and negative
 * values for None and Default.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum DrawLineTypeT
    {
        FigureDrawType_NoGraphics = 0 ,
        FigureDrawType_Line = 1 ,
        FigureDrawType_Detection = 2 ,
        FigureDrawType_NotDetection = 3 ,
        FigureDrawType_SelectGraphics = 4 ,
        FigureDrawType_Rectangle = 5 ,
        FigureDrawType_Polygon = 6 ,
        FigureDrawType_DirectionArrowOutAToInB = 101,
        FigureDrawType_DirectionArrowInBToOutA = 102,
        FigureDrawType_DirectionArrowOutATowWayInB = 103,
        // Names the code uses besides the members above
        None = -1,
        Default = -2,
        /// <summary>
        /// Values 7 and 8 continue the 0–6 run even though they are declared after the negative
        /// markers.
        /// </summary>
        FigureDrawType_Vertices = 7,
        FigureDrawType_DrawGraphics = 8
    }
}
