/*
 * Lets the user edit one numeric setting with a slider paired with a text box, keeping the two in
 * step. Display reads the setting's range and current value through the base class (dividing the
 * range by an entry in CameraInfo.Instance.MultipleCgiDic when one exists) and loads them into the
 * slider. Slider moves refresh the text and call RealTimeExecute(false) only when neither a thumb
 * drag nor text box editing is under way. Drag completion and text box focus loss do that work at
 * the end instead. The two flags IsDragging and IsTxtBoxInPut are the shared state that chooses
 * between these paths.
 */
using System;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using static Lorvolin.Bus.AdminConsole.RenneVel.Common.CommonFunc;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    public partial class SliderElement : ElementBase
    {
        /// <summary>
        /// True from the thumb's DragStarted until DragCompleted; while set, slider_ValueChanged
        /// and txtSlider_LostFocus leave the text box alone and skip RealTimeExecute, so
        /// intermediate drag positions are not passed on.
        /// </summary>
        public static readonly DependencyProperty IsDraggingProperty =
            DependencyProperty.Register(nameof(IsDragging), typeof(bool), typeof(SliderElement), new PropertyMetadata(false));

        public static readonly DependencyProperty SliderValueProperty =
            DependencyProperty.Register(nameof(SliderValue), typeof(double), typeof(SliderElement), new PropertyMetadata(0d));

        /// <summary>
        /// The change callback copies the value into both TickFrequency and LargeChange of the
        /// inner slider. It fires only on a change, so the default of 1 reaches the slider through
        /// OnApplyTemplate instead.
        /// </summary>
        public static readonly DependencyProperty TickFrequencyProperty =
            DependencyProperty.Register(nameof(TickFrequency), typeof(double), typeof(SliderElement),
                new PropertyMetadata(1d, new PropertyChangedCallback(SetTickFrequency)));

        /// <summary>
        /// Besides setting the inner slider's Maximum, the callback widens the text box for long
        /// maxima; Display later overwrites Maximum from CgiParamModel when CgiReq is set.
        /// </summary>
        public static readonly DependencyProperty SliderMaxNumProperty =
            DependencyProperty.Register(nameof(SliderMaxNum), typeof(double), typeof(SliderElement),
                new PropertyMetadata(0d, new PropertyChangedCallback(SetSliderMaxNum)));

        public static readonly DependencyProperty SliderMinNumProperty =
            DependencyProperty.Register(nameof(SliderMinNum), typeof(double), typeof(SliderElement),
                new PropertyMetadata(0d, new PropertyChangedCallback(SetSliderMinNum)));

        /// <summary>
        /// Read only once, in the deferred OnApplyTemplate action; there is no change callback
        /// forwarding later values to resetBtn.
        /// </summary>
        public static readonly DependencyProperty ResetBtnVisibilityProperty =
            DependencyProperty.Register(nameof(ResetBtnVisibility), typeof(Visibility), typeof(SliderElement), new PropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty ErrMsgGridVisibilityProperty =
            DependencyProperty.Register(nameof(ErrMsgGridVisibility), typeof(Visibility), typeof(SliderElement), new PropertyMetadata(Visibility.Collapsed));

        public static readonly DependencyProperty TipTextProperty =
            DependencyProperty.Register(nameof(TipText), typeof(string), typeof(SliderElement),
                new PropertyMetadata(string.Empty, new PropertyChangedCallback(SetTipText)));

        public static readonly DependencyProperty ResetButtonCommandProperty =
            DependencyProperty.Register(nameof(ResetButtonCommand), typeof(ICommand), typeof(SliderElement), new PropertyMetadata(null));

        /// <summary>
        /// Recomputed on every text change from the decimal rate of the current CgiReq; 0 decimal
        /// places means integer-only input.
        /// </summary>
        private bool isFloat = true;
        /// <summary>
        /// Last accepted text box content; any rejected edit restores it and moves the caret to its
        /// end.
        /// </summary>
        private string prevText = "";
        /// <summary>
        /// True between GotFocus and LostFocus. TextChanged assigns slider.Value, which raises
        /// slider_ValueChanged; this flag stops that handler from rewriting the text the user is
        /// still typing.
        /// </summary>
        private bool IsTxtBoxInPut;

        public SliderElement()
        {
            this.InitializeComponent();
            // Hands the inner error grid, error text and tip parts to members of the base class.
            this.ErrGrid = this.errMsgGrid;
            this.ErrText = this.txtError;
            this.TipMsg = this.tipMsg;
            this.errMsgGrid.SetValue(UIElement.VisibilityProperty, Visibility.Collapsed);
            this.txtError.SetValue(TextBlock.TextProperty, CommonFunc.GetLanguageStr(WarningMessageIndex.ValueRangeOverError));
            // Input method editors are switched off for the numeric text box.
            InputMethod.SetIsInputMethodEnabled(this.txtSlider, false);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Queued at Render priority rather than run inline, so it runs after the current pass,
            // when the inner slider's template can be searched for PART_Track and its Thumb.
            Application.Current.Dispatcher.BeginInvoke(new Action(
                () =>
                {
                    try
                    {
                        this.resetBtn.Visibility = this.ResetBtnVisibility;

                        this.slider.TickFrequency = TickFrequency;
                        this.slider.LargeChange = TickFrequency;
                        var track = this.slider.Template.FindName("PART_Track", this.slider) as Track;
                        if (track != null)
                        {
                            var thumb = track.Thumb;
                            if (thumb != null)
                            {
                                // Removing before adding keeps each handler attached once even if
                                // the template is applied more than once.
                                thumb.DragCompleted -= SliderThumb_DragCompleted;
                                thumb.DragCompleted += SliderThumb_DragCompleted;
                                thumb.DragStarted -= SliderThumb_DragStarted;
                                thumb.DragStarted += SliderThumb_DragStarted;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure here is logged and swallowed, leaving the thumb drag events
                        // unhooked.
                        LogHelper.WriteLog(ex);
                    }
                }), DispatcherPriority.Render);
        }

        public bool IsDragging
        {
            get { return (bool)this.GetValue(IsDraggingProperty); }
            set { this.SetValue(IsDraggingProperty, value); }
        }

        private void SliderThumb_DragStarted(object sender, DragStartedEventArgs e)
        {
            IsDragging = true;
        }

        /// <summary>
        /// Commits a drag: clears the flag, calls RealTimeExecute(false) once for the final
        /// position and shows the value in view format.
        /// </summary>
        private void SliderThumb_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            try
            {
                IsDragging = false;
                if (RealTimeCommand != null)
                {
                    this.RealTimeExecute(false);
                }

                this.txtSlider.Text = slider.Value.ToStrForView(base.CgiReq);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// Raised for every value change, including those from Display, reset and typed text. Drags
        /// are committed by DragCompleted and typing by LostFocus, so this handler acts only when
        /// neither is in progress.
        /// </summary>
        private void slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            try
            {
                if (!this.IsDragging && !IsTxtBoxInPut)
                {
                    if (RealTimeCommand != null)
                    {
                        this.RealTimeExecute(false);
                    }

                    this.txtSlider.Text = slider.Value.ToStrForView(base.CgiReq);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        public double SliderValue
        {
            get { return (double)this.GetValue(SliderValueProperty); }
            set { this.SetValue(SliderValueProperty, value); }
        }

        public double TickFrequency
        {
            get { return (double)this.GetValue(TickFrequencyProperty); }
            set { this.SetValue(TickFrequencyProperty, value); }
        }

        private static void SetTickFrequency(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var sliderElement = (SliderElement)d;
            sliderElement.slider.TickFrequency = sliderElement.TickFrequency;
            sliderElement.slider.LargeChange = sliderElement.TickFrequency;
        }

        public double SliderMaxNum
        {
            get { return (double)this.GetValue(SliderMaxNumProperty); }
            set { this.SetValue(SliderMaxNumProperty, value); }
        }
        /// <summary>
        /// Text box width follows the digit count of the maximum's default ToString: 1000 gives
        /// "1000", length 4, width 48; 50 gives length 2 and leaves the XAML width unchanged.
        /// </summary>
        private static void SetSliderMaxNum(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var sliderElement = (SliderElement)d;
            sliderElement.slider.Maximum = sliderElement.SliderMaxNum;
            int length_textValue = sliderElement.SliderMaxNum.ToString().Length;
            if (length_textValue > 2)
            {
                sliderElement.txtSlider.Width = length_textValue * 12;
            }
        }

        public double SliderMinNum
        {
            get { return (double)this.GetValue(SliderMinNumProperty); }
            set { this.SetValue(SliderMinNumProperty, value); }
        }

        private static void SetSliderMinNum(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var sliderElement = (SliderElement)d;
            sliderElement.slider.Minimum = sliderElement.SliderMinNum;
        }

        public Visibility ResetBtnVisibility
        {
            get { return (Visibility)this.GetValue(ResetBtnVisibilityProperty); }
            set { this.SetValue(ResetBtnVisibilityProperty, value); }
        }

        public Visibility ErrMsgGridVisibility
        {
            get { return (Visibility)this.GetValue(ErrMsgGridVisibilityProperty); }
            set { this.SetValue(ErrMsgGridVisibilityProperty, value); }
        }

        public string TipText
        {
            get { return (string)this.GetValue(TipTextProperty); }
            set { this.SetValue(TipTextProperty, value); }
        }

        /// <summary>
        /// Forwards the tip text straight into txtToolTip.
        /// </summary>
        private static void SetTipText(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var sliderElement = (SliderElement)d;
            sliderElement.txtToolTip.Text = sliderElement.TipText;
        }

        public ICommand ResetButtonCommand
        {
            get { return (ICommand)this.GetValue(ResetButtonCommandProperty); }
            set { this.SetValue(ResetButtonCommandProperty, value); }
        }

        /// <summary>
        /// Loads range and value only when a request is bound. When isLanguage is true, the title
        /// set by the display process is then replaced with the string for HintLanguageId.
        /// </summary>
        public override void Display(bool isLanguage, bool isItemSource, bool isContent)
        {
            if (this.CgiReq != Enums.CgiReqT.None)
            {
                this.SliderElementDisplayProcess();
            }

            if (isLanguage)
            {
                this.txtTitle.SetValue(TextBlock.TextProperty, CommonFunc.GetLanguageStr(this.HintLanguageId));
            }
        }

        private void SliderElementDisplayProcess()
        {
            try
            {
                this.txtTitle.SetValue(TextBlock.TextProperty, this.GetDisplayLanguageStr());
                this.txtToolTip.SetValue(TextBlock.TextProperty, this.GetHintLanguageStr());
                try
                {
                    // Any failure fetching or converting the current value falls back to 0.
                    this.ValueByCamera = this.GetCameraSettingValue(this.CgiReq, null).ToDoubleValue();
                }
                catch
                {
                    this.ValueByCamera = 0d;
                }
                // With a multiplier the range is scaled down: Max 100 and a multiplier of 10 give
                // a slider Maximum of 10. Without one the model range is used as is.
                if (CameraInfo.Instance.MultipleCgiDic.ContainsKey(CgiParamModel.CgiReq))
                {
                    this.slider.SetValue(RangeBase.MaximumProperty, (CgiParamModel.Max.ToDoubleValue() /
                        CameraInfo.Instance.MultipleCgiDic[CgiParamModel.CgiReq]));

                    this.slider.SetValue(RangeBase.MinimumProperty, (CgiParamModel.Min.ToDoubleValue() /
                        CameraInfo.Instance.MultipleCgiDic[CgiParamModel.CgiReq]));
                }
                else
                {
                    this.slider.SetValue(RangeBase.MaximumProperty, CgiParamModel.Max.ToDoubleValue());
                    this.slider.SetValue(RangeBase.MinimumProperty, CgiParamModel.Min.ToDoubleValue());
                }
                // Range is set before Value because the slider coerces Value into
                // Minimum..Maximum. This assignment raises slider_ValueChanged, which may call
                // RealTimeExecute when no drag or typing is active.
                this.slider.SetValue(RangeBase.ValueProperty, this.ValueByCamera);
                txtSlider.Text = this.slider.Value.ToStrForView(base.CgiReq);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// Returns the slider's raw double, not the formatted text.
        /// </summary>
        public override object GetDispValue()
        {
            return this.slider.Value;
        }

        /// <summary>
        /// Listed requests go back to the default stored for this MacAddress, divided by the
        /// multiplier when one exists. It is applied only if inside the slider range: default 50,
        /// multiplier 10, range 0 to 10 gives 5. Out of range, or with Max or Min missing, the
        /// slider is left as is.
        /// </summary>
        private void resetBtn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                double defaultV;
                switch (this.CgiReq)
                {
                    case Enums.CgiReqT.sens_level:
                    case Enums.CgiReqT.human_level:
                    case Enums.CgiReqT.car_level:
                    case Enums.CgiReqT.bike_level:
                    case Enums.CgiReqT.detect_level_human:
                    case Enums.CgiReqT.detect_level_face:
                    case Enums.CgiReqT.car_detect_level:
                    case Enums.CgiReqT.bike_detect_level:
                    case Enums.CgiReqT.attr_threshold1_human:
                    case Enums.CgiReqT.attr_threshold1_vehicle:
                    case Enums.CgiReqT.attr_threshold2_human:
                    case Enums.CgiReqT.attr_threshold2_vehicle:
                    case Enums.CgiReqT.bs_deactivation_time:
                    case Enums.CgiReqT.bs_min_move_dist_Human:
                    case Enums.CgiReqT.bs_min_move_dist_Vehicle:
                    case Enums.CgiReqT.CommonSet_Motion_Detection_Sensitivity:
                    case Enums.CgiReqT.CommonSet_Car_Level:
                        defaultV = CameraInfo.Instance.GetCameraDefaultValueByIndex(this.MacAddress, this.CgiReq).ToDoubleValue();
                        if (this.CgiParamModel != null && this.CgiParamModel.Max != null && this.CgiParamModel.Min != null)
                        {
                            if (CameraInfo.Instance.MultipleCgiDic.ContainsKey(this.CgiReq))
                            {
                                defaultV /= CameraInfo.Instance.MultipleCgiDic[this.CgiReq];
                            }
                            if (this.slider.Minimum <= defaultV && defaultV <= this.slider.Maximum)
                            {
                                this.slider.SetValue(RangeBase.ValueProperty, defaultV);
                            }
                        }
                        break;
                    // This request always returns to zero.
                    case Enums.CgiReqT.DistComp:
                        this.slider.SetValue(RangeBase.ValueProperty, 0d);
                        break;
                    // Other requests delegate to ResetButtonCommand, then call
                    // RealTimeExecute(true). The text is refreshed with plain ToString rather than
                    // the view format used elsewhere.
                    default:
                        if (this.ResetButtonCommand != null)
                        {
                            this.ResetButtonCommand.Execute(this);
                        }
                        if (this.RealTimeCommand != null)
                        {
                            this.RealTimeExecute(true);
                        }

                        this.txtSlider.Text = this.slider.Value.ToString();
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }

        /// <summary>
        /// A reset sends the literal "reset"; otherwise the slider value is formatted per CgiReq
        /// for sending.
        /// </summary>
        public override string GetStringToCameraValue(bool isReset)
        {
            if (isReset)
            {
                return "reset";
            }

            return this.slider.Value.ToStrForCamera(base.CgiReq);
        }

        public override FrameworkElement GetFocusElement()
        {
            return this.txtSlider;
        }

        public override void SetFocus()
        {
            this.txtSlider.Focus();
        }

        /// <summary>
        /// Validates each edit and reverts to prevText on rejection. A revert raises this handler
        /// again, which re-validates prevText. Empty text is accepted and stored.
        /// </summary>
        private void txtSlider_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtSlider.Text))
            {
                //float point textbox can not input space
                if (this.txtSlider.Text.Contains(" "))
                {
                    this.txtSlider.Text = prevText;
                    this.txtSlider.SelectionStart = txtSlider.Text.Length;
                    return;
                }

                int intValue = 0;
                double doubleValue = 0;
                int rate = 0;
                // The decimal rate comes from GetDecimalMaxLength; the returned flag decides
                // whether the count of decimal digits is checked.
                bool isNeedVerify =  GetDecimalMaxLength(base.CgiReq, ref rate);
                this.isFloat = (rate != 0 ? true : false);
                if (!this.isFloat)
                {
                    if (!int.TryParse(this.txtSlider.Text, out intValue))
                    {
                        this.txtSlider.Text = prevText;
                        this.txtSlider.SelectionStart = txtSlider.Text.Length;
                        return;
                    }
                    else
                    {
                        doubleValue = intValue;
                    }
                }
                else if (!double.TryParse(this.txtSlider.Text, out doubleValue))
                {
                    // A lone decimal separator fails to parse but is kept, so typing can begin
                    // with the separator; the slider is not touched in that case.
                    if (this.txtSlider.Text != System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                    {
                        this.txtSlider.Text = prevText;
                        this.txtSlider.SelectionStart = txtSlider.Text.Length;
                        return;
                    }
                    else
                    {
                        prevText = this.txtSlider.Text;
                        return;
                    }
                }
                if (isNeedVerify)
                {
                    string systemDecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    // Only the first character of the culture's separator is used for splitting.
                    // With a rate of 1, "12.34" splits into "12" and "34", and the 2 digits exceed
                    // 1, so the edit is reverted.
                    if (this.txtSlider.Text.IndexOf(systemDecimalSeparator[0]) != -1)
                    {
                        string[] sDecimal = this.txtSlider.Text.Split(systemDecimalSeparator[0]);
                        if (sDecimal.Length >= 2 && sDecimal[1].Length > rate)
                        {
                            this.txtSlider.Text = prevText;
                            this.txtSlider.SelectionStart = txtSlider.Text.Length;
                            return;
                        }
                    }
                }
                // Values above Maximum are refused: with Maximum 100, typing "1000" reverts to
                // "100". Values below Minimum stay as text without moving the slider, so "1" can
                // be typed on the way to "15" when Minimum is 10.
                if (doubleValue > this.slider.Maximum)
                {
                    this.txtSlider.Text = prevText;
                    this.txtSlider.SelectionStart = txtSlider.Text.Length;
                    return;
                }
                else if (doubleValue >= this.slider.Minimum)
                {
                    this.slider.Value = doubleValue;
                }
            }

            prevText = this.txtSlider.Text;
        }

        /// <summary>
        /// Ends typing mode, calls RealTimeExecute(false) and reformats the text from the slider.
        /// Text left below Minimum is thus replaced by the slider's value, unless a drag is active.
        /// </summary>
        private void txtSlider_LostFocus(object sender, RoutedEventArgs e)
        {
            IsTxtBoxInPut = false;
            if (!IsDragging)
            {
                if (RealTimeCommand != null)
                {
                    this.RealTimeExecute(false);
                }

                this.txtSlider.Text = slider.Value.ToStrForView(base.CgiReq);
            }
        }

        /// <summary>
        /// Snapshots the text so the first rejected edit reverts to what was shown on entry.
        /// </summary>
        private void txtSlider_GotFocus(object sender, RoutedEventArgs e)
        {
            IsTxtBoxInPut = true;
            prevText = this.txtSlider.Text;
        }

        /// <summary>
        /// The tooltip text follows this element's font family.
        /// </summary>
        private void ElementBase_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtToolTip.FontFamily = this.FontFamily;
        }
    }
}
