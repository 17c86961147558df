namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// ズームタイプ
    /// </summary>
    public enum ZoomTypeT
    {
        /// <summary>
        /// デフォルト
        /// </summary>
        Default,
        /// <summary>
        /// フォーカス調整機能対応
        /// </summary>
        ZoomFocusAdjust,
        /// <summary>
        /// 光学ズームEX(背面フォーカス手動操作)対応
        /// </summary>
        EXOpticalZoomBackFocus,
        /// <summary>
        /// 光学ズームEX対応
        /// </summary>
        EXOpticalZoom,
        /// <summary>
        /// EXZoom対応
        /// </summary>
        EXZoom
    }
}
