using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// Reads the tool's start-up data from its command line:
    /// &lt;ip&gt; &lt;http port&gt; &lt;http|https&gt; &lt;user&gt; &lt;password&gt; &lt;mac&gt; &lt;camera kind&gt; [&lt;model name&gt;]
    /// The camera kind is a CameraTypeT name (Next_S_Camera, AI_X_Camera, ...) or its number. The
    /// ONVIF addresses are the camera's standard service paths on the same scheme and port, with
    /// the tool's own media profiles.
    /// </summary>
    public static class StartUpArguments
    {
        public const string Usage =
            "Lorvolin.Bus.AdminConsole.RenneVel.exe <ip> <http port> <http|https> <user> <password> <mac> <camera kind> [<model name>]";

        public const string OnvifDeviceServicePath = "/onvif/device_service";
        public const string OnvifPTZServicePath = "/onvif/ptz_service";
        public const string OnvifProfileTokenJPEG = "GARSAVIK_MPROF_JPEG";
        public const string OnvifProfileTokenH264 = "GARSAVIK_MPROF_H264";

        private static readonly string[] Names = { "ip", "http port", "http|https", "user", "password", "mac", "camera kind" };

        private static readonly Regex MacPattern = new Regex("^[0-9A-Fa-f]{2}(-?[0-9A-Fa-f]{2}){5}$");

        /// <summary>
        /// Builds the start-up data from the arguments. Returns null, with error telling which
        /// argument is missing or wrong, when they cannot be used.
        /// </summary>
        public static GarsaVikConfigurationToolStartUpClass Parse(string[] args, out string error)
        {
            error = null;
            args = args ?? new string[0];
            if (args.Length < Names.Length)
            {
                error = "Missing argument <" + Names[args.Length] + ">. Usage: " + Usage;
                return null;
            }
            if (args.Length > Names.Length + 1)
            {
                error = "Too many arguments. Usage: " + Usage;
                return null;
            }

            IPAddress ip;
            if (!IPAddress.TryParse(args[0], out ip))
            {
                return Wrong(out error, 0, args[0]);
            }
            int port;
            if (!int.TryParse(args[1], NumberStyles.None, CultureInfo.InvariantCulture, out port) || port < 1 || port > 65535)
            {
                return Wrong(out error, 1, args[1]);
            }
            string scheme = args[2].ToLowerInvariant();
            if (scheme != "http" && scheme != "https")
            {
                return Wrong(out error, 2, args[2]);
            }
            if (args[3].Length == 0)
            {
                return Wrong(out error, 3, args[3]);
            }
            if (!MacPattern.IsMatch(args[5]))
            {
                return Wrong(out error, 5, args[5]);
            }
            CameraTypeT cameraType;
            if (!Enum.TryParse(args[6], out cameraType) || cameraType == CameraTypeT.All_Camera || !Enum.IsDefined(typeof(CameraTypeT), cameraType))
            {
                return Wrong(out error, 6, args[6]);
            }

            string address = scheme + "://" + args[0] + ":" + port;
            return new GarsaVikConfigurationToolStartUpClass
            {
                No = 1,
                IpAddress = args[0],
                HttpPort = port,
                HttpsState = scheme == "https",
                UserName = args[3],
                Password = args[4],
                MacAddress = args[5],
                CameraType = (int)cameraType,
                CameraModel = args.Length > 7 ? args[7] : string.Empty,
                CameraChannelNo = 1,
                OnvifServiceURI = address + OnvifDeviceServicePath,
                OnvifPTZServiceURI = address + OnvifPTZServicePath,
                OnvifProfileTokenJPEG = OnvifProfileTokenJPEG,
                OnvifProfileTokenH264 = OnvifProfileTokenH264,
                // Still pictures are kept under the program's data folder (ThumbnailCtrlViewModel adds RenneVel\ThumbnailTmp).
                OptionDataClass = new OptionDataClass { OutputDirPath = Path.Combine(AcCommon.SharedInstance.DataPath, "Output") },
            };
        }

        private static GarsaVikConfigurationToolStartUpClass Wrong(out string error, int index, string value)
        {
            error = "Wrong argument <" + Names[index] + ">: \"" + value + "\". Usage: " + Usage;
            return null;
        }
    }
}
