using System;
using System.Windows;

using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// Input mode.
    /// </summary>
    [Flags]
    public enum InputModes
    {
        /// <summary>
        /// None Characters.
        /// </summary>
        None = 0,

        /// <summary>
        /// Alpha (A-Z,a-z).
        /// </summary>
        Alpha = 1,

        /// <summary>
        /// Nemuric (0-9).
        /// </summary>
        Numeric = 2,

        /// <summary>
        /// Alphanumeric (A-Z,a-z,0-9).
        /// </summary>
        Alphanumeric = 3,

        /// <summary>
        /// Kana (half).
        /// </summary>
        KanaHalf = 4,

        /// <summary>
        /// Fullwidth characters.
        /// </summary>
        FullWidthCharacter = 8,

        /// <summary>
        /// Kana (full width).
        /// </summary>
        KanaFullWidth = 16,

        /// <summary>
        /// Alpha numeric+kana.
        /// </summary>
        AlphanumericKana = Alphanumeric | KanaFullWidth,

        /// <summary>
        /// Alphanumeric + fullwidth.
        /// </summary>
        AlphanumericFullWidthCharacter = Alphanumeric | FullWidthCharacter,

        /// <summary>
        /// All except LOG Text.
        /// </summary>
        Any = Alphanumeric | KanaHalf | FullWidthCharacter,

        /// <summary>
        /// Fixed for LOG text (all Characters).
        /// </summary>
        LogText = 50,

        /// <summary>
        /// All characters.
        /// </summary>
        All = 51,

        /// <summary>
        /// Fixed for SCENE FILE text box.
        /// </summary>
        SceneFileInput = All + 1 ,

    }

    /// <summary>
    /// Textbox custom type.
    /// </summary>
    public enum TextBoxCustomType
    {
        /// <summary>
        /// Default.
        /// </summary>
        Default = 0,

        /// <summary>
        /// Password.
        /// </summary>
        PassWord = 1,
    }
}
