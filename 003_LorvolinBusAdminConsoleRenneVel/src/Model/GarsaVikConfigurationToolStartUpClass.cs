using System;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Model
{
    /// <summary>
    /// Start-up data of one camera that the launcher hands to this tool (the same shape that this
    /// tool hands to BestShotMatching). The password is kept as plain text only here; CameraInfoModel
    /// keeps it as a SecureString.
    /// </summary>
    [Serializable]
    public class GarsaVikConfigurationToolStartUpClass
    {
        public int No { get; set; }
        public string IpAddress { get; set; }
        public string MacAddress { get; set; }
        public int HttpPort { get; set; }
        public bool HttpsState { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }

        /// <summary>
        /// 機種名(例: AB-X1234)
        /// </summary>
        public string CameraModel { get; set; }

        /// <summary>
        /// 機種種別(CameraTypeT)
        /// </summary>
        public int CameraType { get; set; }

        /// <summary>
        /// チャンネル(CameraChannelNoT)
        /// </summary>
        public int CameraChannelNo { get; set; }

        public string CameraTitle { get; set; }

        /// <summary>
        /// 仕向け(DestinationT)
        /// </summary>
        public int DestinationArea { get; set; }

        /// <summary>
        /// ファームウェアバージョン
        /// </summary>
        public string Version { get; set; }

        public OptionDataClass OptionDataClass { get; set; }

        /// <summary>
        /// 起動元ウィンドウの位置と状態(ダイアログの配置に使う)
        /// </summary>
        public bool IsOwnerWindowMaximized { get; set; }
        public double OwnerWindowTop { get; set; }
        public double OwnerWindowLeft { get; set; }
        public double OwnerWindowWidth { get; set; }
        public double OwnerWindowHeight { get; set; }

        public string OnvifServiceURI { get; set; }
        public string OnvifPTZServiceURI { get; set; }
        public string OnvifProfileTokenH264 { get; set; }
        public string OnvifProfileTokenJPEG { get; set; }
    }
}
