/*
 * Shows an IP address in an input box with a title, a tooltip and an error area, and keeps the
 * IpAddr_String dependency property and the txtIP text box in step in both directions. Typing
 * raises txtBox_TextChanged, which stores the text in IpAddr_String and runs TextChangedCommand.
 * The property's change callback writes back into txtIP only when the two differ. Display either
 * loads the camera value through the base-class helpers when CgiReq is set, or refreshes the title
 * or content from local state. Leaving the box stores the text again and calls RealTimeExecute
 * when RealTimeCommand is set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// IpAddressElement.xaml の相互作用ロジック
    /// </summary>
    public partial class IPAddressElement : ElementBase
    {
        #region 添付プロパティ

        /// <summary>
        /// IPアドレス文字列プロパティ
        /// </summary>
        public static readonly DependencyProperty IpAddr_StringProperty
            = DependencyProperty.Register("IpAddr_String", typeof(string), typeof(IPAddressElement),
                new FrameworkPropertyMetadata(string.Empty, new PropertyChangedCallback(SetIpAddr_String)));

        // ツールチップ文字プロパティ
        public static readonly DependencyProperty TipTextProperty
            = DependencyProperty.Register("TipText", typeof(string), typeof(IPAddressElement),
            new PropertyMetadata(string.Empty, new PropertyChangedCallback(SetTipText)));

        /// <summary>
        /// テキスト変化コマンドプロパティ
        /// </summary>
        public static readonly DependencyProperty TextChangedCommandProperty
            = DependencyProperty.Register("TextChangedCommand", typeof(ICommand), typeof(IPAddressElement),
               new PropertyMetadata(null));

        #endregion

        #region プロパティ

        /// <summary>
        /// IPアドレス文字列
        /// </summary>
        public string IpAddr_String
        {
            set { SetValue(IpAddr_StringProperty, value); }
            get { return (string)GetValue(IpAddr_StringProperty); }
        }

        /// <summary>
        /// IPアドレス文字列影響用メソッド
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void SetIpAddr_String(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            IPAddressElement control = (IPAddressElement)d;

            // Null and empty both clear the box, so resetting the property to string.Empty blanks
            // the visible text.
            if (string.IsNullOrEmpty(control.IpAddr_String))
            {
                control.txtIP.Text = string.Empty;
                return;
            }

            // When IpAddr_String was set from the box's own text the two already match and txtIP
            // is left alone. A value set from code, such as the camera value in
            // IpAddressElementDisplayProcess, differs and is written into the box.
            if (!control.IpAddr_String.Equals(control.txtIP.Text))
            {
                control.txtIP.Text = control.IpAddr_String;
            }
        }

        /// <summary>
        /// ツールチップ文字列
        /// </summary>
        public string TipText
        {
            set { SetValue(TipTextProperty, value); }
            get { return (string)GetValue(TipTextProperty); }
        }

        /// <summary>
        /// ツールチップ文字列影響用メソッド
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void SetTipText(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            IPAddressElement control = (IPAddressElement)d;
            // Runs on every TipText change and copies the new string into the txtToolTip text
            // block.
            control.txtToolTip.Text = control.TipText;
        }

        /// <summary>
        /// テキスト変化コマンド
        /// </summary>
        public ICommand TextChangedCommand
        {
            set { SetValue(TextChangedCommandProperty, value); }
            get { return (ICommand)GetValue(TextChangedCommandProperty); }
        }

        #endregion

        #region ユーザフロー
        /// <summary>
        /// IPアドレステキストボックステキスト変化イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBoxCustom t = (TextBoxCustom)sender;
            // Storing the text first means IpAddr_String already holds the new value when
            // TextChangedCommand runs, and the property callback finds matching text and does not
            // rewrite the box.
            IpAddr_String = t.Text;

            // テキスト変化した場合は連動的に処理する要素がある場合はコマンドを実行する
            if (TextChangedCommand != null)
            {
                // The command receives the raw text, which may be a partial address while the user
                // is still typing.
                TextChangedCommand.Execute(t.Text);
            }
        }
        private void txtIP_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                TextBoxCustom txtCustom = (TextBoxCustom)sender;
                IpAddr_String = txtCustom.Text;

                // リアルタイムコマンドが設定されている場合はCGIコマンド実行する
                if (RealTimeCommand != null)
                {
                    RealTimeExecute();
                }
            }
            catch (Exception exc)
            {
                // Any exception from the cast or the real-time call is logged and swallowed, so
                // nothing is thrown out of this focus handler.
                LogHelper.WriteLog(exc, "");
            }
        }
        #endregion


        public IPAddressElement()
        {
            // InitializeComponent must run first because the assignments below use the named parts
            // it creates from XAML.
            InitializeComponent();
            // Hands the error grid, error text and tip message parts to the ErrGrid, ErrText and
            // TipMsg members.
            ErrGrid = errMsgGrid;
            ErrText = txtError;
            TipMsg = tipMsg;
            // The error area starts collapsed with its message already filled in from language
            // entry 60534.
            errMsgGrid.SetValue(Grid.VisibilityProperty, Visibility.Collapsed);
            txtError.SetValue(TextBlock.TextProperty, CommonFunc.GetLanguageStr(60534));

            // IPアドレス書式設定
            SetInputErrorText();
        }

        /// <summary>
        /// IpAddressElementロード処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IPAddressElement_Loaded(object sender, RoutedEventArgs e)
        {
            // 親画面のフォントにあわせる
            txtToolTip.FontFamily = this.FontFamily;
        }

        /// <summary>
        /// 現在の表示状態に合わせて表記を更新する
        /// </summary>
        /// <param name="isLanguage">言語更新
        /// true:言語更新
        /// false:言語更新なし
        /// </param>
        /// <param name="isChecked">Checked値更新
        /// true:Checked値更新
        /// false:Checked値更新なし
        /// </param>
        /// <param name="isContent">View値更新
        /// true:View値更新
        /// false:View値更新なし
        /// </param>
        public override void Display(bool isLanguage, bool isChecked, bool isContent)
        {
            // A bound camera request takes priority: the three flags are ignored and the full
            // title, value and tooltip refresh runs instead.
            if (CgiReq != Enums.CgiReqT.None)
            {
                IpAddressElementDisplayProcess();
            }
            else
            {
                // Without a camera request, isLanguage and isContent are exclusive: when both are
                // true only the title is refreshed, and isChecked is not used at all.
                if (isLanguage) txtTitle.SetValue(TextBlock.TextProperty, CommonFunc.GetLanguageStr(HintLanguageId));
                else if (isContent)
                {
                    // IP Address Element
                    txtIP.Text = IpAddr_String;
                }
            }
        }

        /// <summary>
        /// IpAddressElement向けに画面初期表示用メソッド
        /// </summary>
        private void IpAddressElementDisplayProcess()
        {
            try
            {
                string displayStr = GetDisplayLanguageStr();
                txtTitle.SetValue(TextBlock.TextProperty, displayStr);
                // The camera value is converted to a string and assigned to IpAddr_String, whose
                // callback copies it into txtIP. An exception at any step is logged, which can
                // leave the title updated but the value and tooltip unchanged.
                ValueByCamera = GetCameraSettingValue(CgiReq).ToString();
                IpAddr_String = ValueByCamera.ToString();
                TipText = GetHintLanguageStr(CgiParamModel); // ツールチップ文字設定
            }
            catch (Exception e) 
            {
                LogHelper.WriteLog(e, "");
            }
        }

        /// <summary>
        /// IpAddressElementで設定した値を取得
        /// </summary>
        /// <returns></returns>
        public override Object GetDispValue()
        {
            if ( !txtIP.Text.Equals("0.0.0.0") && !txtIP.Text.Equals("...") )
            {
                return txtIP.Text;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// カメラに設定する文字列取得（IpAddressElement用）
        /// </summary>
        /// <param name="isReset">未使用</param>
        public override string GetStringToCameraValue(bool isReset)
        {
            if (!txtIP.Text.Equals("0.0.0.0") && !txtIP.Text.Equals("..."))
            {
                return txtIP.Text;
            }
            else
            {
                return string.Empty;
            }
        }


        /// <summary>
        /// エレメント上にエラー文出力用
        /// </summary>
        public override FrameworkElement GetFocusElement()
        {
            return this.txtIP;
        }


        /// <summary>
        /// 書式制限の設定メソッド
        /// </summary>
        public void SetInputErrorText()
        {
            switch (CgiReq)
            {
                // Notice1_addr
                case Enums.CgiReqT.Notice1_addr:

                // Notice3_addr
                case Enums.CgiReqT.Notice3_addr:

                // Notice5_addr
                case Enums.CgiReqT.Notice5_addr:

                // Notice7_addr
                case Enums.CgiReqT.Notice7_addr:
                    break;
            }
        }
    }
}
