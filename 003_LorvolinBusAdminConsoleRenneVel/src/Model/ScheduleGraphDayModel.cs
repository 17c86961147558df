using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Model
{
    /// <summary>
    /// One weekday row of the schedule page's graph (SchedulePageViewModel.ScheduleList): one bar
    /// for each schedule function that is active on that day, drawn over the 1440 minutes of the
    /// day like ActionScheduleGraphDayModel does for the AI action schedule.
    /// </summary>
    public class ScheduleGraphDayModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged([CallerMemberName] string info = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }

        private const int INT_DAY_HEIGHT = 44;

        /// <summary>
        /// Bar colours of functions 1 to 5.
        /// </summary>
        private static readonly string[] TabColors = { "#0070c0", "#00b050", "#ffc000", "#ff0000", "#7030a0" };

        private double dayWidth;
        public double DayWidth
        {
            get { return dayWidth; }
            set { dayWidth = value; OnPropertyChanged(); }
        }

        private int dayHeight;
        public int DayHeight
        {
            get { return dayHeight; }
            set { dayHeight = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Height of one bar: the day height shared by the bars of the day.
        /// </summary>
        private int modeHeight;
        public int ModeHeight
        {
            get { return modeHeight; }
            set { modeHeight = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// The bars of the day, in function order.
        /// </summary>
        public ObservableCollection<ActionScheduleGraphInfo> ScheduleGraphModels { get; } = new ObservableCollection<ActionScheduleGraphInfo>();

        public ScheduleGraphDayModel(double width)
        {
            DayWidth = width;
            DayHeight = INT_DAY_HEIGHT;
            ModeHeight = INT_DAY_HEIGHT;
        }

        /// <summary>
        /// Number of functions drawn on the day: those not set to ScheFunc_0 whose week day is
        /// checked or that run all day. Function 5 set to all_alarm is drawn on every day.
        /// </summary>
        public int GetDayItemsNum(Dictionary<TabItemT, ScheduleModel> schedulesDict, WeekDayT weekDay)
        {
            int num = 0;
            foreach (KeyValuePair<TabItemT, ScheduleModel> item in schedulesDict)
            {
                ScheduleModel schedule = item.Value;
                if (schedule == null || !schedule.FuncSelectItem.HasValue
                    || schedule.FuncSelectItem.Value.Key == Convert.ToInt32(ScheFuncT.ScheFunc_0))
                {
                    continue;
                }
                if ((item.Key == TabItemT.TabIndex5 && schedule.FuncSelectItem.Value.Key == Convert.ToInt32(ScheFuncT.all_alarm))
                    || IsDayOn(schedule, weekDay))
                {
                    num++;
                }
            }
            return num;
        }

        /// <summary>
        /// Adds the bar of one function to the day when the function runs that day. An end time
        /// of 00:00, or an end equal to the start, is drawn to the end of the day; all day is
        /// 00:00-24:00.
        /// </summary>
        public void MakeGraphModel(int itemNum, ScheduleModel scheFunc, WeekDayT weekDay, TabItemT tab, string macAddress)
        {
            if (!IsDayOn(scheFunc, weekDay))
            {
                return;
            }
            if (itemNum > 0)
            {
                ModeHeight = DayHeight / itemNum;
            }

            int startTick = 0;
            int endTick = 24 * 60;
            if (!scheFunc.IsAllDay && scheFunc.StartTime.HasValue && scheFunc.EndTime.HasValue)
            {
                startTick = scheFunc.StartTime.Value.Hour * 60 + scheFunc.StartTime.Value.Minute;
                endTick = scheFunc.EndTime.Value.Hour * 60 + scheFunc.EndTime.Value.Minute;
                if (endTick == 0 || endTick == startTick)
                {
                    endTick = 24 * 60;
                }
            }
            double tickPerDay = 24 * 60;

            ActionScheduleGraphInfo graph = new ActionScheduleGraphInfo();
            graph.Column1Width = new GridLength(startTick / tickPerDay, GridUnitType.Star);
            graph.Column2Width = new GridLength((endTick - startTick) / tickPerDay, GridUnitType.Star);
            graph.Column3Width = new GridLength(1 - (endTick / tickPerDay), GridUnitType.Star);
            graph.Visibility = Visibility.Visible;
            graph.Name = "No." + ((int)tab + 1).ToString();
            graph.Label = scheFunc.FuncSelectItem.HasValue ? scheFunc.FuncSelectItem.Value.Value : string.Empty;
            graph.Type = graph.Label;
            graph.Time = scheFunc.IsAllDay ? "00:00-24:00"
                : new DateTime(1, 1, 1).AddMinutes(startTick).ToString("HH:mm") + "-" + (endTick == 24 * 60 ? "24:00" : new DateTime(1, 1, 1).AddMinutes(endTick).ToString("HH:mm"));
            int colorIndex = Math.Max(0, Math.Min(TabColors.Length - 1, (int)tab));
            graph.Color = new SolidColorBrush((Color)ColorConverter.ConvertFromString(TabColors[colorIndex]));
            ScheduleGraphModels.Add(graph);
        }

        private static bool IsDayOn(ScheduleModel schedule, WeekDayT weekDay)
        {
            bool? check;
            return schedule.WeekDaysCheck != null && schedule.WeekDaysCheck.TryGetValue(weekDay, out check) && check == true;
        }
    }
}
