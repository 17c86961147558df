/*
 * Four detection modes whose attribute strings are "1", "2", "4" and "16" while their numeric
 * values run from 0 to 3. The value is therefore the position in the list and not the mode number:
 * DetectionMode_16, for example, is 3. Each attribute covers every camera type and the same 32
 * mode requests, so the members differ only in their string, number and value.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// The strings are powers of two, but no member carries "8". A value therefore cannot be turned
    /// into its string by shifting: 1 &lt;&lt; 3 is 8, yet the member with value 3 holds "16".
    /// </summary>
    public enum DetectionModeT
    {
        /// <summary>
        /// The 32 requests fall into four groups of eight, with one entry per figure number from 1
        /// to 8. The groups are Det_figN_mode, adam_cgi_Det_figN_mode and the 360Degree form of
        /// each, and the blank lines separate them.
        /// </summary>
        [Enum("1", 80217, CameraTypeT.All_Camera, new CgiReqT[] 
        { 
            CgiReqT.Det_fig1_mode,  CgiReqT.Det_fig2_mode,
            CgiReqT.Det_fig3_mode,  CgiReqT.Det_fig4_mode,
            CgiReqT.Det_fig5_mode,  CgiReqT.Det_fig6_mode,
            CgiReqT.Det_fig7_mode,  CgiReqT.Det_fig8_mode,

            CgiReqT.adam_cgi_Det_fig1_mode, CgiReqT.adam_cgi_Det_fig2_mode,
            CgiReqT.adam_cgi_Det_fig3_mode, CgiReqT.adam_cgi_Det_fig4_mode,
            CgiReqT.adam_cgi_Det_fig5_mode, CgiReqT.adam_cgi_Det_fig6_mode,
            CgiReqT.adam_cgi_Det_fig7_mode, CgiReqT.adam_cgi_Det_fig8_mode,

            CgiReqT.Det_fig1_mode_360Degree, CgiReqT.Det_fig2_mode_360Degree,
            CgiReqT.Det_fig3_mode_360Degree, CgiReqT.Det_fig4_mode_360Degree,
            CgiReqT.Det_fig5_mode_360Degree, CgiReqT.Det_fig6_mode_360Degree,
            CgiReqT.Det_fig7_mode_360Degree, CgiReqT.Det_fig8_mode_360Degree,

            CgiReqT.adam_cgi_Det_fig1_mode_360Degree, CgiReqT.adam_cgi_Det_fig2_mode_360Degree,
            CgiReqT.adam_cgi_Det_fig3_mode_360Degree, CgiReqT.adam_cgi_Det_fig4_mode_360Degree,
            CgiReqT.adam_cgi_Det_fig5_mode_360Degree, CgiReqT.adam_cgi_Det_fig6_mode_360Degree,
            CgiReqT.adam_cgi_Det_fig7_mode_360Degree, CgiReqT.adam_cgi_Det_fig8_mode_360Degree
        })]
        DetectionMode_1 = 0,

        /// <summary>
        /// This list holds the same 32 requests, in the same order, as DetectionMode_1. A request
        /// added to one mode's list has to be added to all four, since each list is written out in
        /// full.
        /// </summary>
        [Enum("2", 80218, CameraTypeT.All_Camera, new CgiReqT[] { 
            CgiReqT.Det_fig1_mode,  CgiReqT.Det_fig2_mode,
            CgiReqT.Det_fig3_mode,  CgiReqT.Det_fig4_mode,
            CgiReqT.Det_fig5_mode,  CgiReqT.Det_fig6_mode,
            CgiReqT.Det_fig7_mode,  CgiReqT.Det_fig8_mode,

            CgiReqT.adam_cgi_Det_fig1_mode, CgiReqT.adam_cgi_Det_fig2_mode,
            CgiReqT.adam_cgi_Det_fig3_mode, CgiReqT.adam_cgi_Det_fig4_mode,
            CgiReqT.adam_cgi_Det_fig5_mode, CgiReqT.adam_cgi_Det_fig6_mode,
            CgiReqT.adam_cgi_Det_fig7_mode, CgiReqT.adam_cgi_Det_fig8_mode,

            CgiReqT.Det_fig1_mode_360Degree, CgiReqT.Det_fig2_mode_360Degree,
            CgiReqT.Det_fig3_mode_360Degree, CgiReqT.Det_fig4_mode_360Degree,
            CgiReqT.Det_fig5_mode_360Degree, CgiReqT.Det_fig6_mode_360Degree,
            CgiReqT.Det_fig7_mode_360Degree, CgiReqT.Det_fig8_mode_360Degree,

            CgiReqT.adam_cgi_Det_fig1_mode_360Degree, CgiReqT.adam_cgi_Det_fig2_mode_360Degree,
            CgiReqT.adam_cgi_Det_fig3_mode_360Degree, CgiReqT.adam_cgi_Det_fig4_mode_360Degree,
            CgiReqT.adam_cgi_Det_fig5_mode_360Degree, CgiReqT.adam_cgi_Det_fig6_mode_360Degree,
            CgiReqT.adam_cgi_Det_fig7_mode_360Degree, CgiReqT.adam_cgi_Det_fig8_mode_360Degree
        })]
        DetectionMode_2 = 1,

        /// <summary>
        /// Value 2 carries the string "4", the first member where the value and the string differ
        /// by more than one (0 goes with "1", and 1 with "2").
        /// </summary>
        [Enum("4", 80219, CameraTypeT.All_Camera, new CgiReqT[] { 
            CgiReqT.Det_fig1_mode,  CgiReqT.Det_fig2_mode,
            CgiReqT.Det_fig3_mode,  CgiReqT.Det_fig4_mode,
            CgiReqT.Det_fig5_mode,  CgiReqT.Det_fig6_mode,
            CgiReqT.Det_fig7_mode,  CgiReqT.Det_fig8_mode,

            CgiReqT.adam_cgi_Det_fig1_mode, CgiReqT.adam_cgi_Det_fig2_mode,
            CgiReqT.adam_cgi_Det_fig3_mode, CgiReqT.adam_cgi_Det_fig4_mode,
            CgiReqT.adam_cgi_Det_fig5_mode, CgiReqT.adam_cgi_Det_fig6_mode,
            CgiReqT.adam_cgi_Det_fig7_mode, CgiReqT.adam_cgi_Det_fig8_mode,

            CgiReqT.Det_fig1_mode_360Degree, CgiReqT.Det_fig2_mode_360Degree,
            CgiReqT.Det_fig3_mode_360Degree, CgiReqT.Det_fig4_mode_360Degree,
            CgiReqT.Det_fig5_mode_360Degree, CgiReqT.Det_fig6_mode_360Degree,
            CgiReqT.Det_fig7_mode_360Degree, CgiReqT.Det_fig8_mode_360Degree,

            CgiReqT.adam_cgi_Det_fig1_mode_360Degree, CgiReqT.adam_cgi_Det_fig2_mode_360Degree,
            CgiReqT.adam_cgi_Det_fig3_mode_360Degree, CgiReqT.adam_cgi_Det_fig4_mode_360Degree,
            CgiReqT.adam_cgi_Det_fig5_mode_360Degree, CgiReqT.adam_cgi_Det_fig6_mode_360Degree,
            CgiReqT.adam_cgi_Det_fig7_mode_360Degree, CgiReqT.adam_cgi_Det_fig8_mode_360Degree
        })]
        DetectionMode_4 = 2,

        /// <summary>
        /// Value 3 carries the string "16" and skips "8", so code that steps through the values in
        /// order moves from mode "4" straight to mode "16".
        /// </summary>
        [Enum("16", 80221, CameraTypeT.All_Camera, new CgiReqT[] { 
            CgiReqT.Det_fig1_mode,  CgiReqT.Det_fig2_mode,
            CgiReqT.Det_fig3_mode,  CgiReqT.Det_fig4_mode,
            CgiReqT.Det_fig5_mode,  CgiReqT.Det_fig6_mode,
            CgiReqT.Det_fig7_mode,  CgiReqT.Det_fig8_mode,

            CgiReqT.adam_cgi_Det_fig1_mode, CgiReqT.adam_cgi_Det_fig2_mode,
            CgiReqT.adam_cgi_Det_fig3_mode, CgiReqT.adam_cgi_Det_fig4_mode,
            CgiReqT.adam_cgi_Det_fig5_mode, CgiReqT.adam_cgi_Det_fig6_mode,
            CgiReqT.adam_cgi_Det_fig7_mode, CgiReqT.adam_cgi_Det_fig8_mode,

            CgiReqT.Det_fig1_mode_360Degree, CgiReqT.Det_fig2_mode_360Degree,
            CgiReqT.Det_fig3_mode_360Degree, CgiReqT.Det_fig4_mode_360Degree,
            CgiReqT.Det_fig5_mode_360Degree, CgiReqT.Det_fig6_mode_360Degree,
            CgiReqT.Det_fig7_mode_360Degree, CgiReqT.Det_fig8_mode_360Degree,

            CgiReqT.adam_cgi_Det_fig1_mode_360Degree, CgiReqT.adam_cgi_Det_fig2_mode_360Degree,
            CgiReqT.adam_cgi_Det_fig3_mode_360Degree, CgiReqT.adam_cgi_Det_fig4_mode_360Degree,
            CgiReqT.adam_cgi_Det_fig5_mode_360Degree, CgiReqT.adam_cgi_Det_fig6_mode_360Degree,
            CgiReqT.adam_cgi_Det_fig7_mode_360Degree, CgiReqT.adam_cgi_Det_fig8_mode_360Degree
        })]
        DetectionMode_16 = 3
    }
}
