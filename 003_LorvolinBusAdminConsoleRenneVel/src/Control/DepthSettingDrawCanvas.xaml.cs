/*
 * Lets the user draw up to two depth lines on a canvas and exchanges their end points through
 * bound properties. Pressing the mouse starts a dashed line and moving drags its end. Releasing
 * makes it solid and vertical and runs the completion commands, while leaving the canvas drops the
 * line in progress. Lines are told apart only by their Tag, "0" for the first and "1" for the
 * second, and DepthSettingLineList is kept in step with the Line children. Bound point
 * dictionaries redraw a line from Line1Start/Line1End or Line2Start/Line2End keys, the Remove
 * flags delete one, and toggling GetLinesDic writes the current points back into LinesDic.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{

    public partial class DepthSettingDrawCanvas : Canvas
    {

        #region field

        /// <summary>
        /// The line being dragged between mouse down and mouse up; set to null once the release
        /// finishes it.
        /// </summary>
        private Line _line;
        /// <summary>
        /// True only between a press and a release or leave; move and up events ignore _line while
        /// it is false.
        /// </summary>
        private bool _startDrawing;
        /// <summary>
        /// Lines drawn by mouse or from a bound dictionary, in the order added; its count caps
        /// drawing at two and decides which completion commands run on release.
        /// </summary>
        private List<Line> DepthSettingLineList = new List<Line>();

        #endregion

        #region Property

        public static readonly DependencyProperty RemoveFirstLineProperty = DependencyProperty.Register(
             "RemoveFirstLine",
             typeof(bool),
             typeof(DepthSettingDrawCanvas),
             new PropertyMetadata(false, RemoveFirstLinePropertyCallback));

        public bool RemoveFirstLine
        {
            get { return (bool)GetValue(RemoveFirstLineProperty); }
            set { SetValue(RemoveFirstLineProperty, value); }
        }

        /// <summary>
        /// Runs on every change of RemoveFirstLine, in either direction, and never reads the new
        /// value, so a binding must flip the flag again to trigger another removal.
        /// </summary>
        private static void RemoveFirstLinePropertyCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DepthSettingDrawCanvas depthSettingDrawCanvas = d as DepthSettingDrawCanvas;
            if (depthSettingDrawCanvas != null)
            {
                RemoveLine(depthSettingDrawCanvas, "0");
                // Only Line1Start is checked; Line1End goes with it because
                // GetLinesDicPropertyCallback adds the two keys as a pair.
                if (depthSettingDrawCanvas.LinesDic != null && depthSettingDrawCanvas.LinesDic.ContainsKey("Line1Start"))
                {
                    depthSettingDrawCanvas.LinesDic.Remove("Line1Start");
                    depthSettingDrawCanvas.LinesDic.Remove("Line1End");
                }
                if (depthSettingDrawCanvas.RemoveFirstLineComplatedCommand != null)
                {
                    // Fires after the line and its points are gone, so the receiver sees the
                    // cleared state.
                    depthSettingDrawCanvas.RemoveFirstLineComplatedCommand.Execute(null);
                }
            }
        }


        public static readonly DependencyProperty DrawFristLineComplatedCommandProperty = DependencyProperty.Register(
             "DrawFristLineComplatedCommand",
             typeof(ICommand),
             typeof(DepthSettingDrawCanvas),
             new PropertyMetadata(null));

        public ICommand DrawFristLineComplatedCommand
        {
            get { return (ICommand)GetValue(DrawFristLineComplatedCommandProperty); }
            set { SetValue(DrawFristLineComplatedCommandProperty, value); }
        }

        public static readonly DependencyProperty DrawSecondLineComplatedCommandProperty = DependencyProperty.Register(
             "DrawSecondLineComplatedCommand",
             typeof(ICommand),
             typeof(DepthSettingDrawCanvas),
             new PropertyMetadata(null));

        public ICommand DrawSecondLineComplatedCommand
        {
            get { return (ICommand)GetValue(DrawSecondLineComplatedCommandProperty); }
            set { SetValue(DrawSecondLineComplatedCommandProperty, value); }
        }

        public static readonly DependencyProperty RemoveFirstLineComplatedCommandProperty = DependencyProperty.Register(
             "RemoveFirstLineComplatedCommand",
             typeof(ICommand),
             typeof(DepthSettingDrawCanvas),
             new PropertyMetadata(null));

        public ICommand RemoveFirstLineComplatedCommand
        {
            get { return (ICommand)GetValue(RemoveFirstLineComplatedCommandProperty); }
            set { SetValue(RemoveFirstLineComplatedCommandProperty, value); }
        }

        public static readonly DependencyProperty RemoveSecondLineComplatedCommandProperty = DependencyProperty.Register(
             "RemoveSecondLineComplatedCommand",
             typeof(ICommand),
             typeof(DepthSettingDrawCanvas),
             new PropertyMetadata(null));

        public ICommand RemoveSecondLineComplatedCommand
        {
            get { return (ICommand)GetValue(RemoveSecondLineComplatedCommandProperty); }
            set { SetValue(RemoveSecondLineComplatedCommandProperty, value); }
        }

        public static readonly DependencyProperty RemoveSecondLineProperty = DependencyProperty.Register(
             "RemoveSecondLine",
             typeof(bool),
             typeof(DepthSettingDrawCanvas),
             new PropertyMetadata(false, RemoveSecondLinePropertyCallback));

        public bool RemoveSecondLine
        {
            get { return (bool)GetValue(RemoveSecondLineProperty); }
            set { SetValue(RemoveSecondLineProperty, value); }
        }

        private static void RemoveSecondLinePropertyCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DepthSettingDrawCanvas depthSettingDrawCanvas = d as DepthSettingDrawCanvas;
            if (depthSettingDrawCanvas != null)
            {
                // Mirrors the first-line removal for tag "1" and the Line2 keys.
                RemoveLine(depthSettingDrawCanvas, "1");
                if (depthSettingDrawCanvas.LinesDic != null && depthSettingDrawCanvas.LinesDic.ContainsKey("Line2Start"))
                {
                    depthSettingDrawCanvas.LinesDic.Remove("Line2Start");
                    depthSettingDrawCanvas.LinesDic.Remove("Line2End");
                }
                if (depthSettingDrawCanvas.RemoveSecondLineComplatedCommand != null)
                {
                    depthSettingDrawCanvas.RemoveSecondLineComplatedCommand.Execute(null);
                }
            }
        }

        public static readonly DependencyProperty LinesDicProperty = DependencyProperty.Register(
             "LinesDic",
             typeof(Dictionary<string, Point>),
             typeof(DepthSettingDrawCanvas),
             new PropertyMetadata(null));

        public Dictionary<string, Point> LinesDic
        {
            get { return (Dictionary<string, Point>)GetValue(LinesDicProperty); }
            set { SetValue(LinesDicProperty, value); }
        }

        public static readonly DependencyProperty GetLinesDicProperty = DependencyProperty.Register(
             "GetLinesDic",
             typeof(bool),
             typeof(DepthSettingDrawCanvas),
             new PropertyMetadata(false, GetLinesDicPropertyCallback));

        public bool GetLinesDic
        {
            get { return (bool)GetValue(GetLinesDicProperty); }
            set { SetValue(GetLinesDicProperty, value); }
        }

        /// <summary>
        /// Replaces LinesDic with a new dictionary built from the current Line children, so points
        /// of removed lines disappear; like the Remove flags, it reacts to a change of GetLinesDic,
        /// not to its value.
        /// </summary>
        private static void GetLinesDicPropertyCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var depthSettingDrawCanvas = d as DepthSettingDrawCanvas;
            Line line = null;
            double temp = 0;

            if (depthSettingDrawCanvas != null)
            {
                depthSettingDrawCanvas.LinesDic = new Dictionary<string, Point>();
                foreach (var item in depthSettingDrawCanvas.Children)
                {
                    if (item is Line)
                    {
                        line = (Line)item;
                        // The end points are swapped so that Start is always the upper point, with
                        // the smaller Y. A line dragged from Y 200 up to Y 50 is stored as Start Y
                        // 50 and End Y 200. The swap is made on the line itself, so the drawn line
                        // changes too.
                        if (line.Y1 > line.Y2)
                        {
                            temp = line.Y1;
                            line.Y1 = line.Y2;
                            line.Y2 = temp;
                        }
                        // Tag "0" fills the Line1 keys and any other tag fills the Line2 keys;
                        // each tag may appear on only one line, since Dictionary.Add throws on a
                        // repeated key.
                        if (line.Tag.ToString() == "0")
                        {
                            depthSettingDrawCanvas.LinesDic.Add("Line1Start", new Point(line.X1, line.Y1));
                            depthSettingDrawCanvas.LinesDic.Add("Line1End", new Point(line.X2, line.Y2));
                        }
                        else
                        {
                            depthSettingDrawCanvas.LinesDic.Add("Line2Start", new Point(line.X1, line.Y1));
                            depthSettingDrawCanvas.LinesDic.Add("Line2End", new Point(line.X2, line.Y2));
                        }
                    }
                }
            }
        }

        public static readonly DependencyProperty DrawLinesFristProperty = DependencyProperty.Register(
             "DrawFristLines",
             typeof(Dictionary<string, Point>),
             typeof(DepthSettingDrawCanvas),
             new PropertyMetadata(null, DrawFristLinesPropertyChangedCallback));

        public Dictionary<string, Point> DrawFristLines
        {
            get { return (Dictionary<string, Point>)GetValue(DrawLinesFristProperty); }
            set { SetValue(DrawLinesFristProperty, value); }
        }

        /// <summary>
        /// Redraws the first line from the bound points. The old tag "0" line is removed first, and
        /// a new one is added only when both Line1Start and Line1End are present, so a dictionary
        /// missing either key just clears the line. A null dictionary leaves the canvas unchanged.
        /// </summary>
        private static void DrawFristLinesPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var depthSettingDrawCanvas = d as DepthSettingDrawCanvas;
            if (depthSettingDrawCanvas != null && depthSettingDrawCanvas.DrawFristLines != null)
            {
                RemoveLine(depthSettingDrawCanvas, "0");
                if (depthSettingDrawCanvas.DrawFristLines.ContainsKey("Line1Start") && depthSettingDrawCanvas.DrawFristLines.ContainsKey("Line1End"))
                {
                    Line line = new Line();
                    line.X1 = depthSettingDrawCanvas.DrawFristLines["Line1Start"].X;
                    line.Y1 = depthSettingDrawCanvas.DrawFristLines["Line1Start"].Y;
                    line.X2 = depthSettingDrawCanvas.DrawFristLines["Line1End"].X;
                    line.Y2 = depthSettingDrawCanvas.DrawFristLines["Line1End"].Y;
                    // Drawn solid, with the same thickness as a mouse-drawn line, and tagged "0"
                    // so later removals and lookups find it.
                    line.StrokeThickness = 6;
                    line.Stroke = new SolidColorBrush(Colors.White);
                    line.Tag = "0";
                    depthSettingDrawCanvas.Children.Add(line);
                    // Added to the list as well, so it counts toward the two-line limit on mouse
                    // drawing.
                    depthSettingDrawCanvas.DepthSettingLineList.Add(line);
                }
            }

        }

        public static readonly DependencyProperty DrawLinesSecondProperty = DependencyProperty.Register(
             "DrawSecondLines",
             typeof(Dictionary<string, Point>),
             typeof(DepthSettingDrawCanvas),
             new PropertyMetadata(null, DrawSecondLinesPropertyChangedCallback));

        public Dictionary<string, Point> DrawSecondLines
        {
            get { return (Dictionary<string, Point>)GetValue(DrawLinesSecondProperty); }
            set { SetValue(DrawLinesSecondProperty, value); }
        }

        private static void DrawSecondLinesPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var depthSettingDrawCanvas = d as DepthSettingDrawCanvas;
            if (depthSettingDrawCanvas != null && depthSettingDrawCanvas.DrawSecondLines != null)
            {
                // Same steps as the first line, but for tag "1", the Line2 keys and a blue stroke.
                RemoveLine(depthSettingDrawCanvas, "1");
                if (depthSettingDrawCanvas.DrawSecondLines.ContainsKey("Line2Start") && depthSettingDrawCanvas.DrawSecondLines.ContainsKey("Line2End"))
                {
                    Line line = new Line();
                    line.X1 = depthSettingDrawCanvas.DrawSecondLines["Line2Start"].X;
                    line.Y1 = depthSettingDrawCanvas.DrawSecondLines["Line2Start"].Y;
                    line.X2 = depthSettingDrawCanvas.DrawSecondLines["Line2End"].X;
                    line.Y2 = depthSettingDrawCanvas.DrawSecondLines["Line2End"].Y;
                    line.StrokeThickness = 6;
                    line.Stroke = new SolidColorBrush(Colors.Blue);
                    line.Tag = "1";
                    depthSettingDrawCanvas.Children.Add(line);
                    depthSettingDrawCanvas.DepthSettingLineList.Add(line);
                }
            }
        }

        #endregion

        #region Constructors

        public DepthSettingDrawCanvas()
        {
            InitializeComponent();

            // Drawing is driven entirely by these four mouse events.
            this.MouseDown += DepthSettingDrawCanvas_MouseDown;
            this.MouseMove += DepthSettingDrawCanvas_MouseMove;
            this.MouseUp += DepthSettingDrawCanvas_MouseUp;
            this.MouseLeave += DepthSettingDrawCanvas_MouseLeave;
        }

        #endregion

        #region Event

        private void DepthSettingDrawCanvas_MouseLeave(object sender, MouseEventArgs e)
        {
            // Dragging off the canvas discards the unfinished line from both the canvas and the
            // list, so it does not count toward the two-line limit.
            if (_line != null)
            {
                this.Children.Remove(_line);
                DepthSettingLineList.Remove(_line);
                _startDrawing = false;
            }
        }

        private void DepthSettingDrawCanvas_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (_line != null && _startDrawing == true)
            {
                // Copying X1 into X2 makes the finished line vertical, so only the vertical extent
                // of the drag is kept; a drag from (40,10) to (90,120) ends as (40,10)-(40,120).
                // The empty dash array turns the dashed preview solid.
                _line.X2 = _line.X1;
                _line.StrokeDashArray = new DoubleCollection();
                _startDrawing = false;
                _line = null;
                // With one line present only the first command runs; with two, both commands run,
                // whichever tag the new line got.
                if (DepthSettingLineList.Count == 1)
                {
                    if (DrawFristLineComplatedCommand != null)
                    {
                        DrawFristLineComplatedCommand.Execute(null);
                    }
                }
                else
                {
                    if (DrawFristLineComplatedCommand != null)
                    {
                        DrawFristLineComplatedCommand.Execute(null);
                    }
                    if (DrawSecondLineComplatedCommand != null)
                    {
                        DrawSecondLineComplatedCommand.Execute(null);
                    }
                }
            }
        }

        private void DepthSettingDrawCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (_line != null && _startDrawing == true)
            {
                var p = e.GetPosition(this);
                _line.X2 = p.X;
                _line.Y2 = p.Y;
            }
        }

        private void DepthSettingDrawCanvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A press with two lines already present starts nothing.
            if (DepthSettingLineList.Count > 1)
            {
                return;
            }

            // Start and end both begin at the press point, giving a zero-length line that
            // MouseMove stretches.
            var p = e.GetPosition(this);
            _line = new Line();
            _line.X1 = p.X;
            _line.Y1 = p.Y;
            _line.X2 = p.X;
            _line.Y2 = p.Y;
            _line.StrokeDashArray = new DoubleCollection { 2, 3 };
            _line.StrokeThickness = 6;
            if (DepthSettingLineList.Count == 0)
            {
                _line.Stroke = new SolidColorBrush((Color) ColorConverter.ConvertFromString("#ffffff"));
                _line.Tag = "0";
            }
            else if (DepthSettingLineList.Select(i => i.Tag.ToString() == "0").First())
            {
                _line.Stroke = new SolidColorBrush((Color) ColorConverter.ConvertFromString("#0070c0"));
                _line.Tag = "1";
            }
            else
            {
                _line.Stroke = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#ffffff"));
                _line.Tag = "0";
            }
            _startDrawing = true;
            this.Children.Add(_line);
            // The line joins both the canvas and the list so the two stay in step.
            DepthSettingLineList.Add(_line);
        }

        #endregion

        #region Function

        /// <summary>
        /// Removes each visited Line whose Tag matches index from both the canvas and
        /// DepthSettingLineList, and removes any non-Line child it meets as well. Every Line child
        /// is expected to carry a Tag, since ToString is called on it.
        /// </summary>
        private static void RemoveLine(DepthSettingDrawCanvas canvas, string index)
        {
            for (var i = 0; i < canvas.Children.Count; i++)
            {
                if (canvas.Children[i] is Line)
                {
                    if (((Line)canvas.Children[i]).Tag.ToString() == index)
                    {
                        canvas.DepthSettingLineList.Remove((Line)canvas.Children[i]);
                        canvas.Children.Remove(canvas.Children[i]);
                    }
                }
                else
                {
                    canvas.Children.Remove(canvas.Children[i]);
                }
            }
        }

        #endregion

    }
}
