using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;

namespace Lorvolin.Bus.AdminConsole.RenneVel.ViewModel
{
    /// <summary>
    /// One bar of a schedule day row: the schedule function (tab) and its time period as parts of the day
    /// </summary>
    public class ScheduleGraphItem
    {
        public TabItemT Tab { get; set; }

        /// <summary>Start of the period, as a part of the day (0 to 1)</summary>
        public double StartRatio { get; set; }

        /// <summary>Length of the period, as a part of the day</summary>
        public double WidthRatio { get; set; }

        /// <summary>"HH:mm-HH:mm" (all day: "00:00-24:00")</summary>
        public string Time { get; set; }

        /// <summary>Height of the bar: the day height shared by the day's items</summary>
        public double Height { get; set; }
    }

    /// <summary>
    /// One week day row of the Schedule page's graph (SchedulePageViewModel.ScheduleList)
    /// </summary>
    public class ScheduleGraphDayModel : INotifyPropertyChanged
    {
        private const int INT_DAY_HEIGHT = 44;
        private const int MINUTES_OF_DAY = 24 * 60;

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged([CallerMemberName] string info = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }

        private double dayWidth;
        public double DayWidth
        {
            get { return dayWidth; }
            set
            {
                dayWidth = value;
                OnPropertyChanged();
            }
        }

        private int dayHeight = INT_DAY_HEIGHT;
        public int DayHeight
        {
            get { return dayHeight; }
            set
            {
                dayHeight = value;
                OnPropertyChanged();
            }
        }

        public WeekDayT WeekDay { get; private set; }

        public ObservableCollection<ScheduleGraphItem> Items { get; } = new ObservableCollection<ScheduleGraphItem>();

        public ScheduleGraphDayModel(double width)
        {
            DayWidth = width;
        }

        /// <summary>
        /// Number of schedule functions drawn on the week day: set (not ScheFunc_0) and checked for the day
        /// </summary>
        public int GetDayItemsNum(Dictionary<TabItemT, ScheduleModel> schedulesDict, WeekDayT weekDay)
        {
            int num = 0;
            foreach (var pair in schedulesDict)
            {
                ScheduleModel model = pair.Value;
                if (model == null || model.FuncSelectItem == null || model.FuncSelectItem.Value.Key == Convert.ToInt32(ScheFuncT.ScheFunc_0))
                {
                    continue;
                }
                // The fifth function set to all_alarm is drawn on every day.
                if (pair.Key == TabItemT.TabIndex5 && model.FuncSelectItem.Value.Key == Convert.ToInt32(ScheFuncT.all_alarm))
                {
                    num++;
                    continue;
                }
                if (IsDayChecked(model, weekDay))
                {
                    num++;
                }
            }
            return num;
        }

        /// <summary>
        /// Adds the bar of one schedule function to the day when the function is checked for it
        /// </summary>
        /// <param name="itemNum">number of bars of the day (GetDayItemsNum)</param>
        public void MakeGraphModel(int itemNum, ScheduleModel scheduleModel, WeekDayT weekDay, TabItemT tab, string mac)
        {
            WeekDay = weekDay;
            if (scheduleModel == null || itemNum <= 0 || !IsDayChecked(scheduleModel, weekDay))
            {
                return;
            }

            int start = 0;
            int end = MINUTES_OF_DAY;
            if (!scheduleModel.IsAllDay)
            {
                if (scheduleModel.StartTime == null || scheduleModel.EndTime == null)
                {
                    return;
                }
                start = scheduleModel.StartTime.Value.Hour * 60 + scheduleModel.StartTime.Value.Minute;
                end = scheduleModel.EndTime.Value.Hour * 60 + scheduleModel.EndTime.Value.Minute;
                // A period that ends at or before its start runs to the end of the day (08:00-00:00, 08:00-08:00).
                if (end <= start)
                {
                    end = MINUTES_OF_DAY;
                }
            }

            Items.Add(new ScheduleGraphItem()
            {
                Tab = tab,
                StartRatio = (double)start / MINUTES_OF_DAY,
                WidthRatio = (double)(end - start) / MINUTES_OF_DAY,
                Time = string.Format("{0:00}:{1:00}-{2:00}:{3:00}", start / 60, start % 60, end / 60, end % 60),
                Height = (double)DayHeight / itemNum,
            });
        }

        private static bool IsDayChecked(ScheduleModel model, WeekDayT weekDay)
        {
            return model.WeekDaysCheck != null && model.WeekDaysCheck.TryGetValue(weekDay, out bool? check) && check == true;
        }
    }
}
