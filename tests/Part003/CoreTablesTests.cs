using System.Reflection;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.Xml;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The camera records (CameraInfoModelMgr) and the per-model CGI parameter tables behind
    /// CgiParamMgr.
    /// </summary>
    public class CoreTablesTests
    {
        // The tool's first camera: the record that GetCameraModelInfo() gives and that CgiParamMgr
        // builds its table for.
        internal const string CurrentMac = "00-80-45-00-00-01";

        internal static GarsaVikConfigurationToolStartUpClass StartUp(string mac, string ip, int port, CameraTypeT type, CameraChannelNoT channel = CameraChannelNoT.Undefined)
        {
            return new GarsaVikConfigurationToolStartUpClass
            {
                No = 1,
                IpAddress = ip,
                HttpPort = port,
                UserName = "admin",
                Password = "pass",
                MacAddress = mac,
                CameraType = (int)type,
                CameraModel = "AB-X1234LT",
                CameraChannelNo = (int)channel,
                OptionDataClass = new OptionDataClass { PingCheck = false },
            };
        }

        /// <summary>
        /// Makes the tool's current camera one of this kind and lets CgiParamMgr and CommonResource
        /// build their tables again, as a new start of the tool would.
        /// </summary>
        internal static void UseCurrentCamera(CameraTypeT type, int port = 1, CameraChannelNoT channel = CameraChannelNoT.Undefined)
        {
            CameraInfoModelMgr.Instance.SetCameraModelInfo(StartUp(CurrentMac, "127.0.0.1", port, type, channel), new GarsaVikSettingData());
            typeof(CgiParamMgr).GetField("m_CgiParamModelDic", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            foreach (string table in new[] { "enumAttributeDic", "cgiReqEnumSource", "cgiReqEnumType", "updateResultLabelDic" })
            {
                typeof(CommonResource).GetField(table, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }
        }

        [Fact]
        public void CgiParamMgrServesTheCurrentModelsTable()
        {
            UseCurrentCamera(CameraTypeT.AI_X_Camera);

            CgiParamModel audio = CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Audio);
            Assert.Equal("Audio", audio.GetParam);
            Assert.Equal("Audio", audio.SetParam);
            Assert.Equal("setdata", audio.SetParamStr);
            Assert.Equal(new[] { "off", "in", "out", "inout", "inout_full" }, audio.CapabilityParam);
            Assert.Same(audio, CgiParamMgr.GetCgiParamModelBySetParam("Audio"));
            Assert.True(CgiParamMgr.IsParamStringSupport("Audio"));

            // IMAGEFPS is listed by the enums for the 360-degree camera only.
            Assert.False(CgiParamMgr.IsCgiSupport(CgiReqT.IMAGEFPS));
            Assert.Null(CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.IMAGEFPS));
            Assert.Null(CgiParamMgr.GetInputLimitModelByIndex(CgiReqT.IMAGEFPS));
            Assert.False(CgiParamMgr.IsParamStringSupport("IMAGEFPS"));
            // A request no enum lists is there for every model, with any value allowed.
            Assert.Null(CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.Inuser_name).CapabilityParam);
            Assert.Contains("3840", CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.H264SIZE).CapabilityParam);
            Assert.DoesNotContain("2992", CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.H264SIZE).CapabilityParam);

            UseCurrentCamera(CameraTypeT.AI_360Degree_Camera);

            Assert.True(CgiParamMgr.IsCgiSupport(CgiReqT.IMAGEFPS));
            Assert.Equal(CameraTypeT.AI_360Degree_Camera, CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.IMAGEFPS).CameraType);
            Assert.Contains("30", CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.IMAGEFPS).CapabilityParam);
            Assert.True(CgiParamMgr.IsCgiSupport(CgiReqT.Inuser_name));
            // Shared requests offer each model its own values.
            Assert.Contains("2992", CgiParamMgr.GetCgiParamModelByIndex(CgiReqT.H264SIZE).CapabilityParam);
            // The 360-degree model has no time zone; V2_3NotSupportCgiList names what its table leaves out.
            Assert.False(CgiParamMgr.IsCgiSupport(CgiReqT.Timezone));
            Assert.Contains(CgiReqT.Timezone, CgiParamMgr.V2_3NotSupportCgiList);
            Assert.DoesNotContain(CgiReqT.IMAGEFPS, CgiParamMgr.V2_3NotSupportCgiList);
        }

        [Fact]
        public void SummerTimeHoursGoWhereTheirMonthGoes()
        {
            // The Date page sends once every request of its table is in; the month's element hands
            // in the hour, so a model without the months (no summer time) has no hours to wait for.
            foreach (CameraTypeT type in new[] { CameraTypeT.AI_360Degree_Camera, CameraTypeT.IPROmini_AI_Camera })
            {
                UseCurrentCamera(type);
                Assert.False(CgiParamMgr.IsCgiSupport(CgiReqT.Start_month));
                Assert.False(CgiParamMgr.IsCgiSupport(CgiReqT.Start_hour));
                Assert.False(CgiParamMgr.IsCgiSupport(CgiReqT.End_hour));
            }
            UseCurrentCamera(CameraTypeT.AI_X_Camera);
            Assert.True(CgiParamMgr.IsCgiSupport(CgiReqT.Start_hour));
            Assert.True(CgiParamMgr.IsCgiSupport(CgiReqT.End_hour));
        }

        [Fact]
        public void MultiChannelRequestsMapByTheirChannel()
        {
            UseCurrentCamera(CameraTypeT.Next_Multi_Camera, channel: CameraChannelNoT.Ch3);
            foreach (FieldInfo field in typeof(CgiChannelMgr).GetFields(BindingFlags.NonPublic | BindingFlags.Static))
            {
                if (field.Name.StartsWith("s_"))
                {
                    field.SetValue(null, null);
                }
            }

            Assert.Equal(CgiReqT.Alc_elc_CH3, CgiChannelMgr.GetCgiReqByChannel1(CgiReqT.Alc_elc));
            Assert.Equal(CgiReqT.Alc_elc_CH2, CgiChannelMgr.GetCgiReqByChannel1(CgiReqT.Alc_elc, CameraChannelNoT.Ch2));
            Assert.Equal(CgiReqT.Audio, CgiChannelMgr.GetCgiReqByChannel1(CgiReqT.Audio));
            Assert.Equal(CgiReqT.Alc_elc, CgiChannelMgr.GetCgiReq1ByChannelN(CgiReqT.Alc_elc_CH4));
            Assert.Equal(CameraChannelNoT.Ch4, CgiChannelMgr.GetChannelNoByCgiReq(CgiReqT.Alc_elc_CH4));
            Assert.Equal("Alc_elc_CH3", CgiChannelMgr.GetChannelNGetParamByChannel1("Alc_elc"));
            Assert.Equal("Alc_elc", CgiChannelMgr.GetChannel1GetParamByChannelN("Alc_elc_CH2"));
        }

        [Fact]
        public void CameraModelAnswersFromItsModelCode()
        {
            // Standard "S1571": form 1 (box), resolution 7; suffix L (IR LED) and V (zoom/focus).
            CameraModel high = CameraModel_Factory.Create(CameraTypeT.High_S_Camera, "AB-S1571LV");
            Assert.True(high.IsBox());
            Assert.True(high.IsIRLedExists());
            Assert.Equal(ZoomTypeT.ZoomFocusAdjust, high.GetZoomType());
            Assert.False(high.IsAudioMonitorExists());
            // A multi camera's channel count is the last digit of Standard.
            Assert.Equal(CameraChannelNoT.Ch3, CameraModel_Factory.Create(CameraTypeT.Next_Multi_Camera, "AB-X8573-N").GetCameraChannelNo());
        }

        [Fact]
        public void CameraInfoModelMgrKeepsOneRecordPerMac()
        {
            var mgr = new CameraInfoModelMgr();
            mgr.SetCameraModelInfo(StartUp("00-80-45-00-00-0A", "127.0.0.1", 1, CameraTypeT.Next_S_Camera), new GarsaVikSettingData());
            mgr.SetCameraModelInfo(StartUp("00-80-45-00-00-0B", "127.0.0.2", 2, CameraTypeT.High_S_Camera), new GarsaVikSettingData());

            CameraInfoModel a = mgr.GetCameraModelInfoByMac("00-80-45-00-00-0A");
            CameraInfoModel b = mgr.GetCameraModelInfoByMac("00-80-45-00-00-0B");
            Assert.Equal("127.0.0.1", a.IpAddress);
            Assert.Equal(CameraTypeT.Next_S_Camera, a.CameraType);
            Assert.Equal("http://", a.NetworkTP);
            Assert.Equal(2, b.HttpPort);
            Assert.Equal(CameraTypeT.High_S_Camera, b.CameraType);
            Assert.Same(a, mgr.GetCameraModelInfo());

            // The same MAC again replaces the record; an unknown or null MAC finds none.
            mgr.SetCameraModelInfo(StartUp("00-80-45-00-00-0A", "127.0.0.3", 3, CameraTypeT.Next_S_Camera), new GarsaVikSettingData());
            Assert.Equal("127.0.0.3", mgr.GetCameraModelInfoByMac("00-80-45-00-00-0A").IpAddress);
            Assert.Null(mgr.GetCameraModelInfoByMac("00-80-45-00-00-0C"));
            Assert.Null(mgr.GetCameraModelInfoByMac(null));
        }
    }
}
