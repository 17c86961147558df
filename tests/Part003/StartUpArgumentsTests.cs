using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The start of the camera configuration tool: its command line becomes the start-up data.
    /// </summary>
    public class StartUpArgumentsTests
    {
        [Fact]
        public void TheCommandLineBecomesTheStartUpData()
        {
            string error;
            GarsaVikConfigurationToolStartUpClass info = StartUpArguments.Parse(
                new[] { "127.0.0.1", "8081", "https", "admin", "pass", "00:80:45:12:34:56", "AI_X_Camera", "WV-X5550" }, out error);

            Assert.Null(error);
            Assert.Equal("127.0.0.1", info.IpAddress);
            Assert.Equal(8081, info.HttpPort);
            Assert.True(info.HttpsState);
            Assert.Equal("admin", info.UserName);
            Assert.Equal("pass", info.Password);
            Assert.Equal("00:80:45:12:34:56", info.MacAddress);
            Assert.Equal((int)CameraTypeT.AI_X_Camera, info.CameraType);
            Assert.Equal("WV-X5550", info.CameraModel);
            Assert.Equal("https://127.0.0.1:8081/onvif/device_service", info.OnvifServiceURI);
            Assert.Equal("https://127.0.0.1:8081/onvif/ptz_service", info.OnvifPTZServiceURI);
        }

        [Theory]
        [InlineData("Missing argument <camera kind>", "127.0.0.1", "80", "http", "admin", "pass", "008045123456")]
        [InlineData("Wrong argument <http|https>: \"ftp\"", "127.0.0.1", "80", "ftp", "admin", "pass", "008045123456", "Next_S_Camera")]
        [InlineData("Wrong argument <camera kind>: \"All_Camera\"", "127.0.0.1", "80", "http", "admin", "pass", "008045123456", "All_Camera")]
        public void AMissingOrWrongArgumentIsReported(string expected, params string[] args)
        {
            string error;
            Assert.Null(StartUpArguments.Parse(args, out error));
            Assert.StartsWith(expected, error);
        }
    }
}
