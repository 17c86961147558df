/*
 * Works on process-wide state. The search table is built from the static ElementsManage.Pages
 * list, and the test forces a rebuild by nulling its private cache. The WSUsernameToken header's
 * Created text is parsed with the invariant culture while the thread runs under a non-Gregorian
 * default culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using CustomChannel.WS_Security;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The main window's search table and the WS-Security time of its ONVIF live view and PTZ.
    /// </summary>
    public class MainWindowTests
    {
        private static void RebuildSearchTable()
        {
            // The test clears the private static list by reflection and expects the next
            // ElementsModelList read to rebuild it from the current Pages.
            typeof(ElementsMgr).GetField("m_ElementsModelList", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        [Fact]
        public void APagesRequestIsSearchableUnderThatPage()
        {
            CoreTablesTests.UseCurrentCamera(CameraTypeT.AI_X_Camera);
            // The setting pages are WPF pages, whose types do not load under Mono; a type of this
            // assembly takes the page's place.
            Type page = typeof(MainWindowTests);
            // Registers a page type with its menu text id and the one request it holds.
            ElementsManage.Pages.Add((page, LanConsts.Con2_Basic, new List<CgiReqT> { CgiReqT.CAMTITLE }));
            RebuildSearchTable();
            try
            {
                ElementsModel found = ElementsMgr.ElementsModelList.Single(e => e.CgiReq == CgiReqT.CAMTITLE);
                Assert.True(found.MenuSearch);
                Assert.Equal(page, found.XamlName);
                Assert.Equal(LanConsts.Con2_Basic, found.ViewTxtId);
            }
            finally
            {
                // Pages is shared by every test, so it is emptied and the table rebuilt even when
                // an assertion above fails.
                ElementsManage.Pages.Clear();
                RebuildSearchTable();
            }
        }

        [Fact]
        public void UsernameTokenCreatedIsAGregorianTimeUnderAThaiCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // th-TH uses the Thai Buddhist calendar by default, so a culture-dependent format
            // would put the year 543 ahead. The exact invariant parse and the one-minute window
            // below would then fail.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");
            try
            {
                XNamespace wsu = WSUsernameToken.WsuNamespace;
                string created = new WSUsernameToken("admin", "pass").CreateSecurityHeader().Descendants(wsu + "Created").Single().Value;
                DateTime time = DateTime.ParseExact(created, "yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
                Assert.True(Math.Abs((DateTime.UtcNow - time).TotalMinutes) < 1, created);
            }
            finally
            {
                // The thread's culture is put back so later tests on this thread keep their own.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
