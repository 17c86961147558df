namespace Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums
{
    /// <summary>
    /// アプリデータ分類
    /// </summary>
    public enum ExpandAppDataType
    {
        /// <summary>
        /// none
        /// </summary>
        None = -1,

        /// <summary>
        /// エリア設定(主検知)
        /// </summary>
        AreaSet = 0,

        /// <summary>
        /// 通知設定
        /// </summary>
        Notify = 1,

        /// <summary>
        /// エリア設定(オーバーラップ検知)
        /// </summary>
        AreaCommon = 2
    }
}
