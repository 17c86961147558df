using System.Collections.Generic;

namespace GarsaVik.AiOnsiteCommonLib.Data
{
    /// <summary>
    /// OOTへのInput用
    /// </summary>
    public class OotInputData
    {
        /// <summary>
        /// 使用言語
        /// </summary>
        public string Application { get; set; }

        /// <summary>
        /// Json文書のバージョン
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 学習・指摘
        /// </summary>
        public string Request { get; set; }

        /// <summary>
        /// 画像ディレクトリパス
        /// </summary>
        public string Train_image_path { get; set; }

        /// <summary>
        /// csvファイルパス
        /// </summary>
        public string Train_csv_path { get; set; }

        /// <summary>
        /// 学習画像ID
        /// </summary>
        public List<string> Train_ids { get; set; }

        /// <summary>
        /// 学習用データパス
        /// </summary>
        public string Output_model_path { get; set; }

        /// <summary>
        /// Only Version gets a default. Application, Request, the paths and Train_ids stay null
        /// until the caller fills them.
        /// </summary>
        public OotInputData()
        {
            this.Version = "1.0.0";
        }
    }
}
