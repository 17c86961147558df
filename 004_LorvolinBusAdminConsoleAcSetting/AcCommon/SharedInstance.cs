/*
 * Holds process-wide settings in static properties that the static constructor fills on first use:
 * folders, the wording reader, the logger, the language, the destination and font defaults. Every
 * property has a public setter, so any code can replace a value after start.
 */
using System;
using System.IO;
using Lorvolin.Bus.AdminConsole.AcCommon.AppLogCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// アプリケーション共有情報
    /// </summary>
    public static class SharedInstance
    {
        static SharedInstance()
        {
            // Data sits beside the executable, so the log and the wording file follow the install
            // folder. AppLog.FilePath reads DataPath on each write, so a later change of DataPath
            // moves the log.
            DataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            // The per-user folder path is only composed here; nothing creates the folder.
            AppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Lorvolin", "AdminConsole");
            // WordingCtrl keeps this path fixed, so a later change of DataPath moves the log but
            // not the wording file.
            Wording = new WordingCtrl(Path.Combine(DataPath, "Wording.txt"));
            AppLog = new AppLog();
            Language = WordingCtrl.LanguageType.English;
            CountryDestinationType = SystemAdmin.CountryDestinationTypes.NoLink;
            StdFontFaceName = "Segoe UI";
            // Each size equals the number in its name, for example 12 for FontSize12px, stored as
            // double.
            FontSize12px = 12;
            FontSize13px = 13;
            FontSize14px = 14;
            FontSize16px = 16;
            FontSize18px = 18;
            FontSize20px = 20;
        }

        /// <summary>データフォルダ (設定ファイル、文言ファイル、ログ)</summary>
        public static string DataPath { get; set; }

        /// <summary>ユーザー毎の書込み用フォルダ</summary>
        public static string AppDataPath { get; set; }

        /// <summary>文言</summary>
        public static WordingCtrl Wording { get; set; }

        /// <summary>アプリケーションログ</summary>
        public static AppLog AppLog { get; set; }

        /// <summary>表示言語</summary>
        public static WordingCtrl.LanguageType Language { get; set; }

        /// <summary>仕向け</summary>
        public static SystemAdmin.CountryDestinationTypes CountryDestinationType { get; set; }

        /// <summary>標準フォント名</summary>
        public static string StdFontFaceName { get; set; }

        /// <summary>フォントサイズ</summary>
        public static double FontSize12px { get; set; }

        public static double FontSize13px { get; set; }

        public static double FontSize14px { get; set; }

        public static double FontSize16px { get; set; }

        public static double FontSize18px { get; set; }

        public static double FontSize20px { get; set; }
    }
}
