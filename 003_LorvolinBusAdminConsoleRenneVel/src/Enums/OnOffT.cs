namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Time on/off display keys (EnableT).
    /// </summary>
    public enum OnOffT
    {
        OnOffMulti_on = (int)EnableT.On
    }
}
