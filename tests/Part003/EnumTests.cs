using System;
using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The option enums carry [Common.Enum(value, text id, camera types, CGI requests)]. The
    /// program reads them through CommonResource, keeping only the members of the current
    /// camera's type: a camera value becomes a member (MyExtensions.StrToEnumByCgiReq, as
    /// CameraInfo.GetCameraDataByCgiReq calls it) and a member gives back its camera value and
    /// text id (CommonResource.GetEnumAttributeByField).
    /// </summary>
    public class EnumTests
    {
        private const string Mac = CoreTablesTests.CurrentMac;

        [Fact]
        public void CameraValueTurnsIntoMemberAndBack()
        {
            CoreTablesTests.UseCurrentCamera(CameraTypeT.AI_X_Camera);

            // Camera reply "slowshutter=1_4000" -> member -> value sent back and its label id.
            Assert.Equal(SlowShutterT.SlowShutter_1_4000, "1_4000".StrToEnumByCgiReq<SlowShutterT>(Mac, CgiReqT.Slowshutter));
            EnumAttribute attr = CommonResource.GetEnumAttributeByField(SlowShutterT.SlowShutter_1_4000);
            Assert.Equal("1_4000", attr.Value);
            Assert.Equal(LanConsts.ImageQuality_Max1_4000s, attr.LanId);
            // A value the table does not hold gives no member.
            Assert.Null("1_9999".StrToEnumByCgiReq<SlowShutterT>(Mac, CgiReqT.Slowshutter));
            // The bitrate steps by 1024 kbps: "9216" lies between 8192 and 10240.
            Assert.Equal(SelH264BwcT.SelH264Bwc_9126, "9216".StrToEnumByCgiReq<SelH264BwcT>(Mac, CgiReqT.SelH264BWC));
        }

        [Fact]
        public void EveryArgumentSpellingOfTheAttributeIsRead()
        {
            CoreTablesTests.UseCurrentCamera(CameraTypeT.AI_X_Camera);
            // cgi: single request
            Assert.Equal(UserUseT.UserUse_1, "1".StrToEnumByCgiReq<UserUseT>(Mac, CgiReqT.NoRegUser));
            // value: / languagekey: / cameratype: / cgireq:
            EnumAttribute close = CommonResource.GetEnumAttributeByField(AlarmOutModeT.close);
            Assert.Equal(("close", 62799), (close.Value, close.LanId));
            Assert.Equal(AlarmOutModeT.close, "close".StrToEnumByCgiReq<AlarmOutModeT>(Mac, CgiReqT.Alarm_OutMode));
            // tStrID: / arrCameraTypes: / arrCgiReqEnums:
            Assert.Equal(ScdAreaT.middle, "middle".StrToEnumByCgiReq<ScdAreaT>(Mac, CgiReqT.ScdArea));
            Assert.Equal(63002, CommonResource.GetEnumAttributeByField(ScdAreaT.middle).LanId);
            // a text id given through a resource holder
            Assert.Equal(LanConsts.SNMP_SHA1, CommonResource.GetEnumAttributeByField(SnmpV3AuthT.sha_1).LanId);

            // positional, params CGI list
            CoreTablesTests.UseCurrentCamera(CameraTypeT.Next_Multi_Camera);
            EnumAttribute cameraNo = CommonResource.GetEnumAttributeByField(CameraNoT.CameraNo_4);
            Assert.Equal(("4", 60597), (cameraNo.Value, cameraNo.LanId));
            Assert.Contains(CgiReqT.Notice48_orgvmdcamID, cameraNo.CgiReqList);
        }

        [Fact]
        public void MembersOfOtherCameraTypesAreLeftOut()
        {
            CoreTablesTests.UseCurrentCamera(CameraTypeT.Next_Multi_Camera);
            Assert.Equal(4, CommonResource.GetEnumAttributeByType(typeof(CameraNoT)).Count);

            CoreTablesTests.UseCurrentCamera(CameraTypeT.AI_X_Camera);
            Assert.Empty(CommonResource.GetEnumAttributeByType(typeof(CameraNoT)));
            Assert.Null(CommonResource.GetEnumAttributeByField(CameraNoT.CameraNo_4));
            int slowShutters = CommonResource.GetEnumAttributeByType(typeof(SlowShutterT)).Count;
            Assert.NotEqual(0, slowShutters);

            // SlowShutterT lists every camera type but the 360-degree one.
            CoreTablesTests.UseCurrentCamera(CameraTypeT.High_S_Camera);
            Assert.Equal(slowShutters, CommonResource.GetEnumAttributeByType(typeof(SlowShutterT)).Count);
            CoreTablesTests.UseCurrentCamera(CameraTypeT.AI_360Degree_Camera);
            Assert.Empty(CommonResource.GetEnumAttributeByType(typeof(SlowShutterT)));
            Assert.Null("1_4000".StrToEnumByCgiReq<SlowShutterT>(Mac, CgiReqT.Slowshutter));
        }

        [Fact]
        public void DetectionFigureTicksAndConditionsGoOutAsCameraValues()
        {
            CoreTablesTests.UseCurrentCamera(CameraTypeT.AI_360Degree_Camera);
            // The VMD pages send a figure's human / car / bike tick as the [Enum] value of Det_FigT
            // and read it back in any case; the 360-degree VMD sends sel_condition from DetectionTypeT.
            Assert.Equal(("TRUE", "FALSE"), (true.ToDetFigStrValue(), false.ToDetFigStrValue()));
            Assert.True("true".IsStrDetFigTrue() && "FALSE".IsStrDetFigFalse());
            Assert.False("FALSE".IsStrDetFigTrue());
            Assert.Equal(("1", "2"), (CommonResource.GetDetectionType(DetectionTypeT.DetectionType1), CommonResource.GetDetectionType(DetectionTypeT.DetectionType2)));
        }

        [Fact]
        public void DecimalPlacesFollowTheCgiReqOrder()
        {
            // CommonFunc.GetDecimalMaxLength compares CgiReqT members as ranges: only the members
            // between the named bounds get decimals.
            List<CgiReqT> twoDecimals = Enum.GetValues(typeof(CgiReqT)).Cast<CgiReqT>().Where(c => CommonFunc.GetFormatStr(c) == "f2").ToList();
            Assert.Equal(new List<CgiReqT> { CgiReqT.ivmd3d_heatmap_deactivation_time, CgiReqT.ivmd3d_backup_16bit_image_mode }, twoDecimals);
            Assert.Equal("f1", CommonFunc.GetFormatStr(CgiReqT.bs_deactivation_time));
            Assert.Equal("f1", CommonFunc.GetFormatStr(CgiReqT.bs_backup_16bit_image_mode));
            Assert.Equal("G", CommonFunc.GetFormatStr(CgiReqT.bs_size));
        }
    }
}
