/*
 * Explicit values 0, 1, 3 and 4 with no member for 2, so casting 2 to NextMultiNoT gives a valid
 * but unnamed value.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// 接続先が「次世代ミドルサーバー」の場合、接続先IPアドレスの末尾３桁が以下の場合は項目の名称を変更する。
    /// 50 : 「再生開始チャンネル」→「接続先IPアドレスⅢの末尾３桁が50の場合は」「5MCH接続機能配下の、　番号表示」する。
    /// 51 : 「再生開始チャンネル」→「接続先IPアドレスⅢの末尾３桁が51の場合は」「5MCH接続機能配下の緑文字（0～3）の番号表示」する。
    /// </summary>
    public enum NextMultiNoT
    {
        Default = 0,
        MultiNo1 = 1,
        MultiNo3 = 3,
        MultiNo4 = 4,
    }
}
