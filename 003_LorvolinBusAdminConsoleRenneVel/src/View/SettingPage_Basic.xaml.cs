using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// SettingPage_Basic.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_Basic : Page
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingPage_Basic()
        {
            // Without a DataContext, the basic options show nothing until a caller provides one.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="vm">ViewModel's reference</param>
        public SettingPage_Basic(object vm)
        {
            // The controls in the XAML must exist before the DataContext is set, so this call runs
            // first.
            InitializeComponent();
            // The object is stored as it is given, and null leaves the bindings unresolved.
            this.DataContext = vm;
        }
    }
}
