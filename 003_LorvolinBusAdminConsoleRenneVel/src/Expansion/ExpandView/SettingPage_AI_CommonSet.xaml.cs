/*
 * Code-behind for a settings page. The parameterless constructor leaves DataContext to XAML or
 * inheritance, while the other constructor sets it to the given view model.
 */
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView
{
    /// <summary>
    /// Interaction logic for SettingPage_AI_CommonSet.xaml
    /// </summary>
    public partial class SettingPage_AI_CommonSet
    {
        public SettingPage_AI_CommonSet()
        {
            InitializeComponent();
        }

        public SettingPage_AI_CommonSet(object vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
