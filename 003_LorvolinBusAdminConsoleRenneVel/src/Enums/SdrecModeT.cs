namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// SD recording modes the combo logic leaves out; no Sdrec_mode option carries them.
    /// </summary>
    public enum SdrecModeT
    {
        Jpeg = 100,
        Streaming = 101
    }
}
