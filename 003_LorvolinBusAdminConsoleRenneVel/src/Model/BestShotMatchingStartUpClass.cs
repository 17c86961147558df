/*
 * A plain serializable record of auto-properties with no logic: each value the started process
 * reads must be set before the object is serialized, and any property left unset keeps its type's
 * default (0, false or null).
 */
using System;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Model
{
    /// <summary>
    /// Start-up data passed to BestShotMatching.exe, serialized with SerializeHelper and sent
    /// Base64 and URL encoded on its command line.
    /// </summary>
    [Serializable]
    public class BestShotMatchingStartUpClass
    {
        public int No { get; set; }
        public string IpAddress { get; set; }
        public string MacAddress { get; set; }
        public int HttpPort { get; set; }
        public string NetworkTP { get; set; }
        public bool HttpsState { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FontName { get; set; }
        public double FontSize { get; set; }
        /// <summary>
        /// This property has the same name as its type, so inside this class the name means the
        /// property where a value is expected and the type where a type is expected.
        /// </summary>
        public OptionDataClass OptionDataClass { get; set; }
        public int BestshotAplSource { get; set; }
        public int CameraChannelNo { get; set; }
        public int CameraType { get; set; }
        public string InstallId { get; set; }
        public bool IsOwnerWindowMaximized { get; set; }
        public double OwnerWindowTop { get; set; }
        public double OwnerWindowLeft { get; set; }
        public double OwnerWindowWidth { get; set; }
        public double OwnerWindowHeight { get; set; }
        public int FaceImageWidth { get; set; }
        public string SharedMemoryKey { get; set; }
        public int MaxSelectedImageLength { get; set; }
        public int MatchCount { get; set; }
        public bool BestShotGuidanceFlag { get; set; }
    }
}
