namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    using Lorvolin.Bus.AdminConsole.RenneVel.Common;
    using System;

    /// <summary>
    /// ホワイトバランスモード。
    /// </summary>
    public enum WhiteBalanceT
    {
        /// <summary>
        /// オートマチック
        /// </summary>
        [Enum("awc", 62137, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.Whitebalance, CgiReqT.Whitebalance_CH2, CgiReqT.Whitebalance_CH3, CgiReqT.Whitebalance_CH4)]
        awc = 0, // オートマチック
        /// <summary>
        /// アウトドア
        /// </summary>
        [Enum("atw1", 62138, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.Whitebalance, CgiReqT.Whitebalance_CH2, CgiReqT.Whitebalance_CH3, CgiReqT.Whitebalance_CH4)]
        atw1 = 1, // アウトドア
        /// <summary>
        /// インドア
        /// </summary>
        [Enum("atw2", 62139, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, CgiReqT.Whitebalance, CgiReqT.Whitebalance_CH2, CgiReqT.Whitebalance_CH3, CgiReqT.Whitebalance_CH4)]
        atw2 = 2, // インドア
    }
}
