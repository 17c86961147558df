using System.Collections.Generic;
using System.Text.RegularExpressions;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// Checks typed text against an InputLimitModel. While typing, characters that are not allowed
    /// and text beyond MaxLength are taken back (FixStatus); on load and on focus loss the empty,
    /// length and range checks are made too.
    /// </summary>
    public class InputLimitModelMgr
    {
        private static readonly InputLimitModelMgr s_Instance = new InputLimitModelMgr();

        public static InputLimitModelMgr Instance
        {
            get { return s_Instance; }
        }

        /// <summary>
        /// False turns all input checks off.
        /// </summary>
        public static bool GlobleStatus { get; set; } = true;

        /// <summary>
        /// Defaults shown for server passwords the camera returns empty. No request has one.
        /// </summary>
        public static Dictionary<CgiReqT, string> SpiServerDefaultValue { get; } = new Dictionary<CgiReqT, string>();

        /// <summary>
        /// True after a check when the text was corrected and the corrected text must be shown.
        /// </summary>
        public bool FixStatus { get; private set; }

        /// <summary>
        /// True after a check that leaves no error, so a shown message is to be closed.
        /// </summary>
        public bool UpdateErrorMsg { get; private set; }

        public Regex EmailReg { get; } = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        public bool IsNumeric(char c)
        {
            return c >= '0' && c <= '9';
        }

        public bool IsAlpha(char c)
        {
            return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z');
        }

        private static bool IsAllowed(char c, WordsFlagT flag)
        {
            if (flag == WordsFlagT.Invalid)
            {
                return true;
            }
            if (c >= '0' && c <= '9')
            {
                return flag.HasFlag(WordsFlagT.ValidOneNumber) || flag.HasFlag(WordsFlagT.ValidOneByte);
            }
            if (c <= 0x7F)
            {
                return flag.HasFlag(WordsFlagT.ValidOneByte);
            }
            return flag.HasFlag(WordsFlagT.ValidExceptAscii);
        }

        /// <summary>
        /// curText is the text now in the box; text holds the text before the change and is set to
        /// the text to show when FixStatus is true.
        /// </summary>
        public InputLimitT InputLimit(InputLimitModel model, string curText, ref string text, TextBoxCustomType type, CallCheckTypeT callCheckType, InputLimitT inputLimitT)
        {
            FixStatus = false;
            UpdateErrorMsg = false;
            curText = curText ?? string.Empty;

            foreach (char c in curText)
            {
                if (!IsAllowed(c, model.WordsFlag))
                {
                    // The last good text is kept.
                    text = text ?? string.Empty;
                    FixStatus = true;
                    return InputLimitT.InputWrong;
                }
            }

            if (model.MaxLength.HasValue && curText.Length > model.MaxLength.Value)
            {
                if (type == TextBoxCustomType.PassWord)
                {
                    text = curText;
                    return InputLimitT.PasswordMore;
                }
                text = curText.Substring(0, model.MaxLength.Value);
                FixStatus = true;
                curText = text;
            }
            else
            {
                text = curText;
            }

            if (callCheckType != CallCheckTypeT.InputtIng)
            {
                if (curText.Length == 0)
                {
                    if (!model.AcceptEmpty)
                    {
                        return InputLimitT.NeedInput0;
                    }
                    UpdateErrorMsg = true;
                    return InputLimitT.OK;
                }

                if (model.MinLength.HasValue && curText.Length < model.MinLength.Value)
                {
                    return type == TextBoxCustomType.PassWord ? InputLimitT.PasswordLess : InputLimitT.InputWrong;
                }

                if (model.Min.HasValue || model.Max.HasValue)
                {
                    long value;
                    if (!long.TryParse(curText, out value)
                        || (model.Min.HasValue && value < model.Min.Value)
                        || (model.Max.HasValue && value > model.Max.Value))
                    {
                        return InputLimitT.InputWrong;
                    }
                }
            }

            UpdateErrorMsg = true;
            return InputLimitT.OK;
        }

        /// <summary>
        /// The check made when the box loses focus.
        /// </summary>
        public InputLimitT LostFocusInputLimit(InputLimitModel model, string curText, ref string text, TextBoxCustomType type, CallCheckTypeT callCheckType, InputLimitT inputLimitT)
        {
            return InputLimit(model, curText, ref text, type, callCheckType, inputLimitT);
        }
    }
}
