/*
 * Code-behind for the lens distortion settings page: construction loads the XAML, and the second
 * constructor also sets the data context.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// SettingPage_LensDistortion.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_LensDistortion : Page
    {
        public SettingPage_LensDistortion()
        {
            this.InitializeComponent();
        }
        public SettingPage_LensDistortion(object vm)
        {
            this.InitializeComponent();
            this.DataContext = vm;
        }
    }
}
