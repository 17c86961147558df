/*
 * Gives two authentication choices, md5 at 0 and sha_1 at 1, both tied to setdata_Auth_method. The
 * attribute holds "sha-1" because a hyphen cannot appear in a C# member name.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum SnmpV3AuthT
    {
		[Enum("md5", (int)ResourceT.STR_SNMP_2, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.setdata_Auth_method })]
		md5,
		[Enum("sha-1", (int)ResourceT.STR_SNMP_3, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.setdata_Auth_method })]
		sha_1,
	}
}
