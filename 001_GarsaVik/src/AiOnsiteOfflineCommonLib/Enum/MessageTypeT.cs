/*
 * Message kinds OnlyText, RadioBtn and FAQ_Hyperlink, valued 0, 1 and 2.
 */
using System;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Enum
{
    public enum MessageTypeT
    {
        OnlyText = 0,
        RadioBtn,
        FAQ_Hyperlink,
    }
}
