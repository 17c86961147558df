/*
 * Supplies the JPEG stream rules for one behavior that limits resolutions and frame rates.
 * GetJpegStreamFps reads the selected stream 2 and stream 4 sizes from the combo boxes. It passes
 * them to GetMaxFpsByRules to get an optional frame-rate cap, then hands that cap to the shared
 * ImageModeInfoMgrBase instance to build the fps choices. GetInValidH264SizeForStream2ByStream1
 * separately works out which stream 2 size to block from the first combo box's selection.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    public class JpegStreamMgr_AI_X_5M : JpegStreamMgr_AI_X, IJpegStreamMgr
    {
        public override bool IsStream3ResolutionFixed()
        {
            return true;
        }

        public override bool IsStream2MaxResolutionChanged()
        {
            return true;
        }

        /// <summary>
        /// Only element 0 is read, so a non-null list must hold at least one entry. A selected key
        /// of 7 blocks 3072x1728 for stream 2, and any other selected key blocks 2560x1440. A null
        /// list or no selection blocks nothing.
        /// </summary>
        public override List<H264SizeT> GetInValidH264SizeForStream2ByStream1(List<ComboBoxElement> h264SizeComboBoxElementList)
        {
            if (h264SizeComboBoxElementList != null)
            {
                ComboBoxElement elem = h264SizeComboBoxElementList[0];
                if (elem.SelectedItem != null && elem.SelectedItem is KeyValuePair<int, string>)
                {
                    if (elem.SelectedItem.Value.Key == 7)
                    {
                        return new List<H264SizeT> { H264SizeT.H264Size_3072x1728};
                    }
                    else
                    {
                        return new List<H264SizeT> { H264SizeT.H264Size_2560x1440};
                    }
                }
            }
            return new List<H264SizeT>();
        }

        public override Dictionary<int, EnumAttribute> GetJpegStreamFps(ImageModeInfoBase info, StreamFlagT streamFlag, EncodeTypeT selectedEncodeType, ComboBoxElement h264ComboBoxElement, ComboBoxElement h264NRFrameRateComboBoxElement, List<ComboBoxElement> h264SizeComboBoxElementList)
        {
            H264SizeT? stream2Size = null;
            H264SizeT? stream4Size = null;
            if (h264SizeComboBoxElementList != null)
            {
                // Both sizes stay null when the list is null, which makes GetMaxFpsByRules return
                // null.
                stream2Size = GetSelectItemByCgiReq<H264SizeT>(h264SizeComboBoxElementList, CgiReqT.H264SIZE_2);
                stream4Size = GetSelectItemByCgiReq<H264SizeT>(h264SizeComboBoxElementList, CgiReqT.H264SIZE_4);
            }
            return ImageModeInfoMgrBase.Instance.GetFrameRateByFps(info, streamFlag, selectedEncodeType, GetMaxFpsByRules(info, streamFlag, stream2Size, stream4Size));
        }

        public override double? GetMaxFpsByRules(ImageModeInfoBase imageModeInfo, StreamFlagT? streamFlag = null, H264SizeT? stream2Size = null, H264SizeT? stream4Size = null, EnableT? h264 = null, H264NRFrameRateT? h264NRFrameRate = null)
        {
            // Lifted comparisons against a null streamFlag or null sizes are false, so missing
            // inputs fall through to null. Example: a stream flag between 1 and Stream4 with
            // stream 2 at 2560x1440 returns Get15FpsOr12Point5FpsByFps of the image fps.
            if (1 <= (int?)streamFlag
                && streamFlag <= StreamFlagT.Stream4
                && (stream2Size == H264SizeT.H264Size_2560x1440 || stream2Size == H264SizeT.H264Size_3072x1728
                || stream4Size == H264SizeT.H264Size_1280x720))
            {
                return Get15FpsOr12Point5FpsByFps(imageModeInfo.ImageFps);
            }
            return null;
        }

        public override bool IsJpeg2Resolution1280()
        {
            return true;
        }
    }
}
