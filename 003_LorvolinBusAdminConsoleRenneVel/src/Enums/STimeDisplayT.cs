namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Time display keys (TimeDispT).
    /// </summary>
    public enum STimeDisplayT
    {
        strTimeDisplay_12hour = (int)TimeDispT.TimeDisp_12,
        strTimeDisplay_24hour = (int)TimeDispT.TimeDisp_24
    }
}
