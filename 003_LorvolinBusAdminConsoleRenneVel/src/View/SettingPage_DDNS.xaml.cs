/*
 * Code-behind of the DDNS settings page: one constructor only loads the XAML, the other also makes
 * the given object the DataContext for its bindings.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// SettingPage_DDNS.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_DDNS : Page
    {
        public SettingPage_DDNS()
        {
            this.InitializeComponent();
        }

        public SettingPage_DDNS(object vm)
        {
            this.InitializeComponent();
            this.DataContext = vm;
        }
    }
}
