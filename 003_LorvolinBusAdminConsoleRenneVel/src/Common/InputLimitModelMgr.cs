using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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

        /// <summary>
        /// Which kind of address the text is, for one rule ("ipv4", "ipv6"...): bIPv64 for an
        /// IPv4 text under an IPv4 rule, bIPv6 for an IPv6 text under an IPv6 rule.
        /// </summary>
        public void IpDetectionV46(string rule, string text, ref bool bIPv64, ref bool bIPv6, ref bool bMulIPv4, ref bool bMulIPv6, ref bool bBroadcastIPv4, ref bool bBroadcastIPv6)
        {
            rule = (rule ?? string.Empty).ToLower();
            text = text ?? string.Empty;
            bIPv64 = rule.Contains("4") && text.Split('.').Length == 4 && text.Split('.').All(p => p.Length > 0 && p.All(IsNumeric));
            bIPv6 = rule.Contains("6") && text.Contains(':');
        }

        /// <summary>
        /// True when the text is a valid address of the rule's kind; also tells whether it is a
        /// multicast or broadcast address.
        /// </summary>
        public bool IpDetection(string rule, string text, ref bool bIPv64, ref bool bIPv6, ref bool bMulIPv4, ref bool bMulIPv6, ref bool bBroadcastIPv4, ref bool bBroadcastIPv6)
        {
            IpDetectionV46(rule, text, ref bIPv64, ref bIPv6, ref bMulIPv4, ref bMulIPv6, ref bBroadcastIPv4, ref bBroadcastIPv6);
            IPAddress address;
            if (!IPAddress.TryParse(text ?? string.Empty, out address))
            {
                return false;
            }
            if (bIPv64 && address.AddressFamily == AddressFamily.InterNetwork)
            {
                byte[] bytes = address.GetAddressBytes();
                if (bytes.Any(b => b > 255) || text.Split('.').Any(p => p.Length > 3))
                {
                    return false;
                }
                bMulIPv4 = bytes[0] >= 224 && bytes[0] <= 239;
                bBroadcastIPv4 = bytes.All(b => b == 255);
                return true;
            }
            if (bIPv6 && address.AddressFamily == AddressFamily.InterNetworkV6)
            {
                bMulIPv6 = address.IsIPv6Multicast;
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when the port lies in one of the ranges of the rule ("1-65535|..." or single
        /// numbers).
        /// </summary>
        public bool IntervalDetection(string rangeRule, int value, ref bool bIPv64, ref bool bIPv6, ref bool bMulIPv4, ref bool bMulIPv6)
        {
            foreach (string range in (rangeRule ?? string.Empty).Split('|'))
            {
                string[] ends = range.Split('-');
                int from, to;
                if (int.TryParse(ends[0], out from) && int.TryParse(ends[ends.Length - 1], out to) && from <= value && value <= to)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The IPv6 address written out as 8 colon-separated groups in decimal, or "" when the text
        /// is no IPv6 address.
        /// </summary>
        public string ConvertToIPv6(string text)
        {
            IPAddress address;
            if (!IPAddress.TryParse(text ?? string.Empty, out address) || address.AddressFamily != AddressFamily.InterNetworkV6)
            {
                return string.Empty;
            }
            byte[] bytes = address.GetAddressBytes();
            return string.Join(":", Enumerable.Range(0, 8).Select(i => (bytes[i * 2] * 256 + bytes[i * 2 + 1]).ToString()));
        }

        /// <summary>
        /// A safe password mixes at least two kinds of characters (upper case, lower case, digits,
        /// symbols).
        /// </summary>
        public bool TestPassWordSafe(string text)
        {
            text = text ?? string.Empty;
            int kinds = 0;
            if (text.Any(char.IsUpper)) kinds++;
            if (text.Any(char.IsLower)) kinds++;
            if (text.Any(char.IsDigit)) kinds++;
            if (text.Any(c => !char.IsLetterOrDigit(c))) kinds++;
            return kinds >= 2;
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
