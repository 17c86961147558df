/*
 * Code-behind for the learning MetroWindow; the model constructor binds an
 * AiOnsiteLearningWindowModel as DataContext, while the parameterless one sets none itself.
 */
using System.Windows;
using System.Windows.Controls;
using GarsaVik.AiOnsiteOfflineTools.Utils;
using GarsaVik.AiOnsiteOfflineTools.ViewModel;

namespace GarsaVik.AiOnsiteOfflineTools.View
{
    public partial class AiOnsiteLearningWindow : MahApps.Metro.Controls.MetroWindow
    {
        public AiOnsiteLearningWindow()
        {
            InitializeComponent();
        }

        public AiOnsiteLearningWindow(AiOnsiteLearningWindowModel model)
        {
            InitializeComponent();
            DataContext = model;
        }
    }
}
