/*
 * Code-behind for a WPF settings page that loads its XAML content and optionally sets any passed
 * object as the data context for its bindings.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using System;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView
{
    /// <summary>
    /// SettingPage_AI_Occupancy_Detection.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_AI_Occupancy_Detection : Page
    {
        #region Construct

        public SettingPage_AI_Occupancy_Detection()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The chained constructor builds the controls before the data context is set, so the
        /// bindings resolve against the supplied object.
        /// </summary>
        public SettingPage_AI_Occupancy_Detection(Object vm)
            : this()
        {
            this.DataContext = vm;
        }
        #endregion
    }
}
