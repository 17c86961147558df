namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Positions in a schedule's CGI array: function, 24H, start hour/minute, end hour/minute, then Mon..Sun.
    /// </summary>
    public enum SchedulePosT
    {
        ScheFunc = 0,
        Sche24H = 1,
        ScheStartH = 2,
        ScheStartM = 3,
        ScheEndH = 4,
        ScheEndM = 5,
        Mon = 6,
        Tue = 7,
        Wed = 8,
        Thu = 9,
        Fri = 10,
        Sat = 11,
        Sun = 12
    }
}
