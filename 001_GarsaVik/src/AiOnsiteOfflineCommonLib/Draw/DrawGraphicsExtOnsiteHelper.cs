/*
 * Shows an image as the background of a drawing canvas, lets the user draw and select rectangles
 * on it, and filters simulated detection boxes against user thresholds. Set up the helper in
 * order: the constructor binds the window, InitGraphicsHelper attaches the canvas, and
 * StartProcess stores the image, sets the draw mode and paints a resized copy. Mouse handlers pass
 * events to base-class draw and select routines according to SelectedMode. SimulationRefresh
 * stores the settings that SimulationProcess reads as it runs boxes through thresholding, overlap
 * grouping, IoU and score checks, and final IsShow and AddNewLabel decisions. Most stages change
 * the RectInfoData objects held in the lists they pass along.
 */
using log4net;
using GarsaVik.AiOnsiteOfflineCommonLib.Control;
using GarsaVik.AiOnsiteOfflineCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils.Log;
using GarsaVik.AiOnsiteCommonLib.Enum;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Draw
{
    /// <summary>
    /// Adds the image background, a two-slot draw-mode history and the simulation filter to its
    /// base class. OnsiteCanvas, RectData, SimulationData, DrawModelRes and the mode flags are not
    /// declared in this class, so they come from DrawGraphicsExtOnsiteHelperBase.
    /// </summary>
    public class DrawGraphicsExtOnsiteHelper : DrawGraphicsExtOnsiteHelperBase
    {
        /// <summary>
        /// Raised through DetAreaLoaded after an image has been painted in rectangle-draw mode.
        /// Close sets it to null, so handlers are not kept after the helper closes.
        /// </summary>
        public event EventHandler<EventArgs> DetAreaLoadedEvent;
        /// <summary>
        /// Makes DetAreaLoadedEvent fire only once. It is set only when a handler was attached at
        /// the moment of raising.
        /// </summary>
        private bool IsLoaded = false;

        /// <summary>
        /// GDI DeleteObject, which ShowImage uses to free the handles that Bitmap.GetHbitmap
        /// creates.
        /// </summary>
        [DllImport("gdi32", EntryPoint = "DeleteObject")]
        private static extern int DeleteObject(IntPtr o);
        /// <summary>
        /// Image given to StartProcess. ShowImage does nothing while it is null, and Close clears
        /// it.
        /// </summary>
        private System.Windows.Media.ImageSource ImageSource { get; set; }

        /// <summary>
        /// Raises DetAreaLoadedEvent at most once over the life of the helper.
        /// </summary>
        internal void DetAreaLoaded()
        {
            // Both tests are needed. With no handler attached, nothing is raised and IsLoaded
            // stays false, so a handler attached later still gets the first notification.
            if (DetAreaLoadedEvent != null && IsLoaded == false)
            {
                // Set before raising, so a handler that calls ShowImage again does not cause a
                // second notification.
                IsLoaded = true;
                DetAreaLoadedEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// Paints ImageSource as the canvas background, scaled to the canvas size after DPI
        /// correction. All canvas children are removed first.
        /// </summary>
        private void ShowImage()
        {
            if (ImageSource == null)
            {
                return;
            }

            // Starts from the size the canvas reports. The two DPI steps below may scale it before
            // the bitmap is resized.
            double canvasWidth = this.OnsiteCanvas.CanvasWidth;
            double canvasHeigth = this.OnsiteCanvas.CanvasHeight;

            double mainDpi = DrawGraphicsUtils.GetMainDpi(CurrentWindow);
            double autoAdjustmentDpi = System.Windows.Media.VisualTreeHelper.GetDpi(CurrentWindow).PixelsPerDip;
            // When the window's DPI ratio is above 1, the size is multiplied by PixelsPerDip.
            // Example: with a canvas of 800 by 600 and PixelsPerDip 1.5, the target size becomes
            // 1200 by 900.
            if (DrawGraphicsUtils.GetDpixRatio(CurrentWindow).Item1 > 1)
            {
                canvasWidth *= autoAdjustmentDpi;
                canvasHeigth *= autoAdjustmentDpi;
            }

            // When GetMainDpi is larger than PixelsPerDip, the size is divided by PixelsPerDip.
            // Example: 1200 by 900 with PixelsPerDip 1.5 becomes 800 by 600 again, so both steps
            // together can cancel out.
            if (mainDpi - autoAdjustmentDpi > 0)
            {
                canvasWidth /= autoAdjustmentDpi;
                canvasHeigth /= autoAdjustmentDpi;
            }
            // The WPF image is converted to a GDI+ bitmap and resized to the canvas size, rounded
            // by ToInt. If ResizeImage returns null, the canvas keeps its children and its
            // background.
            System.Drawing.Bitmap sourceBitmap = DrawGraphicsUtils.ImageSourceToBitmap(ImageSource);
            System.Drawing.Bitmap rebuildBitmap = DrawGraphicsUtils.ResizeImage(sourceBitmap, ToInt(canvasWidth), ToInt(canvasHeigth));
            if (rebuildBitmap != null)
            {
                // GetHbitmap creates a new GDI handle on every call. That handle is deleted at
                // once, and Dispose then frees the bitmap object.
                DeleteObject(sourceBitmap.GetHbitmap());           //删除原始图片
                sourceBitmap.Dispose();
                // Children are removed before the new background is set, so rectangles drawn over
                // the previous image do not stay on top of the new one.
                OnsiteCanvas.Children.Clear();
                // ToBitmapImage builds the WPF image from the resized bitmap before that bitmap is
                // disposed below. The order matters because a disposed Bitmap can no longer be
                // read.
                OnsiteCanvas.Background = new System.Windows.Media.ImageBrush(rebuildBitmap.ToBitmapImage());
                DeleteObject(rebuildBitmap.GetHbitmap());          //删除转换Resize后的图片
                rebuildBitmap.Dispose();
                // Only rectangle-draw mode reports the detection area as loaded.
                if (GetDrawModel() == DrawModelT.DRAW_RECTANGLE)
                {
                    DetAreaLoaded();
                }
            }

            // Cleared whether or not the resize succeeded.
            IsResetsize = false;
        }

        /// <summary>
        /// Rounds half away from zero before converting, so 799.5 becomes 800 and -0.5 becomes -1.
        /// Convert.ToInt32 throws OverflowException for values outside the int range.
        /// </summary>
        private int ToInt(double val)
        {
            return Convert.ToInt32(Math.Round(val, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Binds the window used for the DPI queries and prepares storage for 100 graphics drawn in
        /// white. The canvas is attached later by InitGraphicsHelper.
        /// </summary>
        public DrawGraphicsExtOnsiteHelper(System.Windows.Window currentWindow)
        {
            this.CurrentWindow = currentWindow;
            this.DrawGraphicsCount = 100;
            this.AutoCorrection = false;
            // SetMaxGraphics stores the count again and rebuilds RectDataGroup through
            // InitRectDataGroup, so the group storage exists before any counting or drawing.
            this.SetMaxGraphics(this.DrawGraphicsCount);
            this.SetGraphicsColor(CategoryT.White);
        }

        /// <summary>
        /// Stores the image, switches the draw mode, then repaints. InitGraphicsHelper must run
        /// first, because SetDrawModel and ShowImage both use OnsiteCanvas. If no image is passed,
        /// the mode is still applied but the background is left as it was.
        /// </summary>
        public void StartProcess(DrawModelT drawModel, System.Windows.Media.ImageSource imageSource = null)
        {
            ImageSource = imageSource;
            SetDrawModel(drawModel);
            ShowImage();
        }

        /// <summary>
        /// Resets base data, then attaches the canvas. With no window bound, it returns early and
        /// OnsiteCanvas stays unset, so later calls that use the canvas depend on a window having
        /// been passed to the constructor.
        /// </summary>
        public void InitGraphicsHelper(OnsiteCanvas onsiteCanvas)
        {
            if (CurrentWindow == null)
            {
                return;
            }
            InitBaseData();
            this.OnsiteCanvas = onsiteCanvas;
        }

        /// <summary>
        /// Removes every child element from the canvas. The background image and the rectangle data
        /// in RectData are not touched here.
        /// </summary>
        public void HiddenGraphics()
        {
            OnsiteCanvas.Children.Clear();
        }

        /// <summary>
        /// Records the mode in SelectedMode and in a two-slot history, with DrawModelRes[0] holding
        /// the previous mode and DrawModelRes[1] the current one. InitBaseData runs on every call,
        /// before any branch.
        /// </summary>
        public void SetDrawModel(DrawModelT drawModel)
        {
            InitBaseData();
            SelectedMode = drawModel;
            // DISABLE clears the selection, the cursor and the zoom and rectangle flags, then
            // returns without changing the history.
            if (drawModel == DrawModelT.DISABLE)
            {
                this.SelectedGraphicsIndex = -1;
                this.OnsiteCanvas.Cursor = Cursors.Arrow;
                this.IsZoom = false;
                this.IsZoomLock = false;
                this.IsRec = false;
                return;
            }
            // A zero first slot means no mode has been recorded yet, so both slots take the new
            // mode. Example: a first call with DRAW_RECTANGLE stores it in both slots and returns
            // before the rectangle-mode reset further down.
            if (this.DrawModelRes[0] == 0)
            {
                this.DrawModelRes[0] = drawModel;
                this.DrawModelRes[1] = drawModel;
                return;
            }
            // SELECTED only brings the image to the top and leaves the history as it was.
            if (drawModel == DrawModelT.SELECTED)
            {
                this.ImageToTop();
                return;
            }
            // Shifts the history so the current mode becomes the previous one. Example: a history
            // of [DISABLE, SELECTED] followed by a DRAW_RECTANGLE call becomes [SELECTED,
            // DRAW_RECTANGLE].
            this.DrawModelRes[0] = this.DrawModelRes[1];
            this.DrawModelRes[1] = drawModel;
            // Entering rectangle mode redraws the selected rectangle, if it still exists, with
            // IsValidByCamera set. It then clears the selection, the cursor and the zoom flags.
            if (drawModel == DrawModelT.DRAW_RECTANGLE)
            {
                this.ImageToTop();
                if (this.SelectedGraphicsIndex > -1 && this.RectData[this.SelectedGraphicsIndex].IsExists)
                {
                    this.RectData[this.SelectedGraphicsIndex].IsValidByCamera = true;
                    DrawRect(this.RectData[this.SelectedGraphicsIndex].StartPoint
                        , this.RectData[this.SelectedGraphicsIndex].EndPoint
                        , this.SelectedGraphicsIndex);

                    // Deselected only after DrawRect has redrawn it, while SelectedGraphicsIndex
                    // still points at it.
                    this.RectData[this.SelectedGraphicsIndex].IsSelected = false;
                }
                this.SelectedGraphicsIndex = -1;
                this.OnsiteCanvas.Cursor = Cursors.Arrow;
                this.IsZoom = false;
                this.IsZoomLock = false;
                this.IsRec = false;
            }
        }

        /// <summary>
        /// Routes a button press by SelectedMode. Selection mode picks a graphic and resets
        /// MouseButtonRelease, so the next drag in MouseMove sends one extra press. Rectangle mode
        /// starts a rectangle. Any other mode only sets IsMouseDown.
        /// </summary>
        public override void MouseDown(object sender, MouseButtonEventArgs e)
        {
            IsMouseDown = true;
            if (this.SelectedMode == DrawModelT.SELECTED)
            {
                SelectedGraphics(e);
                MouseButtonRelease = false;
                return;
            }
            if (this.SelectedMode == DrawModelT.DRAW_RECTANGLE)
            {
                DrawRect(e);
                return;
            }
        }

        public override void MouseUp(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// A sender that is the string "Leave" marks the pointer leaving the canvas. Such calls are
        /// always passed on to MouseMoveGraphicsByDraw, unless a graphic is selected in selection
        /// mode.
        /// </summary>
        public override void MouseMove(object sender, MouseEventArgs e)
        {
            bool isLeaveEvent = false;
            string arg = sender as string;
            if (arg != null && arg == "Leave")
            {
                isLeaveEvent = true;
            }

            // With a graphic selected in selection mode, every move is handled here and returns,
            // so it never reaches the drawing branch below.
            if (SelectedGraphicsIndex > -1 && SelectedMode == DrawModelT.SELECTED)
            {
                // On the first move with the left button held after a press, one synthetic
                // left-button press is sent through MouseDownEvent. MouseButtonRelease blocks
                // repeats until the button is released. The timestamp argument is only the
                // millisecond part of the current time.
                if (e.MouseDevice.LeftButton == MouseButtonState.Pressed && !MouseButtonRelease)
                {
                    this.MouseDownEvent(new MouseButtonEventArgs(e.MouseDevice, DateTime.Now.Millisecond, MouseButton.Left));
                    MouseButtonRelease = true;
                    return;
                }
                if (e.MouseDevice.LeftButton == MouseButtonState.Released)
                {
                    MouseButtonRelease = false;
                }

                // A selected graphic can be dragged only when GetDrawModel reports rectangle mode.
                if (GetDrawModel() == DrawModelT.DRAW_RECTANGLE)
                {
                    MouseMoveGraphicsBySelected(e);
                }
                return;
            }

            // && binds tighter than ||, so a leave event always reaches MouseMoveGraphicsByDraw.
            // Ordinary moves reach it only in rectangle-draw mode outside selection mode.
            if (isLeaveEvent || GetDrawModel() == DrawModelT.DRAW_RECTANGLE && SelectedMode != DrawModelT.SELECTED)
            {
                MouseMoveGraphicsByDraw(e, isLeaveEvent);
                return;
            }
        }

        /// <summary>
        /// Releases the event handlers, the image and the canvas content on the application
        /// dispatcher thread, then drops the canvas reference. Any exception, including one thrown
        /// when Application.Current is null, is written to the console and not rethrown. After
        /// this, InitGraphicsHelper must attach a canvas again before other canvas-based calls.
        /// </summary>
        public void Close()
        {
            try
            {
                System.Windows.Application.Current.Dispatcher.Invoke(delegate ()
                {
                    DetAreaLoadedEvent = null;
                    ImageSource = null;
                    if (OnsiteCanvas != null)
                    {
                        this.OnsiteCanvas.Children.Clear();
                        // Setting Capacity to 0 after Clear trims the storage of the children
                        // collection.
                        this.OnsiteCanvas.Children.Capacity = 0;
                        this.OnsiteCanvas.Background = null;
                        this.OnsiteCanvas.ImageSrc = null;
                        OnsiteCanvas = null;
                    }
                });
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Counts rectangles whose IsExists is true. With a category, only that category's array is
        /// counted. Without one, every category except AI is counted and null arrays are skipped.
        /// Example: 3 existing in White and 2 in AI give 3 without a category and 2 for
        /// CategoryT.AI.
        /// </summary>
        public int GetGraphicsCount(CategoryT? categoryEnum = null)
        {
            RectangleInfoData[] rectData = null;
            int count = 0;
            if (categoryEnum != null)
            {
                rectData = RectDataGroup[categoryEnum.Value];
            }
            else
            {
                foreach (var item in RectDataGroup)
                {
                    if (item.Value != null && item.Key != CategoryT.AI)
                    {
                        count += item.Value.Where(x => x.IsExists).Count();
                    }
                }
                return count;
            }
            if (rectData != null && rectData.Length > 0)
            {
                count = rectData.Where(x => x.IsExists).Count();
            }
            return count;
        }

        /// <summary>
        /// True when GetGraphicsCount, under the same category rule, finds at least one existing
        /// rectangle.
        /// </summary>
        public bool GraphicsIsExists(CategoryT? categoryEnum = null)
        {
            return GetGraphicsCount(categoryEnum) > 0;
        }


        /// <summary>
        /// Sets the capacity per category and rebuilds RectDataGroup through InitRectDataGroup.
        /// </summary>
        public void SetMaxGraphics(int maxCount)
        {
            this.DrawGraphicsCount = maxCount;
            this.InitRectDataGroup();
        }

        /// <summary>
        /// Stores the thresholds, IoU limits, LabelTarget and IsShowFalsePositive switch that every
        /// stage of SimulationProcess reads, so call it before processing.
        /// </summary>
        public void SimulationRefresh(OnsiteSimulationData onsiteSimulationData)
        {
            SimulationData = onsiteSimulationData;
        }

        /// <summary>
        /// Returns null for null input. With onlyThresholdProcess, only thresholding runs, and it
        /// sets IsShow on every box that has a threshold. Otherwise the stages run in a fixed
        /// order, each using flags left by the one before. Thresholds set IsScoreOk, existing boxes
        /// are kept and sized, overlaps are grouped, IoU and score checks run, and
        /// ConditionalResProcess decides the final IsShow and AddNewLabel.
        /// </summary>
        public List<RectInfoData> SimulationProcess(List<RectInfoData> rectData, bool onlyThresholdProcess = false)
        {
            if (rectData == null)
            {
                return rectData;
            }

            if (onlyThresholdProcess)
            {
                rectData = SimulationThresholdProcess(rectData, onlyThresholdProcess);
                return rectData;
            }

            rectData = SimulationThresholdProcess(rectData, onlyThresholdProcess);
            List<RectInfoData> allRectData = GetAllRectDataByDetGraphcs(rectData);
            var checkOverlap = CheckOverlapToGroupData(allRectData);
            var newAllRectData = ConditionalProcess(checkOverlap);
            newAllRectData = ConditionalResProcess(newAllRectData);

            // Distinct removes repeated entries, as RectInfoData equality defines them, before the
            // list is returned.
            return newAllRectData.Distinct().ToList();
        }

        /// <summary>
        /// Decides final visibility in three passes. Boxes outside any overlap group are settled by
        /// their threshold result. Each overlap group then goes through the false-positive table
        /// and afterwards the lost-report table. Only when no overlap group exists, every box of
        /// the LabelTarget kind is checked against all other-label boxes.
        /// </summary>
        List<RectInfoData> ConditionalResProcess(List<RectInfoData> allRectData)
        {
            List<int> overlabGroupId = allRectData.Where(x => x.Overlap == true).GroupBy(x => x.OverlapGroup).Select(x => x.Key).ToList();
            // This pass takes only non-overlapping boxes whose switch type is AddTarget, NONE or
            // LostReport.
            List<RectInfoData> sourceGraphics = allRectData.Where(x => x.Overlap == false && (x.LabelSwitchType == LabelSwitchT.AddTarget_switch || x.LabelSwitchType == LabelSwitchT.NONE || x.LabelSwitchType == LabelSwitchT.LostReport_switch)).ToList();
            if (overlabGroupId == null && sourceGraphics == null)
            {
                return allRectData;
            }

            #region 不冲突
            if (sourceGraphics != null)
            {
                foreach (RectInfoData rectData in sourceGraphics)
                {
                    // Shown exactly when the box passed its threshold.
                    if (rectData.IsScoreOk)
                    {
                        rectData.IsShow = true;
                    }
                    else
                    {
                        rectData.IsShow = false;
                    }

                    // Target-type boxes (Upshot, Body, Car, Motorcycles) never ask for a new
                    // label; every other type does.
                    if (rectData.GraphicsType == GraphicsTypeT.Upshot
                        || rectData.GraphicsType == GraphicsTypeT.Body
                        || rectData.GraphicsType == GraphicsTypeT.Car
                        || rectData.GraphicsType == GraphicsTypeT.Motorcycles)
                    {
                        rectData.AddNewLabel = false;
                    }
                    else
                    {
                        rectData.AddNewLabel = true;
                    }

                    // The box came from this same list, so a match exists. Writing it back puts
                    // the same object into its own slot.
                    int index = allRectData.FindIndex(x => x.Index == rectData.Index && x.Overlap == false);
                    allRectData[index] = rectData;
                }
            }
            #endregion

            #region 冲突

            if (overlabGroupId == null)
            {
                return allRectData;
            }

            // In each group, the first target-type box is the base, and the other-label boxes are
            // split by switch type. False-positive handling runs before lost-report handling, so
            // when both change the base, the lost-report result remains.
            foreach (int groupId in overlabGroupId)
            {
                RectInfoData baseGraphics = allRectData.Where(x => x.OverlapGroup == groupId
                && (x.GraphicsType == GraphicsTypeT.Upshot || x.GraphicsType == GraphicsTypeT.Body
                    || x.GraphicsType == GraphicsTypeT.Car || x.GraphicsType == GraphicsTypeT.Motorcycles)).FirstOrDefault();

                List<RectInfoData> otherGraphicsTypes = allRectData.Where(x => x.OverlapGroup == groupId
                && x.GraphicsType != GraphicsTypeT.Upshot && x.GraphicsType != GraphicsTypeT.Body
                && x.GraphicsType != GraphicsTypeT.Motorcycles && x.GraphicsType != GraphicsTypeT.Car
                && (x.LabelSwitchType == LabelSwitchT.LostReport_switch || x.LabelSwitchType == LabelSwitchT.FalsePositive_switch)).Distinct().ToList().Distinct().ToList();

                List<RectInfoData> otherGraphicsLostReport = new List<RectInfoData>(otherGraphicsTypes.Where(x => x.LabelSwitchType == LabelSwitchT.LostReport_switch).ToList().Distinct().ToList());

                List<RectInfoData> otherGraphicsFalsePositive = new List<RectInfoData>(otherGraphicsTypes.Where(x => x.LabelSwitchType == LabelSwitchT.FalsePositive_switch).ToList().Distinct().ToList());

                if (otherGraphicsFalsePositive != null && otherGraphicsFalsePositive.Count > 0)
                {
                    allRectData = new List<RectInfoData>(FalsePositiveSwitchProcess(allRectData, baseGraphics, otherGraphicsFalsePositive, groupId));
                }
                if (otherGraphicsLostReport != null && otherGraphicsLostReport.Count > 0)
                {
                    allRectData = new List<RectInfoData>(LostreportSwitchProcess(allRectData, baseGraphics, otherGraphicsLostReport, groupId));
                }
            }

            #endregion
            
            #region 选择指定目的物

            // Runs only when no overlap group was found. groupId -1 is passed, so the handlers
            // write back only boxes whose OverlapGroup is -1. The flags they set still land on the
            // shared objects.
            if (overlabGroupId == null || overlabGroupId.Count <= 0)
            {
                List<RectInfoData> baseGraphicsLast = null;
                // LabelTarget 1 selects Upshot and Body boxes, 2 selects Car boxes and 3 selects
                // Motorcycles boxes. Any other value leaves the list null, and the data is
                // returned unchanged.
                if (SimulationData.LabelTarget == 1)
                {
                    baseGraphicsLast = allRectData.Where(x => x.GraphicsType == GraphicsTypeT.Upshot || x.GraphicsType == GraphicsTypeT.Body).ToList();
                }
                else if (SimulationData.LabelTarget == 2)
                {
                    baseGraphicsLast = allRectData.Where(x => x.GraphicsType == GraphicsTypeT.Car).ToList();
                }
                else if (SimulationData.LabelTarget == 3)
                {
                    baseGraphicsLast = allRectData.Where(x => x.GraphicsType == GraphicsTypeT.Motorcycles).ToList();
                }

                if (baseGraphicsLast == null || baseGraphicsLast.Count <= 0)
                {
                    return allRectData;
                }

                List<RectInfoData> otherGraphicsTypes = allRectData.Where(x =>
                    x.GraphicsType != GraphicsTypeT.Upshot && x.GraphicsType != GraphicsTypeT.Body
                    && x.GraphicsType != GraphicsTypeT.Motorcycles && x.GraphicsType != GraphicsTypeT.Car
                    && (x.LabelSwitchType == LabelSwitchT.LostReport_switch || x.LabelSwitchType == LabelSwitchT.FalsePositive_switch)).Distinct().ToList().Distinct().ToList();

                List<RectInfoData> otherGraphicsLostReport = new List<RectInfoData>(otherGraphicsTypes.Where(x => x.LabelSwitchType == LabelSwitchT.LostReport_switch).ToList().Distinct().ToList());

                List<RectInfoData> otherGraphicsFalsePositive = new List<RectInfoData>(otherGraphicsTypes.Where(x => x.LabelSwitchType == LabelSwitchT.FalsePositive_switch).ToList().Distinct().ToList());

                // For each base box, false-positive handling runs when any false-positive box
                // exists, and lost-report handling runs only otherwise. Every base is checked
                // against the same new-label list, so flags set for a later base replace those
                // from an earlier one.
                foreach (RectInfoData baseData in baseGraphicsLast)
                {
                    if (otherGraphicsFalsePositive != null && otherGraphicsFalsePositive.Count > 0)
                    {
                        allRectData = new List<RectInfoData>(FalsePositiveSwitchProcess(allRectData, baseData, otherGraphicsFalsePositive, -1));
                    }
                    else if (otherGraphicsLostReport != null && otherGraphicsLostReport.Count > 0)
                    {
                        allRectData = new List<RectInfoData>(LostreportSwitchProcess(allRectData, baseData, otherGraphicsLostReport, -1));
                    }
                }
            }
            #endregion
            return allRectData;
        }

        /// <summary>
        /// 漏报提示处理
        /// </summary>
        /// <param name="allRectData"></param>
        /// <param name="baseGraphics"></param>
        /// <param name="newLabelGraphics"></param>
        /// <returns></returns>
        List<RectInfoData> LostreportSwitchProcess(List<RectInfoData> allRectData, RectInfoData baseGraphics, List<RectInfoData> newLabelGraphics, int groupId)
        {
            // Applies the lost-report table to a base box and each new-label box. It sets IsShow
            // and AddNewLabel, and in two rows also ShowMultipleImage. With no base box, the list
            // is returned unchanged.
            if (baseGraphics == null)
            {
                return allRectData;
            }

            // With no new-label list, only the base is hidden and stops asking for a new label; it
            // is then written back.
            if (newLabelGraphics == null)
            {
                baseGraphics.IsShow = false;
                baseGraphics.AddNewLabel = false;
                int index = allRectData.FindIndex(x => x.OverlapGroup == groupId && x.Index == baseGraphics.Index);
                allRectData[index] = baseGraphics;
                return allRectData;
            }

            foreach (var newLabelData in newLabelGraphics)
            {
                // Branches are tried in order and the first match wins. The base's flags are
                // rewritten on every pass, so after the loop they reflect the last new-label box
                // whose branch set them.
                if (baseGraphics.IsScoreOk == false && newLabelData.IsScoreOk == false && baseGraphics.IsIouProcess == false)
                {//1、目的物=N && 新目的物=N && 未进行IoU比较 = 不显示目的物 && 新目的物
                    baseGraphics.IsShow = false;
                    baseGraphics.AddNewLabel = false;
                    newLabelData.IsShow = false;
                    newLabelData.AddNewLabel = false;
                }
                else if (baseGraphics.IsScoreOk == false && newLabelData.IsScoreOk == true && baseGraphics.IsIouProcess == false)
                {//2、目的物=N && 新目的物=Y && 未进行IoU比较 = 不显示目的物 && 显示新目的物
                    baseGraphics.IsShow = false;
                    baseGraphics.AddNewLabel = false;
                    newLabelData.IsShow = true;
                    newLabelData.AddNewLabel = true;
                    newLabelData.ShowMultipleImage = true;
                }
                else if (baseGraphics.IsScoreOk == true && newLabelData.IsScoreOk == false && baseGraphics.IsIouProcess == false)
                {//3、目的物=Y && 新目的物=N && 未进行IoU比较 = 显示目的物 && 不显示新目的物
                    baseGraphics.IsShow = true;
                    baseGraphics.AddNewLabel = false;
                    newLabelData.IsShow = false;
                    newLabelData.AddNewLabel = false;
                }
                else if (baseGraphics.IsScoreOk == true && newLabelData.IsScoreOk == true && baseGraphics.IsIouProcess == true && baseGraphics.IsIouCalculationRes == false)
                {//4、目的物=Y && 新目的物=Y && 进行IoU比较 && 结果不正确 = 显示目的物 && 显示新目的物
                    baseGraphics.IsShow = true;
                    baseGraphics.AddNewLabel = false;
                    newLabelData.IsShow = true;
                    newLabelData.AddNewLabel = true;
                    newLabelData.ShowMultipleImage = true;
                }
                else if (baseGraphics.IsScoreSize.HasValue)
                {//6、目的物=Y && 新目的物=? && 进行IoU比较 && 结果正确 = 显示目的物 && 不显示新目的物
                    // Reached when no earlier row matched and ScoreComparePreProcessing gave the
                    // base an IsScoreSize value, true or false. Either value shows the base and
                    // hides the new label, whatever the score comparison found.
                    baseGraphics.IsShow = true;
                    baseGraphics.AddNewLabel = false;
                    newLabelData.IsShow = false;
                    newLabelData.AddNewLabel = false;
                }
                else if (newLabelData.IsScoreOk == false)
                {//5、新目的物=N = 不显示新目的物
                    // Reached only when the base has no IsScoreSize value. A failed new label is
                    // hidden, and the base keeps its current flags.
                    newLabelData.IsShow = false;
                    newLabelData.AddNewLabel = false;
                }

                // Writes back by OverlapGroup and Index. Boxes not found are skipped, but those
                // objects already carry the changes made above.
                int index = allRectData.FindIndex(x => x.OverlapGroup == groupId && x.Index == baseGraphics.Index);
                if (index > -1)
                {
                    allRectData[index] = baseGraphics;
                }
                index = allRectData.FindIndex(x => x.OverlapGroup == groupId && x.Index == newLabelData.Index);
                if (index > -1)
                {
                    allRectData[index] = newLabelData;
                }
            }
            return allRectData;
        }

        /// <summary>
        /// 误报提示处理
        /// </summary>
        /// <param name="allRectData"></param>
        /// <param name="baseGraphics"></param>
        /// <param name="newLabelGraphics"></param>
        /// <returns></returns>
        List<RectInfoData> FalsePositiveSwitchProcess(List<RectInfoData> allRectData, RectInfoData baseGraphics, List<RectInfoData> newLabelGraphics, int groupId)
        {
            // A missing base is replaced by a placeholder whose test flags are all false. The
            // table then still decides each new label's visibility through its first rows, from
            // the label's own threshold and IsShowFalsePositive.
            if (baseGraphics == null)
            {
                baseGraphics = new RectInfoData()
                {
                    IsScoreOk = false,
                    IsIouProcess = false,
                    IsIouCalculationRes = false
                };
            }

            // With no new-label list, only the base is hidden and written back.
            if (newLabelGraphics == null)
            {
                baseGraphics.IsShow = false;
                int index = allRectData.FindIndex(x => x.OverlapGroup == groupId && x.Index == baseGraphics.Index);
                allRectData[index] = baseGraphics;
                return allRectData;
            }

            foreach (var newLabelData in newLabelGraphics)
            {
                // Follows the lost-report table but sets only IsShow, and whether a passing new
                // label is shown depends on SimulationData.IsShowFalsePositive. Example: if base
                // and new label both passed, IoU was checked and met its threshold, and the switch
                // is on, the base is hidden and the new label shown.
                if (baseGraphics.IsScoreOk == false && newLabelData.IsScoreOk == false && baseGraphics.IsIouProcess == false)
                {//1、目的物=N && 新目的物=N && 未进行IoU比较 = 不显示目的物 && 新目的物
                    baseGraphics.IsShow = false;
                    newLabelData.IsShow = false;
                }
                else if (baseGraphics.IsScoreOk == false && newLabelData.IsScoreOk == true && baseGraphics.IsIouProcess == false && SimulationData.IsShowFalsePositive == false)
                {//2、目的物=N && 新目的物=Y && 未进行IoU比较 && 不显示误报数据 = 不显示目的物 && 不显示新目的物
                    baseGraphics.IsShow = false;
                    newLabelData.IsShow = false;
                }
                else if (baseGraphics.IsScoreOk == false && newLabelData.IsScoreOk == true && baseGraphics.IsIouProcess == false && SimulationData.IsShowFalsePositive == true)
                {//2、目的物=N && 新目的物=Y && 未进行IoU比较 && 显示误报数据 = 不显示目的物 && 显示新目的物
                    baseGraphics.IsShow = false;
                    newLabelData.IsShow = true;
                }
                else if (baseGraphics.IsScoreOk == true && newLabelData.IsScoreOk == false && baseGraphics.IsIouProcess == false)
                {//3、目的物=Y && 新目的物=N && 未进行IoU比较 = 显示目的物 && 不显示新目的物
                    baseGraphics.IsShow = true;
                    newLabelData.IsShow = false;
                }
                else if (baseGraphics.IsScoreOk == true && newLabelData.IsScoreOk == true && baseGraphics.IsIouProcess == true && baseGraphics.IsIouCalculationRes == false && SimulationData.IsShowFalsePositive == false)
                {//4、目的物=Y && 新目的物=Y && 进行IoU比较 && 结果不正确 && 不显示误报数据 = 显示目的物 && 不显示新目的物
                    baseGraphics.IsShow = true;
                    newLabelData.IsShow = false;
                }
                else if (baseGraphics.IsScoreOk == true && newLabelData.IsScoreOk == true && baseGraphics.IsIouProcess == true && baseGraphics.IsIouCalculationRes == false && SimulationData.IsShowFalsePositive == true)
                {//4、目的物=Y && 新目的物=Y && 进行IoU比较 && 结果不正确 && 显示误报数据 = 显示目的物 && 显示新目的物
                    baseGraphics.IsShow = true;
                    newLabelData.IsShow = true;
                }
                else if (baseGraphics.IsScoreOk == true && newLabelData.IsScoreOk == true && baseGraphics.IsIouProcess == true && baseGraphics.IsIouCalculationRes == true && SimulationData.IsShowFalsePositive == false)
                {//6、目的物=Y && 新目的物=Y && 进行IoU比较 && 结果正确 && 不显示误报数据 = 不显示目的物 && 不显示新目的物
                    baseGraphics.IsShow = false;
                    newLabelData.IsShow = false;
                }
                else if (baseGraphics.IsScoreOk == true && newLabelData.IsScoreOk == true && baseGraphics.IsIouProcess == true && baseGraphics.IsIouCalculationRes == true && SimulationData.IsShowFalsePositive == true)
                {//6、目的物=Y && 新目的物=Y && 进行IoU比较 && 结果正确 && 显示误报数据 = 不显示目的物 && 显示新目的物
                    baseGraphics.IsShow = false;
                    newLabelData.IsShow = true;
                }
                else
                {//5、其他 = 按阈值结果显示目的物 && 新目的物
                    // Fallback for combinations not listed above. Example: base and new label both
                    // passed but no IoU check was flagged, so both are shown.
                    if (baseGraphics.IsScoreOk)
                    {
                        baseGraphics.IsShow = true;
                    }
                    else
                    {
                        baseGraphics.IsShow = false;
                    }
                    if (newLabelData.IsScoreOk)
                    {
                        newLabelData.IsShow = true;
                    }
                    else
                    {
                        newLabelData.IsShow = false;
                    }
                }

                int index = allRectData.FindIndex(x => x.OverlapGroup == groupId && x.Index == baseGraphics.Index);
                if (index > -1)
                {
                    allRectData[index] = baseGraphics;
                }
                index = allRectData.FindIndex(x => x.OverlapGroup == groupId && x.Index == newLabelData.Index);
                if (index > -1)
                {
                    allRectData[index] = newLabelData;
                }
            }

            return allRectData;
        }

        /// <summary>
        /// 条件处理
        /// </summary>
        /// <param name="allRectData"></param>
        /// <returns></returns>
        List<RectInfoData> ConditionalProcess(List<RectInfoData> allRectData)
        {
            //设置IUO分析标志位
            allRectData = SetIouProcessFlag(allRectData);

            //分数对比IoU进行分析
            allRectData = IouCalculation(allRectData);

            //分数对比
            allRectData = ScoreComparePreProcessing(allRectData);

            // Each step reads what the previous one wrote. IouCalculation pairs only boxes that
            // SetIouProcessFlag flagged, and ScoreComparePreProcessing needs the IouValue and
            // IsIouCalculationRes that IouCalculation leaves.
            return allRectData;
        }

        /// <summary>
        /// 分数对比
        /// </summary>
        /// <param name="allRectData"></param>
        /// <returns></returns>
        List<RectInfoData> ScoreComparePreProcessing(List<RectInfoData> allRectData)
        {
            // For each overlap group, looks at the lost-report boxes that passed their thresholds
            // together with a base that passed both its threshold and the IoU test. It picks the
            // one with the highest IouValue, hides each box that raised the best value, then marks
            // the base and the winner with IsScoreSize.
            List<int> overlabGroupId = allRectData.Where(x => x.Overlap == true).GroupBy(x => x.OverlapGroup).Select(x => x.Key).ToList();
            if (overlabGroupId == null)
            {
                return allRectData;
            }
            foreach (int groupId in overlabGroupId)
            {
                RectInfoData baseGraphics = allRectData.Where(x => x.OverlapGroup == groupId && (x.GraphicsType == GraphicsTypeT.Upshot || x.GraphicsType == GraphicsTypeT.Body || x.GraphicsType == GraphicsTypeT.Car || x.GraphicsType == GraphicsTypeT.Motorcycles)).FirstOrDefault();

                List<RectInfoData> otherGraphicsTypes = allRectData.Where(x =>
                x.OverlapGroup == groupId
                && x.GraphicsType != GraphicsTypeT.Upshot 
                && x.GraphicsType != GraphicsTypeT.Body 
                && x.GraphicsType != GraphicsTypeT.Motorcycles 
                && x.GraphicsType != GraphicsTypeT.Car 
                && x.LabelSwitchType == LabelSwitchT.LostReport_switch).Distinct().ToList();

                if (baseGraphics != null)
                {
                    double baseLabelScore = 0;
                    RectInfoData newLabelData = null;
                    foreach (var rectInfoData in otherGraphicsTypes)
                    {
                        int labelIndex = -1;
                        if (baseGraphics.IsScoreOk && rectInfoData.IsScoreOk && baseGraphics.IsIouProcess && baseGraphics.IsIouCalculationRes)
                        {
                            double iouValue = rectInfoData.IouValue;

                            // Strictly greater than a start of 0, so an IouValue of 0 never wins
                            // and a tie keeps the earlier box. Example: values 40, 70 and 55 hide
                            // the 40 and 70 boxes and keep 70 as the winner, while the 55 box is
                            // left as it was.
                            if (iouValue > baseLabelScore)
                            {
                                labelIndex = allRectData.FindIndex(x => x.OverlapGroup == groupId && x.Index == rectInfoData.Index);
                                allRectData[labelIndex].IsShow = false;
                                baseLabelScore = iouValue;
                                newLabelData = rectInfoData;
                            }
                            else if (labelIndex != -1)
                            {
                                labelIndex = allRectData.FindIndex(x => x.OverlapGroup == groupId && x.Index == rectInfoData.Index);
                                allRectData[labelIndex].IsShow = false;
                            }
                        }
                    }

                    // Both boxes get IsScoreSize true. If the winner's ShowScore is higher, both
                    // are set to false and the base takes the winner's ShowScore. Example: base 60
                    // and winner 80 leave the base with ShowScore 80 and IsScoreSize false on
                    // both.
                    if (newLabelData != null)
                    {
                        int baseGraphicsIndex = allRectData.FindIndex(x => x.OverlapGroup == groupId && x.Index == baseGraphics.Index);
                        allRectData[baseGraphicsIndex].IsScoreSize = true;

                        int deleteIndex = allRectData.FindIndex(x => x.OverlapGroup == groupId && x.Index == newLabelData.Index);
                        allRectData[deleteIndex].IsScoreSize = true;

                        if (baseGraphics.ShowScore < newLabelData.ShowScore)
                        {
                            deleteIndex = allRectData.FindIndex(x => x.OverlapGroup == groupId && x.Index == baseGraphics.Index);
                            allRectData[deleteIndex].IsScoreSize = false;
                            allRectData[deleteIndex].ShowScore = newLabelData.ShowScore;
                            deleteIndex = allRectData.FindIndex(x => x.OverlapGroup == groupId && x.Index == newLabelData.Index);
                            allRectData[deleteIndex].IsScoreSize = false;
                        }
                    }
                }
            }

            return allRectData;
        }

        /// <summary>
        /// IoU比较
        /// </summary>
        /// <param name="allRectData"></param>
        /// <returns></returns>
        List<RectInfoData> IouCalculation(List<RectInfoData> allRectData)
        {
            // For each overlap group, computes the IoU between the LabelTarget base box and each
            // other-label box flagged for IoU. The value is stored as a percentage in IouValue on
            // both boxes, together with whether it meets the configured threshold.
            if (allRectData == null)
            {
                return allRectData;
            }

            List<int> overlabGroupId = allRectData.Where(x => x.Overlap == true).GroupBy(x => x.OverlapGroup).Select(x => x.Key).ToList();

            if (overlabGroupId == null)
            {
                return allRectData;
            }

            foreach (int groupId in overlabGroupId)
            {
                List<RectInfoData> isIouProcessData = allRectData.Where(x => x.OverlapGroup == groupId && x.IsIouProcess == true).Distinct().ToList();

                // Replaced below by the LabelTarget match. The match is null when the group has no
                // flagged box of that kind, and then the group is skipped.
                RectInfoData baseGraphics = new RectInfoData();

                if (SimulationData.LabelTarget == 1)
                {
                    baseGraphics = isIouProcessData.Where(x => x.GraphicsType == GraphicsTypeT.Upshot || x.GraphicsType == GraphicsTypeT.Body).FirstOrDefault();
                }
                else if (SimulationData.LabelTarget == 2)
                {
                    baseGraphics = isIouProcessData.Where(x => x.GraphicsType == GraphicsTypeT.Car).FirstOrDefault();
                }
                else if (SimulationData.LabelTarget == 3)
                {
                    baseGraphics = isIouProcessData.Where(x => x.GraphicsType == GraphicsTypeT.Motorcycles).FirstOrDefault();
                }

                List<RectInfoData> otherGraphicsTypes = isIouProcessData.Where(x =>
                x.GraphicsType != GraphicsTypeT.Upshot
                && x.GraphicsType != GraphicsTypeT.Body
                && x.GraphicsType != GraphicsTypeT.Motorcycles
                && x.GraphicsType != GraphicsTypeT.Car).Distinct().ToList();
                
                if (baseGraphics != null)
                {
                    foreach (RectInfoData rectInfoData in otherGraphicsTypes)
                    {
                        int checkIndex = 0;
                        double otherLabelX1 = rectInfoData.StartPoint.X;
                        double otherLabelY1 = rectInfoData.StartPoint.Y;
                        double otherLabelX2 = rectInfoData.EndPoint.X;
                        double otherLabelY2 = rectInfoData.EndPoint.Y;
                        double baseLabelX1 = baseGraphics.StartPoint.X;
                        double baseLabelY1 = baseGraphics.StartPoint.Y;
                        double baseLabelX2 = baseGraphics.EndPoint.X;
                        double baseLabelY2 = baseGraphics.EndPoint.Y;
                        // The intersection uses sorted minimum and maximum corners, so it does not
                        // depend on which corner the start point is.
                        RectAreaData rect1 = GetRectInfo(rectInfoData.StartPoint, rectInfoData.EndPoint);    // 计算矩形框的坐标值     
                        RectAreaData rect2 = GetRectInfo(baseGraphics.StartPoint, baseGraphics.EndPoint);
                        
                        double xC = Math.Min(rect1.MaxX, rect2.MaxX);                   //计算两个矩形框面积  
                        double xD = Math.Max(rect1.MinX, rect2.MinX);
                        double yC = Math.Min(rect1.MaxY, rect2.MaxY);
                        double yD = Math.Max(rect1.MinY, rect2.MinY);
                        double SAreaRes;

                        // Disjoint boxes give a negative overlap span and an intersection of 0.
                        // Boxes that only touch also give 0.
                        if (xC - xD < 0 || yC - yD < 0)
                        {//如果两矩形框并没有没有交集时，交集面积值为0
                            SAreaRes = 0;
                        }
                        else
                        {
                            SAreaRes = (xC - xD) * (yC - yD);
                        }

                        double intersection = SAreaRes;
                        // The union is the two areas, each from its end-minus-start differences,
                        // minus the intersection. Example: (0,0)-(10,10) and (5,5)-(15,15)
                        // intersect in 25, the union is 100 + 100 - 25 = 175, and 25/175 rounds to
                        // 0.14, stored as about 14.
                        double agree = (otherLabelX2 - otherLabelX1) * (otherLabelY2 - otherLabelY1) + (baseLabelX2 - baseLabelX1) * (baseLabelY2 - baseLabelY1) - intersection;
                        // If both areas are zero, the division is 0/0 and gives NaN, which fails
                        // every threshold comparison.
                        double fraction = Math.Round(intersection / agree, 2) * 100;

                        // The switch type comes from the other-label box and the graphics type
                        // from the base.
                        bool rectAreaIsOk = IouCalculationProcess(rectInfoData.LabelSwitchType, baseGraphics.GraphicsType, fraction);

                        // The base's IouValue and IsIouCalculationRes are overwritten for every
                        // pairing, so after the loop the base holds the result of the last box in
                        // the group.
                        checkIndex = allRectData.FindIndex(x => x.OverlapGroup == groupId && x.Index == baseGraphics.Index);
                        allRectData[checkIndex].IouValue = fraction;
                        allRectData[checkIndex].IsIouCalculationRes = rectAreaIsOk;


                        checkIndex = allRectData.FindIndex(x => x.OverlapGroup == groupId && x.Index == rectInfoData.Index);
                        allRectData[checkIndex].IouValue = fraction;
                        allRectData[checkIndex].IsIouCalculationRes = rectAreaIsOk;
                    }
                }
            }

            return allRectData;
        }

        /// <summary>
        /// Picks a percentage threshold from SimulationData by switch type and base graphics type,
        /// and passes when the IoU is at or above it. Combinations without a threshold keep -1 and
        /// never pass, for example false-positive boxes or a lost-report Upshot base. Example: IoU
        /// 14 against 50 fails, and 50 against 50 passes.
        /// </summary>
        bool IouCalculationProcess(LabelSwitchT labelSwitchType, GraphicsTypeT graphicsType, double iouValue)
        {
            bool result = false;
            double baseIouValue = -1;
            if (labelSwitchType == LabelSwitchT.NONE)
            {
                if (graphicsType == GraphicsTypeT.Upshot)
                {
                    baseIouValue = SimulationData.FalsePositiveUpshotIouValue;
                }
                else if (graphicsType == GraphicsTypeT.Body)
                {
                    baseIouValue = SimulationData.FalsePositiveIouBodyValue;
                }
                else if (graphicsType == GraphicsTypeT.Car)
                {
                    baseIouValue = SimulationData.FalsePositiveCarIouValue;
                }
                else if (graphicsType == GraphicsTypeT.Motorcycles)
                {
                    baseIouValue = SimulationData.FalsePositiveMotorcyclesIouValue;
                }
            }
            else if (labelSwitchType == LabelSwitchT.LostReport_switch)
            {
                if (graphicsType == GraphicsTypeT.Body)
                {
                    baseIouValue = SimulationData.LostReportBodyIouValue;
                }
                else if (graphicsType == GraphicsTypeT.Car)
                {
                    baseIouValue = SimulationData.LostReportCarIouValue;
                }
                else if (graphicsType == GraphicsTypeT.Motorcycles)
                {
                    baseIouValue = SimulationData.LostReportMotorcyclesIouValue;
                }
            }

            if (baseIouValue != -1 && iouValue >= baseIouValue)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 获取矩形框的最大最小x,y值
        /// </summary>
        /// <param name="pointS"></param>
        /// <param name="pointE"></param>
        /// <returns></returns>
        private static RectAreaData GetRectInfo(System.Windows.Point pointS, System.Windows.Point pointE)
        {
            // Orders each coordinate pair so that MinX, MinY, MaxX and MaxY hold whatever the drag
            // direction. Example: start (10,2) and end (4,8) give X from 4 to 10 and Y from 2 to
            // 8.
            return new RectAreaData()
            {
                MaxX = pointS.X > pointE.X ? pointS.X : pointE.X,
                MinX = pointS.X > pointE.X ? pointE.X : pointS.X,
                MaxY = pointS.Y > pointE.Y ? pointS.Y : pointE.Y,
                MinY = pointS.Y > pointE.Y ? pointE.Y : pointS.Y
            };
        }

        /// <summary>
        /// 设置IoU处理标志位
        /// </summary>
        /// <param name="allRectData"></param>
        /// <returns></returns>
        List<RectInfoData> SetIouProcessFlag(List<RectInfoData> allRectData)
        {
            // In each overlap group, marks the base and each other-label box with switch NONE or
            // LostReport for IoU checking, but only when both passed their thresholds.
            // False-positive boxes are never marked here.
            List<int> overlabGroupId = allRectData.Where(x => x.Overlap == true).GroupBy(x => x.OverlapGroup).Select(x => x.Key).ToList();
            if (overlabGroupId == null)
            {
                return allRectData;
            }
            foreach (int groupId in overlabGroupId)
            {
                RectInfoData baseGraphics = allRectData.Where(x => x.OverlapGroup == groupId && (x.GraphicsType == GraphicsTypeT.Upshot || x.GraphicsType == GraphicsTypeT.Body || x.GraphicsType == GraphicsTypeT.Car || x.GraphicsType == GraphicsTypeT.Motorcycles)).FirstOrDefault();
                List<RectInfoData> otherGraphicsTypes = allRectData.Where(x => x.OverlapGroup == groupId && x.GraphicsType != GraphicsTypeT.Upshot && x.GraphicsType != GraphicsTypeT.Body && x.GraphicsType != GraphicsTypeT.Motorcycles && x.GraphicsType != GraphicsTypeT.Car).Distinct().ToList();

                if (baseGraphics != null)
                {
                    int index = 0;
                    foreach (RectInfoData newLabelData in otherGraphicsTypes)
                    {
                        // The base's index is looked up again on every pass, because index is
                        // reused below for the other box.
                        index = allRectData.FindIndex(x => x.OverlapGroup == groupId && x.Index == baseGraphics.Index);
                        if (newLabelData.LabelSwitchType == LabelSwitchT.NONE || newLabelData.LabelSwitchType == LabelSwitchT.LostReport_switch)
                        {
                            if (baseGraphics.IsScoreOk == true
                                && newLabelData.IsScoreOk == true)
                            {
                                allRectData[index].IsIouProcess = true;
                                index = allRectData.FindIndex(x => x.OverlapGroup == groupId && x.Index == newLabelData.Index);
                                allRectData[index].IsIouProcess = true;
                            }
                        }
                    }
                }
            }

            return allRectData;
        }

        /// <summary>
        /// 检查目标是否存在重叠，分组处理
        /// </summary>
        /// <param name="allRectData"></param>
        /// <returns></returns>
        List<RectInfoData> CheckOverlapToGroupData(List<RectInfoData> allRectData)
        {
            // Builds overlap groups. Every box of the LabelTarget kind gets its own group number,
            // and each other-label box that overlaps it is added as a clone with Overlap set and
            // that group number; boxes with the AddTarget switch are left out. The base is cloned
            // once, at its first overlap.
            if (allRectData == null)
            {
                return allRectData;
            }
            List<RectInfoData> baseDataList = new List<RectInfoData>();
            if (SimulationData.LabelTarget == 1)
            {
                baseDataList = allRectData.Where(x => x.GraphicsType == GraphicsTypeT.Upshot || x.GraphicsType == GraphicsTypeT.Body).ToList();
            }
            else if (SimulationData.LabelTarget == 2)
            {
                baseDataList = allRectData.Where(x => x.GraphicsType == GraphicsTypeT.Car).ToList();
            }
            else if (SimulationData.LabelTarget == 3)
            {
                baseDataList = allRectData.Where(x => x.GraphicsType == GraphicsTypeT.Motorcycles).ToList();
            }

            List<RectInfoData> otherDataList = allRectData.Where(x => x.GraphicsType != GraphicsTypeT.Upshot && x.GraphicsType != GraphicsTypeT.Body && x.GraphicsType != GraphicsTypeT.Motorcycles && x.GraphicsType != GraphicsTypeT.Car && x.LabelSwitchType != LabelSwitchT.AddTarget_switch).Distinct().ToList();

            List<RectInfoData> resRectInfoData = new List<RectInfoData>();

            // Group numbers start at 1 and advance for every base box, overlapping or not.
            // Example: with three bases where only the first and third overlap something, the
            // groups are 1 and 3.
            int groupId = 1;
            foreach (RectInfoData baseData in baseDataList)
            {
                Rectangle baseRect = new Rectangle()
                {
                    X = baseData.StartPoint.X.ToInt(),
                    Y = baseData.StartPoint.Y.ToInt(),
                    Width = Math.Abs(baseData.StartPoint.X - baseData.EndPoint.X).ToInt(),
                    Height = Math.Abs(baseData.StartPoint.Y - baseData.EndPoint.Y).ToInt()
                };

                foreach (RectInfoData otherData in otherDataList)
                {
                    Rectangle otherRect = new Rectangle()
                    {
                        X = otherData.StartPoint.X.ToInt(),
                        Y = otherData.StartPoint.Y.ToInt(),
                        Width = Math.Abs(otherData.StartPoint.X - otherData.EndPoint.X).ToInt(),
                        Height = Math.Abs(otherData.StartPoint.Y - otherData.EndPoint.Y).ToInt()
                    };
                    bool isOverlap = DrawGraphicsUtils.IsOverlap(baseRect, otherRect);
                    if (isOverlap)
                    {
                        if (resRectInfoData.Where(x => x.Index == baseData.Index).FirstOrDefault() == null)
                        {
                            RectInfoData baseDataRes = baseData.CloneObject();
                            baseDataRes.Overlap = true;
                            baseDataRes.OverlapGroup = groupId;
                            resRectInfoData.Add(baseDataRes);
                        }

                        // An other-label box that overlaps several bases is cloned once per base,
                        // each clone in a different group.
                        RectInfoData otherDataRes = otherData.CloneObject();
                        otherDataRes.Overlap = true;
                        otherDataRes.OverlapGroup = groupId;
                        resRectInfoData.Add(otherDataRes);
                    }
                }
                groupId++;
            }

            // When no overlap was found, the input list is copied. Otherwise each box whose Index
            // is not yet present is appended as the original object, so non-overlapping boxes keep
            // their own Overlap and OverlapGroup values.
            if (resRectInfoData.IsNull())
            {
                resRectInfoData = new List<RectInfoData>(allRectData);
            }
            else
            {
                foreach (RectInfoData allRect in allRectData)
                {
                    if (resRectInfoData.Where(x => x.Index == allRect.Index).Count() <= 0)
                    {
                        resRectInfoData.Add(allRect);
                    }
                }
            }

            return resRectInfoData;
        }

        /// <summary>
        /// 数据转换0=>List[RectInfoData]
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        private List<RectInfoData> GetAllRectDataByDetGraphcs(List<RectInfoData> points)
        {
            // Keeps non-null boxes with IsExists set and attaches a Rectangle shape to each. The
            // returned items are the same objects as in the input.
            if (points == null)
            {
                return points;
            }
            List<RectInfoData> rectInfoData = new List<RectInfoData>();
            foreach (RectInfoData rectData in points)
            {
                if (rectData != null && rectData.IsExists)
                {
                    // The converted points only size the shape; StartPoint and EndPoint on the box
                    // keep their values.
                    System.Windows.Point startPoint = ConversionPointToCanvas(rectData.StartPoint, true, OnsiteCanvas);
                    System.Windows.Point endPoint = ConversionPointToCanvas(rectData.EndPoint, true, OnsiteCanvas);

                    double width = Math.Abs(startPoint.X - endPoint.X);
                    double height = Math.Abs(startPoint.Y - endPoint.Y);
                    rectData.Rectangle = new System.Windows.Shapes.Rectangle()
                    {
                        Width = width,
                        Height = height,
                    };
                    rectInfoData.Add(rectData);
                }
            }

            return rectInfoData;
        }

        /// <summary>
        /// 仿真阈值过滤后的数据
        /// </summary>
        /// <param name="allRectData"></param>
        /// <returns></returns>
        private List<RectInfoData> SimulationThresholdProcess(List<RectInfoData> allRectData, bool onlyThresholdProcess = false)
        {
            // Sets IsScoreOk on each box by comparing it with the threshold for its object label
            // or new-label type. IsShow is set too, but only when onlyThresholdProcess is true or
            // the box has the AddTarget switch. Boxes with no matching threshold are left
            // untouched.
            int baseScore = -1;

            List<RectInfoData> allRectDataRes = new List<RectInfoData>(allRectData);
            foreach (RectInfoData data in allRectDataRes)
            {
                baseScore = -1;
                // The loop runs over a copy of the list. Flags go to the first item in the passed
                // list with the same Index, which is the same object when indexes are unique.
                int index = allRectData.FindIndex(x => x.Index == data.Index);
                if (data.ObjectLabel == ObjectLabelT.BODY || data.ObjectLabel == ObjectLabelT.UPSHOT)
                {
                    baseScore = SimulationData.HumanScore;
                }
                else if (data.ObjectLabel == ObjectLabelT.CAR)
                {
                    baseScore = SimulationData.CarScore;
                }
                else if (data.ObjectLabel == ObjectLabelT.BIKE)
                {
                    baseScore = SimulationData.MotorcyclesScore;
                }
                bool isThreshold = false;
                if (baseScore > -1)
                {
                    if (data.ObjectLabel == ObjectLabelT.BODY)
                    {
                        var score = DrawGraphicsUtils.BodyScoreToUpshotScore(SimulationData.HumanScore);
                        // Body boxes pass only when ShowScore is strictly above HumanScore.
                        // Example: HumanScore 50 with ShowScore 50 fails.
                        if (SimulationData.HumanScore < data.ShowScore)
                        {
                            isThreshold = true;
                        }
                    }
                    else if (data.ObjectLabel == ObjectLabelT.UPSHOT)
                    {
                        // Upshot boxes compare ShowScore, strictly, against the human threshold
                        // after conversion by BodyScoreToUpshotScore.
                        var score = DrawGraphicsUtils.BodyScoreToUpshotScore(SimulationData.HumanScore);
                        if (score < data.ShowScore)
                        {
                            isThreshold = true;
                        }
                    }
                    else if (data.Score >= baseScore)
                    {
                        // Car and bike boxes compare Score, not ShowScore, and pass at equality.
                        // Example: CarScore 50 with Score 50 passes.
                        isThreshold = true;
                    }

                    if (isThreshold)
                    {
                        allRectData[index].IsScoreOk = true;

                        // Other boxes keep their current IsShow, and ConditionalResProcess decides
                        // it later.
                        if (onlyThresholdProcess || data.LabelSwitchType == LabelSwitchT.AddTarget_switch)
                        {
                            allRectData[index].IsShow = true;
                        }
                    }
                    else
                    {
                        allRectData[index].IsScoreOk = false;

                        if (onlyThresholdProcess || data.LabelSwitchType == LabelSwitchT.AddTarget_switch)
                        {
                            allRectData[index].IsShow = false;
                        }
                    }
                }
                else
                {
                    baseScore = -1;
                    // Boxes with other object labels fall back to a threshold chosen by graphics
                    // type NewLabel1 to NewLabel5. They also pass when Score is equal to or above
                    // that threshold.
                    if (data.GraphicsType == GraphicsTypeT.NewLabel1)
                    {
                        baseScore = SimulationData.NewLabelScore1;
                    }
                    else if (data.GraphicsType == GraphicsTypeT.NewLabel2)
                    {
                        baseScore = SimulationData.NewLabelScore2;
                    }
                    else if (data.GraphicsType == GraphicsTypeT.NewLabel3)
                    {
                        baseScore = SimulationData.NewLabelScore3;
                    }
                    else if (data.GraphicsType == GraphicsTypeT.NewLabel4)
                    {
                        baseScore = SimulationData.NewLabelScore4;
                    }
                    else if (data.GraphicsType == GraphicsTypeT.NewLabel5)
                    {
                        baseScore = SimulationData.NewLabelScore5;
                    }

                    if (baseScore > -1)
                    {
                        if (data.Score >= baseScore)
                        {
                            allRectData[index].IsScoreOk = true;

                            if (onlyThresholdProcess || data.LabelSwitchType == LabelSwitchT.AddTarget_switch)
                            {
                                allRectData[index].IsShow = true;
                            }
                        }
                        else
                        {
                            allRectData[index].IsScoreOk = false;

                            if (onlyThresholdProcess || data.LabelSwitchType == LabelSwitchT.AddTarget_switch)
                            {
                                allRectData[index].IsShow = false;
                            }
                        }
                    }
                }
            }

            return allRectData;
        }
    }
}
