namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// 曜日を表す列挙型。
    /// </summary>
    public enum WeekDayT
    {
        /// <summary>月曜日</summary>
        Mon,
        /// <summary>火曜日</summary>
        Tue,
        /// <summary>水曜日</summary>
        Wed,
        /// <summary>木曜日</summary>
        Thu,
        /// <summary>金曜日</summary>
        Fri,
        /// <summary>土曜日</summary>
        Sat,
        /// <summary>日曜日</summary>
        Sun
    }
}
