using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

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
    }
}
