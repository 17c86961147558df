/*
 * Frame rates tagged with Description strings, where 12.5 fps is written "12_5fps" with an
 * underscore.
 */
using System.ComponentModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum ImageFpsT
    {
        [Description("12_5fps")] Fps_12Point5,
        [Description("15fps")] Fps_15,
        [Description("25fps")] Fps_25,
        [Description("30fps")] Fps_30,
        [Description("50fps")] Fps_50,
        [Description("60fps")] Fps_60,
    }
}
