using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using AiOnsiteCommonLib.Enum;
using GarsaVik.AiOnsiteCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineCommonLib.Control;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Utils
{
    /// <summary>
    /// The members the offline tool's windows (002) call: the start settings, window sizes, the
    /// hint images, the image-collection folder and saving a drawn canvas.
    /// </summary>
    public static partial class CommonUtils
    {
        /// <summary>
        /// The start settings file beside the program.
        /// </summary>
        public const string PARAMETER_FILE = "Parameter.json";

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Reads Data\Parameter.json beside the program (enum values by name).
        /// </summary>
        public static ParameterData GetParameterData()
        {
            return GetLocalData<ParameterData>(Path.Combine(GetCurrentDirectory(), "Data", PARAMETER_FILE));
        }

        /// <summary>
        /// A window size for the current font size: the large font makes it a tenth bigger.
        /// </summary>
        public static System.Drawing.Size GetNewSize(double width, double height)
        {
            double ratio = GlobalVariable.FontSize == FontSizeT.Large ? 1.1 : 1.0;
            return new System.Drawing.Size((int)Math.Round(width * ratio), (int)Math.Round(height * ratio));
        }

        /// <summary>
        /// The size of image scaled, keeping its ratio, to fit maxSize.
        /// </summary>
        public static Size GetNewSzieByImageRatio(ImageSource image, Size maxSize)
        {
            double scale = Math.Min(maxSize.Width / image.Width, maxSize.Height / image.Height);
            return new Size(image.Width * scale, image.Height * scale);
        }

        /// <summary>
        /// The hint images by file name, as paths relative to the program (application resources).
        /// </summary>
        public static Dictionary<string, string> GetOnsiteLearnGuidanceImagePath()
        {
            Dictionary<string, string> paths = new Dictionary<string, string>();
            foreach (string name in new[] { CommonConsts.STR_HINT_IMAGE_1, CommonConsts.STR_HINT_IMAGE_2, CommonConsts.STR_HINT_IMAGE_3,
                CommonConsts.STR_IMAGE_OBJ_SET_HINT_1, CommonConsts.STR_IMAGE_OBJ_SET_HINT_2, CommonConsts.STR_IMAGE_OBJ_SET_HINT_3, CommonConsts.STR_IMAGE_COLLECTION_HINT })
            {
                paths.Add(name, "Data/Images/" + name);
            }
            return paths;
        }

        /// <summary>
        /// The folder the collected camera images go to under path.
        /// </summary>
        public static string GetAiOnsiteImageCollectionPath(string path)
        {
            return Path.Combine(path, CommonConsts.OUTPUT_SAVE_IMAGE);
        }

        /// <summary>
        /// True when files can be written in path (it is created if missing).
        /// </summary>
        public static bool IsDirSecurity(string path)
        {
            try
            {
                Directory.CreateDirectory(path);
                string testFile = Path.Combine(path, Guid.NewGuid().ToString("N"));
                File.WriteAllText(testFile, string.Empty);
                File.Delete(testFile);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Renders the canvas at its size and saves it to path (JPEG for .jpg, else PNG).
        /// </summary>
        public static void CreateCanvasToImage(string path, OnsiteCanvas canvas)
        {
            Size size = new Size(canvas.CanvasWidth, canvas.CanvasHeight);
            canvas.Measure(size);
            canvas.Arrange(new Rect(size));
            RenderTargetBitmap bitmap = new RenderTargetBitmap((int)size.Width, (int)size.Height, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(canvas);
            BitmapEncoder encoder = path.EndsWith(CommonConsts.IMAGE_TYPE_JPG, StringComparison.OrdinalIgnoreCase) ? (BitmapEncoder)new JpegBitmapEncoder() : new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (FileStream stream = File.Create(path))
            {
                encoder.Save(stream);
            }
        }
    }
}
