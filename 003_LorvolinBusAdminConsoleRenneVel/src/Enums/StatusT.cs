/*
 * Gives a two-state status: Status_0 pairs "0" with the disable text and Status_1 pairs "1" with
 * the enable text, both for All_Camera. They share one request list made of ScdAreaStatus for four
 * channels, area1_state to area4_state, the Det_fig1 to Det_fig8 line counts, the eight 360Degree
 * area states and alarm_notification_360Degree.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum StatusT
    {
		/// <summary>
		/// The two lists match entry for entry, with 4 + 4 + 8 + 8 + 1 = 25 requests each.
		/// </summary>
		[Enum("0", (int)ResourceT.STR_DISABLE, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.ScdAreaStatus, CgiReqT.ScdAreaStatus_CH2, CgiReqT.ScdAreaStatus_CH3, CgiReqT.ScdAreaStatus_CH4, CgiReqT.area1_state, CgiReqT.area2_state, CgiReqT.area3_state, CgiReqT.area4_state, CgiReqT.Det_fig1_stat_LineCount, CgiReqT.Det_fig2_stat_LineCount, CgiReqT.Det_fig3_stat_LineCount, CgiReqT.Det_fig4_stat_LineCount, CgiReqT.Det_fig5_stat_LineCount, CgiReqT.Det_fig6_stat_LineCount, CgiReqT.Det_fig7_stat_LineCount, CgiReqT.Det_fig8_stat_LineCount, CgiReqT.area1_state_360Degree, CgiReqT.area2_state_360Degree, CgiReqT.area3_state_360Degree, CgiReqT.area4_state_360Degree, CgiReqT.area5_state_360Degree, CgiReqT.area6_state_360Degree, CgiReqT.area7_state_360Degree, CgiReqT.area8_state_360Degree, CgiReqT.alarm_notification_360Degree })]
		Status_0,
		/// <summary>
		/// Values 0 and 1 equal the digits in the strings, so here the numeric value and the string
		/// agree.
		/// </summary>
		[Enum("1", (int)ResourceT.STR_ENABLE, CameraTypeT.All_Camera, new CgiReqT[] { CgiReqT.ScdAreaStatus, CgiReqT.ScdAreaStatus_CH2, CgiReqT.ScdAreaStatus_CH3, CgiReqT.ScdAreaStatus_CH4, CgiReqT.area1_state, CgiReqT.area2_state, CgiReqT.area3_state, CgiReqT.area4_state, CgiReqT.Det_fig1_stat_LineCount, CgiReqT.Det_fig2_stat_LineCount, CgiReqT.Det_fig3_stat_LineCount, CgiReqT.Det_fig4_stat_LineCount, CgiReqT.Det_fig5_stat_LineCount, CgiReqT.Det_fig6_stat_LineCount, CgiReqT.Det_fig7_stat_LineCount, CgiReqT.Det_fig8_stat_LineCount, CgiReqT.area1_state_360Degree, CgiReqT.area2_state_360Degree, CgiReqT.area3_state_360Degree, CgiReqT.area4_state_360Degree, CgiReqT.area5_state_360Degree, CgiReqT.area6_state_360Degree, CgiReqT.area7_state_360Degree, CgiReqT.area8_state_360Degree, CgiReqT.alarm_notification_360Degree })]
		Status_1,
	}
}
