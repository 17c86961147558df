/*
 * Named integer offsets with explicit values from 2 to 320, and no two members share a value, so
 * each value converts back to one name.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum OffsetT
    {
        /// <summary>
        /// アプリのボーダーの太さ
        /// </summary>
        OFFSET_BORDER_THICKNESS = 2,
        OFFSET_MARGE_5 = 5,
        OFFSET_MARGE_10 = 10,
        OFFSET_WIDTH_16_9 = 20,
        OFFSET_WINDOW_TITLE = 30,
        OFFSET_HEIGHT = 41,
        OFFSET_MENU_WIDTH = 320, 
    }
}
