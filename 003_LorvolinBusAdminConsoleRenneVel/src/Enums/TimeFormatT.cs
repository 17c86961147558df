/*
 * Gives five display formats for the Display_format request, all for the same four camera flags.
 * The strings run from "1" to "5" while the implicit values run from 0 to 4, so each string is the
 * value plus one. For example, TimeFormat_3 has value 2 and string "3". Casting the digit straight
 * to TimeFormatT gives the next member up, and casting "5" gives 5, which has no name.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum TimeFormatT
    {
		[Enum("1", (int)ResourceT.STR_TIME_FORMAT_1, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.Display_format })]
		TimeFormat_1,
		[Enum("2", (int)ResourceT.STR_TIME_FORMAT_2, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.Display_format })]
		TimeFormat_2,
		[Enum("3", (int)ResourceT.STR_TIME_FORMAT_3, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.Display_format })]
		TimeFormat_3,
		[Enum("4", (int)ResourceT.STR_TIME_FORMAT_4, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.Display_format })]
		TimeFormat_4,
		[Enum("5", (int)ResourceT.STR_TIME_FORMAT_5, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.Display_format })]
		TimeFormat_5,
	}
}
