using System.Collections.Generic;
using System.Windows;
using GarsaVik.AiOnsiteOfflineTools.ViewModel;

namespace GarsaVik.AiOnsiteOfflineTools.View
{
    /// <summary>
    /// Shows the detections on one image with the threshold sliders; the button draws the
    /// detections into copies of SaveFiles in a chosen folder.
    /// </summary>
    public partial class AiOnsiteDetResConfirmWindow : MahApps.Metro.Controls.MetroWindow
    {
        /// <summary>
        /// The images the save button processes.
        /// </summary>
        public List<string> SaveFiles { get; set; }

        public AiOnsiteDetResConfirmWindow(AiOnsiteDetResConfirmWindowModel model)
        {
            InitializeComponent();
            DataContext = model;
        }

        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                (DataContext as AiOnsiteDetResConfirmWindowModel).SaveProcess(SaveFiles, dialog.SelectedPath);
            }
        }
    }
}
