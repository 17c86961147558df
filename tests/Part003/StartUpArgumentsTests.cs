using System.IO;
using System.Linq;
using CameraStandIn;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.Xml;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The start of the camera configuration tool (App): its command line becomes the camera's
    /// CameraInfoModel, whose installed apps choose the extension menu.
    /// </summary>
    public class StartUpArgumentsTests
    {
        [Fact]
        public void TheCommandLineBecomesTheCameraInfoModel()
        {
            int port = CameraServer.FreePort();
            using (var camera = new CameraServer(port, "admin", "pass"))
            {
                camera.Applications.Add(new AdamApplication { FuncId = "272", InstallId = "1", AppName = "AI-VMD" });
                camera.Start();

                // The tool's one camera is the record the other 003 tests use (CameraInfoModelMgr
                // gives the first one), so the start registers that MAC again.
                string mac = CoreTablesTests.CurrentMac;
                string error;
                GarsaVikConfigurationToolStartUpClass info = StartUpArguments.Parse(
                    new[] { "127.0.0.1", port.ToString(), "http", "admin", "pass", mac, "AI_X_Camera", "AB-X1234" }, out error);
                Assert.Null(error);
                CameraInfoModelMgr.Instance.SetCameraModelInfo(info, new GarsaVikSettingData());

                CameraInfoModel model = CameraInfoModelMgr.Instance.GetCameraModelInfoByMac(mac);
                Assert.Equal("127.0.0.1", model.IpAddress);
                Assert.Equal(port, model.HttpPort);
                Assert.Equal("http://", model.NetworkTP);
                Assert.Equal("admin", model.UserName);
                Assert.Equal("pass", SecureStringEx.ConvertToString(model.Password));
                Assert.Equal(CameraTypeT.AI_X_Camera, model.CameraType);
                Assert.True(model.IsStandardExistsCamera());
                Assert.Equal("http://127.0.0.1:" + port + "/onvif/device_service", model.OnvifServiceURI);
                // Still pictures go under the program's data folder.
                Assert.Equal(Path.Combine(SharedInstance.DataPath, "Output"), model.OptionDataClass.OutputDirPath);

                // The app the camera reports installed brings its page into the menu.
                Assert.True(model.IsInstallByFuncId(FunctionIDT.AiVmdApp));
                TreesModel ext = TreesModel.CreateExtensions(model.GetExtAppIdList(), model.IsExtAppExists());
                Assert.Equal(new[] { "SettingPage_AI_VMDArea", TreesModel.ActionSchedulePage }, ext.SubItems.Select(i => i.PageName));
            }
        }

        [Theory]
        [InlineData("Missing argument <camera kind>", "127.0.0.1", "80", "http", "admin", "pass", "008045123456")]
        [InlineData("Wrong argument <http|https>: \"ftp\"", "127.0.0.1", "80", "ftp", "admin", "pass", "008045123456", "Next_S_Camera")]
        [InlineData("Wrong argument <mac>: \"00:80:45:12:34:56\"", "127.0.0.1", "80", "http", "admin", "pass", "00:80:45:12:34:56", "Next_S_Camera")]
        [InlineData("Wrong argument <camera kind>: \"All_Camera\"", "127.0.0.1", "80", "http", "admin", "pass", "008045123456", "All_Camera")]
        public void AMissingOrWrongArgumentIsReported(string expected, params string[] args)
        {
            string error;
            Assert.Null(StartUpArguments.Parse(args, out error));
            Assert.StartsWith(expected, error);
        }
    }
}
