/*
 * Presents one camera setting as a check box. Display reads the setting for CgiReq into IsChecked,
 * and GetStringToCameraValue turns the checked state back into the string sent to the camera. The
 * IsChecked dependency property and the inner checkBox are kept in step in both directions.
 * SetIsChecked pushes property changes down to the inner box. A click copies the box's state up,
 * then runs CheckedCommand and the real-time command.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    public partial class CheckBoxElement
    {

        /// <summary>
        /// Has no change callback, so setting it does not alter the inner checkBox. Display writes
        /// the inner box's content directly.
        /// </summary>
        public static readonly DependencyProperty CheckBoxContentProperty =
            DependencyProperty.Register("CheckBoxContent", typeof(string), typeof(CheckBoxElement), new PropertyMetadata(string.Empty));

        /// <summary>
        /// No default value is given, so the property starts as null (indeterminate) until Display
        /// or a click sets it.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register("IsChecked", typeof(bool?), typeof(CheckBoxElement), new PropertyMetadata(SetIsChecked));

        public static readonly DependencyProperty CheckedCommandProperty =
            DependencyProperty.Register("CheckedCommand", typeof(ICommand), typeof(CheckBoxElement), new PropertyMetadata(null));

        public static readonly DependencyProperty TipTextProperty =
           DependencyProperty.Register("TipText", typeof(string), typeof(CheckBoxElement), new PropertyMetadata(string.Empty, SetTipText));



        /// <summary>
        /// Hands the named XAML parts to the base error and tip slots. The error grid starts
        /// collapsed and holds language string 60534 until something makes it visible.
        /// </summary>
        public CheckBoxElement()
        {
            InitializeComponent();
            this.ErrGrid = this.errMsgGrid;
            this.ErrText = this.txtError;
            this.TipMsg = this.tipMsg;
            this.TipVisibility = Visibility.Collapsed;
            this.errMsgGrid.SetValue(UIElement.VisibilityProperty, Visibility.Collapsed);
            this.txtError.SetValue(TextBlock.TextProperty, CommonFunc.GetLanguageStr(60534));
        }

        /// <summary>
        /// Copies the enabled state once on load. Changes after that are handled by
        /// ElementBase_IsEnabledChanged.
        /// </summary>
        private void ElementBase_Loaded(object sender, RoutedEventArgs e)
        {
            this.checkBox.IsEnabled =IsEnabled;
            this.txtToolTip.FontFamily = this.FontFamily;
        }

        public string CheckBoxContent
        {
            get { return (string)GetValue(CheckBoxContentProperty); }
            set { SetValue(CheckBoxContentProperty, value); }
        }

        public bool? IsChecked
        {
            get { return (bool?)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        /// <summary>
        /// A click sets IsChecked from the inner box, so this callback writes the same value back
        /// to it. That write leaves the inner box unchanged and does not loop.
        /// </summary>
        private static void SetIsChecked(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CheckBoxElement ck = (CheckBoxElement)d;
            if (ck.IsChecked != (bool?)e.OldValue)
            {
                ck.checkBox.SetValue(ToggleButton.IsCheckedProperty, ck.IsChecked);
            }
        }

        public ICommand CheckedCommand
        {
            get { return (ICommand)GetValue(CheckedCommandProperty); }
            set { SetValue(CheckedCommandProperty, value); }
        }


        public string TipText
        {
            get { return (string)GetValue(TipTextProperty); }
            set { SetValue(TipTextProperty, value); }
        }

        private static void SetTipText(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CheckBoxElement ckBox = (CheckBoxElement)d;
            ckBox.txtToolTip.Text = ckBox.TipText;
        }


        /// <summary>
        /// The state is copied before the commands run, so CheckedCommand, which receives this
        /// element, already sees the new IsChecked. Exceptions from either command are logged and
        /// swallowed.
        /// </summary>
        private void checkBox_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                CheckBox ck = (CheckBox)sender;
                this.IsChecked = ck.IsChecked;
                if (this.CheckedCommand != null)
                {
                    this.CheckedCommand.Execute(this);
                }
                if (this.RealTimeCommand != null)
                {
                    this.RealTimeExecute(false);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// When isLanguage is true, the content from SetCheckedBoxValue is replaced by the
        /// HintLanguageId string.
        /// </summary>
        public override void Display(bool isLanguage, bool isItemSource, bool isContent)
        {
            if (CgiReq != CgiReqT.None)
            {
                this.SetCheckedBoxValue();
            }
            if (isLanguage)
            {
                this.checkBox.SetValue(ContentProperty, CommonFunc.GetLanguageStr(this.HintLanguageId));
            }

        }


        /// <summary>
        /// If reading or converting the camera value throws, the exception is logged. IsChecked and
        /// the content then keep their previous values, because the later steps are skipped.
        /// </summary>
        private void SetCheckedBoxValue()
        {
            try
            {
                this.TipText = GetHintLanguageStr(CgiParamModel);
                this.ValueByCamera = this.GetCameraSettingValue(this.CgiReq, null);
                this.IsChecked = Convert.ToBoolean(this.ValueByCamera);
                this.checkBox.SetValue(ContentProperty, GetDisplayLanguageStr());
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
        /// Returns 1 only when the box is checked; unchecked and indeterminate both give 0.
        /// </summary>
        public override object GetDispValue()
        {
            return Convert.ToInt32(this.checkBox.IsChecked.HasValue && this.checkBox.IsChecked.Value);
        }

        /// <summary>
        /// The 0 or 1 is mapped through CgiReqEnumSource when that table has an entry for this
        /// CgiReq and number. For example, if the entry for 1 exists, its Value is sent; otherwise
        /// "1" is sent.
        /// </summary>
        public override string GetStringToCameraValue(bool isReset)
        {
            int num = (int)this.GetDispValue();

            if (CommonResource.CgiReqEnumSource.ContainsKey(this.CgiReq) && CommonResource.CgiReqEnumSource[this.CgiReq].ContainsKey(num))
            {
                return CommonResource.CgiReqEnumSource[this.CgiReq][num].Value;
            }
            return num.ToString();
        }

        private void ElementBase_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var val = (CheckBoxElement)sender;
            this.checkBox.IsEnabled = val.IsEnabled;
        }
    }
}
