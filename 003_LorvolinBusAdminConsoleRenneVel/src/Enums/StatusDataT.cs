/*
 * Gives two area choices: SELECTED_AREA with "0" and STR_OFF, and ALL_AREA with "1". Both apply to
 * All_Camera and have an empty request list.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum StatusDataT
    {
		[Enum("0", (int)ResourceT.STR_OFF, CameraTypeT.All_Camera, new CgiReqT[] { })]
		SELECTED_AREA,
		[Enum("1", (int)ResourceT.STR_ALL_AREA, CameraTypeT.All_Camera, new CgiReqT[] { })]
		ALL_AREA,
	}
}
