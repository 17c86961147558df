using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GarsaVik.AiOnsiteOfflineCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Draw;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Control
{
    /// <summary>
    /// Grid that holds the drawing canvas of one learning image. When it is loaded it builds an
    /// OnsiteCanvas of the image's size with a new DrawGraphicsExtOnsiteHelper, starts it and
    /// raises OnsiteImageGridLoadedEvent with the helper as sender.
    /// </summary>
    public class OnsiteImageGrid : Grid
    {
        private OnsiteCanvas m_OnsiteCanvas;
        private DrawModelT? setDrawModel;
        private CategoryT? setGraphicsColor;

        public event EventHandler<EventArgs> OnsiteImageGridLoadedEvent;

        public OnsiteImageGrid()
        {
            Loaded += OnsiteImageGrid_Loaded;
        }

        public Window CurrentWindow { get; set; }

        public OnsiteImageListControlData OnsiteImageListControlData { get; set; }

        public ImageSource ImageSrc { get; set; }

        /// <summary>
        /// Draw model of the canvas; set before loading, or changed on the running helper.
        /// </summary>
        public DrawModelT? SetDrawModel
        {
            get { return setDrawModel; }
            set
            {
                setDrawModel = value;
                if (value != null)
                {
                    GetDrawGraphicsHelper()?.SetDrawModel(value.Value);
                }
            }
        }

        /// <summary>
        /// Colour group new frames are drawn in.
        /// </summary>
        public CategoryT? SetGraphicsColor
        {
            get { return setGraphicsColor; }
            set
            {
                setGraphicsColor = value;
                if (value != null)
                {
                    GetDrawGraphicsHelper()?.SetGraphicsColor(value.Value);
                }
            }
        }

        public DrawGraphicsExtOnsiteHelper GetDrawGraphicsHelper()
        {
            return m_OnsiteCanvas?.DrawGraphicsExtOnsiteHelper;
        }

        private void OnsiteImageGrid_Loaded(object sender, RoutedEventArgs e)
        {
            Children.Clear();
            DrawGraphicsExtOnsiteHelper helper = new DrawGraphicsExtOnsiteHelper(CurrentWindow ?? Window.GetWindow(this));
            m_OnsiteCanvas = new OnsiteCanvas()
            {
                DrawGraphicsExtOnsiteHelper = helper,
                OnsiteImageListControlData = OnsiteImageListControlData,
                ImageSrc = ImageSrc,
                DrawModel = setDrawModel ?? DrawModelT.DRAW_RECTANGLE,
                ClipToBounds = true
            };
            if (ImageSrc != null)
            {
                m_OnsiteCanvas.CanvasWidth = ImageSrc.Width;
                m_OnsiteCanvas.CanvasHeight = ImageSrc.Height;
            }
            Children.Add(m_OnsiteCanvas);
            if (setGraphicsColor != null)
            {
                helper.SetGraphicsColor(setGraphicsColor.Value);
            }
            m_OnsiteCanvas.IsStart = true;
            OnsiteImageGridLoadedEvent?.Invoke(helper, new EventArgs());
        }
    }
}
