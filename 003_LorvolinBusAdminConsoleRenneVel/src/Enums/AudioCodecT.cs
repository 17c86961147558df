namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Audio codec, as AudioEncT.
    /// </summary>
    public enum AudioCodecT
    {
        g726 = (int)AudioEncT.g726
    }
}
