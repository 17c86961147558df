using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using GarsaVik.AiOnsiteCommonLib;
using GarsaVik.AiOnsiteOfflineTools.Entity;
using GarsaVik.AiOnsiteOfflineTools.ViewModel;

namespace GarsaVik.AiOnsiteOfflineTools.View
{
    /// <summary>
    /// AiOnsiteFrameSetting.xaml 的交互逻辑
    /// </summary>
    public partial class AiOnsiteFrameSettingWindow : MahApps.Metro.Controls.MetroWindow
    {
        public AiOnsiteFrameSettingWindow()
        {
            InitializeComponent();
        }

        public AiOnsiteFrameSettingWindow(AiOnsiteFrameSettingWindowModel model)
        {
            InitializeComponent();
            this.DataContext = model;
        }

        private void MetroWindow_Closed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Swaps which column takes the remaining space: the content column shrinks to its content
        /// and the hint column fills the rest, or the reverse.
        /// </summary>
        private void ExpendCloseRaidoButton_Click(object sender, RoutedEventArgs e)
        {
            // GridLength.ToString gives "*" only for exactly 1*, so any other width, such as 2* or
            // Auto, takes the else branch and restores the default layout.
            if (mainGrid.ColumnDefinitions[0].Width.ToString() == "*")
            {
                mainGrid.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Auto);
                mainGrid.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Star);
            }
            else
            {
                mainGrid.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Star);
                mainGrid.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Auto);
            }
        }
    }
}
