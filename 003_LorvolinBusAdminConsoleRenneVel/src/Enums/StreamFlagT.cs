/*
 * Flags a stream. ERROR is -1, and JPEG and Stream1 to Stream4 sit at 0 to 4 with attributes.
 * JPEG2 and All carry none, and the names from None on use 100 to 108, apart from that range.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum StreamFlagT
    {
        ERROR = -1,
        [Enum("ENCODE_TYPE", (int)ResourceT.STR_JPEG, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.LIVESIZE })]
        JPEG = 0,
		/// <summary>
		/// Stream1 shares the string "ENCODE_TYPE" with JPEG, so only the request, H264SIZE versus
		/// LIVESIZE, tells them apart. Its resource id is a literal int, not a ResourceT name, as
		/// are those of Stream2 to Stream4.
		/// </summary>
		[Enum("ENCODE_TYPE", 60514, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.H264SIZE })]
        Stream1 = 1,
		[Enum("ENCODE_TYPE_2", 60515, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.H264SIZE_2 })]
        Stream2 = 2,
		[Enum("ENCODE_TYPE_3", 60516, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.H264SIZE_3 })]
        Stream3 = 3,
		[Enum("ENCODE_TYPE_4", 60517, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.H264SIZE_4 })]
        Stream4 = 4,
        JPEG2 = 5,
		All = 999,
        // Names the code uses besides the members above
        None = 100,
        Live = 101,
        Rec = 102,
        MULTI_3 = 103,
        QUAD_4 = 104,
        QUAD_5 = 105,
        Medium = 106,
        Panorama = 107,
        Other = 108
    }
}
