/*
 * Code-behind for a WPF page that loads its XAML and uses any passed object unchanged as
 * DataContext.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// SettingPage_SdMemoryCard.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_SdMemoryCard : Page
    {
        /// <summary>
        /// The parameterless form leaves DataContext unset.
        /// </summary>
        public SettingPage_SdMemoryCard()
        {
            InitializeComponent();
        }

        public SettingPage_SdMemoryCard(object vm)
        {
            InitializeComponent();

            this.DataContext = vm;
        }
    }
}
