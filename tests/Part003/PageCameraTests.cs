using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CameraStandIn;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The setting pages' reads and writes against the camera stand-in, through the parts of each page that
    /// run without WPF (the page view models themselves need PresentationCore, see README): a page reads
    /// its parameters with HttpHelper.InitCameraInfo and shows them through CameraInfo; its set button
    /// posts parameter = value pairs with setdata (BaseViewModel.CameraModifyHttpProcess).
    /// </summary>
    public class PageCameraTests : IDisposable
    {
        private const string Mac = CoreTablesTests.CurrentMac;
        private readonly CameraServer m_Camera;

        public PageCameraTests()
        {
            m_Camera = new CameraServer(CameraServer.FreePort(), "admin", "pass");
            m_Camera.Start();
            CoreTablesTests.UseCurrentCamera(CameraTypeT.AI_X_Camera, m_Camera.Port);
            // HttpHelper keeps the credential models of the first table it saw; the program builds one
            // table a process, the tests one a test.
            typeof(HttpHelper).GetField("specialCgiCgiParamModelDic", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        public void Dispose()
        {
            m_Camera.Dispose();
        }

        // BaseViewModel.CameraModifyHttpProcess
        private static string SetToCamera(Dictionary<string, string> changedDic, string randomnum = null)
        {
            return HttpHelper.HttpPost(Mac, "setdata", changedDic, randomnum)[0];
        }

        [Fact]
        public void DatePageReadsAndWritesTheTimeZoneByItsDeviceValue()
        {
            // A zone whose device value is not its position in the enum.
            TimeZoneT shown = Enum.GetValues(typeof(TimeZoneT)).Cast<TimeZoneT>()
                .First(z => CommonResource.GetEnumAttributeByField(z).Value != ((int)z).ToString());
            m_Camera.Parameters["Timezone"] = CommonResource.GetEnumAttributeByField(shown).Value;

            HttpHelper.InitCameraInfo(Mac, new List<CgiReqT> { CgiReqT.Timezone });
            Assert.Equal(shown, CameraInfo.Instance.GetCameraDataByCgiReq<TimeZoneT>(Mac, CgiReqT.Timezone));

            TimeZoneT chosen = TimeZoneT.TimeZone_1;
            CgiParamModel timezone = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Timezone);
            string value = CommonResource.GetEnumAttributeByField(chosen).Value;
            Assert.Equal("200", SetToCamera(new Dictionary<string, string> { { timezone.SetParam, value } }));

            Assert.Equal(value, m_Camera.Parameters["Timezone"]);
            HttpHelper.InitCameraInfo(Mac, new List<CgiReqT> { CgiReqT.Timezone });
            Assert.Equal(chosen, CameraInfo.Instance.GetCameraDataByCgiReq<TimeZoneT>(Mac, CgiReqT.Timezone));
        }

        [Fact]
        public void SmtpPageTakesLongerPasswordsAndSendsThemInTheLongerField()
        {
            CgiParamModel password = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Inpassword);
            string longPassword = new string('p', 100);
            string text = string.Empty;

            // The check refuses it at the usual 32 ...
            Assert.Equal(InputLimitT.PasswordMore, InputLimitModelMgr.Instance.InputLimit(password.InputLimitModel, longPassword, ref text, TextBoxCustomType.PassWord, CallCheckTypeT.InputtIng, InputLimitT.OK));

            // ... and takes it once the SMTP page's password element widens the field (PassWordElement).
            // The limit is shared by every table built later, so it goes back to 32 at the end.
            password.ChangeLengthForSmtpPassword(128);
            try
            {
                CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Inuser_name).ChangeLengthForSmtpPassword(128);
                Assert.Equal(128, password.MaxLength);
                Assert.Equal(32, CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Inuser_name).MaxLength);
                text = string.Empty;
                Assert.Equal(InputLimitT.OK, InputLimitModelMgr.Instance.InputLimit(password.InputLimitModel, longPassword, ref text, TextBoxCustomType.PassWord, CallCheckTypeT.InputtIng, InputLimitT.OK));

                Assert.Equal("200", SetToCamera(new Dictionary<string, string> { { password.SetParam, longPassword } }));
                Assert.Matches("^[0-9a-f]{256}$", m_Camera.Parameters["Inpassword"]);

                // The user name goes encrypted too, and the page reads it back as typed.
                CgiParamModel userName = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Inuser_name);
                // HttpPost's key is random, and ChkDecode drops a 00 byte of the cipher as padding, which
                // some keys give the name. The key's leading '0's undo one another (four steps of
                // (b ^ '0') - '0' give b back), so "12345678" alone mixes the name: 7d 2c a5 69 2c 57 2a 48.
                Assert.Equal("200", SetToCamera(new Dictionary<string, string> { { userName.SetParam, "mailuser" } }, "0000000012345678"));
                Assert.StartsWith("7d2ca5692c572a48", m_Camera.Parameters["Inuser_name"]);
                HttpHelper.InitCameraInfo(Mac, new List<CgiReqT> { CgiReqT.Inuser_name });
                Assert.Equal("mailuser", CameraInfo.Instance.GetCameraDataByIndex(Mac, CgiReqT.Inuser_name));
            }
            finally
            {
                password.ChangeLengthForSmtpPassword(CgiParamManage.CredentialMaxLength);
            }
        }

        [Fact]
        public void HttpNotificationPageWritesTheAlarmUrlAndReadsBackItsTwoParts()
        {
            // HttpNotificationPageViewModel.AddChangedDic: the URL under HttpUrlN's parameter, its path
            // added under HttpDataN's.
            CgiParamModel url = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.HttpUrl1);
            CgiParamModel data = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.HttpData1);
            var changedDic = new Dictionary<string, string> { { url.SetParam, "http://alarm.example" } };
            changedDic[data.SetParam] += "/notify?id=7";
            Assert.Equal("200", SetToCamera(changedDic));

            // The page reads both and shows the URL's two parts.
            HttpHelper.InitCameraInfo(Mac, new List<CgiReqT> { CgiReqT.HttpUrl1, CgiReqT.HttpData1 });
            Assert.Equal("http://alarm.example", CameraInfo.Instance.GetCameraDataByIndex(Mac, CgiReqT.HttpUrl1));
            Assert.Equal("/notify?id=7", CameraInfo.Instance.GetCameraDataByIndex(Mac, CgiReqT.HttpData1));
        }

        [Fact]
        public void ZoomPageSendsTheZoomAndItsButtons()
        {
            // ZoomOrFocusPageViewModel.ZoomExecuteEvent: the slider's zoom multiple, sent as VZOOM x100.
            ZoomCommandModel execute = ZoomCommandPostData.CreateModel(ZoomFocusProcessTypeT.ZoomFocusExecute, 2.3);
            Assert.Equal("200", SetToCamera(ZoomCommandPostData.Get(execute)));
            Assert.Equal("230", m_Camera.Parameters["VZOOM"]);
            HttpHelper.InitCameraInfo(Mac, new List<CgiReqT> { CgiReqT.VZOOM });
            Assert.Equal(2.3, MyExtensions.ToPercent100Value(MyExtensions.ToDoubleValue(CameraInfo.Instance.GetCameraDataByIndex(Mac, CgiReqT.VZOOM), true), true), 3);

            // The buttons carry their attribute's value; a long press stops with "0".
            Assert.Equal(new Dictionary<string, string> { { "zoom", "up" } }, ZoomCommandPostData.Get(ZoomCommandPostData.CreateModel(ZoomFocusProcessTypeT.ZoomFocusClickPlus)));
            Assert.Equal(new Dictionary<string, string> { { "zoom_speed", "0" } }, ZoomCommandPostData.Get(ZoomCommandPostData.CreateModel(ZoomFocusProcessTypeT.ZoomFocusMouseUp)));
            Assert.Equal(new Dictionary<string, string> { { "pan", "3" }, { "tilt", "-1" } }, ZoomCommandPostData.Get(ZoomCommandPostData.CreateModel(ZoomFocusProcessTypeT.ExZoomFocusPanAndTilt, true, 3, -1)));
        }

        [Fact]
        public void ExZoomPageSendsTheJoystickDirectionAndItsRelease()
        {
            // A click on the joystick's TopLeft border: the Tag's direction step, under the joystick's process
            // type, with the page's long-press state, pan, tilt and after-step action (ExZoomOrFocusPageViewModel).
            ExZoomPanTiltValueAttribute step = DescriptionHelper.GetEnumFiledDescription<ExZoomPanTiltValueT, ExZoomPanTiltValueAttribute>()["TopLeft".ToEnumDef(ExZoomPanTiltValueT.Center)];
            ZoomCommandModel click = ZoomCommandPostData.CreateModel(ZoomFocusProcessTypeT.ExZoomFocusPanAndTilt, false, step.PanValue, step.TiltValue, new Action(() => { }));
            Assert.Equal("200", SetToCamera(ZoomCommandPostData.Get(click)));
            var panTilt = new Dictionary<string, string> { { "req", "pan,tilt" } };
            Assert.Equal("pan,-1\r\ntilt,-1\r\n", HttpHelper.HttpGet(Mac, "getdata", panTilt, null));

            // The release (ExZoomAndZoomBase.PanTiltMouseUpCommand): long-press state off, pan 0 and tilt 0.
            ZoomCommandModel release = ZoomCommandPostData.CreateModel(ZoomFocusProcessTypeT.ExZoomFocusPanAndTilt, false, 0, 0, new Action(() => { }));
            Assert.Equal("200", SetToCamera(ZoomCommandPostData.Get(release)));
            Assert.Equal("pan,0\r\ntilt,0\r\n", HttpHelper.HttpGet(Mac, "getdata", panTilt, null));
        }

        [Fact]
        public void DetectionPagesHoldTheirAreaWhileOpen()
        {
            // The Motion detection page opens only with the area's id (PageSwitch.IsAreaCanOpen) ...
            Tuple<string, string> open = HttpHelper.GetVmdScdAreaGUID(Mac, "VMD_AREA");
            Assert.Equal("200", open.Item1);
            Assert.Matches("^[0-9a-f]{32}$", open.Item2);

            // ... a second tool is refused while it is open (LOCK), the scene change area is apart ...
            Assert.Equal("LOCK", HttpHelper.GetVmdScdAreaGUID(Mac, "VMD_AREA").Item2);
            Assert.NotEqual("LOCK", HttpHelper.GetVmdScdAreaGUID(Mac, "SCD_AREA").Item2);

            // ... and leaving the page frees it (HttpHelper.CloseMotionDetectionArea's post).
            var stop = new Dictionary<string, string> { { "uid", open.Item2 }, { "connect", "stop" } };
            Assert.Equal("200", HttpHelper.HttpPost(Mac, "vmd_report", stop, null)[0]);
            Assert.NotEqual("LOCK", HttpHelper.GetVmdScdAreaGUID(Mac, "VMD_AREA").Item2);
        }

        [Fact]
        public void OverlayImagePageUploadsTheChosenImage()
        {
            // OverlayImageViewModel.RefreshPageDataBefore: the chosen file is posted before the page reloads.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "overlay_" + Guid.NewGuid().ToString("N") + ".bmp");
            using (var bitmap = new System.Drawing.Bitmap(8, 4))
            {
                bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            try
            {
                Assert.Equal("200", HttpHelper.CameraPostImage(path, Mac));
                Assert.Equal(System.IO.File.ReadAllBytes(path), m_Camera.OverlayImage);
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }
    }
}
