using System.Collections.Generic;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Threading;
using Lorvolin.Bus.AdminConsole.AcWpfControl;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    /// <summary>
    /// What the settings processes of one camera share in the memory-mapped file
    /// "&lt;mac&gt;garsaVikAdvancedSettingsMemory" (guarded by the mutex "Global" + that name): whether
    /// the camera is in a special image mode (panorama or quad) and the process id of each channel's
    /// window. The layout is: special-mode flag, entry count, then channel and process id per entry.
    /// </summary>
    public class CameraMemoryData
    {
        public const string MemoryNameSuffix = "garsaVikAdvancedSettingsMemory";
        public const string CloseMemoryNameSuffix = "garsaVikAdvancedSettingsMemoryClose";

        /// <summary>Size of each shared memory.</summary>
        public const long MemorySize = 4096;

        public bool IsSpecialImageMode { get; set; }

        public Dictionary<CameraChannelNoT, int> ChannelIdDic { get; } = new Dictionary<CameraChannelNoT, int>();

        /// <summary>
        /// Reads the data from the start of the memory. A memory never written (count 0) gives an
        /// empty table.
        /// </summary>
        public void ReadData(MemoryMappedFile mmf)
        {
            ChannelIdDic.Clear();
            using (var stream = mmf.CreateViewStream())
            using (var reader = new BinaryReader(stream))
            {
                IsSpecialImageMode = reader.ReadBoolean();
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    var channel = (CameraChannelNoT)reader.ReadInt32();
                    ChannelIdDic[channel] = reader.ReadInt32();
                }
            }
        }

        public void SaveData(MemoryMappedFile mmf)
        {
            using (var stream = mmf.CreateViewStream())
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write(IsSpecialImageMode);
                writer.Write(ChannelIdDic.Count);
                foreach (KeyValuePair<CameraChannelNoT, int> pair in ChannelIdDic)
                {
                    writer.Write((int)pair.Key);
                    writer.Write(pair.Value);
                }
            }
        }

        /// <summary>
        /// At start: creates (or opens) the camera's shared memory and its close flag, and records
        /// this process as the window of the given channel. The close flag is "0" while the window
        /// may ask before closing. The caller keeps both memories open for its lifetime.
        /// </summary>
        public static MemoryMappedFile[] CreateSharedMemory(string mac, CameraChannelNoT channel, int processId)
        {
            string name = mac + MemoryNameSuffix;
            MemoryMappedFile memory = MemoryMappedFile.CreateOrOpen(name, MemorySize, MemoryMappedFileAccess.ReadWrite);
            MemoryMappedFile close = MemoryMappedFile.CreateOrOpen(mac + CloseMemoryNameSuffix, MemorySize, MemoryMappedFileAccess.ReadWrite);

            using (var mutex = new Mutex(false, "Global" + name))
            {
                mutex.WaitOne();
                try
                {
                    var data = new CameraMemoryData();
                    data.ReadData(memory);
                    data.ChannelIdDic[channel] = processId;
                    data.SaveData(memory);
                }
                finally
                {
                    mutex.ReleaseMutex();
                }
            }

            using (var stream = close.CreateViewStream())
            {
                new BinaryWriter(stream).Write("0");
            }
            return new[] { memory, close };
        }
    }
}
