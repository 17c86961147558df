namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Resolution choice the combo logic leaves out; no Resolution option carries it.
    /// </summary>
    public enum ResolutionT
    {
        Resolution_320 = 100
    }
}
