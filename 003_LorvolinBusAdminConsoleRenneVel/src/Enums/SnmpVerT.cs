/*
 * Gives three version choices at values 0 to 2, all tied to the Snmp_ver request and the same four
 * camera flags. Each string matches its member name exactly, so Enum.ToString on these members
 * yields the attribute text.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum SnmpVerT
    {
		[Enum("v1_v2", (int)ResourceT.STR_SNMP_8, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.Snmp_ver })]
		v1_v2,
		[Enum("v3", (int)ResourceT.STR_SNMP_9, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.Snmp_ver })]
		v3,
		[Enum("v1_v2_v3", (int)ResourceT.STR_SNMP_10, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.Snmp_ver })]
		v1_v2_v3,
	}
}
