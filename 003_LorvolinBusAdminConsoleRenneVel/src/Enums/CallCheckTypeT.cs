namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// フォーカスが当たったときの呼出しチェックの種類
    /// </summary>
    public enum CallCheckTypeT
    {
        /// <summary>
        /// 初期処理
        /// </summary>
        Init,

        /// <summary>
        /// 入力中
        /// </summary>
        InputtIng,

        /// <summary>
        /// フォーカスが消失時
        /// </summary>
        LostFocus,
        // Names the code uses besides the members above
        LoadData = Init
    }
}
