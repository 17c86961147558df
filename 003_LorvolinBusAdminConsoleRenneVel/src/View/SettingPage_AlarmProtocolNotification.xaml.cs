/*
 * Code-behind of the alarm protocol notification settings page: one constructor only loads the
 * XAML, the other also makes the given object the DataContext for its bindings.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// SettingPage_AlarmProtocolNotification.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_AlarmProtocolNotification : Page
    {
        public SettingPage_AlarmProtocolNotification()
        {
            this.InitializeComponent();
        }

        public SettingPage_AlarmProtocolNotification(object vm)
        {
            this.InitializeComponent();
            this.DataContext = vm;
        }
    }
}
