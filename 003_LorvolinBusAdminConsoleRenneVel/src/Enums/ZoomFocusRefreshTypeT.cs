namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// ZoomFocus画面描画更新タイプT
    /// </summary>
    public enum ZoomFocusRefreshTypeT
    {
        /// <summary>
        /// スライダーEnabledChanged
        /// </summary>
        SliderEnabledChanged = 0,
        /// <summary>
        /// Toggle.CheckedChanged
        /// </summary>
        ToggleCheckedChanged = 1,
        /// <summary>
        /// 領域表示SizeChanged
        /// </summary>
        AreaShowSizeChanged = 2,

        /// <summary>
        /// 最大値タイプ
        /// </summary>
        MAX = 3
    }
}
