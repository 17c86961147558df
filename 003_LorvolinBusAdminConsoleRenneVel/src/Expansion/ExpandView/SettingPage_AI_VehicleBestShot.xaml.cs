/*
 * Page code-behind with no behaviour beyond construction. The second constructor additionally
 * makes the supplied object the DataContext that the XAML bindings read from.
 */
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView
{
    /// <summary>
    /// SettingPage_AI_VehicleBestShot.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_AI_VehicleBestShot : Page
    {
        /// <summary>
        /// SettingPage_AI_VehicleBestShot
        /// </summary>
        public SettingPage_AI_VehicleBestShot()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SettingPage_AI_VehicleBestShot
        /// </summary>
        /// <param name="vm">vm</param>
        public SettingPage_AI_VehicleBestShot(object vm)
        {
            InitializeComponent();

            // Because vm is typed object, the view model type is checked by nothing here;
            // mismatched bindings show up only at runtime.
            this.DataContext = vm;
        }
    }
}
