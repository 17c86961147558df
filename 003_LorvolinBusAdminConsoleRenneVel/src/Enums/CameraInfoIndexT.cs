namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// システム情報コードインデックスのid列挙型
    /// </summary>
    public enum CameraInfoIndexT
    {
        /// <summary>
        /// カメラタイトル
        /// </summary>
        NAME = 1,
        /// <summary>
        /// 型番
        /// </summary>
        PRODUCT_NAME,
        /// <summary>
        /// バージョン
        /// </summary>
        VERSION,
        /// <summary>
        /// 追加アプリケーション1
        /// </summary>
        EXTAPP1,
        /// <summary>
        /// 追加アプリケーション2
        /// </summary>
        EXTAPP2,
        /// <summary>
        /// 追加アプリケーション3
        /// </summary>
        EXTAPP3,
        /// <summary>
        /// 追加アプリケーション4
        /// </summary>
        EXTAPP4,
        /// <summary>
        /// 追加アプリケーション5
        /// </summary>
        EXTAPP5,
        /// <summary>
        /// 仕向地
        /// </summary>
        DESTINATION,
    }
}
