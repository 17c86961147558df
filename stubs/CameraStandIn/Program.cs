// STAND-IN, not product code: starts the camera stand-in by hand.
// Usage: CameraStandIn.exe <port> <user> <password> [host]   (host defaults to 127.0.0.1)
using System;
using System.Linq;

namespace CameraStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("usage: CameraStandIn.exe <port> <user> <password> [host]");
                return 2;
            }
            using (var server = new CameraServer(args.Length > 3 ? args[3] : "127.0.0.1", port, args[1], args[2]))
            {
                // One installed application per function id of 003's FunctionIDT, named as the pages
                // address it, else as its FunctionIDT member (no registration key, no trial time).
                foreach (var app in new[] { "272 iVmdApp", "273 AiPrivacyGuard", "276 NumCatchApp", "277 MaskNotWornDetection", "278 FaceBestshotApp",
                    "279 HumanBestshotApp", "280 VehicleBestshotApp", "281 AIOccupancyDetection", "284 FaceBestShotOptionApp", "285 iVmdApp" })
                {
                    var part = app.Split(' ');
                    server.Applications.Add(new AdamApplication { FuncId = part[0], InstallId = "7F" + part[0], AppName = part[1] });
                }
                // The VMD, privacy guard, people count and mask pages write as iVmdApp and read their own
                // install id: those applications share one preference store.
                var vmdPreferences = server.Applications[0].Preferences;
                server.Applications.Where(a => "272 273 276 277 285".Contains(a.FuncId)).ToList().ForEach(a => a.Preferences = vmdPreferences);
                server.Start();
                Console.WriteLine("Camera stand-in on http://" + server.Host + ":" + port + "/cgi-bin/ - press Enter to stop.");
                Console.ReadLine();
            }
            return 0;
        }
    }
}
