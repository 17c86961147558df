/*
 * Two encode choices, tagged by Common.Enum with text "1" or "2", a number, All_Camera and the
 * four ENCODE_TYPE requests.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum EncodeTypeT
    {
        [Common.Enum("1", 61805, CameraTypeT.All_Camera, CgiReqT.ENCODE_TYPE, CgiReqT.ENCODE_TYPE_2, CgiReqT.ENCODE_TYPE_3, CgiReqT.ENCODE_TYPE_4)]
        EncodeType_1,
        [Common.Enum("2", 61806, CameraTypeT.All_Camera, CgiReqT.ENCODE_TYPE, CgiReqT.ENCODE_TYPE_2, CgiReqT.ENCODE_TYPE_3, CgiReqT.ENCODE_TYPE_4)]
        EncodeType_2,
    }
}
