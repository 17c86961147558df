using System.Windows;
using GarsaVik.AiOnsiteCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Data
{
    /// <summary>
    /// One frame in camera coordinates (1920x1080 based), as read from a drawing or a detection
    /// result, with the flags the simulation sets while it checks scores and overlaps (IoU).
    /// </summary>
    public class RectInfoData
    {
        // The shape is kept untyped so that the data can be used where WPF is not loaded.
        private object _rectangle;

        public int Index { get; set; }
        /// <summary>
        /// Group number of frames that overlap each other.
        /// </summary>
        public int OverlapGroup { get; set; }
        public DetectorDrawAreaT Area { get; set; }
        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public bool IsExists { get; set; }
        public bool IsValidByCamera { get; set; }
        public bool IsShow { get; set; } = true;
        public bool AddNewLabel { get; set; }
        public bool ShowMultipleImage { get; set; }
        public bool IsOnlyShowNumber { get; set; }
        public bool Overlap { get; set; }
        public bool IsScoreOk { get; set; }
        /// <summary>
        /// Null until the scores of an overlapping pair have been compared.
        /// </summary>
        public bool? IsScoreSize { get; set; }
        public bool IsIouProcess { get; set; }
        public bool IsIouCalculationRes { get; set; }
        public double IouValue { get; set; }
        public double Score { get; set; }
        public double ShowScore { get; set; }
        public double UpshotScore { get; set; }
        public CategoryT CategoryEnum { get; set; }
        public GraphicsTypeT GraphicsType { get; set; }
        public ObjectLabelT ObjectLabel { get; set; }
        public LabelSwitchT LabelSwitchType { get; set; } = LabelSwitchT.NONE;

        public System.Windows.Shapes.Rectangle Rectangle
        {
            get { return (System.Windows.Shapes.Rectangle)_rectangle; }
            set { _rectangle = value; }
        }
    }
}
