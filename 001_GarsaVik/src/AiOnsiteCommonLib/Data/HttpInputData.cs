/*
 * Carries the connection and request settings for one camera HTTP call, such as the
 * GetStillPicture request that CommonLibInterface passes on. The IsHttps setter keeps NetworkTP in
 * step with the chosen scheme. The constructor gives every string member a non-null empty value
 * and sets the other defaults.
 */
using GarsaVik.AiOnsiteCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using System.Collections.Generic;

namespace GarsaVik.AiOnsiteCommonLib.Data
{
    public class HttpInputData
    {
        /// <summary>
        /// 接続用HTTP(HTTPS)
        /// </summary>
        private bool isHttps;

        /// <summary>
        /// ネットワーク
        /// </summary>
        public string NetworkTP { get; set; }

        /// <summary>
        /// IP
        /// </summary>
        public string IpAddress { get; set; }

        /// <summary>
        /// ポート
        /// </summary>
        public string Port { get; set; }

        /// <summary>
        /// MACアドレス
        /// </summary>
        public string MacAddress { get; set; }

        /// <summary>
        /// URL
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// ログインユーザ
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// ログインパスワード
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// HTTP(HTTPS)
        /// </summary>
        public bool IsHttps
        {
            get { return this.isHttps; }
            set
            {
                this.isHttps = value;
                // Writing IsHttps overwrites NetworkTP, so a value assigned to NetworkTP earlier
                // is lost. Assigning NetworkTP after IsHttps leaves the two out of step.
                this.NetworkTP = this.isHttps ? "https://" : "http://";
            }
        }

        /// <summary>
        /// タイムアウト
        /// </summary>
        public int? Timeout { get; set; }

        /// <summary>
        /// パラメータ
        /// </summary>
        public Dictionary<string, string> Parameter { get; set; }

        /// <summary>
        /// カメラチャンネル
        /// </summary>
        public int CameraChannelNo { get; set; }

        /// <summary>
        /// 画像サイズ
        /// </summary>
        public int ImageSize { get; set; }

        /// <summary>
        /// constructor
        /// </summary>
        public HttpInputData()
        {
            this.IpAddress = string.Empty;
            this.Url = string.Empty;
            this.Port = string.Empty;
            this.MacAddress = string.Empty;
            this.UserName = string.Empty;
            this.Password = string.Empty;
            this.IsHttps = false;
            this.Parameter = new Dictionary<string, string>();
            // Channel 1 and an image size of 1920 are the starting values. Timeout is not set here
            // and stays null.
            this.CameraChannelNo = 1;
            this.ImageSize = 1920;
        }
    }
}
