/*
 * Code-behind of the alarm settings page: one constructor only loads the XAML, the other also
 * makes the given object the DataContext for its bindings.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// SettingPage_Alarm.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_Alarm : Page
    {
        public SettingPage_Alarm()
        {
            this.InitializeComponent();
        }

        public SettingPage_Alarm(object vm)
        {
            this.InitializeComponent();
            this.DataContext = vm;
        }
    }
}
