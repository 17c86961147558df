// STAND-IN, not product code: starts the camera stand-in by hand.
// Usage: CameraStandIn.exe <port> <user> <password> [host] [funcIds]   (host defaults to 127.0.0.1;
// funcIds: the applications to install, comma-separated, at most five, e.g. 272,273,278,279,280)
using System;
using System.Collections.Generic;

namespace CameraStandIn
{
    public static class Program
    {
        /// <summary>The app name of each function id of 003's FunctionIDT: as the pages address it, else its FunctionIDT member.</summary>
        private static readonly Dictionary<string, string> AppNames = new Dictionary<string, string>
        {
            { "272", "iVmdApp" }, { "273", "AiPrivacyGuard" }, { "276", "NumCatchApp" }, { "277", "MaskNotWornDetection" }, { "278", "FaceBestshotApp" },
            { "279", "HumanBestshotApp" }, { "280", "VehicleBestshotApp" }, { "281", "AIOccupancyDetection" }, { "284", "FaceBestshotApp" }, { "285", "iVmdApp" },
        };

        public static int Main(string[] args)
        {
            var funcIds = args.Length > 4 ? args[4].Split(',') : new string[0];
            if (args.Length < 3 || !int.TryParse(args[0], out var port) || funcIds.Length > 5 || !Array.TrueForAll(funcIds, AppNames.ContainsKey))
            {
                Console.Error.WriteLine("usage: CameraStandIn.exe <port> <user> <password> [host] [funcIds: at most five of " + string.Join(",", AppNames.Keys) + "]");
                return 2;
            }
            using (var server = new CameraServer(args.Length > 3 ? args[3] : "127.0.0.1", port, args[1], args[2]))
            {
                // The image settings a camera starts with, which the AI pages' check reads (PageSwitch.IsExpCanUseByImgMode).
                server.Parameters["IMG_MODE"] = "4";
                server.Parameters["IMAGE_ROTATION"] = "0";
                server.Parameters["Layout"] = "ceiling";
                server.Parameters["ImagePattern"] = "fisheye";
                // The listed applications in that order, each with its own preferences (no registration key, no trial time).
                foreach (var funcId in funcIds)
                {
                    var app = new AdamApplication { FuncId = funcId, InstallId = "7F" + funcId, AppName = AppNames[funcId] };
                    if (funcId == "285")
                    {
                        // The 360 pages read the camera height (one of CamLayoutT's 25..50) as they open.
                        app.Preferences.Add(new AdamPreference { PrefName = "CameraHeight", PrefType = "Integer", DefaultValue = "30", Value = "30" });
                    }
                    server.Applications.Add(app);
                }
                server.Start();
                Console.WriteLine("Camera stand-in on http://" + server.Host + ":" + port + "/cgi-bin/ - press Enter to stop.");
                Console.ReadLine();
            }
            return 0;
        }
    }
}
