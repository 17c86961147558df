/*
 * Builds the display data for one schedule slot in a day graph, as a bar split into three
 * star-sized grid columns (before, during and after the slot) with a time label, a table colour, a
 * name and a mode label. The constructor calls ToDefault, which creates a blank hidden
 * ScheduleGraphModel. On the first construction it also fills a static mode-to-text table and the
 * Off and On strings, which every instance then shares. MakeGraphModel fills in the object that
 * ToDefault created, so ToDefault must run before it. Exceptions there are logged and swallowed.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandViewModel
{
    public class ActionScheduleGraphDayModel : INotifyPropertyChanged
    {

        #region INotifyPropertyChanged实现

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged([CallerMemberName] string info = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }
        #endregion

        #region 属性

        private int modeHeight;

        public int ModeHeight
        {
            get
            {
                return modeHeight;
            }
            set
            {
                modeHeight = value;
                OnPropertyChanged();
            }
        }

        private double dayWidth;

        public double DayWidth
        {
            get
            {
                return dayWidth;
            }
            set
            {
                dayWidth = value;
                OnPropertyChanged();
            }
        }

        private int dayHeight;

        public int DayHeight
        {
            get
            {
                return dayHeight;
            }
            set
            {
                dayHeight = value;
                OnPropertyChanged();
            }
        }

        public ActionScheduleGraphInfo ScheduleGraphModel
        {
            get;
            set;
        }

        #endregion

        private readonly Dictionary<TabItemT, int> ScheduleLanguageIdDic = new Dictionary<TabItemT, int>()
        {
            { TabItemT.TabIndex1 , 63900 },
            { TabItemT.TabIndex2 , 63900 }
        };

        /// <summary>
        /// Default day-row and mode-row heights, applied by ToDefault.
        /// </summary>
        private const int INT_DAY_HEIGHT = 44;
        private const int INT_MODE_HEIGHT = 20;

        public ActionScheduleGraphDayModel(double width)
        {
            ToDefault(width);
            // The static table is null only before the first instance is built, so language
            // lookups run once and later instances reuse the result.
            if (FuncModeLanguageDic == null)
            {
                FuncModeLanguageDic = new Dictionary<string, string>();
                string strLangStr = string.Empty;
                var dic = CommonResource.GetEnumAttributeByType(typeof(ExtTimeScheModeT));
                foreach (var item in dic)
                {
                    strLangStr = CommonFunc.GetLanguageStr(item.Value.LanId);
                    // Dictionary.Add throws if two enum entries carry the same Value string, so
                    // each mode value must be unique.
                    FuncModeLanguageDic.Add(item.Value.Value, strLangStr);
                    // The enum entry with key 0 is the off mode, and its text becomes the shared
                    // Off label.
                    if (item.Key == 0)
                    {
                        STR_Off = strLangStr;
                    }
                }

                STR_On = CommonFunc.GetLanguageStr(60504);
            }
        }

        public void ToDefault(double width)
        {
            DayWidth = width;
            DayHeight = INT_DAY_HEIGHT;
            ModeHeight = INT_MODE_HEIGHT;

            // A fresh info object replaces the old one, giving a hidden bar with empty name, type
            // and time until MakeGraphModel fills it.
            ScheduleGraphModel = new ActionScheduleGraphInfo();
            ScheduleGraphModel.Name = string.Empty;
            ScheduleGraphModel.Type = string.Empty;
            ScheduleGraphModel.Time = string.Empty;
            ScheduleGraphModel.Visibility = Visibility.Hidden;
        }

        public void MakeGraphModel(ActionScheduleInfo scheduleModel, ActionScheduleDataNoT current, DrawColorT color, FunctionIDT funcId)
        {
            try
            {
                // Mode strings are compared with "0", which means off.
                string OFF = 0.ToString();
                var scheduleGraphModel = ScheduleGraphModel;
                double? column1 = null;
                double? column2 = null;
                double? column3 = null;
                int endHour = 0;
                int endMin = 0;

                // When the slot is not off and either starts and ends at the same time or ends at
                // 00:00, the end is treated as 24:00. For example, 08:00 to 00:00 becomes 480 to
                // 1440 minutes, so the bar runs to the end of the day.
                if (
                   (!scheduleModel.Mode.Equals(OFF))
                   &&
                   (
                       (scheduleModel.StartHour == scheduleModel.EndHour && scheduleModel.StartMinute == scheduleModel.EndMinute)
                       ||
                       (scheduleModel.EndHour == 0
                       && scheduleModel.EndMinute == 0)
                   )
                )
                {
                    endHour = 24;
                }
                else
                {
                    endHour = scheduleModel.EndHour;
                    endMin = scheduleModel.EndMinute;
                }

                // Both ticks count minutes since midnight, so they range from 0 to 1440.
                int startTick = scheduleModel.StartHour * 60 + scheduleModel.StartMinute;//以分钟为单位
                int endTick = endHour * 60 + endMin;

                scheduleGraphModel.Visibility = (!scheduleModel.Mode.Equals(OFF)) ? Visibility.Visible : Visibility.Collapsed;
                string sLabelMode;
                if (scheduleGraphModel.Visibility == Visibility.Visible)
                {
                    // The columns are fractions of a 1440-minute day. For 06:00 to 18:00 this
                    // gives column1 0.25, column2 0.5 and column3 0.25.
                    double tickPerMinute = 24 * 60;
                    column1 = startTick / tickPerMinute;
                    column2 = (endTick - startTick) / tickPerMinute;

                    // An end of 23:59 would leave a one-minute gap of 1/1440 at the right, so the
                    // trailing column is forced to zero.
                    if (scheduleModel.EndHour == 23 && scheduleModel.EndMinute == 59)
                    {
                        column3 = 0;
                    }
                    else
                    {
                        column3 = 1 - (endTick / tickPerMinute);
                    }
                    DateTime sDate = DateTime.Parse(scheduleModel.StartHour.ToString() + ":" + scheduleModel.StartMinute.ToString());
                    // The label uses the original end hour and minute, so a slot stretched to
                    // 24:00 still reads as ending at 00:00.
                    DateTime eDate = DateTime.Parse(scheduleModel.EndHour.ToString() + ":" + scheduleModel.EndMinute.ToString());
                    scheduleGraphModel.Time = (sDate.ToString("HH:mm") + "-") + eDate.ToString("HH:mm");
                }
                // A collapsed (off) slot leaves all three columns null, so each becomes a
                // zero-star width.
                scheduleGraphModel.Column1Width = new GridLength(column1 ?? 0d, GridUnitType.Star);
                scheduleGraphModel.Column2Width = new GridLength(column2 ?? 0d, GridUnitType.Star);
                scheduleGraphModel.Column3Width = new GridLength(column3 ?? 0d, GridUnitType.Star);
                // Only white selects the white fill and white-table name text. Any other colour
                // gets the blue fill and blue-table name text. The name ends with the slot number.
                if (color == DrawColorT.Color_White)
                {
                    scheduleGraphModel.Color = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#ffffff"));
                    scheduleGraphModel.Name = CommonFunc.GetLanguageStr(81212) + " No." + ((int)current).ToString();
                }
                else
                {
                    scheduleGraphModel.Color = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#0070c0"));
                    scheduleGraphModel.Name = CommonFunc.GetLanguageStr(81213) + " No." + ((int)current).ToString();
                }
                // A function id of 0 or the 360-degree app shows the mode-specific text, and an
                // unknown mode falls back to Off. Other apps only distinguish Off and On.
                if (funcId == 0 || funcId == FunctionIDT.AI360DegreeApp)
                {
                    if (FuncModeLanguageDic.ContainsKey(scheduleModel.Mode))
                    {
                        sLabelMode = FuncModeLanguageDic[scheduleModel.Mode];
                    }
                    else
                    {
                        sLabelMode = STR_Off;
                    }
                }
                else
                {
                    sLabelMode = scheduleModel.Mode.Equals(OFF) ? STR_Off : STR_On;
                }
                scheduleGraphModel.Label = sLabelMode;
                scheduleGraphModel.Type = CommonFunc.GetLanguageStr(81216) + ":" + sLabelMode;
            }
            catch (Exception ex)
            {
                // Fields assigned before the exception keep their new values, and the rest keep
                // their old ones.
                LogHelper.WriteLog(ex, String.Empty);
            }
        }

        /// <summary>
        /// 应用Id命令对应表
        /// </summary>
        private static Dictionary<FunctionIDT, List<ExtTimeScheModeT>> FuncModeDic = new Dictionary<FunctionIDT, List<ExtTimeScheModeT>>()
        {
            { FunctionIDT.AiVmdApp ,  new List<ExtTimeScheModeT>(){ExtTimeScheModeT.ExtTimeScheMode_0, ExtTimeScheModeT.ExtTimeScheMode_1, ExtTimeScheModeT.ExtTimeScheMode_2 }  },
            { FunctionIDT.AI360DegreeApp , new List<ExtTimeScheModeT>(){ExtTimeScheModeT.ExtTimeScheMode_0, ExtTimeScheModeT.ExtTimeScheMode_1, ExtTimeScheModeT.ExtTimeScheMode_2, ExtTimeScheModeT.ExtTimeScheMode_3 }  },
        };

        /// <summary>
        /// Null until the first constructor runs. It is filled from the mode enum's attributes.
        /// </summary>
        private static Dictionary<string, string> FuncModeLanguageDic = null;
        /// <summary>
        /// Shared by all instances and set in the constructor. They are null if MakeGraphModel
        /// somehow runs before any instance is built.
        /// </summary>
        static string STR_Off;
        static string STR_On;
    }
}
