/*
 * Offers four choices whose string codes are 0, 4, 1 and 2 in declaration order. All of them share
 * the same four-type camera mask and the same four H264FPRIORITY request keys.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Models;
using Lorvolin.Bus.AdminConsole.RenneVel.Services;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum H264FpriorityT
    {
        [Enum("0", 61818, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), new CgiReqT[] { CgiReqT.H264FPRIORITY, CgiReqT.H264FPRIORITY_2, CgiReqT.H264FPRIORITY_3, CgiReqT.H264FPRIORITY_4 })]
        H264Fpriority_0,
        /// <summary>
        /// Declared second, so its underlying value is 1 while its string is "4". Name suffixes
        /// follow the string, not the integer: H264Fpriority_1 is 2 and H264Fpriority_2 is 3.
        /// </summary>
        [Enum("4", 61819, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), new CgiReqT[] { CgiReqT.H264FPRIORITY, CgiReqT.H264FPRIORITY_2, CgiReqT.H264FPRIORITY_3, CgiReqT.H264FPRIORITY_4 })]
        H264Fpriority_4,
        [Enum("1", 61820, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), new CgiReqT[] { CgiReqT.H264FPRIORITY, CgiReqT.H264FPRIORITY_2, CgiReqT.H264FPRIORITY_3, CgiReqT.H264FPRIORITY_4 })]
        H264Fpriority_1,
        [Enum("2", 61821, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), new CgiReqT[] { CgiReqT.H264FPRIORITY, CgiReqT.H264FPRIORITY_2, CgiReqT.H264FPRIORITY_3, CgiReqT.H264FPRIORITY_4 })]
        H264Fpriority_2,
    }
}
