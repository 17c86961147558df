/*
 * Three font sizes, Small to Large, for GlobalVariable.FontSize.
 */
using System;

namespace AiOnsiteCommonLib.Enum
{
    public enum FontSizeT
    {
        /*小*/
        Small,

        /*中*/
        Middle,

        /*大*/
        Large
    }
}
