using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// 音声出力 インタリーブ設定のid列挙型
    /// </summary>
    public enum AudioOutIntT
    {
        /// <summary>
        /// 1.5 kByte/s
        /// </summary>
        [Common.Enum("160", StringResourceIds.eAudioOutInt_160, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Out_interval726 })]
        AudioOutInt_160,
        /// <summary>
        /// 3 kByte/s
        /// </summary>
        [Common.Enum("320", StringResourceIds.eAudioOutInt_320, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Out_interval726 })]
        AudioOutInt_320,
        /// <summary>
        /// 6 kByte/s
        /// </summary>
        [Common.Enum("640", StringResourceIds.eAudioOutInt_640, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Out_interval726 })]
        AudioOutInt_640,
        /// <summary>
        /// 12 kByte/s
        /// </summary>
        [Common.Enum("1280", StringResourceIds.eAudioOutInt_1280, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, new[] { CgiReqT.Out_interval726 })]
        AudioOutInt_1280,
    }
}
