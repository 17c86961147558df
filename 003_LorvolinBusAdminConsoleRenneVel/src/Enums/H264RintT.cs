/*
 * Lists nine choices from "0.2" to "5" for the same four-type camera mask, each with the four
 * H264RINT request keys. Underlying values run 0 to 8, and the second number is 61906 plus that
 * value.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Models;
using Lorvolin.Bus.AdminConsole.RenneVel.Services;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    //Hdcam　多灯性対応 20160701 H.264制御処理高負荷対策
    public enum H264RintT
    {
        /// <summary>
        /// Fractional strings come first, so H264Rint_0point2 is 0 and the whole-number H264Rint_1
        /// starts only at value 4.
        /// </summary>
        [Enum("0.2", 61906, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), new CgiReqT[] { CgiReqT.H264RINT, CgiReqT.H264RINT_2, CgiReqT.H264RINT_3, CgiReqT.H264RINT_4 })]
        H264Rint_0point2,
        [Enum("0.25", 61907, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), new CgiReqT[] { CgiReqT.H264RINT, CgiReqT.H264RINT_2, CgiReqT.H264RINT_3, CgiReqT.H264RINT_4 })]
        H264Rint_0point25,
        /// <summary>
        /// The string is exactly "0.33", with two decimals, and the name follows it as 0point33.
        /// </summary>
        [Enum("0.33", 61908, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), new CgiReqT[] { CgiReqT.H264RINT, CgiReqT.H264RINT_2, CgiReqT.H264RINT_3, CgiReqT.H264RINT_4 })]
        H264Rint_0point33,
        [Enum("0.5", 61909, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), new CgiReqT[] { CgiReqT.H264RINT, CgiReqT.H264RINT_2, CgiReqT.H264RINT_3, CgiReqT.H264RINT_4 })]
        H264Rint_0point5,
        [Enum("1", 61910, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), new CgiReqT[] { CgiReqT.H264RINT, CgiReqT.H264RINT_2, CgiReqT.H264RINT_3, CgiReqT.H264RINT_4 })]
        H264Rint_1,
        /// <summary>
        /// From H264Rint_1 on, each underlying value is the name suffix plus 3, so H264Rint_2 is 5.
        /// </summary>
        [Enum("2", 61911, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), new CgiReqT[] { CgiReqT.H264RINT, CgiReqT.H264RINT_2, CgiReqT.H264RINT_3, CgiReqT.H264RINT_4 })]
        H264Rint_2,
        [Enum("3", 61912, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), new CgiReqT[] { CgiReqT.H264RINT, CgiReqT.H264RINT_2, CgiReqT.H264RINT_3, CgiReqT.H264RINT_4 })]
        H264Rint_3,
        [Enum("4", 61913, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), new CgiReqT[] { CgiReqT.H264RINT, CgiReqT.H264RINT_2, CgiReqT.H264RINT_3, CgiReqT.H264RINT_4 })]
        H264Rint_4,
        /// <summary>
        /// Last attributed member, with implicit value 8 and number 61914. The alias H264Rint_8
        /// below takes this same value 8, so the two compare equal and cannot both be case labels
        /// in one switch. Enum.ToString on 8 may return either name.
        /// </summary>
        [Enum("5", 61914, (CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera), new CgiReqT[] { CgiReqT.H264RINT, CgiReqT.H264RINT_2, CgiReqT.H264RINT_3, CgiReqT.H264RINT_4 })]
        H264Rint_5,
        // Names the code uses besides the members above
        H264Rint_8 = H264Rint_5
    }
}
