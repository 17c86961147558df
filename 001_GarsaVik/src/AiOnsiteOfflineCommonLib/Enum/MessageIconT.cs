using System;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Enum
{
    public enum MessageIconT
    {
        /// <summary>
        /// Info is 0, so an unset icon field reads as Info.
        /// </summary>
        Info = 0,
        Error,
        Warning,
        /// <summary>
        /// A question to the user.
        /// </summary>
        Ask,
        /// <summary>
        /// A notice before going on (save the changes?); the 002 tool uses it beside Warning.
        /// </summary>
        Attention
    }
}
