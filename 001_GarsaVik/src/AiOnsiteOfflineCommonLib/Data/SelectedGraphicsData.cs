using GarsaVik.AiOnsiteOfflineCommonLib.Enum;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Data
{
    /// <summary>
    /// Sent as the sender of DrawGraphicsExtOnsiteHelperBase.SelectedEvent: the selected area,
    /// its rectangle and the colour group it belongs to.
    /// </summary>
    public class SelectedGraphicsData
    {
        public DetectorDrawAreaT Area { get; set; }
        public bool IsValidByCamera { get; set; }
        public RectangleInfoData RectInfoData { get; set; }
        public CategoryT CategoryColor { get; set; }
    }
}
