using System.Windows;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// ImageOneupView.xaml の相互作用ロジック: the selected thumbnail at full size (ThumbnailCtrlViewModel)
    /// </summary>
    public partial class ImageOneupView : Window
    {
        public ImageOneupView(EnlargeThumbnailViewModel enlargeThumbnailViewModel)
        {
            InitializeComponent();
            this.DataContext = new ImageOneupViewModel(enlargeThumbnailViewModel);
        }
    }
}
