using System;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Model
{
    /// <summary>
    /// One schedule entry: the checked week days and the time span (or all day).
    /// </summary>
    public class ScheduleModel
    {
        public Dictionary<WeekDayT, bool?> WeekDaysCheck { get; set; } = new Dictionary<WeekDayT, bool?>();

        public DateTime? StartTime { get; set; }

        public DateTime? EndTime { get; set; }

        public bool IsAllDay { get; set; }

        /// <summary>
        /// Selected schedule function (key: ScheFuncT value) of the Schedule page's function combo
        /// </summary>
        public KeyValuePair<int, string>? FuncSelectItem { get; set; }
    }
}
