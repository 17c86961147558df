/*
 * Lists drawing colours as integers with red in the lowest byte and blue in the third, so
 * Color_Red is 0x000000FF and Color_Blue is 0x00FF0000.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum DrawColorT
    {
        Color_White = 0x00FFFFFF,
        Color_Blue = 0x00FF0000,
        Color_Green = 0x0000FF00,
        Color_Red = 0x000000FF,
        Color_Yellow = 0x003BEBFF,
        Color_LightBlue = 0x00F6B629,
        Color_Purple = 0x00512DA8,
        Color_Pink = 0x00EA80FC,
        Color_Orange = 0x0003A2F0,
        Color_LightBlue_ViewColor = 0x00FFFF00,
        // Names the code uses besides the members above
        None = -1
    }
}
