using System.IO;
using System.Windows;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;
using GarsaVik.AiOnsiteOfflineTools.View;
using GarsaVik.AiOnsiteOfflineTools.ViewModel;

namespace GarsaVik.AiOnsiteOfflineTools
{
    /// <summary>
    /// The program's start: the start parameters ("Name=Value", read by
    /// CommonUtils.GetParameterData) are the command line, or without one the lines of
    /// Data\Parameter.txt. Then StartWindow is shown; its Loaded runs StartWindowModel.Loaded,
    /// which opens the window the StartType parameter names.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// The start settings file beside the program.
        /// </summary>
        public const string PARAMETER_FILE = @"Data\Parameter.txt";

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            GlobalVariable.StartParameter = e.Args.Length > 0 ? e.Args : File.ReadAllLines(Path.Combine(CommonUtils.GetCurrentDirectory(), PARAMETER_FILE));
            StartWindowModel viewModel = new StartWindowModel();
            StartWindow view = new StartWindow { DataContext = viewModel };
            view.Loaded += (s, args) => viewModel.Loaded(args);
            view.Show();
        }
    }
}
