using System.Windows;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineTools.View;
using GarsaVik.AiOnsiteOfflineTools.ViewModel;

namespace GarsaVik.AiOnsiteOfflineTools
{
    /// <summary>
    /// The program's start: shows StartWindow, whose Loaded runs StartWindowModel.Loaded. That
    /// reads Data\Parameter.json and opens the window its StartType names.
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            GlobalVariable.StartParameter = e.Args;
            StartWindowModel viewModel = new StartWindowModel();
            StartWindow view = new StartWindow { DataContext = viewModel };
            view.Loaded += (s, args) => viewModel.Loaded(args);
            view.Show();
        }
    }
}
