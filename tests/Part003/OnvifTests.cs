using System.ServiceModel;
using CameraStandIn;
using CustomChannel.WS_Security;
using System.Linq;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.DeviceService;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.MediaService;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.ONVIF_Schema;
using ONVIFConfigurationTool;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.PTZ;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.Wslib;
using Lorvolin.Bus.AdminConsole.AcOnvifProtocol.Wslib.ONVIF;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The ONVIF part of EnlargeThumbnail against the camera stand-in: the PTZ panel's step move and
    /// status read, and the live view's stream address.
    /// </summary>
    public class OnvifTests
    {
        // The binding as EnlargeThumbnail.MakeBinding builds it.
        private static ONVIFBinding Binding(string user, string password)
        {
            var binding = new ONVIFBinding();
            // Digest is OR-ed into the existing security mode rather than replacing it. The
            // WS-Security header then carries a username token for the given user and password.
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

                // The node of the first PTZ configuration is checked to offer a relative pan/tilt
                // space before any move is sent.
                PTZNode node = ptz.GetNode(ptz.GetConfigurations()[0].NodeToken);
                Assert.NotNull(node.SupportedPTZSpaces.RelativePanTiltTranslationSpace);

                // PanRight_Click: one step of a twentieth of the range.
                var pos = new PTZVector { PanTilt = new Vector2D { x = 0.1f } };
                var spd = new PTZSpeed { PanTilt = new Vector2D { x = 0.1f } };
                // The pan step is 0.1 from a start at zero, so the status should read pan 0.1 with
                // tilt and zoom still 0, each compared to three decimals.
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

        [Fact]
        public void TheLiveViewFindsTheStreamOfTheJpegProfile()
        {
            int port = CameraServer.FreePort();
            using (var camera = new CameraServer(port, "admin", "pass"))
            {
                camera.Start();
                // getStreamURI: services of the device, then the media service's profiles.
                string deviceUri = "http://127.0.0.1:" + port + "/onvif/device_service";
                var info = new DeviceInfo(deviceUri);
                // The service list from GetServices(true), which also asks for each service's
                // capabilities, feeds UpdateCapabilities. That call supplies the MediaServiceURI
                // used on the next line.
                info.ServiceList = new DeviceClient(Binding("admin", "pass"), new EndpointAddress(deviceUri)).GetServices(true);
                info.UpdateCapabilities();
                var media = new MediaClient(Binding("admin", "pass"), new EndpointAddress(info.MediaServiceURI));
                Profile jpeg = media.GetProfiles().Single(p => p.Name == "GARSAVIK_MPROF_JPEG" && p.token == "GARSAVIK_MPROF_JPEG");

                VideoEncoderConfiguration vc = media.GetVideoEncoderConfiguration(jpeg.VideoEncoderConfiguration.token);
                // The encoder configuration is written back unchanged, with persistence forced,
                // before its 1920 width is checked.
                media.SetVideoEncoderConfiguration(vc, true);
                Assert.Equal(1920, vc.Resolution.Width);

                var ss = new StreamSetup { Stream = StreamType.RTPUnicast, Transport = new Transport { Protocol = TransportProtocol.UDP } };
                // The request asks for unicast RTP over UDP. The URI expected back has no port and
                // ends with the profile token as its last path segment.
                Assert.Equal("rtsp://127.0.0.1/onvif/stream/GARSAVIK_MPROF_JPEG", media.GetStreamUri(ss, jpeg.token).Uri);
            }
        }
    }
}
