using GarsaVik.AiOnsiteCommonLib.Utils;
using System.Collections.Generic;

namespace GarsaVik.AiOnsiteCommonLib.Data
{
    /// <summary>
    /// OOTからのOutput用
    /// </summary>
    public class OotOutputData
    {
        /// <summary>
        /// バージョン
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 通信結果
        /// </summary>
        public bool Result { get; set; }

        /// <summary>
        /// 詳細
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// ステータス
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 検出結果データ
        /// </summary>
        public List<DetectionResData> Object { get; set; }
    }
}
