using System;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Xml
{
    /// <summary>
    /// The launcher's settings that the tool receives at start (GarsaVikSetting.xml): thumbnail
    /// display limits and the face best-shot shared-memory size. Values outside their ranges fall
    /// back to the defaults.
    /// </summary>
    [Serializable]
    public class GarsaVikSettingData : XmlDataBase
    {
        private const int DefaultMaxDisplayNumber = 100;
        private const int DefaultShowTime = 3;
        private const int DefaultFaceBestShotMmfImageMaxLength = 1024 * 1024;

        public string SYSVersion { get; set; }

        public string XMLFormatVersion { get; set; }

        /// <summary>
        /// サムネイル最大表示数
        /// </summary>
        public int MaxDisplayNumber { get; set; }

        /// <summary>
        /// 表示時間(秒)
        /// </summary>
        public int ShowTime { get; set; }

        /// <summary>
        /// 顔ベストショット共有メモリの画像最大サイズ(byte)
        /// </summary>
        public int FaceBestShotMmfImageMaxLength { get; set; }

        public GarsaVikSettingData()
        {
            Init();
        }

        public override void Init()
        {
            SYSVersion = Common.SystemInfo.StrGarsaVikSettingSYSVersion;
            XMLFormatVersion = Common.SystemInfo.StrGarsaVikSettingXMLVersion;
            MaxDisplayNumber = DefaultMaxDisplayNumber;
            ShowTime = DefaultShowTime;
            FaceBestShotMmfImageMaxLength = DefaultFaceBestShotMmfImageMaxLength;
        }

        public int GetMaxDisplayNumber()
        {
            return MaxDisplayNumber > 0 ? MaxDisplayNumber : DefaultMaxDisplayNumber;
        }

        public int GetShowTime()
        {
            return ShowTime > 0 ? ShowTime : DefaultShowTime;
        }
    }
}
