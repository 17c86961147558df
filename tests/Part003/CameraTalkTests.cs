/*
 * Runs HttpHelper's camera calls and the CameraInfo cache against a CameraServer on a free local
 * port that accepts admin/pass. The constructor seeds the server, starts it and points the current
 * camera record at its port through CoreTablesTests.UseCurrentCamera, and Dispose shuts it down.
 * The tests cover reading parameters into CameraInfo, writing them two ways, how passwords travel,
 * capability and value-range queries, still pictures, the app list, and 401 and 500 replies. They
 * also cover a cut-short download, ranges for a second camera, and the private certificate
 * callback, which is reached through reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CameraStandIn;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.Xml;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// 003's camera read and write path (Common/HttpHelper, Data/CameraInfo) against the camera
    /// stand-in on 127.0.0.1.
    /// </summary>
    public class CameraTalkTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own server and
        /// the constructor's seeded values.
        /// </summary>
        private readonly CameraServer m_Camera;
        /// <summary>
        /// Taken from CoreTablesTests so every call here addresses the same camera that
        /// UseCurrentCamera sets up.
        /// </summary>
        private const string Mac = CoreTablesTests.CurrentMac;

        public CameraTalkTests()
        {
            // These credentials match what the client sends;
            // WrongPasswordAndStoppedCameraReportTheirCode changes Password afterwards to force
            // 401 replies.
            m_Camera = new CameraServer(CameraServer.FreePort(), "admin", "pass");
            m_Camera.Parameters["Audio"] = "inout";
            m_Camera.Parameters["Alm_rec_time"] = "30";
            // ReadsTheAdamApplicationList relies on this app: FuncId 278 must appear in the listed
            // JSON and land in the first app slot.
            m_Camera.Applications.Add(new AdamApplication { FuncId = "278", InstallId = "1A2B", AppName = "FaceBestshot" });
            m_Camera.Start();
            // Tests that re-point the camera at another port only affect their own run, because
            // this line runs again for the next test.
            CoreTablesTests.UseCurrentCamera(CameraTypeT.AI_X_Camera, m_Camera.Port);
        }

        public void Dispose()
        {
            m_Camera.Dispose();
        }

        [Fact]
        public void ReadsAParameterSet()
        {
            // The reply array holds the error flag, a message and the status code text, so a good
            // read is false, "" and "200".
            object[] result = HttpHelper.InitCameraInfo(Mac, new List<CgiReqT> { CgiReqT.Audio, CgiReqT.Alm_rec_time });

            Assert.Equal(new object[] { false, "", "200" }, result);
            Assert.Equal("inout", CameraInfo.Instance.GetCameraDataByIndex(Mac, CgiReqT.Audio));
            Assert.Equal("30", CameraInfo.Instance.GetCameraDataByIndex(Mac, CgiReqT.Alm_rec_time));
        }

        [Fact]
        public void WritesAndReadsBack()
        {
            // The form every caller uses: no Randomnum of its own.
            string[] reply = HttpHelper.HttpPost(Mac, "setdata", new Dictionary<string, string> { { "Audio", "off" } });
            // Element 0 of the reply is the HTTP status code as text.
            Assert.Equal("200", reply[0]);
            // Reading the value back after the write shows the camera really stored it, not just
            // the local cache.
            HttpHelper.InitCameraInfo(Mac, new List<CgiReqT> { CgiReqT.Audio });
            Assert.Equal("off", CameraInfo.Instance.GetCameraDataByIndex(Mac, CgiReqT.Audio));

            // The parameter table's way: SetParam through the SetParamStr CGI.
            Assert.Equal("200", HttpHelper.SendCgiCommand(Mac, new Dictionary<object, string> { { CgiReqT.Audio, "in" } }));
            HttpHelper.InitCameraInfo(Mac, new List<CgiReqT> { CgiReqT.Audio });
            Assert.Equal("in", CameraInfo.Instance.GetCameraDataByIndex(Mac, CgiReqT.Audio));
        }

        [Fact]
        public void PasswordsGoEncrypted()
        {
            Assert.Equal("200", HttpHelper.HttpPost(Mac, "setdata", new Dictionary<string, string> { { "Inpassword", "secret" } })[0]);

            // The server keeps exactly what arrived, so this shows what went over the wire.
            string sent = m_Camera.Parameters["Inpassword"];
            Assert.NotEqual("secret", sent);
            // 64 lowercase hex characters, so the password was turned into a 256-bit value before
            // sending and never sent as typed.
            Assert.Matches("^[0-9a-f]{64}$", sent);
        }

        [Fact]
        public void ReadsCapabilityAndValueRange()
        {
            // Seeded in upper case, yet read back below under "sdcard", so the parsed keys come
            // back lowercased.
            m_Camera.Capability["SDCARD"] = "1";
            m_Camera.ValueRange["bright"] = "0-255";

            Dictionary<string, string> capability = HttpHelper.GetCameraCapability(Mac, string.Empty);
            Assert.Equal("1", capability["sdcard"]);
            // The status code is stored as an extra "responseCode" entry in the same dictionary.
            Assert.Equal("200", capability["responseCode"]);
            Assert.Equal("0-255", HttpHelper.GetValueRangeOfCGI(Mac)["bright"]);
        }

        [Fact]
        public void ReadsTheStillPictureAndResetsTheAlarm()
        {
            // Setting the alarm first lets the alarm_reset call below show that it cleared it.
            m_Camera.AlarmActive = true;
            Image image;
            KeyValuePair<bool, string> result = HttpHelper.GetStillPicture(Mac, 640, out image);
            Assert.True(result.Key);
            // The width asked for (640) is the width of the returned image.
            Assert.Equal(640, image.Width);

            Assert.Equal("200", HttpHelper.HttpPost(Mac, "alarm_reset", new Dictionary<string, string> { { "Alarm", "clear" } })[0]);
            Assert.False(m_Camera.AlarmActive);
        }

        [Fact]
        public void ReadsTheAdamApplicationList()
        {
            Tuple<string, string> list = HttpHelper.GetApplicationInfo(Mac);
            Assert.Equal("200", list.Item1);
            Assert.Contains("\"278\"", list.Item2);

            // The camera record learns its installed apps the same way, each in its app slot.
            CameraInfoModelMgr.Instance.GetCameraModelInfo().SetAIAppInfo();
            Assert.Equal(ExtAppNoT.ExtAppNo1, CameraInfoModelMgr.Instance.GetCameraModelInfo().GetExtAppIndexByFuncId(FunctionIDT.FaceBestshotApp));
        }

        [Fact]
        public void WrongPasswordAndStoppedCameraReportTheirCode()
        {
            // The client still sends "pass", so every call from here on is refused with 401.
            m_Camera.Password = "other";
            object[] result = HttpHelper.InitCameraInfo(Mac, new List<CgiReqT> { CgiReqT.Audio });
            Assert.Equal(true, result[0]);
            Assert.Equal("401", result[2]);
            Assert.Equal("401", HttpHelper.HttpPost(Mac, "setdata", new Dictionary<string, string> { { "Audio", "off" } })[0]);
            // The refused write left the seeded value in place.
            Assert.Equal("inout", m_Camera.Parameters["Audio"]);
            Image image;
            Assert.Equal("401", HttpHelper.GetStillPicture(Mac, 640, out image).Value);

            // With nothing listening, the failed connection is reported with the error flag set
            // and code "500".
            m_Camera.Stop();
            result = HttpHelper.InitCameraInfo(Mac, new List<CgiReqT> { CgiReqT.Audio });
            Assert.Equal(true, result[0]);
            Assert.Equal("500", result[2]);
        }

        [Fact]
        public void APluginDownloadCutShortIsAFailure()
        {
            // A camera that sends the first part of each reply, then resets the connection.
            var camera = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the system pick a free port, which is read back below. Stop in finally
            // makes the blocked AcceptTcpClient throw, which ends the loop.
            camera.Start();
            Task.Run(() =>
            {
                while (true)
                {
                    using (TcpClient client = camera.AcceptTcpClient())
                    {
                        client.GetStream().Read(new byte[8192], 0, 8192);
                        // The header promises 4096 bytes, but only 1024 are sent.
                        byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 4096\r\n\r\n");
                        client.GetStream().Write(head, 0, head.Length);
                        client.GetStream().Write(new byte[1024], 0, 1024);
                        // The pause lets the client read the header and part of the body before
                        // the connection drops.
                        Thread.Sleep(500);
                        // A zero linger time makes Close reset the connection instead of closing
                        // it normally.
                        client.Client.LingerState = new LingerOption(true, 0);
                        client.Client.Close();
                    }
                }
            });
            CoreTablesTests.UseCurrentCamera(CameraTypeT.AI_X_Camera, ((IPEndPoint)camera.LocalEndpoint).Port);
            // A unique temp path, so a leftover file could only come from this download.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".exe");
            try
            {
                // The last argument is the save path. A cut-short body must give "500" and must
                // leave no partial file behind.
                Assert.Equal("500", HttpHelper.HttpPost(Mac, "data_download", new Dictionary<string, string> { { "kind", "plugin" } }, null, string.Empty, path)[0]);
                Assert.False(File.Exists(path));
            }
            finally
            {
                camera.Stop();
            }
        }

        [Fact]
        public void ValueRangesAreReadForTheirOwnCamera()
        {
            // A second camera, a multi-sensor one showing channel 2, asks for that channel's ranges.
            const string other = "00-80-45-00-00-0C";
            // This handler echoes the ch query argument, so the returned value shows which channel
            // the client asked for.
            m_Camera.Handle("/cgi-bin/get_value_range", (q, r) => CameraServer.Reply(r, 200, "text/plain", "bright=ch" + q.Arg("ch")));
            // The second camera uses the same server port, but as a multi-sensor camera on channel
            // 2.
            CameraInfoModelMgr.Instance.SetCameraModelInfo(CoreTablesTests.StartUp(other, "127.0.0.1", m_Camera.Port, CameraTypeT.Next_Multi_Camera, CameraChannelNoT.Ch2), new GarsaVikSettingData());
            try
            {
                CameraPictureAdjustValueRange.Instance.SetPictureAdjustValueRange(other);
                Assert.Equal("ch2", CameraPictureAdjustValueRange.Instance.GetPictureAdjustValueRangeOfCGI(other, "bright"));
            }
            finally
            {
                ((Dictionary<string, CameraInfoModel>)typeof(CameraInfoModelMgr).GetField("cameraModelByMac", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(CameraInfoModelMgr.Instance)).Remove(other);
            }
        }

        [Fact]
        public void AnUntrustedCertificateIsRefusedWhenAlsoExpired()
        {
            // A self-signed certificate (CN=camera) valid only through 2020.
            var certificate = new X509Certificate2(Convert.FromBase64String(
                "MIIBlTCB/6ADAgECAgEBMA0GCSqGSIb3DQEBCwUAMBExDzANBgNVBAMMBmNhbWVyYTAeFw0yMDAxMDEwMDAwMDBaFw0yMTAxMDEwMDAwMDBaMBExDzANBgNVBAMMBmNhbWVyYTCBnzANBgkqhkiG9w0BAQEFAAOBjQAwgYkCgYEArm1AouEzXXViBSzbnvNZlqgmHCS58JiaWeN0TbP0aK8VT7fVHzByeM2OB8SJGUnSRZsoJwFjh7T5kBDNWbf3vcObepv4vohbC2IrFKpzjN1UX1szOEog01iUC+kntWNMJ6vLD/EzkUJzaavtwiwnrsm2oqJuF+vTEknAW3hq0VECAwEAATANBgkqhkiG9w0BAQsFAAOBgQADmmn49zBIz0/Ny5kNa0xoygDmMUw+Fgte4wW3bzPOtdpKGNtQND7eawmejktM+I1xry7/I0aIUjQzj0BFb6j5UXx7WyxZX4xf+qiF7mruOjBWHambF69OD4/2WJwMlbtDSNFZvFhTEYC8jCBAR85UHHsS6simk8ApH0MdgvFRlw=="));
            // Revocation checking is off so that building the chain needs no network access. The
            // built chain is passed to the callback as-is.
            var chain = new X509Chain();
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            chain.Build(certificate);
            // The callback is private and static, so it is called through reflection.
            MethodInfo check = typeof(HttpHelper).GetMethod("OnRemoteCertificateValidationCallback", BindingFlags.NonPublic | BindingFlags.Static);

            // Certificate checks on, the time check off.
            HttpHelper.SetCertValidOption(true, false);
            try
            {
                // Even with the time check off, the callback returns false for this self-signed
                // certificate when chain errors are reported.
                Assert.False((bool)check.Invoke(null, new object[] { WebRequest.Create("https://127.0.0.1/"), certificate, chain, SslPolicyErrors.RemoteCertificateChainErrors }));
            }
            finally
            {
                // Sets both options back to off, because the setting is static and would otherwise
                // carry into other tests that use HttpHelper.
                HttpHelper.SetCertValidOption(false, false);
            }
        }
    }
}
