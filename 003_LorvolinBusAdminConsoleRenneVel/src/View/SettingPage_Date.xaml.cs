using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// SettingPage_Date.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_Date : Page
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingPage_Date()
        {
            // The date and time bindings stay empty until some caller supplies a DataContext.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="vm">ViewModel's reference</param>
        public SettingPage_Date(object vm)
        {
            // The XAML is built first so its controls exist to take their bindings from the
            // DataContext.
            InitializeComponent();
            // No type check is made, so a wrong object only causes bindings to fail without any
            // exception.
            this.DataContext = vm;
        }
    }
}
