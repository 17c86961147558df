using System;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Enum
{
    /// <summary>
    /// Values count up from White, so new colours belong at the end to keep AI and existing values
    /// stable.
    /// </summary>
    public enum CategoryT
    {
        White = 0,
        Blue,

        Green,

        Orange,

        Yellow,

        AI
    }
}
