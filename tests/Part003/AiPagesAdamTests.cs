using System;
using System.Collections.Generic;
using CameraStandIn;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The AI pages' read and write through adam.cgi against the camera stand-in's extension
    /// application on 127.0.0.1: HttpHelper.GetApplicationData and IsInitJson, the two calls of
    /// PageSwitch.IsGetApplicationPreference that every AI page reads with (PageSwitch itself
    /// holds a WPF Window and does not load under Mono), and a write of the VMD area page read back
    /// through CameraInfo under the requests' CGI names.
    /// </summary>
    public class AiPagesAdamTests : IDisposable
    {
        private readonly CameraServer m_Camera;
        private readonly AdamApplication m_App;
        private const string Mac = CoreTablesTests.CurrentMac;

        public AiPagesAdamTests()
        {
            m_Camera = new CameraServer(CameraServer.FreePort(), "admin", "pass");
            m_App = new AdamApplication { FuncId = "1", InstallId = "7F01", AppName = "iVmdApp" };
            m_App.SetPreference("C1_DetFig_Human", "1");
            m_App.SetPreference("C1_area1", "0");
            m_Camera.Applications.Add(m_App);
            m_Camera.Start();
            CoreTablesTests.UseCurrentCamera(CameraTypeT.AI_X_Camera, m_Camera.Port);
        }

        public void Dispose()
        {
            m_Camera.Dispose();
        }

        private Dictionary<string, AI_VMDAreaJsonData> Read(string installId, out bool ok, out string code)
        {
            var prefs = new Dictionary<string, AI_VMDAreaJsonData>();
            Tuple<string, string> ret = HttpHelper.GetApplicationData(Mac, installId);
            code = ret.Item1;
            ok = HttpHelper.IsResponseCode(code) && !string.IsNullOrEmpty(ret.Item2);
            if (ok)
            {
                HttpHelper.IsInitJson(ret.Item2, Mac, ref prefs);
            }
            return prefs;
        }

        [Fact]
        public void PagesReadTheApplicationPreferences()
        {
            var prefs = Read("7F01", out bool ok, out string code);

            Assert.True(ok);
            Assert.Equal("200", code);
            Assert.Equal("1", prefs["C1_DetFig_Human"].value);
            Assert.Equal("0", prefs["C1_area1"].value);
        }

        [Fact]
        public void TheVmdAreaPageReadsBackTheConditionItWrote()
        {
            // Area 1 of both detection conditions holds mode 4 (intrusion).
            m_App.SetPreference("c1_det_fig1_mode", "4");
            m_App.SetPreference("c2_det_fig1_mode", "4");

            // What AI_VMDAreaPageViewModel.DeleteInfoSetClick sends to clear area 1 of the second
            // condition: mode 1 again; and a human tick as the page's SetData writes TRUE: 1.
            string[] reply = HttpHelper.HttpPost(Mac, "adam.cgi", new Dictionary<string, string>
            {
                { "methodName", "sendDataToAdamApplication" },
                { "installId", "7F01" },
                { "s_appDataType", "259" },
                { "s_appData", HttpHelper.IsToBase64("{{sel_condition:2},{det_fig1:},{det_fig1_mode:1},{det_fig1_direction:l},{det_fig1_human:1}}") },
            });
            Assert.Equal("200", reply[0]);

            // The page's read: the preferences into the camera data, each request by its CGI name.
            CameraInfo.Instance.ExpandInitCameraData(Mac, Read("7F01", out _, out _));
            Assert.Equal("1", CameraInfo.Instance.GetCameraDataByIndex(Mac, CgiReqT.adam_cgi_Det_fig1_mode));
            Assert.Equal("4", CameraInfo.Instance.GetCameraDataByIndex(Mac, CgiReqT.Det_fig1_mode));
            Assert.True(CameraInfo.Instance.GetCameraDataByIndex(Mac, CgiReqT.adam_cgi_Det_fig1_human).IsStrDetFigTrue());
        }

        [Fact]
        public void AnAreaStateKeptAsTrueIsReadAsOn()
        {
            // CameraInfo.GetCgiValue turns the application's state flags into the camera's 1 / 0.
            m_App.SetPreference("area1_state_360Degree", "true");
            m_App.SetPreference("area2_state_360Degree", "false");

            CameraInfo.Instance.ExpandInitCameraData(Mac, Read("7F01", out _, out _));
            Assert.Equal("1", CameraInfo.Instance.GetCameraDataByIndex(Mac, CgiReqT.area1_state_360Degree));
            Assert.Equal("0", CameraInfo.Instance.GetCameraDataByIndex(Mac, CgiReqT.area2_state_360Degree));
        }

        [Fact]
        public void AnUnknownApplicationIsRefusedAndLeavesNoData()
        {
            var prefs = Read("0000", out bool ok, out string code);

            // The camera answers 404, and PostDataForJson reports it.
            Assert.False(ok);
            Assert.Equal("404", code);
            Assert.Empty(prefs);
        }

        [Fact]
        public void TheHeatmapWindowWritesTheReportCsvAndItsPicture()
        {
            // What AI_HeatmapConfirmWindowViewModel.GetCSVAndJPGInfo sends: the "map" appMethod.
            m_Camera.HeatmapStart = new DateTime(2024, 1, 1, 0, 0, 0);
            m_Camera.HeatmapEnd = new DateTime(2024, 1, 1, 1, 0, 0);
            m_Camera.HeatmapUtcOffset = TimeSpan.FromHours(9);
            m_Camera.HeatmapCounts.Add(new[] { 1, 2, 3 });
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "heatmap-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            try
            {
                string jpg = System.IO.Path.Combine(dir, "hm.jpg");
                string[] ret = HttpHelper.HttpPostHeatmapCsvAndImage(Mac, "adam.cgi", new Dictionary<string, string>
                {
                    { "methodName", "sendDataToAdamApplication" },
                    { "installId", "7F01" },
                    { "s_appData", HttpHelper.IsToBase64("{{appMethod:map}" + "}") },
                }, System.IO.Path.Combine(dir, "hm_{0}_{1}.csv"), jpg, false);

                Assert.Equal("200", ret[0]);
                Assert.Equal("2024/01/01 09:00 - 2024/01/01 10:00", ret[2]);
                Assert.Equal(System.IO.Path.Combine(dir, "hm_202401010900_202401011000.csv"), ret[3]);
                Assert.Equal("1,2,3", System.IO.File.ReadAllLines(ret[3])[1]);
                byte[] picture = System.IO.File.ReadAllBytes(jpg);
                Assert.True(picture.Length > 4 && picture[0] == 0xFF && picture[1] == 0xD8 && picture[picture.Length - 2] == 0xFF && picture[picture.Length - 1] == 0xD9);
            }
            finally
            {
                System.IO.Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TheVmdAreaReadOfARefusedApplicationReports404()
        {
            // What AI_VMDAreaPageViewModel.InitCameraData reads with (GetDataForJson, a GET).
            Tuple<string, string> ret = HttpHelper.GetDataForJson(Mac, "adam.cgi", new Dictionary<string, string>
            {
                { "methodName", "getApplicationPreference" },
                { "installId", "0000" },
            }, "preference");

            Assert.Equal("404", ret.Item1);
            Assert.Equal(string.Empty, ret.Item2);
        }

        [Fact]
        public void PreferenceJsonRules()
        {
            var dic = new Dictionary<string, AI_VMDAreaJsonData>();

            // A repeated prefName stops the read there; the entries before it stay.
            HttpHelper.IsInitJson("[{\"prefName\":\"a\",\"value\":\"1\"},{\"prefName\":\"a\",\"value\":\"2\"},{\"prefName\":\"b\",\"value\":\"3\"}]", Mac, ref dic);
            Assert.Equal("1", Assert.Single(dic).Value.value);

            // Text that is not JSON clears what was there.
            HttpHelper.IsInitJson("not json", Mac, ref dic);
            Assert.Empty(dic);
        }
    }

    /// <summary>
    /// The heat-map report the heat-map window reads: a "--myboundary" multipart answer whose
    /// first part is the CSV (its first line holds the period and the time offset) and whose
    /// second part is the background JPEG (CommonFunc.WriteCsv, used by
    /// HttpHelper.HttpPostHeatmapCsvAndImage).
    /// </summary>
    public class HeatmapReportTests
    {
        [Fact]
        public void AnAnswerWithoutTheBoundaryIsRefused()
        {
            string path = "unused_{0}_{1}.csv", period = string.Empty, key = string.Empty;
            int index = 0;

            Assert.Equal(-1, CommonFunc.WriteCsv(System.Text.Encoding.UTF8.GetBytes("{\"error\":1}\r\n"), ref path, ref period, ref index, ref key, false));
            Assert.Equal("unused_{0}_{1}.csv", path);
        }

        [Fact]
        public void ThePeriodIsReadInTheGregorianCalendarWhateverTheUserCulture()
        {
            string csv = "20240101,1000,20240101,1100,xxxxxx+09:00";
            string body = "--myboundary\r\nContent-Length: " + csv.Length + "\r\n\r\n" + csv + "\r\n";
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "heatmap_" + Guid.NewGuid().ToString("N") + "_{0}_{1}.csv");
            string period = string.Empty, key = string.Empty;
            int index = 0;
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("th-TH");
            try
            {
                Assert.Equal(0, CommonFunc.WriteCsv(System.Text.Encoding.UTF8.GetBytes(body), ref path, ref period, ref index, ref key, true));
                Assert.Equal("2024/01/01 19:00 - 2024/01/01 20:00", period);
                Assert.EndsWith("_202401011900_202401012000.csv", path);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                System.IO.File.Delete(path);
            }
        }
    }
}
