using System.ComponentModel;
using GarsaVik.AiOnsiteOfflineTools.ViewModel;

namespace GarsaVik.AiOnsiteOfflineTools.View
{
    /// <summary>
    /// The learning tool's main window (StartType EXE_Setup): the image list and the jobs.
    /// </summary>
    public partial class AiOnsiteLearnExeWindow : MahApps.Metro.Controls.MetroWindow
    {
        public AiOnsiteLearnExeWindow(AiOnsiteLearnExeWindowModel model)
        {
            InitializeComponent();
            DataContext = model;
            Closing += (sender, e) => model.ClosingProcess(e);
        }
    }
}
