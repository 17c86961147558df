namespace Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums
{
    /// <summary>
    /// アプリメソッドタイプ
    /// </summary>
    public enum ExpandAppMethodType
    {
        /// <summary>
        /// POST要求
        /// </summary>
        [System.ComponentModel.Description("{{appMethod:POST}")]
        AppMethodPost = 0,

        /// <summary>
        /// アプリ制御設定
        /// </summary>
        [System.ComponentModel.Description("{{appMethod:set_data}")]
        AppMethodSetData = 1,

        /// <summary>
        /// 動画処理アラーム確認
        /// </summary>
        [System.ComponentModel.Description("{{appMethod:alm}")]
        AppMethodAlm = 2,

        /// <summary>
        /// アプリ情報取得
        /// </summary>
        [System.ComponentModel.Description("{{appMethod:info}")]
        AppMethodInfo = 3,

        /// <summary>
        /// 背景画像
        /// </summary>
        [System.ComponentModel.Description("{{appMethod:map}")]
        AppMethodMap = 4,

        /// <summary>
        /// 領域（多角形）設定
        /// </summary>
        [System.ComponentModel.Description("{{appMethod:area}")]
        AppMethodArea = 5,

        /// <summary>
        /// CSV文字列取得
        /// </summary>
        [System.ComponentModel.Description("{{appMethod:csv}")]
        AppMethodCsv = 6,

        /// <summary>
        /// 信頼度取得
        /// </summary>
        [System.ComponentModel.Description("{{appMethod:get_percent}")]
        AppMethodGetPercent = 7,

        /// <summary>
        /// BestShot画像配信
        /// </summary>
        [System.ComponentModel.Description("")]
        AppMethodBestShot = 8,
    }
}
