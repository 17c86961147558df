/*
 * Code-behind for a WPF page that loads its XAML and accepts an optional object to bind against.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using System;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView
{
    /// <summary>
    /// SettingPage_AI_VMDArea.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_AI_VMDArea : Page
    {
        public SettingPage_AI_VMDArea()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Calls the parameterless constructor first, then sets the given object as the data
        /// context.
        /// </summary>
        public SettingPage_AI_VMDArea(Object vm)
            : this()
        {
            this.DataContext = vm;
        }
    }
}
