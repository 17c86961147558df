/*
 * A WPF Grid lays either a clickable mask-cell map or, when IsMainGrid is set, bare star-sized
 * tracks over a camera picture, and draws its own grid lines in OnRender. Dependency-property
 * callbacks drive the rebuilds. Visibility, height and mask-mode changes, plus resolution changes
 * on the main grid, clear the row and column definitions and call CreateMainGrid or
 * CreateImageGrid; the latter lays out one CustomBorder per row/column enum pair, placed by camera
 * rotation, and stacks a transparent Canvas on top. Clicking a border toggles it. While the canvas
 * is shown, clicks on it build a polygon whose vertices, dots and rubber-band edge live in the m_
 * fields until it closes; GraphProcess then selects the borders it overlaps and hands the points
 * to GraphDataMgr. Selection comes in through SetSelectGridData when cells are built and goes out
 * through GetSelectGridData, which is refilled whenever GetSelectGridValue changes.
 */
using Newtonsoft.Json;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Line = System.Windows.Shapes.Line; 
using Point = System.Windows.Point;
using Brush = System.Windows.Media.Brush;
using Brushes = System.Windows.Media.Brushes;
using Color = System.Windows.Media.Color;
using ColorConverter = System.Windows.Media.ColorConverter;
using Pen = System.Windows.Media.Pen;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    public class CustomGrid : Grid
    {
        /// <summary>
        /// Dot markers of the polygon being drawn, kept apart from the lines so InitPoint can
        /// remove just the dots and leave a finished outline on the canvas.
        /// </summary>
        private List<Ellipse> m_EllipseList = new List<Ellipse>();

        /// <summary>
        /// First vertex of the polygon in progress; null means no polygon is being drawn, so the
        /// next canvas click starts a new one.
        /// </summary>
        private Data.PointData m_StartPoint = null;

        /// <summary>
        /// Rubber-band edge whose far end follows the mouse in canvas_MouseMove; each new click
        /// leaves it where the mouse last was and starts a fresh one.
        /// </summary>
        private Line m_CurrentLine = null;

        /// <summary>
        /// Vertices of the current polygon in canvas coordinates; a click that closes on the start
        /// point is not added, while the click that reaches the PointNumMax limit is.
        /// </summary>
        private List<Data.PointData> m_GraphPointList = new List<Data.PointData>();

        /// <summary>
        /// Pixel tolerance on each axis for a click to count as landing on the start point: with
        /// start (100, 50), a click at (104, 55) closes the polygon, one at (106, 50) does not.
        /// </summary>
        private const int PointDeltaMinLimit = 5;

        /// <summary>
        /// Vertex cap: once 15 points are stored, the next click is added as the 16th and closes
        /// the polygon by itself.
        /// </summary>
        private const int PointNumMax = 16;

        /// <summary>
        /// Stroke width of every polygon edge, both the live ones and those rebuilt from stored
        /// data.
        /// </summary>
        private const int LineStrokeThickness = 5;

        /// <summary>
        /// Drawing overlay spanning the whole image grid; replaced by each CreateImageGrid and null
        /// until the first one, which is why the callbacks test it before use.
        /// </summary>
        private Canvas m_GraphCanvas = null;

        /// <summary>
        /// Gate for canvas_SizeChanged: false while stored lines are being restored so the layout
        /// pass that follows does not wipe them, true once the idle-priority callback has run.
        /// </summary>
        private bool m_IsCanClearGraphBySizeChanged = false;
        #region DependencyProperty

        /// <summary>
        /// 遮蔽區塊MAP設定選項 12 * 16
        /// </summary> 
        public static readonly DependencyProperty MaskAreaChecked12X16Property = DependencyProperty.Register(
          "MaskAreaChecked12X16",
            typeof(bool),
            typeof(CustomGrid),
            new PropertyMetadata(default(bool), MaskAreaChecked12X16CallBack));

        public bool MaskAreaChecked12X16
        {
            get => (bool)GetValue(MaskAreaChecked12X16Property);
            set => SetValue(MaskAreaChecked12X16Property, value);
        }

        /// <summary>
        /// Registered for both MaskAreaChecked12X16 and IsMaskAreaDataUpdate, so any change to
        /// either one rebuilds the image grid from scratch.
        /// </summary>
        private static void MaskAreaChecked12X16CallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is Control.CustomGrid CustomGrid))
            {
                return;
            }

            // CreateImageGrid only appends definitions, so the old ones must go first or the new
            // row and column counts would be added on top of the previous ones.
            CustomGrid.ColumnDefinitions.Clear();
            CustomGrid.RowDefinitions.Clear();

            //繪圖狀態切換不顯示的話清除畫面
            //改成先把動態遮蔽中畫線區塊取消顯示後,
            //換遮蔽格式後再做單數雙數轉換並銜接之前做的繪圖
            var visibility = CustomGrid.GraphVisibility;
            // The rebuilt canvas starts collapsed; the visibility saved beforehand is reapplied so
            // drawing mode survives the format switch and its stored lines are drawn again.
            CustomGrid.CreateImageGrid();
            CustomGrid.GraphVisibilityChanged(visibility);
        }

        /// <summary>
        /// 遮蔽區塊MAP是否有更新狀況
        /// </summary>
        public static readonly DependencyProperty IsMaskAreaDataUpdateProperty = DependencyProperty.Register(
          "IsMaskAreaDataUpdate",
            typeof(bool),
            typeof(CustomGrid),
            new PropertyMetadata(default(bool), MaskAreaChecked12X16CallBack));

        public bool IsMaskAreaDataUpdate
        {
            get => (bool)GetValue(IsMaskAreaDataUpdateProperty);
            set => SetValue(IsMaskAreaDataUpdateProperty, value);
        }

        /// <summary>
        /// 是否顯示繪圖型態
        /// </summary> 
        public static readonly DependencyProperty GraphVisibilityProperty = DependencyProperty.Register(
          "GraphVisibility",
            typeof(Visibility),
            typeof(CustomGrid),
            new PropertyMetadata(Visibility.Collapsed, GraphVisibilityCallBack));

        public Visibility GraphVisibility
        {
            get => (Visibility)GetValue(GraphVisibilityProperty);
            set => SetValue(GraphVisibilityProperty, value);
        }

        private static void GraphVisibilityCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Before the first image-grid build there is no canvas to show or hide, so the change
            // is ignored here; the next build reapplies the current value.
            if (!(d is Control.CustomGrid CustomGrid) || CustomGrid.m_GraphCanvas == null)
            {
                return;
            }
            CustomGrid.GraphVisibilityChanged(CustomGrid.GraphVisibility);
        }

        /// <summary>
        /// Shows or hides the canvas, then loads or clears the drawing according to the canvas's
        /// resulting visibility.
        /// </summary>
        private void GraphVisibilityChanged(Visibility visibility)
        {
            m_GraphCanvas.Visibility = visibility;
            InitGridAndGraphByMode(m_GraphCanvas.Visibility == Visibility.Visible);
        }

        /// <summary>
        /// In graph mode, redraws the stored polygon edges onto the canvas and, for the 12x16 map,
        /// restores the stored cell selection; otherwise wipes all dots and lines from the canvas.
        /// </summary>
        private void InitGridAndGraphByMode(bool isGraph)
        {
            if (isGraph)
            {
                //繪圖畫線時，只有mouse down才可以清除之前畫的格子
                m_IsCanClearGraphBySizeChanged = false;
                // The stored edges are added while the gate is closed, so a SizeChanged raised by
                // the layout they cause cannot clear them again.
                InitChildren(GetGraphChildren());

                // SystemIdle priority queues this behind pending layout and render work, so
                // size-change clearing is re-enabled only after the grid has settled.
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    //動態遮蔽修改為紀錄選取格點
                    if (MaskAreaChecked12X16)
                    {
                        InitBorderSelectedStatus();
                    }
                    m_IsCanClearGraphBySizeChanged = true;
                }), System.Windows.Threading.DispatcherPriority.SystemIdle);
            }
            else
            {
                //繪圖模式關閉時清除繪圖
                InitPoint(isClearLine: true);
            }
        }

        /// <summary>
        /// Makes the borders' selection match the stored row/column pairs: a selected border is
        /// first toggled off, then toggled back on if its pair is stored. So selected and stored
        /// stays selected, selected only becomes clear, stored only becomes selected. With no
        /// stored pairs nothing is touched.
        /// </summary>
        private void InitBorderSelectedStatus()
        {
            var _pairList = GraphDataMgr.Instance.GetSelectedMaskRowColumnList();
            if (_pairList.Count > 0)
            {
                foreach (var child in Children)
                {
                    if (child is Control.CustomBorder)
                    {
                        Control.CustomBorder border = (Control.CustomBorder)child;
                        if (border.IsSelected)
                        {
                            // The toggle handler never reads its event arguments, so null is
                            // enough for a programmatic toggle.
                            border_MouseLeftButtonDown(border, null);
                        }
                        // KeyValuePair is a struct, so Equals compares the row and column values
                        // themselves.
                        if(_pairList.Exists(pair => pair.Equals(new KeyValuePair<MaskAreaRowT, MaskAreaColumnT>(border.MaskAreaRow, border.MaskAreaColumn))))
                        {
                            border_MouseLeftButtonDown(border, null);
                        }
                    }
                }
            }
        }

        public CustomGrid()
        {
        }

        static CustomGrid()
        {
            // Points the default style lookup at CustomGrid instead of Grid, so a theme style
            // keyed on this type applies.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Control.CustomGrid), new FrameworkPropertyMetadata(typeof(Control.CustomGrid)));
        }

        /// <summary>
        /// 是否顯示格線
        /// </summary>
        public static readonly DependencyProperty ShowCustomGridLinesProperty = DependencyProperty.Register(
          "ShowCustomGridLines",
            typeof(bool),
            typeof(CustomGrid),
            new UIPropertyMetadata(default(bool)));

        public bool ShowCustomGridLines
        {
            get => (bool)GetValue(ShowCustomGridLinesProperty);
            set => SetValue(ShowCustomGridLinesProperty, value);
        }

        /// <summary>
        /// 格線顯示模式
        /// </summary>
        public static readonly DependencyProperty GridLinesVisibilityProperty = DependencyProperty.Register(
              "GridLinesVisibility",
            typeof(GridLinesVisibilityEnum),
            typeof(CustomGrid),
            new UIPropertyMetadata(GridLinesVisibilityEnum.Both));

        public enum GridLinesVisibilityEnum
        {
            Both,
            Vertical,
            Horizontal,
            None
        }

        public GridLinesVisibilityEnum GridLinesVisibility
        {
            get => (GridLinesVisibilityEnum)GetValue(GridLinesVisibilityProperty);
            set => SetValue(GridLinesVisibilityProperty, value);
        }

        /// <summary>
        /// 格線顏色
        /// </summary>
        public static readonly DependencyProperty GridLineBrushProperty =
            DependencyProperty.Register("GridLineBrush", typeof(Brush), typeof(CustomGrid), new UIPropertyMetadata(Brushes.Black));

        public Brush GridLineBrush
        {
            get => (Brush)GetValue(GridLineBrushProperty);
            set => SetValue(GridLineBrushProperty, value);
        }

        /// <summary>
        /// 格線厚度
        /// </summary>
        public static readonly DependencyProperty GridLineThicknessProperty =
            DependencyProperty.Register("GridLineThickness", typeof(double), typeof(CustomGrid), new UIPropertyMetadata(1.0));

        public double GridLineThickness
        {
            get => (double)GetValue(GridLineThicknessProperty);
            set => SetValue(GridLineThicknessProperty, value);
        }

        /// <summary>
        /// 視窗預覽(儲存={欄行=選取值})
        /// </summary>
        public static readonly DependencyProperty SetSelectGridDataProperty =
            DependencyProperty.Register("SetSelectGridData", typeof(Dictionary<MaskAreaRowT, MaskAreaColumnT>), typeof(CustomGrid), new PropertyMetadata(null));

        public Dictionary<MaskAreaRowT, MaskAreaColumnT> SetSelectGridData
        {
            get => (Dictionary<MaskAreaRowT, MaskAreaColumnT>)GetValue(SetSelectGridDataProperty);
            set => SetValue(SetSelectGridDataProperty, value);
        }

        /// <summary>
        /// 拿自訂格子儲存的選取值(儲存={欄行=選取值})
        /// </summary>
        public static readonly DependencyProperty GetSelectGridDataProperty =
            DependencyProperty.Register("GetSelectGridData", typeof(Dictionary<MaskAreaRowT, MaskAreaColumnT>), typeof(CustomGrid), new PropertyMetadata(null));

        /// <summary>
        /// Filled by GetSelectGridValuePropertyCallback with one entry per mask row, each holding
        /// the mask of its selected columns.
        /// </summary>
        public Dictionary<MaskAreaRowT, MaskAreaColumnT> GetSelectGridData
        {
            get => (Dictionary<MaskAreaRowT, MaskAreaColumnT>)GetValue(GetSelectGridDataProperty);
            set => SetValue(GetSelectGridDataProperty, value);
        }

        /// <summary>
        /// 拿取格子值
        /// </summary>
        public static readonly DependencyProperty GetSelectGridValueProperty =
            DependencyProperty.Register("GetSelectGridValue", typeof(bool), typeof(CustomGrid), new PropertyMetadata(default(bool), GetSelectGridValuePropertyCallback));

        public bool GetSelectGridValue
        {
            get => (bool)GetValue(GetSelectGridValueProperty);
            set => SetValue(GetSelectGridValueProperty, value);
        }

        /// <summary>
        /// Runs on every change of GetSelectGridValue in either direction, so toggling it is how a
        /// fresh readout into GetSelectGridData is requested.
        /// </summary>
        private static void GetSelectGridValuePropertyCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is Control.CustomGrid CustomGrid))
            {
                return;
            }

            try
            {
                // A new dictionary each time changes the property value by reference, so anything
                // bound to it sees the update.
                CustomGrid.GetSelectGridData = new Dictionary<MaskAreaRowT, MaskAreaColumnT>();

                // 初始化
                foreach (var maskAreaColumn in typeof(MaskAreaColumnT).GetEnumValues())
                {
                    MaskAreaColumnT maskAreaColumnT = (MaskAreaColumnT)maskAreaColumn;
                    foreach (MaskAreaRowT maskAreaRow in typeof(MaskAreaRowT).GetEnumValues())
                    {
                        CustomGrid.GetSelectGridData[maskAreaRow] = (MaskAreaColumnT)(0);
                    }
                }

                //取值
                foreach (var child in CustomGrid.Children)
                {
                    if (child is CustomBorder)
                    {
                        CustomBorder border = (CustomBorder)child;
                        if (border.IsSelected)
                        {
                            if (CustomGrid.MaskAreaChecked12X16)
                            {
                                // Column values are combined as bit flags, so each row ends up
                                // with the OR of every selected column in it: selecting columns A
                                // and C in row R maps R to A|C.
                                CustomGrid.GetSelectGridData[border.MaskAreaRow] |= border.MaskAreaColumn;
                            }
                            else
                            {
                                // A camera cell covers one or more mask rows and columns; every
                                // combination of its mapped rows and columns is marked in the
                                // result.
                                var _dataRowList = border.MaskAreaCameraRow.GetMaskAreaViewDatasByCameraData();
                                var _dataColumnList = border.MaskAreaCameraColumn.GetMaskAreaViewDatasByCameraData();
                                foreach (var _dataRow in _dataRowList)
                                {
                                    foreach (var _dataColumn in _dataColumnList)
                                    {
                                        CustomGrid.GetSelectGridData[_dataRow] |= _dataColumn;
                                    }
                                }
                            }                           
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // A failure is logged and swallowed, leaving whatever the dictionary held at that
                // point.
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// 自訂義格子數
        /// </summary>
        public static readonly DependencyProperty UpperGridSquaresRowProperty =
            DependencyProperty.Register("UpperGridSquaresRow", typeof(int), typeof(CustomGrid), new PropertyMetadata(-1, UpperGridSquaresRowPropertyCallback));

        public int UpperGridSquaresRow
        {
            get => (int)GetValue(UpperGridSquaresRowProperty);
            set => SetValue(UpperGridSquaresRowProperty, value);
        }

        /// <summary>
        /// Replaces every child, including cells and the drawing canvas, with at most one highlight
        /// band. The value is one-based, so 3 highlights row index 2 across all columns; values
        /// outside 1..RowDefinitions.Count, including the default -1, leave the grid empty.
        /// </summary>
        private static void UpperGridSquaresRowPropertyCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
             
            Control.CustomGrid CustomGrid = d as Control.CustomGrid;
            CustomGrid.Children.Clear();
            var limitY = (int)e.NewValue;

            if(limitY >= 1 && limitY <= CustomGrid.RowDefinitions.Count)
            {
                Border border = new Border();
                border.BorderThickness = new Thickness(CustomGrid.GridLineThickness);
                border.BorderBrush = CustomGrid.GridLineBrush;
                border.Margin = new Thickness(1);
                border.Background = new SolidColorBrush(Colors.Yellow);
                border.Opacity = 0.8;
                CustomGrid.Children.Add(border);
                SetColumn(border, 0);
                SetColumnSpan(border, CustomGrid.ColumnDefinitions.Count);
                SetRow(border, limitY - 1);
            }
        }

        /// <summary>
        /// 是否為追畫遮蔽區塊
        /// </summary>
        public static readonly DependencyProperty IsMainGridProperty =
            DependencyProperty.Register("IsMainGrid", typeof(bool), typeof(CustomGrid), new PropertyMetadata(default(bool)));

        /// <summary>
        /// Selects between CreateMainGrid and CreateImageGrid in the visibility and height
        /// callbacks, and between a main-grid rebuild and a drawing reset when the resolution
        /// changes.
        /// </summary>
        public bool IsMainGrid
        {
            get => (bool)GetValue(IsMainGridProperty);
            set => SetValue(IsMainGridProperty, value);
        }

        /// <summary>
        /// 外框寬
        /// </summary>
        public static readonly DependencyProperty ControlWidthProperty =
            DependencyProperty.Register("ControlWidth", typeof(double), typeof(CustomGrid), new PropertyMetadata(default(double)));

        public double ControlWidth
        {
            get => (double)GetValue(ControlWidthProperty);
            set => SetValue(ControlWidthProperty, value);
        }

        /// <summary>
        /// 設置控件是否顯示
        /// </summary>
        public static readonly DependencyProperty ControlVisibilityProperty =
            DependencyProperty.Register("ControlVisibility", typeof(Visibility), typeof(CustomGrid), new PropertyMetadata(Visibility.Collapsed, ControlVisibilityPropertyCallback));

        public Visibility ControlVisibility
        {
            get => (Visibility)GetValue(ControlVisibilityProperty);
            set => SetValue(ControlVisibilityProperty, value);
        }

        private static void ControlVisibilityPropertyCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is Control.CustomGrid CustomGrid))
            {
                return;
            }

            // Only becoming Visible triggers a rebuild, laid out from scratch for the current
            // mode, resolution and rotation.
            if ((Visibility)e.NewValue == Visibility.Visible)
            {
                CustomGrid.Visibility = Visibility.Visible;
                CustomGrid.ColumnDefinitions.Clear();
                CustomGrid.RowDefinitions.Clear();

                // The main grid needs both a resolution and an EnlargeThumbnailViewModel context;
                // without either it is left with no definitions after the clear above.
                if (CustomGrid.IsMainGrid)
                {
                    var viewModel = CustomGrid.DataContext as EnlargeThumbnailViewModel;
                    if (CustomGrid.LiveResolution != null)
                    {
                        var h264SizeT = (H264SizeT)CustomGrid.LiveResolution.Value.Key;
                        if (CustomGrid.IsMainGrid && viewModel != null)
                        {
                            Point p = ImageModeInfoMgrBase.Instance.GetResolutionPointByH264Size(h264SizeT);
                            // The cell counts come from image ratio and rotation, not from the
                            // resolution point; see GetRealColumnRowCount.
                            var columnRow = CustomGrid.GetRealColumnRowCount(viewModel.MacAddress);
                            CustomGrid.CreateMainGrid(p.X, p.Y, columnRow.Item1, columnRow.Item2);
                        }
                    }
                }
                else
                {
                    var visibility = CustomGrid.GraphVisibility;
                    CustomGrid.CreateImageGrid();
                    // A first build that failed before creating the canvas leaves the field null,
                    // so the drawing mode is reapplied only when a canvas exists.
                    if (CustomGrid.m_GraphCanvas != null)
                    {
                        CustomGrid.GraphVisibilityChanged(visibility);
                    }
                }
            }
            else
            {
                CustomGrid.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 外框高
        /// </summary>
        public static readonly DependencyProperty ControlHeightProperty =
           DependencyProperty.Register("ControlHeight", typeof(double), typeof(CustomGrid), new PropertyMetadata(default(double), ControlHeightPropertyChangedCallback));

        public double ControlHeight
        {
            get => (double)GetValue(ControlHeightProperty);
            set => SetValue(ControlHeightProperty, value);
        }

        private static void ControlHeightPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Height changes while the grid is hidden are ignored; the rebuild then happens when
            // ControlVisibility turns Visible.
            if (!(d is Control.CustomGrid CustomGrid) || CustomGrid.Visibility != Visibility.Visible)
            {
                return;
            }

            {
                CustomGrid.ColumnDefinitions.Clear();
                CustomGrid.RowDefinitions.Clear();

                if (CustomGrid.IsMainGrid)
                {
                    var viewModel = CustomGrid.DataContext as EnlargeThumbnailViewModel;
                    if (CustomGrid.LiveResolution != null)
                    {
                        var h264SizeT = (H264SizeT)CustomGrid.LiveResolution.Value.Key;
                        if (CustomGrid.IsMainGrid && viewModel != null)
                        {
                            Point p = ImageModeInfoMgrBase.Instance.GetResolutionPointByH264Size(h264SizeT);
                            var columnRow = CustomGrid.GetRealColumnRowCount(viewModel.MacAddress);
                            CustomGrid.CreateMainGrid(p.X, p.Y, columnRow.Item1, columnRow.Item2);
                        }
                    }
                }
                else
                {
                    var visibility = CustomGrid.GraphVisibility;
                    CustomGrid.CreateImageGrid();
                    if (CustomGrid.m_GraphCanvas != null)
                    {
                        CustomGrid.GraphVisibilityChanged(visibility);
                    }
                }
            }
        }

       
        /// <summary>
        /// 自訂義格子屬性清除控制
        /// </summary>
        public static readonly DependencyProperty ClearCustomBorderSelectedStateProperty =
            DependencyProperty.Register("ClearCustomBorderSelectedState", typeof(bool), typeof(CustomGrid), new PropertyMetadata(default(bool), ClearCustomBorderSelectedStatePropertyCallback));

        public bool ClearCustomBorderSelectedState
        {
            get => (bool)GetValue(ClearCustomBorderSelectedStateProperty);
            set => SetValue(ClearCustomBorderSelectedStateProperty, value);
        }

        /// <summary>
        /// Works as a one-shot command: setting it to true clears every cell's selection and all
        /// drawing, then the property is put back to false.
        /// </summary>
        private static void ClearCustomBorderSelectedStatePropertyCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is Control.CustomGrid CustomGrid) || CustomGrid.ClearCustomBorderSelectedState == false)
            {
                return;
            }

            foreach (var child in CustomGrid.Children)
            {
                if (child is CustomBorder)
                {
                    CustomBorder border = (CustomBorder)child;
                    border.IsSelected = false;
                    border.Background = new SolidColorBrush(Colors.Transparent);
                }
            }

            // Also resets the polygon in progress and removes every line, so a finished outline no
            // longer blocks starting a new polygon in canvas_MouseLeftButtonDown.
            CustomGrid.InitPoint(true);

            // Resetting re-enters this callback with false, which returns at once, and lets the
            // next true fire again.
            CustomGrid.ClearCustomBorderSelectedState = false;
        }

        /// <summary>
        /// LiveResolution
        /// </summary>
        public static readonly DependencyProperty LiveResolutionProperty = DependencyProperty.Register(
          "LiveResolution",
            typeof(KeyValuePair<int, string>?),
            typeof(CustomGrid),
            new PropertyMetadata(null, LiveResolutionPropertyCallback));

        /// <summary>
        /// Only the Key is read here, cast to H264SizeT.
        /// </summary>
        public KeyValuePair<int, string>? LiveResolution
        {
            get => (KeyValuePair<int, string>?)GetValue(LiveResolutionProperty);
            set => SetValue(LiveResolutionProperty, value);
        }

        private static void LiveResolutionPropertyCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Resolution changes while the grid is hidden are ignored.
            if (!(d is Control.CustomGrid CustomGrid) || CustomGrid.Visibility != Visibility.Visible)
            {
                return;
            }

            var viewModel = CustomGrid.DataContext as EnlargeThumbnailViewModel;
            if (CustomGrid.LiveResolution != null && viewModel != null)
            {
                var h264SizeT = (H264SizeT)CustomGrid.LiveResolution.Value.Key;
                if (CustomGrid.IsMainGrid)
                {
                    CustomGrid.ColumnDefinitions.Clear();
                    CustomGrid.RowDefinitions.Clear();
                    Point p = ImageModeInfoMgrBase.Instance.GetResolutionPointByH264Size(h264SizeT);
                    var columnRow = CustomGrid.GetRealColumnRowCount(viewModel.MacAddress);
                    CustomGrid.CreateMainGrid(p.X, p.Y, columnRow.Item1, columnRow.Item2);
                }
                else
                {
                    // Stored polygon points belong to the old resolution; calling the size handler
                    // directly drops the drawing and stored graph data, but only once
                    // m_IsCanClearGraphBySizeChanged is true. The handler does not read its event
                    // arguments, so null is passed.
                    if (CustomGrid.m_GraphCanvas != null && CustomGrid.m_GraphCanvas.IsLoaded)
                    {
                        CustomGrid.canvas_SizeChanged(CustomGrid.m_GraphCanvas, null);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 依格線顯示模式繪製格線與外框
        /// </summary>
        /// <param name="dc"></param>
        protected override void OnRender(DrawingContext dc)
        {
            // Lines are drawn at each definition's Offset from the last layout; the first offset
            // is 0, so that line coincides with the outer rectangle. None draws nothing, as does
            // every mode while ShowCustomGridLines is false.
            if (ShowCustomGridLines)
            {
                if (GridLinesVisibility == GridLinesVisibilityEnum.Both)
                {
                    foreach (var rowDefinition in RowDefinitions)
                    {
                        dc.DrawLine(new Pen(GridLineBrush, GridLineThickness), new Point(0, rowDefinition.Offset), new Point(this.ActualWidth, rowDefinition.Offset));
                    }

                    foreach (var columnDefinition in ColumnDefinitions)
                    {
                        dc.DrawLine(new Pen(GridLineBrush, GridLineThickness), new Point(columnDefinition.Offset, 0), new Point(columnDefinition.Offset, this.ActualHeight));
                    }

                    dc.DrawRectangle(Brushes.Transparent, new Pen(GridLineBrush, GridLineThickness), new Rect(0, 0, this.ActualWidth, this.ActualHeight));
                }
                else if (GridLinesVisibility == GridLinesVisibilityEnum.Vertical)
                {
                    foreach (var columnDefinition in ColumnDefinitions)
                    {
                        dc.DrawLine(new Pen(GridLineBrush, GridLineThickness), new Point(columnDefinition.Offset, 0), new Point(columnDefinition.Offset, this.ActualHeight));
                    }

                    dc.DrawRectangle(Brushes.Transparent, new Pen(GridLineBrush, GridLineThickness), new Rect(0, 0, this.ActualWidth, this.ActualHeight));
                }
                else if (GridLinesVisibility == GridLinesVisibilityEnum.Horizontal)
                {
                    foreach (var rowDefinition in RowDefinitions)
                    {
                        dc.DrawLine(new Pen(GridLineBrush, GridLineThickness), new Point(0, rowDefinition.Offset), new Point(this.ActualWidth, rowDefinition.Offset));
                    }

                    dc.DrawRectangle(Brushes.Transparent, new Pen(GridLineBrush, GridLineThickness), new Rect(0, 0, this.ActualWidth, this.ActualHeight));
                }
            }

            base.OnRender(dc);
        }

        /// <summary>
        /// Adds one single-star edge track on each side of the given number of double-star interior
        /// tracks, for columns and rows alike, without clearing existing definitions. For 14
        /// columns that is 16 tracks totalling 30 stars, each interior cell taking 2/30 of the
        /// width and each edge 1/30; a count of 0 leaves only the two edge tracks.
        /// </summary>
        private void CreateMainGrid(double width, double height, int column, int row)
        {
            try
            {
                var columnCount = column;
                var rowCount = row;

                var columnStart = new ColumnDefinition();
                columnStart.Width = new GridLength(1, GridUnitType.Star);
                this.ColumnDefinitions.Add(columnStart);
                for (int i = 0; i < columnCount; i++)
                {
                    ColumnDefinition column1 = new ColumnDefinition();
                    {
                        column1.Width = new GridLength(2, GridUnitType.Star);
                        this.ColumnDefinitions.Add(column1);
                    }
                }
                var columnEnd = new ColumnDefinition();
                columnEnd.Width = new GridLength(1, GridUnitType.Star);
                this.ColumnDefinitions.Add(columnEnd);

                var rowStart = new RowDefinition();
                rowStart.Height = new GridLength(1, GridUnitType.Star);
                this.RowDefinitions.Add(rowStart);
                for (int i = 0; i < rowCount; i++)
                {
                    RowDefinition row1 = new RowDefinition();
                    {
                        row1.Height = new GridLength(2, GridUnitType.Star);
                        this.RowDefinitions.Add(row1);
                    }
                }
                var rowEnd = new RowDefinition();
                rowEnd.Height = new GridLength(1, GridUnitType.Star);
                this.RowDefinitions.Add(rowEnd);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// Builds one CustomBorder per (row value, column value) pair of the chosen enums, seeds
        /// each cell's selection from SetSelectGridData, places it by rotation, then lays the
        /// drawing canvas on top. It appends definitions, so callers clear them first.
        /// </summary>
        private void CreateImageGrid()
        {
            try
            {
                // The 12x16 map uses the mask enums directly; otherwise the camera enums are used,
                // whose cells map to one or more mask rows and columns when seeded or read out.
                var columnType = this.MaskAreaChecked12X16 ? typeof(MaskAreaColumnT) : typeof(MaskAreaCameraColumnT);
                var rowType = this.MaskAreaChecked12X16 ? typeof(MaskAreaRowT) : typeof(MaskAreaCameraRowT);

                EnlargeThumbnailViewModel viewModel = this.DataContext as EnlargeThumbnailViewModel;
                // viewModel is dereferenced here, so the build needs an EnlargeThumbnailViewModel
                // DataContext; without it the call throws and the catch logs it before anything is
                // laid out.
                var imageRotation = CameraInfo.Instance.GetCameraDataByCgiReq<ImageRotationT>(viewModel.GetMacAddress(), CgiReqT.IMAGE_ROTATION);

                int columnCountMax = 0;
                int rowCountMax = 0;

                // No rotation, 0 or 180 keep the enum counts as columns and rows; any other value
                // swaps them, matching the swapped placement further down.
                if (imageRotation == null ||
                    imageRotation == ImageRotationT.ImageRotation_0 ||
                    imageRotation == ImageRotationT.ImageRotation_180)
                {
                    columnCountMax = columnType.GetEnumValues().Length;
                    rowCountMax = rowType.GetEnumValues().Length;
                }
                else
                {
                    columnCountMax = rowType.GetEnumValues().Length;
                    rowCountMax = columnType.GetEnumValues().Length;
                }

                for (int columnCount = 0; columnCount < columnCountMax; columnCount++)
                {
                    ColumnDefinition column = new ColumnDefinition();
                    {
                        column.Width = new GridLength(1, GridUnitType.Star);
                    }

                    this.ColumnDefinitions.Add(column);
                }

                for (int rowCount = 0; rowCount < rowCountMax; rowCount++)
                {
                    RowDefinition row = new RowDefinition();
                    {
                        row.Height = new GridLength(1, GridUnitType.Star);
                    }

                    this.RowDefinitions.Add(row);
                }

                // Removes the old cells and the old canvas from the grid; the canvas field still
                // points at the old canvas until it is replaced below.
                this.Children.Clear();
                int rowIndex = 0;
                int columnIndex = 0;
                // rowIndex counts column enum values and columnIndex counts row enum values; they
                // are passed to the row and column parameters of GetRealColumnIndex and
                // GetRealRowIndex in crossed order, so inside those methods row and column mean
                // the enum positions.
                foreach (var maskAreaColumn in columnType.GetEnumValues())
                {
                    columnIndex = 0;
                    foreach (var maskAreaRow in rowType.GetEnumValues())
                    {
                        CustomBorder border = new CustomBorder();
                        {
                            border.BorderThickness = new Thickness(GridLineThickness);
                            border.BorderBrush = GridLineBrush;
                            border.Background = new SolidColorBrush(Colors.Transparent);
                            border.MouseLeftButtonDown += border_MouseLeftButtonDown;
                            border.Margin = new Thickness(1);
                            border.SetRowAndColumn(maskAreaRow, maskAreaColumn);
                        }

                        // 畫面顯示時選取
                        if (MaskAreaChecked12X16)
                        {
                            // SetSelectGridData must hold a key for every row value; a missing key
                            // throws, and the catch logs it with the grid only partly built and no
                            // new canvas.
                            border.IsSelected = SetSelectGridData[border.MaskAreaRow].HasFlag(border.MaskAreaColumn);
                        }
                        else
                        {
                            // 如果是單數列/欄，選取的色塊會被填滿，所以這邊有兩色點要同時為選取才算是該格子選取
                            int _count = 0;
                            // In camera mode a cell counts as selected when at least two of its
                            // mapped (row, column) pairs are set: a cell mapping to two rows and
                            // one column needs both pairs, and one set pair alone leaves it clear.
                            var _dataRowList = border.MaskAreaCameraRow.GetMaskAreaViewDatasByCameraData();
                            var _dataColumnList = border.MaskAreaCameraColumn.GetMaskAreaViewDatasByCameraData();
                            foreach (var _dataRow in _dataRowList)
                            {
                                foreach (var _dataColumn in _dataColumnList)
                                {
                                    if (SetSelectGridData[_dataRow].HasFlag(_dataColumn))
                                    {
                                        ++_count;
                                    }
                                }
                            }
                            border.IsSelected = _count > 1;
                        }
                        // Selected cells get half-transparent white, ARGB with alpha 0x7F, the
                        // same fill the toggle handler uses.
                        border.Background = new SolidColorBrush(border.IsSelected ? (Color)ColorConverter.ConvertFromString("#7FFFFFFF") : Colors.Transparent);


                        this.Children.Add(border);

                        // rowIndexT is the target column and columnIndexT the target row. At no
                        // rotation, 0 or 180, a cell keeps its column and row positions; at 90 or
                        // 270 its grid row is its column position and its grid column is the last
                        // row index minus its row position, so with four row values row position 0
                        // lands in grid column 3.
                        var rowIndexT = GetRealColumnIndex(imageRotation == null ? 0 : (ImageRotationT)(int)imageRotation, rowType.GetEnumValues().Length - 1, columnType.GetEnumValues().Length - 1, columnIndex, rowIndex);
                        var columnIndexT = GetRealRowIndex(imageRotation == null ? 0 : (ImageRotationT)(int)imageRotation, rowType.GetEnumValues().Length - 1, columnType.GetEnumValues().Length - 1, columnIndex, rowIndex);
                        SetColumn(border, rowIndexT);
                        SetRow(border, columnIndexT);
                        columnIndex++;
                    }

                    rowIndex++;
                }

                // Resets the polygon state and clears the previous canvas's children before the
                // field is pointed at the new canvas.
                InitPoint();

                m_GraphCanvas = new Canvas();
                // A fully transparent brush, unlike no background, makes the whole canvas
                // hit-testable, so clicks anywhere on it reach canvas_MouseLeftButtonDown.
                m_GraphCanvas.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#00FFFFFF"));
                // Hidden at first so clicks reach the borders; GraphVisibility decides when it
                // appears.
                m_GraphCanvas.Visibility = Visibility.Collapsed;
                m_GraphCanvas.MouseLeftButtonDown += canvas_MouseLeftButtonDown;
                m_GraphCanvas.MouseMove += canvas_MouseMove;
                m_GraphCanvas.SizeChanged += canvas_SizeChanged;
                SetColumn(m_GraphCanvas, 0);
                SetColumnSpan(m_GraphCanvas, columnCountMax);
                SetRow(m_GraphCanvas, 0);
                SetRowSpan(m_GraphCanvas, rowCountMax);
                // Added last, so when visible it sits above every border and receives the clicks
                // that would otherwise toggle them.
                this.Children.Add(m_GraphCanvas);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }
        /// <summary>
        /// 畫出所有記錄的線條
        /// </summary>
        /// <param name="children"></param>
        private void InitChildren(List<Shape> children)
        {
            foreach (var shape in children)
            {
                this.m_GraphCanvas.Children.Add(shape);
            }
        }

        /// <summary>
        /// Rebuilds the closed outline of the stored polygon as Line shapes when
        /// GraphDataMgr.IsPointExists accepts the current resolution and this control's Width and
        /// Height; otherwise it clears the stored data and returns no shapes. Points p0, p1, p2
        /// give p0-p1, p1-p2 and the closing p2-p0; a single point gives no line. On an error the
        /// shapes built so far are returned.
        /// </summary>
        private List<Shape> GetGraphChildren()
        {
            var shapeList = new List<Shape>();
            try
            {
                EnlargeThumbnailViewModel viewModel = this.DataContext as EnlargeThumbnailViewModel;
                if (GraphDataMgr.Instance.IsPointExists((H264SizeT)viewModel.LiveResolution.Value.Key, Width, Height))
                {
                    var graphList = GraphDataMgr.Instance.GetGraphDataByCgiReq();
                    for (int i = 0; i < graphList.Count; i++)
                    {
                        int iOld = i - 1;
                        if (i != 0)
                        {
                            shapeList.Add(MakeLine(graphList[iOld], graphList[i]));

                            if (i == graphList.Count - 1)
                            {
                                shapeList.Add(MakeLine(graphList[i], graphList[0]));
                            }
                        }
                    }
                }
                else
                {
                    GraphDataMgr.Instance.ClearGraphDataByCgiReq();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }

            return shapeList;
        }

        /// <summary>
        /// 滑鼠移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void canvas_MouseMove(object sender, MouseEventArgs e)
        {
            // Drags the loose end of the rubber-band edge with the mouse; between polygons there
            // is no such edge and nothing happens.
            if (m_CurrentLine != null)
            {
                var point = new Data.PointData(e.GetPosition(m_GraphCanvas));
                m_CurrentLine.X2 = point.X;
                m_CurrentLine.Y2 = point.Y;
            }
        }

        private void canvas_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Stored polygon points are canvas pixel positions, so after a real resize they no
            // longer line up: the drawing and stored data are dropped, but only when the gate is
            // open and the canvas is loaded.
            if (m_IsCanClearGraphBySizeChanged && ((Canvas)sender).IsLoaded)
            {
                InitPoint(true);
                GraphDataMgr.Instance.ClearGraphDataByCgiReq();
            }
        }

        /// <summary>
        /// 滑鼠點擊事件
        /// 點擊多邊形開始結束點時，進行多邊形的遮蔽設定，
        /// 取出多邊形座標與各個BORDER座標做運算，判斷哪些區塊必須被遮蔽
        /// 將長寬傳入、BORDER座標點傳入及多邊形座標點傳入，進行判斷
        /// 最後將所有遮蔽的範圍丟入UI遮蔽UI顯示，最後畫面會顯示全部UI畫面。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (m_GraphCanvas != null)
            {
                var point = new Data.PointData(e.GetPosition(m_GraphCanvas));
                // First click of a polygon; if lines from a finished polygon are still on the
                // canvas the click is ignored until they are cleared by
                // ClearCustomBorderSelectedState, leaving graph mode or a resize.
                if (m_StartPoint == null)
                {
                    if (IsGraphExists())
                    {
                        return;
                    }
                    // Border corners are captured at the start of each polygon, so GraphProcess
                    // tests against the current layout.
                    InitBorderPointList();
                    InitPoint();
                    m_StartPoint = point;
                }

                //檢查點是不是開始的點 是的話就開始畫圖
                if (m_GraphPointList.Count > 0 && IsSamePoint(m_StartPoint, point))
                {
                    // On the first click the list is still empty, so the start point is not tested
                    // against itself; from the second click on, a click near the start or the
                    // click reaching the vertex cap finishes the polygon.
                    GraphProcess();
                    return;
                }

                // The rubber-band edge from the previous vertex stays on the canvas with its end
                // where the mouse last moved, becoming that side of the outline.
                m_GraphPointList.Add(point);

                var ellipse = DrawCircle(point);
                m_GraphCanvas.Children.Add(ellipse);
                m_EllipseList.Add(ellipse);

                // A zero-length line anchored at the new vertex; mouse moves stretch it toward the
                // next one.
                m_CurrentLine = MakeLine(point, point);
                m_GraphCanvas.Children.Add(m_CurrentLine);
            }
        }

        /// <summary>
        /// Only Line children count, so a canvas holding only a dot is treated as empty; any line,
        /// live or restored, blocks a new start.
        /// </summary>
        private bool IsGraphExists()
        {
            bool isExists = false;
            foreach (var child in m_GraphCanvas.Children)
            {
                if (child is Line)
                {
                    isExists = true;
                    break;
                }
            }
            return isExists;
        }

        private Line MakeLine(Data.PointData previewPoint, Data.PointData currentPoint)
        {
            return new Line
            {
                X1 = previewPoint.X,
                Y1 = previewPoint.Y,
                X2 = currentPoint.X,
                Y2 = currentPoint.Y,
                Stroke = Brushes.Blue,
                StrokeThickness = LineStrokeThickness
            };
        }

        /// <summary>
        /// 畫出點位UI
        /// </summary>
        /// <param name="currentPoint"></param>
        /// <returns></returns>
        private Ellipse DrawCircle(Data.PointData currentPoint)
        {
            // A 10 by 10 dot centred on the point: the canvas places it at its top-left and the
            // margin shifts it by the point minus half its size, so (40, 30) gives a margin of
            // (35, 25).
            return new Ellipse
            {
                Fill = Brushes.Blue,
                Width = 10,
                Height = 10,
                Margin = new Thickness(currentPoint.X - 5, currentPoint.Y - 5, 0, 0),
                VerticalAlignment = VerticalAlignment.Top,
                HorizontalAlignment = HorizontalAlignment.Left
            };
        }

        /// <summary>
        /// Converts each border's four corners, clockwise from top-left, into this grid's
        /// coordinates. The canvas sits at row and column 0 spanning the grid with no margin, so
        /// these match the polygon's canvas coordinates. Sizes are rounded up, so a 33.2-pixel side
        /// becomes 34.
        /// </summary>
        private void InitBorderPointList()
        {
            // 把每個border的座標移花接木給border的PointArray備用
            foreach (var child in this.Children)
            {
                if (child is Control.CustomBorder)
                {
                    var border = child as Control.CustomBorder;
                    var width = Math.Ceiling(border.ActualWidth);
                    var height = Math.Ceiling(border.ActualHeight);
                    Point lt = border.TranslatePoint(new Point(0, 0), this);
                    Point rt = border.TranslatePoint(new Point(width, 0), this);
                    Point rd = border.TranslatePoint(new Point(width, height), this);
                    Point ld = border.TranslatePoint(new Point(0, height), this);

                    border.PointArray = new Point[] { lt, rt, rd, ld };
                }
            }
        }

        /// <summary>
        /// Not a pure test. A click within tolerance of the start adds the closing line from the
        /// click to the start and stays out of the vertex list. A click that is the 16th vertex is
        /// stored and gets an edge back to the start. Either case returns true, which sends the
        /// caller to GraphProcess.
        /// </summary>
        private bool IsSamePoint(Data.PointData startPoint, Data.PointData point)
        {
            //多邊形結束條件跟起始點的差距小於5就連接起始方塊否則劃線
            if (Math.Abs(startPoint.X - point.X) <= PointDeltaMinLimit && Math.Abs(startPoint.Y - point.Y) <= PointDeltaMinLimit)
            {
                m_CurrentLine = MakeLine(point, m_StartPoint);
                m_GraphCanvas.Children.Add(m_CurrentLine);

                return true;
            }

            //如果遮蔽區塊點數達到上限自動結束, miniIP限制16個多邊形
            if (m_GraphPointList != null && m_GraphPointList.Count + 1 >= PointNumMax)
            {
                if (m_GraphCanvas != null)
                {
                    // Count + 1 >= 16 holds once 15 vertices are stored, so this click becomes the
                    // 16th.
                    m_GraphPointList.Add(point);
                    m_GraphCanvas.Children.Add(MakeLine(point, startPoint));
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// 清除線條繪圖
        /// </summary>
        /// <param name="isClearLine">是否清除UI Line</param>
        private void InitPoint(bool isClearLine = true)
        {
            // Forgets the polygon in progress so the next canvas click starts a new one.
            m_StartPoint = null;
            m_CurrentLine = null;

            if (m_GraphPointList != null)
            {
                m_GraphPointList.Clear();
            }

            // Dots are removed one by one so finished lines survive when isClearLine is false, as
            // after GraphProcess.
            if (m_EllipseList != null)
            {
                foreach (var ellipse in m_EllipseList)
                {
                    m_GraphCanvas.Children.Remove(ellipse);
                }
                m_EllipseList.Clear();
            }

            // With isClearLine every canvas child goes, dots and lines alike, which lets
            // IsGraphExists report an empty canvas again.
            if (isClearLine && m_GraphCanvas != null && m_GraphCanvas.Children != null)
            {
                m_GraphCanvas.Children.Clear();
            }
        }

        /// <summary>
        /// Selects the borders the closed polygon overlaps, stores the polygon (and for the 12x16
        /// map the selected row/column pairs) in GraphDataMgr, flags the matching page as finished
        /// and ends drawing while leaving the outline visible. It only adds selections: borders
        /// already selected stay selected and are included in the stored pairs.
        /// </summary>
        private void GraphProcess()
        {
            try
            {

            System.Drawing.Point[] points = new System.Drawing.Point[m_GraphPointList.Count];
            for (int i = 0; i < m_GraphPointList.Count; i++)
            {
                // System.Drawing points are integers, so vertices are rounded with halves away
                // from zero: 12.5 becomes 13.
                points[i] = new System.Drawing.Point((int)Math.Round(m_GraphPointList[i].X, 0, MidpointRounding.AwayFromZero), (int)Math.Round((m_GraphPointList[i].Y), 0, MidpointRounding.AwayFromZero));
            }

            //Border:Margin =1
            //Polygon:Stroke="Blue" StrokeThickness=5
            //當畫面違範圍時，須要來到區塊中心才會偵測
            //必須讓一格格子略小於誤差，才會偵測移動結果
            GraphicsPath curPath = new GraphicsPath();
            // Winding fill counts every area enclosed by a self-crossing outline as inside, so the
            // centre of a star-shaped outline selects cells, where Alternate would leave it out.
            curPath.FillMode = FillMode.Winding;
            curPath.AddPolygon(points);

            // Pairs are collected only for the 12x16 map; in camera mode null is passed on to
            // GraphDataMgr.
            var rowColumnKeyList = MaskAreaChecked12X16 ? new List<KeyValuePair<MaskAreaRowT, MaskAreaColumnT>>() : null;
            foreach (var child in Children)
            {
                if (child is Control.CustomBorder)
                {
                    // Region.IsEmpty needs a Graphics, taken here from a throwaway WinForms form
                    // that is disposed after each border.
                    using (var testForm = new System.Windows.Forms.Form())
                    {
                        using (GraphicsPath testPath = new GraphicsPath())
                        {
                            Control.CustomBorder border = child as Control.CustomBorder;
                            var borderPoints = new System.Drawing.Point[border.PointArray.Length];
                            for (int i = 0; i < border.PointArray.Length; i++)
                            {
                                borderPoints[i] = new System.Drawing.Point((int)Math.Round(border.PointArray[i].X, 0, MidpointRounding.AwayFromZero), (int)Math.Round((border.PointArray[i].Y), 0, MidpointRounding.AwayFromZero));
                            }

                            testPath.AddPolygon(borderPoints);

                            using (Region region = new Region(testPath))
                            {
                                // The cell's rectangle intersected with the polygon is non-empty
                                // when the two share any area.
                                region.Intersect(curPath);

                                using (Graphics graphics = testForm.CreateGraphics())
                                {
                                    bool isSelected = !region.IsEmpty(graphics);
                                    if (isSelected)
                                    {
                                        // The handler toggles, so calling it on a border that is
                                        // already selected would clear it.
                                        if (!border.IsSelected)
                                        {
                                            // 只在沒選到的時候觸發，不然會影響自定義格子選取動畫的繪製
                                            this.border_MouseLeftButtonDown(border, null);
                                        }
                                        LogHelper.WriteLogInfo(string.Format("row={0},column={1},IsSelect={2}", border.MaskAreaRow, border.MaskAreaColumn, true));
                                    }
                                }
                            }

                            if (rowColumnKeyList != null)
                            {
                                // Checked after the hit test, so cells selected earlier by hand
                                // also end up in the stored list.
                                if (border.IsSelected)
                                {
                                    rowColumnKeyList.Add(new KeyValuePair<MaskAreaRowT, MaskAreaColumnT>(border.MaskAreaRow, border.MaskAreaColumn));
                                }
                            }
                        }
                    }
                }
            }

                EnlargeThumbnailViewModel viewModel = this.DataContext as EnlargeThumbnailViewModel;
                // A copy of the vertex list is stored because InitPoint clears the live list right
                // after; the canvas's current size is stored with it.
                GraphDataMgr.Instance.AddGraphData(new List<Data.PointData>(m_GraphPointList), rowColumnKeyList, (H264SizeT)viewModel.LiveResolution.Value.Key, m_GraphCanvas.ActualWidth, m_GraphCanvas.ActualHeight);
                // Only the BLCMASK and MASKAREA_WB_16 requests set a completion flag on the page
                // view model; other active requests set none.
                var cgi = Data.GraphDataMgr.Instance.GetActiveCgiReq();
                if (cgi == CgiReqT.BLCMASK)
                {
                    viewModel.PictureQualityAdjustmentPageViewModel.IsSuperDynamicGraphFinished= true;
                }
                else if (cgi == CgiReqT.MASKAREA_WB_16)
                {
                    viewModel.PictureQualityAdjustmentPageViewModel.IsWhiteBalanceGraphFinished = true;
                }

                // false keeps the finished outline on screen while dropping its dots and the
                // drawing state, so further canvas clicks are refused until the lines are cleared.
                InitPoint(false);
                
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown.
                LogHelper.WriteLogError(ex);
            }
        }
        
        /// <summary>
        /// miniIP其整個GRID會透過MacAddress來取得rotate值 再依此算出真正的ColumnLength跟rowCount
        /// </summary>
        /// <param name="MacAddress"></param>
        private Tuple<int,int> GetRealColumnRowCount(string MacAddress)
        {
            // Starts at (0, 0), which any ratio other than 4:3 and 16:9 keeps, so CreateMainGrid
            // then builds only its edge tracks. A missing rotation fails both equality tests and
            // gets the swapped counts, for example 10 columns by 14 rows at 4:3.
            int columnCount = 0;
            int rowCount = 0;
            // miniIP其整個GRID會透過MacAddress來取得rotate值 ImageRotationT直接取當下用的rotate值
            var imageRotation = CameraInfo.Instance.GetCameraDataByCgiReq<ImageRotationT>(MacAddress, CgiReqT.IMAGE_ROTATION);
            // 依此算出真正的ColumnLength跟rowCount
            // 4:3響應下，14個水平CELL 10個垂直CELL
            // 16:9響應下，19個水平CELL 10個垂直CELL
            // 然後再根據旋轉反轉
            var imageMode = ImageModeInfoMgrBase.Instance.GetCurrentImageModeRatio(null);
            if (imageMode == ImageRatioT.Ratio4_3)
            {
                if (imageRotation == ImageRotationT.ImageRotation_0 || imageRotation == ImageRotationT.ImageRotation_180)
                {
                    columnCount = 14;
                    rowCount = 10;
                }
                else
                {
                    columnCount = 10;
                    rowCount = 14;
                }
            }
            else if (imageMode == ImageRatioT.Ratio16_9)
            {
                if (imageRotation == ImageRotationT.ImageRotation_0 || imageRotation == ImageRotationT.ImageRotation_180)
                {
                    columnCount = 19;
                    rowCount = 10;
                }
                else
                {
                    columnCount = 10;
                    rowCount = 19;
                }
            }
            return new Tuple<int, int>(columnCount, rowCount);
        }
        /// <summary>
        /// 取得真實Border座標row
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private int GetRealRowIndex(ImageRotationT imageRotation, int rowMax, int columnMax, int row, int column)
        {
            // The grid row for a cell: its row-value position at 0 or 180, its column-value
            // position at 90 or 270; any other value, including the 0 passed for a missing
            // rotation, keeps the row.
            var realRow = row;
            switch (imageRotation)
            {
                case ImageRotationT.ImageRotation_0:
                case ImageRotationT.ImageRotation_180:
                    realRow = row;
                    break;
                case ImageRotationT.ImageRotation_90:
                case ImageRotationT.ImageRotation_270:
                    realRow = column;
                    break;
            }
            return realRow;
        }

        /// <summary>
        /// 取得真實Border座標column
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        private int GetRealColumnIndex(ImageRotationT imageRotation, int rowMax, int columnMax, int row, int column)
        {
            // The grid column for a cell: its column-value position at 0 or 180, and rowMax minus
            // its row-value position at 90 or 270, so with rowMax 3 the row positions 0 to 3 fill
            // columns 3 to 0.
            var realcolumn = column;
            switch (imageRotation)
            {
                case ImageRotationT.ImageRotation_0:
                case ImageRotationT.ImageRotation_180:
                    realcolumn = column;
                    break;
                case ImageRotationT.ImageRotation_90:
                case ImageRotationT.ImageRotation_270:
                    realcolumn = rowMax - row;
                    break;
            }
            return realcolumn;
        }


        /// <summary>
        /// Turns the whole control by the camera's rotation through a RenderTransform, which pivots
        /// on RenderTransformOrigin and does not affect layout; a missing rotation gives 0 degrees,
        /// and without an EnlargeThumbnailViewModel context nothing is changed.
        /// </summary>
        private void GridRotation()
        {
            EnlargeThumbnailViewModel viewModel = this.DataContext as EnlargeThumbnailViewModel;
            if (viewModel != null)
            {
                var transform = new RotateTransform();
                var imageRotation = CameraInfo.Instance.GetCameraDataByCgiReq<ImageRotationT>(viewModel.GetMacAddress(), CgiReqT.IMAGE_ROTATION);
                if (imageRotation != null)
                {
                    switch ((ImageRotationT)imageRotation)
                    {
                        case ImageRotationT.ImageRotation_0:
                            transform.Angle = 0;
                            break;
                        case ImageRotationT.ImageRotation_90:
                            transform.Angle = 90;
                            break;
                        case ImageRotationT.ImageRotation_180:
                            transform.Angle = 180;
                            break;
                        case ImageRotationT.ImageRotation_270:
                            transform.Angle = 270;
                            break;
                    }
                }
                else
                {
                    transform.Angle = 0;
                }
                this.RenderTransform = transform;
            }
        }

        /// <summary>
        /// 設定遮蔽範圍選取事件圖像
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Flips one cell between selected (half-transparent white) and clear. Besides real
            // clicks, InitBorderSelectedStatus and GraphProcess call it directly with null
            // arguments, which works because they are never read. Senders that are not a
            // CustomBorder are ignored.
            if (sender is CustomBorder)
            {
                CustomBorder border = sender as CustomBorder;
                if (border.IsSelected)
                {
                    border.Background = new SolidColorBrush(Colors.Transparent);
                    border.IsSelected = false;
                }
                else
                {
                    border.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#7FFFFFFF"));
                    border.IsSelected = true;
                }

            }
        }
    }
}
