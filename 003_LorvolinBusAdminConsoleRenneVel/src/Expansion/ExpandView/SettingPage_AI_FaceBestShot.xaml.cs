/*
 * Code-behind for a WPF page that builds its XAML content and can take any object as the binding
 * data context.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using System;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView
{
    /// <summary>
    /// SettingPage_AI_FaceBestShot.xaml 的互动逻辑
    /// </summary>
    public partial class SettingPage_AI_FaceBestShot : Page
    {
        public SettingPage_AI_FaceBestShot()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the XAML tree already exists when the data
        /// context is assigned.
        /// </summary>
        public SettingPage_AI_FaceBestShot(Object vm)
            : this()
        {
            this.DataContext = vm;
        }
    }
}
