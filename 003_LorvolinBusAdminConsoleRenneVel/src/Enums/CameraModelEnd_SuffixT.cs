using System;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// カメラ型番 末尾のサフィックス の列挙型
    /// </summary>
    [Flags]
    public enum CameraModelEnd_SuffixT
    {
        /// <summary>
        /// 既定
        /// </summary>
        Default = 0,

        /// <summary>
        /// コンビ型
        /// </summary>
        L = 0x1,

        /// <summary>
        /// 赤外線LED付
        /// </summary>
        T = 0x2,

        /// <summary>
        /// 音声対応
        /// </summary>
        V = 0x4,

        /// <summary>
        /// ライン入力
        /// </summary>
        R = 0x8,

        /// <summary>
        /// ループ出力（ダイレクト)
        /// </summary>
        D = 0x10,

        /// <summary>
        /// ノンプライバシー 可
        /// </summary>
        N = 0x20,

        /// <summary>
        /// 照度センサー付
        /// </summary>
        B = 0x40,

        /// <summary>
        /// マルチセンサー
        /// </summary>
        G = 0x80,

        /// <summary>
        /// ベストショット
        /// </summary>
        S = 0x100,

        /// <summary>
        /// インテリジェント顔認証
        /// </summary>
        Q = 0x200,

        /// <summary>
        /// 超高感度
        /// </summary>
        UX = 0x400,

        /// <summary>
        /// 追加異常対応
        /// </summary>
        ZUX = 0x800,

        /// <summary>
        /// 高性能センサー
        /// </summary>
        W = 0x20000000,

        /// <summary>
        /// レンズ交換不可
        /// </summary>
        J = 0x40000000,
    }
}
