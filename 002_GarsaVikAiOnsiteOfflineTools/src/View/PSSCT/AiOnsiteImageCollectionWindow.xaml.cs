/*
 * Code-behind for the image-collection MetroWindow, which takes any BaseViewModel as DataContext.
 * A radio button toggles the fourth grid column between Auto and star width. The Closing event is
 * passed to the view model's ClosingProcess with its CancelEventArgs, where setting Cancel keeps
 * the window open.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineTools.ViewModel;
using GarsaVik.AiOnsiteOfflineTools.ViewModel.PSSCT;

namespace GarsaVik.AiOnsiteOfflineTools.View.PSSCT
{
    /// <summary>
    /// AiOnsiteImageCollectionWindow.xaml 的交互逻辑
    /// </summary>
    public partial class AiOnsiteImageCollectionWindow : MahApps.Metro.Controls.MetroWindow
    {
        public AiOnsiteImageCollectionWindow()
        {
            InitializeComponent();
        }

        public AiOnsiteImageCollectionWindow(BaseViewModel baseViewModel)
        {
            InitializeComponent();
            this.DataContext = baseViewModel;
        }

        private void ExpendCloseRaidoButton_Click(object sender, RoutedEventArgs e)
        {
            // Only a star of weight 1 formats as "*"; any other width, including "2*", is treated
            // as collapsed and set back to star.
            if (mainGrid.ColumnDefinitions[3].Width.ToString() == "*")
            {
                mainGrid.ColumnDefinitions[3].Width = new GridLength(1, GridUnitType.Auto);
            }
            else
            {
                mainGrid.ColumnDefinitions[3].Width = new GridLength(1, GridUnitType.Star);
            }
        }

        private void MetroWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            (DataContext as BaseViewModel)?.ClosingProcess(e);
        }
    }
}
