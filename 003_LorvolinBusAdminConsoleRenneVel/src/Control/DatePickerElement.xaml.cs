/*
 * Edits one date-and-time value for a camera setting with a calendar picker and a separate time
 * picker, and turns it into the comma-separated text sent back to the camera. Display reads the
 * camera value through DatePickerDisplayProcess into ValueByCamera, SelectDate and SelectTime,
 * whose change callbacks push the values into the child pickers. Picker events write the user's
 * choices back into the same properties. A toggle picks refresh mode, where the PC's current time
 * is used and the pickers are hidden, or manual mode; GetStringToCameraValue and GetDispValue read
 * that toggle together with SelectDate and SelectTime. Text in the pickers' inner text boxes is
 * rewritten at SystemIdle dispatcher priority, and those boxes are looked up only after Loaded has
 * run.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Globalization;
using System.Windows.Threading;
using System.Collections.Generic;
using System.Windows.Input;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// DateTime格式 例：2017/4/24 12:09:48
    /// </summary>
    public partial class DatePickerElement : ElementBase
    {
        /// <summary>
        /// Minimum number of comma-separated fields (year, month, day, hour, minute, second) the
        /// camera value must have before it is parsed; with fewer, the current PC time is used
        /// instead.
        /// </summary>
        private const int TIMEDATE_LENGTH = 6;
        /// <summary>
        /// Sent in place of a date when manual mode is on but EqualsCheck(false) reports no change.
        /// </summary>
        private const string TimeNotChangeFlag = "0";
        private const string STR_DATE_AM = "am";
        private const string STR_DATE_PM = "pm";
        private const int INT_HOUR_12 = 12;
        /// <summary>
        /// Set in the Loaded handler; the DisDateBox and DisTimeBox getters don't search the picker
        /// templates until it is true.
        /// </summary>
        private bool isLoaded = false;
        /// <summary>
        /// Toggle title texts for the checked (refresh) and unchecked (manual) states; they stay
        /// empty until DatePickerDisplayProcess loads them from language resources.
        /// </summary>
        private string m_CheckedText = string.Empty;
        private string m_UnCheckedText = string.Empty;

        /// <summary>
        /// Cached inner text boxes of the date and time pickers, found lazily; each stays null
        /// until a lookup succeeds.
        /// </summary>
        private TextBox disDateBox, disTimeBox;

        public DatePickerElement()
        {
            InitializeComponent();

            // Hands the error and tip parts to the base class, then starts with the error grid
            // collapsed and its message set to resource ERROR_3001.
            this.ErrGrid = errMsgGrid;
            this.ErrText = txtError;
            this.TipMsg = tipMsg;
            this.errMsgGrid.SetValue(UIElement.VisibilityProperty, Visibility.Collapsed);
            this.txtError.SetValue(TextBlock.TextProperty, CommonFunc.GetLanguageStr(Constant.ResourceErrorStrID.ERROR_3001));
        }
        /// <summary>
        /// 控件Loaded时调用。获取文本框TextBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DatePickerElement_Loaded(object sender, RoutedEventArgs e)
        {
            txtToolTip.FontFamily = this.FontFamily;
            // From here on the text-box getters are allowed to search the picker templates.
            this.isLoaded = true;
        }
        #region TipText
        /// <summary>
        /// 绑定注释文字（注释状况的UserControl使用）
        /// </summary>
        public string TipText
        {
            get { return (string)GetValue(TipTextProperty); }
            set { SetValue(TipTextProperty, value); }
        }

        public static readonly DependencyProperty TipTextProperty =
              DependencyProperty.Register("TipText", typeof(string), typeof(DatePickerElement)
              , new PropertyMetadata(string.Empty, SetTipText));

        /// <summary>
        /// 查询数据设值
        /// 注释ID
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void SetTipText(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DatePickerElement aa = (DatePickerElement)d;
            // Mirrors the new tip text into the tooltip text block.
            aa.txtToolTip.Text = aa.TipText;
        }
        #endregion

        #region LocalLanguage
        /// <summary>
        /// 绑定语言识别（IETF语言标签）
        /// </summary>
        public XmlLanguage LocalLanguage
        {
            get { return (XmlLanguage)GetValue(LocalLanguageProperty); }
            set { SetValue(LocalLanguageProperty, value); }
        }

        /// <summary>
        /// Defaults to en-US when not bound.
        /// </summary>
        public static readonly DependencyProperty LocalLanguageProperty =
              DependencyProperty.Register("LocalLanguage", typeof(XmlLanguage), typeof(DatePickerElement),
              new PropertyMetadata(XmlLanguage.GetLanguage("en-US")));
        #endregion

        #region toggleBtn_Click
        /// <summary>
        /// toggleBtnClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toggleBtn_Click(object sender, RoutedEventArgs e)
        {
            // Checked means refresh mode, where the camera gets the PC's current time, so both
            // pickers are hidden. Unchecked means manual mode with both pickers shown. A null
            // IsChecked falls to the manual branch.
            if (toggleBtn.IsChecked == true)
            {
                toggleButtonTitle.Text = m_CheckedText;
                dateControl.Visibility = Visibility.Collapsed;
                this.timeControl.Visibility = Visibility.Collapsed;
            }
            else
            {
                toggleButtonTitle.Text = m_UnCheckedText;
                dateControl.Visibility = Visibility.Visible;
                this.timeControl.Visibility = Visibility.Visible;
            }
        }
        #endregion

        #region SelectDate
        /// <summary>
        /// 绑定当前选择的时间
        /// </summary>
        public DateTime? SelectDate
        {
            get { return (DateTime?)GetValue(SelectDateProperty); }
            set { SetValue(SelectDateProperty, value); }
        }

        /// <summary>
        /// Null by default; a null date makes GetStringToCameraValue send the PC time and
        /// GetDispValue return it.
        /// </summary>
        public static readonly DependencyProperty SelectDateProperty =
              DependencyProperty.Register("SelectDate", typeof(DateTime?), typeof(DatePickerElement)
              , new PropertyMetadata(null, SetSelectDate));

        /// <summary>
        /// 触发日历选择更改
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void SetSelectDate(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

            DatePickerElement aa = (DatePickerElement)d;
            // Only the content path of Display runs here: the new date is pushed into the calendar
            // picker and the text is reformatted. When the picker reports the same date back
            // through SelectedDateChanged, WPF raises no new change, so the round trip ends.
            aa.Display(false, false, true);
        }
        /// <summary>
        /// 日历选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateControl_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            DatePicker dp = (DatePicker)sender;
            // Copies the picker's choice into SelectDate, then rewrites the box text in
            // DateFormat.
            this.SelectDate = dp.SelectedDate;
            FormatAndSetDateText(this.SelectDate);
        }

        private void dateControl_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Reapplies the formatted text on mouse down and on focus loss, so the box shows
            // SelectDate in DateFormat.
            FormatAndSetDateText(this.SelectDate);
        }

        private void dateControl_LostFocus(object sender, RoutedEventArgs e)
        {
            FormatAndSetDateText(this.SelectDate);
        }

        #endregion

        #region SelectTime
        /// <summary>
        /// 绑定当前选择的时间
        /// </summary>
        public DateTime? SelectTime
        {
            get { return (DateTime?)GetValue(SelectTimeProperty); }
            set { SetValue(SelectTimeProperty, value); }
        }

        public static readonly DependencyProperty SelectTimeProperty =
              DependencyProperty.Register("SelectTime", typeof(DateTime?), typeof(DatePickerElement)
              , new PropertyMetadata(null, SetSelectTime));

        /// <summary>
        /// 触发时间选择
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void SetSelectTime(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DatePickerElement aa = (DatePickerElement)d;
            // Pushes the bound time into the time picker; its SelectedTimeChanged writes the same
            // value back, which raises no further change.
            aa.timeControl.SelectedTime = aa.SelectTime;
        }
        /// <summary>
        /// 时间选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timeControl_SelectedTimeChanged(object sender, RoutedPropertyChangedEventArgs<DateTime?> e)
        {
            MaterialDesignThemes.Wpf.TimePicker dp = (MaterialDesignThemes.Wpf.TimePicker)sender;
            this.SelectTime = dp.SelectedTime;
        }

        private void timeControl_LostFocus(object sender, RoutedEventArgs e)
        {
            // Replaces the time box text with SelectTime in H:mm:ss form, falling back to
            // ValueByCamera.
            FormatAndSetTimeText(this.SelectTime);
        }
        #endregion

        #region Is24Hour
        /// <summary>
        /// 绑定24小时制AM/PM
        /// </summary>
        public bool Is24Hour
        {
            // True only when the pair holds the Hours24 key; setting false stores null rather than
            // a pair.
            get { return Is24HourPair.HasValue && Is24HourPair.Value.Key == (int)Constant.Is24Hours.Hours24; }
            set { Is24HourPair = value ? new KeyValuePair<int, string>((int)Constant.Is24Hours.Hours24, string.Empty) : (KeyValuePair<int, string>?)null; }
        }

        /// <summary>
        /// Any pair whose key is not Hours24 counts as 12-hour mode, as does null.
        /// </summary>
        public KeyValuePair<int, string>? Is24HourPair
        {
            get { return (KeyValuePair<int, string>?)GetValue(Is24HourProperty); }
            set { SetValue(Is24HourProperty, value); }
        }

        public static readonly DependencyProperty Is24HourProperty =
              DependencyProperty.Register("Is24HourPair", typeof(KeyValuePair<int, string>?), typeof(DatePickerElement)
              , new PropertyMetadata(null, SetIs24Hour));

        /// <summary>
        /// 设值24小时制AM/PM
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void SetIs24Hour(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DatePickerElement aa = (DatePickerElement)d;
            // Keeps the time picker's 24-hour mode in step with Is24HourPair, using the same test
            // as the Is24Hour getter.
            aa.timeControl.Is24Hours = aa.Is24HourPair.HasValue && aa.Is24HourPair.Value.Key == (int)Constant.Is24Hours.Hours24 ? true : false;
        }

        #endregion

        #region ErrMsgGridVisibility
        /// <summary>
        /// 绑定错误显示ErrGrid
        /// </summary>
        public Visibility ErrMsgGridVisibility
        {
            get { return (Visibility)GetValue(ErrMsgGridVisibilityProperty); }
            set { SetValue(ErrMsgGridVisibilityProperty, value); }
        }

        public static readonly DependencyProperty ErrMsgGridVisibilityProperty =
              DependencyProperty.Register("ErrMsgGridVisibility", typeof(Visibility), typeof(DatePickerElement)
              , new PropertyMetadata(Visibility.Collapsed));

        #endregion

        #region IsSetToCamera

        public bool IsSetToCamera
        {
            get { return (bool)GetValue(IsSetToCameraProperty); }
            set { SetValue(IsSetToCameraProperty, value); }
        }

        public static readonly DependencyProperty IsSetToCameraProperty =
             DependencyProperty.Register("IsSetToCamera", typeof(bool), typeof(DatePickerElement), new PropertyMetadata(false, new PropertyChangedCallback(IsSetToCameraCallBack)));

        #endregion

        public bool IsPCTimeToCamera
        {
            get { return (bool)GetValue(IsPCTimeToCameraProperty); }
            set { SetValue(IsPCTimeToCameraProperty, value); }
        }

        public static readonly DependencyProperty IsPCTimeToCameraProperty =
             DependencyProperty.Register("IsPCTimeToCamera", typeof(bool), typeof(DatePickerElement), new PropertyMetadata(false));

        private static void IsSetToCameraCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DatePickerElement dp = (DatePickerElement)d;
            // Any change of IsSetToCamera, either way, unchecks the modify-time box, so
            // IsSpecialCheck reports false until the box is checked again.
            dp.cbxIsModifyTime.IsChecked = false;
        }
        #region DateFormat
        /// <summary>
        /// 绑定时间格式
        /// yyyy/MM/dd HH:mm:ss
        /// </summary>
        public string DateFormat
        {
            get { return (string)GetValue(DateFormatProperty); }
            set { SetValue(DateFormatProperty, value); }
        }

        public static readonly DependencyProperty DateFormatProperty =
              DependencyProperty.Register("DateFormat", typeof(string), typeof(DatePickerElement)
              , new PropertyMetadata(null, SetDateFormat));


        /// <summary>
        /// 时间格式选择
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void SetDateFormat(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DatePickerElement aa = (DatePickerElement)d;
            // A new format takes effect at once by re-running the content path of Display, which
            // reformats the date text.
            aa.Display(false, false, true);
        }
        #endregion

        public TextBox DisDateBox
        {
            get
            {
                // The search runs only after Loaded and only until a box is found. A failed search
                // is logged and returns null, and the next call tries again.
                if (disDateBox == null && this.isLoaded)
                {
                    try
                    {
                        // The text box sits inside the DatePicker template's PART_Root grid, so
                        // the root is looked up first and the box is found from it.
                        var root = (Grid)this.dateControl.Template.FindName("PART_Root", this.dateControl);

                        disDateBox = (TextBox)root.FindName("PART_TextBox");
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex);
                    }
                }
                return disDateBox;
            }
        }

        public TextBox DisTimeBox
        {
            get
            {
                if (disTimeBox == null && this.isLoaded)
                {
                    try
                    {
                        // The TimePicker template exposes PART_TextBox directly.
                        disTimeBox = (TextBox)timeControl.Template.FindName("PART_TextBox", timeControl);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex);
                    }
                }
                return disTimeBox;
            }
        }

        /// <summary>
        /// 画面展示使用
        /// </summary>
        public override void Display(bool isLanguage, bool toggleButtonstatus, bool isContent)
        {
            // Content path: pushes SelectDate and SelectTime into the pickers and reformats the
            // date text, skipping the camera read.
            if (isContent)
            {
                this.dateControl.SetValue(DatePicker.SelectedDateProperty, this.SelectDate);
                this.timeControl.SetValue(MaterialDesignThemes.Wpf.TimePicker.SelectedTimeProperty, this.SelectTime);

                FormatAndSetDateText(this.SelectDate);
                return;
            }

            // Otherwise the camera value is loaded only when this element has a CGI request type.
            if (this.CgiReq != Constant.CgiReqType.Empty)
                DatePickerDisplayProcess();
        }

        /// <summary>
        /// 同步日周设置显示处理
        /// </summary>
        private void DatePickerDisplayProcess()
        {
            try
            {
                // Resets the modify-time box to unchecked with its localized label and loads both
                // toggle titles. It then calls the click handler with null arguments, which it
                // doesn't use, so the title and picker visibility match the toggle's current
                // state.
                this.cbxIsModifyTime.SetValue(ContentControl.ContentProperty, CommonFunc.GetLanguageStr(Constant.ResourceStrID.LANGUAGE_SI_202));
                this.cbxIsModifyTime.SetValue(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, false);
                m_CheckedText = CommonFunc.GetLanguageStr(Constant.ResourceStrID.LANGUAGE_PF_REFRESH);
                m_UnCheckedText = CommonFunc.GetLanguageStr(Constant.ResourceStrID.LANGUAGE_PF_MANUALSET);

                this.toggleBtn_Click(null, null);

                this.txtTitle.SetValue(TextBlock.TextProperty, GetDisplayLanguageStr());
                this.txtToolTip.SetValue(TextBlock.TextProperty, GetHintLanguageStr());

                // Example: a camera value of 2017,4,24,12,9,48 splits into six fields and becomes
                // the text 2017/4/24 12:9:48, which Convert.ToDateTime parses with the current
                // culture. Fields past the sixth are ignored.
                string[] cs = this.GetCameraSettingValue(this.CgiReq).ToString().Split(',');
                if (cs.Length < TIMEDATE_LENGTH)
                {
                    ValueByCamera = DateTime.Now;
                }
                else
                {
                    string str = string.Format("{0}/{1}/{2} {3}:{4}:{5}",
                        cs[0], cs[1], cs[2], cs[3], cs[4], cs[5]);
                    ValueByCamera = Convert.ToDateTime(str);
                }
                // Both properties get the full camera date and time, and their callbacks push the
                // values into the pickers. Any exception above is logged and the remaining steps
                // are skipped.
                SelectDate = Convert.ToDateTime(ValueByCamera);
                SelectTime = Convert.ToDateTime(ValueByCamera);

                FormatAndSetDateText(this.SelectDate);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// 对比是否点击
        /// </summary>
        /// <returns></returns>
        public override bool IsSpecialCheck()
        {
            // True only when the modify-time box is checked; null counts as unchecked.
            return this.cbxIsModifyTime.IsChecked == true ? true : false;
        }

        /// <summary>
        /// 是否是时间日期同步
        /// </summary>
        /// <returns></returns>
        public override bool IsDateTimeSubmit()
        {
            return IsSpecialCheck();
        }

        public override object GetDispValue()
        {
            // Defaults to the PC's current time, which is returned in refresh mode, when IsChecked
            // is null, or when no date is selected.
            object obj = DateTime.Now;

            try
            {
                if (this.toggleBtn.IsChecked == false)
                {
                    if (this.SelectDate.HasValue)
                    {
                        // Joins the date part of SelectDate with the time part of SelectTime: date
                        // 2017/4/24 and time 12:09:48 give 2017/4/24 12:09:48. If SelectTime is
                        // null, .Value throws and the catch returns the current time.
                        obj = new DateTime(this.SelectDate.Value.Year, this.SelectDate.Value.Month, this.SelectDate.Value.Day
                            , this.SelectTime.Value.Hour, this.SelectTime.Value.Minute, this.SelectTime.Value.Second);
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                obj = DateTime.Now;
            }
            return obj;
        }

        public override string GetStringToCameraValue(bool isReset)
        {
            string strValue = string.Empty;
            try
            {
                // There are three outcomes. Refresh mode or no date sends the PC's time. A manual
                // value that EqualsCheck(false) reports as different sends the picked value.
                // Anything else sends the unchanged flag. Fields have no zero padding, so
                // 2017/4/24 12:09:48 becomes 2017,4,24,12,9,48, the same layout
                // DatePickerDisplayProcess parses.
                if (toggleBtn.IsChecked == true || !SelectDate.HasValue)
                {//刷新                    
                    strValue = DateTime.Now.Year.ToString() + "," + DateTime.Now.Month.ToString() + "," + DateTime.Now.Day.ToString() + ","
                    + DateTime.Now.Hour + "," + DateTime.Now.Minute.ToString() + "," + DateTime.Now.Second.ToString();
                }
                else if (!EqualsCheck(false))
                {
                    //手动设置
                    strValue = SelectDate.Value.Year.ToString() + "," + SelectDate.Value.Month.ToString() + "," + SelectDate.Value.Day.ToString() + ","
                        + SelectTime.Value.Hour + "," + SelectTime.Value.Minute.ToString() + "," + SelectTime.Value.Second.ToString();
                }
                else
                {
                    //不改变
                    strValue = TimeNotChangeFlag;
                }
            }
            catch (Exception ex)
            {
                // On exception the empty string is returned.
                LogHelper.WriteLog(ex);
            }
            return strValue;
        }

        public override FrameworkElement GetFocusElement()
        {
            return this.dateControl;
        }

        /// <summary>
        /// Shows dt in DateFormat (default yyyy/MM/dd) with the en culture, falling back to
        /// ValueByCamera when dt is null; with neither, the box is emptied. For example, 2017/4/24
        /// with the default format shows 2017/04/24.
        /// </summary>
        public void FormatAndSetDateText(DateTime? dt)
        {
            try
            {
                //实测有delay，且并不是每次都能进入到设置的逻辑中（猜测可能是调用太过于频繁，渲染太慢），改为BeginInvoke降低优先级，保证所有代码都是在优先级最低的情况下执行。 SystemIdle
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // The lambda runs later on the dispatcher; if the box still can't be found,
                    // nothing is written.
                    if (DisDateBox == null)
                        return;

                    string str = "";
                    DateTime settingDt;
                    if (dt.HasValue)
                    {
                        settingDt = dt.Value;
                        str = settingDt.ToString(string.IsNullOrEmpty(DateFormat) ? "yyyy/MM/dd" : DateFormat, CultureInfo.GetCultureInfo("en"));
                    }
                    else if (this.ValueByCamera != null)
                    {
                        settingDt = (DateTime)this.ValueByCamera;
                        str = settingDt.ToString(string.IsNullOrEmpty(DateFormat) ? "yyyy/MM/dd" : DateFormat, CultureInfo.GetCultureInfo("en"));
                    }
                    DisDateBox.Text = str;
                }), System.Windows.Threading.DispatcherPriority.SystemIdle);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// Shows the hour unpadded and the minutes and seconds as two digits, for example 9:05:07.
        /// With neither dt nor ValueByCamera, the text is left unchanged.
        /// </summary>
        public void FormatAndSetTimeText(DateTime? dt)
        {
            try
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {

                    if (DisTimeBox == null)
                        return;

                    DateTime settingDt;
                    if (dt.HasValue)
                        settingDt = dt.Value;
                    else if (this.ValueByCamera != null)
                        settingDt = (DateTime)this.ValueByCamera;
                    else
                        return;

                    DisTimeBox.Text = settingDt.Hour + ":" + settingDt.Minute.ToString("00") + ":" + settingDt.Second.ToString("00");

                }), System.Windows.Threading.DispatcherPriority.SystemIdle);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        private void cbxIsModifyTimeChangeChecked(object sender, RoutedEventArgs e)
        {
            // When checked, VisualHelper.SetSubmitControls gets a flag that is true only if the
            // box is visible and VisualHelper.IsParentSubmit(this, false) returns true. When
            // unchecked, only this element's IsSubmit is cleared.
            if (this.cbxIsModifyTime.IsChecked == true)
                //依赖于父级，是否全部同步
                VisualHelper.SetSubmitControls<ElementBase>(this, ((CheckBox)sender).Visibility == Visibility.Visible && VisualHelper.IsParentSubmit(this, false));
            else
                this.IsSubmit = false;
        }
    }
}
