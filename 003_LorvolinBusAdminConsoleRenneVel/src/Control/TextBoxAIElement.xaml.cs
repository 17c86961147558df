/*
 * Numeric text entry element that shows one camera setting, loads it in Display and hands its
 * value back through the ElementBase overrides. Most of the logic applies only when CgiReq is
 * ivmd3d_object1_size or ivmd3d_object2_size: TextChanged rejects non-numeric or over-long input
 * by restoring prevText, and LostFocus clamps the number into Minimum..Maximum. For those same
 * requests, GetDispValue and GetStringToCameraValue turn numbers up to 79 into values 2.54 times
 * larger. prevText is the state these handlers share: it is seeded on Loaded, replaced after each
 * accepted edit, and is what invalid input falls back to.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// 输入框
    /// </summary>
    public partial class TextBoxAIElement : ElementBase
    {
        /// <summary>
        /// Error Text
        /// </summary>
        public string TextError
        {
            get { return (string)GetValue(TextErrorProperty); }
            set { SetValue(TextErrorProperty, value); }
        }

        public static readonly DependencyProperty TextErrorProperty =
           DependencyProperty.Register("TextError", typeof(string), typeof(TextBoxAIElement), new PropertyMetadata(string.Empty));

        /// <summary>
        /// 输入框文本
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(TextBoxAIElement), new PropertyMetadata(null));

        /// <summary>
        /// 输入框最大值
        /// </summary>
        public int Maximum
        {
            get { return (int)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        /// <summary>
        /// The default 24576 is the clamp ceiling in LostFocus and, through its five digits, sets
        /// the longest text TextChanged accepts.
        /// </summary>
        public static readonly DependencyProperty MaximumProperty =
            DependencyProperty.Register("Maximum", typeof(int), typeof(TextBoxAIElement), new PropertyMetadata(24576));


        /// <summary>
        /// 输入框最小值
        /// </summary>
        public int Minimum
        {
            get { return (int)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        /// <summary>
        /// The default 64 is the clamp floor in LostFocus and the value written into a box that is
        /// left empty or cleared.
        /// </summary>
        public static readonly DependencyProperty MinimumProperty =
            DependencyProperty.Register("Minimum", typeof(int), typeof(TextBoxAIElement), new PropertyMetadata(64));

        /// <summary>
        /// 提示文本
        /// </summary>
        public string TipText
        {
            get { return (string)GetValue(TipTextProperty); }
            set { SetValue(TipTextProperty, value); }
        }

        public static readonly DependencyProperty TipTextProperty =
            DependencyProperty.Register("TipText", typeof(string), typeof(TextBoxAIElement), new PropertyMetadata(string.Empty, SetTipText));


        /// <summary>
        /// 提示文本显示
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void SetTipText(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Copies the new tip into the inner txtToolTip each time TipText changes.
            TextBoxAIElement obj = (TextBoxAIElement)d;
            obj.txtToolTip.Text = obj.TipText;
        }

        private void txtBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Other settings accept any text here; the number and length checks run only for the
            // two object size requests.
            if (this.CgiReq == Enums.CgiReqT.ivmd3d_object1_size || this.CgiReq == Enums.CgiReqT.ivmd3d_object2_size)
            {
                if (!string.IsNullOrEmpty(txtBox.Text))
                {
                    if (int.TryParse(txtBox.Text, out int i))
                    {
                        // With the default Maximum the limit is five characters, so typing a sixth
                        // digit into 12345 restores 12345. The check is on length, not value, so
                        // 99999 passes here and is clamped later in LostFocus.
                        int MaxLen = Maximum.ToString().Length;
                        // 输入的是大于最大值的值，丢弃输入
                        if (txtBox.Text.Length > MaxLen)
                        {
                            txtBox.Text = prevText;
                            txtBox.SelectionStart = txtBox.Text.Length;
                        }
                    }
                    else
                    {
                        // Non-numeric text such as a typed letter restores the last accepted text;
                        // assigning Text raises TextChanged again, which rechecks the restored
                        // text.
                        txtBox.Text = prevText;
                        txtBox.SelectionStart = txtBox.Text.Length;
                    }
                    prevText = txtBox.Text;
                }
                else
                {
                    // An emptied box makes Maximum the fallback, so with the defaults a letter
                    // typed next turns the box into 24576.
                    prevText = Maximum.ToString();
                }
            }
        }

        private void txtBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (this.CgiReq == Enums.CgiReqT.ivmd3d_object1_size || this.CgiReq == Enums.CgiReqT.ivmd3d_object2_size)
            {
                if (!string.IsNullOrEmpty(txtBox.Text))
                {
                    // Parseable numbers are clamped: with the defaults 30000 becomes 24576 and 30
                    // becomes 64, and the caret moves to the end after each rewrite.
                    if (int.TryParse(txtBox.Text, out int i))
                    {
                        // 输入的是大于最大值的值，给最大值
                        if (i > this.Maximum)
                        {
                            i = Maximum;
                            txtBox.Text = i.ToString();
                            txtBox.SelectionStart = txtBox.Text.Length;
                        }
                        // 输入的是小于最小值的值，给最小值
                        else if (i < this.Minimum)
                        {
                            i = Minimum;
                            txtBox.Text = i.ToString();
                            txtBox.SelectionStart = txtBox.Text.Length;
                        }
                    }
                    else
                    {
                        // Text that does not parse as an int goes back to the last accepted value.
                        txtBox.Text = prevText;
                        txtBox.SelectionStart = txtBox.Text.Length;
                    }
                }
                else
                {
                    // An empty box is filled with Minimum on leaving, so the field is not left
                    // blank for these requests.
                    txtBox.Text = Minimum.ToString();
                }

                // prevText is updated after every branch, so a later invalid edit falls back to
                // the value as it was left here.
                prevText = txtBox.Text;
            }
        }

        public bool TextIsEnable
        {
            get { return (bool)GetValue(TextIsEnableProperty); }
            set { SetValue(TextIsEnableProperty, value); }
        }

        public static readonly DependencyProperty TextIsEnableProperty =
            DependencyProperty.Register("TextIsEnable", typeof(bool), typeof(TextBoxAIElement), new PropertyMetadata(true, SetTextIsEnable));


        /// <summary>
        /// 输入框使能显示
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void SetTextIsEnable(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBoxAIElement obj = (TextBoxAIElement)d;
            // Pushes TextIsEnable into the inner box, writing only when the state differs.
            if (obj.txtBox.IsEnabled != obj.TextIsEnable)
                obj.txtBox.IsEnabled = obj.TextIsEnable;
        }

        /// <summary>
        /// Binds prop on ctrl to bindPath, resolved against ctrl's data context, with the given
        /// mode and update trigger; the defaults are OneWay and the trigger's Default value.
        /// </summary>
        public static void SetBindControl(FrameworkElement ctrl, DependencyProperty prop, string bindPath, System.Windows.Data.BindingMode mode = System.Windows.Data.BindingMode.OneWay, System.Windows.Data.UpdateSourceTrigger updatTrigger = System.Windows.Data.UpdateSourceTrigger.Default)
        {
            System.Windows.Data.Binding binding = new System.Windows.Data.Binding(bindPath);

            //set Binding Mode, OneWay is bound One direction,  OneWayToSource need input
            binding.Mode = mode;
            binding.UpdateSourceTrigger = updatTrigger;
            ctrl.SetBinding(prop, binding);
        }

        string prevText = "";
        /// <summary>
        /// 构造函数
        /// </summary>
        public TextBoxAIElement()
        {
            InitializeComponent();

            #region 错误信息
            // Hands the error grid and tip element to ElementBase through ErrGrid and TipMsg, then
            // starts with the error grid hidden and its text taken from the language table.
            this.ErrGrid = this.errMsgGrid;
            TipMsg = tipMsg;

            this.errMsgGrid.SetValue(UIElement.VisibilityProperty, Visibility.Collapsed);
            this.txtError.SetValue(TextBlock.TextProperty, CommonFunc.GetLanguageStr((int)LangID.E060534));
            #endregion
        }

        private void TextBoxAIElement_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtToolTip.FontFamily = this.FontFamily;
            // Seeds prevText with whatever the box holds after loading, so the first rejected edit
            // has something to restore.
            this.prevText = txtBox.Text;
        }

        /// <summary>
        /// 重写父元素的Display
        /// </summary>
        public override void Display(bool isLanguage, bool isItemSource, bool isContent)
        {
            try
            {
                // 若字段为空代表该元素无对应字段需要显示，终止方法
                if (this.CgiReq == CgiReqT.NULL)
                {
                    return;
                }

                // The tip and unit hint are set first, Text is cleared, and only then is the
                // camera value read and shown; an exception at any step is logged and leaves the
                // later steps undone.
                this.TipText = GetHintLanguageStr(this.CgiParamModel);
                this.Text = string.Empty;
                string tmpUnit = DisplayTextBox();

                this.txtBox.SetValue(MaterialDesignThemes.Wpf.HintAssist.HintProperty, tmpUnit);


                // The camera value is kept in ValueByCamera as a string as well as shown in Text.
                this.ValueByCamera = this.GetCameraSettingValue(this.CgiReq).ToString();
                this.Text = this.ValueByCamera.ToString();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        private string DisplayTextBox()
        {
            return GetDisplayLanguageStr();
        }

        /// <summary>
        /// 重写父元素的GetDispValue
        /// </summary>
        /// <returns></returns>
        public override object GetDispValue()
        {
            if (this.CgiReq == Enums.CgiReqT.ivmd3d_object1_size || this.CgiReq == Enums.CgiReqT.ivmd3d_object2_size)
            {
                if (!string.IsNullOrEmpty(this.txtBox.Text))
                {
                    // Text that does not convert gives 0, since 0 is passed as the fallback; 0
                    // falls into the conversion branch and yields "0".
                    int tmpVal = this.txtBox.Text.ToTypeDef<int>(0);
                    // Numbers up to 79 are multiplied by 2.54 and rounded, while larger numbers
                    // are returned as typed; 50 gives 127. The values 39 and 79 are fixed at 100
                    // and 200 because the formula would give 39*2.54 = 99.06 → 99 and 79*2.54 =
                    // 200.66 → 201.
                    if (tmpVal <= 79)
                    {
                        if (tmpVal == 39) // 39 -> 100cm
                        {
                            return "100";
                        }
                        else if (tmpVal == 79)// 79 -> 200cm
                        {
                            return "200";
                        }
                        else
                        {
                            // Negative input also lands in this branch; for example -10 gives -25.
                            return Convert.ToString(Math.Round(tmpVal.ToDoubleValue() * 2.54, 0, MidpointRounding.AwayFromZero));
                        }

                    }
                    return txtBox.Text;
                }
                else
                {
                    return txtBox.Text;
                }

            }
            return txtBox.Text;
        }

        /// <summary>
        /// 验证通过的Element返回stirng型值回写相机
        /// </summary>
        /// <param name="isReset">是否是重置数据</param>
        /// <returns></returns>
        public override string GetStringToCameraValue(bool isReset)
        {
            if (this.CgiReq == Enums.CgiReqT.ivmd3d_object1_size || this.CgiReq == Enums.CgiReqT.ivmd3d_object2_size)
            {
                if (!string.IsNullOrEmpty(this.txtBox.Text))
                {
                    int tmpVal = this.txtBox.Text.ToTypeDef<int>(0);
                    // Mirrors GetDispValue, except that the computed branch passes its number
                    // through ToStrForCamera for the current CgiReq; 39, 79, larger numbers and
                    // empty text are returned as plain strings.
                    if (tmpVal <= 79)
                    {
                        if (tmpVal == 39) // 39 -> 100cm
                        {
                            return "100";
                        }
                        else if (tmpVal == 79) // 79 -> 200cm
                        {
                            return "200";
                        }
                        else 
                        {
                            // {MidpointRounding.AwayFromZero：返回最接近舍入数字中点的数，取远离0的一边，}
                            var dValue = (Math.Round(tmpVal.ToDoubleValue() * 2.54, 0, MidpointRounding.AwayFromZero)
                                         .ToStrForCamera(this.CgiReq));
                            return dValue;
                        }
                    }
                    return txtBox.Text;
                }
                else
                {
                    return txtBox.Text;
                }
            }
            return txtBox.Text;
        }

        public override FrameworkElement GetFocusElement()
        {
            // Returns the inner box as the element that receives focus.
            return this.txtBox;
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            // Resets Text and then writes Minimum into the box itself, so after a clear the box
            // shows 64 with the default settings.
            this.Text = string.Empty;
            txtBox.Text = Minimum.ToString();
        }
    }
}
