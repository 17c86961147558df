namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Text id of the date page message: summer time start and end are the same.
    /// </summary>
    public enum DateMessageT
    {
        Date_Start_End_Same = Common.LanConsts.DateTimeNTP_SummertimeError
    }
}
