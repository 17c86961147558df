using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{

    /// <summary>
    /// SettingPage_StreamJPEG.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_StreamJPEG : Page
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingPage_StreamJPEG()
        {
            // Only the XAML is loaded here, so the page shows with no data and its bindings stay
            // empty until a DataContext is set from outside.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="vm">ViewModel's reference</param>
        public SettingPage_StreamJPEG(object vm)
        {
            // InitializeComponent must run first, because the XAML parts it creates are what bind
            // to the DataContext assigned next.
            InitializeComponent();
            // Any object is accepted, and a null one leaves every binding on the page unresolved.
            this.DataContext = vm;
        }
    }
}
