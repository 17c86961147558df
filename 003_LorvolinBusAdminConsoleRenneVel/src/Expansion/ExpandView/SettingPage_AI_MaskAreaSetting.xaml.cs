/*
 * Code-behind for a mask-area settings page. The parameterless constructor leaves DataContext
 * unset, while the other constructor binds the page to the given view model.
 */
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView
{
    /// <summary>
    /// Interaction logic for SettingPage_AI_MaskAreaSetting.xaml
    /// </summary>
    public partial class SettingPage_AI_MaskAreaSetting
    {
        public SettingPage_AI_MaskAreaSetting()
        {
            InitializeComponent();
        }

        public SettingPage_AI_MaskAreaSetting(object vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
