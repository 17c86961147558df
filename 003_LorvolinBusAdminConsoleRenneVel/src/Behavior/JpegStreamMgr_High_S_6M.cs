/*
 * Narrows the High_S rules for a 6M variant by choosing which stream 2 size is blocked, based on
 * the stream 1 selection.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    public class JpegStreamMgr_High_S_6M : JpegStreamMgr_High_S
    {
        /// <summary>
        /// Only element 0 is read, so a non-null list needs an entry. A selected key of 7 blocks
        /// 3328x1872, and any other key blocks 2560x1440. A null list or empty selection yields an
        /// empty list.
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
                        return new List<H264SizeT> { H264SizeT.H264Size_3328x1872 };
                    }
                    else
                    {
                        return new List<H264SizeT> { H264SizeT.H264Size_2560x1440 };
                    }
                }
            }
            return new List<H264SizeT>();
        }
    }
}
