using System.Windows;

namespace GarsaVik.AiOnsiteOfflineTools
{
    /// <summary>
    /// The program's start.
    /// </summary>
    public partial class App : Application
    {
    }
}
