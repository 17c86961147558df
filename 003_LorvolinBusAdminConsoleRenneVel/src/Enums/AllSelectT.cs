namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// The "all" entry of the schedule delete list (key 1 = DeleteScheduleT.ALL_SCHEDULE).
    /// </summary>
    public enum AllSelectT
    {
        AllSelect = (int)DeleteScheduleT.ALL_SCHEDULE
    }
}
