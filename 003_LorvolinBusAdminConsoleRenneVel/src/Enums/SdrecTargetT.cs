namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// SD recording targets the combo logic checks; no Sdrec_target option carries them.
    /// </summary>
    public enum SdrecTargetT
    {
        host = 100,
        cam_isomu1 = 101,
        av = 102
    }
}
