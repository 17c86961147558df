using System;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// These are bit flags, combined with | into one permission value. They run from 1 &lt;&lt; 1
    /// to 1 &lt;&lt; 18, and bits 0, 4 and 6 have no member. For example, MOVIE_LISTEN | SNAP = 2 +
    /// 32 = 34, and all members together give 0x7FFAE. No member equals 0, so an empty set prints
    /// as "0".
    /// </summary>
    [Flags]
    public enum UserAccessT
    {
        /// <summary> 配信映像機能を提供 </summary>
        NM_CNF_AUTH_PERM_MOVIE_LISTEN = 1 << 1,
        /// <summary> カメラ内蔵マイクの映像音声を提供 </summary>
        NM_CNF_AUTH_PERM_MOVIE_HEAR = 1 << 2,
        /// <summary> 期間指定プリントを行う </summary>
        NM_CNF_AUTH_PERM_PERIOD = 1 << 3,
        /// <summary> スナップ提供を行う </summary>
        NM_CNF_AUTH_PERM_SNAP = 1 << 5,
        /// <summary> SDカードの音声ログの再生を行う </summary>
        NM_CNF_AUTH_PERM_SDLOG = 1 << 7,
        /// <summary> SDカードの録画停止/再開、SDメモリーカード録画更新、録画の停止/開始を行う </summary>
        NM_CNF_AUTH_PERM_SDREC = 1 << 8,
        /// <summary> プリセット、パトロールを行う </summary>
        NM_CNF_AUTH_PERM_PRESET = 1 << 9,
        /// <summary> パンチルトを行う </summary>
        NM_CNF_AUTH_PERM_PAD = 1 << 10,
        /// <summary> ズームを行う </summary>
        NM_CNF_AUTH_PERM_ZOOM = 1 << 11,
        /// <summary> フォーカスを行う </summary>
        NM_CNF_AUTH_PERM_FOCUS = 1 << 12,
        /// <summary> 自動調整を行う </summary>
        NM_CNF_AUTH_PERM_AUTO = 1 << 13,
        /// <summary> 輝度を行う </summary>
        NM_CNF_AUTH_PERM_BRIGHT = 1 << 14,
        /// <summary> 補助装置制御を行う </summary>
        NM_CNF_AUTH_PERM_AUX = 1 << 15,
        /// <summary> RS485データを送受信する </summary>
        NM_CNF_AUTH_PERM_RS485 = 1 << 16,
        /// <summary> 映像レイアウトを行う </summary>
        NM_CNF_AUTH_PERM_LIVEPAGE = 1 << 17,
        /// <summary> 歪み補正を行う </summary>
        NM_CNF_AUTH_PERM_FISHEYE = 1 << 18,
    }

    /// <summary>
    /// 権限タイプ
    /// </summary>
    public enum UserAccessTypeT
    {
        /// <summary>
        /// 不明
        /// </summary>
        None=0,
        /// <summary>
        /// ライブ映像操作権限
        /// </summary>
        Ctrl=1,
        /// <summary>
        /// ライブ映像閲覧権限
        /// </summary>
        Live= 2,
        /// <summary>
        /// 認証、権限なしのユーザー
        /// </summary>
        NoUser= 3,
    }
}
