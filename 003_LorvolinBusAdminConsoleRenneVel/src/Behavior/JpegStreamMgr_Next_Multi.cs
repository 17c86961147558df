/*
 * Adapts the Next_S JPEG stream rules for a multi variant. Only three stream flags count as
 * existing, the DDNS JPEG size is 640x360, and both rotation-change checks report true.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    public class JpegStreamMgr_Next_Multi : JpegStreamMgr_Next_S
    {
        public override bool IsStreamExists(StreamFlagT stream)
        {
            // A raw value of 0 is accepted along with Stream1 and Stream2, and every other flag
            // reports no stream.
            return (int)stream == 0 || stream == StreamFlagT.Stream1 || stream == StreamFlagT.Stream2;
        }

        public override H264SizeT GetJpegH264SizeByDDNS()
        {
            return H264SizeT.H264Size_640x360;
        }

        public override bool IsSmartCodingChangedForImageRotate()
        {
            return true;
        }

        public override bool IsViqsChangedForImageRotate()
        {
            return true;
        }
    }
}
