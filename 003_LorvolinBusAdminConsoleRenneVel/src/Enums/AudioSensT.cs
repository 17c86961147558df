using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// 入力音量 設定のid列挙型
    /// </summary>
    public enum AudioSensT
    {
        /// <summary>
        /// 大
        /// </summary>
        [Common.Enum("high", StringResourceIds.eHigh, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Audio_sens })]
        high,
        /// <summary>
        /// 中
        /// </summary>
        [Common.Enum("middle", StringResourceIds.eMiddle, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Audio_sens })]
        middle,
        /// <summary>
        /// 小
        /// </summary>
        [Common.Enum("low", StringResourceIds.eLow, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Audio_sens })]
        low,
        /// <summary>
        /// 大(ライン入力)
        /// </summary>
        [Common.Enum("line_high", StringResourceIds.eLineHigh, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Audio_sens })]
        line_high,
        /// <summary>
        /// 中(ライン入力)
        /// </summary>
        [Common.Enum("line_middle", StringResourceIds.eLineMiddle, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Audio_sens })]
        line_middle,
        /// <summary>
        /// 小(ライン入力)
        /// </summary>
        [Common.Enum("line_low", StringResourceIds.eLineLow, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Audio_sens })]
        line_low,
    }
}
