/*
 * Bit flags stored as an int in InputLimitSettings.InputMode. TextBoxElement tests each bit to
 * choose the accepted character classes and the IME state, and composite members are unions of
 * single bits; for example, Any is 0x0F.
 */
using System;

namespace GarsaVik.AiOnsiteOfflineTools.Control
{
    [Flags]
    public enum InputModes
    {
        None = 0x00,
        Alpha = 0x01,
        Numeric = 0x02,
        Alphanumeric = Alpha | Numeric,
        KanaHalf = 0x04,
        FullWidthCharacter = 0x08,
        KanaFullWidth = 0x10,
        /// <summary>
        /// DecimalPoint and Decimal both equal 0x12 and ProjectName is 0x14, so each of these
        /// matches only when every bit it contains is set.
        /// </summary>
        DecimalPoint = Numeric | KanaFullWidth,
        AlphanumericKana = Alpha | Numeric | KanaFullWidth,
        AlphanumericFullWidthCharacter = Alpha | Numeric | FullWidthCharacter,
        Any = Alpha | Numeric | KanaHalf | FullWidthCharacter,
        Decimal = Numeric | KanaFullWidth,
        ProjectName = KanaHalf | KanaFullWidth,
    }
}
