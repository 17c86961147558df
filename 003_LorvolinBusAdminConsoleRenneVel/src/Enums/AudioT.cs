using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// 音声 設定のid列挙型
    /// </summary>
    public enum AudioT
    {
        /// <summary>
        /// 無効
        /// </summary>
        [Common.Enum("off", StringResourceIds.eOff, CameraTypeT.All_Camera, new[] { CgiReqT.Audio })]
        off,
        /// <summary>
        /// 入力
        /// </summary>
        [Common.Enum("in", StringResourceIds.eAudioIn, CameraTypeT.All_Camera, new[] { CgiReqT.Audio })]
        Audio_in,
        /// <summary>
        /// 出力
        /// </summary>
        [Common.Enum("out", StringResourceIds.eAudioOut, CameraTypeT.All_Camera, new[] { CgiReqT.Audio })]
        Audio_out,
        /// <summary>
        /// 入出力(半二重)
        /// </summary>
        [Common.Enum("inout", StringResourceIds.eInout, CameraTypeT.All_Camera, new[] { CgiReqT.Audio })]
        inout,
        /// <summary>
        /// 入出力(全二重)
        /// </summary>
        [Common.Enum("inout_full", StringResourceIds.eInoutFull, CameraTypeT.All_Camera, new[] { CgiReqT.Audio })]
        inout_full,
    }
}
