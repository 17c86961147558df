using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The per-model CGI parameter tables (CgiParamModelCtrl_*, one builder): the member name is
    /// the parameter, setdata writes it, and the enum attributes decide the values and the models.
    /// </summary>
    public class CgiParamTableTests
    {
        [Fact]
        public void EachModelGetsTheRequestsAndValuesItsEnumsAllow()
        {
            var aiX = new CgiParamModelCtrl_AI_X().GetCgiParamModelDic();
            var ai360 = new CgiParamModelCtrl_AI_360Degree().GetCgiParamModelDic();

            CgiParamModel audio = aiX[CgiReqT.Audio];
            Assert.Equal("Audio", audio.GetParam);
            Assert.Equal("Audio", audio.SetParam);
            Assert.Equal("setdata", audio.SetParamStr);
            Assert.Equal(new[] { "off", "in", "out", "inout", "inout_full" }, audio.CapabilityParam);
            Assert.Equal(CameraTypeT.AI_X_Camera, audio.CameraType);

            // A request no enum lists is there for every model, with any value allowed.
            Assert.Null(aiX[CgiReqT.Inuser_name].CapabilityParam);
            Assert.True(ai360.ContainsKey(CgiReqT.Inuser_name));

            // Enums that list a request for some models only keep it from the others.
            Assert.False(aiX.ContainsKey(CgiReqT.IMAGEFPS));
            Assert.Contains("30", ai360[CgiReqT.IMAGEFPS].CapabilityParam);
            Assert.False(ai360.ContainsKey(CgiReqT.Timezone));
            Assert.Contains(CgiReqT.Timezone, CgiParamMgr.V2_3NotSupportCgiList);
            Assert.DoesNotContain(CgiReqT.IMAGEFPS, CgiParamMgr.V2_3NotSupportCgiList);

            // Shared requests offer each model its own values.
            Assert.Contains("3840", aiX[CgiReqT.H264SIZE].CapabilityParam);
            Assert.DoesNotContain("2992", aiX[CgiReqT.H264SIZE].CapabilityParam);
            Assert.Contains("2992", ai360[CgiReqT.H264SIZE].CapabilityParam);
        }

        [Fact]
        public void OnlyTheSmtpPasswordTakesTheLongerLength()
        {
            var table = new CgiParamModelCtrl_Next_S().GetCgiParamModelDic();

            CgiParamModel password = table[CgiReqT.Inpassword];
            int? before = password.MaxLength;
            password.Copy().ChangeLengthForSmtpPassword(128);
            Assert.Equal(before, password.MaxLength);
            Assert.Equal(128, password.InputLimitModel.MaxLength);

            CgiParamModel user = table[CgiReqT.Inuser_name];
            user.ChangeLengthForSmtpPassword(128);
            Assert.Equal(before, user.MaxLength);
        }
    }
}
