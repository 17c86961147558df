using Lorvolin.Bus.AdminConsole.RenneVel.Behavior;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Xunit;

namespace Tests.Part003
{
    public class JpegStreamMgrTests
    {
        [Fact]
        public void StreamRulesFollowTheCameraFamily()
        {
            var nextS = new JpegStreamMgr_Next_S();
            var nextMulti = new JpegStreamMgr_Next_Multi();
            var highS5M = new JpegStreamMgr_High_S_5M();
            var highS4K = new JpegStreamMgr_High_S_4K();

            // A multi-sensor camera has streams 1 and 2 only.
            Assert.True(nextMulti.IsStreamExists(StreamFlagT.Stream2));
            Assert.False(nextMulti.IsStreamExists(StreamFlagT.Stream3));
            Assert.False(nextMulti.IsStreamExists(StreamFlagT.Stream4));
            Assert.True(nextS.IsStreamExists(StreamFlagT.Stream4));

            // JPEG size under DDNS.
            Assert.Equal(H264SizeT.H264Size_640x360, nextMulti.GetJpegH264SizeByDDNS());
            Assert.Equal(H264SizeT.H264Size_320x180, nextS.GetJpegH264SizeByDDNS());

            // Frame-rate caps on a 30 fps / 25 fps base.
            Assert.Equal(H264NRFrameRateT.H264NRFrameRate_10, nextS.GetMaxFpsByRules(true));
            Assert.Equal(H264NRFrameRateT.H264NRFrameRate_8point3, nextS.GetMaxFpsByRules(false));
            Assert.Equal(H264NRFrameRateT.H264NRFrameRate_15, highS4K.GetMaxFpsByRules(true));
            Assert.Equal(H264NRFrameRateT.H264NRFrameRate_25, highS5M.GetMaxFpsByRules(false));

            // Image rotation touches Smart Coding and VIQS only on the multi-sensor camera.
            Assert.True(nextMulti.IsSmartCodingChangedForImageRotate());
            Assert.False(nextS.IsSmartCodingChangedForImageRotate());
            Assert.True(highS4K.IsStream3ResolutionFixed());
        }
    }
}
