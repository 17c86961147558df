/*
 * A WPF password input element that wraps a custom password box (txtPW) and keeps a SecureString
 * dependency property in step with it in both directions. Text changes in the box push the box's
 * secure text into SecureText, and setting SecureText from outside writes it back into the box.
 * Display either refreshes only the localized hint or, when a CGI request is set, loads the
 * current camera value, falling back to a default from InputLimitModelMgr when that value is
 * empty. Three limit properties (accept-empty, max length, min length) forward their changes into
 * the mask model that Masking attaches to the box. Both value getters return the box's secure text
 * converted to a plain string.
 */
using System;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Behavior;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using System.ComponentModel;
using MaterialDesignThemes.Wpf;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// PassWordElement.xaml 的交互逻辑
    /// </summary>
    public partial class PassWordElement : ElementBase
    {
        /// <summary>
        /// InputPasswordAcceptEmptyCheck
        /// </summary>
        public static readonly DependencyProperty InputPasswordAcceptEmptyCheckProperty =
            DependencyProperty.Register("InputPasswordAcceptEmptyCheck", typeof(bool), typeof(PassWordElement), new PropertyMetadata(true, InputPasswordAcceptEmptyCheckCallBack));
        
        /// <summary>
        /// InputPasswordAcceptEmptyCheck
        /// </summary>
        public bool InputPasswordAcceptEmptyCheck
        {
            // The registered default is true. Each change runs
            // InputPasswordAcceptEmptyCheckCallBack, which has an effect only when a mask is
            // already attached to txtPW.
            get
            { return (bool)GetValue(InputPasswordAcceptEmptyCheckProperty); }
            set
            { SetValue(InputPasswordAcceptEmptyCheckProperty, value); }
        }

        /// <summary>
        /// InputPasswordMaxLength
        /// </summary>
        public static readonly DependencyProperty InputPasswordMaxLengthProperty =
            DependencyProperty.Register("InputPasswordMaxLength", typeof(int), typeof(PassWordElement), new PropertyMetadata(0, InputPasswordMaxLengthCallBack));
        

        /// <summary>
        /// InputPasswordMaxLength
        /// </summary>
        public int InputPasswordMaxLength
        {
            // The registered default is 0. Changes run InputPasswordMaxLengthCallBack, which
            // updates the box's max length and then re-initialises the input limits.
            get
            { return (int)GetValue(InputPasswordMaxLengthProperty); }
            set
            { SetValue(InputPasswordMaxLengthProperty, value); }
        }

        /// <summary>
        /// InputPasswordMinLength
        /// </summary>
        public static readonly DependencyProperty InputPasswordMinLengthProperty =
            DependencyProperty.Register("InputPasswordMinLength", typeof(int), typeof(PassWordElement), new PropertyMetadata(0, InputPasswordMinLengthCallBack));

        /// <summary>
        /// InputPasswordMinLength
        /// </summary>
        public int InputPasswordMinLength
        {
            // The registered default is 0. Unlike the max-length callback, the min-length callback
            // updates only the mask model and does not call UpdateMaxLength.
            get
            { return (int)GetValue(InputPasswordMinLengthProperty); }
            set
            { SetValue(InputPasswordMinLengthProperty, value); }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public PassWordElement()
        {
            // InitializeComponent must run first so the named parts exist before they are handed
            // to the ElementBase members below.
            InitializeComponent();
            // These assignments give ElementBase this control's error grid, error text and tip
            // block to work with.
            ErrGrid = errMsgGrid;
            ErrText = txtError;
            TipMsg = tipMsg;

            //パスワードの設定
            //パスワードテキスト変更
            txtPW.PasswordTextChangedAction -= txtPW_TextChanged;
            // Removing the handler before adding it guards against a duplicate subscription. The
            // box then calls txtPW_TextChanged whenever its password text changes.
            txtPW.PasswordTextChangedAction += txtPW_TextChanged;
            // The box receives a back-reference to this element, both through the attached
            // property and through its plain property.
            txtPW.SetValue(PasswordBoxCustom.PassWordElementProperty, this);
            txtPW.PassWordElement = this;

            //Error部分の初期化
            errMsgGrid.SetValue(UIElement.VisibilityProperty, Visibility.Collapsed);
            //common
            txtError.SetValue(TextBlock.TextProperty, CommonFunc.GetLanguageStr(60534));
        }
        /// <summary>
        /// SecureText
        /// </summary>
        public SecureString SecureText
        {
            // The default metadata value is a single SecureString instance that all
            // PassWordElement instances share until each one assigns its own.
            get { return (SecureString)GetValue(SecureTextProperty); }
            set { SetValue(SecureTextProperty, value); }
        }

        /// <summary>
        /// SecureText
        /// SetSecureText
        /// </summary>
        public static readonly DependencyProperty SecureTextProperty =
            DependencyProperty.RegisterAttached(
            "SecureText",
            typeof(SecureString),
            typeof(PassWordElement),
            new PropertyMetadata(new SecureString(), SetSecureText));

        /// <summary>
        /// A non-empty SecureText is pushed into the box, while a null or zero-length value sets
        /// the box's secure text to null instead of passing an empty instance. When the change
        /// comes from txtPW_TextChanged, this writes the box's own instance back to it.
        /// </summary>
        private static void SetSecureText(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PassWordElement ctrl = (PassWordElement)d;
            if (ctrl.SecureText != null && ctrl.SecureText.Length > 0)
            {
                ctrl.txtPW.SecureText = ctrl.SecureText;
            }
            else
            {
                ctrl.txtPW.SecureText = null;
            }
        }

        /// <summary>
        /// On focus loss, the box's current secure text is copied into SecureText so the property
        /// matches the box after editing.
        /// </summary>
        private void txtPW_LostFocus(object sender, RoutedEventArgs e)
        {
            var passBox = (PasswordBoxCustom)sender;
            SecureText = passBox.SecureText;
        }


        /// <summary>
        /// tips内容
        /// </summary>
        public string TipText
        {
            get { return (string)GetValue(TipTextProperty); }
            set { SetValue(TipTextProperty, value); }
        }
        /// <summary>
        /// TipText属性
        /// </summary>
        public static readonly DependencyProperty TipTextProperty =
            DependencyProperty.Register("TipText", typeof(string), typeof(PassWordElement),
                                        new PropertyMetadata(string.Empty, SetTipText));

        /// <summary>
        /// Mirrors TipText into the tooltip text block. TipText defaults to string.Empty, so the
        /// tooltip starts blank.
        /// </summary>
        private static void SetTipText(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PassWordElement ctrl = (PassWordElement)d;
            ctrl.txtToolTip.Text = ctrl.TipText;
        }

        /// <summary>
        /// TextChangedCommand
        /// </summary>
        public ICommand TextChangedCommand
        {
            get { return (ICommand)GetValue(TextChangedCommandProperty); }
            set { SetValue(TextChangedCommandProperty, value); }
        }
        /// <summary>
        /// TextChangedCommand
        /// </summary>
        public static readonly DependencyProperty TextChangedCommandProperty = DependencyProperty.Register("TextChangedCommand", typeof(ICommand), typeof(PassWordElement), new PropertyMetadata(null));

        /// <summary>
        /// PassWordElement_Loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PassWordElement_Loaded(object sender, RoutedEventArgs e)
        {
            // The font is copied before the design-mode check, so it also applies in the designer.
            txtToolTip.FontFamily = FontFamily;

            // The default of IsInDesignModeProperty is true only inside the designer, and in that
            // case the runtime setup below is skipped.
            if ((bool)DesignerProperties.IsInDesignModeProperty.GetMetadata(typeof(DependencyObject)).DefaultValue)
            {
                return;
            }

            // An exception from the box's setters is logged rather than rethrown, so this Loaded
            // handler does not propagate it.
            try
            {
                // 设置textbox已经完成加载，确保进入windows后状态不会被覆盖为不可用
                txtPW.IsTextBoxLoaded = true;
                
                //パスワードのコピー・貼り付けは操作不可とする
                txtPW.EnableCopyPaste = false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Display
        /// </summary>
        /// <param name="isLanguage"></param>
        /// <param name="isChecked"></param>
        /// <param name="isContent"></param>
        public override void Display(bool isLanguage, bool isChecked, bool isContent)
        {
            // When a CGI request is set, the full value-and-hint refresh runs and the flags are
            // not consulted. Otherwise only the hint is refreshed, and only when isLanguage is
            // true.
            if (CgiReq != CgiReqT.None)
            {
                this.PassWordElementDisplayProcess();
                return;
            }

            if (isLanguage)
            {
                // In this path the hint comes from the language table via HintLanguageId.
                txtPW.SetValue(HintAssist.HintProperty, CommonFunc.GetLanguageStr(HintLanguageId));
            }
        }

        /// <summary>
        /// PassWordElement表示処理
        /// </summary>
        private void PassWordElementDisplayProcess()
        {
            try
            {
                // Here the hint comes from GetDisplayLanguageStr rather than from HintLanguageId
                // as in Display.
                var display = this.GetDisplayLanguageStr();
                txtPW.SetValue(HintAssist.HintProperty, display);
                //取得したカメラ値を保管
                this.ValueByCamera = this.GetCameraSettingValue(CgiReq).ToString();

                //取得したカメラ値が存在しない場合は、初期値を設定する。
                if (ValueByCamera == null || ValueByCamera.ToString().Equals(""))
                {
                    // For an empty camera value with a known default, the default is written while
                    // masking and text-changed handling are detached, so those handlers do not run
                    // for this programmatic write. The secure text and PrevText are synced to the
                    // default before the handlers are reattached, and any error grid is closed.
                    if (InputLimitModelMgr.SpiServerDefaultValue.ContainsKey(CgiReq))
                    {
                        Masking.RemoveEvent(txtPW);
                        txtPW.RemoveTextChangedEvent();
                        txtPW.Text = InputLimitModelMgr.SpiServerDefaultValue[CgiReq];
                        ValueByCamera = txtPW.Text;

                        txtPW.UpdateSecureText(txtPW.Text);
                        txtPW.PrevText = txtPW.Text;
                        txtPW.AddTextChangedEvent();
                        Masking.AddEvent(txtPW);
                        txtPW.AllowCorrection = true;
                        Masking.CloseErrorGrid(this);
                    }
                    else
                    {
                        // With no default registered for this request, the empty camera value is
                        // written to the box as it is.
                        txtPW.Text = ValueByCamera.ToString();
                    }
                }
                else
                {
                    // A non-empty camera value is shown directly. Afterwards TipText is set from
                    // the CGI parameter model, which updates the tooltip through SetTipText.
                    txtPW.Text = ValueByCamera.ToString();
                }
                //Hint取得
                TipText = GetHintLanguageStr(CgiParamModel);
            }
            catch (Exception ex)
            {
                // A failure anywhere in the refresh is logged, and the box keeps whatever was set
                // before the exception.
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// GetDispValue
        /// </summary>
        /// <returns></returns>
        public override object GetDispValue()
        {
            // The display value and the camera value use the same conversion of the box's secure
            // text.
            return SecureStringEx.ConvertToString(txtPW.SecureText);
        }

        /// <summary>
        /// GetStringToCameraValue
        /// </summary>
        /// <returns></returns>
        public override string GetStringToCameraValue(bool isReset)
        {
            return SecureStringEx.ConvertToString(txtPW.SecureText);
        }

        /// <summary>
        /// GetFocusElement
        /// </summary>
        /// <returns></returns>
        public override FrameworkElement GetFocusElement()
        {
            // Focus requests are directed to the inner password box.
            return txtPW;
        }

        /// <summary>
        /// The parameter model's length is changed to 128 only for the Inpassword request on a
        /// camera whose model info passes IsMoreThanVersionForSmtpPassWord. In every other case the
        /// length is left unchanged.
        /// </summary>
        public override void ChangePassWordLength()
        {
            if (CgiReq == CgiReqT.Inpassword && CameraInfoModelMgr.Instance.GetCameraModelInfo().IsMoreThanVersionForSmtpPassWord())
            {
                this.CgiParamModel.ChangeLengthForSmtpPassword(128);
            }
        }

        /// <summary>
        /// btnClear_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            // Clearing sets SecureText to null, and SetSecureText then sets the box's secure text
            // to null as well.
            SecureText = null;
        }

        /// <summary>
        /// btnEye_MouseDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEye_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The password is unmasked only while the eye button is held. Releasing the button
            // over it masks the password again.
            txtPW.IsMasked = false;
        }

        /// <summary>
        /// btnEye_MouseUp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEye_MouseUp(object sender, MouseButtonEventArgs e)
        {
            txtPW.IsMasked = true;
        }

        /// <summary>
        /// An empty or null text maps SecureText to null rather than to an empty SecureString.
        /// Otherwise SecureText takes the box's own instance, which SetSecureText writes back to
        /// the box.
        /// </summary>
        private void txtPW_TextChanged()
        {
            if (string.IsNullOrEmpty(txtPW.Text))
            {
                SecureText = null;
            }
            else
            {
                SecureText = txtPW.SecureText;
            }
        }

        /// <summary>
        /// PassWord更新控件Unload处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PassWordElement_UnLoaded(object sender, RoutedEventArgs e)
        {
            // Clears the loaded flag that the Loaded handler set on the box.
            txtPW.IsTextBoxLoaded = false;
        }

        /// <summary>
        /// CtrlIsSubmitEnabled
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void CtrlIsSubmitEnabled(object sender, DependencyPropertyChangedEventArgs e)
        {
            //Password,Repassword存在排他
            if (CgiReq == CgiReqT.Password
                || CgiReq == CgiReqT.Repassword)
            {
                // For Password and Repassword only, submit is enabled when this element is visible
                // and VisualHelper reports a submitting parent. The result is then applied through
                // SetSubmitControls.
                var isSubmit = this.IsVisiblility()
                    && VisualHelper.IsParentSubmit(this, true);
                VisualHelper.SetSubmitControls<ElementBase>(this, isSubmit);
            }
        }

        /// <summary>
        /// InputPasswordAcceptEmptyCheckCallBack
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void InputPasswordAcceptEmptyCheckCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // All three limit callbacks follow one pattern: fetch the mask attached to txtPW, do
            // nothing if there is none, otherwise update one mask field and call InitInputLimit. A
            // limit set before a mask is attached is therefore not applied by these callbacks.
            PassWordElement ele = (PassWordElement)d;
            //Maskの状態を変換する
            var maskMdel = Masking.GetMask(ele.txtPW);

            if (maskMdel != null)
            {
                // e.NewValue is the same value the property getter would return at this point.
                maskMdel.AcceptEmpty = (bool)e.NewValue;
                Masking.InitInputLimit(ele.txtPW);
            }
        }

        /// <summary>
        /// InputPasswordMaxLengthCallBack
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void InputPasswordMaxLengthCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PassWordElement ele = (PassWordElement)d;
            //Maskの状態を変換する
            var maskMdel = Masking.GetMask(ele.txtPW);

            if (maskMdel != null)
            {
                maskMdel.MaxLength = (int)e.NewValue;
                // Max length is also pushed to the box itself before the limits are
                // re-initialised.
                Masking.UpdateMaxLength(ele.txtPW, maskMdel);
                Masking.InitInputLimit(ele.txtPW);
            }
        }

        /// <summary>
        /// InputPasswordMinLengthCallBack
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void InputPasswordMinLengthCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PassWordElement ele = (PassWordElement)d;
            //Maskの状態を変換する
            var maskMdel = Masking.GetMask(ele.txtPW);

            if (maskMdel != null)
            {
                // Min length is stored on the mask only, and InitInputLimit then applies it.
                maskMdel.MinLength = (int)e.NewValue;
                Masking.InitInputLimit(ele.txtPW);
            }
        }
    }
}
