using System.Windows.Controls;


namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// SettingPage_UserAuthentication.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_UserAuthentication : Page
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingPage_UserAuthentication()
        {
            // The page gets no DataContext here, so the user access bindings show nothing until
            // one is set later from outside.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="vm">ViewModel's reference</param>
        public SettingPage_UserAuthentication(object vm)
        {
            // The XAML has to be built before the DataContext is set, so the controls it creates
            // are there to take their bindings.
            InitializeComponent();
            // The type is not checked, so an object without the bound properties only leads to
            // failed bindings and never throws.
            this.DataContext = vm;
        }
    }
}
