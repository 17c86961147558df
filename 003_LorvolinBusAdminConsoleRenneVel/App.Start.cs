using System.Diagnostics;
using System.IO.MemoryMappedFiles;
using System.Windows;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.View;
using Lorvolin.Bus.AdminConsole.RenneVel.Xml;

namespace Lorvolin.Bus.AdminConsole.RenneVel
{
    /// <summary>
    /// The start once the arguments are read: the camera goes into CameraInfoModelMgr (which also
    /// reads its installed extension apps), this process is recorded in the camera's shared memory,
    /// and the main window (EnlargeThumbnail) is shown; it reads the camera's settings when loaded.
    /// </summary>
    public partial class App
    {
        /// <summary>The camera's shared memories, held open while the program runs.</summary>
        private MemoryMappedFile[] m_SharedMemory;

        partial void Start(GarsaVikConfigurationToolStartUpClass info)
        {
            CameraInfoModelMgr.Instance.SetCameraModelInfo(info, new GarsaVikSettingData());
            m_SharedMemory = CameraMemoryData.CreateSharedMemory(info.MacAddress, (CameraChannelNoT)info.CameraChannelNo, Process.GetCurrentProcess().Id);

            var window = new EnlargeThumbnail();
            MainWindow = window;
            window.Show();
        }
    }
}
