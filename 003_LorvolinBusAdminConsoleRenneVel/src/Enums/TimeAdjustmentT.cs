/*
 * Gives a two-value choice for the Time_adjust request. Here "0" goes with the enable text and "1"
 * with the disable text, the reverse of StatusT.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum TimeAdjustmentT
    {
		[Enum("0", (int)ResourceT.STR_ENABLE_USE, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.Time_adjust })]
		TimeAdjustment_0,
		[Enum("1", (int)ResourceT.STR_DISABLE_USE, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.Time_adjust })]
		TimeAdjustment_1,
	}
}
