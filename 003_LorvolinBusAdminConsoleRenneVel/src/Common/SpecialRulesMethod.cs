/*
 * Validation rules for single input fields: e-mail, host names, IP addresses with or without an
 * http(s) scheme and port, multicast address ranges, and password fields checked against a user
 * name, a second password box or a camera's stored user name. Each rule takes the raw text, a
 * one-slot expectText array, a one-slot fixStatus array, the call type and the field's
 * InputLimitModel, and returns an InputLimitT verdict. Most failing paths copy the text into
 * expectText[0]. Address checks read the '|' separated IPRule string from the model and defer the
 * parsing to InputLimitModelMgr.Instance. httpuncoexistip splits off the scheme and port, then
 * hands the pieces to Ipv4AndIpv6Check and PortCheck.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Behavior;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.Views;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// 特殊规则
    /// </summary>
    public class SpecialRulesMethod
    {
        /// <summary>
        /// Checks the text against the shared EmailReg pattern held by InputLimitModelMgr.Instance.
        /// Empty text gives NeedInput0 only when the model does not accept empty input.
        /// </summary>
        private static InputLimitT isemail(string text, string[] expectText, bool[] fixStatus, CallCheckTypeT callCheckType, InputLimitT inputLimitT, InputLimitModel inputLimitModel)
        {
            // メールアドレスの妥当性チェック
            if (!inputLimitModel.AcceptEmpty && string.IsNullOrEmpty(text))
            {
                expectText[0] = text;
                return InputLimitT.NeedInput0;
            }
            // When AcceptEmpty is true, empty text reaches this line, so the regex alone decides
            // whether an empty field passes.
            if (!InputLimitModelMgr.Instance.EmailReg.IsMatch(text))
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }
            return InputLimitT.OK;
        }

        /// <summary>
        /// Host name rule. Empty text gives NeedInput0 whatever AcceptEmpty says. The text must
        /// contain a dot and must not start with one. Every dot-separated label must be shorter
        /// than 64 characters, and every non-empty label must start with a character that IsAlpha
        /// accepts.
        /// </summary>
        private static InputLimitT ishostname(string text, string[] expectText, bool[] fixStatus, CallCheckTypeT callCheckType, InputLimitT inputLimitT, InputLimitModel inputLimitModel)
        {
            // ホスト名チェック
            if (string.IsNullOrEmpty(text) || text.Length < 1)
            {
                expectText[0] = text;
                return InputLimitT.NeedInput0;
            }

            if (text[0] == '.' || text.IndexOf("..") > 0 || text.IndexOf(".") == -1)
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }

            // A trailing dot, as in "host.com.", leaves an empty last item. The alpha test skips
            // that item, so the name still passes.
            string[] items = text.Split(new char[] { '.' });
            for (int i = 0; i < items.Length; i++)
            {
                // The returns here and at the alpha test leave expectText untouched, unlike the
                // returns above.
                if (items[i].Length >= 64)
                {
                    return InputLimitT.InputWrong;
                }

                // For example, "1host.local" fails here because its first label starts with a
                // digit.
                if (!string.IsNullOrEmpty(items[i]) && !InputLimitModelMgr.Instance.IsAlpha(items[i][0]))
                {
                    return InputLimitT.InputWrong;
                }
            }

            return InputLimitT.OK;
        }

        /// <summary>
        /// The text must begin with "/", so "/cgi-bin" passes and "cgi-bin" gives InputWrong. Empty
        /// text gives NeedInput0 only when the model does not accept empty input.
        /// </summary>
        private static InputLimitT ishttpslash(string text, string[] expectText, bool[] fixStatus, CallCheckTypeT callCheckType, InputLimitT inputLimitT, InputLimitModel inputLimitModel)
        {
            // httpの直後にスラッシュの存在をチェック
            if (!inputLimitModel.AcceptEmpty && string.IsNullOrEmpty(text))
            {
                expectText[0] = text;
                return InputLimitT.NeedInput0;
            }
            if (!text.StartsWith("/"))
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }
            return InputLimitT.OK;
        }

        private static InputLimitT uncoexistip(string text, string[] expectText, bool[] fixStatus, CallCheckTypeT callCheckType, InputLimitT inputLimitT, InputLimitModel inputLimitModel)
        {
            if (!inputLimitModel.AcceptEmpty && string.IsNullOrEmpty(text))
            {
                expectText[0] = text;
                return InputLimitT.NeedInput0;
            }
            // For example, an IPRule of "a|b" gives the two entries "a" and "b", which are checked
            // in that order.
            string[] stringArray = inputLimitModel.IPRule.Split(new char[] { '|' });
            bool bIPv64 = false;
            bool bIPv6 = false;
            bool bMulIPv4 = false;
            bool bMulIPv6 = false;
            bool bBroadcastIPv4 = false;
            bool bBroadcastIPv6 = false;
            for (int index = 0; index < stringArray.Length; ++index)
            {
                // The six flags are passed by ref and are not reset here between entries, so a
                // flag that one entry sets is still set when the next entry is checked.
                InputLimitModelMgr.Instance.IpDetectionV46(stringArray[index], text, ref bIPv64, ref bIPv6, ref bMulIPv4, ref bMulIPv6, ref bBroadcastIPv4, ref bBroadcastIPv6);
                if (bIPv64)
                {
                    expectText[0] = text;
                    // Loopback is reported as IpError, separately from a malformed address.
                    if (text.Equals("127.0.0.1"))
                    {
                        return InputLimitT.IpError;
                    }
                    if (!InputLimitModelMgr.Instance.IpDetection(stringArray[index], text, ref bIPv64, ref bIPv6, ref bMulIPv4, ref bMulIPv6, ref bBroadcastIPv4, ref bBroadcastIPv6))
                    {
                        expectText[0] = text;
                        return InputLimitT.InputWrong;
                    }
                    return InputLimitT.OK;
                }
                // A text detected as IPv6 that this entry's IpDetection rejects ends the check. A
                // text that passes keeps looping, so later entries can still reject it.
                if (bIPv6 && !InputLimitModelMgr.Instance.IpDetection(stringArray[index], text, ref bIPv64, ref bIPv6, ref bMulIPv4, ref bMulIPv6, ref bBroadcastIPv4, ref bBroadcastIPv6))
                {
                    expectText[0] = text;
                    return InputLimitT.InputWrong;
                }
            }
            // A colon is allowed only when some entry flagged the text as IPv6, so "host:80" gives
            // InputWrong here.
            if (!bIPv6 && text.Contains(':'))
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }
            // Labels over 63 characters are rejected without writing expectText.
            foreach (string str in text.Split(new char[] { '.' }))
            {
                if (str.Length > 63)
                {
                    return InputLimitT.InputWrong;
                }
            }
            int num1 = 0;
            int num2 = 0;
            // Counts the "::" occurrences, but only while the first "::" is not at index 0. For
            // "fe80::1::2" the count reaches 2 and the text is rejected. For "::1" the first "::"
            // is at index 0, so the count stays 0.
            while ((num2 = text.IndexOf("::", num2)) != -1)
            {
                if (text.IndexOf("::") > 0)
                {
                    ++num1;
                }
                num2 += "::".Length;
            }
            if (num1 > 1)
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }
            if (text.IndexOf("/") != -1)
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }
            // Only a ":::" after index 0 is caught by this test.
            if (text.IndexOf(":::") > 0)
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }
            bool flag = true;
            int num3 = 0;
            for (int index = 0; index < text.Length; ++index)
            {
                if (index == 0 && text[index] == '.')
                {
                    expectText[0] = text;
                    return InputLimitT.InputWrong;
                }
                if (text[index] == '.')
                {
                    ++num3;
                }
                else if (!InputLimitModelMgr.Instance.IsNumeric(text[index]))
                {
                    flag = false;
                }
            }
            if (flag)
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }
            if (text.IndexOf("..") > 0)
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }
            return InputLimitT.OK;
        }

        /// <summary>
        /// Stricter IP rule: the text must be detected as exactly one family, IPv4 or IPv6, by some
        /// IPRule entry. Text detected as neither, such as a host name, gives InputWrong. The
        /// checks after detection match those of uncoexistip.
        /// </summary>
        private static InputLimitT uncoexistipNoAlpha(string text, string[] expectText, bool[] fixStatus, CallCheckTypeT callCheckType, InputLimitT inputLimitT, InputLimitModel inputLimitModel)
        {
            // 127.0.0.1 Except for strict verification
            if (!inputLimitModel.AcceptEmpty && string.IsNullOrEmpty(text))
            {
                expectText[0] = text;
                return InputLimitT.NeedInput0;
            }
            string[] stringArray = inputLimitModel.IPRule.Split(new char[] { '|' });
            bool bIPv64 = false;
            bool bIPv6 = false;
            bool bMulIPv4 = false;
            bool bMulIPv6 = false;
            bool bBroadcastIPv4 = false;
            bool bBroadcastIPv6 = false;
            for (int index = 0; index < stringArray.Length; ++index)
            {
                InputLimitModelMgr.Instance.IpDetectionV46(stringArray[index], text, ref bIPv64, ref bIPv6, ref bMulIPv4, ref bMulIPv6, ref bBroadcastIPv4, ref bBroadcastIPv6);
                if (bIPv64 && !bIPv6)
                {
                    expectText[0] = text;
                    if (text.Equals("127.0.0.1"))
                    {
                        return InputLimitT.IpError;
                    }
                    if (!InputLimitModelMgr.Instance.IpDetection(stringArray[index], text, ref bIPv64, ref bIPv6, ref bMulIPv4, ref bMulIPv6, ref bBroadcastIPv4, ref bBroadcastIPv6))
                    {
                        expectText[0] = text;
                        return InputLimitT.InputWrong;
                    }
                    return InputLimitT.OK;
                }
                // The IPv6 branch needs the IPv4 flag to be clear, so text flagged as both
                // families skips both branches.
                if (!bIPv64 & bIPv6 && !InputLimitModelMgr.Instance.IpDetection(stringArray[index], text, ref bIPv64, ref bIPv6, ref bMulIPv4, ref bMulIPv6, ref bBroadcastIPv4, ref bBroadcastIPv6))
                {
                    expectText[0] = text;
                    return InputLimitT.InputWrong;
                }
            }
            // Neither flag set after every entry means no rule recognised the text as an address.
            if (!bIPv64 && !bIPv6)
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }
            // Same "::" count as in uncoexistip: more than one occurrence is rejected unless the
            // first "::" is at index 0.
            int num1 = 0;
            int num2 = 0;
            while ((num2 = text.IndexOf("::", num2)) != -1)
            {
                if (text.IndexOf("::") > 0)
                {
                    ++num1;
                }
                num2 += "::".Length;
            }
            if (num1 > 1)
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }
            if (text.IndexOf("/") != -1)
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }
            if (text.IndexOf(":::") > 0)
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }
            bool flag = true;
            int num3 = 0;
            for (int index = 0; index < text.Length; ++index)
            {
                if (index == 0 && text[index] == '.')
                {
                    expectText[0] = text;
                    return InputLimitT.InputWrong;
                }
                if (text[index] == '.')
                {
                    ++num3;
                }
                else if (!InputLimitModelMgr.Instance.IsNumeric(text[index]))
                {
                    flag = false;
                }
            }
            if (flag)
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }
            if (text.IndexOf("..") > 0)
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }
            return InputLimitT.OK;
        }

        private static InputLimitT httpuncoexistip(string text, string[] expectText, bool[] fixStatus, CallCheckTypeT callCheckType, InputLimitT inputLimitT, InputLimitModel inputLimitModel)
        {
            if (!inputLimitModel.AcceptEmpty && string.IsNullOrEmpty(text))
            {
                expectText[0] = text;
                return InputLimitT.NeedInput0;
            }
            if (text.Equals("http://"))
            {
                expectText[0] = text;
                return InputLimitT.OK;
            }
            string ip = string.Empty;
            // Text without a recognised scheme is checked whole as the address.
            if (text.StartsWith("http://"))
            {
                ip = text.Substring("http://".Length);
            }
            else if (text.StartsWith("https://"))
            {
                ip = text.Substring("https://".Length);
            }
            else
            {
                ip = text;
            }

            InputLimitT limitType = InputLimitT.OK;

            var count = Regex.Matches(ip, ":").Count;
            switch (count)
            {
                case 0: //ipv4
                case 7: //ipv6
                    limitType = Ipv4AndIpv6Check(ip, text, expectText, false, inputLimitModel);
                    break;
                case 1: //ipv4 + port
                case 8: //ipv6 + port
                    var textLen = ip.Length;
                    var index = ip.LastIndexOf(":");
                    if (index + 1 < textLen)
                    {
                        var ipStr = ip.Substring(0, index); //ip
                        var portStr = ip.Substring(index + 1);//port
                        // With 8 colons the address part must be in brackets, which
                        // Ipv4AndIpv6Check requires and strips. The port is checked only when the
                        // address passed.
                        limitType = Ipv4AndIpv6Check(ipStr, text, expectText, (count == 8 ? true : false), inputLimitModel);
                        if (limitType == InputLimitT.OK)
                        {
                            limitType = PortCheck(portStr, text, expectText, inputLimitModel);
                        }
                    }
                    else
                    {
                        expectText[0] = text;
                        limitType = InputLimitT.InputWrong;
                    }
                    break;
                default:
                    expectText[0] = text;
                    limitType = InputLimitT.InputWrong;
                    break;
            }
            // expectText[0] is written on every path, whatever the verdict.
            expectText[0] = text;
            return limitType;
        }

        /// <summary>
        /// Multicast range rule. Dotted text is split into octets, and other text is normalised by
        /// ConvertToIPv6 and must give 8 colon groups. The first field is read with int.TryParse.
        /// </summary>
        private static InputLimitT jpegip(string text, string[] expectText, bool[] fixStatus, CallCheckTypeT callCheckType, InputLimitT inputLimitT, InputLimitModel inputLimitModel)
        {
            // IP アドレス範囲
            if (!inputLimitModel.AcceptEmpty && string.IsNullOrEmpty(text))
            {
                expectText[0] = text;
                return InputLimitT.NeedInput0;
            }

            string[] numArray;
            int num = 0;
            // A dot selects the IPv4 path, and anything else is normalised through ConvertToIPv6
            // into 8 colon-separated groups. The first field is then parsed as a decimal
            // number.
            if (text.Contains('.'))
            {
                numArray = text.Split(new char[] { '.' });
            }
            else
            {
                var convertAddress = InputLimitModelMgr.Instance.ConvertToIPv6(text);
                if (string.IsNullOrEmpty(convertAddress))
                {
                    expectText[0] = text;
                    return InputLimitT.InputWrong;
                }
                numArray = convertAddress.Split(new char[] { ':' });
                if (numArray.Length != 8)
                {
                    expectText[0] = text;
                    return InputLimitT.InputWrong;
                }
            }
            // A leading separator leaves an empty first field, for example ".1.2.3", and gives
            // InputWrong.
            if (string.IsNullOrEmpty(numArray[0]))
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }
            if (!int.TryParse(numArray[0], out num))
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }
            if (numArray.Length == 4)
            {
                if (num < 224 || num > 239)
                {
                    expectText[0] = text;
                    return InputLimitT.InputWrong;
                }
            }
            else if (num < 65280)
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }
            return InputLimitT.OK;
        }

        /// <summary>
        /// Password rule. The text must first pass TestPassWordSafe. When UserData is present, its
        /// first three slots are taken as the user name box, the password box and the confirm box,
        /// and the password must not contain the user name.
        /// </summary>
        private static InputLimitT iscontainsusername(string text, string[] expectText, bool[] fixStatus, CallCheckTypeT callCheckType, InputLimitT inputLimitT, InputLimitModel inputLimitModel)
        {
            // 用户名和密码
            if (!inputLimitModel.AcceptEmpty && string.IsNullOrEmpty(text))
            {
                expectText[0] = text;
                return InputLimitT.NeedInput0;
            }
            // A failed strength test returns PasswordSafe before UserData is read.
            if (!InputLimitModelMgr.Instance.TestPassWordSafe(text))
            {
                expectText[0] = text;
                return InputLimitT.PasswordSafe;
            }
            if (inputLimitModel.UserData == null)
                return InputLimitT.OK;

            // Slot 1 is cast but not read afterwards. Slot 0 supplies the user name, and slot 2 is
            // the confirm box that is re-initialised.
            var objs = inputLimitModel.UserData;
            var txtUser = (TextBoxElement)objs[0];
            PassWordElement pwdSet = (PassWordElement)objs[1];
            PassWordElement pwdComfirm = (PassWordElement)objs[2];
            // ユーザー名のパスワードとは違います。
            if (string.IsNullOrEmpty(txtUser.txtBox.Text))
                return InputLimitT.OK;
            // A plain substring test, so user "adm" with password "xadm9" gives SameToUserName.
            if (text.Contains(txtUser.txtBox.Text))
            {
                expectText[0] = text;
                return InputLimitT.SameToUserName;
            }
            else
            {
                // The confirm box's input limit is re-initialised with Masking.InitInputLimit only
                // when the password passes; an empty user name returns before this.
                Masking.InitInputLimit(pwdComfirm.txtPW);
            }
            return InputLimitT.OK;
        }

        /// <summary>
        /// Confirm-password rule: the text must equal the secure text of the password box in
        /// UserData slot 0. A mismatch gives DiffrencePassword, and a null UserData skips the
        /// comparison.
        /// </summary>
        private static InputLimitT issamepassword(string text, string[] expectText, bool[] fixStatus, CallCheckTypeT callCheckType, InputLimitT inputLimitT, InputLimitModel inputLimitModel)
        {
            if (!inputLimitModel.AcceptEmpty && string.IsNullOrEmpty(text))
            {
                expectText[0] = text;
                return InputLimitT.NeedInput0;
            }
            if (inputLimitModel.UserData == null)
                return InputLimitT.OK;

            // SecureText is turned back into a plain string with ConvertToString before the
            // ordinal comparison.
            PassWordElement pwdSettingBox = (PassWordElement)inputLimitModel.UserData[0];

            // パスワードを繰り返し
            if (!text.Equals(pwdSettingBox.SecureText.ConvertToString()))
            {
                expectText[0] = text;
                return InputLimitT.DiffrencePassword;
            }
            return InputLimitT.OK;
        }

        /// <summary>
        /// Re-initialises the confirm box in UserData slot 1 whenever UserData is present, so a
        /// change to this field causes the confirm field to be validated again.
        /// </summary>
        private static InputLimitT iscontainsusernameex(string text, string[] expectText, bool[] fixStatus, CallCheckTypeT callCheckType, InputLimitT inputLimitT, InputLimitModel inputLimitModel)
        {
            // 用户名和密码
            if (!inputLimitModel.AcceptEmpty && string.IsNullOrEmpty(text))
            {
                expectText[0] = text;
                return InputLimitT.NeedInput0;
            }
            if (inputLimitModel.UserData == null)
                return InputLimitT.OK;
            PassWordElement pwdComfirm = (PassWordElement)inputLimitModel.UserData[1];

            // This test runs even when AcceptEmpty is true, so empty text with UserData present
            // still gives NeedInput0, after the confirm box is re-initialised.
            if (string.IsNullOrEmpty(text))
            {
                expectText[0] = text;
                Masking.InitInputLimit(pwdComfirm.txtPW);
                return InputLimitT.NeedInput0;
            }
            else
            {
                Masking.InitInputLimit(pwdComfirm.txtPW);
            }
            return InputLimitT.OK;
        }

        /// <summary>
        /// Checks a password field against the camera's stored user name. The element's MacAddress
        /// selects the camera, and setdata_Inuser_name selects the value. Only a LoadData call with
        /// no stored user name fails.
        /// </summary>
        private static InputLimitT snmppasswordinit(string text, string[] expectText, bool[] fixStatus, CallCheckTypeT callCheckType, InputLimitT inputLimitT, InputLimitModel inputLimitModel)
        {
            if (!inputLimitModel.AcceptEmpty && string.IsNullOrEmpty(text))
            {
                expectText[0] = text;
                return InputLimitT.NeedInput0;
            }

            // Password-type controls are cast to PasswordBoxCustom to reach their PassWordElement;
            // other controls expose a TextBoxElement.
            ElementBase control;
            if (inputLimitModel.control.TextBoxCustomType != TextBoxCustomType.PassWord)
            {
                control = inputLimitModel.control.TextBoxElement;
            }
            else
            {
                control = ((PasswordBoxCustom)inputLimitModel.control).PassWordElement;
            }

            string UserName = CameraInfo.Instance.GetCameraDataByIndex(control.MacAddress, CgiReqT.setdata_Inuser_name);

            // On load, an empty camera user name clears expectText[0], sets fixStatus[0] and
            // returns NeedInput0. Any other call type returns OK whatever the stored name is.
            if (callCheckType == CallCheckTypeT.LoadData)
            {
                if (string.IsNullOrEmpty(UserName))
                {
                    expectText[0] = string.Empty;
                    fixStatus[0] = true;
                    return InputLimitT.NeedInput0;
                }
                expectText[0] = text;
                return InputLimitT.OK;
            }
            else
            {
                expectText[0] = text;
                return InputLimitT.OK;
            }
        }

        /// <summary>
        /// Validates the port part from httpuncoexistip. Text that does not parse as an integer,
        /// and values outside 1..65535, give InputWrong. An https port of 443 is accepted at once,
        /// and any other port must fall inside the model's IntRange, or the result is PortExist.
        /// </summary>
        private static InputLimitT PortCheck(string portRuleStr, string text, string[] expectText, InputLimitModel inputLimitModel)
        {
            // port check
            if (int.TryParse(portRuleStr, out var port))
            {
                if (port <= 0 || port > 65535)
                {
                    expectText[0] = text;
                    return InputLimitT.InputWrong;
                }

                //https-port 443 is exception
                if (text.StartsWith("https://") && portRuleStr.Equals("443"))
                {
                    expectText[0] = text;
                    return InputLimitT.OK;
                }

                bool bIPv64 = false;
                bool bIPv6 = false;
                bool bMulIPv4 = false;
                bool bMulIPv6 = false;

                // IntervalDetection receives four ref flags that this method does not read
                // afterwards. Only its bool result decides between OK and PortExist.
                string portRangeRule = inputLimitModel.IntRange;
                if (!InputLimitModelMgr.Instance.IntervalDetection(portRangeRule, port, ref bIPv64, ref bIPv6, ref bMulIPv4, ref bMulIPv6))
                {
                    expectText[0] = text;
                    return InputLimitT.PortExist;
                }
            }
            else
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }

            return InputLimitT.OK;
        }


        /// <summary>
        /// Checks the address part produced by httpuncoexistip. text is the whole input, used for
        /// expectText and the "::" scan, while ip is the part under test. The IPRule entries are
        /// applied as in uncoexistip, followed by the same structural checks on ip.
        /// </summary>
        private static InputLimitT Ipv4AndIpv6Check(string ip, string text, string[] expectText, bool isIpv6andPort, InputLimitModel inputLimitModel)
        {
            // For "[fe80:0:0:0:0:0:0:1]" the brackets are required and removed, giving
            // "fe80:0:0:0:0:0:0:1". Without a port, any bracket gives InputWrong.
            if (isIpv6andPort)
            {
                if (!ip.StartsWith("[") || !ip.EndsWith("]"))
                {
                    expectText[0] = text;
                    return InputLimitT.InputWrong;
                }
                ip = ip.Substring(1, ip.Length - 2);

            }
            else
            {
                if (ip.Contains("[") || ip.Contains("]"))
                {
                    expectText[0] = text;
                    return InputLimitT.InputWrong;
                }
            }

            bool bIPv64 = false;
            bool bIPv6 = false;
            bool bMulIPv4 = false;
            bool bMulIPv6 = false;
            bool bBroadcastIPv4 = false;
            bool bBroadcastIPv6 = false;

            string[] stringArray = inputLimitModel.IPRule.Split(new char[] { '|' });
            for (int index = 0; index < stringArray.Length; ++index)
            {
                InputLimitModelMgr.Instance.IpDetectionV46(stringArray[index], ip, ref bIPv64, ref bIPv6, ref bMulIPv4, ref bMulIPv6, ref bBroadcastIPv4, ref bBroadcastIPv6);
                if (bIPv64)
                {
                    expectText[0] = text;
                    if (ip.Equals("127.0.0.1"))
                    {
                        expectText[0] = text;
                        return InputLimitT.IpError;
                    }
                    if (!InputLimitModelMgr.Instance.IpDetection(stringArray[index], ip, ref bIPv64, ref bIPv6, ref bMulIPv4, ref bMulIPv6, ref bBroadcastIPv4, ref bBroadcastIPv6))
                    {
                        expectText[0] = text;
                        return InputLimitT.InputWrong;
                    }
                    return InputLimitT.OK;
                }
                if (bIPv6 && !InputLimitModelMgr.Instance.IpDetection(stringArray[index], ip, ref bIPv64, ref bIPv6, ref bMulIPv4, ref bMulIPv6, ref bBroadcastIPv4, ref bBroadcastIPv6))
                {
                    expectText[0] = text;
                    return InputLimitT.InputWrong;
                }
            }
            // Occurrences of "::" are counted in text, and a count is made only while the first
            // "::" in ip is not at index 0. More than one counted occurrence is rejected.
            var n = 0;
            var count = 0;
            while ((count = text.IndexOf("::", count)) != -1)
            {
                if (ip.IndexOf("::") > 0)
                {
                    n++;
                }
                count += "::".Length;
            }
            if (n > 1)
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }
            if (ip.IndexOf("/") != -1)
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }
            if (ip.IndexOf(":::") > 0)
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }
            // error stays true only when every non-dot character of ip is numeric. Such an address
            // was not accepted by any IPv4 rule above, so it gives InputWrong.
            bool error = true;
            var n1 = 0;
            for (int index = 0; index < ip.Length; ++index)
            {
                if (index == 0 && ip[index] == '.')
                {
                    expectText[0] = text;
                    return InputLimitT.InputWrong;
                }
                if (ip[index] == '.')
                {
                    ++n1;
                }
                else if (!InputLimitModelMgr.Instance.IsNumeric(ip[index]))
                {
                    error = false;
                }
            }
            if (error)
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }
            if (ip.IndexOf("..") > 0)
            {
                expectText[0] = text;
                return InputLimitT.InputWrong;
            }
            return InputLimitT.OK;
        }
    }
}
