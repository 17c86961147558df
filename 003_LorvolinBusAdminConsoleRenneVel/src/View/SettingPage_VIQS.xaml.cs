using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// Interaction logic for SettingPage_VIQS.xaml
    /// </summary>
    public partial class SettingPage_VIQS : Page
    {
 
        /// <summary>
        /// Constructor
        /// </summary>
        public SettingPage_VIQS()
        {
            // This leaves the DataContext unset, so the image-quality zone bindings stay empty
            // until the caller assigns one.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="vm">SettingPage_VIQSViewModel's reference</param>
        public SettingPage_VIQS(object vm)
        {
            // The page has to be built before the DataContext is set, because the XAML creates the
            // controls that bind to it.
            InitializeComponent();
            // Because the type is object, a mismatched view model never fails here and only leaves
            // the bindings empty.
            this.DataContext = vm;
        }
    }
}
