/*
 * Code-behind for a 360-degree occupancy detection settings page. The parameterless constructor
 * leaves DataContext unset, while the other constructor binds it to the given view model.
 */
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView
{
    /// <summary>
    /// Interaction logic for SettingPage_AI_Occupancy_Detection360Degree.xaml
    /// </summary>
    public partial class SettingPage_AI_Occupancy_Detection360Degree
    {
        public SettingPage_AI_Occupancy_Detection360Degree()
        {
            InitializeComponent();
        }

        public SettingPage_AI_Occupancy_Detection360Degree(object vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
