using AiOnsiteCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;

namespace GarsaVik.AiOnsiteCommonLib.Data
{
    /// <summary>
    /// Plain settings holder with no defaults, so its strings start null. Unlike HttpInputData,
    /// setting IsHttps here does not update NetworkTP, so set both together when copying between
    /// them.
    /// </summary>
    public class ParameterData
    {
        /// <summary>
        /// 言語
        /// </summary>
        public LangT Lang { get; set; }

        /// <summary>
        /// 画面遷移
        /// </summary>
        public StartTypeT StartType { get; set; }

        /// <summary>
        /// ログインユーザ
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// ログインパスワード
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// URL
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 接続用HTTP(HTTPS)
        /// </summary>
        public bool IsHttps { get; set; }

        /// <summary>
        /// ポート
        /// </summary>
        public string Port { get; set; }

        /// <summary>
        /// ネットワーク
        /// </summary>
        public string NetworkTP { get; set; }

        /// <summary>
        /// テーマカラー
        /// </summary>
        public int ThemeColor { get; set; }

        /// <summary>
        /// エンドポイント
        /// </summary>
        public string IPEndPoint { get; set; }

        /// <summary>
        /// 保存先パス
        /// </summary>
        public string SavePath { get; set; }

        /// <summary>
        /// オンライン状態
        /// </summary>
        public bool IsOnlineType { get; set; }

        /// <summary>
        /// 画面フォントサイズ
        /// </summary>
        public FontSizeT FontSize { get; set; }
    }
}
