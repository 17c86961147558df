/*
 * Gives two encryption choices, des at 0 and aes at 1, each tagged with its lowercase string, a
 * ResourceT id, the same four camera flags and the Encryption request.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum SnmpV3EncrT
    {
		[Enum("des", (int)ResourceT.STR_SNMP_6, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.Encryption })]
		des,
		[Enum("aes", (int)ResourceT.STR_SNMP_7, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.Encryption })]
		aes,
	}
}
