using System;
using System.Net;

namespace GarsaVik.AiOnsiteCommonLib.Common
{
    /// <summary>
    /// 列挙体拡張クラス
    /// </summary>
    public class EnumExtendAttribute : Attribute
    {
        /// <summary>
        /// 画面表示メッセージのLanId
        /// </summary>
        public string LanId { get; private set; }

        /// <summary>
        /// 値
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// HTTPステータスコード
        /// </summary>
        public HttpStatusCode StatusCode { get; private set; }

        /// <summary>
        /// constructor
        /// </summary>
        public EnumExtendAttribute() { }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="value"></param>
        /// <param name="code"></param>
        /// <param name="lanId"></param>
        public EnumExtendAttribute(string value, HttpStatusCode code, string lanId = "")
        {
            // Each enum member carries a string value, an HTTP status and an optional message
            // LanId. lanId defaults to an empty string, so members without a screen message can
            // still use this constructor.
            this.Value = value;
            this.LanId = lanId;
            this.StatusCode = code;
        }
    }
}
