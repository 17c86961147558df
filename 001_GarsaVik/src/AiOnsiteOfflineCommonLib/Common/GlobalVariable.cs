using System.Collections.Generic;
using AiOnsiteCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Common
{
    /// <summary>
    /// 共通変数定義クラス
    /// </summary>
    public class GlobalVariable
    {
        /// <summary>
        /// 出力先のベースディレクトリを格納
        /// </summary>
        public static string OutputPath { get; set; }

        /// <summary>
        /// Dataフォルダのパスを格納
        /// </summary>
        public static string DataPath { get; set; }

        /// <summary>
        /// CGIフォルダのパスを格納
        /// </summary>
        public static string CgiPath { get; set; }

        /// <summary>
        /// Data Imageフォルダのパスを格納
        /// </summary>
        public static string DataImagePath { get; set; }

        /// <summary>
        /// Data Model Path
        /// </summary>
        public static string DataModelPath { get; set; }

        /// <summary>
        /// Data Model Path
        /// </summary>
        public static string DataModelPathN { get; set; }

        /// <summary>
        /// Data Model Train Path
        /// </summary>
        public static string DataModelTrainPath { get; set; }

        /// <summary>
        /// Data Model Train Path
        /// </summary>
        public static string DataModelTrainPathN { get; set; }

        /// <summary>
        /// Data Backup Path
        /// </summary>
        public static string DataBackupPath { get; set; }

        /// <summary>
        /// Image List Csv Path
        /// </summary>
        public static string DataModelImageListCsvPath { get; set; }

        /// <summary>
        /// Image Map Text Path
        /// </summary>
        public static string ImageMapTextPath { get; set; }

        /// <summary>
        /// 起動パラメータ
        /// </summary>
        public static string[] StartParameter { get; set; }
        /// <summary>
        /// フォントサイズ
        /// </summary>
        public static FontSizeT? FontSize { get; set; }

        /// <summary>
        /// Application-wide mutable state shared through static properties. No locking is used, so
        /// values set on one thread are read from others without synchronisation.
        /// </summary>
        public static string WorkPath { get; set; }

        /// <summary>
        /// AIOnsiteツール起動時日時
        /// </summary>
        public static string StartDateTime { get; set; }

        /// <summary>
        /// 最新保存データパス
        /// </summary>
        public static string LastSaveDataPath { get; set; }

        /// <summary>
        /// 保存データパス
        /// </summary>
        public static string SavePath { get; set; }

        /// <summary>
        /// 初期段階起動画面
        /// （True：学習処理画面；False：待機画面）
        /// </summary>
        public static bool IsInitStart { get; set; }

        /// <summary>
        ///  言語種類
        /// </summary>
        public static LangT Lang { get; set; }
    }
}
