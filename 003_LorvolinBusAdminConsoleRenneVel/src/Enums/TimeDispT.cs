/*
 * Gives the time display choices off, 12 and 24, each tied to both Time_display and
 * Time_display_Multi.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum TimeDispT
    {
		/// <summary>
		/// off leaves Next_Multi_Camera out of its flags, while TimeDisp_12 and TimeDisp_24 include
		/// it, so Next_Multi_Camera appears only with the two clock formats.
		/// </summary>
		[Enum("off", (int)ResourceT.STR_OFF, CameraTypeT.Next_S_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.Time_display, CgiReqT.Time_display_Multi })]
		off,
		[Enum("12", (int)ResourceT.STR_TIME_DISP_1, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.Time_display, CgiReqT.Time_display_Multi })]
		TimeDisp_12,
		[Enum("24", (int)ResourceT.STR_TIME_DISP_2, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.Time_display, CgiReqT.Time_display_Multi })]
		TimeDisp_24,
	}
}
