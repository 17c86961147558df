// STAND-IN, not product code: starts the camera stand-in by hand.
// Usage: CameraStandIn.exe <port> <user> <password> [host]   (host defaults to 127.0.0.1)
using System;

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
                server.Start();
                Console.WriteLine("Camera stand-in on http://" + server.Host + ":" + port + "/cgi-bin/ - press Enter to stop.");
                Console.ReadLine();
            }
            return 0;
        }
    }
}
