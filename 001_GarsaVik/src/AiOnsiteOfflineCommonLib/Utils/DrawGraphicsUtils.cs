using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Utils
{
    /// <summary>
    /// Helpers of the drawing canvas: image conversion and resizing, display DPI, overlap and
    /// score rules of the detection frames.
    /// </summary>
    public static class DrawGraphicsUtils
    {
        private const int MONITOR_DEFAULTTOPRIMARY = 1;

        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public int X;
            public int Y;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr MonitorFromPoint(POINT pt, int flags);

        [DllImport("shcore.dll")]
        private static extern int GetDpiForMonitor(IntPtr hmonitor, DpiType dpiType, out uint dpiX, out uint dpiY);

        /// <summary>
        /// A copy of the bitmap drawn at the given size; null when the size is empty.
        /// </summary>
        public static Bitmap ResizeImage(Bitmap bitmap, int width, int height)
        {
            if (bitmap == null || width <= 0 || height <= 0)
            {
                return null;
            }
            Bitmap result = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(bitmap, 0, 0, width, height);
            }
            return result;
        }

        /// <summary>
        /// A GDI+ bitmap of a WPF image (encoded as PNG in between).
        /// </summary>
        public static Bitmap ImageSourceToBitmap(ImageSource imageSource)
        {
            BitmapSource source = imageSource as BitmapSource;
            if (source == null)
            {
                return null;
            }
            PngBitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(source));
            using (MemoryStream ms = new MemoryStream())
            {
                encoder.Save(ms);
                using (Bitmap temp = new Bitmap(ms))
                {
                    return new Bitmap(temp);
                }
            }
        }

        /// <summary>
        /// Scale of the primary monitor (96 dpi = 1.0); 1.0 when it cannot be read.
        /// </summary>
        public static double GetMainDpi(System.Windows.Window window)
        {
            try
            {
                IntPtr monitor = MonitorFromPoint(new POINT { X = 0, Y = 0 }, MONITOR_DEFAULTTOPRIMARY);
                uint dpiX, dpiY;
                if (GetDpiForMonitor(monitor, DpiType.Effective, out dpiX, out dpiY) == 0 && dpiX > 0)
                {
                    return dpiX / 96d;
                }
            }
            catch (Exception)
            {
            }
            return 1d;
        }

        /// <summary>
        /// Ratio between the scale of the window's monitor and that of the primary monitor (never
        /// below 1); Item2 is true when the window's monitor has the larger scale.
        /// </summary>
        public static Tuple<double, bool> GetDpixRatio(System.Windows.Window window)
        {
            double main = GetMainDpi(window);
            double current = window != null ? VisualTreeHelper.GetDpi(window).PixelsPerDip : main;
            if (current >= main)
            {
                return new Tuple<double, bool>(current / main, current > main);
            }
            return new Tuple<double, bool>(main / current, false);
        }

        /// <summary>
        /// Threshold for an upper-body hit that stands for a person whose whole-body threshold is
        /// given; both are on the same 0-100 scale, so the value is the same.
        /// </summary>
        public static double BodyScoreToUpshotScore(double bodyScore)
        {
            return bodyScore;
        }

        /// <summary>
        /// True when the two frames share at least one pixel.
        /// </summary>
        public static bool IsOverlap(Rectangle rect1, Rectangle rect2)
        {
            return rect1.IntersectsWith(rect2);
        }
    }
}
