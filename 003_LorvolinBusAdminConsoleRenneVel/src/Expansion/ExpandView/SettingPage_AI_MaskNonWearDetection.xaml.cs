/*
 * Code-behind for a WPF settings page that builds its XAML content and can also receive any object
 * to serve as its binding data context.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using System;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView
{
    /// <summary>
    /// SettingPage_AI_MaskNonWearDetection.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_AI_MaskNonWearDetection : Page
    {
        #region Construct

        public SettingPage_AI_MaskNonWearDetection()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs InitializeComponent first through the chained constructor, so the bindings attach
        /// to the passed object once it becomes the context.
        /// </summary>
        public SettingPage_AI_MaskNonWearDetection(Object vm)
            : this()
        {
            this.DataContext = vm;
        }
        #endregion
    }
}
