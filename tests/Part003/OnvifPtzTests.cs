using System.ServiceModel;
using CameraStandIn;
using CustomChannel.WS_Security;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.ONVIF_Schema;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.PTZ;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.Wslib;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.Wslib.ONVIF;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The PTZ panel of EnlargeThumbnail: a step move and a status read through the ONVIF client,
    /// against the camera stand-in.
    /// </summary>
    public class OnvifPtzTests
    {
        // The binding as EnlargeThumbnail.MakeBinding builds it.
        private static ONVIFBinding Binding(string user, string password)
        {
            var binding = new ONVIFBinding();
            binding.SecurityMode = binding.SecurityMode | ONVIF_SecurityMode.Digest;
            binding.WSSecurityInfomation.TokenType = WSSecurityTokenType.UsernameToken;
            binding.WSSecurityInfomation.UsernameToken = new WSUsernameToken(user, password);
            return binding;
        }

        [Fact]
        public void RelativeMoveChangesTheStatusPosition()
        {
            int port = CameraServer.FreePort();
            using (var camera = new CameraServer(port, "admin", "pass"))
            {
                camera.Start();
                WSLIB_Utility.WSLIB_Init();
                var ptz = new PTZClient(Binding("admin", "pass"), new EndpointAddress("http://127.0.0.1:" + port + "/onvif/ptz_service"));
                string profile = "GARSAVIK_MPROF_JPEG";

                PTZNode node = ptz.GetNode(ptz.GetConfigurations()[0].NodeToken);
                Assert.NotNull(node.SupportedPTZSpaces.RelativePanTiltTranslationSpace);

                // PanRight_Click: one step of a twentieth of the range.
                var pos = new PTZVector { PanTilt = new Vector2D { x = 0.1f } };
                var spd = new PTZSpeed { PanTilt = new Vector2D { x = 0.1f } };
                ptz.RelativeMove(profile, pos, spd);

                PTZStatus status = ptz.GetStatus(profile);
                Assert.Equal(0.1f, status.Position.PanTilt.x, 3);
                Assert.Equal(0f, status.Position.PanTilt.y, 3);
                Assert.Equal(0f, status.Position.Zoom.x, 3);
            }
        }

        [Fact]
        public void AWrongPasswordGivesAFaultAndNoMove()
        {
            int port = CameraServer.FreePort();
            using (var camera = new CameraServer(port, "admin", "pass"))
            {
                camera.Start();
                var ptz = new PTZClient(Binding("admin", "wrong"), new EndpointAddress("http://127.0.0.1:" + port + "/onvif/ptz_service"));
                var pos = new PTZVector { PanTilt = new Vector2D { x = 0.1f } };

                Assert.Throws<FaultException>(() => ptz.RelativeMove("GARSAVIK_MPROF_JPEG", pos, null));
                Assert.Equal(0d, camera.PtzPosition[0]);
            }
        }
    }
}
