/*
 * Gives a two-state choice, disable at 0 and enable at 1, whose attribute strings are words rather
 * than digits. Both members carry the same 48-entry request list. It holds ViqsAreaMode1 to
 * ViqsAreaMode8 and Vmd1Status to Vmd4Status, each for the base channel and for _CH2, _CH3 and
 * _CH4, which gives 8 × 4 + 4 × 4 = 48.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum StateEnableT
    {
		/// <summary>
		/// The lists on disable and enable match entry for entry. A request added to only one
		/// member would be tagged with just that state.
		/// </summary>
		[Enum("disable", (int)ResourceT.STR_DISABLE, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.ViqsAreaMode1, CgiReqT.ViqsAreaMode2, CgiReqT.ViqsAreaMode3, CgiReqT.ViqsAreaMode4, CgiReqT.ViqsAreaMode5, CgiReqT.ViqsAreaMode6, CgiReqT.ViqsAreaMode7, CgiReqT.ViqsAreaMode8, CgiReqT.ViqsAreaMode1_CH2, CgiReqT.ViqsAreaMode2_CH2, CgiReqT.ViqsAreaMode3_CH2, CgiReqT.ViqsAreaMode4_CH2, CgiReqT.ViqsAreaMode5_CH2, CgiReqT.ViqsAreaMode6_CH2, CgiReqT.ViqsAreaMode7_CH2, CgiReqT.ViqsAreaMode8_CH2, CgiReqT.ViqsAreaMode1_CH3, CgiReqT.ViqsAreaMode2_CH3, CgiReqT.ViqsAreaMode3_CH3, CgiReqT.ViqsAreaMode4_CH3, CgiReqT.ViqsAreaMode5_CH3, CgiReqT.ViqsAreaMode6_CH3, CgiReqT.ViqsAreaMode7_CH3, CgiReqT.ViqsAreaMode8_CH3, CgiReqT.ViqsAreaMode1_CH4, CgiReqT.ViqsAreaMode2_CH4, CgiReqT.ViqsAreaMode3_CH4, CgiReqT.ViqsAreaMode4_CH4, CgiReqT.ViqsAreaMode5_CH4, CgiReqT.ViqsAreaMode6_CH4, CgiReqT.ViqsAreaMode7_CH4, CgiReqT.ViqsAreaMode8_CH4, CgiReqT.Vmd1Status, CgiReqT.Vmd2Status, CgiReqT.Vmd3Status, CgiReqT.Vmd4Status, CgiReqT.Vmd1Status_CH2, CgiReqT.Vmd2Status_CH2, CgiReqT.Vmd3Status_CH2, CgiReqT.Vmd4Status_CH2, CgiReqT.Vmd1Status_CH3, CgiReqT.Vmd2Status_CH3, CgiReqT.Vmd3Status_CH3, CgiReqT.Vmd4Status_CH3, CgiReqT.Vmd1Status_CH4, CgiReqT.Vmd2Status_CH4, CgiReqT.Vmd3Status_CH4, CgiReqT.Vmd4Status_CH4 })]
		disable,
		/// <summary>
		/// StatusT pairs "0" and "1" with the same disable and enable resources under All_Camera.
		/// Here the strings are words, and the camera set is the four named flags.
		/// </summary>
		[Enum("enable", (int)ResourceT.STR_ENABLE, CameraTypeT.Next_S_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera | CameraTypeT.AI_X_Camera, new CgiReqT[] { CgiReqT.ViqsAreaMode1, CgiReqT.ViqsAreaMode2, CgiReqT.ViqsAreaMode3, CgiReqT.ViqsAreaMode4, CgiReqT.ViqsAreaMode5, CgiReqT.ViqsAreaMode6, CgiReqT.ViqsAreaMode7, CgiReqT.ViqsAreaMode8, CgiReqT.ViqsAreaMode1_CH2, CgiReqT.ViqsAreaMode2_CH2, CgiReqT.ViqsAreaMode3_CH2, CgiReqT.ViqsAreaMode4_CH2, CgiReqT.ViqsAreaMode5_CH2, CgiReqT.ViqsAreaMode6_CH2, CgiReqT.ViqsAreaMode7_CH2, CgiReqT.ViqsAreaMode8_CH2, CgiReqT.ViqsAreaMode1_CH3, CgiReqT.ViqsAreaMode2_CH3, CgiReqT.ViqsAreaMode3_CH3, CgiReqT.ViqsAreaMode4_CH3, CgiReqT.ViqsAreaMode5_CH3, CgiReqT.ViqsAreaMode6_CH3, CgiReqT.ViqsAreaMode7_CH3, CgiReqT.ViqsAreaMode8_CH3, CgiReqT.ViqsAreaMode1_CH4, CgiReqT.ViqsAreaMode2_CH4, CgiReqT.ViqsAreaMode3_CH4, CgiReqT.ViqsAreaMode4_CH4, CgiReqT.ViqsAreaMode5_CH4, CgiReqT.ViqsAreaMode6_CH4, CgiReqT.ViqsAreaMode7_CH4, CgiReqT.ViqsAreaMode8_CH4, CgiReqT.Vmd1Status, CgiReqT.Vmd2Status, CgiReqT.Vmd3Status, CgiReqT.Vmd4Status, CgiReqT.Vmd1Status_CH2, CgiReqT.Vmd2Status_CH2, CgiReqT.Vmd3Status_CH2, CgiReqT.Vmd4Status_CH2, CgiReqT.Vmd1Status_CH3, CgiReqT.Vmd2Status_CH3, CgiReqT.Vmd3Status_CH3, CgiReqT.Vmd4Status_CH3, CgiReqT.Vmd1Status_CH4, CgiReqT.Vmd2Status_CH4, CgiReqT.Vmd3Status_CH4, CgiReqT.Vmd4Status_CH4 })]
		enable,
	}
}
