/*
 * Two members whose attribute strings are the uppercase words FALSE and TRUE and whose numeric
 * values are 0 and 1; both are open to every camera type. Both attributes list the same set of
 * eighty requests in the same order, so the two members differ only in their string, number and
 * value. The list crosses the figure numbers 1 to 8 with object kinds, in a plain form and an
 * adam_cgi_ form, and again in a 360Degree form of each.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// C# identifiers are case-sensitive, so the capitalised names FALSE and TRUE do not clash with
    /// the keywords false and true. The numeric values follow the usual pairing of 0 for false and
    /// 1 for true, while the attribute holds the matching text.
    /// </summary>
    public enum Det_FigT
    {
        /// <summary>
        /// The list adds up to 80 requests. In the plain form, figures 1 to 8 each take human, car
        /// and bike, which gives 24 requests, and the adam_cgi_ form gives another 24. The
        /// 360Degree forms take only human and car, which gives 16 plain and 16 adam_cgi_ requests.
        /// A request added here must also be added to the TRUE attribute, because the two lists are
        /// written out separately and match entry for entry.
        /// </summary>
        [Enum("FALSE", 60505, CameraTypeT.All_Camera,
            new CgiReqT[] { CgiReqT.Det_fig1_human,CgiReqT.Det_fig1_car,CgiReqT.Det_fig1_bike,
                CgiReqT.Det_fig2_human,CgiReqT.Det_fig2_car,CgiReqT.Det_fig2_bike,
                CgiReqT.Det_fig3_human,CgiReqT.Det_fig3_car,CgiReqT.Det_fig3_bike,
                CgiReqT.Det_fig4_human,CgiReqT.Det_fig4_car,CgiReqT.Det_fig4_bike,
                CgiReqT.Det_fig5_human,CgiReqT.Det_fig5_car,CgiReqT.Det_fig5_bike,
                CgiReqT.Det_fig6_human,CgiReqT.Det_fig6_car,CgiReqT.Det_fig6_bike,
                CgiReqT.Det_fig7_human,CgiReqT.Det_fig7_car,CgiReqT.Det_fig7_bike,
                CgiReqT.Det_fig8_human,CgiReqT.Det_fig8_car,CgiReqT.Det_fig8_bike,
                CgiReqT.adam_cgi_Det_fig1_human,CgiReqT.adam_cgi_Det_fig1_car,CgiReqT.adam_cgi_Det_fig1_bike,
                CgiReqT.adam_cgi_Det_fig2_human,CgiReqT.adam_cgi_Det_fig2_car,CgiReqT.adam_cgi_Det_fig2_bike,
                CgiReqT.adam_cgi_Det_fig3_human,CgiReqT.adam_cgi_Det_fig3_car,CgiReqT.adam_cgi_Det_fig3_bike,
                CgiReqT.adam_cgi_Det_fig4_human,CgiReqT.adam_cgi_Det_fig4_car,CgiReqT.adam_cgi_Det_fig4_bike,
                CgiReqT.adam_cgi_Det_fig5_human,CgiReqT.adam_cgi_Det_fig5_car,CgiReqT.adam_cgi_Det_fig5_bike,
                CgiReqT.adam_cgi_Det_fig6_human,CgiReqT.adam_cgi_Det_fig6_car,CgiReqT.adam_cgi_Det_fig6_bike,
                CgiReqT.adam_cgi_Det_fig7_human,CgiReqT.adam_cgi_Det_fig7_car,CgiReqT.adam_cgi_Det_fig7_bike,
                CgiReqT.adam_cgi_Det_fig8_human,CgiReqT.adam_cgi_Det_fig8_car,CgiReqT.adam_cgi_Det_fig8_bike,
                CgiReqT.Det_fig1_human_360Degree,CgiReqT.Det_fig1_car_360Degree,
                CgiReqT.Det_fig2_human_360Degree,CgiReqT.Det_fig2_car_360Degree,
                CgiReqT.Det_fig3_human_360Degree,CgiReqT.Det_fig3_car_360Degree,
                CgiReqT.Det_fig4_human_360Degree,CgiReqT.Det_fig4_car_360Degree,
                CgiReqT.Det_fig5_human_360Degree,CgiReqT.Det_fig5_car_360Degree,
                CgiReqT.Det_fig6_human_360Degree,CgiReqT.Det_fig6_car_360Degree,
                CgiReqT.Det_fig7_human_360Degree,CgiReqT.Det_fig7_car_360Degree,
                CgiReqT.Det_fig8_human_360Degree,CgiReqT.Det_fig8_car_360Degree,
                CgiReqT.adam_cgi_Det_fig1_human_360Degree,CgiReqT.adam_cgi_Det_fig1_car_360Degree,
                CgiReqT.adam_cgi_Det_fig2_human_360Degree,CgiReqT.adam_cgi_Det_fig2_car_360Degree,
                CgiReqT.adam_cgi_Det_fig3_human_360Degree,CgiReqT.adam_cgi_Det_fig3_car_360Degree,
                CgiReqT.adam_cgi_Det_fig4_human_360Degree,CgiReqT.adam_cgi_Det_fig4_car_360Degree,
                CgiReqT.adam_cgi_Det_fig5_human_360Degree,CgiReqT.adam_cgi_Det_fig5_car_360Degree,
                CgiReqT.adam_cgi_Det_fig6_human_360Degree,CgiReqT.adam_cgi_Det_fig6_car_360Degree,
                CgiReqT.adam_cgi_Det_fig7_human_360Degree,CgiReqT.adam_cgi_Det_fig7_car_360Degree,
                CgiReqT.adam_cgi_Det_fig8_human_360Degree,CgiReqT.adam_cgi_Det_fig8_car_360Degree })]
        FALSE = 0,

        /// <summary>
        /// Repeats the FALSE list in the same order: plain, adam_cgi_, plain 360Degree and
        /// adam_cgi_ 360Degree, each group ordered by figure number from 1 to 8. Bike appears only
        /// in the two groups that are not 360Degree, so each figure has three requests per plain
        /// group but only two per 360Degree group.
        /// </summary>
        [Enum("TRUE", 60506, CameraTypeT.All_Camera,
            new CgiReqT[] { CgiReqT.Det_fig1_human,CgiReqT.Det_fig1_car,CgiReqT.Det_fig1_bike,
                CgiReqT.Det_fig2_human,CgiReqT.Det_fig2_car,CgiReqT.Det_fig2_bike,
                CgiReqT.Det_fig3_human,CgiReqT.Det_fig3_car,CgiReqT.Det_fig3_bike,
                CgiReqT.Det_fig4_human,CgiReqT.Det_fig4_car,CgiReqT.Det_fig4_bike,
                CgiReqT.Det_fig5_human,CgiReqT.Det_fig5_car,CgiReqT.Det_fig5_bike,
                CgiReqT.Det_fig6_human,CgiReqT.Det_fig6_car,CgiReqT.Det_fig6_bike,
                CgiReqT.Det_fig7_human,CgiReqT.Det_fig7_car,CgiReqT.Det_fig7_bike,
                CgiReqT.Det_fig8_human,CgiReqT.Det_fig8_car,CgiReqT.Det_fig8_bike,
                CgiReqT.adam_cgi_Det_fig1_human,CgiReqT.adam_cgi_Det_fig1_car,CgiReqT.adam_cgi_Det_fig1_bike,
                CgiReqT.adam_cgi_Det_fig2_human,CgiReqT.adam_cgi_Det_fig2_car,CgiReqT.adam_cgi_Det_fig2_bike,
                CgiReqT.adam_cgi_Det_fig3_human,CgiReqT.adam_cgi_Det_fig3_car,CgiReqT.adam_cgi_Det_fig3_bike,
                CgiReqT.adam_cgi_Det_fig4_human,CgiReqT.adam_cgi_Det_fig4_car,CgiReqT.adam_cgi_Det_fig4_bike,
                CgiReqT.adam_cgi_Det_fig5_human,CgiReqT.adam_cgi_Det_fig5_car,CgiReqT.adam_cgi_Det_fig5_bike,
                CgiReqT.adam_cgi_Det_fig6_human,CgiReqT.adam_cgi_Det_fig6_car,CgiReqT.adam_cgi_Det_fig6_bike,
                CgiReqT.adam_cgi_Det_fig7_human,CgiReqT.adam_cgi_Det_fig7_car,CgiReqT.adam_cgi_Det_fig7_bike,
                CgiReqT.adam_cgi_Det_fig8_human,CgiReqT.adam_cgi_Det_fig8_car,CgiReqT.adam_cgi_Det_fig8_bike,
                CgiReqT.Det_fig1_human_360Degree,CgiReqT.Det_fig1_car_360Degree,
                CgiReqT.Det_fig2_human_360Degree,CgiReqT.Det_fig2_car_360Degree,
                CgiReqT.Det_fig3_human_360Degree,CgiReqT.Det_fig3_car_360Degree,
                CgiReqT.Det_fig4_human_360Degree,CgiReqT.Det_fig4_car_360Degree,
                CgiReqT.Det_fig5_human_360Degree,CgiReqT.Det_fig5_car_360Degree,
                CgiReqT.Det_fig6_human_360Degree,CgiReqT.Det_fig6_car_360Degree,
                CgiReqT.Det_fig7_human_360Degree,CgiReqT.Det_fig7_car_360Degree,
                CgiReqT.Det_fig8_human_360Degree,CgiReqT.Det_fig8_car_360Degree,
                CgiReqT.adam_cgi_Det_fig1_human_360Degree,CgiReqT.adam_cgi_Det_fig1_car_360Degree,
                CgiReqT.adam_cgi_Det_fig2_human_360Degree,CgiReqT.adam_cgi_Det_fig2_car_360Degree,
                CgiReqT.adam_cgi_Det_fig3_human_360Degree,CgiReqT.adam_cgi_Det_fig3_car_360Degree,
                CgiReqT.adam_cgi_Det_fig4_human_360Degree,CgiReqT.adam_cgi_Det_fig4_car_360Degree,
                CgiReqT.adam_cgi_Det_fig5_human_360Degree,CgiReqT.adam_cgi_Det_fig5_car_360Degree,
                CgiReqT.adam_cgi_Det_fig6_human_360Degree,CgiReqT.adam_cgi_Det_fig6_car_360Degree,
                CgiReqT.adam_cgi_Det_fig7_human_360Degree,CgiReqT.adam_cgi_Det_fig7_car_360Degree,
                CgiReqT.adam_cgi_Det_fig8_human_360Degree,CgiReqT.adam_cgi_Det_fig8_car_360Degree })]
        TRUE = 1        
    }
}
