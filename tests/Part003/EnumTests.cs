using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The option enums carry [Common.Enum(value, text id, camera types, CGI requests)]. The
    /// program's label tables (Data/CommonResource, built with DescriptionHelper, both still out
    /// of this build) read that attribute per member, keyed by the member's int value and kept
    /// only when the member's CameraType has the connected camera's bit. Lookup() below is that
    /// same reading, so the tests run the first commit's enum tables as the program reads them.
    /// </summary>
    public class EnumTests
    {
        private static Dictionary<int, EnumAttribute> Lookup(Type enumType, CameraTypeT camera)
        {
            var dic = new Dictionary<int, EnumAttribute>();
            foreach (var field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var attr = field.GetCustomAttribute<EnumAttribute>();
                if (attr != null && attr.CameraType.HasFlag(camera))
                {
                    dic.Add(Convert.ToInt32(field.GetValue(null)), attr);
                }
            }
            return dic;
        }

        private static T MemberOfCameraValue<T>(string cameraValue, CameraTypeT camera, CgiReqT cgi)
        {
            var hit = Lookup(typeof(T), camera).Single(kv => kv.Value.Value == cameraValue && kv.Value.CgiReqList.Contains(cgi));
            return (T)Enum.ToObject(typeof(T), hit.Key);
        }

        [Fact]
        public void CameraValueTurnsIntoMemberAndBack()
        {
            // Camera reply "slowshutter=1_4000" -> member -> value sent back and its label id.
            var member = MemberOfCameraValue<SlowShutterT>("1_4000", CameraTypeT.AI_X_Camera, CgiReqT.Slowshutter);
            Assert.Equal(SlowShutterT.SlowShutter_1_4000, member);
            var attr = Lookup(typeof(SlowShutterT), CameraTypeT.AI_X_Camera)[(int)member];
            Assert.Equal("1_4000", attr.Value);
            Assert.Equal(LanConsts.ImageQuality_Max1_4000s, attr.LanId);
        }

        [Fact]
        public void EveryArgumentSpellingOfTheAttributeIsRead()
        {
            // positional, params CGI list
            var cameraNo = Lookup(typeof(CameraNoT), CameraTypeT.Next_Multi_Camera)[(int)CameraNoT.CameraNo_4];
            Assert.Equal("4", cameraNo.Value);
            Assert.Equal(60597, cameraNo.LanId);
            Assert.Contains(CgiReqT.Notice48_orgvmdcamID, cameraNo.CgiReqList);
            // cgi: single request
            Assert.Equal(UserUseT.UserUse_1, MemberOfCameraValue<UserUseT>("1", CameraTypeT.Next_S_Camera, CgiReqT.NoRegUser));
            // value: / languagekey: / cameratype: / cgireq:
            var close = Lookup(typeof(AlarmOutModeT), CameraTypeT.High_S_Camera)[(int)AlarmOutModeT.close];
            Assert.Equal(("close", 62799), (close.Value, close.LanId));
            Assert.Equal(new List<CgiReqT> { CgiReqT.Alarm_OutMode }, close.CgiReqList);
            // tStrID: / arrCameraTypes: / arrCgiReqEnums:
            Assert.Equal(ScdAreaT.middle, MemberOfCameraValue<ScdAreaT>("middle", CameraTypeT.AI_X_Camera, CgiReqT.ScdArea));
            Assert.Equal(63002, Lookup(typeof(ScdAreaT), CameraTypeT.AI_X_Camera)[(int)ScdAreaT.middle].LanId);
            // a text id given through a resource holder
            Assert.Equal(LanConsts.SNMP_SHA1, Lookup(typeof(SnmpV3AuthT), CameraTypeT.AI_X_Camera)[(int)SnmpV3AuthT.sha_1].LanId);
        }

        [Fact]
        public void MembersOfOtherCameraTypesAreLeftOut()
        {
            Assert.Equal(4, Lookup(typeof(CameraNoT), CameraTypeT.Next_Multi_Camera).Count);
            Assert.Empty(Lookup(typeof(CameraNoT), CameraTypeT.AI_X_Camera));
            // SlowShutterT lists every camera type but the 360-degree one.
            Assert.Equal(Lookup(typeof(SlowShutterT), CameraTypeT.AI_X_Camera).Count, Lookup(typeof(SlowShutterT), CameraTypeT.High_S_Camera).Count);
            Assert.Empty(Lookup(typeof(SlowShutterT), CameraTypeT.AI_360Degree_Camera));
        }

        [Fact]
        public void CgiReqOrderKeepsTheRangesTheCodeCompares()
        {
            // default(CgiReqT) means "no request" (CameraInfo, ActionScheduleAdamPageViewModel).
            Assert.Equal(CgiReqT.NULL, default(CgiReqT));
            // AI_OccupancyDetectionPageViewModel.CheckChangeValue: areas, notification, common.
            bool Between(CgiReqT c, CgiReqT a, CgiReqT b) => c >= a && c <= b;
            Assert.True(Between(CgiReqT.area4_alarm_sec, CgiReqT.area1_state, CgiReqT.det_area4));
            Assert.True(Between(CgiReqT.odpass3, CgiReqT.notify1, CgiReqT.interval4));
            Assert.True(Between(CgiReqT.count_stop_time, CgiReqT.count_stop_num_percent, CgiReqT.alarm_notification_timing));
            Assert.True(Between(CgiReqT.det_area1, CgiReqT.det_area1, CgiReqT.alarm_notification_timing));
            Assert.False(Between(CgiReqT.area1_state_360Degree, CgiReqT.det_area1, CgiReqT.alarm_notification_timing));
            // CommonFunc.GetDecimalMaxLength: only the named members get decimals.
            var twoDecimals = Enum.GetValues(typeof(CgiReqT)).Cast<CgiReqT>()
                .Where(c => Between(c, CgiReqT.ivmd3d_heatmap_deactivation_time, CgiReqT.ivmd3d_backup_16bit_image_mode)).ToList();
            Assert.Equal(new List<CgiReqT> { CgiReqT.ivmd3d_heatmap_deactivation_time, CgiReqT.ivmd3d_backup_16bit_image_mode }, twoDecimals);
            Assert.False(Between(CgiReqT.bs_size, CgiReqT.bs_reidentification_time, CgiReqT.bs_backup_16bit_image_mode));
            // AlarmProtocolNotificationPageViewModel builds Notice{n}_... names for 48 inputs.
            Assert.True(Enum.IsDefined(typeof(CgiReqT), "Notice48_addr"));
        }

        [Fact]
        public void CameraChannelsAreTheirChannelNumbers()
        {
            // CameraModel_Next_Multi parses the model's last digit; DisplayProcess and
            // MultiCameraTabControl count Ch1..Ch4 and use (int)channel - 1 as the tab index.
            Assert.True(Enum.TryParse("4", out CameraChannelNoT parsed));
            Assert.Equal(CameraChannelNoT.Ch4, parsed);
            Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { CameraChannelNoT.Ch1, CameraChannelNoT.Ch2, CameraChannelNoT.Ch3, CameraChannelNoT.Ch4 }.Cast<int>());
            Assert.Equal(CameraChannelNoT.Ch1, CameraChannelNoT.CH01);
            Assert.Equal(CameraChannelNoT.Stitch, CameraChannelNoT.ChPanorama1);
            Assert.NotEqual(CameraChannelNoT.Ch1, CameraChannelNoT.LensCamCh1);
        }
    }
}
