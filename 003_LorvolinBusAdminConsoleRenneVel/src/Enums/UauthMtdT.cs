using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// ユーザー認証設定 認証方式の選択 enum
    /// </summary>
    public enum UauthMtdT
    {
        /// <summary> （0）クッキー認証 && WS-UsernameTokenを使用しない(Basic認証で制御する) </summary>
        [Enum("0", 63315, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.AuthMethod)]
        UauthMtd_0,

        /// <summary> （1）クッキー認証 && WS-UsernameTokenを使用する </summary>
        [Enum("1", 63316, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.AuthMethod)]
        UauthMtd_1,

        /// <summary> （2）Digest認証 </summary>
        [Enum("2", 63317, CameraTypeT.Next_S_Camera | CameraTypeT.AI_X_Camera | CameraTypeT.Next_Multi_Camera | CameraTypeT.High_S_Camera, cgi: CgiReqT.AuthMethod)]
        UauthMtd_2,
    }
}
