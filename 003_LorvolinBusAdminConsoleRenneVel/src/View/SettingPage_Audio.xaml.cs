using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// Interaction logic for SettingPage_Audio.xaml
    /// </summary>
    public partial class SettingPage_Audio : Page
    {
 
        /// <summary>
        /// Constructor
        /// </summary>
        public SettingPage_Audio()
        {
            // The page starts with no DataContext, so its audio settings show nothing until a view
            // model is set later.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="vm">SettingPage_AudioViewModel's reference</param>
        public SettingPage_Audio(object vm)
        {
            // The XAML has to exist before the DataContext is set, because the XAML makes the
            // controls that bind to it.
            InitializeComponent();
            // As the type is object, the wrong view model only shows up as bindings that fail,
            // with no exception at construction.
            this.DataContext = vm;
        }
    }
}
