/*
 * Abstract base for a family of JPEG stream behaviors, extended here by the 4K, 5M and 6M classes,
 * which each set their own stream 2 size blocking. It fixes stream 3 resolution, ties JPEG
 * resolution to the stream, and by default caps fps at 15 or 12.5.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    public abstract class JpegStreamMgr_High_S : JpegStreamMgr_Next_S
    {
        public override bool IsJpegResolutionByStream(bool isPrivacyCardEnable)
        {
            return true;
        }

        public override bool IsStream2MaxResolutionChanged()
        {
            return true;
        }

        public override bool IsJpeg2Resolution1280()
        {
            return true;
        }

        /// <summary>
        /// Returns a new single-entry map on each call, pairing the resolution-driven auto change
        /// with the stream passed in.
        /// </summary>
        public override Dictionary<JpegStreamChangedFuncT, StreamFlagT> GetAutoChangedByResolution(StreamFlagT stream)
        {
            return new Dictionary<JpegStreamChangedFuncT, StreamFlagT>
            {
                { JpegStreamChangedFuncT.AutoChangeByStreamResolution, stream }
            };
        }

        public override H264NRFrameRateT GetMaxFpsByRules(bool isFpsEqual30)
        {
            return isFpsEqual30 ? H264NRFrameRateT.H264NRFrameRate_15 : H264NRFrameRateT.H264NRFrameRate_12point5;
        }

        public override bool IsMaxFpsRuleExists(ImageModeInfoBase imageModeInfo, StreamFlagT? streamFlag)
        {
            // The || short-circuits, so the camera model and its MAC address are looked up only
            // when the base rule finds nothing. In that case a 90 or 270 degree image rotation
            // also counts as a rule.
            return (base.IsMaxFpsRuleExists(imageModeInfo, streamFlag) || imageModeInfo.IsImageRotate90And270(CameraInfoModelMgr.Instance.GetCameraModelInfo().MacAddress));
        }

        public override bool IsStream3ResolutionFixed()
        {
            return true;
        }
    }
}
