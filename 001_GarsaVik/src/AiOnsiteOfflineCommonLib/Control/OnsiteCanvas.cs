using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GarsaVik.AiOnsiteOfflineCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Draw;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Control
{
    /// <summary>
    /// Canvas on which the frames of one image are drawn. When IsStart turns from false to true it
    /// hands itself to its DrawGraphicsExtOnsiteHelper, shows ImageSrc in DrawModel and then
    /// raises the helper's DetAreaLoadedEvent. Mouse input goes to the helper.
    /// </summary>
    public class OnsiteCanvas : Canvas
    {
        private bool isStart;

        public OnsiteCanvas()
        {
            DrawModel = DrawModelT.DRAW_RECTANGLE;
            MouseDown += (s, e) => DrawGraphicsExtOnsiteHelper?.MouseDown(s, e);
            MouseUp += (s, e) => DrawGraphicsExtOnsiteHelper?.MouseUp(s, e);
            MouseMove += (s, e) => DrawGraphicsExtOnsiteHelper?.MouseMove(s, e);
        }

        /// <summary>
        /// Drawing size of the image on the canvas.
        /// </summary>
        public double CanvasWidth
        {
            get { return Width; }
            set { Width = value; }
        }

        public double CanvasHeight
        {
            get { return Height; }
            set { Height = value; }
        }

        public ImageSource ImageSrc { get; set; }

        /// <summary>
        /// Where the drawn image is saved (see CommonUtils.CreateCanvasToImage).
        /// </summary>
        public string ImagePath { get; set; }

        public DrawModelT DrawModel { get; set; }

        public DrawGraphicsExtOnsiteHelper DrawGraphicsExtOnsiteHelper { get; set; }

        public OnsiteImageListControlData OnsiteImageListControlData { get; set; }

        public bool IsStart
        {
            get { return isStart; }
            set
            {
                bool start = !isStart && value;
                isStart = value;
                if (start && DrawGraphicsExtOnsiteHelper != null)
                {
                    DrawGraphicsExtOnsiteHelper.InitGraphicsHelper(this);
                    DrawGraphicsExtOnsiteHelper.StartProcess(DrawModel, ImageSrc);
                    DrawGraphicsExtOnsiteHelper.DetAreaLoaded();
                }
            }
        }
    }
}
