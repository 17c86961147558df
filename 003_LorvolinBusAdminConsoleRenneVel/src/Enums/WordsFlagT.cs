using System;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// ワード数フラグタイプ
    /// </summary>
    [Flags]
    public enum WordsFlagT
    {
        /// <summary>
        /// 無効
        /// </summary>
        Invalid = 0,
        /// <summary>
        /// 単一数値のみ
        /// </summary>
        ValidOneNumber = 0x1,
        /// <summary>
        /// 1byte文字のみ
        /// </summary>
        ValidOneByte = 0x2,
        /// <summary>
        /// Asciiを除く
        /// </summary>
        ValidExceptAscii = 0x4
    }
}
