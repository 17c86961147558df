/*
 * Code-behind for the SMTP settings page, which loads its XAML layout and, through the second
 * constructor, binds it to a view model.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// SettingPage_SMTP.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_SMTP : Page
    {
        public SettingPage_SMTP()
        {
            this.InitializeComponent();
        }

        public SettingPage_SMTP(object vm)
        {
            this.InitializeComponent();
            this.DataContext = vm;
        }

    }
}
