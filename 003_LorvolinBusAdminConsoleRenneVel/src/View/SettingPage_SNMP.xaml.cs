/*
 * Code-behind for the SNMP settings page, which loads its XAML and can take a view model as its
 * data context.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// SettingPage_SNMP.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_SNMP : Page
    {
        public SettingPage_SNMP()
        {
            this.InitializeComponent();
        }
        public SettingPage_SNMP(object vm)
        {
            this.InitializeComponent();
            this.DataContext = vm;
        }
    }
}
