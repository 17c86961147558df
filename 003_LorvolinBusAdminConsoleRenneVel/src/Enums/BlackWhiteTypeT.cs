namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// 白黒切替タイプ
    /// </summary>
    public enum BlackWhiteTypeT
    {
        /// <summary>
        /// iTypeCdがNone以外ではない
        /// </summary>
        NotSupported,

        /// <summary>
        /// 画像切替
        /// </summary>
        Simple,

        /// <summary>
        /// IR LED非対応
        /// </summary>
        NotIRLED,

        /// <summary>
        /// IR LED対応
        /// </summary>
        IRLED
    }
}
