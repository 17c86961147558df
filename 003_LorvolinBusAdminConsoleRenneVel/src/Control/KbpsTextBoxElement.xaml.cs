/*
 * Edits a Kbps value in a text box and keeps it numeric and within Minimum and Maximum, which
 * default to 64 and 24576. While the user types, txtBox_TextChanged restores prevText for any text
 * that does not parse as an int or has more characters than Maximum has digits. On focus loss,
 * txtBox_LostFocus clamps the number into range and replaces empty text with Minimum. Display
 * loads the camera value into the box when CgiReq is set. GetStringToCameraValue returns either
 * the box text or "reset".
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// Kbps入力用TextBoxの拡張コントロール
    /// </summary>
    public partial class KbpsTextBoxElement : ElementBase
    {
        #region 添付プロパティ

        // テキストプロパティ
        public static readonly DependencyProperty TextProperty
            = DependencyProperty.Register("Text", typeof(string), typeof(KbpsTextBoxElement),
                new PropertyMetadata(null));

        /// <summary>
        /// 最大値の閾値
        /// </summary>
        public static readonly DependencyProperty MaximumProperty
           = DependencyProperty.Register("Maximum", typeof(int), typeof(KbpsTextBoxElement),
               new PropertyMetadata(24576));

        /// <summary>
        /// 最小値の閾値
        /// </summary>
        public static readonly DependencyProperty MinimumProperty
           = DependencyProperty.Register("Minimum", typeof(int), typeof(KbpsTextBoxElement),
               new PropertyMetadata(64));

        #endregion
        #region プロパティ

        /// <summary>
        /// テキストプロパティ
        /// </summary>
        public string Text
        {
            set { SetValue(TextProperty, value); }
            get { return (string)GetValue(TextProperty); }
        }
        

        /// <summary>
        /// 最大値の閾値
        /// </summary>
        public int Maximum
        {
            set { SetValue(MaximumProperty, value); }
            get { return (int)GetValue(MaximumProperty); }
        }

        /// <summary>
        /// 最小値の閾値
        /// </summary>
        public int Minimum
        {
            set { SetValue(MinimumProperty, value); }
            get { return (int)GetValue(MinimumProperty); }
        }

        #endregion

        /// <summary>
        /// 表示処理
        /// </summary>
        /// <param name="isLanguage">言語更新
        /// true:言語更新
        /// false:言語更新なし
        /// </param>
        /// <param name="isItemSource">データ更新
        /// true:データ更新
        /// false:データ更新なし
        /// </param>
        /// <param name="isContent">選択表示更新
        /// true:選択表示更新
        /// false:選択表示更新なし
        /// </param>
        public override void Display(bool isLanguage, bool isItemSource, bool isContent)
        {
            // All three flags are ignored; every call with a request set reloads the camera value.
            try
            {
                // CgiReqが設定されていない場合はここで終了
                if (CgiReq == Enums.CgiReqT.None) return;

                // The camera value goes through txtBox_TextChanged like typed text, so a value
                // that is not an int or is too long for Maximum is replaced with prevText instead
                // of being shown.
                ValueByCamera = GetCameraSettingValue(CgiReq).ToString();

                txtBox.Text = ValueByCamera.ToString();
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e, "");
            }
        }

        /// <summary>
        /// ディスプレイ要素の言語文字列のみ処理を行う
        /// </summary>
        /// <returns></returns>
        private string DisplayTextBox()
        {
            return GetDisplayLanguageStr();
        }

        /// <summary>
        /// ElementBaseから継承する処理
        /// テキストボックスの値を返す
        /// </summary>
        /// <returns></returns>
        public override Object GetDispValue()
        {
            return txtBox.Text;
        }

        /// <summary>
        /// カメラに設定する値を取得
        /// </summary>
        /// <returns></returns>
        public override string GetStringToCameraValue(bool isReset)
        {
            if (!isReset)
            {
                return this.txtBox.Text;
            }
            else
            {
                // With isReset the box content is ignored and the literal "reset" is returned in
                // its place.
                return "reset";
            }
        }

        /// <summary>
        /// Last text accepted by the filters; the box falls back to it whenever new text is
        /// rejected.
        /// </summary>
        private string prevText = "";

        /// <summary>
        /// ロード処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KbpsTextBoxElement_Loaded(object sender, RoutedEventArgs e)
        {
            // Captures the text present at load, so the first rejected edit restores that value
            // rather than an empty string.
            prevText = txtBox.Text;
        }

        /// <summary>
        /// テキストBOXの値が変更された場合
        /// 書式を確認
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtBox.Text))
            {
                int result;
                // Length of Maximum's decimal form: with the default 24576 this is 5, so "99999"
                // passes here and "100000" is refused.
                int maxLength = Maximum.ToString().Length;

                // int.TryParse with default styles also accepts a leading sign and surrounding
                // whitespace, so "-5" or " 12" get through and are corrected only on focus loss;
                // text beyond the int range fails and is reverted.
                if (int.TryParse(txtBox.Text, out result))
                {
                    if (txtBox.Text.Length > maxLength)
                    {
                        txtBox.Text = prevText;
                        // Moving the caret to the end keeps further typing at the end after the
                        // text is swapped back.
                        txtBox.SelectionStart = txtBox.Text.Length;
                    }
                }
                else
                {
                    txtBox.Text = prevText;
                    txtBox.SelectionStart = txtBox.Text.Length;
                }
            }
            // Setting txtBox.Text above raises this handler again with the restored text, which is
            // accepted; in every case prevText ends equal to the current text.
            prevText = txtBox.Text;
        }

        /// <summary>
        /// Kbpsコントロールであるかの判定処理
        /// </summary>
        /// <returns></returns>
        public override bool IsKpbsElement()
        {
            return true;
        }

        /// <summary>
        /// テキストボックスからフォーカスが外れる際の
        /// 閾値を超えていないか確認する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtBox.Text))
            {
                int result;
                if (int.TryParse(txtBox.Text, out result))
                {
                    // Clamping example with the defaults: "30000" becomes "24576", "10" or "-5"
                    // becomes "64", and "500" is kept.
                    if (result > Maximum)
                    {
                        result = Maximum;
                        txtBox.Text = result.ToString();
                        txtBox.SelectionStart = txtBox.Text.Length;
                    }
                    else if (result < Minimum)
                    {
                        result = Minimum;
                        txtBox.Text = result.ToString();
                        txtBox.SelectionStart = txtBox.Text.Length;
                    }
                }
                else
                {
                    txtBox.Text = prevText;
                    txtBox.SelectionStart = txtBox.Text.Length;
                }
            }
            else
            {
                // An empty box is filled with Minimum, 64 by default, instead of being left blank.
                txtBox.Text = Minimum.ToString();
                txtBox.SelectionStart = txtBox.Text.Length;
            }
            // Keeps prevText matching the corrected text, so a later rejected edit falls back to
            // the clamped value.
            prevText = txtBox.Text;
        }

        public KbpsTextBoxElement()
        {
            InitializeComponent();
            ErrGrid = errMsgGrid;
            ErrText = txtError;
            // No tip message part is given for this element, so TipMsg is null.
            TipMsg = null;
            errMsgGrid.SetValue(Grid.VisibilityProperty, Visibility.Collapsed);
            txtError.SetValue(TextBlock.TextProperty, CommonFunc.GetLanguageStr(60534));
        }
    }
}
