using System.Windows;

namespace Lorvolin.Bus.AdminConsole.RenneVel
{
    /// <summary>
    /// The program's start.
    /// </summary>
    public partial class App : Application
    {
    }
}
