/*
 * Supplies the permissive form of the JPEG stream rules. No stream 2 size is blocked, stream 3
 * resolution is not fixed, the stream 2 maximum resolution does not change, and no fps cap is
 * derived. GetJpegStreamFps still goes through the shared ImageModeInfoMgrBase instance, which
 * builds the fps list from the image mode, stream flag and encode type with a null cap.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    public class JpegStreamMgr_AI_X_FullHD : JpegStreamMgr_AI_X, IJpegStreamMgr
    {
        public override bool IsStream2MaxResolutionChanged()
        {
            return false;
        }
        public override List<H264SizeT> GetInValidH264SizeForStream2ByStream1(List<ComboBoxElement> h264SizeComboBoxElementList)
        {
            return new List<H264SizeT>();
        }

        public override bool IsStream3ResolutionFixed()
        {
            return false;
        }

        public override bool IsJpeg2Resolution1280()
        {
            return false;
        }

        public override Dictionary<int, EnumAttribute> GetJpegStreamFps(ImageModeInfoBase info, StreamFlagT streamFlag, EncodeTypeT selectedEncodeType, ComboBoxElement h264ComboBoxElement, ComboBoxElement h264NRFrameRateComboBoxElement, List<ComboBoxElement> h264SizeComboBoxElementList)
        {
            // GetMaxFpsByRules here ignores its arguments and returns null, so passing null for
            // the image mode causes no dereference, and the cap is always null.
            return ImageModeInfoMgrBase.Instance.GetFrameRateByFps(info, streamFlag, selectedEncodeType, GetMaxFpsByRules(null));
        }

        public override double? GetMaxFpsByRules(ImageModeInfoBase imageModeInfo, StreamFlagT? streamFlag = null, H264SizeT? stream2Size = null, H264SizeT? stream4Size = null, EnableT? h264 = null, H264NRFrameRateT? h264NRFrameRate = null)
        {
            return null;
        }
    }
}
