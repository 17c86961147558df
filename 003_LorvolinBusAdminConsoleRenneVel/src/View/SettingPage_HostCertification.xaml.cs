/*
 * Code-behind for the host certification settings page, which only loads the XAML layout and can
 * set a view model.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// SettingPage_HostCertification.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_HostCertification : Page
    {

        public SettingPage_HostCertification()
        {
            this.InitializeComponent();
        }

        public SettingPage_HostCertification(object vm)
        {
            this.InitializeComponent();
            // No type check is made on vm.
            this.DataContext = vm;
        }
    }
}
