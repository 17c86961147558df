using System;
using System.Collections.Generic;
using CameraStandIn;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel;
using Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The AI pages' read and write through adam.cgi (PageSwitch.IsGetApplicationPreference, the
    /// read of every AI page; sendDataToAdamApplication with the page's appMethod text, the write)
    /// against the camera stand-in's extension application on 127.0.0.1.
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
            code = string.Empty;
            ok = PageSwitch.IsGetApplicationPreference(Mac, FunctionIDT.AiVmdApp, installId, out Dictionary<string, AI_VMDAreaJsonData> prefs, ref code);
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
        public void AFigureSentWithPostIsReadBack()
        {
            string appData = PageSwitch.GetDescriptionByInfo(ExpandAppMethodType.AppMethodPost, typeof(ExpandAppMethodType)) + ",{C1_area1:2100200300400}}";
            string[] reply = HttpHelper.HttpPost(Mac, "adam.cgi", new Dictionary<string, string>
            {
                { "methodName", "sendDataToAdamApplication" },
                { "installId", "7F01" },
                { "s_appData", HttpHelper.IsToBase64(appData) },
            });

            Assert.Equal("200", reply[0]);
            Assert.Equal("2100200300400", Read("7F01", out _, out _)["C1_area1"].value);
        }

        [Fact]
        public void AnUnknownApplicationIsRefusedAndLeavesNoData()
        {
            var prefs = Read("0000", out bool ok, out string code);

            Assert.False(ok);
            Assert.Equal("404", code);
            Assert.Empty(prefs);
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
}
