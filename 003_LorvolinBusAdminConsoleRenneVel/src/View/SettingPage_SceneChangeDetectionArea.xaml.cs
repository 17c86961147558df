/*
 * Code-behind for the scene change detection area settings page, which loads the XAML layout and,
 * when given one, uses the view model as data context.
 */
using System.Windows;
using System.Windows.Controls;
using ViewModel = Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// SettingPage_SceneChangeDetectionArea.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_SceneChangeDetectionArea : Page
    {
        public SettingPage_SceneChangeDetectionArea()
        {
            this.InitializeComponent();
        }
        public SettingPage_SceneChangeDetectionArea(object vm)
        {
            this.InitializeComponent();
            this.DataContext = vm;
        }
    }
}
