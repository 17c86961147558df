/*
 * Code-behind of the audio correction settings page: one constructor only loads the XAML, the
 * other also makes the given object the DataContext for its bindings.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// SettingPage_AudioCorrection.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_AudioCorrection : Page
    {
        public SettingPage_AudioCorrection()
        {
            this.InitializeComponent();
        }

        public SettingPage_AudioCorrection(object vm)
        {
            this.InitializeComponent();
            this.DataContext = vm;
        }
    }
}
