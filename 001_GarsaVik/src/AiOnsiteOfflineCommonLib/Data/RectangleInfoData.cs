using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using GarsaVik.AiOnsiteCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Data
{
    /// <summary>
    /// One frame on the drawing canvas: its shapes (rectangle, number label, icon labels, resize
    /// handles), its points, its colour group, and the detection values when it comes from a
    /// detector (label, scores, box and upper-body box in image pixels).
    /// </summary>
    public class RectangleInfoData
    {
        // The WPF parts are kept untyped so that detection results can be built where WPF is not
        // loaded; only the typed properties below touch the WPF types.
        private object _rectangle;
        private object _text;
        private object _imageLabel;
        private object _newImageLabel;
        private object _ellipse;
        private object _horizontalLine;
        private object _verticalLine;
        private object _rectStrokeColor;

        public RectangleInfoData()
        {
            Index = -1;
            StrokeThickness = 2;
            Angle = AngleT.NOTHING;
        }

        public RectangleInfoData(CategoryT category) : this()
        {
            RectangCategory = category;
            ResetRectStrokeColor(category);
        }

        /// <summary>
        /// Colour group of the frame given at creation.
        /// </summary>
        public CategoryT RectangCategory { get; set; }
        /// <summary>
        /// Colour group the frame was drawn in; null until drawn.
        /// </summary>
        public CategoryT? Category { get; set; }
        /// <summary>
        /// Frame number, -1 while unnumbered.
        /// </summary>
        public int Index { get; set; }
        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }
        public Point BaseStartPoint { get; set; }
        public Point BaseEndPoint { get; set; }
        public double StrokeThickness { get; set; }
        public AngleT Angle { get; set; }
        public bool IsExists { get; set; }
        public bool IsValidByCamera { get; set; }
        public bool IsSelected { get; set; }
        public bool IsResetSize { get; set; }
        public bool IsShow { get; set; } = true;
        public bool AddNewLabel { get; set; }
        public bool ShowMultipleImage { get; set; }
        public bool IsOnlyShowNumber { get; set; }
        public GraphicsTypeT GraphicsType { get; set; }
        public LabelSwitchT LabelSwitchType { get; set; } = LabelSwitchT.NONE;

        // Detection values
        public ObjectLabelT Label { get; set; }
        public string Version { get; set; }
        public string Result { get; set; }
        public int DetIndex { get; set; } = -1;
        public double Score { get; set; }
        public double ShowScore { get; set; }
        public double Upshot_Score { get; set; }
        public double Xmin { get; set; }
        public double Ymin { get; set; }
        public double Xmax { get; set; }
        public double Ymax { get; set; }
        public double Upshot_Xmin { get; set; }
        public double Upshot_Ymin { get; set; }
        public double Upshot_Xmax { get; set; }
        public double Upshot_Ymax { get; set; }

        public Rectangle Rectangle
        {
            get { return (Rectangle)_rectangle; }
            set { _rectangle = value; }
        }

        public Label Text
        {
            get { return (Label)_text; }
            set { _text = value; }
        }

        public Label ImageLabel
        {
            get { return (Label)_imageLabel; }
            set { _imageLabel = value; }
        }

        public Label NewImageLabel
        {
            get { return (Label)_newImageLabel; }
            set { _newImageLabel = value; }
        }

        /// <summary>
        /// Resize handles.
        /// </summary>
        public List<Ellipse> Ellipse
        {
            get { return (List<Ellipse>)_ellipse; }
            set { _ellipse = value; }
        }

        public List<Line> HorizontalLine
        {
            get { return (List<Line>)_horizontalLine ?? (List<Line>)(_horizontalLine = new List<Line>()); }
            set { _horizontalLine = value; }
        }

        public List<Line> VerticalLine
        {
            get { return (List<Line>)_verticalLine ?? (List<Line>)(_verticalLine = new List<Line>()); }
            set { _verticalLine = value; }
        }

        public Brush RectStrokeColor
        {
            get { return (Brush)_rectStrokeColor; }
            set { _rectStrokeColor = value; }
        }

        /// <summary>
        /// Sets the stroke colour of the frame to the colour of its group.
        /// </summary>
        public void ResetRectStrokeColor(CategoryT category)
        {
            Color color;
            switch (category)
            {
                case CategoryT.Blue:
                    color = CommonConsts.DRAW_BLUE;
                    break;
                case CategoryT.Green:
                    color = CommonConsts.DRAW_GREEN;
                    break;
                case CategoryT.Orange:
                    color = CommonConsts.DRAW_ORANGE;
                    break;
                case CategoryT.Yellow:
                    color = CommonConsts.DRAW_YELLOW;
                    break;
                case CategoryT.ClassType1:
                    color = CommonConsts.DRAW_WHITE;
                    break;
                case CategoryT.ClassType2:
                    color = CommonConsts.DRAW_BLUE;
                    break;
                case CategoryT.ClassType3:
                    color = CommonConsts.DRAW_GREEN;
                    break;
                case CategoryT.ClassType4:
                    color = CommonConsts.DRAW_ORANGE;
                    break;
                case CategoryT.ClassType5:
                    color = CommonConsts.DRAW_YELLOW;
                    break;
                case CategoryT.AI:
                case CategoryT.Infer:
                    color = CommonConsts.LIGHT_BLUE;
                    break;
                default:
                    color = CommonConsts.DRAW_WHITE;
                    break;
            }
            RectStrokeColor = new SolidColorBrush(color);
        }
    }
}
