using System;
using System.Linq;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.ONVIF_Schema;

namespace ONVIFConfigurationTool
{
    /// <summary>
    /// What the configuration tool learns about one ONVIF device: its device service address,
    /// services or capabilities, the media service address taken from them, and its profiles.
    /// </summary>
    public class DeviceInfo
    {
        public const string MediaNamespace = "http://www.onvif.org/ver10/media/wsdl";
        public const string PTZNamespace = "http://www.onvif.org/ver20/ptz/wsdl";

        public DeviceInfo(string deviceServiceUri)
        {
            DeviceServiceURI = deviceServiceUri;
        }

        public string DeviceServiceURI { get; }

        public bool IsHTTPS
        {
            get { return DeviceServiceURI != null && DeviceServiceURI.StartsWith("https:", StringComparison.OrdinalIgnoreCase); }
        }

        public Service[] ServiceList { get; set; }

        public Capabilities Capabilities { get; set; }

        public Profile[] ProfileList { get; set; }

        public string MediaServiceURI { get; private set; }

        public string PTZServiceURI { get; private set; }

        /// <summary>
        /// Takes the media and PTZ addresses from the service list, or, when GetServices was not
        /// answered, from the capabilities.
        /// </summary>
        public void UpdateCapabilities()
        {
            if (ServiceList != null)
            {
                MediaServiceURI = ServiceList.FirstOrDefault(s => s.Namespace == MediaNamespace)?.XAddr;
                PTZServiceURI = ServiceList.FirstOrDefault(s => s.Namespace == PTZNamespace)?.XAddr;
            }
            else if (Capabilities != null)
            {
                MediaServiceURI = Capabilities.Media?.XAddr;
                PTZServiceURI = Capabilities.PTZ?.XAddr;
            }
        }
    }
}
