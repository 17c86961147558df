/*
 * The two language choices: LANG_JP is 0 and LANG_ENG is 1.
 */
using System;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Enum
{
    /// <summary>
    /// センサナイン学習で使用する、言語の名前空間
    /// </summary>
    public enum LangT
    {
        LANG_JP, LANG_ENG
    }
}
