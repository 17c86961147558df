using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using AiOnsiteCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineCommonLib.Control;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Utils
{
    /// <summary>
    /// The helpers of CommonUtils that work with WPF images.
    /// </summary>
    public static partial class CommonUtils
    {
        /// <summary>
        /// Placeholder shown for a tile without a picture: an empty 230x130 image.
        /// </summary>
        public static Image GetNoImage()
        {
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(230, 130))
            {
                return new Image() { Source = ConvertBase64ToImage(ConvertImageToBase64(bitmap)) };
            }
        }

        /// <summary>
        /// PNG bytes of the image as Base64 text.
        /// </summary>
        public static string ConvertImageToBase64(System.Drawing.Image image)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// A frozen BitmapImage decoded from Base64 image bytes.
        /// </summary>
        public static BitmapImage ConvertBase64ToImage(string base64)
        {
            BitmapImage bitmapImage = new BitmapImage();
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(base64)))
            {
                bitmapImage.BeginInit();
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.StreamSource = ms;
                bitmapImage.EndInit();
            }
            bitmapImage.Freeze();
            return bitmapImage;
        }
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// A window design size scaled for the font size setting (Small 1.0, Middle 1.1,
        /// Large 1.2).
        /// </summary>
        public static System.Drawing.Size GetNewSize(double width, double height)
        {
            double factor = 1.0;
            if (GlobalVariable.FontSize == FontSizeT.Middle)
            {
                factor = 1.1;
            }
            else if (GlobalVariable.FontSize == FontSizeT.Large)
            {
                factor = 1.2;
            }
            return new System.Drawing.Size((int)Math.Round(width * factor, MidpointRounding.AwayFromZero), (int)Math.Round(height * factor, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// The largest size of the image's ratio that fits in maxSize.
        /// </summary>
        public static Size GetNewSzieByImageRatio(ImageSource image, Size maxSize)
        {
            if (image == null || image.Width <= 0 || image.Height <= 0)
            {
                return maxSize;
            }
            double scale = Math.Min(maxSize.Width / image.Width, maxSize.Height / image.Height);
            return new Size(image.Width * scale, image.Height * scale);
        }

        /// <summary>
        /// The guidance pictures of the tool (Data\Guidance next to the program), by file name, as
        /// paths relative to the program folder.
        /// </summary>
        public static Dictionary<string, string> GetOnsiteLearnGuidanceImagePath()
        {
            Dictionary<string, string> paths = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string relative = Path.Combine("Data", "Guidance");
            string dir = Path.Combine(GetCurrentDirectory(), relative);
            if (Directory.Exists(dir))
            {
                foreach (string file in Directory.GetFiles(dir))
                {
                    paths[Path.GetFileName(file)] = Path.Combine(relative, Path.GetFileName(file));
                }
            }
            return paths;
        }

        /// <summary>
        /// Folder the collected camera pictures are saved in, below the chosen folder.
        /// </summary>
        public static string GetAiOnsiteImageCollectionPath(string folder)
        {
            return Path.Combine(folder ?? string.Empty, CommonConsts.STR_ONSITE_FOLDER);
        }

        /// <summary>
        /// True when the folder can be created and written to by this user.
        /// </summary>
        public static bool IsDirSecurity(string path)
        {
            try
            {
                Directory.CreateDirectory(path);
                string probe = Path.Combine(path, Guid.NewGuid().ToString("N") + ".tmp");
                File.WriteAllText(probe, string.Empty);
                File.Delete(probe);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Saves what the canvas shows (its background picture and frames) as an image file; JPEG
        /// for ".jpg"/".jpeg", PNG otherwise.
        /// </summary>
        public static void CreateCanvasToImage(string path, OnsiteCanvas canvas)
        {
            int width = (int)Math.Round(canvas.CanvasWidth);
            int height = (int)Math.Round(canvas.CanvasHeight);
            Size size = new Size(width, height);
            canvas.Measure(size);
            canvas.Arrange(new Rect(size));
            RenderTargetBitmap render = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
            render.Render(canvas);
            string extension = Path.GetExtension(path).ToLowerInvariant();
            BitmapEncoder encoder = extension == ".jpg" || extension == ".jpeg" ? (BitmapEncoder)new JpegBitmapEncoder() : new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(render));
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            using (FileStream fs = File.Create(path))
            {
                encoder.Save(fs);
            }
        }
    }
}
