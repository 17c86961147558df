/*
 * Lists the smart face coding choices at values 0 to 2, each tagged with a matching digit string,
 * a ResourceT id, AI_X_Camera alone and the SMART_FACE request. OFF, Prio1 and Precence reuse
 * those values, so turning a value into a name may give either spelling.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum SmartFaceCodingT
    {
		[Enum("0", (int)ResourceT.STR_OFF, CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.SMART_FACE })]
		SmartFaceCoding_0,
		[Enum("1", (int)ResourceT.STR_FC_2, CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.SMART_FACE })]
		SmartFaceCoding_1,
		[Enum("2", (int)ResourceT.STR_FC_3, CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.SMART_FACE })]
		SmartFaceCoding_2,
		// Names the code uses besides the members above
		OFF = SmartFaceCoding_0,
		Prio1 = SmartFaceCoding_1,
		Precence = SmartFaceCoding_2
}
}
