using System;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Model
{
    /// <summary>
    /// The launcher's option settings that come with the start-up data.
    /// </summary>
    [Serializable]
    public class OptionDataClass
    {
        /// <summary>
        /// 表示言語(0:日本語, 1:英語, 7:中国語 ...)
        /// </summary>
        public int Language { get; set; }

        /// <summary>
        /// 通信前にPing確認を行う
        /// </summary>
        public bool PingCheck { get; set; }

        /// <summary>
        /// 文字サイズ(FontSizeT)
        /// </summary>
        public int FontSizeType { get; set; }

        /// <summary>
        /// 出力先フォルダ
        /// </summary>
        public string OutputDirPath { get; set; }

        /// <summary>
        /// 連携ブラウザ(1:Internet Explorer)
        /// </summary>
        public int CoopBrowser { get; set; }
    }
}
