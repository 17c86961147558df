/*
 * Display modes for the learning edit screen's paint tool, valued 0 to 7.
 */
namespace GarsaVik.AiOnsiteOfflineCommonLib.Enum
{
    /// <summary>
    /// 学習EDIT画面表示モード（ペイントツール用）
    /// </summary>
    public enum DrawModelT
    {
        NOTHING = 0,
        SELECTED,
        DRAW_RECTANGLE,
        DRAW_POLYGON,
        LEARNING,
        HEATMAP,
        PORTRAYA_LEARNING,
        DISABLE
    }
}
