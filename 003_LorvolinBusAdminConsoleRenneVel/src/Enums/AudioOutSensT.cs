using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// 配信音量 設定のid列挙型
    /// </summary>
    public enum AudioOutSensT
    {
        /// <summary>
        /// 大
        /// </summary>
        [Common.Enum("high", StringResourceIds.eAudioOutSensHigh, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Out_sens })]
        high,
        /// <summary>
        /// 中
        /// </summary>
        [Common.Enum("middle", StringResourceIds.eAudioOutSensMiddle, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Out_sens })]
        middle,
        /// <summary>
        /// 小
        /// </summary>
        [Common.Enum("low", StringResourceIds.eAudioOutSensLow, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Out_sens })]
        low,
    }
}
