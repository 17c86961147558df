/*
 * A TextBox that restricts which characters can be entered according to an InputLimitSettings
 * object. Typed characters are judged one at a time by IsValidChar in PreviewTextInput. After an
 * IME composition, flagged by _imeFlag from the composition-update handler, the whole Text is
 * rescanned and disallowed characters are stripped instead. Paste, copy and cut are intercepted
 * and reimplemented so pasted text goes through the same filter, gated by EnableCopyPaste.
 * Assigning a new InputLimit object reruns SetInputMode to set the IME state and MaxLength, and
 * losing focus clamps numbers or restores a default string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace GarsaVik.AiOnsiteOfflineTools.Control
{
    public class TextBoxElement : TextBox
    {
        /// <summary>
        /// Static, so it applies to every instance; when true, the Numeric branch of IsValidChar
        /// rejects digits while Shift is held.
        /// </summary>
        public static bool ShiftCheck = false;
        /// <summary>
        /// The default InputLimitSettings instance comes from the metadata and is shared by every
        /// element that never assigns its own; the change callback does not run for a default, so
        /// SetInputMode and MaxLength stay unapplied until InputLimit is set.
        /// </summary>
        public static readonly DependencyProperty InputLimitProperty =
            DependencyProperty.RegisterAttached("InputLimit", typeof(InputLimitSettings), typeof(TextBoxElement),
            new FrameworkPropertyMetadata(new InputLimitSettings(), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(ChangedInputLimit)));

        public static readonly DependencyProperty EnableCopyPasteProperty =
            DependencyProperty.RegisterAttached("EnableCopyPaste", typeof(bool), typeof(TextBoxElement),
            new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(ChangedEnableCopyPaste)));

        public InputLimitSettings InputLimit
        {
            get
            {
                return (InputLimitSettings)GetValue(InputLimitProperty);
            }
            set
            {
                SetValue(InputLimitProperty, value);
            }
        }

        /// <summary>
        /// True while an IME composition string is non-empty; set by
        /// TextBoxCustom_PreviewTextInputUpdate and cleared once the committed text reaches
        /// TextBoxCustom_PreviewTextInput.
        /// </summary>
        private bool _imeFlag;

        public bool EnableCopyPaste
        {
            get
            {
                return (bool)GetValue(EnableCopyPasteProperty);
            }
            set
            {
                SetValue(EnableCopyPasteProperty, value);
            }
        }

        public TextBoxElement()
        {
            // 貼り付けされたとき
            DataObject.AddPastingHandler(this, new DataObjectPastingEventHandler(CatchPastingEvent));

            // コピーされたとき
            DataObject.AddCopyingHandler(this, new DataObjectCopyingEventHandler(this.CatchCopyingEvent));

            // 切り取りされたとき
            this.CommandBindings.Add(new CommandBinding(
                ApplicationCommands.Cut,
                new ExecutedRoutedEventHandler(CatchCuttingEvent)));

            this.GotFocus += new RoutedEventHandler(this.TextBoxCustom_OnGotFocus);
            this.PreviewTextInput += new TextCompositionEventHandler(this.TextBoxCustom_PreviewTextInput);
            this.LostFocus += new RoutedEventHandler(this.TextBoxCustom_LostFocus);
            this.EnableCopyPaste = true;
            // Composition updates arrive here before the final text input, which lets _imeFlag
            // mark that the next PreviewTextInput follows IME conversion.
            TextCompositionManager.AddPreviewTextInputUpdateHandler(this, new TextCompositionEventHandler(this.TextBoxCustom_PreviewTextInputUpdate));

            VerticalContentAlignment = VerticalAlignment.Center;
            InputBindings.Add(new KeyBinding(ApplicationCommands.NotACommand, Key.Space, ModifierKeys.None));
            InputBindings.Add(new KeyBinding(ApplicationCommands.NotACommand, Key.Space, ModifierKeys.Shift));
        }

        /// <summary>
        /// IMEの制御を変更する
        /// </summary>
        /// <param name="settings"></param>
        public void SetInputMode(InputLimitSettings settings)
        {
            // LimitedMode true means InputMode lists the allowed classes; false means it lists
            // excluded ones, matching the test used when filtering characters.
            var mode = settings.InputMode;

            if (settings.LimitedMode)
            {
                // Any IME-related bit turns the IME on, and the conversion mode follows the first
                // bit found in this order: full width, half kana, full-width kana. The default
                // InputMode 0x0F contains FullWidthCharacter, so it gets FullShape|Native, while a
                // Numeric-only 0x02 falls to the else branch and suspends the IME.
                if ((int)InputModes.FullWidthCharacter == ((int)InputModes.FullWidthCharacter & mode) ||
                    (int)InputModes.KanaHalf == ((int)InputModes.KanaHalf & mode) ||
                    (int)InputModes.KanaFullWidth == ((int)InputModes.KanaFullWidth & mode))
                {
                    InputMethod.SetIsInputMethodSuspended(this, false);
                    InputMethod.SetPreferredImeState(this, InputMethodState.On);

                    if ((int)InputModes.FullWidthCharacter == ((int)InputModes.FullWidthCharacter & mode))
                    {
                        ImeConversionModeValues cm = ImeConversionModeValues.FullShape | ImeConversionModeValues.Native;
                        InputMethod.SetPreferredImeConversionMode(this, cm);
                    }
                    else if ((int)InputModes.KanaHalf == ((int)InputModes.KanaHalf & mode))
                    {
                        InputMethod.SetPreferredImeConversionMode(this, ImeConversionModeValues.Native);
                    }
                    else if ((int)InputModes.KanaFullWidth == ((int)InputModes.KanaFullWidth & mode))
                    {
                        InputMethod.SetPreferredImeConversionMode(this, ImeConversionModeValues.Katakana | ImeConversionModeValues.FullShape);
                    }
                }
                else
                {
                    InputMethod.SetPreferredImeState(this, InputMethodState.Off);
                    InputMethod.SetIsInputMethodSuspended(this, true);
                }
            }
            else
            {
                // In exclusion mode the IME is switched off only when all three IME-related
                // classes are excluded; otherwise it is left on in alphanumeric conversion.
                // ProjectName 0x14, for instance, lacks FullWidthCharacter and lands in the else
                // branch.
                if ((int)InputModes.FullWidthCharacter == ((int)InputModes.FullWidthCharacter & mode) &&
                    (int)InputModes.KanaHalf == ((int)InputModes.KanaHalf & mode) &&
                    (int)InputModes.KanaFullWidth == ((int)InputModes.KanaFullWidth & mode))
                {
                    InputMethod.SetPreferredImeState(this, InputMethodState.Off);
                    InputMethod.SetIsInputMethodSuspended(this, true);
                }
                else
                {
                    InputMethod.SetIsInputMethodSuspended(this, false);
                    InputMethod.SetPreferredImeState(this, InputMethodState.On);
                    InputMethod.SetPreferredImeConversionMode(this, ImeConversionModeValues.Alphanumeric);
                }
            }

            // TextBox.MaxLength itself caps native typing, and OnPaste derives its remaining room
            // from it.
            MaxLength = settings.MaxLength;
        }

        /// <summary>
        /// Writes into the existing InputLimit object instead of replacing it, so ChangedInputLimit
        /// does not fire and the IME settings and MaxLength are not reapplied.
        /// </summary>
        private void SetInputLimitPropaty(bool limitedMode, int mode, string validChars)
        {
            InputLimit.LimitedMode = limitedMode;
            InputLimit.InputMode = mode;
            InputLimit.ValidChars = validChars;
        }

        /// <summary>
        /// Copies layout, text, IME flags and a separate InputLimit. Assigning the cloned
        /// InputLimit triggers ChangedInputLimit, and SetInputMode then overrides the IME state
        /// copied just before and resets MaxLength from the settings. EnableCopyPaste is not
        /// copied; the clone keeps the true set in its constructor.
        /// </summary>
        public TextBoxElement Clone()
        {
            TextBoxElement toTextBox = new TextBoxElement()
            {
                HorizontalAlignment = this.HorizontalAlignment,
                VerticalAlignment = this.VerticalAlignment,
                Height = this.Height,
                Width = this.Width,
                TabIndex = this.TabIndex,
                Focusable = this.Focusable,
                Tag = this.Tag,
                MaxLength = this.MaxLength,
                Foreground = this.Foreground,
                Background = this.Background,
                IsEnabled = this.IsEnabled
            };
            InputMethod.SetIsInputMethodSuspended(toTextBox, InputMethod.GetIsInputMethodSuspended(this));
            InputMethod.SetPreferredImeState(toTextBox, InputMethod.GetPreferredImeState(this));
            toTextBox.Text = this.Text;
            toTextBox.InputLimit = this.InputLimit.Clone();

            return (toTextBox);
        }

        #region OnEventMethod

        /// <summary>
        /// 貼りつけイベント
        /// </summary>
        protected virtual void OnPaste()
        {
            try
            {
                // Non-text clipboard content is ignored, leaving the text and selection unchanged.
                if (!Clipboard.ContainsText()) return;

                var strAdd = string.Empty;
                string clipText = Clipboard.GetText();

                // When the box is already full and nothing is selected, there is no room, so the
                // paste is dropped.
                if (MaxLength > 0 && MaxLength == this.Text.Length && this.SelectedText.Length == 0) return;

                int s;
                // Room left once the selection is replaced; for example, MaxLength 10, an
                // 8-character text and a 2-character selection give 4. When MaxLength is 0 this
                // value is zero or negative, and since sb.Length is at least 1 when compared, the
                // break never fires and the whole filtered clipboard is inserted.
                int maxAddLength = MaxLength - (this.Text.Length - this.SelectedText.Length);

                var sb = new StringBuilder();
                for (int i = 0; i < clipText.Length; i++)
                {
                    // 入力制限モード = 入力できる文字の場合
                    // 入力除外モード = 除外対象外の文字の場合
                    if (!InputLimit.LimitedMode != IsValidChar(clipText[i]))
                    {
                        sb.Append(clipText[i]);

                        // Stops appending once the filtered characters fill the available room.
                        if (sb.Length == maxAddLength) break;
                    }
                }
                strAdd = sb.ToString();
                // The selection is removed first and the filtered text inserted at its start; for
                // instance, "abcd" with "bc" selected and "XY" pasted becomes "aXYd" with the
                // caret at 3.
                s = this.SelectionStart;

                // 選択文字があれば、切り取り
                this.Text = this.Text.Remove(s, this.SelectedText.Length);

                // テキストに挿入
                this.Text = this.Text.Insert(s, strAdd);

                this.Select(s + strAdd.Length, 0);

            }
            catch (ExternalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
            }
        }

        /// <summary>
        /// コピーイベント
        /// </summary>
        protected virtual void OnCopy()
        {
            try
            {

                // With no selection the clipboard is left untouched.
                if (this.SelectedText.Length == 0) return;

                Clipboard.SetText(this.SelectedText);
            }
            catch (ExternalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
            }
        }

        /// <summary>
        /// 切り取り
        /// </summary>
        protected virtual void OnCut()
        {
            try
            {
                if (this.SelectedText.Length == 0) return;

                // The start is read before Text is replaced so the caret can be put back where the
                // removed selection began.
                int s = this.SelectionStart;

                Clipboard.SetText(this.SelectedText);
                this.Text = this.Text.Remove(s, this.SelectedText.Length);

                this.Select(s, 0);

            }
            catch (ExternalException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
            }

        }

        #endregion

        #region Key Check

        /// <summary>
        /// 引数文字列の判定メソッド
        /// </summary>
        /// <param name="characterCode"></param>
        /// <returns></returns>
        private bool IsValidChar(char characterCode)
        {
            bool flag = false;
            bool shiftFlag = false;

            // Keyboard.Modifiers reflects the keys held at the moment of the check, so this also
            // applies to each character of a paste.
            if ((ShiftCheck) && (Keyboard.Modifiers & ModifierKeys.Shift) != 0)
            {
                shiftFlag = true;
            }

            // 英数字
            if ((int)InputModes.Alpha == ((int)InputModes.Alpha & InputLimit.InputMode) && !flag)
            {
                flag = IsAlpha(characterCode);
            }

            //数字
            if (!flag && (int)InputModes.Numeric == ((int)InputModes.Numeric & InputLimit.InputMode))
            {
                // Under ShiftCheck a digit typed with Shift held fails here, though the Decimal
                // branch below can still accept it, because it calls IsNumeric without the Shift
                // test.
                if (ShiftCheck)
                {
                    if (!flag && !shiftFlag) flag = IsNumeric(characterCode);
                }
                else
                {
                    if (!flag) flag = IsNumeric(characterCode);
                }
            }

            // 半角カナ
            if (!flag && (int)InputModes.KanaHalf == ((int)InputModes.KanaHalf & InputLimit.InputMode) && !flag)
            {
                flag = IsHalfKana(characterCode);
            }

            // 漢字・ひらがな・全角カナ
            if (!flag && ((int)InputModes.FullWidthCharacter == ((int)InputModes.FullWidthCharacter & InputLimit.InputMode)))
            {
                // FullWidthCharacter accepts hiragana, full-width katakana and all ranges in
                // IsKanji, which include full-width digits and Latin letters.
                if (!flag) flag = IsKanjiHirakana(characterCode);
                if (!flag) flag = IsKanjiKana(characterCode);
                if (!flag) flag = IsKanji(characterCode);
            }

            // 全角カナ
            if (!flag && (int)InputModes.KanaFullWidth == ((int)InputModes.KanaFullWidth & InputLimit.InputMode) && !flag)
            {
                flag = IsKanjiKana(characterCode);
            }

            // 数値小数
            if (!flag && ((int)InputModes.Decimal == ((int)InputModes.Decimal & InputLimit.InputMode)))
            {
                if (!flag) flag = IsNumeric(characterCode);
                if (!flag)
                {
                    return Convert.ToChar(".") == characterCode;
                }
            }

            // プロジェクト名
            if (!flag && (int)InputModes.ProjectName == ((int)InputModes.ProjectName & InputLimit.InputMode))
            {
                // Convert.ToChar requires a one-character string, which each entry is.
                List<string> printDisableCharList = new List<string>() { @"/", @"\", @":", ",", @"。", @"*", @"?", "\"", @"<", @">", @"|", @" " };
                foreach (var item in printDisableCharList)
                {
                    if(Convert.ToChar(item) == characterCode)
                    {
                        return false;
                    }
                }
                return true;
            }

            // 指定文字
            if (!flag && !string.IsNullOrEmpty(InputLimit.ValidChars))
            {
                var vc = InputLimit.ValidChars.ToCharArray();
                for (int i = 0; i < vc.Length; i++)
                {
                    if (characterCode == vc[i])
                    {
                        flag = true;
                        break;
                    }
                }
            }
            return (flag);
        }

        private bool IsAlpha(char chr)
        {
            bool flag = false;

            // ASCII letters only; full-width Latin letters fall under IsKanji instead.
            if (('a' <= chr && 'z' >= chr) ||
                ('A' <= chr && 'Z' >= chr))
            {
                flag = true;
            }

            return (flag);
        }

        private bool IsNumeric(char chr)
        {
            bool flag = false;

            // ASCII digits only; full-width digits U+FF10 to U+FF19 fall inside the IsKanji
            // full-width range.
            if (('0' <= chr && '9' >= chr))
            {
                flag = true;
            }

            return (flag);
        }

        private bool IsHalfKana(char chr)
        {
            bool flag = false;

            // U+FF65 to U+FF9F, the halfwidth katakana block.
            if ((Convert.ToUInt32(chr) >= 0xff65 && Convert.ToUInt32(chr) <= 0xff9f))
            {
                flag = true;
            }

            return (flag);
        }

        private bool IsKanjiHirakana(char chr)
        {
            bool flag = false;

            // U+3040 to U+309F, the hiragana block.
            if ((Convert.ToUInt32(chr) >= 0x3040 && Convert.ToUInt32(chr) <= 0x309f))
            {
                flag = true;
            }

            return (flag);
        }

        private bool IsKanjiKana(char chr)
        {
            bool flag = false;
            // U+30A0 to U+30FF, the katakana block.
            if ((Convert.ToUInt32(chr) >= 0x30a0 && Convert.ToUInt32(chr) <= 0x30ff))
            {
                flag = true;
            }

            return (flag);
        }

        private bool IsKanji(char chr)
        {
            bool flag = false;

            //丸囲み数字
            if ((Convert.ToUInt32(chr) >= 0x2460) && (Convert.ToUInt32(chr) <= 0x2473))
            {
                flag = true;
            }
            //CJK記号及び句読点
            else if ((Convert.ToUInt32(chr) >= 0x3000 && Convert.ToUInt32(chr) <= 0x301f))
            {
                flag = true;
            }
            //CJK統合漢字
            else if ((Convert.ToUInt32(chr) >= 0x4e00 && Convert.ToUInt32(chr) <= 0xfa2d))
            {
                flag = true;
            }
            //全角英数字及び記号
            else if ((Convert.ToUInt32(chr) >= 0xff01 && Convert.ToUInt32(chr) <= 0xff5e))
            {
                flag = true;
            }
            //全角記号
            else if ((Convert.ToUInt32(chr) >= 0xffe0 && Convert.ToUInt32(chr) <= 0xffe5))
            {
                flag = true;
            }
            return (flag);
        }

        #endregion

        #region Event Override

        private void TextBoxCustom_OnGotFocus(object sender, EventArgs e)
        {
            // Selecting everything on focus means the next typed character replaces the whole
            // content.
            this.SelectAll();
        }

        private void TextBoxCustom_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            if (e.Text.Length == 0)
                return;

            bool limitedMode = this.InputLimit.LimitedMode;

            // Uses InputLimit.MaxLength, which SetInputMode also copies to TextBox.MaxLength. For
            // example, MaxLength 10, 9 characters with no selection and an input of 2 gives 11, so
            // the input is blocked; nothing later resets Handled to false.
            if (this.InputLimit.MaxLength > 0 && this.Text.Length - this.SelectedText.Length + e.Text.Length > this.InputLimit.MaxLength)
                e.Handled = true;

            var validFlg = true;

            // After an IME composition the committed text is not judged by e.Text; instead the
            // current Text is scanned and each disallowed character is removed with Replace, which
            // drops every occurrence of it. In limited Numeric mode, for example, "1ア1" becomes
            // "11".
            if (this._imeFlag)
            {
                var s = this.Text;
                for (int i = 0; i < this.Text.Length; i++)
                {
                    validFlg = IsValidChar(this.Text[i]);
                    if (!limitedMode == validFlg)
                    {
                        s = s.Replace(Text[i].ToString(), String.Empty);
                    }
                }

                this.Text = s;
                this._imeFlag = false;
                return;
            }
            else
            {
                // Only the first character of the input is judged, and the whole input is blocked
                // when it is rejected.
                validFlg = IsValidChar(e.Text[0]);
                if (!limitedMode == validFlg)
                {
                    e.Handled = true;
                }
            }
        }

        private void TextBoxCustom_LostFocus(object sender, RoutedEventArgs e)
        {
            // Integer clamp: with MinNum 1 and MaxNum 99, "150" becomes "99", and any unparseable
            // text, including an empty box, becomes "1".
            if (this.InputLimit.NumRangeMode)
            {
                var rval = 0;
                if (Int32.TryParse(this.Text, out rval))
                {
                    if (rval < this.InputLimit.MinNum) { rval = this.InputLimit.MinNum; };
                    if (this.InputLimit.MaxNum < rval) { rval = this.InputLimit.MaxNum; }
                    this.Text = rval.ToString();
                }
                else
                {
                    this.Text = this.InputLimit.MinNum.ToString();
                }
            }

            // Runs after the integer step when both modes are on. Double.TryParse uses the current
            // culture, and unparseable text becomes DecimalMinNum.
            if (this.InputLimit.DecimalRangeMode)
            {
                double rval = 0;

                if (Double.TryParse(this.Text, out rval))
                {
                    if (rval < this.InputLimit.DecimalMinNum) { rval = this.InputLimit.DecimalMinNum; }
                    if (this.InputLimit.DecimalMaxNum < rval) { rval = this.InputLimit.DecimalMaxNum; }
                    this.Text = rval.ToString();
                }
                else
                {
                    this.Text = this.InputLimit.DecimalMinNum.ToString();
                }
            }

            if (this.InputLimit.StringInitValFillMode)
            {
                // Text whose length falls outside MinLength..MaxLength is replaced by
                // InitialString; with MaxLength 0, any non-empty text is replaced.
                if (this.Text.Length < this.InputLimit.MinLength || this.Text.Length > this.InputLimit.MaxLength)
                {
                    this.Text = this.InputLimit.InitialString;
                }
            }
        }

        private void TextBoxCustom_PreviewTextInputUpdate(object sender, TextCompositionEventArgs e)
        {
            // A cancelled or finished composition arrives with empty text and clears the flag, so
            // ordinary typing goes back to per-character checking.
            if (e.TextComposition.CompositionText.Length == 0)
            {
                this._imeFlag = false;
                return;
            }
            else
            {
                this._imeFlag = true;
            }
        }

        #endregion

        #region event propaty

        private static void ChangedInputLimit(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var u = (TextBoxElement)obj;
            InputLimitSettings settings;
            // A null value is replaced by default settings only for this SetInputMode call; the
            // property itself keeps null.
            if (e.NewValue != null)
            {
                settings = (InputLimitSettings)e.NewValue;
            }
            else
            {
                settings = new InputLimitSettings();
            }
            u.SetInputMode(settings);
        }

        private static void ChangedEnableCopyPaste(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var u = (TextBoxElement)obj;
            bool flg = (bool)e.NewValue;
            // Writing back the value just set raises no further change callback, because the
            // property already holds it.
            u.EnableCopyPaste = flg;
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// 貼りつけイベント処理化
        /// </summary>
        /// <param name="sender">TextBoxオブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void CatchPastingEvent(object sender, DataObjectPastingEventArgs e)
        {
            if (this.EnableCopyPaste)
            {
                OnPaste();
            }
            // Cancelling after the custom paste keeps WPF from pasting the raw clipboard as well;
            // when EnableCopyPaste is false, paste does nothing.
            e.CancelCommand();
        }

        /// <summary>
        /// コピーイベント処理化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CatchCopyingEvent(object sender, DataObjectCopyingEventArgs e)
        {
            if (this.EnableCopyPaste)
            {
                OnCopy();
            }
            // The built-in copy is always cancelled, so copying happens only through OnCopy and
            // only when EnableCopyPaste is true.
            e.CancelCommand();
        }

        /// <summary>
        /// 切り取りイベント処理化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CatchCuttingEvent(object sender, ExecutedRoutedEventArgs e)
        {
            // This binding handles ApplicationCommands.Cut for the element, and with
            // EnableCopyPaste false the cut request does nothing here.
            if (this.EnableCopyPaste)
            {
                OnCut();
            }
        }

        #endregion
    }

    /// <summary>
    /// 入力制限カスタムクラス
    /// </summary>
    public class InputLimitSettings
    {
        /// <summary>入力制限プロパティ</summary>
        public int InputMode { get; set; }

        /// <summary>入力最大文字数</summary>
        public int MaxLength { get; set; }

        /// <summary>入力最小文字数</summary>
        public int MinLength { get; set; }

        /// <summary>入力可否モード</summary>
        public bool LimitedMode { get; set; }

        /// <summary>指定文字列</summary>
        public string ValidChars { get; set; }

        /// <summary>数値範囲チェック有効プロパティ</summary>
        public bool NumRangeMode { get; set; }

        /// <summary>
        /// When true, losing focus parses the text as a double and clamps it between DecimalMinNum
        /// and DecimalMaxNum.
        /// </summary>
        public bool DecimalRangeMode { get; set; }

        /// <summary>数値範囲チェック最大値プロパティ</summary>
        public int MaxNum { get; set; }

        /// <summary>数値範囲チェック最小値プロパティ</summary>
        public int MinNum { get; set; }

        /// <summary>
        /// Upper bound for the double clamp; DecimalMinNum is also the fallback when parsing fails.
        /// </summary>
        public double DecimalMaxNum { get; set; }
        public double DecimalMinNum { get; set; }

        /// <summary>入力パスワードマスク文字プロパティ</summary>
        public char PasswordChar { get; set; }

        /// <summary>入力不足時補充モードプロパティ</summary>
        public bool StringInitValFillMode { get; set; }

        /// <summary>入力不足時補充初期設定値プロパティ</summary>
        public string InitialString { get; set; }

        /// <summary>IMEの有効・無効設定プロパティ </summary>
        public bool EnableIme { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputLimitSettings()
        {
            // 0x0F, the same value as InputModes.Any. It allows letters, digits, half kana and
            // full-width characters but not the KanaFullWidth bit, so the Decimal and ProjectName
            // branches do not apply by default.
            InputMode = (int)(InputModes.Alpha | InputModes.Numeric | InputModes.KanaHalf | InputModes.FullWidthCharacter);
            MaxLength = 10;
            MinLength = 0;
            LimitedMode = true;
            ValidChars = string.Empty;
            NumRangeMode = false;
            MaxNum = 0;
            MinNum = 0;
            PasswordChar = '●';
            DecimalRangeMode = false;
            DecimalMaxNum = 0;
            DecimalMinNum = 0;
            StringInitValFillMode = false;
            InitialString = string.Empty;
            EnableIme = true;
        }

        /// <summary>
        /// インスタンスコピー
        /// </summary>
        /// <returns>複製インスタンス</returns>
        public InputLimitSettings Clone()
        {
            // Every member is a value type or a string, so this member-wise copy shares nothing
            // that can be mutated with the original.
            return (new InputLimitSettings()
            {
                InputMode = this.InputMode,
                MaxLength = this.MaxLength,
                MinLength = this.MinLength,
                LimitedMode = this.LimitedMode,
                ValidChars = this.ValidChars,
                NumRangeMode = this.NumRangeMode,
                MaxNum = this.MaxNum,
                MinNum = this.MinNum,
                PasswordChar = this.PasswordChar,
                DecimalRangeMode = this.DecimalRangeMode,
                DecimalMaxNum = this.DecimalMaxNum,
                DecimalMinNum = this.DecimalMinNum,
                StringInitValFillMode = this.StringInitValFillMode,
                InitialString = this.InitialString,
                EnableIme = this.EnableIme,
            }
            );
        }
    }
}
