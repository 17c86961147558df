/*
 * Finds an IPv4 address of an active Wi-Fi or Ethernet adapter and returns that adapter's name, IP
 * and MAC.
 */
using GarsaVik.AiOnsiteOfflineCommonLib.Data;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Utils
{
    public class NetInterfaceUtils
    {
        
        public static NetworkAdapterData GetNetworkAdapters()
        {
            NetworkAdapterData data = null;
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();

            foreach (NetworkInterface adapter in adapters)
            {
                // Adapters that are down, and other interface types such as loopback or tunnel,
                // are skipped.
                if (adapter.OperationalStatus == OperationalStatus.Up)
                {
                    if (adapter.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 || adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                    {
                        UnicastIPAddressInformationCollection uniCast = adapter.GetIPProperties().UnicastAddresses;
                        foreach (UnicastIPAddressInformation uni in uniCast)
                        {
                            if (uni.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                // Every match overwrites data, so the last IPv4 address of the
                                // last qualifying adapter wins. Mac is the PhysicalAddress string
                                // of hex digits with no separators.
                                data = new NetworkAdapterData() { Name = adapter.Name, Ip = uni.Address.ToString(), Mac = adapter.GetPhysicalAddress().ToString() };
                            }
                        }
                    }
                }
            }
            // Returns null when no adapter qualifies.
            return data;
        }
                     
    }
}
