using System.Diagnostics;
using System.IO.MemoryMappedFiles;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The start records this process in the camera's shared memory, where the main window's
    /// channel handling (EnlargeThumbnailViewModel.CameraStatus) and its close check read it.
    /// </summary>
    public class CameraMemoryDataTests
    {
        [Fact]
        public void TheStartRecordsItsProcessForTheChannel()
        {
            string mac = "00-80-45-0F-0F-01";
            int pid = Process.GetCurrentProcess().Id;
            MemoryMappedFile[] memories = CameraMemoryData.CreateSharedMemory(mac, CameraChannelNoT.Ch1, pid);
            try
            {
                var data = new CameraMemoryData();
                using (MemoryMappedFile opened = MemoryMappedFile.OpenExisting(mac + "garsaVikAdvancedSettingsMemory"))
                {
                    data.ReadData(opened);
                }
                Assert.False(data.IsSpecialImageMode);
                Assert.Equal(pid, data.ChannelIdDic[CameraChannelNoT.Channel1]);

                // "0": the window asks before it closes (EnlargeThumbnailViewModel.WindowsClosed).
                Assert.Equal("0", CommonFunc.ReadMemoryData(CommonFunc.GetMemoryMappedFile(mac + "garsaVikAdvancedSettingsMemoryClose")));
            }
            finally
            {
                foreach (MemoryMappedFile memory in memories)
                {
                    memory.Dispose();
                }
            }
        }
    }
}
