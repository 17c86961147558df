/*
 * Shows a row of seven weekday toggle buttons for one schedule tab, fills them from the camera's
 * stored values and turns them back into request parameters. Display rebuilds a per-tab table that
 * ties each weekday to a request id, its button and a language code, then reads the camera value
 * for each day into the buttons and into ValueByCameraDic. EqualsCheckMulti, GetOtherCgiParam and
 * ProcessByScheFunc all read that table for the current ViewTabId, so Display must have run first.
 * The Sunday button alone stands for this element's own value through GetDispValue and
 * GetStringToCameraValue, while the other days are sent through GetOtherCgiParam.
 */
#nullable disable
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// WeekControlElement.xaml の相互作用ロジック
    /// </summary>
    public partial class WeekControlElement : ElementBase
    {
        /// <summary>
        /// Bound schedule model that receives a copy of the weekday states after each display;
        /// while it is null, the display step does nothing.
        /// </summary>
        public static readonly DependencyProperty WeekScheduleModelProperty =
            DependencyProperty.Register("WeekScheduleModel", typeof(ScheduleModel), typeof(WeekControlElement));

        /// <summary>
        /// Day count; GetOtherCgiParam uses WeekDays - 1 as its exclusive upper bound so that
        /// Sunday is left out of the extra parameters.
        /// </summary>
        private const int WeekDays = 7;

        /// <summary>
        /// Keyed by tab, then by weekday; each tuple holds the request id, the button showing that
        /// day and the language code for its caption. It only ever holds the one tab current when
        /// it was built.
        /// </summary>
        private Dictionary<TabItemT, Dictionary<WeekDayT, Tuple<CgiReqT, ToggleButton, int>>> m_WeekControlCgiReqDic;

        /// <summary>
        /// Weekday states as read from the camera at the last display, kept separate from the
        /// buttons so that EqualsCheckMulti can tell whether the user changed anything.
        /// </summary>
        public Dictionary<WeekDayT, bool?> ValueByCameraDic { get; set; }

        public ScheduleModel WeekScheduleModel
        {
            get { return (ScheduleModel)GetValue(WeekScheduleModelProperty); }
            set { SetValue(WeekScheduleModelProperty, value); }
        }

        public WeekControlElement()
        {
            InitializeComponent();

            // Created here so the display step can clear it without a null check.
            ValueByCameraDic = new Dictionary<WeekDayT, bool?>();

            TipMsg = null;
        }

        /// <summary>
        /// Rebuilds the table from scratch on every call, so a change of ViewTabId takes effect at
        /// the next Display. Tabs 1 to 5 differ only in their request ids (SCHE1_* to SCHE5_*);
        /// buttons and language codes are the same for each. Any other tab gets an empty inner map,
        /// and a null ViewTabId leaves the outer map empty.
        /// </summary>
        private void MakeWeekControlCgiReqDic()
        {
            m_WeekControlCgiReqDic = new Dictionary<TabItemT, Dictionary<WeekDayT, Tuple<CgiReqT, ToggleButton, int>>>();
            if (ViewTabId != null)
            {
                TabItemT tab = (TabItemT)ViewTabId.Value;
                Dictionary<WeekDayT, Tuple<CgiReqT, ToggleButton, int>> weekDayDic;
                switch (tab)
                {
                    case TabItemT.TabIndex1:
                        weekDayDic = new Dictionary<WeekDayT, Tuple<CgiReqT, ToggleButton, int>>() {
                            {WeekDayT.Mon,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE1_MON, btnMon, 63921)},
                            {WeekDayT.Tue,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE1_TUE, btnTue, 63923)},
                            {WeekDayT.Wed,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE1_WED, btnWed, 63925)},
                            {WeekDayT.Thu,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE1_THU, btnThu, 63927)},
                            {WeekDayT.Fri,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE1_FRI, btnFri, 63929)},
                            {WeekDayT.Sat,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE1_SAT, btnSat, 63931)},
                            {WeekDayT.Sun,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE1_SUN, btnSun, 63933)},
                        };
                        break;
                    case TabItemT.TabIndex2:
                        weekDayDic = new Dictionary<WeekDayT, Tuple<CgiReqT, ToggleButton, int>>() {
                            {WeekDayT.Mon,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE2_MON, btnMon, 63921)},
                            {WeekDayT.Tue,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE2_TUE, btnTue, 63923)},
                            {WeekDayT.Wed,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE2_WED, btnWed, 63925)},
                            {WeekDayT.Thu,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE2_THU, btnThu, 63927)},
                            {WeekDayT.Fri,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE2_FRI, btnFri, 63929)},
                            {WeekDayT.Sat,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE2_SAT, btnSat, 63931)},
                            {WeekDayT.Sun,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE2_SUN, btnSun, 63933)},
                        };
                        break;
                    case TabItemT.TabIndex3:
                        weekDayDic = new Dictionary<WeekDayT, Tuple<CgiReqT, ToggleButton, int>>() {
                            {WeekDayT.Mon,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE3_MON, btnMon, 63921)},
                            {WeekDayT.Tue,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE3_TUE, btnTue, 63923)},
                            {WeekDayT.Wed,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE3_WED, btnWed, 63925)},
                            {WeekDayT.Thu,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE3_THU, btnThu, 63927)},
                            {WeekDayT.Fri,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE3_FRI, btnFri, 63929)},
                            {WeekDayT.Sat,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE3_SAT, btnSat, 63931)},
                            {WeekDayT.Sun,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE3_SUN, btnSun, 63933)},
                        };
                        break;
                    case TabItemT.TabIndex4:
                        weekDayDic = new Dictionary<WeekDayT, Tuple<CgiReqT, ToggleButton, int>>() {
                            {WeekDayT.Mon,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE4_MON, btnMon, 63921)},
                            {WeekDayT.Tue,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE4_TUE, btnTue, 63923)},
                            {WeekDayT.Wed,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE4_WED, btnWed, 63925)},
                            {WeekDayT.Thu,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE4_THU, btnThu, 63927)},
                            {WeekDayT.Fri,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE4_FRI, btnFri, 63929)},
                            {WeekDayT.Sat,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE4_SAT, btnSat, 63931)},
                            {WeekDayT.Sun,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE4_SUN, btnSun, 63933)},
                        };
                        break;
                    case TabItemT.TabIndex5:
                        weekDayDic = new Dictionary<WeekDayT, Tuple<CgiReqT, ToggleButton, int>>() {
                            {WeekDayT.Mon,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE5_MON, btnMon, 63921)},
                            {WeekDayT.Tue,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE5_TUE, btnTue, 63923)},
                            {WeekDayT.Wed,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE5_WED, btnWed, 63925)},
                            {WeekDayT.Thu,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE5_THU, btnThu, 63927)},
                            {WeekDayT.Fri,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE5_FRI, btnFri, 63929)},
                            {WeekDayT.Sat,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE5_SAT, btnSat, 63931)},
                            {WeekDayT.Sun,  new Tuple<CgiReqT, ToggleButton, int>(CgiReqT.SCHE5_SUN, btnSun, 63933)},
                        };
                        break;
                    default:
                        weekDayDic = new Dictionary<WeekDayT, Tuple<CgiReqT, ToggleButton, int>>();
                        break;
                }
                // The table is stored under the tab id so later lookups can check with ContainsKey
                // before they index.
                m_WeekControlCgiReqDic.Add(tab, weekDayDic);
            }
        }

        /// <summary>
        /// The three flags are not used; the week buttons are refreshed whenever the element's
        /// request id is anything other than NO_USE. Errors are logged and not rethrown.
        /// </summary>
        public override void Display(bool isLanguage, bool isChecked, bool isContent)
        {
            try
            {
                if (CgiReq != CgiReqT.NO_USE)
                {
                    MakeWeekControlCgiReqDic();
                    WeekControlDisplayProcess();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Reads the camera value for each weekday by MacAddress and that day's request id, then
        /// sets the button caption, its checked state and the matching ValueByCameraDic entry.
        /// </summary>
        private void WeekControlDisplayProcess()
        {
            try
            {
                if (WeekScheduleModel == null)
                    return;

                // Cleared first so that no states from an earlier tab or camera are left behind.
                ValueByCameraDic.Clear();
                if (m_WeekControlCgiReqDic.ContainsKey((TabItemT)ViewTabId.Value))
                {
                    // Walks the enum by its integer values from Mon to Sun, so it depends on those
                    // days being contiguous in WeekDayT.
                    for (int i = (int)WeekDayT.Mon; i <= (int)WeekDayT.Sun; i++)
                    {
                        WeekDayT day = (WeekDayT)i;
                        var targetWeekDayInfo = m_WeekControlCgiReqDic[(TabItemT)ViewTabId.Value][day];
                        CgiReqT cgiReq = targetWeekDayInfo.Item1;
                        ToggleButton weekControlButton = targetWeekDayInfo.Item2;
                        int langCode = targetWeekDayInfo.Item3;
                        // Only the exact string "1" counts as checked; any other stored value
                        // gives false, so these entries are never null even though the type allows
                        // it.
                        bool? scheduleWeekDay = CameraInfo.Instance.GetCameraDataByIndex(MacAddress, cgiReq).Equals(1.ToString());

                        weekControlButton.SetValue(ContentProperty, CommonFunc.GetLanguageStr(langCode));
                        weekControlButton.SetValue(ToggleButton.IsCheckedProperty, scheduleWeekDay);

                        ValueByCameraDic[day] = scheduleWeekDay;
                    }
                }

                // The Sunday state becomes this element's own camera value, matching GetDispValue
                // and GetStringToCameraValue, which also read only the Sunday button.
                ValueByCamera = ValueByCameraDic[WeekDayT.Sun];
                // The model gets a new dictionary, so later clears of ValueByCameraDic do not
                // change the model's copy.
                WeekScheduleModel.WeekDaysCheck = new Dictionary<WeekDayT, bool?>(ValueByCameraDic);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        public override object GetDispValue()
        {
            // Null counts as unchecked, so an indeterminate button reports false.
            return btnSun.IsChecked == true;
        }

        /// <summary>
        /// Returns true only when every weekday button still matches the value read from the
        /// camera, and stops at the first mismatch. It also returns true when the table has no
        /// entry for the current tab, since nothing is compared.
        /// </summary>
        public override bool EqualsCheckMulti()
        {
            bool result = true;

            if (m_WeekControlCgiReqDic.ContainsKey((TabItemT)ViewTabId.Value))
            {
                for (int i = (int)WeekDayT.Mon; i <= (int)WeekDayT.Sun; i++)
                {
                    WeekDayT day = (WeekDayT)i;
                    bool? localValue = m_WeekControlCgiReqDic[(TabItemT)ViewTabId.Value][day].Item2.IsChecked;
                    bool? camereValue = ValueByCameraDic[day];
                    // Comparison is on bool?, so a null button state matches only a null camera
                    // value, which the display step never stores.
                    result = (localValue == camereValue);
                    if (!result)
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Gives "1" only when the Sunday button is checked; unchecked or null gives "0".
        /// </summary>
        public override string GetStringToCameraValue(bool isReset)
        {
            if (btnSun.IsChecked != true)
            {
                return 0.ToString();
            }
            else
            {
                return 1.ToString();
            }
        }

        /// <summary>
        /// Builds the parameter models for the weekdays other than Sunday. Each day's value is set
        /// from its button ("1" or "0") unless IsGotoPage is set and no button changed; in that
        /// case the models are added without a new value. Errors are logged and the list built so
        /// far is returned.
        /// </summary>
        public override List<CgiParam.CgiParamModel> GetOtherCgiParam()
        {
            List<CgiParam.CgiParamModel> cgiParamModeList = null;
            try
            {
                cgiParamModeList = new List<CgiParam.CgiParamModel>();
                if (m_WeekControlCgiReqDic.ContainsKey((TabItemT)ViewTabId.Value))
                {
                    bool equalsResult = EqualsCheckMulti();

                    // The bound is WeekDays - 1 = 6. With Mon at 0 the loop visits 0 to 5, which
                    // is Mon to Sat, and Sunday travels as this element's own value.
                    for (int i = (int)WeekDayT.Mon; i < WeekDays - 1; i++)
                    {
                        WeekDayT weekDay = (WeekDayT)i;
                        var targetWeekDayInfo = m_WeekControlCgiReqDic[(TabItemT)ViewTabId.Value][weekDay];
                        CgiParam.CgiParamModel cgiParamModel = CgiParam.CgiParamMgr.GetCgiParamModelByIndex(targetWeekDayInfo.Item1);
                        if (!IsGotoPage || !equalsResult)
                            cgiParamModel.SetValue = targetWeekDayInfo.Item2.IsChecked == true ? 1.ToString() : 0.ToString();
                        cgiParamModeList.Add(cgiParamModel);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

            return cgiParamModeList;
        }

        /// <summary>
        /// Disables the element for the none and all_alarm functions and enables it for any other.
        /// A disabled element has all seven buttons unchecked and is collapsed; an enabled one is
        /// made visible.
        /// </summary>
        public override void ProcessByScheFunc(ScheFuncT scheFunc)
        {
            if (scheFunc == ScheFuncT.none || scheFunc == ScheFuncT.all_alarm)
            {
                IsEnabled = false;
            }
            else
            {
                IsEnabled = true;
            }

            if (IsEnabled)
            {
                Visibility = Visibility.Visible;
            }
            else
            {
                // The null check covers a call made before Display has built the table.
                if (m_WeekControlCgiReqDic != null)
                {
                    if (m_WeekControlCgiReqDic.ContainsKey((TabItemT)ViewTabId.Value))
                    {
                        for (int i = (int)WeekDayT.Mon; i <= (int)WeekDayT.Sun; i++)
                        {
                            WeekDayT weekDay = (WeekDayT)i;
                            // Only the buttons are cleared and ValueByCameraDic keeps the camera
                            // states, so EqualsCheckMulti then reports a change if the camera had
                            // any day checked.
                            m_WeekControlCgiReqDic[(TabItemT)ViewTabId.Value][weekDay].Item2.IsChecked = false;
                        }
                    }
                }
                Visibility = Visibility.Collapsed;
            }
        }
    }
}
