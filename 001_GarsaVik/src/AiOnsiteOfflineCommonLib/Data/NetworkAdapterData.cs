/*
 * Holds one network adapter's IP, MAC and name as plain strings, without parsing or validating
 * them.
 */
namespace GarsaVik.AiOnsiteOfflineCommonLib.Data
{
    /// <summary>
    /// 网卡信息
    /// </summary>
    public class NetworkAdapterData
    {
        private string ip;

        public string Ip
        {
            get { return ip; }
            set { ip = value; }
        }

        private string mac;

        public string Mac
        {
            get { return mac; }
            set { mac = value; }
        }
        public string Name { get; set; }

        /// <summary>
        /// The parameterless constructor starts every value as an empty string, while the
        /// three-argument one stores whatever it receives, including null.
        /// </summary>
        public NetworkAdapterData()
        {
            Ip = string.Empty;
            Mac = string.Empty;
            Name = string.Empty;
        }
        public NetworkAdapterData(string ip, string mac, string name)
        {
            Ip = ip;
            Mac = mac;
            Name = name;
        }
    }
}
