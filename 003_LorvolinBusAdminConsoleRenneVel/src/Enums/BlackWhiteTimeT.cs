using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// 白黒切り換え 方式切換時間のid列挙型
    /// </summary>
    public enum BlackWhiteTimeT
    {
        /// <summary>
        /// 2秒
        /// </summary>
        [Common.Enum("2", StringResourceIds.eBlackWhiteTime_2, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Black_white_time, CgiReqT.Black_white_time_CH2, CgiReqT.Black_white_time_CH3, CgiReqT.Black_white_time_CH4 })]
        BlackWhiteTime_2,
        /// <summary>
        /// 10秒
        /// </summary>
        [Common.Enum("10", StringResourceIds.eBlackWhiteTime_10, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Black_white_time, CgiReqT.Black_white_time_CH2, CgiReqT.Black_white_time_CH3, CgiReqT.Black_white_time_CH4 })]
        BlackWhiteTime_10,
        /// <summary>
        /// 30秒
        /// </summary>
        [Common.Enum("30", StringResourceIds.eBlackWhiteTime_30, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Black_white_time, CgiReqT.Black_white_time_CH2, CgiReqT.Black_white_time_CH3, CgiReqT.Black_white_time_CH4 })]
        BlackWhiteTime_30,
        /// <summary>
        /// 60秒
        /// </summary>
        [Common.Enum("60", StringResourceIds.eBlackWhiteTime_60, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Black_white_time, CgiReqT.Black_white_time_CH2, CgiReqT.Black_white_time_CH3, CgiReqT.Black_white_time_CH4 })]
        BlackWhiteTime_60,
    }
}
