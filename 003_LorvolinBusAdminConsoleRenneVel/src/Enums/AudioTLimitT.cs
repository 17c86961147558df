using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// 音声出力 出力切断(TimeLimit)のid列挙型
    /// </summary>
    public enum AudioTLimitT
    {
        /// <summary>
        /// 6秒で自動切断
        /// </summary>
        [Common.Enum("6", StringResourceIds.eAudioTLimit_6, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Out_tlimit })]
        AudioTLimit_6,
        /// <summary>
        /// 7秒で自動切断
        /// </summary>
        [Common.Enum("7", StringResourceIds.eAudioTLimit_7, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Out_tlimit })]
        AudioTLimit_7,
        /// <summary>
        /// 8秒で自動切断
        /// </summary>
        [Common.Enum("8", StringResourceIds.eAudioTLimit_8, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Out_tlimit })]
        AudioTLimit_8,
        /// <summary>
        /// 出力切断しない
        /// </summary>
        [Common.Enum("0", StringResourceIds.eAudioTLimit_0, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Out_tlimit })]
        AudioTLimit_0,
        /// <summary>
        /// 9秒で自動切断
        /// </summary>
        [Common.Enum("9", StringResourceIds.eAudioTLimit_9, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Out_tlimit })]
        AudioTLimit_9,
        /// <summary>
        /// 10秒で自動切断
        /// </summary>
        [Common.Enum("10", StringResourceIds.eAudioTLimit_10, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Out_tlimit })]
        AudioTLimit_10,
        /// <summary>
        /// 2秒で自動切断
        /// </summary>
        [Common.Enum("2", StringResourceIds.eAudioTLimit_2, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Out_tlimit })]
        AudioTLimit_2,
        /// <summary>
        /// 1秒で自動切断
        /// </summary>
        [Common.Enum("1", StringResourceIds.eAudioTLimit_1, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Out_tlimit })]
        AudioTLimit_1,
    }
}
