using System;
using System.Net;
using CustomChannel.WS_Security;

namespace Lorvolin.Bus.AdminConsole.AcOnvifProtocol.Wslib.ONVIF
{
    /// <summary>
    /// Security modes of an ONVIF binding (flags). Digest adds the WS-Security UsernameToken
    /// digest header; TLS marks an https endpoint.
    /// </summary>
    [Flags]
    public enum ONVIF_SecurityMode
    {
        None = 0,
        Digest = 1,
        TLS = 2,
    }

    /// <summary>
    /// Binding shared by the ONVIF clients: security mode, WS-Security token and time-out.
    /// </summary>
    public class ONVIFBinding
    {
        public ONVIF_SecurityMode SecurityMode { get; set; } = ONVIF_SecurityMode.None;

        public WSSecurityInfomation WSSecurityInfomation { get; set; } = new WSSecurityInfomation();

        /// <summary>Request time-out in milliseconds.</summary>
        public int Timeout { get; set; } = 10000;
    }
}

namespace Lorvolin.Bus.AdminConsole.AcOnvifProtocol.Wslib
{
    /// <summary>
    /// Library-wide set-up of the ONVIF web-service layer.
    /// </summary>
    public static class WSLIB_Utility
    {
        private static bool initialized;

        /// <summary>
        /// Prepares the HTTP layer once: SOAP posts go without "Expect: 100-continue" and TLS 1.2
        /// is allowed for https devices.
        /// </summary>
        public static void WSLIB_Init()
        {
            if (initialized)
            {
                return;
            }
            ServicePointManager.Expect100Continue = false;
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
            initialized = true;
        }
    }
}
