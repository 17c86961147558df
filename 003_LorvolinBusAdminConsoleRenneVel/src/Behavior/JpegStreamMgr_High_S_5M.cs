/*
 * Adapts the High_S rules for a 5M variant. Stream 2 sizes are blocked in mutually exclusive pairs
 * based on stream 1. The fps cap becomes 30 or 25 instead of 15 or 12.5, and the inherited max-fps
 * rule check is switched off.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    public class JpegStreamMgr_High_S_5M : JpegStreamMgr_High_S
    {
        public override List<H264SizeT> GetInValidH264SizeForStream2ByStream1(List<ComboBoxElement> h264SizeComboBoxElementList)
        {
            // The list starts empty, so unmatched keys, a null list or no selection all return
            // nothing blocked. A non-null list must still have an element 0.
            List<H264SizeT> invalidH264SizeList = new List<H264SizeT>();
            if (h264SizeComboBoxElementList != null)
            {
                ComboBoxElement elem = h264SizeComboBoxElementList[0];
                if (elem.SelectedItem != null && elem.SelectedItem is KeyValuePair<int, string>)
                {
                    // The selected key is compared with the enum values cast to int. Example:
                    // stream 1 at 3072x2304 blocks 2560x1920 for stream 2, and stream 1 at
                    // 2560x1920 blocks 3072x2304.
                    switch (elem.SelectedItem.Value.Key)
                    {
                        case (int)H264SizeT.H264Size_3072x1728:
                            invalidH264SizeList.Add(H264SizeT.H264Size_2560x1440);
                            break;
                        case (int)H264SizeT.H264Size_2560x1440:
                            invalidH264SizeList.Add(H264SizeT.H264Size_3072x1728);
                            break;
                        case (int)H264SizeT.H264Size_3072x2304:
                            invalidH264SizeList.Add(H264SizeT.H264Size_2560x1920);
                            break;
                        case (int)H264SizeT.H264Size_2560x1920:
                            invalidH264SizeList.Add(H264SizeT.H264Size_3072x2304);
                            break;
                        default:
                            break;
                    }
                }
            }
            return invalidH264SizeList;
        }

        public override H264NRFrameRateT GetMaxFpsByRules(bool isFpsEqual30)
        {
            return isFpsEqual30 ? H264NRFrameRateT.H264NRFrameRate_30 : H264NRFrameRateT.H264NRFrameRate_25;
        }

        public override bool IsMaxFpsRuleExists(ImageModeInfoBase imageModeInfo, StreamFlagT? streamFlag)
        {
            // Always false, so neither the base rule nor the rotation check in High_S applies.
            return false;
        }
    }
}
