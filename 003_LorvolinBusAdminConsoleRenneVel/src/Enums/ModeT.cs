namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Mode choice the SD recording combo logic leaves out without luminance DE; no Mode option carries it.
    /// </summary>
    public enum ModeT
    {
        Image = 100
    }
}
