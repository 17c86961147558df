/*
 * Keeps, draws and edits numbered rectangles on an OnsiteCanvas in WPF. Each CategoryT owns an
 * array of RectangleInfoData slots in RectDataGroup, and RectData points at the array currently
 * being worked on. Slot i is area id i+1. Points move between camera space (ImageSize, or 1920 by
 * 1080) and canvas space through ConversionPointToCanvas and ConversionPointToCamera.
 * SetRectPoints fills slots from outside data, DrawRect rebuilds a slot's shapes, and
 * GetRectPoints reads the canvas geometry back out in camera units. Derived classes supply the
 * mouse handlers and InitBaseData, and route into the drawing, selecting, moving and resizing
 * helpers, which share IsRec, IsZoom, PosStart, MoveStartPos, ZoomStartPoint and
 * SelectedGraphicsIndex. DrawOverEvent and SelectedEvent report each finished drawing or
 * selection.
 */
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Draw
{
    public abstract class DrawGraphicsExtOnsiteHelperBase
    {
        #region property

        /// <summary>
        /// Font size for the digit-only icon labels that EditAiGraphcsData and EditSimulationData
        /// build for the NewLabel graphics types.
        /// </summary>
        public int FontSize14px { get; set; } = 14;
        /// <summary>
        /// 图形的Canvas
        /// </summary>
        public Control.OnsiteCanvas OnsiteCanvas { get; set; }
        /// <summary>
        /// The category being drawn or edited. RectData normally points at
        /// RectDataGroup[CategoryColor]. SetGraphicsColor changes both together, and selection can
        /// move CategoryColor to the category of the rectangle that was hit.
        /// </summary>
        public CategoryT CategoryColor { get; protected set; }
        /// <summary>
        /// One array per category, each DrawGraphicsCount long once built by InitRectDataGroup. The
        /// array index is the area id minus one. ResetNotExistsData replaces the whole dictionary,
        /// so code must not hold on to the old instance.
        /// </summary>
        protected Dictionary<CategoryT, RectangleInfoData[]> RectDataGroup { get; set; }
        /// <summary>
        /// The working array, which almost every index-based method reads. Loops over categories
        /// point it at each array in turn and then point it back at CategoryColor's array.
        /// SelectedGraphicsIndex is only meaningful against the array RectData currently points at.
        /// </summary>
        protected RectangleInfoData[] RectData { get; set; }

        /// <summary>
        /// 图形画面的计数
        /// </summary>
        protected int DrawGraphicsCount { get; set; }
        /// <summary>
        /// 图形缩放起始位置
        /// </summary>
        protected Point ZoomStartPoint { get; set; }
        /// <summary>
        /// While true, DrawRect and DrawRectToCanvas leave BaseStartPoint and BaseEndPoint alone. A
        /// redraw from ResetSize or from simulation data then does not overwrite the stored base
        /// coordinates with the scaled canvas ones.
        /// </summary>
        protected bool IsResetsize { get; set; }
        /// <summary>
        /// SELECTED makes rectangles hit-testable and lets SelectedGraphics run. Any other value
        /// makes DrawRect create rectangles with hit testing off, so presses go to the canvas for
        /// drawing.
        /// </summary>
        protected DrawModelT SelectedMode { get; set; }
        public string ImageId { get; set; }
        /// <summary>
        /// 仿真数据
        /// </summary>
        protected OnsiteSimulationData SimulationData { get; set; }
        /// <summary>
        /// 画像サイズ
        /// </summary>
        public Point? ImageSize { get; set; }

        /// <summary>
        /// 『画像』撮像エリア設定サイズ
        /// </summary>
        public Point ImageBaseSize { get; set; }

        /// <summary>
        /// 左右反転
        /// </summary>
        public bool ImageRotateHorizontalDirection { get; set; }

        /// <summary>
        /// When false, AutoCorrectionProcess only acts on forced calls (coerciveProcess true), as
        /// from an AI icon click. When true, it also resizes after every drawing and edit.
        /// </summary>
        public bool AutoCorrection { get; set; }
        /// <summary>
        /// Window whose DPI values IsPointOffset and MoveGraphicsByRect read when checking that a
        /// moved rectangle stays inside the canvas.
        /// </summary>
        public Window CurrentWindow { get; set; }
        #endregion
        #region private parameter

        /// <summary>
        /// Subtracted from each corner position when RectSelectStyle places its 8-by-8 handle
        /// ellipses.
        /// </summary>
        private int EllipseOffset = 5;
        /// <summary>
        /// Set by SetGraphicsColor. It makes the next ReDrawRect redraw existing rectangles of
        /// every non-AI category, including CategoryColor's, and ReDrawRect then clears it.
        /// </summary>
        private bool IsChangeColor;

        #region protected parameter
        /// <summary>
        /// 画像のデータ保持字典
        /// </summary>
        private Dictionary<CategoryT, List<int>> SelectedAreaByPoint = new Dictionary<CategoryT, List<int>>();
        /// <summary>
        /// Position in the flattened hit list that the last click chose. It returns to -1 once it
        /// reaches the last entry, so the cycle starts over.
        /// </summary>
        private int SelectNextIndex = -1;
        #endregion
        #endregion
        #region abstract method
        /// <summary>
        /// Derived classes wire the canvas mouse events to these three handlers and call the
        /// protected drawing and selection helpers from them.
        /// </summary>
        public abstract void MouseUp(object sender, MouseButtonEventArgs e);
        public abstract void MouseDown(object sender, MouseButtonEventArgs e);
        public abstract void MouseMove(object sender, MouseEventArgs e);

        /// <summary>
        /// Sets IsMouseDown, which lets exactly one DrawOverEvent fire when the current drawing or
        /// edit ends. In DRAW_RECTANGLE mode the press also goes to DrawRect(e), which stores
        /// PosStart as the anchor on the first call of a drag.
        /// </summary>
        public void MouseDownEvent(MouseButtonEventArgs e)
        {
            IsMouseDown = true;
            switch (SelectedMode)
            {
                case DrawModelT.SELECTED:
                    break;
                case DrawModelT.DRAW_RECTANGLE:
                    DrawRect(e);
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region public method

        /// <summary>
        /// The sender passed is a SelectedGraphicsData describing the rectangle, not this helper.
        /// Area is the slot index plus one, or NOTHING when the click selected nothing.
        /// </summary>
        public event EventHandler<EventArgs> SelectedEvent;

        /// <summary>
        /// The sender passed is a boxed int. Depending on the caller it is the slot index, the area
        /// number (from an AI icon click) or -1 after an edit is released.
        /// </summary>
        public event EventHandler<EventArgs> DrawOverEvent;

        /// <summary>
        /// MaxRectGrahicsから、CanvasのPointへ変換
        /// </summary>
        public Point ConversionPointToCanvas(Point point, bool refresh = false, Control.OnsiteCanvas canvas = null)
        {
            // The camera-space size defaults to 1920 by 1080. ImageSize overrides it, with X as
            // the horizontal and Y as the vertical extent.
            double imageBufferHight = 1920;
            double imageBufferWidth = 1080;
            if (ImageSize != null)
            {
                imageBufferHight = ImageSize.Value.X;
                imageBufferWidth = ImageSize.Value.Y;
            }

            double y = 0;
            double imageH = 0;
            double imageW = 0;
            double canvasHeight, canvasWidth;
            // An explicit canvas supplies the size instead of OnsiteCanvas. The size is read
            // before the refresh check, so some canvas must be available even when the point is
            // passed through unchanged.
            if (canvas != null)
            {
                canvasWidth = canvas.CanvasWidth;
                canvasHeight = canvas.CanvasHeight;
            }
            else
            {
                canvasWidth = OnsiteCanvas.CanvasWidth;
                canvasHeight = OnsiteCanvas.CanvasHeight;

            }
            // With refresh false the point is taken to be in canvas units already and returns
            // untouched.
            if (!refresh)
            {
                return point;
            }
            try
            {
                // Scales each axis by canvas size over camera size. With a 960 by 540 canvas and a
                // 1920 by 1080 image, (400, 300) becomes (200, 150). With y at 0 the subtracted
                // term is 0.
                imageW = canvasWidth / imageBufferHight * point.X;
                imageH = canvasHeight / imageBufferWidth * point.Y - (y * (canvasHeight / imageBufferWidth));
            }
            catch (Exception)
            {
            }
            return new Point(imageW, imageH);
        }
        /// <summary>
        /// CanvasのPointから、MaxRectGrahicsへ変換し　カメラに伝送
        /// </summary>
        public Point ConversionPointToCamera(Point point)
        {
            // Scales from canvas to camera with a fixed 1920 by 1080, whatever ImageSize holds. On
            // a 960 by 540 canvas, (200, 150) becomes (400, 300).
            double imageBufferHight = 1920;
            double imageBufferWidth = 1080;

            double x = imageBufferHight/ OnsiteCanvas.CanvasWidth * point.X ;
            double y = imageBufferWidth / OnsiteCanvas.CanvasHeight * point.Y;
            // A point on the canvas's right or bottom edge maps exactly onto 1920 or 1080. It is
            // pulled back by one, so on a 960 by 540 canvas (960, 540) becomes (1919, 1079).
            if (y == imageBufferWidth)
                y = y - 1;
            if (x == imageBufferHight)
                x = x - 1;
            return new Point(x, y);
        }

        /// <summary>
        /// Converts every unconverted rectangle to camera units and redraws it at the current
        /// canvas size. IsResetsize stays true during the run so base points survive. If
        /// resetProcess is false or there is no canvas, the call does nothing beyond InitBaseData.
        /// </summary>
        public void ResetSize(bool isReDraw = true, bool resetProcess = true)
        {
            InitBaseData();
            IsResetsize = true;
            ResetProcess = resetProcess;
            if (OnsiteCanvas == null || !ResetProcess)
            {
                IsResetsize = false;
                return;
            }
            ResetSizeByRect(isReDraw);
            IsResetsize = false;
        }
        /// <summary>
        /// Each existing slot not yet marked IsResetSize has its four points converted from canvas
        /// to camera units exactly once. It is then flagged so a later call does not convert it
        /// again.
        /// </summary>
        public void ResetSizeByRect(bool isReDraw)
        {
            foreach (KeyValuePair<CategoryT, RectangleInfoData[]> item in RectDataGroup)
            {
                RectangleInfoData[] data = item.Value;
                for (int i = 0; i < data.Length; i++)
                {
                    bool isReset = false;
                    if (data[i] != null && data[i].IsExists)
                    {
                        if (!data[i].IsResetSize)
                        {
                            data[i].BaseStartPoint = ConversionPointToCamera(data[i].BaseStartPoint);
                            data[i].BaseEndPoint = ConversionPointToCamera(data[i].BaseEndPoint);
                            data[i].StartPoint = ConversionPointToCamera(data[i].StartPoint);
                            data[i].EndPoint = ConversionPointToCamera(data[i].EndPoint);
                            data[i].IsResetSize = true;
                            isReset = true;
                            // Base points that were never set stay at (0, 0) after conversion. The
                            // converted current points are then used, so the redraw still has
                            // geometry.
                            if (data[i].BaseStartPoint == new Point(0, 0) && data[i].BaseEndPoint == new Point(0, 0))
                            {
                                data[i].BaseEndPoint = data[i].EndPoint;
                                data[i].BaseStartPoint = data[i].StartPoint;
                            }
                        }

                        if (isReDraw)
                        {
                            // Slot i is redrawn as area i+1. isReset is passed as isRefresh, so
                            // only slots converted in this pass are scaled back to canvas units.
                            // Slots converted earlier are drawn from their base points as stored.
                            SetRectPoints(item.Key, (DetectorDrawAreaT)(i + 1), data[i].BaseStartPoint, data[i].BaseEndPoint, isReset, data[i].IsValidByCamera);
                        }
                    }
                }
            }
            // SetRectPoints leaves RectData on the last category it drew, so the working array is
            // pointed back at CategoryColor's.
            if (RectDataGroup.ContainsKey(CategoryColor))
                RectData = RectDataGroup[CategoryColor];
        }

        /// <summary>
        /// Public entry for placing one rectangle given in camera units (isRefresh true) into slot
        /// areaId-1 of a category. IsResetsize is cleared so the drawing also records the new base
        /// points.
        /// </summary>
        public void SetRectPoints(CategoryT categoryT, DetectorDrawAreaT areaId, Point startPoint, Point endPoint, bool isRefresh, bool isValidByCamera = true, bool resetProcess = true, GraphicsTypeT? graphicsType = null)
        {
            InitBaseData();
            ResetProcess = resetProcess;
            IsResetsize = false;

            SetPointsByRect(categoryT, areaId, startPoint, endPoint, isRefresh, isValidByCamera, graphicsType);
        }

        /// <summary>
        /// Copies GraphicsType and ShowScore from list item k into slot k of the category and marks
        /// each such slot as AI. The list must not be longer than the array. A null list changes
        /// nothing.
        /// </summary>
        private void EditAiRectData(KeyValuePair<CategoryT, List<RectInfoData>> rectData)
        {
            RectangleInfoData[] rectDatas = RectDataGroup[rectData.Key];
            if (rectData.Value == null)
            {
                return;
            }

            int count = 0;
            foreach (var rect in rectData.Value)
            {
                rectDatas[count].Category = CategoryT.AI;
                rectDatas[count].GraphicsType = rect.GraphicsType;
                rectDatas[count].ShowScore = rect.ShowScore;
                count++;
            }

            RectDataGroup[rectData.Key] = rectDatas;
        }

        /// <summary>
        /// Places one simulation result into slot Area-1 of the current RectData array, whatever
        /// category that array belongs to. The camera points are scaled to canvas units through
        /// ImageSize, and the display flags are copied every time.
        /// </summary>
        private void SetRectPointsBySimulation(RectInfoData rectInfo)
        {
            InitBaseData();
            ResetProcess = true;
            IsResetsize = true;
            // Area 1 maps to index 0. The same area-minus-one rule holds throughout the class.
            int areaId = (int)rectInfo.Area - 1;
            Point startPoint = rectInfo.StartPoint;
            Point endPoint = rectInfo.EndPoint;
            Point pointStartCamera = ConversionPointToCanvas(startPoint, true);
            Point pointEndCamera = ConversionPointToCanvas(endPoint, true);

            RectangleInfoData rectAiData = RectData[areaId];
            // Geometry is taken only when the slot is still empty and at least one of the two
            // points is not (0, 0). An existing slot keeps its points and only gets the flags
            // below.
            if (!PointIsInit(rectInfo.StartPoint) || !PointIsInit(rectInfo.EndPoint))
            {
                if (!rectAiData.IsExists)
                {
                    rectAiData.StartPoint = pointStartCamera;
                    rectAiData.EndPoint = pointEndCamera;
                    rectAiData.BaseStartPoint = pointStartCamera;
                    rectAiData.BaseEndPoint = pointEndCamera;
                    rectAiData.IsExists = true;
                }
            }
            rectAiData.GraphicsType = rectInfo.GraphicsType;
            rectAiData.ShowScore = rectInfo.ShowScore;

            rectAiData.IsShow = rectInfo.IsShow;

            rectAiData.AddNewLabel = rectInfo.AddNewLabel;
            rectAiData.ShowMultipleImage = rectInfo.ShowMultipleImage;
            rectAiData.IsOnlyShowNumber = rectInfo.IsOnlyShowNumber;
            rectAiData.LabelSwitchType = rectInfo.LabelSwitchType;

            RectData[areaId] = rectAiData;

            if (RectData.Length > areaId && rectAiData.IsExists)
            {
                // The slot is drawn only when it holds geometry. A result whose points are both
                // (0, 0) and which lands in an empty slot stays invisible.
                DrawRect(pointStartCamera, pointEndCamera, areaId);
            }
        }
        /// <summary>
        /// 図形座標セット
        /// </summary>
        /// <param name="point"></param>
        public void SetRectPoints(Dictionary<CategoryT, List<RectInfoData>> points)
        {
            // A null map clears all rectangles of every category except AI.
            if (points == null)
            {
                RemoveRectGraphics(DetectorDrawAreaT.ALL);
                return;
            }
            // Categories are processed from the highest underlying enum value down. Each
            // category's rectangles are removed before its new ones are placed.
            var orderByPoints = points.OrderByDescending(pair => pair.Key);
            Point? imageSize = ImageSize;
            foreach (KeyValuePair<CategoryT, List<RectInfoData>> rectData in orderByPoints)
            {
                var rectInfos = rectData.Value;
                RemoveRectGraphics(DetectorDrawAreaT.ALL, rectData.Key);
                foreach (RectInfoData rectInfo in rectInfos)
                {
                    // Items go through the normal path when AI display is on or when they carry no
                    // graphics type. Every other item goes through the simulation path into
                    // RectData.
                    if (IsShowAI || rectInfo.GraphicsType == GraphicsTypeT.Nothing)
                    {
                        SetRectPoints(rectData.Key, rectInfo.Area, rectInfo.StartPoint, rectInfo.EndPoint, true, true, true, rectInfo.GraphicsType);
                    }
                    else
                    {
                        // When there is no working array yet, one slot is created per incoming
                        // item of this category.
                        if (RectData == null || RectData.Length == 0)
                        {
                            RectData = new RectangleInfoData[rectInfos.Count];
                            for (int i = 0; i < rectInfos.Count; i++)
                            {
                                RectData[i] = new RectangleInfoData();
                            }
                        }
                        // ImageSize is put back to the value read before the loop, because the
                        // simulation path scales points through ImageSize.
                        ImageSize = imageSize;
                        SetRectPointsBySimulation(rectInfo);

                        // The working array used by the simulation path is stored under Blue,
                        // whichever category it came from.
                        RectDataGroup[CategoryT.Blue] = RectData;
                    }
                }
            }
            // The AI flag lasts for one call, so ShowAiGraphics must be called again before each
            // load that should show AI results normally.
            IsShowAI = false;
        }


        #endregion
        #region virtual method
        public virtual void Unloaded()
        {
        }

        #endregion
        /// <summary>
        /// 図形座標取得
        /// </summary>
        /// <param name="point"></param>
        public Dictionary<CategoryT, List<RectInfoData>> GetRectPoints(DetectorDrawAreaT areaId, CategoryT? categoryT)
        {
            // Returns camera-unit copies of existing rectangles. With no category, every CategoryT
            // value is looked up in RectDataGroup, so each must be a key. Each requested category
            // appears in the result even when its list is empty.
            InitBaseData();
            Dictionary<CategoryT, List<RectInfoData>> points = new Dictionary<CategoryT, List<RectInfoData>>();
            if (categoryT == null)
            {
                foreach (CategoryT item in System.Enum.GetValues(typeof(CategoryT)))
                {
                    RectangleInfoData[] rectInfoDatas = RectDataGroup[item];
                    List<RectInfoData> rectInfo = new List<RectInfoData>();
                    RectInfoData simulationData;
                    if (areaId == DetectorDrawAreaT.ALL)
                    {
                        // Area ids 1 to 100 are cast to DetectorDrawAreaT. Ids past the array
                        // length come back from GetPointsByRect with IsExists false and are
                        // dropped, so the list is in ascending area order.
                        for (int i = 1; i <= 100; i++)
                        {
                            DetectorDrawAreaT detectorArea = (DetectorDrawAreaT)i;
                            simulationData = GetPointsByRect(detectorArea, rectInfoDatas);
                            if (simulationData != null && simulationData.IsExists)
                            {
                                rectInfo.Add(simulationData);
                            }
                        }
                    }
                    else
                    {
                        simulationData = GetPointsByRect(areaId, rectInfoDatas);
                        if (simulationData != null && simulationData.IsExists)
                        {
                            rectInfo.Add(simulationData);

                        }
                    }
                    points.Add(item, rectInfo);
                }
            }
            else
            {
                RectangleInfoData[] rectInfoDatas = RectDataGroup[(CategoryT)categoryT];
                List<RectInfoData> rectInfo = new List<RectInfoData>();
                RectInfoData simulationData;
                if (areaId == DetectorDrawAreaT.ALL)
                {
                    for (int i = 1; i <= 100; i++)
                    {
                        DetectorDrawAreaT detectorArea = (DetectorDrawAreaT)i;
                        simulationData = GetPointsByRect(detectorArea, rectInfoDatas);
                        if (simulationData != null && simulationData.IsExists)
                        {
                            rectInfo.Add(simulationData);
                        }
                    }
                    points.Add((CategoryT)categoryT, rectInfo);
                }
                else
                {
                    simulationData = GetPointsByRect(areaId, rectInfoDatas);
                    if (simulationData != null && simulationData.IsExists)
                    {
                        rectInfo.Add(simulationData);
                    }
                    points.Add((CategoryT)categoryT, rectInfo);
                }
            }
            // The outer dictionary is new, but the lists and RectInfoData objects are the ones
            // built above.
            return new Dictionary<CategoryT, List<RectInfoData>>(points);
        }
        /// <summary>
        /// 現在描画するMode取得
        /// </summary>
        public DrawModelT GetNowDrawMode()
        {
            return SelectedMode;
        }

        /// <summary>
        /// 図形を非表示
        /// </summary>
        /// <param name="?"></param>
        public void ShowOrHideDrawGraphics(bool isShow = true)
        {
            // IsHide makes DrawRect remove non-AI rectangles and not put them back. Shapes already
            // on the canvas stay until their next DrawRect.
            IsHide = !isShow;
        }

        /// <summary>
        /// IsShowAI is consumed by SetRectPoints(Dictionary). IsShowAIIcon additionally lets
        /// EditAiGraphcsData put type icons over AI rectangles.
        /// </summary>
        protected bool IsShowAI;
        protected bool IsShowAIIcon;
        public void ShowAiGraphics(bool isShowAI, bool isShowAIIcon = false)
        {
            IsShowAI = isShowAI;
            IsShowAIIcon = isShowAIIcon;
        }

        /// <summary>
        /// Rect図形削除
        /// </summary>
        /// <param name="areaId"></param>
        public void RemoveRectGraphics(DetectorDrawAreaT areaId, CategoryT? categoryT = null)
        {
            // ALL with no category clears every category except AI. ALL with a category clears
            // that category, AI included. A single area clears only when a category is also given;
            // otherwise nothing happens.
            if (areaId == DetectorDrawAreaT.ALL)
            {
                if (categoryT == null)
                {
                    foreach (CategoryT keys in System.Enum.GetValues(typeof(CategoryT)))
                    {
                        if (keys != CategoryT.AI)
                        {
                            // Every DetectorDrawAreaT value is passed, including ALL and NOTHING,
                            // which RemoveRectGraphicsProcess skips.
                            foreach (DetectorDrawAreaT item in System.Enum.GetValues(typeof(DetectorDrawAreaT)))
                            {
                                RemoveRectGraphicsProcess(keys, item);
                            }
                        }
                    }

                }
                else
                {
                    foreach (DetectorDrawAreaT item in System.Enum.GetValues(typeof(DetectorDrawAreaT)))
                    {
                        RemoveRectGraphicsProcess((CategoryT)categoryT, item);
                    }
                }
            }
            else
            {
                if (categoryT != null)
                {
                    RemoveRectGraphicsProcess((CategoryT)categoryT, areaId);
                }
            }
        }

        /// <summary>
        /// Rect図形削除処理
        /// </summary>
        private void RemoveRectGraphicsProcess(CategoryT categoryT, DetectorDrawAreaT areaId)
        {
            // ALL and NOTHING are not slots. A category with no array is also left alone.
            if (areaId == DetectorDrawAreaT.ALL || areaId == DetectorDrawAreaT.NOTHING)
            {
                return;
            }
            int index = (int)areaId - 1;
            if (!RectDataGroup.ContainsKey(categoryT))
            {
                return;
            }
            RectangleInfoData[] rectDatas = RectDataGroup[categoryT];
            if (rectDatas[index] != null)
            {
                if (rectDatas[index].IsExists)
                {
                    // Only an existing slot has shapes on the canvas. Its rectangle, number, icon
                    // label, New label, corner handles and line collections are all taken off.
                    OnsiteCanvas.Children.Remove(rectDatas[index].Rectangle);
                    OnsiteCanvas.Children.Remove(rectDatas[index].Text);
                    OnsiteCanvas.Children.Remove(rectDatas[index].ImageLabel);
                    OnsiteCanvas.Children.Remove(rectDatas[index].NewImageLabel);
                    if (rectDatas[index].Ellipse != null)
                    {
                        foreach (var item in rectDatas[index].Ellipse)
                        {
                            OnsiteCanvas.Children.Remove(item);
                        }
                    }
                    foreach (Line line in rectDatas[index].HorizontalLine)
                    {
                        OnsiteCanvas.Children.Remove(line);
                    }
                    foreach (Line line in rectDatas[index].VerticalLine)
                    {
                        OnsiteCanvas.Children.Remove(line);
                    }
                }
                // The slot gets a fresh RectangleInfoData of the category. For AI slots the
                // Category, ShowScore and GraphicsType are carried over, so the detection's
                // metadata outlives its geometry.
                RectangleInfoData oldData = new RectangleInfoData();
                if (categoryT == CategoryT.AI)
                {
                    oldData = rectDatas[index];
                }
                rectDatas[index] = new RectangleInfoData(categoryT);
                if (categoryT == CategoryT.AI)
                {
                    rectDatas[index].Category = oldData.Category;
                    rectDatas[index].ShowScore = oldData.ShowScore;
                    rectDatas[index].GraphicsType = oldData.GraphicsType;
                }
            }
            // RectData is left on the category just cleared, so after a removal it need not match
            // CategoryColor.
            RectData = rectDatas;
            RectDataGroup[categoryT] = RectData;
            // The index leaves the hit list so selection cycling cannot return the cleared slot.
            if (SelectedAreaByPoint.ContainsKey(categoryT) && SelectedAreaByPoint[categoryT].Contains(index))
            {
                SelectedAreaByPoint[categoryT].Remove(index);
            }
        }

        /// <summary>
        /// 座標が初期値か
        /// </summary>
        private bool PointIsInit(Point point)
        {
            // (0, 0) counts as unset. Callers treat a rectangle as missing only when both of its
            // points are unset.
            if (point.X == 0 && point.Y == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rect図形の座標セット
        /// </summary>
        private void SetPointsByRect(CategoryT categoryT, DetectorDrawAreaT areaId, Point startPoint, Point endPoint, bool isRefresh, bool isValidByCamera = true, GraphicsTypeT? graphicsType = null)
        {
            // Points are scaled from camera to canvas units only when isRefresh is true. Slot
            // index is areaId minus one.
            InitBaseData();
            int index = (int)areaId - 1;
            Point canvasStartPoint = ConversionPointToCanvas(startPoint, isRefresh);
            Point canvasEndPoint = ConversionPointToCanvas(endPoint, isRefresh);
            if (RectDataGroup[categoryT] == null)
            {
                InitRectDataGroup();
            }
            RectangleInfoData rectData = RectDataGroup[categoryT][index];
            RectData = RectDataGroup[categoryT];
            // Only an empty slot takes the new points and validity flag. An existing slot keeps
            // its stored points, although DrawRect below still draws at the new canvas points and
            // rewrites StartPoint and EndPoint.
            if (!PointIsInit(startPoint) || !PointIsInit(endPoint))
            {
                if (!rectData.IsExists)
                {
                    rectData.StartPoint = canvasStartPoint;
                    rectData.EndPoint = canvasEndPoint;
                    rectData.BaseStartPoint = canvasStartPoint;
                    rectData.BaseEndPoint = canvasEndPoint;
                    rectData.IsExists = true;
                    rectData.IsValidByCamera = isValidByCamera;
                }
            }
            // Category is always stamped. A null graphicsType keeps the slot's previous type.
            rectData.Category = categoryT;
            if (graphicsType != null)
            {
                rectData.GraphicsType = graphicsType.Value;
            }
            if (RectDataGroup[categoryT].Length > index && rectData.IsExists)
            {
                DrawRect(canvasStartPoint, canvasEndPoint, index);
            }
        }

        /// <summary>
        /// 図形データの配列作成
        /// </summary>
        private RectangleInfoData[] SetDataGroup(RectangleInfoData[] infoData, CategoryT categoryT)
        {
            // Returns an array of exactly DrawGraphicsCount slots. Null input gives all fresh
            // slots. A shorter array keeps its slots and is padded with fresh ones. A longer one
            // is cut, so with a count of 4 only the first 4 of 6 survive.
            if (infoData == null)
            {
                infoData = new RectangleInfoData[DrawGraphicsCount];
                for (int i = 0; i < DrawGraphicsCount; i++)
                {
                    infoData[i] = new RectangleInfoData(categoryT);
                }
            }
            else
            {
                RectangleInfoData[] newInfoData = new RectangleInfoData[DrawGraphicsCount];
                for (int i = 0; i < DrawGraphicsCount; i++)
                {
                    if (infoData.Length > i)
                    {
                        newInfoData[i] = infoData[i];
                    }
                    else
                    {
                        newInfoData[i] = new RectangleInfoData(categoryT);
                    }
                }
                infoData = newInfoData;
            }
            return infoData;
        }

        /// <summary>
        /// 描画中のRect図形をcanvasに表示
        /// </summary>
        private void DrawRectToCanvas(Point startPos, Point endPos, int nowGraphics = -1)
        {
            // Live preview while dragging a new rectangle. The target is the given slot, else the
            // first free slot, else the selected one. With none of these nothing is drawn.
            if (OnsiteCanvas == null)
            {
                return;
            }
            if (nowGraphics < 0)
            {
                nowGraphics = GetNowRectData();
                if (nowGraphics < 0)
                {
                    nowGraphics = SelectedGraphicsIndex;
                }
                if (nowGraphics < 0)
                {
                    return;
                }
            }

            RectangleInfoData rectData = RectData[nowGraphics];
            OnsiteCanvas.Children.Remove(rectData.Rectangle);
            OnsiteCanvas.Children.Remove(rectData.Text);

            double width = Math.Abs(startPos.X - endPos.X);
            double height = Math.Abs(startPos.Y - endPos.Y);
            rectData.Rectangle = new Rectangle()
            {
                Stroke = rectData.RectStrokeColor,
                StrokeThickness = rectData.StrokeThickness,
                Fill = new SolidColorBrush(CommonConsts.TRANSPARENT_COLOR),
                Width = width,
                Height = height
            };

            // If either axis was dragged backwards, start and end are swapped as whole points.
            // Dragging from (100, 80) to (40, 120) puts the box at left 40, top 80, but stores
            // start (40, 120) and end (100, 80). EditPoint later fixes the Y order.
            bool isOrder = true;
            if (startPos.X < endPos.X)
            {
                Canvas.SetLeft(rectData.Rectangle, startPos.X);
            }
            else
            {
                Canvas.SetLeft(rectData.Rectangle, endPos.X);
                isOrder = false;
            }
            if (startPos.Y < endPos.Y)
            {
                Canvas.SetTop(rectData.Rectangle, startPos.Y);
            }
            else
            {
                Canvas.SetTop(rectData.Rectangle, endPos.Y);
                isOrder = false;
            }

            if (!isOrder)
            {
                Point startPos2 = startPos;
                startPos = endPos;
                endPos = startPos2;
            }

            rectData.StartPoint = startPos;
            rectData.EndPoint = endPos;
            if (!IsResetsize)
            {
                rectData.BaseStartPoint = startPos;
                rectData.BaseEndPoint = endPos;
            }
            // An existing Index is kept, otherwise the next number after the first gap is taken.
            // The number label is built here, but only the rectangle is added to the canvas.
            int graphNumber = GetMaxGraphicsNumber() + 1;
            if (rectData.Index > -1)
            {
                graphNumber = rectData.Index;
            }
            else
            {
                rectData.Index = graphNumber;
            }
            rectData.Text = new Label()
            {
                Content = graphNumber,
                Foreground = rectData.RectStrokeColor,
                FontSize = CommonConsts.LabelFontSize,
                Margin = new Thickness(startPos.X, startPos.Y, 0, 0)
            };
            // The slot takes the category being drawn.
            rectData.Category = CategoryColor;
            OnsiteCanvas.Children.Add(rectData.Rectangle);
        }

        /// <summary>
        /// 最大の図形番号取得
        /// </summary>
        private int GetMaxGraphicsNumber()
        {
            // Collects the Index values above 0 of existing slots in all categories, sorts them,
            // and returns the value just before the first gap, or the largest. {1, 2, 5} gives 2,
            // so the next number is 3. No entries give 0.
            int maxNumber = 0;
            List<int> indexList = new List<int>();
            foreach (KeyValuePair<CategoryT, RectangleInfoData[]> item in RectDataGroup)
            {
                foreach (RectangleInfoData data in item.Value)
                {
                    if (data.IsExists && data.Index > maxNumber)
                    {
                        indexList.Add(data.Index);
                    }
                }
            }
            indexList.Sort();
            for (int i = 0; i < indexList.Count; i++)
            {
                if (i == indexList.Count - 1)
                {
                    maxNumber = indexList[i];
                    break;
                }
                if (indexList[i + 1] - indexList[i] > 1)
                {
                    maxNumber = indexList[i];
                    break;
                }
                maxNumber = indexList[i];
            }
            return maxNumber;
        }

        /// <summary>
        /// 描画済み図形の数取得
        /// </summary>
        private int GetGraphicsNumber()
        {
            // Counts existing rectangles across all non-AI categories. Callers compare this total
            // with DrawGraphicsCount as a shared limit, although each category has
            // DrawGraphicsCount slots of its own.
            int count = 0;
            foreach (KeyValuePair<CategoryT, RectangleInfoData[]> item in RectDataGroup)
            {
                if (item.Key != CategoryT.AI)
                {
                    count += item.Value.Where(x => x.IsExists).Count();
                }
            }
            return count;
        }

        /// <summary>
        /// 次に描画する図形のindex取得
        /// </summary>
        private int GetNowRectData()
        {
            // Returns the first free slot of RectData, or -1. In rectangle mode -1 also comes back
            // once the shared total is reached: with DrawGraphicsCount 3, two Blue and one Green
            // rectangle block a fourth in Blue even though Blue has free slots.
            int index = -1;
            if (GetDrawModel() == DrawModelT.DRAW_RECTANGLE && GetGraphicsNumber() >= DrawGraphicsCount)
            {
                return index;
            }
            foreach (RectangleInfoData data in RectData)
            {
                index++;
                if (!data.IsExists)
                {
                    return index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Rect図形の座標取得
        /// </summary>
        private RectInfoData GetPointsByRect(DetectorDrawAreaT areaId, RectangleInfoData[] infoData)
        {
            // A slot past the array yields an empty result whose IsExists is false.
            int index = (int)areaId - 1;
            if (infoData.Length <= index)
            {
                return new RectInfoData();
            }
            RectangleInfoData rectData = infoData[index];
            if (rectData == null || !rectData.IsExists)
            {
                // A slot without a rectangle reports only its area and IsExists.
                return new RectInfoData() { Area = areaId, IsExists = rectData.IsExists };
            }
            // Geometry is read from the WPF rectangle's Canvas.Left, Canvas.Top, Width and Height
            // and written back into StartPoint and EndPoint. Reading therefore also syncs the
            // stored canvas points.
            double left = Canvas.GetLeft(rectData.Rectangle);
            double top = Canvas.GetTop(rectData.Rectangle);
            double right = Math.Abs(left + rectData.Rectangle.Width);
            double bottom = Math.Abs(top + rectData.Rectangle.Height);
            rectData.StartPoint = new Point(left, top);
            rectData.EndPoint = new Point(right, bottom);
            // On a 960 by 540 canvas, a box at left 100, top 50 with size 200 by 100 gives camera
            // start (200, 100), end (600, 300), width 400 and height 200.
            Point cameraStartPoint = ConversionPointToCamera(rectData.StartPoint);
            Point cameraEndPoint = ConversionPointToCamera(rectData.EndPoint);
            double width = Math.Abs(cameraStartPoint.X - cameraEndPoint.X);
            double height = Math.Abs(cameraStartPoint.Y - cameraEndPoint.Y);
            RectInfoData rectInfo = new RectInfoData()
            {
                Area = areaId,
                StartPoint = cameraStartPoint,
                EndPoint = cameraEndPoint,
                X = cameraStartPoint.X,
                Y = cameraStartPoint.Y,
                Height = height,
                Width = width,
                IsExists = rectData.IsExists,
                IsValidByCamera = rectData.IsValidByCamera
            };
            // A slot with no category of its own reports the current CategoryColor.
            rectInfo.CategoryEnum = rectData.Category ?? CategoryColor;
            rectInfo.GraphicsType = rectData.GraphicsType;
            return rectInfo;
        }

        /// <summary>
        /// 選択図形の左上と右下の座標取得
        /// </summary>
        private Point[] GetSelectedRectPoint(int index)
        {
            // Returns top-left and bottom-right from the rectangle's canvas layout rather than
            // from the stored points. An unset Canvas.Left or Canvas.Top comes back as NaN.
            double left = Canvas.GetLeft(RectData[index].Rectangle);
            double top = Canvas.GetTop(RectData[index].Rectangle);
            double right = Math.Abs(left + RectData[index].Rectangle.Width);
            double bottom = Math.Abs(top + RectData[index].Rectangle.Height);
            return new Point[] { new Point(left, top), new Point(right, bottom) };
        }

        /// <summary>
        /// マウス位置から図形の辺・角を判定
        /// </summary>
        private AngleT GetAngle(MouseEventArgs e)
        {
            // Works on the selected slot, so SelectedGraphicsIndex must name a slot in RectData.
            Point position = e.GetPosition(OnsiteCanvas);
            Point[] points = GetSelectedRectPoint(SelectedGraphicsIndex);
            double left = points[0].X;
            double top = points[0].Y;
            double right = points[1].X;
            double bottom = points[1].Y;
            double mouseX = position.X;
            double mouseY = position.Y;
            bool isBorder = false;
            RectangleInfoData rectData = RectData[SelectedGraphicsIndex];
            // A point over the rectangle's rendered shape returns CENTER first. The edge and
            // corner cases below therefore only apply just outside the shape.
            if (rectData.Rectangle.InputHitTest(e.GetPosition(rectData.Rectangle)) != null)
            {
                return AngleT.CENTER;
            }
            // Quick reject: the mouse must be within Offset (10) of a corner's X or Y coordinate,
            // otherwise NOTHING.
            foreach (Point point in points)
            {
                double offsetX = Math.Abs(mouseX - point.X);
                double offsetY = Math.Abs(mouseY - point.Y);
                if (offsetX >= 0 && offsetX < Offset)
                {
                    isBorder = true;
                    break;
                }
                if (offsetY >= 0 && offsetY < Offset)
                {
                    isBorder = true;
                    break;
                }
            }
            if (!isBorder)
            {
                return AngleT.NOTHING;
            }

            // Tests run in a fixed order: left corners, left edge, top and bottom edges, then the
            // right cases. For a box (100, 100)-(200, 150), the mouse at (205, 152) misses DOWN
            // because 205 exceeds the right edge, and becomes RIGHT_DOWN.
            AngleT angle;
            if (Math.Abs(left - mouseX) < Offset && Math.Abs(bottom - mouseY) < Offset)
            {
                angle = AngleT.LEFT_DOWN;
            }
            else if (Math.Abs(left - mouseX) < Offset && Math.Abs(mouseY - top) < Offset)
            {
                angle = AngleT.LEFT_UP;
            }
            else if (Math.Abs(left - mouseX) < Offset && top <= mouseY && mouseY <= bottom)
            {
                angle = AngleT.LEFT;
            }
            else if (left <= mouseX && mouseX <= right && Math.Abs(top - mouseY) < Offset)
            {
                angle = AngleT.UP;
            }
            else if (left <= mouseX && mouseX <= right && Math.Abs(bottom - mouseY) < Offset)
            {
                angle = AngleT.DOWN;
            }
            else if (left <= mouseX && Math.Abs(bottom - mouseY) < Offset)
            {
                angle = AngleT.RIGHT_DOWN;
            }
            else if (Math.Abs(right - mouseX) < Offset && top <= mouseY && mouseY <= bottom)
            {
                angle = AngleT.RIGHT;
            }
            else if (left <= mouseX && Math.Abs(top - mouseY) < Offset)
            {
                angle = AngleT.RIGHT_UP;
            }
            else
            {
                angle = AngleT.NOTHING;
            }
            return angle;
        }

        /// <summary>
        /// 図形の境界判定とカーソル設定
        /// </summary>
        private void IsGraphicsBorder(MouseEventArgs e)
        {
            // Only in rectangle or LEARNING mode. The slot's Angle is stored for the press that
            // follows. Edges and corners pick a resize cursor and set IsZoom, so a drag resizes.
            // CENTER picks a cross and clears IsZoom, so a drag moves. Anything else restores the
            // arrow.
            if (GetDrawModel() == DrawModelT.DRAW_RECTANGLE || GetDrawModel() == DrawModelT.LEARNING)
            {
                RectangleInfoData rectData = RectData[SelectedGraphicsIndex];
                rectData.Angle = GetAngle(e);
                if (rectData.Angle == AngleT.LEFT || rectData.Angle == AngleT.RIGHT)
                {
                    OnsiteCanvas.Cursor = Cursors.SizeWE;
                    IsZoom = true;
                    return;
                }
                if (rectData.Angle == AngleT.UP || rectData.Angle == AngleT.DOWN)
                {
                    OnsiteCanvas.Cursor = Cursors.SizeNS;
                    IsZoom = true;
                    return;
                }
                if (rectData.Angle == AngleT.LEFT_DOWN || rectData.Angle == AngleT.RIGHT_UP)
                {
                    OnsiteCanvas.Cursor = Cursors.SizeNESW;
                    IsZoom = true;
                    return;
                }
                if (rectData.Angle == AngleT.LEFT_UP || rectData.Angle == AngleT.RIGHT_DOWN)
                {
                    OnsiteCanvas.Cursor = Cursors.SizeNWSE;
                    IsZoom = true;
                    return;
                }
                if (rectData.Angle == AngleT.CENTER)
                {
                    OnsiteCanvas.Cursor = Cursors.Cross;
                    IsZoom = false;
                    return;
                }
                OnsiteCanvas.Cursor = Cursors.Arrow;
                IsZoom = false;
            }
        }

        /// <summary>
        /// Rect図形の拡大縮小
        /// </summary>
        private void RectZoom(MouseEventArgs e)
        {
            // Applied step by step during a drag. moveX is positive when the mouse goes left and
            // moveY positive when it goes down, both measured from ZoomStartPoint. A step that
            // would leave width or height at 5 or less returns before ZoomStartPoint moves, so the
            // skipped movement is counted in the next step.
            RectangleInfoData rectData = RectData[SelectedGraphicsIndex];
            Point position = e.GetPosition(OnsiteCanvas);
            Point baseEndPoint = rectData.EndPoint;
            Point startPoint, endPoint, newPoint;
            int minSize = 5;
            double moveX = ZoomStartPoint.X - position.X;
            double moveY = position.Y - ZoomStartPoint.Y;

            // Left edge: a mouse move from x 120 to 110 gives moveX 10 and moves StartPoint.X from
            // 100 to 90, and the width is recomputed from EndPoint.
            if (rectData.Angle == AngleT.LEFT)
            {
                startPoint = rectData.StartPoint;
                endPoint = rectData.EndPoint;
                newPoint = new Point(startPoint.X - moveX, startPoint.Y);
                if (endPoint.X - newPoint.X <= minSize)
                {
                    return;
                }
                rectData.StartPoint = newPoint;
                rectData.Rectangle.Width = rectData.EndPoint.X - rectData.StartPoint.X;
            }
            else if (rectData.Angle == AngleT.RIGHT)
            {
                startPoint = rectData.StartPoint;
                endPoint = new Point(Math.Abs(baseEndPoint.X - moveX), rectData.EndPoint.Y);
                if (endPoint.X - startPoint.X <= minSize)
                {
                    return;
                }
                rectData.EndPoint = endPoint;
                rectData.Rectangle.Width = rectData.EndPoint.X - rectData.StartPoint.X;
            }
            else if (rectData.Angle == AngleT.UP)
            {
                startPoint = rectData.StartPoint;
                endPoint = rectData.EndPoint;
                newPoint = new Point(startPoint.X, startPoint.Y + moveY);
                if (endPoint.Y - newPoint.Y <= minSize)
                {
                    return;
                }
                rectData.StartPoint = newPoint;
                rectData.Rectangle.Height = rectData.EndPoint.Y - rectData.StartPoint.Y;
            }
            else if (rectData.Angle == AngleT.DOWN)
            {
                startPoint = rectData.StartPoint;
                endPoint = rectData.EndPoint;
                newPoint = new Point(endPoint.X, endPoint.Y + moveY);
                if (newPoint.Y - startPoint.Y <= minSize)
                {
                    return;
                }
                rectData.EndPoint = newPoint;
                rectData.Rectangle.Height = rectData.EndPoint.Y - rectData.StartPoint.Y;
            }
            else if (rectData.Angle == AngleT.LEFT_UP)
            {
                startPoint = rectData.StartPoint;
                newPoint = new Point(startPoint.X - moveX, startPoint.Y + moveY);
                bool isZoom = false;
                if (rectData.EndPoint.X - newPoint.X > minSize)
                {
                    isZoom = true;
                    rectData.Rectangle.Width = rectData.EndPoint.X - newPoint.X;
                }
                if (rectData.EndPoint.Y - newPoint.Y > minSize && isZoom)
                {
                    rectData.Rectangle.Height = rectData.EndPoint.Y - newPoint.Y;
                }
                else
                {
                    isZoom = false;
                }
                if (isZoom)
                {
                    rectData.StartPoint = newPoint;
                }
            }
            else if (rectData.Angle == AngleT.LEFT_DOWN)
            {
                startPoint = rectData.StartPoint;
                endPoint = rectData.EndPoint;
                newPoint = new Point(startPoint.X - moveX, startPoint.Y);
                if (endPoint.X - newPoint.X <= minSize)
                {
                    return;
                }
                rectData.StartPoint = newPoint;
                rectData.Rectangle.Width = rectData.EndPoint.X - rectData.StartPoint.X;

                newPoint = new Point(endPoint.X, endPoint.Y + moveY);
                if (newPoint.Y - startPoint.Y <= minSize)
                {
                    return;
                }
                rectData.EndPoint = newPoint;
                rectData.Rectangle.Height = rectData.EndPoint.Y - rectData.StartPoint.Y;
            }
            else if (rectData.Angle == AngleT.RIGHT_UP)
            {
                startPoint = rectData.StartPoint;
                endPoint = new Point(Math.Abs(baseEndPoint.X - moveX), rectData.EndPoint.Y);
                if (endPoint.X - startPoint.X <= minSize)
                {
                    return;
                }
                rectData.EndPoint = endPoint;
                rectData.Rectangle.Width = rectData.EndPoint.X - rectData.StartPoint.X;

                startPoint = rectData.StartPoint;
                endPoint = rectData.EndPoint;
                newPoint = new Point(startPoint.X, startPoint.Y + moveY);
                if (endPoint.Y - newPoint.Y <= minSize)
                {
                    return;
                }
                rectData.StartPoint = newPoint;
                rectData.Rectangle.Height = rectData.EndPoint.Y - rectData.StartPoint.Y;
            }
            else if (rectData.Angle == AngleT.RIGHT_DOWN)
            {
                startPoint = rectData.StartPoint;
                endPoint = new Point(Math.Abs(baseEndPoint.X - moveX), rectData.EndPoint.Y);
                if (endPoint.X - startPoint.X <= minSize)
                {
                    return;
                }
                rectData.EndPoint = endPoint;
                rectData.Rectangle.Width = rectData.EndPoint.X - rectData.StartPoint.X;

                newPoint = new Point(endPoint.X, endPoint.Y + moveY);
                if (newPoint.Y - startPoint.Y <= minSize)
                {
                    return;
                }
                rectData.EndPoint = newPoint;
                rectData.Rectangle.Height = rectData.EndPoint.Y - rectData.StartPoint.Y;
            }

            // Each accepted step becomes the base for the next one. Base points follow the edited
            // points, the box and its number move to StartPoint, and RectSelectStyle redraws the
            // handles and delete button.
            ZoomStartPoint = position;
            Point leftTop = rectData.StartPoint;
            rectData.BaseStartPoint = rectData.StartPoint;
            rectData.BaseEndPoint = rectData.EndPoint;
            Canvas.SetLeft(rectData.Rectangle, leftTop.X);
            Canvas.SetTop(rectData.Rectangle, leftTop.Y);
            rectData.Text.Margin = new Thickness(rectData.StartPoint.X, rectData.StartPoint.Y, 0, 0);
            RectSelectStyle(SelectedGraphicsIndex);
        }

        /// <summary>
        /// 図形の拡大縮小
        /// </summary>
        private void GraphicsZoom(MouseEventArgs e)
        {
            // Resizing exists only for rectangle mode. Other modes ignore the drag.
            switch (GetDrawModel())
            {
                case DrawModelT.DRAW_RECTANGLE:
                    RectZoom(e);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 図形の移動
        /// </summary>
        /// <param name="e"></param>
        private void MoveGraphics(MouseEventArgs e)
        {
            switch (GetDrawModel())
            {
                case DrawModelT.DRAW_RECTANGLE:
                    MoveGraphicsByRect(e);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Checks that (x, y), and (right, bottom) unless both are -1, lie inside the canvas size
        /// adjusted by DPI. The size is multiplied by PixelsPerDip when GetDpixRatio exceeds 1 and
        /// divided by it when GetMainDpi exceeds PixelsPerDip. At 960 by 540 with both true, the
        /// limits end up back at 960 by 540.
        /// </summary>
        private bool IsPointOffset(double x, double y, double right = -1, double bottom = -1)
        {
            double imageBufferHight = OnsiteCanvas.CanvasWidth;
            double imageBufferWidth = OnsiteCanvas.CanvasHeight;
            double dpi = DrawGraphicsUtils.GetMainDpi(CurrentWindow);
            double ppd = VisualTreeHelper.GetDpi(CurrentWindow).PixelsPerDip;

            if (DrawGraphicsUtils.GetDpixRatio(CurrentWindow).Item1 > 1)
            {
                imageBufferHight *= ppd;
                imageBufferWidth *= ppd;
            }

            if (dpi - ppd > 0)
            {
                imageBufferHight /= ppd;
                imageBufferWidth /= ppd;
            }

            if (right != -1 && bottom != -1)
            {
                if (right < 0 || right > imageBufferHight || bottom < 0 || bottom > imageBufferWidth)
                {
                    return false;
                }
            }

            if (x < 0 || x > imageBufferHight || y < 0 || y > imageBufferWidth)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// New left and top add the mouse movement since MoveStartPos to the box's current
        /// Canvas.Left and Canvas.Top. With Left 100, MoveStartPos.X 50 and the mouse at 60, the
        /// left becomes 110.
        /// </summary>
        private void MoveGraphicsByRect(MouseEventArgs e)
        {
            if (RectData[SelectedGraphicsIndex] == null || !RectData[SelectedGraphicsIndex].IsExists)
            {
                return;
            }
            double leftPosition = (double)RectData[SelectedGraphicsIndex].Rectangle.GetValue(Canvas.LeftProperty) + (e.GetPosition(OnsiteCanvas).X - MoveStartPos.X);
            double topPosition = (double)RectData[SelectedGraphicsIndex].Rectangle.GetValue(Canvas.TopProperty) + (e.GetPosition(OnsiteCanvas).Y - MoveStartPos.Y);
            double right = Math.Abs(leftPosition + RectData[SelectedGraphicsIndex].Rectangle.ActualWidth);
            double bottom = Math.Abs(topPosition + RectData[SelectedGraphicsIndex].Rectangle.ActualHeight);
            Tuple<double, bool> dpixRatio = DrawGraphicsUtils.GetDpixRatio(CurrentWindow);
            double ratio =dpixRatio.Item1;
            double offSetRight = right;
            double offSetBottom = bottom;
            // Only the right and bottom values used for the bounds check are DPI-adjusted, divided
            // by the ratio when Item2 is true and multiplied otherwise. The stored EndPoint keeps
            // the unadjusted values.
            if (ratio > 1)
            {
                if (dpixRatio.Item2)
                {
                    offSetRight = offSetRight / ratio;
                    offSetBottom = offSetBottom / ratio;
                }
                else
                {
                    offSetRight = offSetRight * ratio;
                    offSetBottom = offSetBottom * ratio;
                }
            }


            // A move that would leave the canvas is dropped without updating MoveStartPos, so the
            // next move measures from the older position.
            if (!IsPointOffset(leftPosition, topPosition, offSetRight, offSetBottom))
            {
                return;
            }
            RectData[SelectedGraphicsIndex].Rectangle.SetValue(Canvas.LeftProperty, leftPosition);
            RectData[SelectedGraphicsIndex].Rectangle.SetValue(Canvas.TopProperty, topPosition);
            RectData[SelectedGraphicsIndex].Text.Margin = new Thickness(leftPosition, topPosition, 0, 0);

            RectData[SelectedGraphicsIndex].StartPoint = new Point(leftPosition, topPosition);
            RectData[SelectedGraphicsIndex].EndPoint = new Point(right, bottom);


            RectData[SelectedGraphicsIndex].BaseStartPoint = RectData[SelectedGraphicsIndex].StartPoint;
            RectData[SelectedGraphicsIndex].BaseEndPoint = RectData[SelectedGraphicsIndex].EndPoint;
            RectSelectStyle(SelectedGraphicsIndex);
            // The anchor advances only after an accepted move, so each event applies just the
            // movement since the last one.
            MoveStartPos = e.GetPosition(OnsiteCanvas);

        }
        /// <summary>
        /// 図形が選択されているスタイル作成
        /// </summary>
        /// <param name="index"></param>
        private void RectSelectStyle(int index)
        {
            // Replaces the four corner handles of a slot and its delete button. The handle corners
            // are built from StartPoint as top-left and EndPoint as bottom-right. A negative index
            // does nothing.
            if (index < 0)
            {
                return;
            }
            if (RectData[index].Ellipse != null)
            {
                foreach (var item in RectData[index].Ellipse)
                {
                    OnsiteCanvas.Children.Remove(item);
                }
            }
            RectData[index].Ellipse = new List<Ellipse>();
            List<Point> point = new List<Point>() { RectData[index].StartPoint, new Point(RectData[index].EndPoint.X, RectData[index].StartPoint.Y), new Point(RectData[index].StartPoint.X, RectData[index].EndPoint.Y), RectData[index].EndPoint };
            foreach (var p in point)
            {
                Ellipse el = new Ellipse()
                {
                    Stroke = RectData[index].RectStrokeColor,
                    Fill = RectData[index].RectStrokeColor,
                    Width = 8,
                    Height = 8
                };
                Canvas.SetLeft(el, p.X - EllipseOffset);
                Canvas.SetTop(el, p.Y - EllipseOffset);
                RectData[index].Ellipse.Add(el);
                OnsiteCanvas.Children.Add(el);
            }

            AddDeleteButtonProcess(RectData[index], index);
        }

        /// <summary>
        /// Clamps a point into the canvas. (-1, -1) means the mouse position is read instead. On a
        /// 960 by 540 canvas, a mouse at (-20, 600) becomes (0, 540).
        /// </summary>
        private Point RectBorderProcess(MouseEventArgs e, double x = -1, double y = -1)
        {
            Point point = new Point(x, y);
            if (x == -1 && y == -1)
            {
                point = e.GetPosition(OnsiteCanvas);
            }
            if (point.X < 0)
            {
                point.X = 0;
            }
            if (point.X > OnsiteCanvas.CanvasWidth)
            {
                point.X = OnsiteCanvas.CanvasWidth;
            }
            if (point.Y < 0)
            {
                point.Y = 0;
            }
            if (point.Y > OnsiteCanvas.CanvasHeight)
            {
                point.Y = OnsiteCanvas.CanvasHeight;
            }
            return point;
        }
        /// <summary>
        /// 図形の存在判定
        /// </summary>
        /// <param name="exists"></param>
        private void IsExists(bool exists)
        {
            // Commits or discards the preview in the first free slot. Only width is tested, in
            // canvas units, against Offset (10): a 50 by 2 drag is kept and a 5 by 200 drag is
            // discarded.
            int nowGraphics = GetNowRectData();

            double width = Math.Abs(RectData[GetNowRectData()].EndPoint.X - RectData[GetNowRectData()].StartPoint.X);
            if (nowGraphics > -1 && width > Offset)
            {
                RectData[GetNowRectData()].IsExists = exists;
                // IsMouseDown limits this to one DrawOverEvent per press, with the slot index as
                // sender. ResetSize then converts the new rectangle to camera units and redraws.
                if (DrawOverEvent != null && IsMouseDown)
                {
                    DrawOverEvent.Invoke(nowGraphics, new EventArgs());
                    IsMouseDown = false;
                }
                ResetSize();
            }
            else
            {
                // A rejected preview is taken off the canvas and the slot is cleared back to empty
                // geometry.
                OnsiteCanvas.Children.Remove(RectData[GetNowRectData()].Rectangle);
                RectData[GetNowRectData()].StartPoint = new Point();
                RectData[GetNowRectData()].EndPoint = new Point();
                RectData[GetNowRectData()].Rectangle = new Rectangle();
                RectData[GetNowRectData()].IsExists = false;
            }
        }
        private void EditPoint()
        {
            // After DrawRectToCanvas swaps whole points, start may lie below end. Swapping Y makes
            // start the top-left, and the points are then refreshed from the box's actual canvas
            // corners.
            int nowGraphics = GetNowRectData();
            var rectInfoData = RectData[nowGraphics];
            if (rectInfoData.EndPoint.Y < rectInfoData.StartPoint.Y)
            {
                Point startPoint = rectInfoData.StartPoint;
                rectInfoData.StartPoint = new Point(rectInfoData.StartPoint.X, rectInfoData.EndPoint.Y);
                rectInfoData.EndPoint = new Point(rectInfoData.EndPoint.X, startPoint.Y);
                rectInfoData.BaseStartPoint = rectInfoData.StartPoint;
                rectInfoData.BaseEndPoint = rectInfoData.EndPoint;
            }

            Point[] point = GetSelectedRectPoint(nowGraphics);
            RectData[nowGraphics].StartPoint = point[0];
            RectData[nowGraphics].EndPoint = point[1];
            RectData[nowGraphics].BaseStartPoint = point[0];
            RectData[nowGraphics].BaseEndPoint = point[1];
        }

        /// <summary>
        /// Icon labels sit 30 above the rectangle's top edge. Icon and delete labels are 25 high.
        /// </summary>
        private int ImageMargin = 30;
        private int ImageHeight = 25;
        /// <summary>
        /// Runs only when AutoCorrection is on or the call is forced. The minimum long side is 100
        /// and the minimum short side 50 in 1920 by 1080 units, scaled to the canvas. On a 960 by
        /// 540 canvas that gives 50 and 25.
        /// </summary>
        private void AutoCorrectionProcess(bool coerciveProcess = false, int nowGraphics = -1)
        {
            if (!AutoCorrection && !coerciveProcess)
            {
                return;
            }
            double defaultHight = 100 / (1920 / OnsiteCanvas.CanvasWidth);
            double defaultWidth = 50 / (1080 / OnsiteCanvas.CanvasHeight);
            int savedNowGraphics = nowGraphics;
            switch (GetDrawModel())
            {
                case DrawModelT.DRAW_RECTANGLE:
                    // The target slot is the first free slot, stepped back by one on forced calls.
                    // A selected slot takes precedence. nowGraphics is the fallback when neither
                    // gives a slot, and the call stops when no slot is found at all.
                    nowGraphics = GetNowRectData();
                    if (coerciveProcess)
                    {
                        if (nowGraphics > 0)
                        {
                            nowGraphics--;
                        }
                    }
                    if (SelectedGraphicsIndex > -1)
                    {
                        nowGraphics = SelectedGraphicsIndex;
                    }
                    if (nowGraphics == -1 && savedNowGraphics == -1)
                    {
                        return;
                    }

                    if (nowGraphics < 0)
                    {
                        nowGraphics = savedNowGraphics;
                    }

                    RectangleInfoData rectData = RectData[nowGraphics];
                    double imageBufferHeight = OnsiteCanvas.CanvasHeight;
                    double imageBufferWidth = OnsiteCanvas.CanvasWidth;
                    double height = rectData.Rectangle.Height;
                    double width = rectData.Rectangle.Width;
                    // A box taller than half the canvas shrinks about its middle. On a 540-high
                    // canvas a height of 400 gives offset (400 - 270) / 2 = 65, and the height
                    // becomes 270.
                    if (height > imageBufferHeight / 2)
                    {
                        double offSetHight = imageBufferHeight / 2;
                        double offset = Math.Abs(height - offSetHight) / 2;
                        rectData.StartPoint = new Point(rectData.StartPoint.X, rectData.StartPoint.Y + offset);
                        rectData.EndPoint = new Point(rectData.EndPoint.X, rectData.EndPoint.Y - offset);
                        rectData.BaseStartPoint = rectData.StartPoint;
                        rectData.BaseEndPoint = rectData.EndPoint;
                        rectData.Rectangle.Height = Math.Abs(rectData.EndPoint.Y - rectData.StartPoint.Y);
                        rectData.IsResetSize = false;
                    }
                    // Width gets the same halving rule, shrinking about the middle to half the
                    // canvas width.
                    if (width > imageBufferWidth / 2)
                    {
                        double offSetWidth = imageBufferWidth / 2;
                        double offset = Math.Abs(width - offSetWidth) / 2;
                        rectData.StartPoint = new Point(rectData.StartPoint.X + offset, rectData.StartPoint.Y);
                        rectData.EndPoint = new Point(rectData.EndPoint.X - offset, rectData.EndPoint.Y);
                        rectData.BaseStartPoint = rectData.StartPoint;
                        rectData.BaseEndPoint = rectData.EndPoint;
                        rectData.Rectangle.Width = Math.Abs(rectData.StartPoint.X - rectData.EndPoint.X);
                    }
                    width = rectData.Rectangle.Width;
                    height = rectData.Rectangle.Height;
                    // A box taller than wide swaps the minimums, so portrait boxes get the 50
                    // minimum in height and 25 in width in the 960 by 540 example.
                    if (width < height)
                    {
                        double tmp = defaultHight;
                        defaultHight = defaultWidth;
                        defaultWidth = tmp;
                    }

                    // A narrow box widens equally on both sides and is then shifted back inside 0
                    // to canvas width. Width 30 against a minimum of 50 grows 10 each side, and a
                    // start at 5 moving to -5 is shifted right by 5.
                    if (width < defaultHight)
                    {
                        double offset = (defaultHight - width) / 2;
                        rectData.StartPoint = new Point(rectData.StartPoint.X - offset, rectData.StartPoint.Y);
                        rectData.EndPoint = new Point(rectData.EndPoint.X + offset, rectData.EndPoint.Y);
                        var end = rectData.EndPoint.X;
                        if (end > imageBufferWidth)
                        {
                            offset = end - imageBufferWidth;
                            rectData.StartPoint = new Point(rectData.StartPoint.X - offset, rectData.StartPoint.Y);
                            rectData.EndPoint = new Point(rectData.EndPoint.X - offset, rectData.EndPoint.Y);
                        }
                        var start = rectData.StartPoint.X;
                        if (start < 0)
                        {
                            offset = Math.Abs(start);
                            rectData.StartPoint = new Point(rectData.StartPoint.X + offset, rectData.StartPoint.Y);
                            rectData.EndPoint = new Point(rectData.EndPoint.X + offset, rectData.EndPoint.Y);
                        }
                        rectData.BaseStartPoint = rectData.StartPoint;
                        rectData.BaseEndPoint = rectData.EndPoint;
                        rectData.Rectangle.Width = Math.Abs(rectData.StartPoint.X - rectData.EndPoint.X);
                        rectData.IsResetSize = false;
                    }
                    // Half of the missing height goes above. If the bottom would pass the canvas,
                    // the overflow moves to the top. With height 10, minimum 25, top 528 and
                    // bottom 538 on a 540 canvas, the result is top 515 and bottom 540.
                    if (height < defaultWidth)
                    {
                        double offset = defaultWidth - height;

                        double topPoint = offset / 2;
                        rectData.StartPoint = new Point(rectData.StartPoint.X, rectData.StartPoint.Y - topPoint);
                        var end = rectData.EndPoint.Y + topPoint;
                        if (end > imageBufferHeight)
                        {
                            offset = imageBufferHeight - end;
                            topPoint = topPoint + offset;
                            rectData.StartPoint = new Point(rectData.StartPoint.X, rectData.StartPoint.Y - Math.Abs(offset));
                        }
                        rectData.EndPoint = new Point(rectData.EndPoint.X, rectData.EndPoint.Y + topPoint);
                        var start = rectData.StartPoint.Y;
                        if (start < 0)
                        {
                            topPoint = Math.Abs(start);
                            rectData.StartPoint = new Point(rectData.StartPoint.X, rectData.StartPoint.Y + topPoint);
                            rectData.EndPoint = new Point(rectData.EndPoint.X, rectData.EndPoint.Y + topPoint);
                        }
                        rectData.BaseStartPoint = rectData.StartPoint;
                        rectData.BaseEndPoint = rectData.EndPoint;
                        rectData.Rectangle.Height = Math.Abs(rectData.EndPoint.Y - rectData.StartPoint.Y);
                        rectData.IsResetSize = false;
                    }
                    // IsResetSize is cleared in the resizing branches because the points are
                    // canvas units again, so the next ResetSize converts them.
                    Canvas.SetLeft(rectData.Rectangle, rectData.StartPoint.X);
                    Canvas.SetTop(rectData.Rectangle, rectData.StartPoint.Y);
                    RectData[nowGraphics] = rectData;
                    break;
            }
        }
        /// <summary>
        /// rectData化初始化
        /// </summary>
        protected void InitRectDataGroup(CategoryT? categoryT = null)
        {
            // Each array is sized by DrawGraphicsCount at creation, so the count must be set
            // before the first call. A later change only reaches categories rebuilt through the
            // category argument.
            if (RectDataGroup == null)
            {
                // The first call creates the arrays of every category. With a category, only that
                // one is recreated empty, or added when missing.
                RectDataGroup = new Dictionary<CategoryT, RectangleInfoData[]>
            {
                {CategoryT.AI,SetDataGroup(null,CategoryT.AI) },
                {CategoryT.White,SetDataGroup(null,CategoryT.White) },
                {CategoryT.Blue,SetDataGroup(null,CategoryT.Blue) },
                {CategoryT.Green,SetDataGroup(null,CategoryT.Green) },
                {CategoryT.Orange,SetDataGroup(null,CategoryT.Orange) },
                {CategoryT.Yellow,SetDataGroup(null,CategoryT.Yellow) },
                {CategoryT.ClassType1,SetDataGroup(null,CategoryT.ClassType1) },
                {CategoryT.ClassType2,SetDataGroup(null,CategoryT.ClassType2) },
                {CategoryT.ClassType3,SetDataGroup(null,CategoryT.ClassType3) },
                {CategoryT.ClassType4,SetDataGroup(null,CategoryT.ClassType4) },
                {CategoryT.ClassType5,SetDataGroup(null,CategoryT.ClassType5) },
                {CategoryT.Infer,SetDataGroup(null,CategoryT.Infer) }
            };
                 return;
            }
            if (categoryT != null)
            {
                if (RectDataGroup.ContainsKey((CategoryT)categoryT))
                {
                    RectDataGroup[(CategoryT)categoryT] = SetDataGroup(null, (CategoryT)categoryT);
                    return;
                }
                RectDataGroup.Add((CategoryT)categoryT, SetDataGroup(null, (CategoryT)categoryT));
            }
        }

        private void PreviewMouseLeftButtonDownEventHandler(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Acts only when AI display and AI icons are both on, the slot is AI and it has a graphics
        /// type. The old icon and New label are replaced by an icon above the box: a resource image
        /// for person, car or two-wheeler types, otherwise a bold digit for NewLabel1 to NewLabel5.
        /// </summary>
        private void EditAiGraphcsData(Point startPos, ref RectangleInfoData rectangleInfo)
        {
            if (!(IsShowAI && IsShowAIIcon && rectangleInfo.GraphicsType != GraphicsTypeT.Nothing && rectangleInfo.Category == CategoryT.AI))
            {
                return;
            }
            OnsiteCanvas.Children.Remove(rectangleInfo.ImageLabel);
            OnsiteCanvas.Children.Remove(rectangleInfo.NewImageLabel);
            rectangleInfo.ImageLabel = new Label()
            {
                Height = ImageHeight,
                Background = new SolidColorBrush(Colors.White),
                Margin = new Thickness(startPos.X, startPos.Y - ImageMargin, 0, 0)
            };
            Viewbox viewbox;
            if (rectangleInfo.GraphicsType == GraphicsTypeT.Body || rectangleInfo.GraphicsType == GraphicsTypeT.Upshot)
            {
                viewbox = Application.Current.FindResource(CommonConsts.STYLE_PERSON) as Viewbox;
                rectangleInfo.ImageLabel.SetValue(Label.ContentProperty, viewbox);
            }
            else if (rectangleInfo.GraphicsType == GraphicsTypeT.Car)
            {
                viewbox = Application.Current.FindResource(CommonConsts.STYLE_CAR) as Viewbox;
                rectangleInfo.ImageLabel.SetValue(Label.ContentProperty, viewbox);
            }
            else if (rectangleInfo.GraphicsType == GraphicsTypeT.Motorcycles)
            {
                viewbox = Application.Current.FindResource(CommonConsts.STYLE_TWO_WHEELER) as Viewbox;
                rectangleInfo.ImageLabel.SetValue(Label.ContentProperty, viewbox);
            }
            else
            {
                if (rectangleInfo.GraphicsType == GraphicsTypeT.NewLabel1)
                {
                    rectangleInfo.ImageLabel.Content = "1";
                }
                else if (rectangleInfo.GraphicsType == GraphicsTypeT.NewLabel2)
                {
                    rectangleInfo.ImageLabel.Content = "2";
                }
                else if (rectangleInfo.GraphicsType == GraphicsTypeT.NewLabel3)
                {
                    rectangleInfo.ImageLabel.Content = "3";
                }
                else if (rectangleInfo.GraphicsType == GraphicsTypeT.NewLabel4)
                {
                    rectangleInfo.ImageLabel.Content = "4";
                }
                else if (rectangleInfo.GraphicsType == GraphicsTypeT.NewLabel5)
                {
                    rectangleInfo.ImageLabel.Content = "5";
                }
                rectangleInfo.ImageLabel.FontWeight = FontWeights.Bold;
                rectangleInfo.ImageLabel.FontSize = FontSize14px;
            }
            // DrawRect set Index to the slot index just before this call, so the tag holds the
            // zero-based AI slot that the click handler reads. Detaching before attaching keeps
            // repeated redraws from stacking handlers.
            rectangleInfo.ImageLabel.SetValue(Label.TagProperty, rectangleInfo.Index.ToString());
            rectangleInfo.ImageLabel.SetValue(Label.CursorProperty, Cursors.Hand);
            rectangleInfo.ImageLabel.MouseLeftButtonDown -= ImageLabel_MouseLeftButtonDown;
            rectangleInfo.ImageLabel.MouseLeftButtonDown += ImageLabel_MouseLeftButtonDown;
            OnsiteCanvas.Children.Add(rectangleInfo.ImageLabel);

        }

        /// <summary>
        /// Clicking an AI icon copies that detection into CategoryColor. Nothing happens once the
        /// shared rectangle total has reached DrawGraphicsCount.
        /// </summary>
        protected void ImageLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Label Label = sender as Label;
            if (Label != null)
            {
                if (GetGraphicsNumber() >= DrawGraphicsCount)
                {
                    return;
                }
                int number;
                int.TryParse(Label.Tag.ToString(), out number);
                RectangleInfoData rectInfoData = RectDataGroup[CategoryT.AI][number];
                Dictionary<CategoryT, List<RectInfoData>> list = GetRectPoints(DetectorDrawAreaT.ALL, CategoryColor);
                if (list.ContainsKey(CategoryColor))
                {
                    var isOrder = false;
                    // Walks the existing areas in ascending order, expecting AreaId1 and then each
                    // following id. The first mismatch gives the new area; with no gap, the id
                    // after the last one is used.
                    var orderId = DetectorDrawAreaT.AreaId1;
                    foreach (var item in list[CategoryColor])
                    {
                        if (orderId != item.Area)
                        {
                            isOrder = true;
                            number = (int)orderId;
                            break;
                        }
                        orderId = ++orderId;
                    }

                    if (!isOrder)
                    {
                        number = (int)orderId;
                    }
                }
                else
                {
                    number = 0;
                }
                WindowCollection WindowCollection = Application.Current.Windows;
                Window Window = CurrentWindow;

                foreach (Window w in WindowCollection)
                {
                    if (w.IsActive)
                        break;
                }
                // The AI box's canvas points are converted to camera units, and SetRectPoints
                // scales them back while storing the copy in slot number-1 of CategoryColor.
                SetRectPoints(CategoryColor, (DetectorDrawAreaT)number, ConversionPointToCamera(rectInfoData.StartPoint), ConversionPointToCamera(rectInfoData.EndPoint), true);

                // Correction is forced, with slot number-1 as fallback, and DrawOverEvent carries
                // the area number.
                AutoCorrectionProcess(true, number - 1);
                DrawOverEvent?.Invoke(number, new EventArgs());
            }

        }

        /// <summary>
        /// Returns false only for a simulation item with a graphics type that is not to be shown,
        /// which makes DrawRect stop before putting the box on the canvas. Without SimulationData,
        /// or for type Nothing, it returns true and changes nothing.
        /// </summary>
        private bool EditSimulationData(Point startPos, ref RectangleInfoData rectangleInfo)
        {
            if (SimulationData == null)
            {
                return true;
            }
            if (rectangleInfo.GraphicsType != GraphicsTypeT.Nothing)
            {
                OnsiteCanvas.Children.Remove(rectangleInfo.ImageLabel);
                OnsiteCanvas.Children.Remove(rectangleInfo.NewImageLabel);
                if (!rectangleInfo.IsShow)
                {
                    return false;
                }
                // Typed simulation boxes use simulator blue, and the number text shows the score.
                // Icons reach the canvas only when SimulationData.IsShowIcon is set.
                rectangleInfo.Rectangle.Stroke = new SolidColorBrush(CommonConsts.DRAW_SIMULATOR_BLUE);
                rectangleInfo.ImageLabel = new Label()
                {
                    Height = ImageHeight,
                    Background = new SolidColorBrush(Colors.White),
                    Margin = new Thickness(startPos.X, startPos.Y - ImageMargin, 0, 0)
                };
                rectangleInfo.Text.Content = rectangleInfo.ShowScore.ToString();
                Viewbox viewbox;
                if (rectangleInfo.GraphicsType == GraphicsTypeT.Body || rectangleInfo.GraphicsType == GraphicsTypeT.Upshot)
                {
                    viewbox = Application.Current.FindResource(CommonConsts.STYLE_PERSON) as Viewbox;
                    rectangleInfo.ImageLabel.SetValue(Label.ContentProperty, viewbox);
                    if (SimulationData != null && SimulationData.IsShowIcon)
                        OnsiteCanvas.Children.Add(rectangleInfo.ImageLabel);
                }
                else if (rectangleInfo.GraphicsType == GraphicsTypeT.Car)
                {
                    viewbox = Application.Current.FindResource(CommonConsts.STYLE_CAR) as Viewbox;
                    rectangleInfo.ImageLabel.SetValue(Label.ContentProperty, viewbox);
                    if (SimulationData != null && SimulationData.IsShowIcon)
                        OnsiteCanvas.Children.Add(rectangleInfo.ImageLabel);
                }
                else if (rectangleInfo.GraphicsType == GraphicsTypeT.Motorcycles)
                {
                    viewbox = Application.Current.FindResource(CommonConsts.STYLE_TWO_WHEELER) as Viewbox;
                    rectangleInfo.ImageLabel.SetValue(Label.ContentProperty, viewbox);
                    if (SimulationData != null && SimulationData.IsShowIcon)
                        OnsiteCanvas.Children.Add(rectangleInfo.ImageLabel);
                }
                else
                {
                    // Other types switch to the plain blue stroke. They get a digit label only
                    // under Test_switch or AddTarget_switch, or when IsOnlyShowNumber is set.
                    rectangleInfo.Rectangle.Stroke = new SolidColorBrush(CommonConsts.DRAW_BLUE);
                    if (rectangleInfo.LabelSwitchType == LabelSwitchT.Test_switch ||
                        rectangleInfo.LabelSwitchType == LabelSwitchT.AddTarget_switch ||
                        rectangleInfo.IsOnlyShowNumber)
                    {
                        if (rectangleInfo.GraphicsType == GraphicsTypeT.NewLabel1)
                        {
                            rectangleInfo.ImageLabel.Content = "1";
                        }
                        else if (rectangleInfo.GraphicsType == GraphicsTypeT.NewLabel2)
                        {
                            rectangleInfo.ImageLabel.Content = "2";
                        }
                        else if (rectangleInfo.GraphicsType == GraphicsTypeT.NewLabel3)
                        {
                            rectangleInfo.ImageLabel.Content = "3";
                        }
                        else if (rectangleInfo.GraphicsType == GraphicsTypeT.NewLabel4)
                        {
                            rectangleInfo.ImageLabel.Content = "4";
                        }
                        else if (rectangleInfo.GraphicsType == GraphicsTypeT.NewLabel5)
                        {
                            rectangleInfo.ImageLabel.Content = "5";
                        }

                        rectangleInfo.ImageLabel.FontWeight = FontWeights.Bold;
                        rectangleInfo.ImageLabel.FontSize = FontSize14px;
                        if (SimulationData != null && SimulationData.IsShowIcon)
                            OnsiteCanvas.Children.Add(rectangleInfo.ImageLabel);
                    }
                }

                // For lost reports with AddNewLabel, the icon is chosen by LabelTarget: 1 person,
                // 2 car, anything else two-wheeler. The label is removed first because WPF rejects
                // adding an element a panel already contains. A New label then sits 20, 30 or 35
                // to the right so it follows the icon.
                if (SimulationData != null && SimulationData.IsShowIcon && rectangleInfo.AddNewLabel && rectangleInfo.LabelSwitchType == LabelSwitchT.LostReport_switch)
                {
                    var positionChanged = 0d;
                    OnsiteCanvas.Children.Remove(rectangleInfo.ImageLabel);
                    if (SimulationData.LabelTarget == 1)
                    {
                        viewbox = Application.Current.FindResource(CommonConsts.STYLE_PERSON) as Viewbox;
                        rectangleInfo.ImageLabel.SetValue(Label.ContentProperty, viewbox);
                        //Action1大人
                        positionChanged = 20;
                    }
                    else if (SimulationData.LabelTarget == 2)
                    {
                        viewbox = Application.Current.FindResource(CommonConsts.STYLE_CAR) as Viewbox;
                        rectangleInfo.ImageLabel.SetValue(Label.ContentProperty, viewbox);
                        //Action1車
                        positionChanged = 30;
                    }
                    else
                    {
                        viewbox = Application.Current.FindResource(CommonConsts.STYLE_TWO_WHEELER) as Viewbox;
                        rectangleInfo.ImageLabel.SetValue(Label.ContentProperty, viewbox);
                        //Action1二輪
                        positionChanged = 35;
                    }
                    OnsiteCanvas.Children.Add(rectangleInfo.ImageLabel);

                    rectangleInfo.NewImageLabel = new Label()
                    {
                        Height = ImageHeight,
                        FontWeight = FontWeights.Bold,
                        Background = new SolidColorBrush(Colors.White),
                        Margin = new Thickness(startPos.X + positionChanged, startPos.Y - ImageMargin, 0, 0),
                        Content = "New"
                    };
                    OnsiteCanvas.Children.Add(rectangleInfo.NewImageLabel);
                }
            }

            return true;
        }
        /// <summary>
        /// canvas上にRect図形を描画
        /// </summary>
        /// <param name="startPos"></param>
        /// <param name="endPos"></param>
        protected void DrawRect(Point startPos, Point endPos, int nowGraphics = -1)
        {
            // Rebuilds the shapes of one slot from two canvas points. The slot is chosen as in
            // DrawRectToCanvas: given index, first free slot, then the selected one.
            if (OnsiteCanvas == null)
            {
                return;
            }
            if (nowGraphics < 0)
            {
                nowGraphics = GetNowRectData();
                if (nowGraphics < 0)
                {
                    nowGraphics = SelectedGraphicsIndex;
                }
                if (nowGraphics < 0)
                {
                    return;
                }
            }

            RectangleInfoData rectData = RectData[nowGraphics];

            OnsiteCanvas.Children.Remove(rectData.Rectangle);
            OnsiteCanvas.Children.Remove(rectData.Text);

            // An icon is kept when the slot's RectangCategory is AI, so AI type icons survive a
            // redraw. Handles always go.
            if (rectData.RectangCategory != CategoryT.AI)
            {
                OnsiteCanvas.Children.Remove(rectData.ImageLabel);
            }
            if (RectData[nowGraphics].Ellipse != null)
            {
                foreach (var item in RectData[nowGraphics].Ellipse)
                {
                    OnsiteCanvas.Children.Remove(item);
                }
            }

            // Hidden mode stops non-AI slots here, after their old shapes are removed, so they
            // vanish.
            if (IsHide && rectData.Category != CategoryT.AI)
            {
                return;
            }
            double width = Math.Abs(startPos.X - endPos.X);
            double height = Math.Abs(startPos.Y - endPos.Y);
            rectData.Rectangle = new Rectangle()
            {
                Stroke = rectData.RectStrokeColor,
                StrokeThickness = rectData.StrokeThickness,
                Fill = new SolidColorBrush(CommonConsts.TRANSPARENT_COLOR),
                Width = width,
                Height = height
            };
            // Index becomes the slot index before the simulation and AI helpers run. They use it
            // for label tags, and the number label below shows it.
            rectData.Index = nowGraphics;

            if (!EditSimulationData(startPos, ref rectData))
            {
                return;
            }
            EditAiGraphcsData(startPos, ref rectData);

            // Placement and start/end normalisation follow the same rules as DrawRectToCanvas, and
            // base points update only when IsResetsize is false.
            bool isOrder = true;

            if (startPos.X < endPos.X)
            {
                Canvas.SetLeft(rectData.Rectangle, startPos.X);
            }
            else
            {
                Canvas.SetLeft(rectData.Rectangle, endPos.X);
                isOrder = false;
            }
            if (startPos.Y < endPos.Y)
            {
                Canvas.SetTop(rectData.Rectangle, startPos.Y);
            }
            else
            {
                Canvas.SetTop(rectData.Rectangle, endPos.Y);
                isOrder = false;
            }

            if (!isOrder)
            {
                Point startPos2 = startPos;
                startPos = endPos;
                endPos = startPos2;
            }

            rectData.StartPoint = startPos;
            rectData.EndPoint = endPos;
            if (!IsResetsize)
            {
                rectData.BaseStartPoint = startPos;
                rectData.BaseEndPoint = endPos;
            }
            int graphNumber = GetMaxGraphicsNumber() + 1;
            if (rectData.Index > -1)
            {
                graphNumber = rectData.Index;
            }
            else
            {
                rectData.Index = graphNumber;
            }
            rectData.Text = new Label()
            {
                Content = graphNumber,
                Foreground = rectData.RectStrokeColor,
                FontSize = CommonConsts.LabelFontSize,
                Margin = new Thickness(startPos.X, startPos.Y, 0, 0)
            };
            // The number label reaches the canvas only for simulation items with a graphics type,
            // where it shows ShowScore in simulator blue.
            if (SimulationData != null && rectData.GraphicsType != GraphicsTypeT.Nothing)
            {
                rectData.Rectangle.Stroke = new SolidColorBrush(CommonConsts.DRAW_SIMULATOR_BLUE);
                rectData.Text.Foreground = new SolidColorBrush(CommonConsts.DRAW_SIMULATOR_BLUE);
                rectData.Text.Content = rectData.ShowScore.ToString();
                OnsiteCanvas.Children.Add(rectData.Text);
            }
            // Outside SELECTED mode the box ignores the mouse so presses reach the canvas for
            // drawing.
            if (SelectedMode != DrawModelT.SELECTED)
            {
                rectData.Rectangle.IsHitTestVisible = false;
            }
            OnsiteCanvas.Children.Add(rectData.Rectangle);
        }



        private void btDel_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 各描画モードからモード取得
        /// </summary>
        /// <param></param>
        protected DrawModelT GetDrawModel()
        {
            // Only the second element of DrawModelRes is read here. Derived classes must fill it
            // before any mode-dependent method runs.
            return (DrawModelT)DrawModelRes[1];
        }

        /// <summary>
        /// 初期化の実施
        /// </summary>
        protected virtual void InitBaseData()
        {
        }

        /// <summary>
        /// データが選択中か
        /// </summary>
        /// <returns></returns>
        protected bool SelectedDataExists()
        {
            // In rectangle mode, reports whether any slot of the current working array is marked
            // selected. Other modes always report false.
            switch (GetDrawModel())
            {
                case DrawModelT.DRAW_RECTANGLE:
                    return RectData.Where(x => x.IsSelected == true).Count() > 0;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Armed by a press and cleared when DrawOverEvent fires, so one press yields at most one
        /// completion event.
        /// </summary>
        protected bool IsMouseDown;
        protected bool IsHide;
        /// <summary>
        /// マウスの移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected bool MouseMoveGraphicsByDraw(MouseEventArgs e, bool leave)
        {
            // Drawing flow. Nothing starts while a rectangle is selected or no slot is free.
            // IsLock blocks exactly one call: it is cleared here, so the move after a selection
            // click does not begin a new box.
            int nowGraphics = GetNowRectData();

            if (SelectedDataExists() || nowGraphics < 0 || IsLock)
            {
                IsLock = false;
                return false;
            }

            // Pressed moves go to DrawRect(e), which stores the anchor on the first call and
            // previews afterwards.
            if (e.LeftButton == MouseButtonState.Pressed && !leave)
            {
                switch (GetDrawModel())
                {
                    case DrawModelT.DRAW_RECTANGLE:
                        IsMouseDown = true;
                        DrawRect(e);
                        return true;
                }
            }
            else if ((e.LeftButton == MouseButtonState.Released && IsRec) || leave)
            {
                // On release after a drag, or on leaving the canvas, the order matters. EditPoint
                // normalises the corners, correction resizes, and IsExists commits or discards and
                // converts to camera units. The drag state is then cleared.
                EditPoint();
                AutoCorrectionProcess();

                IsExists(true);
                PosStart = default(Point);
                IsRec = false;

                return true;
            }

            return false;
        }
        /// <summary>
        /// 図形の選択
        /// </summary>
        /// <param name="e"></param>
        protected void SelectedGraphics(MouseButtonEventArgs e)
        {
            // Counts clicks inside a 10 ms window with a new DispatcherTimer per call. A second
            // click before the tick resets the counter, returns and is ignored.
            MouseClick++;
            DispatcherTimer timer = new DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 0, 0, 10);
            timer.Tick += (object sender1, EventArgs e1) =>
            {
                timer.IsEnabled = false;               //タイマー無効
                MouseClick = 0;
            };
            timer.IsEnabled = true;

            if (MouseClick > 1)
            {
                MouseClick = 0;
                return;
            }
            // Selection runs only in SELECTED mode and only for rectangle geometry. If nothing
            // ends up selected, DrawOverEvent is raised with -1.
            if (SelectedMode != DrawModelT.SELECTED)
            {
                MouseClick = 0;
                return;
            }
            switch (SelectedMode)
            {
                case DrawModelT.SELECTED:
                    break;
                default:
                    return;
            }

            switch (GetDrawModel())
            {
                case DrawModelT.DRAW_RECTANGLE:
                    SelectedRectDataGraphics(e);
                    break;
            }
            if (SelectedGraphicsIndex == -1 && DrawOverEvent != null)
            {
                DrawOverEvent.Invoke(SelectedGraphicsIndex, new EventArgs());
            }
        }

        /// <summary>
        /// Switches the working category and array. The key must exist in RectDataGroup. The flag
        /// makes the next ReDrawRect include the new category.
        /// </summary>
        public void SetGraphicsColor(CategoryT categoryColor)
        {
            IsChangeColor = true;
            this.CategoryColor = categoryColor;
            this.RectData = RectDataGroup[categoryColor];

        }

        /// <summary>
        /// Moves one existing rectangle from srcColor to the first free slot of toColor,
        /// recolouring it. If toColor has no free slot, indexId stays 0 and slot 0 is replaced. The
        /// source slot becomes empty.
        /// </summary>
        public void ReplaceColor(DetectorDrawAreaT areaEnum, CategoryT srcColor, CategoryT toColor)
        {
            if (areaEnum == DetectorDrawAreaT.ALL || areaEnum == DetectorDrawAreaT.NOTHING)
            {
                return;
            }
            RectangleInfoData[] srcData = RectDataGroup[srcColor];
            RectangleInfoData[] toData = RectDataGroup[toColor];
            RectangleInfoData selectedData = srcData[(int)areaEnum - 1];
            if (!selectedData.IsExists) return;
            var indexId = 0;
            for (int i = 0; i < toData.Length; i++)
            {
                if (!toData[i].IsExists)
                {
                    indexId = i;
                    break;
                }
            }
            selectedData.ResetRectStrokeColor(toColor);
            selectedData.Index = indexId;
            RectDataGroup[toColor][indexId] = selectedData;
            srcData[(int)areaEnum - 1] = new RectangleInfoData(srcColor);
            RectDataGroup[srcColor] = srcData;

            // Other categories are redrawn first. The moved box is then shown as selected, with a
            // delete button, handles, a dashed 3 px stroke and IsSelected. SetGraphicsColor
            // finally makes toColor current.
            ReDrawRect();
            RectData = RectDataGroup[toColor];
            SelectedGraphicsIndex = indexId;
            var rectInfotData = RectData[indexId];

            SelectedEvent?.Invoke(new SelectedGraphicsData()
            {
                Area = (DetectorDrawAreaT)(SelectedGraphicsIndex + 1),
                IsValidByCamera = false,
                RectInfoData = rectInfotData,
                CategoryColor = CategoryColor
            }, new EventArgs());

            RectData = RectDataGroup[toColor];
            // Its shapes are removed before being added again, since WPF rejects adding an element
            // a panel already contains.
            OnsiteCanvas.Children.Remove(rectInfotData.Rectangle);
            OnsiteCanvas.Children.Remove(rectInfotData.Text);
            OnsiteCanvas.Children.Remove(rectInfotData.ImageLabel);

            AddDeleteButtonProcess(rectInfotData, indexId);

            RectSelectStyle(indexId);
            rectInfotData.Rectangle.StrokeThickness = 3;
            rectInfotData.Rectangle.Fill = new SolidColorBrush(CommonConsts.TRANSPARENT_COLOR);
            rectInfotData.Rectangle.StrokeDashArray = new DoubleCollection { 3 };
            rectInfotData.IsSelected = true;
            OnsiteCanvas.Children.Add(rectInfotData.Rectangle);
            SetGraphicsColor(toColor);
        }

        /// <summary>
        /// Redraws existing rectangles of every non-AI category. Unless IsChangeColor is set,
        /// CategoryColor's own category is left as drawn, which keeps a selected box's styling.
        /// RectData must point at each category while DrawRect indexes into it.
        /// </summary>
        public void ReDrawRect()
        {
            foreach (KeyValuePair<CategoryT, RectangleInfoData[]> key in RectDataGroup)
            {
                int i = 0;
                this.RectData = key.Value;
                if (key.Key == CategoryT.AI)
                {
                    continue;
                }
                foreach (RectangleInfoData item in key.Value)
                {
                    if (!IsChangeColor && key.Key != CategoryColor && item.IsExists)
                    {
                        DrawRect(item.StartPoint, item.EndPoint, i);
                    }
                    else if (IsChangeColor && item.IsExists)
                    {
                        DrawRect(item.StartPoint, item.EndPoint, i);
                    }
                    i++;
                }
                RectData = RectDataGroup[CategoryColor];
            }
            IsChangeColor = false;
        }

        /// <summary>
        /// Tries a selection in each category, in enum order, until one hits. With no hit, the
        /// original category and array come back.
        /// </summary>
        private void SlectedAllRectDataAndSetCategoryColor(MouseButtonEventArgs e)
        {
            var e1 = e;
            var nCategoryColor = CategoryColor;
            foreach (CategoryT item in System.Enum.GetValues(typeof(CategoryT)))
            {
                SetGraphicsColor(item);
                SelectedRectDataGraphics(e1);
                if (SelectedGraphicsIndex > -1)
                    break;
            }
            if (SelectedGraphicsIndex == -1)
            {
                CategoryColor = nCategoryColor;
                RectData = RectDataGroup[nCategoryColor];
            }
        }

        /// <summary>
        /// Replaces the slot's icon label with a delete button at the box's top-right. When less
        /// than 25 remains to the canvas's right edge it goes 25 left of the box instead; with a
        /// 960-wide canvas and right edge 950, it moves to left - 25.
        /// </summary>
        private void AddDeleteButtonProcess(RectangleInfoData selectedRect, int selectIndex)
        {
            if (!selectedRect.IsExists)
            {
                return;
            }

            OnsiteCanvas.Children.Remove(selectedRect.ImageLabel);
            double left = Canvas.GetLeft(selectedRect.Rectangle);
            double top = Canvas.GetTop(selectedRect.Rectangle);
            double right = Math.Abs(left + selectedRect.Rectangle.Width);
            double bottom = Math.Abs(top + selectedRect.Rectangle.Height);
            Viewbox viewbox = Application.Current.FindResource(CommonConsts.STYLE_REMOVE) as Viewbox;

            double panelWidth = right;

            if (OnsiteCanvas.CanvasWidth - right < 25)
            {
                panelWidth = left - 25;
            }
            selectedRect.ImageLabel = new Label()
            {
                Height = ImageHeight,
                Background = new SolidColorBrush(Colors.White),
                Margin = new Thickness(panelWidth, top, 0, 0)
            };
            // The tag is the area number (index plus one), which
            // DeleteImageLabel_MouseLeftButtonDown passes to RemoveRectGraphics.
            selectedRect.ImageLabel.SetValue(Label.TagProperty, (selectIndex + 1).ToString());
            selectedRect.ImageLabel.SetValue(Label.ContentProperty, viewbox);
            selectedRect.ImageLabel.SetValue(Label.CursorProperty, Cursors.Hand);
            selectedRect.ImageLabel.MouseLeftButtonDown -= DeleteImageLabel_MouseLeftButtonDown;
            selectedRect.ImageLabel.MouseLeftButtonDown += DeleteImageLabel_MouseLeftButtonDown;
            OnsiteCanvas.Children.Add(selectedRect.ImageLabel);
        }

        /// <summary>
        /// Removes the area named by the label's tag from CategoryColor. Selection has already made
        /// that the clicked box's category.
        /// </summary>
        protected void DeleteImageLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Label Label = sender as Label;
            if (Label != null)
            {
                if (Label.Tag == null)
                {
                    return;
                }
                int number;
                int.TryParse(Label.Tag.ToString(), out number);
                RemoveRectGraphics((DetectorDrawAreaT)number, CategoryColor);
            }
        }
        /// <summary>
        /// 図形の選択
        /// </summary>
        protected void SelectedRectDataGraphics(MouseButtonEventArgs e, int rectDataIndex = -1, bool isValidByCamera = true)
        {

            // Picks the rectangle to select. With rectDataIndex -1 it hit-tests the mouse;
            // otherwise that slot is forced. Overlapping boxes are reached by cycling on repeated
            // clicks.
            bool isSelected = false;
            int selectIndex = -1;
            double minSelectPoint = 0;
            IInputElement minElement = null;
            IInputElement inputelement;
            if (rectDataIndex == -1)
            {
                // The hit list is rebuilt on every click. Each non-AI existing box under the mouse
                // is recorded per category, and the one with the smallest rendered area becomes
                // selectIndex: a 50 by 40 box wins over a 200 by 100 one.
                SelectedAreaByPoint = new Dictionary<CategoryT, List<int>>();
                foreach (KeyValuePair<CategoryT, RectangleInfoData[]> selectData in RectDataGroup)
                {
                    if (selectData.Key == CategoryT.AI)
                    {
                        continue;
                    }
                    CategoryT categoryColor = selectData.Key;
                    RectData = RectDataGroup[categoryColor];
                    for (int i = 0; i < RectData.Length; i++)
                    {
                        if (!RectData[i].IsExists && rectDataIndex == -1)
                        {
                            continue;
                        }
                        IInputElement temp = RectData[i].Rectangle.InputHitTest(e.GetPosition(RectData[i].Rectangle));
                        if (temp != null)
                        {
                            if (!SelectedAreaByPoint.ContainsKey(categoryColor))
                            {
                                SelectedAreaByPoint.Add(categoryColor, new List<int> { i });
                            }
                            else if (SelectedAreaByPoint.ContainsKey(categoryColor) && !SelectedAreaByPoint[categoryColor].Contains(i))
                            {
                                SelectedAreaByPoint[categoryColor].Add(i);
                            }
                            minElement = temp;
                            Rectangle rectangle = (Rectangle)minElement;
                            double size = rectangle.RenderedGeometry.Bounds.Width * rectangle.RenderedGeometry.Bounds.Height;
                            if (minSelectPoint == 0 || minSelectPoint > size)
                            {
                                selectIndex = i;
                                minSelectPoint = size;
                            }
                        }
                        else
                        {
                            if (SelectedAreaByPoint.ContainsKey(categoryColor) && SelectedAreaByPoint[categoryColor].Contains(i))
                            {
                                SelectedAreaByPoint[categoryColor].Remove(i);
                            }
                        }
                    }
                }

                RectData = RectDataGroup[CategoryColor];
            }
            else
            {
                selectIndex = rectDataIndex;
            }

            // Cycles categories across clicks. With hits Blue[0] and Green[2], the first click
            // picks Blue[0], the second Green[2], and the third wraps to Blue[0]. Each time the
            // category's first listed index is taken and CategoryColor switches to that category.
            if (!IsZoom)
            {
                var maxCount = 0;
                foreach (var item in SelectedAreaByPoint.Values)
                {
                    maxCount += item.Count;
                }
                var selectCount = 0;
                var isNext = false;
                foreach (KeyValuePair<CategoryT, List<int>> dicItems in SelectedAreaByPoint)
                {
                    if (isNext)
                    {
                        break;
                    }
                    CategoryColor = dicItems.Key;
                    foreach (var item in dicItems.Value)
                    {
                        if (SelectNextIndex == maxCount - 1)
                        {
                            SelectNextIndex = -1;
                            selectCount = 0;
                        }
                        if (selectCount > SelectNextIndex)
                        {
                            selectIndex = dicItems.Value[0];
                            SelectNextIndex = selectCount;
                            isNext = true;
                            selectCount++;
                            RectData = RectDataGroup[CategoryColor];
                            break;
                        }
                        selectCount++;
                    }
                }
                
               
            }

            // A selected box whose Angle marks an edge or corner stays selected, so a resize press
            // does not jump to another box, and the cycling state is reset. Otherwise
            // SelectedIndex steps through the current category's hits and wraps at the end.
            if (SelectedGraphicsIndex != -1 &&
                RectData[SelectedGraphicsIndex].Angle != AngleT.NOTHING &&
                RectData[SelectedGraphicsIndex].Angle != AngleT.CENTER)
            {
                selectIndex = SelectedGraphicsIndex;
                SelectedAreaByPoint = new Dictionary<CategoryT, List<int>>();
                SelectedIndex = 0;
            }

            else if (SelectedAreaByPoint.ContainsKey(CategoryColor))
            {
                if (SelectedIndex >= SelectedAreaByPoint[CategoryColor].Count)
                    SelectedIndex = 0;

                if (SelectedAreaByPoint[CategoryColor].Count > 0)
                    selectIndex = SelectedAreaByPoint[CategoryColor][SelectedIndex++];
            }

            inputelement = minElement;
            minElement = null;

            // The loop visits each slot of the working array. With no selection yet, the first
            // existing slot becomes selectIndex. A forced index makes the loop handle just that
            // slot and break.
            for (int i = 0; i < RectData.Length; i++)
            {
                if (!RectData[i].IsExists && rectDataIndex == -1)
                {
                    continue;
                }
                if (rectDataIndex == -1)
                {
                    if (selectIndex == -1)
                    {
                        selectIndex = i;
                    }
                    else if (i == selectIndex)
                    {
                        minElement = inputelement;
                    }
                }
                else
                {
                    i = rectDataIndex;
                }
                // The chosen slot is selected when it is still valid by camera and was hit or has
                // an edge angle, or when an index is forced with isValidByCamera false. Every
                // other existing box is first redrawn plain.
                if (rectDataIndex > -1 && !isValidByCamera ||
                    !isSelected && RectData[selectIndex].IsValidByCamera &&
                    (minElement != null || RectData[selectIndex].Angle != AngleT.NOTHING) &&
                    i == selectIndex)
                {
                    foreach (KeyValuePair<CategoryT, RectangleInfoData[]> selectData in RectDataGroup)
                    {
                        int indexItem = 0;
                        RectData = selectData.Value;
                        if (selectData.Key == CategoryT.AI)
                        {
                            continue;
                        }
                        foreach (RectangleInfoData item in selectData.Value)
                        {
                            if (item.IsExists)
                            {
                                if (selectData.Key != CategoryColor)
                                {
                                    DrawRect(item.StartPoint, item.EndPoint, indexItem);
                                }
                                else if (selectData.Key == CategoryColor)
                                {
                                    if (selectIndex != indexItem)
                                    {
                                        DrawRect(item.StartPoint, item.EndPoint, indexItem);
                                    }
                                }

                            }
                            indexItem++;
                        }
                        RectData = RectDataGroup[CategoryColor];
                    }
                    minElement = null;
                    if (rectDataIndex == -1)
                    {
                        // A hit-test selection records the press position for MoveGraphicsByRect.
                        MoveStartPos = e.GetPosition(OnsiteCanvas);
                    }
                    isSelected = true;
                    SelectedGraphicsIndex = selectIndex;
                    RectangleInfoData selectedRect = RectData[selectIndex];
                    SelectedEvent?.Invoke(
                        new SelectedGraphicsData()
                        {
                            Area = (DetectorDrawAreaT)(SelectedGraphicsIndex + 1),
                            IsValidByCamera = false,
                            RectInfoData = selectedRect,
                            CategoryColor = CategoryColor
                        },
                        new EventArgs());

                    // The plain shapes are removed and the box is added back with a dashed 3 px
                    // stroke, corner handles and a delete button, marked IsSelected.
                    OnsiteCanvas.Children.Remove(selectedRect.Rectangle);
                    OnsiteCanvas.Children.Remove(selectedRect.Text);
                    OnsiteCanvas.Children.Remove(selectedRect.ImageLabel);

                    AddDeleteButtonProcess(selectedRect, selectIndex);

                    RectSelectStyle(selectIndex);
                    selectedRect.Rectangle.StrokeThickness = 3;
                    selectedRect.Rectangle.Fill = new SolidColorBrush(CommonConsts.TRANSPARENT_COLOR);
                    selectedRect.Rectangle.StrokeDashArray = new DoubleCollection { 3 };
                    selectedRect.IsSelected = true;
                    OnsiteCanvas.Children.Add(selectedRect.Rectangle);
                }
                else if (rectDataIndex > -1 && isValidByCamera ||
                        minElement is null && RectData[i].IsValidByCamera ||
                        minElement != null && !RectData[i].IsValidByCamera)
                {
                    RectData[i].IsValidByCamera = true;
                    RectData[i].Angle = AngleT.NOTHING;
                    DrawRect(RectData[i].StartPoint, RectData[i].EndPoint, i);
                    RectData[i].IsSelected = false;
                    if (SelectedEvent != null && minElement != null)
                    {
                        SelectedEvent.Invoke(new SelectedGraphicsData()
                        {
                            Area = (DetectorDrawAreaT)(i + 1),
                            IsValidByCamera = true,
                            RectInfoData = RectData[i],
                            CategoryColor = CategoryColor
                        }, new EventArgs());
                    }
                }
                // While something stays selected IsLock is set, which swallows the next drawing
                // move. Otherwise all selection and resize state is cleared.
                if (SelectedDataExists())
                {
                    IsLock = true;
                }
                else
                {
                    SelectedGraphicsIndex = -1;
                    IsRec = false;
                    OnsiteCanvas.Cursor = Cursors.Arrow;
                    IsZoom = false;
                    IsZoomLock = false;
                }
                if (IsZoom)
                {
                    IsZoomLock = true;
                }
                if (rectDataIndex > -1)
                {
                    break;
                }
                // Labels are raised over the shapes after each slot, keeping icons and delete
                // buttons clickable.
                ImageToTop();
            }
            // With nothing selected, listeners get an Area of NOTHING.
            if (SelectedGraphicsIndex == -1)
            {
                SelectedEvent?.Invoke(new SelectedGraphicsData()
                {
                    Area = DetectorDrawAreaT.NOTHING,
                    IsValidByCamera = true,
                    CategoryColor = CategoryColor
                }, new EventArgs());
            }
            isSelected = false;
        }

        /// <summary>
        /// Children are copied to an array first because labels are removed and re-added during the
        /// walk. Re-adding moves each label to the end of Children, above the rectangles.
        /// Rectangles are hit-testable only in SELECTED mode; labels always are.
        /// </summary>
        public void ImageToTop()
        {
            if (SelectedMode == DrawModelT.SELECTED)
            {
                UIElementCollection uiElementCollection = OnsiteCanvas.Children;
                if (uiElementCollection != null)
                {
                    UIElement[] UCElementArray = new UIElement[uiElementCollection.Count];
                    uiElementCollection.CopyTo(UCElementArray, 0);
                    for (int i = 0; i < UCElementArray.Length; i++)
                    {
                        UIElement element = UCElementArray[i];
                        if (element != null)
                        {
                            if (element is Rectangle)
                            {
                                element.IsHitTestVisible = true;
                            }
                            else if (element is Label)
                            {
                                OnsiteCanvas.Children.Remove(element);
                                element.SetValue(Label.CursorProperty, Cursors.Hand);
                                element.IsHitTestVisible = true;
                                OnsiteCanvas.Children.Add(element);
                            }
                        }
                    }
                }
            }
            else
            {
                UIElementCollection uiElementCollection = OnsiteCanvas.Children;
                if (uiElementCollection != null)
                {
                    UIElement[] UCElementArray = new UIElement[uiElementCollection.Count];
                    uiElementCollection.CopyTo(UCElementArray, 0);
                    for (int i = 0; i < UCElementArray.Length; i++)
                    {
                        UIElement element = UCElementArray[i];
                        if (element != null)
                        {
                            if (element is Rectangle)
                            {
                                element.IsHitTestVisible = false;
                            }
                            else if (element is Label)
                            {
                                OnsiteCanvas.Children.Remove(element);
                                element.SetValue(Label.CursorProperty, Cursors.Hand);
                                element.IsHitTestVisible = true;
                                OnsiteCanvas.Children.Add(element);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// True while a new box is being dragged or a selected box is being moved or resized. The
        /// release handlers use it to tell a finished drag from a bare release.
        /// </summary>
        protected bool IsRec = false;
        /// <summary>
        /// マウスの移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void MouseMoveGraphicsBySelected(MouseEventArgs e)
        {
            // With the button up, each move refreshes the edge test, cursor and IsZoom, so the
            // state is ready before the press.
            if (e.LeftButton == MouseButtonState.Released)
            {
                IsGraphicsBorder(e);
            }

            if (e.LeftButton == MouseButtonState.Pressed)
            {
                IsRec = true;
                if (IsZoom)
                {
                    // ZoomStartPoint at (0, 0) counts as unset and is seeded by the first resize
                    // move.
                    if (PointIsInit(ZoomStartPoint))
                    {
                        ZoomStartPoint = e.GetPosition(OnsiteCanvas);
                    }

                    GraphicsZoom(e);
                }
                else
                {
                    MoveGraphics(e);
                }
            }
            else if (e.LeftButton == MouseButtonState.Released && IsRec)
            {
                // On release after an edit: correct the size, read the corners from the canvas,
                // and stop if either is NaN because the box has no Canvas.Left or Canvas.Top.
                AutoCorrectionProcess();
                Point[] point = GetSelectedRectPoint(SelectedGraphicsIndex);
                if (point != null)
                {
                    foreach (var item in point)
                    {
                        if (double.IsNaN(item.X) || double.IsNaN(item.Y))
                        {
                            return;
                        }
                    }
                }
                RectData[SelectedGraphicsIndex].StartPoint = point[0];
                RectData[SelectedGraphicsIndex].EndPoint = point[1];
                RectData[SelectedGraphicsIndex].BaseStartPoint = point[0];
                RectData[SelectedGraphicsIndex].BaseEndPoint = point[1];
                // DrawRect replaces the dashed box with a plain one and removes its handles and,
                // unless its RectangCategory is AI, its delete label, ending the selected look.
                DrawRect(RectData[SelectedGraphicsIndex].StartPoint, RectData[SelectedGraphicsIndex].EndPoint, SelectedGraphicsIndex);
                OnsiteCanvas.Cursor = Cursors.Arrow;
                IsZoom = false;
                IsZoomLock = false;
                IsRec = false;
                ZoomStartPoint = default(Point);
                if (GetDrawModel() == DrawModelT.DRAW_RECTANGLE)
                {
                    RectData[SelectedGraphicsIndex].Angle = AngleT.NOTHING;
                }
                // The first DrawOverEvent carries the edited slot index, once per press. The
                // second carries -1 after the selection has been cleared.
                if (DrawOverEvent != null && IsMouseDown)
                {
                    DrawOverEvent.Invoke(SelectedGraphicsIndex, new EventArgs());
                    IsMouseDown = false;
                }

                if (SelectedAreaByPoint.ContainsKey(CategoryColor) &&
                    SelectedAreaByPoint[CategoryColor].Contains(SelectedGraphicsIndex))
                {
                    SelectedIndex = 0;
                    SelectedAreaByPoint[CategoryColor].Remove(SelectedGraphicsIndex);
                }
                SelectedGraphicsIndex = -1;
                ResetNotExistsData();
                DrawOverEvent?.Invoke(SelectedGraphicsIndex, new EventArgs());
            }
        }
        /// <summary>
        /// Rebuilds every array at the same length and order, so slot indexes keep their meaning.
        /// Empty slots become fresh instances and IsSelected is cleared on kept ones. The
        /// dictionary is a new instance and RectData is pointed at CategoryColor's new array.
        /// </summary>
        private void ResetNotExistsData()
        {
            Dictionary<CategoryT, RectangleInfoData[]> newGroup = new Dictionary<CategoryT, RectangleInfoData[]>();
            foreach (KeyValuePair<CategoryT, RectangleInfoData[]> item in RectDataGroup)
            {
                List<RectangleInfoData> rectData = new List<RectangleInfoData>();
                foreach (RectangleInfoData item2 in item.Value)
                {
                    if (item2.IsExists == false)
                    {
                        rectData.Add(new RectangleInfoData(item.Key));
                    }
                    else if (item2.IsSelected == true)
                    {
                        item2.IsSelected = false;
                        rectData.Add(item2);
                    }
                    else
                    {
                        rectData.Add(item2);
                    }
                }
                newGroup.Add(item.Key, rectData.ToArray());
            }
            RectDataGroup = new Dictionary<CategoryT, RectangleInfoData[]>(newGroup);

            RectData = RectDataGroup[CategoryColor];
        }


        /// <summary>
        /// canvas上にRect図形を描画
        /// </summary>
        /// <param name="startPos"></param>
        /// <param name="endPos"></param>
        protected void DrawRect(MouseEventArgs e)
        {
            // The first call of a drag stores the raw mouse position as PosStart. Later calls
            // preview from there to the mouse position clamped into the canvas.
            Point end = e.GetPosition(OnsiteCanvas);

            if (!IsRec)
            {
                PosStart = end;
                IsRec = true;
            }
            else
            {
                DrawRectToCanvas(PosStart, RectBorderProcess(e), -1);
            }
        }

        /// <summary>
        /// マウスダウンの開始位置
        /// </summary>
        protected Point MoveStartPos;
        /// <summary>
        /// Distance in canvas units for edge and corner hits in GetAngle, and the smallest width
        /// IsExists accepts for a new box.
        /// </summary>
        protected readonly int Offset = 10;

        /// <summary>
        /// True when the cursor is on an edge or corner, so a drag resizes rather than moves.
        /// </summary>
        protected bool IsZoom;
        protected bool IsZoomLock;

        /// <summary>
        /// Clicks counted inside the 10 ms window of SelectedGraphics.
        /// </summary>
        protected int MouseClick;
        /// <summary>
        /// Position in CategoryColor's hit list for cycling through overlapping boxes. It wraps to
        /// 0 at the end.
        /// </summary>
        private int SelectedIndex;
        /// <summary>
        /// Set while a selection exists. MouseMoveGraphicsByDraw clears it and refuses to draw
        /// once.
        /// </summary>
        protected bool IsLock;
        protected bool MouseButtonRelease;
        /// <summary>
        /// Anchor of the box being drawn. It returns to (0, 0) after a commit.
        /// </summary>
        protected Point PosStart;
        /// <summary>
        /// ResetSize does nothing while this is false. SetRectPoints and ResetSize overwrite it
        /// with their resetProcess argument.
        /// </summary>
        protected bool ResetProcess = true;
        /// <summary>
        /// 図形の描画モード定義
        /// </summary>
        protected readonly DrawModelT[] DrawModelRes = new DrawModelT[2];
        /// <summary>
        /// 選択してる図形
        /// </summary>
        protected int SelectedGraphicsIndex = -1;
    }
}
