namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Device type handed to the camera view control.
    /// </summary>
    public enum DeviceTypeT
    {
        T_SERIAL_NEBULA = 1
    }
}
