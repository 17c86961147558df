/*
 * Turns a [Serializable] object graph into a byte array with BinaryFormatter and back again. The
 * bytes made by SerializeToBinary are the input DeserializeFromBinary expects, and it casts the
 * result to the caller's type.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// Binary serialization of [Serializable] start-up data for child processes.
    /// </summary>
    public static class SerializeHelper
    {
        public static byte[] SerializeToBinary(object obj)
        {
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, obj);
                return stream.ToArray();
            }
        }

        public static T DeserializeFromBinary<T>(byte[] data)
        {
            using (var stream = new MemoryStream(data))
            {
                // The cast throws InvalidCastException when the root of the stored graph is not a
                // T.
                return (T)new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
