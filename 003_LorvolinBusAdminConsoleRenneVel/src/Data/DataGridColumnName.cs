/*
 * Column keys for a data grid, held as static strings; None is the empty string and every other
 * entry equals its own field name.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    public struct DataGridColumnName
    {
        public static string None = string.Empty;
        public static string UserName = "UserName";
        public static string AccessLevel = "AccessLevel";
        public static string IpAddress = "IpAddress";
        public static string CameraControl = "CameraControl";
        public static string LiveImageDisplay = "LiveImageDisplay";
        public static string UnregisteredUser = "UnregisteredUser";
    }
}
