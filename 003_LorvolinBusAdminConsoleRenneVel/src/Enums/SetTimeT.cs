namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Set_time value that applies the PC time.
    /// </summary>
    public enum SetTimeT
    {
        SetTime_PC = 1
    }
}
