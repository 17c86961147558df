using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// SettingPage_ZoomOrFocus.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_ZoomOrFocus : Page
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingPage_ZoomOrFocus()
        {
            // With no DataContext, the zoom and focus controls show nothing until one is set from
            // outside.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="vm">ViewModel's reference</param>
        public SettingPage_ZoomOrFocus(object vm)
        {
            // Load the XAML first so the controls it creates are in place to bind once the
            // DataContext is set.
            InitializeComponent();
            // The view model is stored without a type check, and null leaves every binding empty.
            this.DataContext = vm;
        }
    }
}
