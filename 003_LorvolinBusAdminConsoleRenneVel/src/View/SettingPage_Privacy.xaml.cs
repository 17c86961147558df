using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// Interaction logic for SettingPage_Privacy.xaml
    /// </summary>
    public partial class SettingPage_Privacy : Page
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SettingPage_Privacy()
        {
            // The privacy zone bindings show nothing until some code outside this page sets a
            // DataContext.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="vm">SettingPage_PrivacyViewModel's reference</param>
        public SettingPage_Privacy(object vm)
        {
            // The XAML is loaded before the DataContext is assigned, so the controls it declares
            // exist to bind to it.
            InitializeComponent();
            // The type is not checked, and a null or mismatched object just leaves the privacy
            // bindings unresolved.
            this.DataContext = vm;
        }
    }
}
