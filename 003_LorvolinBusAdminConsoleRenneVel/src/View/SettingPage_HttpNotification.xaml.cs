/*
 * Code-behind for the HTTP notification settings page, which loads its XAML and binds it to any
 * view model supplied.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// SettingPage_HttpNotification.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_HttpNotification : Page
    {
        public SettingPage_HttpNotification()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Because the parameter is object, any view model type is accepted.
        /// </summary>
        public SettingPage_HttpNotification(object vm)
        {
            this.InitializeComponent();
            this.DataContext = vm;
        }
    }
}
