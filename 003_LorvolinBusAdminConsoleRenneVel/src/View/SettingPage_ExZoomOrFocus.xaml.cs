/*
 * Code-behind for a WPF settings page: either constructor loads the XAML layout, and one also
 * attaches a view model.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// SettingPage_ExZoomOrFocus.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_ExZoomOrFocus : Page
    {
        public SettingPage_ExZoomOrFocus()
        {
            this.InitializeComponent();
        }
        public SettingPage_ExZoomOrFocus(object vm)
        {
            this.InitializeComponent();
            // Bindings without an explicit source resolve against this object.
            this.DataContext = vm;
        }
    }
}
