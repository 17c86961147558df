using System.Windows;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;

namespace Lorvolin.Bus.AdminConsole.RenneVel
{
    /// <summary>
    /// The program's start: the command line gives the camera (StartUpArguments.Usage); a missing
    /// or wrong argument is reported and the program ends. Otherwise App.Start.cs registers the
    /// camera, creates the shared memory and shows the main window.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            string error;
            GarsaVikConfigurationToolStartUpClass info = StartUpArguments.Parse(e.Args, out error);
            if (info == null)
            {
                MessageBox.Show(error, "Lorvolin.Bus.AdminConsole.RenneVel", MessageBoxButton.OK, MessageBoxImage.Error);
                Shutdown(2);
                return;
            }
            Start(info);
        }

        /// <summary>Registers the camera and shows the main window (App.Start.cs).</summary>
        partial void Start(GarsaVikConfigurationToolStartUpClass info);
    }
}
