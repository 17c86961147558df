namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Summer time keys (STimeT: "1" = on).
    /// </summary>
    public enum SummerTimeT
    {
        Summer_time_on = (int)STimeT.STime_1
    }
}
