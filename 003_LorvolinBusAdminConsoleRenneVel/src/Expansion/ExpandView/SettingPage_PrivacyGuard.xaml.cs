/*
 * Code-behind for a WPF settings page that builds its XAML content and optionally takes any object
 * as the data context for its bindings.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView
{
    /// <summary>
    /// SettingPage_PrivacyGuard.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_PrivacyGuard : Page
    {
        #region Construct

        public SettingPage_PrivacyGuard()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds the controls through the chained constructor before the supplied object becomes
        /// the data context.
        /// </summary>
        public SettingPage_PrivacyGuard(Object vm)
            : this()
        {
            this.DataContext = vm;
        }
        #endregion
    }
}
