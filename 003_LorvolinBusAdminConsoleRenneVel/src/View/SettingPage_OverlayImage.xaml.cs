/*
 * Code-behind for the overlay image settings page, with no logic beyond loading its XAML and
 * setting the data context.
 */
using System.Windows;
using System.Windows.Controls;
using TreeViewItem = System.Windows.Controls.TreeViewItem;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// SettingPage_OverlayImage.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_OverlayImage : Page
    {
        public SettingPage_OverlayImage()
        {
            this.InitializeComponent();
        }

        public SettingPage_OverlayImage(object vm)
        {
            this.InitializeComponent();
            // This runs after InitializeComponent, so the page's elements already exist when
            // bindings attach.
            this.DataContext = vm;
        }
    }
}
