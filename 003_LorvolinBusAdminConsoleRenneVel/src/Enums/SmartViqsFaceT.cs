/*
 * Lists three face settings whose implicit values 0 to 2 match their strings "0" to "2". All three
 * share the same four camera flags and the single SMART_VIQS request, and they differ only in
 * string and ResourceT id.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum SmartViqsFaceT
    {
		[Enum("0", (int)ResourceT.STR_OFF, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.SMART_VIQS })]
		SmartViqsFace_0,
		[Enum("1", (int)ResourceT.STR_FACE_1, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.SMART_VIQS })]
		SmartViqsFace_1,
		[Enum("2", (int)ResourceT.STR_FACE_2, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.SMART_VIQS })]
		SmartViqsFace_2,
	}
}
