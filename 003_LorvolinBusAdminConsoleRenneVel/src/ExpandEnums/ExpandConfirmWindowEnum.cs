namespace Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums
{
    /// <summary>
    /// 確認ウインドウに関する定義
    /// </summary>
    public enum ExpandConfirmWindowEnum
    {
        /// <summary>
        /// None
        /// </summary>
        CW_None,

        /// <summary>
        /// パーティー名メンテ
        /// </summary>
        CW_Item1,

        /// <summary>
        /// エリア設定(主検知)メンテ
        /// </summary>
        CW_Item2,

        /// <summary>
        /// エリア設定(オーバーラップ検知)メンテ
        /// </summary>
        CW_Item3,
    }
}
