/*
 * Code-behind for a heatmap settings page. The parameterless constructor leaves DataContext unset,
 * while the other constructor binds the page to the given view model.
 */
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView
{
    /// <summary>
    /// Interaction logic for SettingPage_AI_Heatmap.xaml
    /// </summary>
    public partial class SettingPage_AI_Heatmap
    {
        public SettingPage_AI_Heatmap()
        {
            InitializeComponent();
        }

        public SettingPage_AI_Heatmap(object vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
