/*
 * Attaches input-limit rules, held in an InputLimitModel, to TextBoxCustom controls through the
 * attached Mask property, and checks their text while typing, on focus loss, when enabled state
 * changes and on an initial check. When the property changes, OnMaskChanged detaches and
 * re-attaches the focus, text, enabled and text-composition handlers, and sets the IME state and
 * MaxLength. Each check passes the last checked text (PrevText) and the current text to
 * InputLimitModelMgr.Instance. It gets back a status and possibly corrected text, writes that text
 * back when asked to, records the status on the linked ElementBase and shows or hides its error
 * grid. Composition handlers keep ImeStatus true while an IME is composing, so half-typed text is
 * not checked. Checks run only while InputLimitModelMgr.GlobleStatus is true, and most paths also
 * wait until the element's IsSubmit is true.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using System;
using System.Collections.Generic;
using System.Windows;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using System.Windows.Controls;
using System.Windows.Input;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    public static class Masking
    {
        /// <summary>
        /// Maps each InputLimitT value, as an int, to its BaseEnumAttribute, whose LanId picks the
        /// language string for the error text; it is filled once by the static constructor and only
        /// read afterwards.
        /// </summary>
        private static Dictionary<int, BaseEnumAttribute> InputLimitTDic;

        /// <summary>
        /// textbox路线绑定InputLimitModel
        /// </summary>
        public static readonly DependencyProperty MaskProperty = DependencyProperty.RegisterAttached("Mask",
                                                                                                typeof(InputLimitModel),
                                                                                                typeof(Masking),
                                                                                                new FrameworkPropertyMetadata(null, OnMaskChanged));
        /// <summary>
        /// The static constructor runs before the class is first used, so the map is ready before
        /// any handler or ErrorMessageDisplay indexes it.
        /// </summary>
        static Masking()
        {
            // 获取描述
            InputLimitTDic = DescriptionHelper.GetEnumFiledDescriptionByType<BaseEnumAttribute>(typeof(InputLimitT));
        }

        /// <summary>
        /// textbox路线绑定Mask
        /// </summary>
        /// <param name="textBox"></param>
        /// <returns></returns>
        public static InputLimitModel GetMask(TextBoxCustom textBox)
        {
            // A null box yields a null model rather than an exception.
            if (textBox == null) return null;
            var inputLimitModel = textBox.GetValue(MaskProperty) as InputLimitModel;

            // Reading the mask also writes the box into the model's control field, so the model
            // points at the box it was last read from or set on.
            if (inputLimitModel != null) inputLimitModel.control = textBox;
            return inputLimitModel;
        }

        /// <summary>
        /// textbox路线绑定Mask
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="mask"></param>
        public static void SetMask(TextBoxCustom textBox, InputLimitModel mask)
        {
            if (textBox == null) return;
            // MaxLength is applied before the value is stored; a null mask skips this and is still
            // stored.
            if (mask != null)
            {
                mask.control = textBox;
                UpdateMaxLength(textBox, mask);               
            }

            textBox.SetValue(MaskProperty, mask);
        }

        /// <summary>
        /// 只考虑这一种错误输出文言
        /// </summary>
        /// <param name="inputLimitT"></param>
        /// <param name="elementBase"></param>
        /// <param name="limitModel"></param>
        private static void ErrorMessageDisplay(InputLimitT inputLimitT, ElementBase elementBase, InputLimitModel limitModel)
        {
            // InputLimitTDic must hold every status passed here, otherwise the indexer throws
            // KeyNotFoundException; the callers in LostFocus, InitInputLimit and the typing
            // handler check ContainsKey first.
            var text = CommonFunc.GetLanguageStr(InputLimitTDic[(int)inputLimitT].LanId);
            // NeedInput0 fills the format slot with the element's display name, and PasswordMore
            // fills it with MaxLength.Value, so that status needs a model with MaxLength set;
            // every other status uses the text as it is.
            switch (inputLimitT)
            {
                case InputLimitT.NeedInput0:                    
                    var languageStr = elementBase.GetDisplayLanguageStr(null);
                    elementBase.ErrText.Text = string.Format(text, languageStr);
                    break;
                case InputLimitT.PasswordMore:
                    elementBase.ErrText.Text = string.Format(text, limitModel.MaxLength.Value);
                    break;
                default:
                    elementBase.ErrText.Text = text;                    
                    break;
            }           

            // 显示错误提示文字
            elementBase.ErrGrid.Visibility = Visibility.Visible;            
        }

        /// <summary>
        /// 绑定的mask属性改变时,绑定的事件
        /// </summary>
        /// <param name="dependencyObject"></param>
        /// <param name="e"></param>
        private static void OnMaskChanged(DependencyObject dependencyObject,
                                      DependencyPropertyChangedEventArgs e)
        {
            // A DependencyObject that is not a TextBoxCustom gives null here.
            var textBox = dependencyObject as TextBoxCustom;
            // Handlers are removed first so that the AddEvent call below never leaves one attached
            // twice; removing a handler that is not attached has no effect.
            RemoveEvent(textBox);
            // Inside the change callback the property already holds the new value, so this reads
            // the incoming model and points its control field at this box.
            var limitModel = GetMask(textBox);

            if (limitModel == null) return;

            InputLimitModel changedModel = e.NewValue as InputLimitModel;

            // A null new value clears the property and leaves the box with no handlers, since they
            // were removed above.
            if (changedModel == null)
            {
                textBox.ClearValue(MaskProperty);
                return;
            }
            
            // IME state and MaxLength follow the new model before the handlers are attached again.
            EnableIme(textBox, limitModel);
            UpdateMaxLength(textBox, limitModel);
            textBox.SetValue(MaskProperty, changedModel);
            AddEvent(textBox);
        }

        /// <summary>
        /// 设置输入法状态
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="limitModel"></param>
        private static void EnableIme(TextBoxCustom textBox, InputLimitModel limitModel)
        {
            // The IME is switched off unless the model's WordsFlag includes ValidExceptAscii; this
            // method never switches it back on.
            if (!limitModel.WordsFlag.HasFlag(WordsFlagT.ValidExceptAscii)) 
            {
                InputMethod.SetIsInputMethodEnabled(textBox, false);
            }
        }

        /// <summary>
        /// 根据最大长度设置文本框最大输入长度
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="limitModel"></param>
        public static void UpdateMaxLength(TextBoxCustom textBox, InputLimitModel limitModel)
        {
            // With no MaxLength in the model, the box keeps whatever MaxLength it already had.
            if(limitModel.MaxLength.HasValue)
                textBox.MaxLength = limitModel.MaxLength.Value;
        }

        /// <summary>
        /// 移除文本框上用于输入限制的事件
        /// </summary>
        /// <param name="textBox"></param>
        public static void RemoveEvent(TextBoxCustom textBox)
        {
            //输入框判断事件
            textBox.GotFocus -= textBox_GotFocus;
            // Every handler that AddEvent attaches is removed here as well, so the pair can be
            // called in turn on the same box.
            textBox.LostFocus -= textBox_LostFocus;
            textBox.TextChanged -= textBox_TextChanged;
            textBox.IsEnabledChanged -= textBox_IsEnabledChanged;
            TextCompositionManager.RemovePreviewTextInputHandler(textBox, textBox_PreviewTextInput);
            TextCompositionManager.RemovePreviewTextInputUpdateHandler(textBox, textBox_PreviewTextInputUpdate);
            TextCompositionManager.RemovePreviewTextInputStartHandler(textBox, textBox_PreviewTextInputStart);
        }

        /// <summary>
        /// 添加文本框上用于输入限制的事件
        /// </summary>
        /// <param name="textBox"></param>
        public static void AddEvent(TextBoxCustom textBox)
        {
            // The text-composition handlers go through TextCompositionManager because those are
            // attached routed events, not ordinary CLR events on the box.
            textBox.GotFocus += textBox_GotFocus;
            textBox.LostFocus += textBox_LostFocus;
            textBox.TextChanged += textBox_TextChanged;
            textBox.IsEnabledChanged += textBox_IsEnabledChanged;            
            
            TextCompositionManager.AddPreviewTextInputHandler(textBox, textBox_PreviewTextInput);
            TextCompositionManager.AddPreviewTextInputUpdateHandler(textBox, textBox_PreviewTextInputUpdate);
            TextCompositionManager.AddPreviewTextInputStartHandler(textBox, textBox_PreviewTextInputStart);
        }

        /// <summary>
        /// 关闭错误提示信息
        /// </summary>
        /// <param name="elementBase"></param>
        public static void CloseErrorGrid(ElementBase elementBase)
        {
            // A null element is ignored, which lets callers pass the result of a failed cast
            // straight in.
            if (elementBase != null)
            { 
                // The status is reset to OK under the element's own CgiReq key, not the model's
                // CgiID used after a check.
                elementBase.InputLimitStatus = new KeyValuePair<CgiReqT, InputLimitT>(elementBase.CgiReq, InputLimitT.OK);
                elementBase.ErrGrid.Visibility = Visibility.Collapsed;            
                // The error text is reset to language string 60534 as well as being hidden.
                elementBase.ErrText.Text = CommonFunc.GetLanguageStr(60534);                
            }
        }

        #region Event
        /// <summary>
        /// 当文本框状态发生变化时，启停事件
        /// </summary>
        private static void textBox_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            TextBoxCustom textBox = sender as TextBoxCustom;
            // Password boxes are linked to their element through PasswordBoxCustom.PassWordElement
            // and other boxes through TextBoxElement; the as-cast gives null when the linked
            // object is not an ElementBase. The other handlers resolve the element the same way.
            ElementBase elementBase = textBox.TextBoxCustomType != TextBoxCustomType.PassWord ? textBox.TextBoxElement as ElementBase :
                                                                     (textBox as PasswordBoxCustom).PassWordElement as ElementBase; 
            
            if (textBox.IsEnabled)
            {
                //只有应用过was第一次输入,才启用错误提示
                if (elementBase != null)
                {
                    // After a submit, enabling the box runs the full initial check at once; before
                    // a submit, enabling it only clears any old error, and disabling it always
                    // clears the error.
                    if (elementBase.IsSubmit.IsTrue())
                    {
                        InitInputLimit(textBox);
                    }
                    else
                    {
                        CloseErrorGrid(elementBase);
                    }
                }
            }
            else
            {
                CloseErrorGrid(elementBase);
            }
        }

        /// <summary>
        /// 预览输入法输入开始事件
        /// </summary>
        private static void textBox_PreviewTextInputStart(object sender, TextCompositionEventArgs e)
        {
            (sender as TextBoxCustom).ImeStatus = true;  //输入法输入中
        }

        /// <summary>
        /// 预览输入法输入更新事件
        /// </summary>
        private static void textBox_PreviewTextInputUpdate(object sender, TextCompositionEventArgs e)
        {
            (sender as TextBoxCustom).ImeStatus = true;  //输入法输入中
        }

        /// <summary>
        /// 预览文本输入事件
        /// </summary>
        private static void textBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            (sender as TextBoxCustom).ImeStatus = false;  //输入法输入结束    
        }

        /// <summary>
        /// 失去焦点后事件
        /// </summary>
        private static void textBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // With global checking off, focus loss changes neither widths nor status.
            if (!InputLimitModelMgr.GlobleStatus)
            {
                return;
            }
            TextBoxCustom textBoxCustom = sender as TextBoxCustom;
            ElementBase elementBase = textBoxCustom.TextBoxCustomType != TextBoxCustomType.PassWord ? textBoxCustom.TextBoxElement as ElementBase :
                                                                                                       (textBoxCustom as PasswordBoxCustom).PassWordElement as ElementBase;
            if (elementBase != null)
                elementBase.ErrText.MaxWidth = int.MaxValue;
            textBoxCustom.MaxWidth = int.MaxValue;

            //第一次加载触发LostFouces时，只进行修饰不进行校验
            if (!textBoxCustom.IsTextBoxLoaded || textBoxCustom.TextBoxCustomType == TextBoxCustomType.PassWord) 
            {
                return;
            }
            
            InputLimitModel limitModel = GetMask(textBoxCustom);
            if (limitModel == null)
            {
                return;
            }
            if (elementBase == null)
            {
                return;
            }
            // Before a submit, leaving the box clears the error instead of checking.
            if (!elementBase.IsSubmit.IsTrue())
            {
                CloseErrorGrid(elementBase);
                return;
            }
            // TextChanged is detached so that the Text assignment below does not start a second
            // check from inside this one.
            textBoxCustom.TextChanged -= textBox_TextChanged;
            // The manager receives the last checked text by ref and can replace it with corrected
            // text, which is written back only when FixStatus is set.
            string text = textBoxCustom.PrevText;
            int selectStart = textBoxCustom.SelectionStart;
            // The previous status, the Value of the stored pair, is passed in, and an element with
            // no stored status counts as OK.
            InputLimitT inputLimitT = elementBase.InputLimitStatus==null?InputLimitT.OK: (InputLimitT)elementBase.InputLimitStatus.Value.Value;
            var updLimitT = InputLimitModelMgr.Instance.LostFocusInputLimit(limitModel, textBoxCustom.Text, ref text, textBoxCustom.TextBoxCustomType, CallCheckTypeT.LostFocus, inputLimitT);
            // 进行原始字符串数据修正
            if (InputLimitModelMgr.Instance.FixStatus)
            {
                textBoxCustom.Text = text;
                // The caret is put back at the position saved before the text was replaced.
                textBoxCustom.SelectionStart = selectStart;
            }

            // PrevText now matches the current text, so the next TextChanged only runs a check if
            // the text changes again.
            textBoxCustom.PrevText = textBoxCustom.Text;
            elementBase.InputLimitStatus = new KeyValuePair<CgiReqT, InputLimitT>(limitModel.CgiID, updLimitT);
            if (updLimitT != InputLimitT.OK)
            {
                // A status with no entry in the map is still stored on the element, but it shows
                // no message and leaves the grid as it was.
                if (InputLimitTDic != null && InputLimitTDic.ContainsKey((int)updLimitT))
                {
                    ErrorMessageDisplay(updLimitT, elementBase, limitModel);
                }
                
            }
            else
            {
                // An OK result hides the error grid.
                elementBase.ErrGrid.Visibility = Visibility.Collapsed;                
            }

            // The handler is attached again only on this path; the early returns above happen
            // before it is detached.
            textBoxCustom.TextChanged += textBox_TextChanged;
        }

        /// <summary>
        /// 获取焦点后事件
        /// </summary>
        private static void textBox_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBoxCustom textBox = sender as TextBoxCustom;
            ElementBase elementBase = textBox.TextBoxCustomType != TextBoxCustomType.PassWord ? textBox.TextBoxElement as ElementBase :
                                                                                                (textBox as PasswordBoxCustom).PassWordElement as ElementBase;
            ///文本框在变化时，占用的范围会随着变化，因此当点击该文本框时保持本次长度，直到点击别的位置进行验证。
            ///自动伸缩坑很大
            Application.Current.Dispatcher.BeginInvoke(
                new Action(() =>
                {
                    // This runs at Input priority after the focus change, fixing the box and its
                    // error text to the box's current ActualWidth so that neither resizes while
                    // the user types.
                    textBox.MaxWidth = (int)textBox.ActualWidth;
                    elementBase.ErrText.MaxWidth = (int)textBox.ActualWidth;
                }),
                System.Windows.Threading.DispatcherPriority.Input, null);

            //不进行初期校验
            if (!InputLimitModelMgr.GlobleStatus)
            {
                return;
            }
            // PrevText takes the text as it was on entry, read from SecureText for password boxes,
            // so the first edit is compared against it.
            if (textBox.TextBoxCustomType == TextBoxCustomType.PassWord)
            {
                textBox.PrevText = (textBox as PasswordBoxCustom).SecureText.ConvertToString();
            }
            else 
            {
                textBox.PrevText = textBox.Text;
            }                      
        }

        /// <summary>
        /// 文本框内文本发生改变的时候事件
        /// </summary>
        public static void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!InputLimitModelMgr.GlobleStatus)
            {
                return;
            }
            TextBoxCustom textBox = sender as TextBoxCustom;

            // While an IME composition is open, changes are not checked; textBox_PreviewTextInput
            // clears ImeStatus when the composed text is committed.
            if (textBox.ImeStatus)
            {
                return;
            }

            ElementBase elementBase = textBox.TextBoxCustomType != TextBoxCustomType.PassWord ? textBox.TextBoxElement as ElementBase :
                                                                                                (textBox as PasswordBoxCustom).PassWordElement as ElementBase;
            
            // A missing or disabled element gets status OK and no error; CloseErrorGrid also
            // resets the status, so an existing element is reset twice.
            if (elementBase == null || !elementBase.IsEnabled ) 
            {
                if (elementBase != null) 
                {
                    elementBase.InputLimitStatus = new KeyValuePair<CgiReqT, InputLimitT>(elementBase.CgiReq, InputLimitT.OK);
                }
                
                CloseErrorGrid(elementBase);
                return;
            }

            
            // Before a submit, on an element whose IsEnableSubmit is true, typing only clears
            // errors; if IsEnableSubmit is false, typing is checked even before a submit.
            if (!elementBase.IsSubmit.IsTrue() && elementBase.IsEnableSubmit)
            {
                elementBase.InputLimitStatus = new KeyValuePair<CgiReqT, InputLimitT>(elementBase.CgiReq, InputLimitT.OK);
                CloseErrorGrid(elementBase);
                return;
            }
            

            string oldText;
            PasswordBoxCustom pwdBox = null;
            if (textBox.TextBoxCustomType == TextBoxCustomType.PassWord)
            {
                pwdBox = textBox as PasswordBoxCustom;

                // A password box that is not in edit mode is not checked.
                if (!pwdBox.IsEdit)
                {
                    return;
                }
                oldText = pwdBox.SecureText.ConvertToString();
            }
            else 
            { 
                oldText = textBox.Text;
            }

            // A check runs only when the text differs from the last checked text; for example,
            // PrevText "ab" with current text "ab" returns here, while "abc" is checked.
            if (textBox.PrevText == null || !oldText.Equals(textBox.PrevText))
            {
                //注意：Text的赋值会导致此方法再次被触发 目前方法一开始进行修正判断即可
                InputLimitModel limitModel = GetMask(textBox);
                if (limitModel == null)
                {
                    return;
                }
                // TextChanged, LostFocus and the password box's own text handler are all detached,
                // so the writes below cannot start another check or a focus-loss check.
                textBox.TextChanged -= textBox_TextChanged;
                textBox.LostFocus -= textBox_LostFocus;
                if (textBox.TextBoxCustomType == TextBoxCustomType.PassWord)
                {
                    pwdBox.RemoveTextChangedEvent();
                }
                
                string text = textBox.PrevText;    //记录修改前的输入数据 
                int selectStart = textBox.SelectionStart; //记录修改前的光标位置
                InputLimitT inputLimit = elementBase.InputLimitStatus == null ? InputLimitT.OK : (InputLimitT)elementBase.InputLimitStatus.Value.Value;
                // CallCheckTypeT.InputtIng tells the manager this is a check during typing, and
                // the previous status is passed in as on focus loss.
                var updLimitT = InputLimitModelMgr.Instance.InputLimit(limitModel, oldText, ref text, textBox.TextBoxCustomType, CallCheckTypeT.InputtIng, inputLimit);
                // 文本无效 而且 更新原始字符串数据
                if (updLimitT != InputLimitT.OK || InputLimitModelMgr.Instance.FixStatus)
                {
                    // Corrected text is written when the status is not OK or when FixStatus is
                    // set; a plain text box whose mask includes ValidExceptAscii keeps what the
                    // user typed.
                    if (textBox.TextBoxCustomType == TextBoxCustomType.PassWord)
                    {
                        pwdBox.UpdateSecureText(text);
                        textBox.SelectionStart = selectStart;
                    }
                    else if(!limitModel.WordsFlag.HasFlag(WordsFlagT.ValidExceptAscii))
                    {
                        textBox.Text = text;
                        textBox.SelectionStart = selectStart;
                    }
                }

                if (textBox.TextBoxCustomType == TextBoxCustomType.PassWord)
                {
                    // PrevText is read back from the box after any write, so it always holds what
                    // the box now shows.
                    textBox.PrevText = (textBox as PasswordBoxCustom).SecureText.ConvertToString(); 
                }
                else
                {
                    textBox.PrevText = textBox.Text;
                }
                elementBase.InputLimitStatus = new KeyValuePair<CgiReqT, InputLimitT>(limitModel.CgiID, updLimitT);

                
                // IsFocused is read after the writes, and focus is requested again at Render
                // priority only if the box still reports focus.
                bool Focused = textBox.IsFocused;
                if (updLimitT != InputLimitT.OK)
                {
                    if (InputLimitTDic != null && InputLimitTDic.ContainsKey((int)updLimitT))
                    {
                        ErrorMessageDisplay(updLimitT, elementBase, limitModel);
                    }
                }
                else if (InputLimitModelMgr.Instance.UpdateErrorMsg)
                {
                    elementBase.ErrGrid.Visibility = Visibility.Collapsed;
                }

                if (Focused)
                {
                    Application.Current.Dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            textBox.Focus();
                        }),
                        System.Windows.Threading.DispatcherPriority.Render, null);
                }

                // The handlers are attached again in reverse order, so the box is again watched
                // for both typing and focus loss.
                if (textBox.TextBoxCustomType == TextBoxCustomType.PassWord)
                {
                    pwdBox.AddTextChangedEvent();
                }
                textBox.LostFocus += textBox_LostFocus;
                textBox.TextChanged += textBox_TextChanged;
            }
         }
        #endregion

        #region FormLoad 初始校验
        /// <summary>
        /// 初始化时输入验证事件
        /// </summary>
        public static void InitInputLimit(TextBoxCustom textBox)
        {
            if (textBox == null)
            {
                return;
            }
            ElementBase elementBase = textBox.TextBoxCustomType != TextBoxCustomType.PassWord ? textBox.TextBoxElement as ElementBase :
                                                                                                (textBox as PasswordBoxCustom).PassWordElement as ElementBase;
            if (elementBase == null)
            {
                return;
            }
            // A disabled element, or one that has not been submitted, gets status OK and a cleared
            // error instead of a check.
            if (!elementBase.IsEnabled || !elementBase.IsSubmit.IsTrue())
            {
                elementBase.InputLimitStatus = new KeyValuePair<CgiReqT, InputLimitT>(elementBase.CgiReq, InputLimitT.OK);
                CloseErrorGrid(elementBase);
                return;
            }

            InputLimitModel limitModel = GetMask(textBox);
            if (limitModel == null)
            {
                return;
            }

            PasswordBoxCustom pwdBox = null;

            string curText;
            if (textBox.TextBoxCustomType == TextBoxCustomType.PassWord)
            {
                pwdBox = textBox as PasswordBoxCustom;
                curText =  pwdBox.SecureText.ConvertToString();
            }
            else
            {
                curText = textBox.Text;
            }
            // As with typing, the last checked text goes in by ref and can come back corrected,
            // with the caret position saved first.
            string text = textBox.PrevText;    //记录修改前的输入数据 
            var selectStart = textBox.SelectionStart;

            textBox.TextChanged -= textBox_TextChanged;
            textBox.LostFocus -= textBox_LostFocus;
            if (textBox.TextBoxCustomType == TextBoxCustomType.PassWord)
            {
                pwdBox.RemoveTextChangedEvent();
            }

            // The initial check always starts from status OK with CallCheckTypeT.Init, ignoring
            // any status already stored on the element.
            InputLimitT limitT = InputLimitModelMgr.Instance.InputLimit(limitModel, curText, ref text, textBox.TextBoxCustomType, CallCheckTypeT.Init, InputLimitT.OK);
            elementBase.InputLimitStatus = new KeyValuePair<CgiReqT, InputLimitT>(limitModel.CgiID, limitT);

            //值修正
            if (textBox.TextBoxCustomType == TextBoxCustomType.PassWord)
            {
                // PrevText is taken before the corrected text is written below, so it holds the
                // text as it was before correction.
                textBox.PrevText = pwdBox.SecureText.ConvertToString();
            }
            else
            {
                textBox.PrevText = textBox.Text;
            }

            if (limitT != InputLimitT.OK || InputLimitModelMgr.Instance.FixStatus)
            {
                if (textBox.TextBoxCustomType == TextBoxCustomType.PassWord)
                {
                    pwdBox.UpdateSecureText(text);
                    textBox.SelectionStart = selectStart;
                }
                else
                {
                    // Unlike the typing path, a plain text box here gets the corrected text even
                    // when its mask includes ValidExceptAscii.
                    textBox.Text = text;
                    textBox.SelectionStart = selectStart;
                }
            }

            //生成错误显示
            if (limitT != InputLimitT.OK)
            {
                if (InputLimitTDic != null && InputLimitTDic.ContainsKey((int)limitT))
                {
                    ErrorMessageDisplay(limitT, elementBase, limitModel);
                }                
            }
            else
            {
                // An OK result hides the grid only when the map has an entry for OK.
                if (InputLimitTDic != null && InputLimitTDic.ContainsKey((int)limitT))
                    elementBase.ErrGrid.Visibility = Visibility.Collapsed;
            }

            if (textBox.TextBoxCustomType == TextBoxCustomType.PassWord)
            {
                pwdBox.AddTextChangedEvent();
            }
            // Attaching the handlers again restores normal checking for later typing and focus
            // loss.
            textBox.LostFocus += textBox_LostFocus;
            textBox.TextChanged += textBox_TextChanged;
        }
        #endregion




    }
}
