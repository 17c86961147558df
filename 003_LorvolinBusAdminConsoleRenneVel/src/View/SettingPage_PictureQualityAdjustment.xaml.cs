/*
 * Code-behind for a WPF page. The view-model constructor gives the page to the picture-quality
 * view model nested inside the passed object, then uses the whole passed object as the data
 * context.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// SettingPage_PictureQualityAdjustment.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_PictureQualityAdjustment : Page
    {
        public SettingPage_PictureQualityAdjustment()
        {
            InitializeComponent();
        }

        public SettingPage_PictureQualityAdjustment(object vm)
        {
            InitializeComponent();
            ((EnlargeThumbnailViewModel)vm).PictureQualityAdjustmentPageViewModel.View = this;

            // Bindings resolve against the outer EnlargeThumbnailViewModel, not the nested page
            // model. A vm of any other type fails the cast on the line above.
            this.DataContext = vm;
        }
    }
}
