/*
 * Lets the user pick a colour from the overlay bitmap that the caller puts in m_Bitmap before
 * showing the window. Window_Loaded converts that bitmap once into a WPF image through a PNG
 * stream. A left click scales the click point from the displayed size to the bitmap's pixel size,
 * reads that pixel, and shows its R, G and B in the text boxes and the preview. OK sets DialogRes
 * and closes, and the caller then reads the values.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Drawing = System.Drawing;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// OverlayColorSelectWindow.xaml の相互作用ロジック: picks the overlay image's transparent colour
    /// (ColorSelectElement): a click on the image takes that pixel's colour into txtR/txtG/txtB.
    /// </summary>
    public partial class OverlayColorSelectWindow : Window
    {
        /// <summary>
        /// Overlay image the colour is picked from (set by the caller before ShowDialog)
        /// </summary>
        public Drawing.Bitmap m_Bitmap;

        /// <summary>
        /// true when closed with OK
        /// </summary>
        public bool DialogRes { get; private set; }

        public double TitleFontSize20px { get; set; }

        public OverlayColorSelectWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // An image already set is kept, so the bitmap is converted only when there is none.
            if (m_Bitmap != null && ImageObject.Source == null)
            {
                using (var stream = new MemoryStream())
                {
                    m_Bitmap.Save(stream, Drawing.Imaging.ImageFormat.Png);
                    stream.Position = 0;
                    var image = new BitmapImage();
                    image.BeginInit();
                    // OnLoad reads the whole stream in EndInit, so the image stays valid after the
                    // using block disposes the stream.
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.StreamSource = stream;
                    image.EndInit();
                    ImageObject.Source = image;
                }
            }
        }

        private void ImageObject_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Without a bitmap, or before the image has a size, there is nothing to map the click
            // to.
            if (m_Bitmap == null || ImageObject.ActualWidth <= 0 || ImageObject.ActualHeight <= 0)
            {
                return;
            }
            Point pos = e.GetPosition(ImageObject);
            // Scales the click by bitmap size over displayed size: a click at X 50 on an image
            // shown 200 wide, from a 400-pixel-wide bitmap, picks x = 100.
            int x = (int)(pos.X * m_Bitmap.Width / ImageObject.ActualWidth);
            int y = (int)(pos.Y * m_Bitmap.Height / ImageObject.ActualHeight);
            // A click on the far edge can scale to Width or Height itself, so both are clamped
            // into the bitmap's pixel range before GetPixel.
            x = Math.Max(0, Math.Min(m_Bitmap.Width - 1, x));
            y = Math.Max(0, Math.Min(m_Bitmap.Height - 1, y));
            Drawing.Color color = m_Bitmap.GetPixel(x, y);
            txtR.Text = color.R.ToString();
            txtG.Text = color.G.ToString();
            txtB.Text = color.B.ToString();
            colorDisplay.Background = new SolidColorBrush(Color.FromRgb(color.R, color.G, color.B));
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Any other way of closing leaves DialogRes false.
            DialogRes = true;
            Close();
        }
    }
}
