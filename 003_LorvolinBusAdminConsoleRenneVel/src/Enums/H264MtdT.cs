/*
 * Three choices whose strings match their member names, each available on All_Camera with the four
 * H264MTD request keys.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Models;
using Lorvolin.Bus.AdminConsole.RenneVel.Services;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum H264MtdT
    {
        /// <summary>
        /// Underlying values run 0, 1 and 2 in the order uni, uni_manual, multi.
        /// </summary>
        [Enum("uni", 61917, (CameraTypeT.All_Camera), new CgiReqT[] { CgiReqT.H264MTD, CgiReqT.H264MTD_2, CgiReqT.H264MTD_3, CgiReqT.H264MTD_4 })]
        uni,
        [Enum("uni_manual", 61918, (CameraTypeT.All_Camera), new CgiReqT[] { CgiReqT.H264MTD, CgiReqT.H264MTD_2, CgiReqT.H264MTD_3, CgiReqT.H264MTD_4 })]
        uni_manual,
        [Enum("multi", 61919, (CameraTypeT.All_Camera), new CgiReqT[] { CgiReqT.H264MTD, CgiReqT.H264MTD_2, CgiReqT.H264MTD_3, CgiReqT.H264MTD_4 })]
        multi,
    }
}
