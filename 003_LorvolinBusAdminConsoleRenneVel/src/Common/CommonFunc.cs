/*
 * Collects static helpers shared by the admin console's pages. They cover font-size scaling
 * ratios, localized word lookup with decimal-separator rewriting, message windows, a reversible
 * XOR-and-hex string encoding pair, and reading the destination country from the config XML. They
 * also cover shared-memory and named-mutex helpers, number parsing and formatting, image and
 * Base64 conversion, splitting a multipart heatmap response into a CSV file and a JPEG file, and
 * multi-camera CGI parameter rules. Much of the state is read rather than held, from
 * AcCommon.SharedInstance, CameraInfoModelMgr.Instance and PageSwitch. The heatmap path is
 * order-dependent: WriteHeatmapCsvAndImage buffers the whole response, WriteCsv consumes the first
 * part and reports the byte offset where it stopped, and WriteJpg continues from that offset. The
 * shared-memory helpers exchange one length-prefixed string at the start of a named map, written
 * by SaveDataToMemory and read back by ReadMemoryData.
 */
using Newtonsoft.Json.Linq;
using Lorvolin.Bus.AdminConsole;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using Lorvolin.Bus.AdminConsole.RenneVel.View;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using static Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// 共通メソッド
    /// </summary>
    public static class CommonFunc
    {
        #region Address change based on enlarge or reduce the font size

        /// <summary>
        /// Calculated Font Size ratio for X Axis since default size was 13.08px of X axis.
        /// </summary>
        /// <returns></returns>
        public static double CalculationWidthScalingRatio()
        {
            // The width ratio is a straight line through the 14px baseline, so a 14px font gives
            // exactly 1.0. For 16px: (0.94 * 2 + 13.08) / 13.08 = 14.96 / 13.08 ≈ 1.144; for 10px:
            // (13.08 - 3.76) / 13.08 ≈ 0.713.
            var fontSize = AcCommon.SharedInstance.FontSize14px;

            //// Y= mx + c here 13.08 original size of X axis
            var coefficient = 0.94;

            // The slope 0.94 is the pixel growth of the X measure per pixel of font size; dividing
            // by the 13.08 baseline turns the absolute size into a multiplier for positions and
            // widths.
            return (coefficient * (fontSize - 14) + 13.08) / 13.08;
        }

        /// <summary>
        /// Calculated Font Size ratio for Y Axis since default size was 18.6px of Y axis.
        /// </summary>
        /// <returns></returns>
        public static double CalculationHeightScalingRatio()
        {
            // Same linear model as the width ratio, with slope 1.33 over an 18.6 baseline. For
            // 16px: (1.33 * 2 + 18.6) / 18.6 = 21.26 / 18.6 ≈ 1.143; for 12px: (18.6 - 2.66) /
            // 18.6 ≈ 0.857.
            var fontSize = AcCommon.SharedInstance.FontSize14px;

            //// Y= mx + c here 18.6 original size of Y axis
            double coefficient = 1.33;

            // Below 14px the result drops under 1.0 and shrinks layouts; above 14px it grows them.
            // Nothing clamps the ratio, so extreme font sizes give proportionally extreme scaling.
            return (coefficient * (fontSize - 14) + 18.6) / 18.6;
        }

        #endregion Address change based on enlarge or reduce the font size

        #region 言語

        /// <summary>
        /// 言語を取得します
        /// </summary>
        /// <param name="LanId"></param>
        /// <returns></returns>
        public static string GetLanguageStr(int LanId)
        {
            // Starts empty, so an id below zero, design mode or a failed lookup all return an
            // empty string rather than null.
            string languageStr = string.Empty;
            try
            {
                // The default of IsInDesignMode read from DependencyObject metadata is true only
                // under the XAML designer. There the shared word table is not touched and an empty
                // string is returned.
                if ((bool)DesignerProperties.IsInDesignModeProperty.GetMetadata(typeof(DependencyObject)).DefaultValue)
                {
                    return string.Empty;
                }
                else
                {
                    // Negative ids skip the lookup entirely; zero and positive ids go through the
                    // word table and the separator rewrite.
                    if (LanId > -1)
                    {
                        languageStr = ChangeLanguageStrNumberDecimalSeparator(LanId);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the word table or the separator rewrite is logged together
                // with the id, and the caller still gets the empty string.
                LogHelper.WriteLog(ex, "err language id = " + LanId.ToString());
            }

            return languageStr;
        }

        /// <summary>
        /// 言語戻す符号を変わる
        /// </summary>
        /// <param name="lanId"></param>
        /// <returns></returns>
        private static string ChangeLanguageStrNumberDecimalSeparator(int lanId)
        {
            // Words come from the shared Wording table by id. Only ids listed in
            // LanConsts.PointDic carry numbers that must follow the culture's decimal separator.
            var languageStr = AcCommon.SharedInstance.Wording.GetWord(lanId);
            // The rewrite runs only when the current culture's separator is not "." and the id has
            // an entry. Under a "." culture the word is returned as stored.
            if (!CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.Equals(".") && LanConsts.PointDic.ContainsKey(lanId))
            {
                // A PointDic entry holds one or more literal fragments separated by ';'. Each
                // fragment is searched for in the word and replaced as a whole, so dots outside
                // the listed fragments are left alone.
                foreach (var reStr in LanConsts.PointDic[lanId].Split(new char[] { ';' }))
                {
                    // Example: with separator "," and an entry "0.5;1.5", the word "0.5 - 1.5 s"
                    // becomes "0,5 - 1,5 s".
                    var newStr = reStr.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    languageStr = languageStr.Replace(reStr, newStr);
                }
            }
            return languageStr;
        }

        /// <summary>
        /// タブインデックスを取得します
        /// </summary>
        /// <param name="tabId"></param>
        /// <returns></returns>
        public static TabItemT GetTabIndexByLanId(int tabId)
        {
            // TabIndexErr is the answer when no tab's id list contains tabId.
            var tabT = TabItemT.TabIndexErr;
            // FirstOrDefault returns the first pair whose list contains the id. If several lists
            // share an id, the earlier pair in enumeration order wins; if none match, the default
            // pair with a null Value comes back.
            var item = LanConsts.TabItemLanIdList.FirstOrDefault(v => v.Value.Contains(tabId));
            // A null Value marks the default pair from FirstOrDefault, which is how the no-match
            // case is told apart from a real entry.
            if (item.Value != null)
            {
                tabT = item.Key;
            }
            return tabT;
        }

        #endregion 言語

        /// <summary>
        /// エラーをメッセージを取得します
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="httpStatusCode"></param>
        /// <returns></returns>
        public static string GetErrorMsg<T>(string httpStatusCode)
        {
            // Stays empty only when the lookup throws; otherwise it ends as the matched word or
            // the fallback word.
            string msg = string.Empty;
            try
            {
                //// get all status from xmlanid
                var dicResult = DescriptionHelper.GetEnumFiledDescriptionByType<EnumExtendAttribute>(typeof(T));
                // Each field of enum T is described by its EnumExtendAttribute. Its Value is
                // compared as a string with the status code text, case-sensitively, and the first
                // match supplies the word id.
                foreach (var item in dicResult)
                {
                    //// 対象を比較
                    if (item.Value.Value.Equals(httpStatusCode))
                    {
                        // A match with an id whose word is empty still leads to the fallback
                        // below, because the check tests the resulting text, not whether a match
                        // occurred.
                        msg = GetLanguageStr(item.Value.LanId);
                        break;
                    }
                }

                //// 存在していない場合
                if (string.IsNullOrEmpty(msg))
                {
                    // Unknown status codes, and matches whose word is empty, resolve to the fixed
                    // word id 60909 instead of an empty message.
                    msg = GetLanguageStr(60909);
                }
            }
            catch (Exception ex)
            {
                // Errors while reading the enum descriptions are logged; the method then returns
                // whatever msg held, usually an empty string.
                LogHelper.WriteLog(ex, string.Empty);
            }

            return msg;
        }

        /// <summary>
        /// ページ遷移メッセージを取得します
        /// </summary>
        /// <param name="msgEnum"></param>
        /// <returns></returns>
        public static string GetPageSwitchMsg(PageSwitchMsgT msgEnum)
        {
            string msg = string.Empty;
            try
            {
                // Descriptions are keyed by the enum's integer value, so the lookup uses the cast
                // of msgEnum. An enum member without a BaseEnumAttribute leaves msg empty.
                var dicResult = DescriptionHelper.GetEnumFiledDescriptionByType<BaseEnumAttribute>(typeof(PageSwitchMsgT));
                if (dicResult.ContainsKey((int)msgEnum))
                {
                    msg = GetLanguageStr(dicResult[(int)msgEnum].LanId);
                    // This one message is a format string, and its {0} placeholder is filled with
                    // the current camera's channel number.
                    if (msgEnum == PageSwitchMsgT.ErrByCameraNoForMultiPrivacy)
                    {
                        // string.Format throws when the word has a placeholder index above {0}.
                        // The catch below logs that case and returns the unformatted text already
                        // stored in msg.
                        msg = string.Format(msg, (int)CameraInfoModelMgr.Instance.GetCameraModelInfo().CameraChannelNo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged failures return what msg held at that point, empty or the unformatted
                // word.
                LogHelper.WriteLog(ex, string.Empty);
            }

            return msg;
        }

        /// <summary>
        /// 移動メニュー実施画面を表示する
        /// </summary>
        /// <param name="win"></param>
        /// <returns></returns>
        public static MessageMoveMenuT ShowMenuMoveWindow(Window win)
        {
            // No message list is passed, and MessageTypeT.RadioBtn makes the dialog present
            // choices. The integer the dialog returns is cast to MessageMoveMenuT, so the dialog's
            // return values must line up with that enum.
            return (MessageMoveMenuT)new ConfirmWindow().ShowMessage(win, null, MessageBoxButton.YesNo, MessageIconT.Info, MessageTypeT.RadioBtn);
        }

        /// <summary>
        /// メッセージウィンドウを表示する
        /// </summary>
        /// <param name="win"></param>
        /// <param name="msgList"></param>
        /// <param name="msgBoxBtn"></param>
        /// <param name="icon"></param>
        /// <param name="titleId"></param>
        /// <returns></returns>
        public static MessageBoxResult ShowMessageWindow(Window win, List<object> msgList, MessageBoxButton msgBoxBtn, MessageIconT icon = MessageIconT.Info, int? titleId = null)
        {
            // The dialog's integer result is cast to MessageBoxResult, so it is expected to use
            // the same values as the standard message box results. A null titleId leaves the title
            // choice to ConfirmWindow.
            return (MessageBoxResult)new ConfirmWindow().ShowMessage(win, msgList, msgBoxBtn, icon, MessageTypeT.OnlyText, titleId);
        }

        /// <summary>
        /// ボタンOK専用メッセージウィンドウを表示する
        /// </summary>
        /// <param name="win">親画面</param>
        /// <param name="msgList">メッセージリスト</param>
        /// <param name="icon">アイコンの種類（デフォ:情報）</param>
        /// <param name="titleId">タイトルLanID</param>
        /// <returns></returns>
        public static void ShowMessageOnlyOKWindow(Window win, List<object> msgList, MessageIconT icon = MessageIconT.Info, int? titleId = null)
        {
            // The dialog result is discarded; with only an OK button there is nothing for the
            // caller to branch on.
            new ConfirmWindow().ShowMessage(win, msgList, MessageBoxButton.OK, icon, MessageTypeT.OnlyText, titleId);
        }

        /// <summary>
        /// 文字列をキーで符号化して16進文字列を取得します
        /// </summary>
        /// <param name="strInput"></param>
        /// <param name="strKey"></param>
        /// <param name="iSize"></param>
        /// <returns></returns>
        public static string ChkUserEncryption(string strInput, string strKey, int iSize)
        {
            // Indexes the output position, from 0 to iSize - 1.
            int ikey;
            int ikey2;
            // Gains two hex digits per position, so a complete run yields exactly 2 * iSize
            // characters.
            string result = string.Empty;
            int outputCode = 0;
            // Holds the previous output byte, which is chained into the next position.
            int outPutCode1 = 0;
            int c = 0;
            string hexstr = string.Empty;
            try
            {
                // The loop runs iSize times regardless of the input length: shorter input is
                // padded and longer input is cut off at iSize characters.
                for (ikey = 0; ikey < iSize; ikey++)
                {
                    // Characters past the end of the input are treated as code 0, so padding
                    // positions still produce output bytes.
                    if (ikey < strInput.Length)
                    {
                        //// 文字 --> Unicode
                        outputCode = strInput.ToCharArray()[ikey];
                    }
                    else
                    {
                        // The zero padding still changes later bytes, because every position is
                        // chained to the one before.
                        outputCode = 0;
                    }
                    // From the second position on, the character is first XORed with the previous
                    // output byte, so changing one input character alters every byte after it.
                    if (ikey != 0)
                    {
                        outputCode = outputCode ^ outPutCode1;
                    }
                    // Each key character, in order, turns the value into (value XOR c) - c.
                    // ChkDecode undoes this by walking the key backwards with (value + c) XOR c.
                    for (ikey2 = 0; ikey2 < strKey.Length; ikey2++)
                    {
                        ////　文字 --> Unicode
                        c = strKey.ToCharArray()[ikey2];
                        // Example with input "A" (65), key "B" (66) and iSize 1: 65 XOR 66 = 3,
                        // and 3 - 66 = -63. Masking with 0xFF gives 193, which is output as "c1".
                        outputCode = (outputCode ^ c) - c;
                    }
                    // Intermediate values can go negative or exceed 255. Only the low byte is
                    // kept, both for output and for chaining into the next position.
                    outPutCode1 = outputCode & 0xFF;
                    hexstr = string.Format("{0:X}", outPutCode1);
                    // "{0:X}" gives one digit for values under 16, so a leading zero keeps every
                    // byte at two digits. ChkDecode depends on this, since it reads fixed pairs.
                    if (outPutCode1 < 16)
                    {
                        result = result + "0";
                    }
                    result = result + hexstr;
                }
            }
            catch (Exception ex)
            {
                // An exception, for example a null input or key, is logged and the hex produced so
                // far is still returned.
                LogHelper.WriteLog(ex, string.Empty);
            }
            // The hex is upper case while being built and is lowered only here, so the result is
            // always lower case.
            return result.ToLower();
        }

        /// <summary>
        /// String亅デコード
        /// </summary>
        /// <param name="strInput"></param>
        /// <param name="strInput2"></param>
        /// <param name="iSize"></param>
        /// <returns></returns>
        public static string ChkDecode(string strInput, string strInput2, int iSize)
        {
            // ikey2 first counts parsed byte pairs, then is reused to walk the key backwards.
            int ikey, ikey2;
            string result = string.Empty;
            int outputCode = 0;
            int outputCode_1 = 0;
            int c = 0;
            // Sized to the hex length, which is twice the number of bytes. Only the first iSize /
            // 2 slots get filled, and the zero slots left after them are skipped by the zero check
            // below.
            int[] array = new int[iSize];
            // iSize here is the number of hex digits, not characters: output made by
            // ChkUserEncryption with size n must be decoded with 2n. An odd count returns an empty
            // string at once.
            if (iSize % 2 != 0)
            {
                return result;
            }
            int i = 0;
            ikey2 = 0;
            // Each step parses two hex digits into one byte value. The input must hold at least
            // iSize characters, or Substring throws; this method has no catch, so the exception
            // reaches the caller.
            while (i < iSize)
            {
                // Convert.ToInt32 with base 16 accepts both cases, so the lower-case output of
                // ChkUserEncryption parses directly.
                array[ikey2] = Convert.ToInt32(strInput.Substring(i, 1) + strInput.Substring(i + 1, 1), 16);
                i += 2;
                ikey2++;
            }

            for (ikey = 0; ikey < array.Length; ikey++)
            {
                // A byte of 00 produces no character at all and is not chained from; the unfilled
                // tail slots are skipped the same way.
                if (array[ikey] != 0)
                {
                    outputCode = array[ikey];
                    // The key is applied in reverse order with (value + c) XOR c, which inverts
                    // each (value XOR c) - c step of the encoder. Continuing the encoder example:
                    // (193 + 66) XOR 66 = 259 XOR 66 = 321.
                    for (ikey2 = strInput2.Length - 1; ikey2 >= 0; ikey2--)
                    {
                        c = strInput2[ikey2];
                        outputCode = (outputCode + c) ^ c;
                    }
                    if (ikey != 0)
                    {
                        // The XOR with the previous ciphertext byte comes after the key steps,
                        // mirroring the encoder, which chained first and applied the key
                        // afterwards.
                        outputCode = outputCode ^ array[ikey - 1];
                    }
                    // Keeping the low byte finishes the example: 321 & 0xFF = 65, giving "A" back.
                    outputCode_1 = outputCode & 0xFF;
                    // Each recovered byte becomes one character in the range 0 to 255.
                    result = result + char.ConvertFromUtf32(outputCode_1);
                }
            }

            return result;
        }

        /// <summary>
        /// Compare the eclosest value during GB switch.
        /// </summary>
        /// <param name="list"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static T GetClosestValue<T>(List<T> list, double value)
        {
            // Aggregate keeps whichever of two elements is nearer to value, and on a tie it keeps
            // the later one (strict <). With [10, 20] and 15 the result is 20. A null or empty
            // list returns value itself converted to T with Convert.ChangeType.
            return list != null && list.Count > 0 ? list.Aggregate((x, y) => Math.Abs(ChangeToDouble(x) - value) < Math.Abs(ChangeToDouble(y) - value) ? x : y) : (T)Convert.ChangeType(value, typeof(T));
        }

        private static double ChangeToDouble(object value)
        {
            if (value is string)
            {
                return ((string)value).ToDoubleValue(true);
            }
            if (value is double)
            {
                return (double)value;
            }
            double changeValue = 0;
            try
            {
                changeValue = Convert.ToDouble(value);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, value == null ? "null" : value.ToString());
            }
            return changeValue;
        }

        /// <summary>
        /// 言語種類
        /// </summary>
        /// <returns></returns>
        public static CountryDestinationTypes GetCountryType()
        {
            CountryDestinationTypes countryDestinationTypes;
            // NoLink is the answer for any value other than Japan or Overseas, including a missing
            // tag, which reads as empty.
            countryDestinationTypes = CountryDestinationTypes.NoLink;
            // The configuration XML is loaded again on every call, so the result follows edits to
            // the file without a restart.
            XmlCtrl xmlCtrl = new XmlCtrl();
            xmlCtrl.Load(System.IO.Path.Combine(SharedInstance.DataPath, "AdminConsoleConfig.xml"));
            // CountryDestination is read as plain text, without decoding.
            string countryValue = GetCountryByTag(xmlCtrl, "CountryDestination", false);

            // Comparison with the enum member names ignores case, so "japan" and "JAPAN" both
            // match.
            if (string.Compare(countryValue, CountryDestinationTypes.Japan.ToString(), true) == 0)
            {
                countryDestinationTypes = CountryDestinationTypes.Japan;
            }
            else if (string.Compare(countryValue, CountryDestinationTypes.Overseas.ToString(), true) == 0)
            {
                countryDestinationTypes = CountryDestinationTypes.Overseas;
                // The CountryIsCh tag is stored encoded and is decoded through
                // AESCryptographyManager. Only the exact decoded text "1" upgrades Overseas to
                // Overseas_Ch; any other value, or a missing tag, stays Overseas.
                countryValue = GetCountryByTag(xmlCtrl, "CountryIsCh", true);
                if ("1".Equals(countryValue))
                {
                    countryDestinationTypes = CountryDestinationTypes.Overseas_Ch;
                }
            }
            else
            {
                countryDestinationTypes = CountryDestinationTypes.NoLink;
            }

            return countryDestinationTypes;
        }

        /// <summary>
        /// TagByCountry
        /// </summary>
        /// <param name="adminXmlCtrl"></param>
        /// <param name="tag"></param>
        /// <param name="isDecode"></param>
        /// <returns></returns>
        private static string GetCountryByTag(XmlCtrl adminXmlCtrl, string tag, bool isDecode)
        {
            string countryDestinationValue = string.Empty;
            AESCryptographyManager aesCryptographyManager = null;
            if (isDecode)
            {
                // The manager is created only when decoding is asked for; the plain path never
                // touches it.
                aesCryptographyManager = new AESCryptographyManager(3);
            }

            // Decoding happens only when GetXmlText reports the tag was read. Otherwise the value
            // passed back through the ref argument is returned as is, without decoding.
            if (adminXmlCtrl.GetXmlText(tag, ref countryDestinationValue))
            {
                if (isDecode)
                {
                    countryDestinationValue = aesCryptographyManager.DecodeHash(countryDestinationValue);
                }
            }

            return countryDestinationValue;
        }

        /// <summary>
        /// Checks value if is NULL or not.
        /// </summary>
        /// <param name="cgi">CGI</param>
        /// <param name="val">The value.</param>
        /// <returns></returns>
        public static bool CheckCameraValueIsNull(CgiReqT cgi, object val)
        {
            // The list holds 64 CGI ids: mode and direction for figures 1 to 8 in plain and
            // adam_cgi form, plus the 360-degree mode and line ids in both forms.
            var result = false;
            var listCGI = new[]
            {
                CgiReqT.Det_fig1_mode, CgiReqT.Det_fig2_mode, CgiReqT.Det_fig3_mode, CgiReqT.Det_fig4_mode, CgiReqT.Det_fig5_mode, CgiReqT.Det_fig6_mode, CgiReqT.Det_fig7_mode, CgiReqT.Det_fig8_mode,
                CgiReqT.Det_fig1_direction, CgiReqT.Det_fig2_direction, CgiReqT.Det_fig3_direction, CgiReqT.Det_fig4_direction, CgiReqT.Det_fig5_direction, CgiReqT.Det_fig6_direction, CgiReqT.Det_fig7_direction, CgiReqT.Det_fig8_direction,
                CgiReqT.adam_cgi_Det_fig1_mode, CgiReqT.adam_cgi_Det_fig2_mode, CgiReqT.adam_cgi_Det_fig3_mode, CgiReqT.adam_cgi_Det_fig4_mode, CgiReqT.adam_cgi_Det_fig5_mode, CgiReqT.adam_cgi_Det_fig6_mode, CgiReqT.adam_cgi_Det_fig7_mode, CgiReqT.adam_cgi_Det_fig8_mode,
                CgiReqT.adam_cgi_Det_fig1_direction, CgiReqT.adam_cgi_Det_fig2_direction, CgiReqT.adam_cgi_Det_fig3_direction, CgiReqT.adam_cgi_Det_fig4_direction, CgiReqT.adam_cgi_Det_fig5_direction, CgiReqT.adam_cgi_Det_fig6_direction, CgiReqT.adam_cgi_Det_fig7_direction, CgiReqT.adam_cgi_Det_fig8_direction,

                CgiReqT.Det_fig1_mode_360Degree, CgiReqT.Det_fig2_mode_360Degree, CgiReqT.Det_fig3_mode_360Degree, CgiReqT.Det_fig4_mode_360Degree, CgiReqT.Det_fig5_mode_360Degree, CgiReqT.Det_fig6_mode_360Degree, CgiReqT.Det_fig7_mode_360Degree, CgiReqT.Det_fig8_mode_360Degree,
                CgiReqT.Det_fig1_line_360Degree, CgiReqT.Det_fig2_line_360Degree, CgiReqT.Det_fig3_line_360Degree, CgiReqT.Det_fig4_line_360Degree, CgiReqT.Det_fig5_line_360Degree, CgiReqT.Det_fig6_line_360Degree, CgiReqT.Det_fig7_line_360Degree, CgiReqT.Det_fig8_line_360Degree,
                CgiReqT.adam_cgi_Det_fig1_mode_360Degree, CgiReqT.adam_cgi_Det_fig2_mode_360Degree, CgiReqT.adam_cgi_Det_fig3_mode_360Degree, CgiReqT.adam_cgi_Det_fig4_mode_360Degree, CgiReqT.adam_cgi_Det_fig5_mode_360Degree, CgiReqT.adam_cgi_Det_fig6_mode_360Degree, CgiReqT.adam_cgi_Det_fig7_mode_360Degree, CgiReqT.adam_cgi_Det_fig8_mode_360Degree,
                CgiReqT.adam_cgi_Det_fig1_line_360Degree, CgiReqT.adam_cgi_Det_fig2_line_360Degree, CgiReqT.adam_cgi_Det_fig3_line_360Degree, CgiReqT.adam_cgi_Det_fig4_line_360Degree, CgiReqT.adam_cgi_Det_fig5_line_360Degree, CgiReqT.adam_cgi_Det_fig6_line_360Degree, CgiReqT.adam_cgi_Det_fig7_line_360Degree, CgiReqT.adam_cgi_Det_fig8_line_360Degree
            };
            // True only when both conditions hold. A null value for any other CGI still returns
            // false, and a listed CGI with a non-null value, even an empty string, returns false.
            if (listCGI.Contains(cgi) && val == null)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 奥行きマーカーを変わって、cm と inchを更新します。
        /// </summary>
        /// <param name="mac"></param>
        /// <param name="depthMarkerOffButtonChecked"></param>
        /// <param name="strobject1"></param>
        /// <param name="strobject2"></param>
        /// <returns></returns>
        public static string[] DepthMarkerCmInch(string mac, bool depthMarkerOffButtonChecked, string strobject1, string strobject2)
        {
            // Defaults returned on early exit or failure: both sizes "0" and the unit label
            // matching the selected unit.
            string[] oValue = new string[3] { "0", "0", depthMarkerOffButtonChecked ? "inch (39-79inch)" : "㎝ (100-200cm)" };
            try
            {
                // Either size missing causes both to be reloaded from the cached camera data for
                // this MAC, so the two values always come from the same source.
                if (string.IsNullOrEmpty(strobject1) || string.IsNullOrEmpty(strobject2))
                {
                    strobject1 = ExpandRAMData.Instance.GetCameraDataByIndex(mac, CgiReqT.ivmd3d_object1_size);
                    strobject2 = ExpandRAMData.Instance.GetCameraDataByIndex(mac, CgiReqT.ivmd3d_object2_size);
                }

                // If the cache also lacks a value, the zero defaults go back unchanged.
                if (string.IsNullOrEmpty(strobject1) || string.IsNullOrEmpty(strobject2))
                {
                    return oValue;
                }

                if (depthMarkerOffButtonChecked)
                {
                    // In inch mode, a stored value above 79 (the inch maximum) means the values
                    // are still in centimetres, so both are divided by 2.54. Example: 200 cm
                    // becomes about 78.74. Convert.ToInt32 throws on non-integer text, and the
                    // catch below then returns the array as filled so far.
                    if (Convert.ToInt32(strobject1) > 79 || Convert.ToInt32(strobject2) > 79)
                    {
                        oValue[0] = (strobject1.ToDoubleValue(true) / 2.54).FormatToString();
                        oValue[1] = (strobject2.ToDoubleValue(true) / 2.54).FormatToString();
                    }
                    else
                    {
                        // Values already within the inch range are passed through unchanged.
                        oValue[0] = strobject1;
                        oValue[1] = strobject2;
                    }

                    oValue[2] = "inch (39-79inch)";
                }
                else
                {
                    // In centimetre mode, a value at or below 79 means the values are still in
                    // inches, so both are multiplied by 2.54. Example: 39 in becomes 99.06 and 79
                    // in becomes 200.66. A single small value triggers conversion of both.
                    if (Convert.ToInt32(strobject1) <= 79 || Convert.ToInt32(strobject2) <= 79)
                    {
                        oValue[0] = (strobject1.ToDoubleValue(true) * 2.54).FormatToString();
                        oValue[1] = (strobject2.ToDoubleValue(true) * 2.54).FormatToString();
                    }
                    else
                    {
                        oValue[0] = strobject1;
                        oValue[1] = strobject2;
                    }

                    // Results of exactly 99 or 201 are moved to 100 and 200, the ends of the
                    // centimetre range in the label. Convert.ToInt32 throws on text with a decimal
                    // part, and the catch below returns the array as filled so far.
                    if (Convert.ToInt32(oValue[0]) == 99) oValue[0] = "100";
                    else if (Convert.ToInt32(oValue[0]) == 201) oValue[0] = "200";
                    if (Convert.ToInt32(oValue[1]) == 99) oValue[1] = "100";
                    else if (Convert.ToInt32(oValue[1]) == 201) oValue[1] = "200";

                    oValue[2] = "㎝ (100-200cm)";
                }
            }
            catch (Exception ex)
            {
                // On any exception the label is still set, because the initial array already chose
                // it from the unit flag.
                LogHelper.WriteLog(ex, string.Empty);
            }

            return oValue;
        }

        /// <summary>
        ///  メモリを作る
        /// </summary>
        /// <param name="shareMemoryName"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static MemoryMappedFile CreateOrOpenMemory(string shareMemoryName, long size)
        {
            // Opens the named map if another process already created it; otherwise creates it with
            // the given capacity in bytes. The caller owns the returned map and must keep it alive
            // for the name to stay available.
            return MemoryMappedFile.CreateOrOpen(shareMemoryName, size, MemoryMappedFileAccess.ReadWrite);
        }

        /// <summary>
        /// メモリーデータを更新する
        /// </summary>
        /// <param name="memoryMappedFile"></param>
        /// <param name="data"></param>
        /// <param name="shareMemoryName"></param>
        public static void SaveDataToMemory(MemoryMappedFile memoryMappedFile, string data, string shareMemoryName)
        {
            // Without a handle, the map is reopened by name. OpenExisting throws when no map of
            // that name exists, and nothing here catches that.
            if (memoryMappedFile == null)
            {
                using (var mmf = MemoryMappedFile.OpenExisting(shareMemoryName))
                {
                    using (var accessor = mmf.CreateViewStream())
                    {
                        // BinaryWriter.Write(string) stores a length prefix followed by the UTF-8
                        // bytes at the start of the view. This is exactly the layout
                        // BinaryReader.ReadString expects in ReadMemoryData. Data larger than the
                        // map's capacity fails with an exception.
                        var binaryWriter = new BinaryWriter(accessor);
                        binaryWriter.Write(data);
                    }
                }
            }
            else
            {
                // Each save overwrites from offset 0, so the map only ever holds the latest
                // string. Leftover bytes from a longer earlier string are ignored, because the
                // length prefix bounds the read.
                using (var accessor = memoryMappedFile.CreateViewStream())
                {
                    var binaryWriter = new BinaryWriter(accessor);
                    binaryWriter.Write(data);
                }
            }
        }

        /// <summary>
        /// メモリを取得して開く
        /// </summary>
        /// <param name="shareMemoryName"></param>
        /// <returns></returns>
        public static MemoryMappedFile GetMemoryMappedFile(string shareMemoryName)
        {
            try
            {
                // Any failure, including a map that was never created, becomes null. Callers then
                // get an empty string from ReadMemoryData.
                return MemoryMappedFile.OpenExisting(shareMemoryName);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// メモリーデータを取得する
        /// </summary>
        /// <param name="mmf"></param>
        /// <returns></returns>
        public static string ReadMemoryData(MemoryMappedFile mmf)
        {
            string data = string.Empty;
            if (mmf == null)
            {
                // A null map reads as empty text rather than throwing.
                return string.Empty;
            }
            using (var accessor = mmf.CreateViewStream())
            {
                var binaryReader = new BinaryReader(accessor);
                // Reads one length-prefixed string from offset 0, the layout written by
                // SaveDataToMemory. A map that was never written holds zero bytes and therefore
                // reads as an empty string.
                data = binaryReader.ReadString();
            }
            return data;
        }

        #region mutex

        /// <summary>
        /// Blocks until the named system mutex is owned, then returns it. The caller must hand it
        /// to ReleaseLockGlobalMutex on the same thread, because only the owning thread may release
        /// a mutex.
        /// </summary>
        public static Mutex LockGlobalMutex(string name)
        {
            // Constructed with initiallyOwned false, so ownership is taken only by the WaitOne
            // call that follows. The name is the text "Global" joined directly to the given name.
            Mutex myMutex = new Mutex(false, "Global" + name);
            // Waits with no timeout. If the previous owner ended without releasing, WaitOne raises
            // AbandonedMutexException, which is not caught here.
            myMutex.WaitOne();
            return myMutex;
        }

        public static void ReleaseLockGlobalMutex(Mutex mutex)
        {
            // ReleaseMutex throws if the calling thread does not own the mutex, which happens for
            // instance when it is called twice or from another thread. Dispose then closes this
            // process's handle.
            mutex.ReleaseMutex();
            mutex.Dispose();
            mutex = null;
        }
        #endregion

        /// <summary>
        /// Detection figure1 to 8 direction settings
        /// </summary>
        /// <param name="pageValue"></param>
        /// <returns></returns>
        public static string GetDetFigDirectionValueToCamera(string pageValue)
        {
            // Page values equal to the attribute values of DirectionSetup_9, _10 and _11 become
            // the camera codes "1", "2" and "3". Every other value, including the eight compass
            // directions, is sent unchanged. A null pageValue throws on Equals.
            if (pageValue.Equals(CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_9).Value))
            {
                pageValue = "1";
            }
            else if (pageValue.Equals(CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_10).Value))
            {
                pageValue = "2";
            }
            else if (pageValue.Equals(CommonResource.GetEnumAttributeByField(DirectionSetupT.DirectionSetup_11).Value))
            {
                pageValue = "3";
            }

            return pageValue;
        }

        /// <summary>
        /// 判断是否是扩展应用
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsExpandApp(Type type)
        {
            // Exact type equality against 13 setting pages; a subclass of one of them is not
            // treated as an expand app.
            return type == typeof(SettingPage_AI_VMDArea)
                || type == typeof(SettingPage_AI_CommonSet)
                || type == typeof(SettingPage_AI_LineCount)
                || type == typeof(SettingPage_AI_Heatmap)
                || type == typeof(SettingPage_AI_VMD360Degree)
                || type == typeof(SettingPage_AI_MaskAreaSetting)
                || type == typeof(SettingPage_PrivacyGuard)
                || type == typeof(SettingPage_AI_FaceBestShot)
                || type == typeof(SettingPage_AI_HumanBestShot)
                || type == typeof(SettingPage_AI_VehicleBestShot)
                || type == typeof(SettingPage_AI_MaskNonWearDetection)
                || type == typeof(SettingPage_AI_Occupancy_Detection)
                || type == typeof(SettingPage_AI_Occupancy_Detection360Degree);
        }

        /// <summary>
        /// CGI送信中する際にプログレスバーを表示させる
        /// </summary>
        /// <param name="viewModel"></param>
        public static void StartProgress(EnlargeThumbnailViewModel viewModel)
        {
            // Invoke runs synchronously on the UI thread, so a worker thread can call this and the
            // progress window is open before the call returns. The window text is the fixed word
            // 60560.
            App.Current.Dispatcher.Invoke(() =>
            {
                ProgressWindowHelper.OpenProcessWindow(viewModel, viewModel.EnlargeWindow, GetLanguageStr(60560));
            });
        }

        /// <summary>
        /// CGI送信終わりとき、プログレスバーを非表示させる
        /// </summary>
        public static void StopProgress()
        {
            // Calls the helper on the caller's thread, without going through the dispatcher as
            // StartProgress does.
            ProgressWindowHelper.CloseProcessWindow();
        }

        /// <summary>
        /// 追加ボタンのPadding取得
        /// </summary>
        /// <returns></returns>
        public static Thickness GetAddIconPadding()
        {
            var paddingThickness = new Thickness();
            var cameraModelInfo = CameraInfoModelMgr.Instance.GetCameraModelInfo();
            // Large sets its own padding. The following if/else tests only Middle and Small, so
            // Large keeps (0, 0, 1, 1), and any other size keeps the zero Thickness.
            if (cameraModelInfo.OptionDataClass.FontSizeType == (int)FontSizeT.Large)
            {
                paddingThickness = new Thickness(0, 0, 1, 1);
            }

            if (cameraModelInfo.OptionDataClass.FontSizeType == (int)FontSizeT.Middle)
            {
                paddingThickness = new Thickness(1, 1, 0, 0);
            }
            else if (cameraModelInfo.OptionDataClass.FontSizeType == (int)FontSizeT.Small)
            {
                paddingThickness = new Thickness(4, 4, 0, 0);
            }

            return paddingThickness;
        }

        /// <summary>
        /// 中のサイズであるかどうか
        /// </summary>
        /// <returns></returns>
        public static bool IsMiddleSize()
        {
            // Reads the font size type from the current camera's option data on every call, so no
            // value is cached.
            return CameraInfoModelMgr.Instance.GetCameraModelInfo().OptionDataClass.FontSizeType == (int)FontSizeT.Middle;
        }

        /// <summary>
        /// Stringを数字に変わる
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static double ToDouble(string value)
        {
            double outNumber = 0d;
            try
            {
                // Always parses with en-US rules, not the current culture, so "." is the decimal
                // point. Double.Parse allows thousands separators by default, so "1,5" parses as
                // 15, not 1.5.
                var numberFormatInfo = GetNumberFormatInfo(true);
                if (!string.IsNullOrEmpty(value))
                {
                    // Null or empty input skips parsing and yields 0. Unparsable text is logged
                    // and also yields 0, so callers cannot tell a 0 from a failure.
                    outNumber = Double.Parse(value, numberFormatInfo);
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e, string.Empty);
            }
            return outNumber;
        }

        /// <summary>
        /// 入力した仕切り文字判断
        /// </summary>
        /// <param name="inputKey"></param>
        /// <returns></returns>
        public static bool IsNumberDecimalSeparatorKey(Key inputKey)
        {
            bool result = false;
            try
            {
                // The key is mapped to the character it would type, and that character's text is
                // compared with the current culture's separator. This lets "," or "." be accepted
                // depending on the culture.
                var keyChar = KeyEventUtility.GetCharFromKey(inputKey).ToString();
                if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.Equals(keyChar))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
            return result;
        }

        /// <summary>
        /// NumberFormatInfo値取得
        /// </summary>
        /// <param name="isEnBase"></param>
        /// <returns></returns>
        public static NumberFormatInfo GetNumberFormatInfo(bool isEnBase)
        {
            if (!isEnBase)
            {
                // A fresh NumberFormatInfo with only the decimal separator copied from the current
                // culture. Group separators and other settings keep their invariant defaults.
                return new NumberFormatInfo() { NumberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator };
            }
            else
            {
                // useUserOverride false ignores any user customisation of en-US in the control
                // panel, so parsing with this format is the same on every machine.
                return new CultureInfo("en-US", false).NumberFormat;
            }
        }

        /// <summary>
        /// decimalMaxLengthにより変換書式を取得する
        /// </summary>
        /// <param name="cgi"></param>
        /// <returns></returns>
        public static string GetFormatStr(CgiReqT cgi)
        {
            // Without a known decimal limit the general "G" format is used. Otherwise "f1" or "f2"
            // applies, and for example 1.5 with "f2" gives "1.50".
            var formatStr = "G";
            var decimalMaxLength = 0;
            if (GetDecimalMaxLength(cgi, ref decimalMaxLength))
            {
                formatStr = "f" + decimalMaxLength;
            }
            return formatStr;
        }

        /// <summary>
        /// 小数桁最大桁数を取得する
        /// </summary>
        /// <param name="cgi"></param>
        /// <param name="decimalMaxLength"></param>
        /// <returns></returns>
        public static bool GetDecimalMaxLength(CgiReqT cgi, ref int decimalMaxLength)
        {
            var result = false;
            // These checks depend on the declaration order of CgiReqT: every member between the
            // two bounds gets two decimals. Adding or reordering enum members changes which CGIs
            // match.
            if (cgi >= CgiReqT.ivmd3d_heatmap_deactivation_time && cgi <= CgiReqT.ivmd3d_backup_16bit_image_mode)
            {
                result = true;
                decimalMaxLength = 2;
            }
            else if (cgi == CgiReqT.bs_deactivation_time || cgi >= CgiReqT.bs_reidentification_time && cgi <= CgiReqT.bs_backup_16bit_image_mode)
            {
                result = true;
                decimalMaxLength = 1;
            }
            // When false, decimalMaxLength keeps the caller's value, so callers must check the
            // return value before using it.
            return result;
        }

        /// <summary>
        /// 画像をBase64に変換してください
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static string ConvertImageToBase64(Image image)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Always re-encodes as JPEG whatever the source format, so transparency is lost.
                // There is no catch here, so a failed save throws to the caller.
                image.Save(ms, ImageFormat.Jpeg);
                byte[] imageBytes = ms.ToArray();
                return Convert.ToBase64String(imageBytes);
            }
        }

        /// <summary>
        /// Base64の画像を元に戻す
        /// </summary>
        /// <param name="base64String"></param>
        /// <returns></returns>
        public static BitmapImage ConvertBase64ToImage(string base64String)
        {
            try
            {
                // Null or empty input returns null without logging. Invalid Base64 throws
                // FormatException, which is logged and also returns null.
                if (string.IsNullOrEmpty(base64String))
                {
                    return null;
                }
                return Base64ToImage(Convert.FromBase64String(base64String));
            }
            catch (Exception egc)
            {
                LogHelper.WriteLog(egc, string.Empty);
                return null;
            }
        }

        /// <summary>
        /// Base64ToImage
        /// </summary>
        /// <param name="imagebase64"></param>
        /// <returns></returns>
        public static BitmapImage Base64ToImage(byte[] imagebase64)
        {
            try
            {
                BitmapImage m_image = new BitmapImage();
                m_image.BeginInit();
                // The stream is left open as the image's source. Decoding errors raised at EndInit
                // are logged and produce null instead of a half-initialised image.
                m_image.StreamSource = new MemoryStream(imagebase64);
                m_image.EndInit();
                return m_image;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e, string.Empty);
                return null;
            }
        }

        /// <summary>
        /// エリア_方向取得
        /// </summary>
        /// <param name="detectionModel"></param>
        /// <returns></returns>
        public static string GetAreaDierctionImage(DetectionModeT detectionModel)
        {
            // Unlisted modes, including any combination values, fall back to the intrusion image,
            // the same as DetectionMode_1.
            var detectionModelImage = "garsavikSet_AI_VMD_Intrusion_detection";
            switch (detectionModel)
            {
                case DetectionModeT.DetectionMode_1:
                    detectionModelImage = "garsavikSet_AI_VMD_Intrusion_detection";
                    break;
                case DetectionModeT.DetectionMode_2:
                    detectionModelImage = "garsavikSet_AI_VMD_Stagnation_detection";
                    break;
                case DetectionModeT.DetectionMode_4:
                    detectionModelImage = "garsavikSet_AI_VMD_Direction_detection";
                    break;
                case DetectionModeT.DetectionMode_16:
                    detectionModelImage = "garsavikSet_AI_VMD_Line_cross";
                    break;
                default:
                    detectionModelImage = "garsavikSet_AI_VMD_Intrusion_detection";
                    break;
            }

            return detectionModelImage;
        }

        /// <summary>
        /// Direction info
        /// </summary>
        /// <param name="sdirectionC"></param>
        /// <returns></returns>
        public static string IsSetDirectionInfo(string sdirectionC)
        {
            try
            {
                // "1" to "8" become compass abbreviations, clockwise from up. "9" to "11" become
                // "1" to "3", matching GetDetFigDirectionValueToCamera. Any other text, including
                // null (a null string in a switch goes to default), is returned unchanged.
                switch (sdirectionC)
                {
                    case "1":
                        sdirectionC = "u";
                        break;
                    case "2":
                        sdirectionC = "ur";
                        break;
                    case "3":
                        sdirectionC = "r";
                        break;
                    case "4":
                        sdirectionC = "br";
                        break;
                    case "5":
                        sdirectionC = "b";
                        break;
                    case "6":
                        sdirectionC = "bl";
                        break;
                    case "7":
                        sdirectionC = "l";
                        break;
                    case "8":
                        sdirectionC = "ul";
                        break;
                    case "9":
                        sdirectionC = "1";
                        break;
                    case "10":
                        sdirectionC = "2";
                        break;
                    case "11":
                        sdirectionC = "3";
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
            return sdirectionC;
        }

        /// <summary>
        /// 書き込みImage
        /// </summary>
        /// <param name="image"></param>
        /// <param name="path"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool WriteImage(Image image, string path, string fileName)
        {
            var ret = false;
            try
            {
                // The directory is created on demand, so the first save into a new path succeeds.
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // Old thumbnails are pruned before the save, and at most one file is removed per
                // call.
                DeleteFile(path);
                var realPath = System.IO.Path.Combine(path, fileName);
                // Image.Save with only a path keeps the image's own format; the extension in
                // fileName does not choose the encoder. Any failure, including pruning errors not
                // caught inside DeleteFile, returns false after logging.
                image.Save(realPath);
                ret = true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e, string.Empty);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 削除File
        /// </summary>
        /// <param name="path"></param>
        private static void DeleteFile(string path)
        {
            try
            {
                DirectoryInfo directoryInfo;
                FileInfo fileInfo;
                // Directory.GetFiles returns full paths, so "_Thumbnail" at index above 0 matches
                // any file whose path contains that text after the first character.
                var listImageFiles = Directory.GetFiles(path).ToList().FindAll(fileName =>
                {
                    return fileName.IndexOf("_Thumbnail") > 0;
                });
                // Only thumbnail files are counted toward the limit of 10, but the deletion picks
                // the oldest file by last write time among every file in the directory, thumbnail
                // or not.
                if (listImageFiles.Count >= 10)
                {
                    directoryInfo = new DirectoryInfo(path);

                    fileInfo = directoryInfo.GetFiles()
                        .ToList()
                        .OrderBy(file => file.LastWriteTime)
                        .FirstOrDefault();
                    // Removes one file per call. With one save per call the thumbnail count
                    // settles at 10 after each new save.
                    File.Delete(fileInfo.FullName);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
        }

        /// <summary>
        /// 書き込みCSV
        /// </summary>
        /// <param name="allBytes"></param>
        /// <param name="csvFilePath"></param>
        /// <param name="dateTime"></param>
        /// <param name="allBytesIndex"></param>
        /// <param name="keyValue"></param>
        /// <param name="isLoad"></param>
        /// <returns></returns>
        public static int WriteCsv(byte[] allBytes, ref string csvFilePath, ref string dateTime, ref int allBytesIndex, ref string keyValue, bool isLoad)
        {
            // -1 means nothing usable was found: the first line is not "--myboundary", no
            // Content-Length line exists, or an exception occurred. 0 means the CSV was written; 1
            // means an existing file was kept.
            int rowOffset = -1;
            try
            {
                // Two bytes in UTF-8. This is added back after each line, because the split
                // removes the separators.
                var twiceLeng = Encoding.UTF8.GetByteCount("\r\n");
                allBytesIndex = 0;
                // The whole buffer, binary JPEG part included, is decoded only to find line
                // boundaries. Byte offsets are rebuilt from the header lines alone, which are
                // ASCII, so their decoded lengths equal their byte lengths.
                var returnString = MyExtensions.RegexSplit(Encoding.UTF8.GetString(allBytes), "\r\n");
                // The first line goes back to the caller in every case, even when it is not the
                // expected boundary.
                keyValue = returnString[0];
                if ("--myboundary".Equals(keyValue))
                {
                    var index = 0;
                    var halfOffset = 0;
                    // Adds up the bytes of each line plus its CRLF through the Content-Length
                    // line, then stops before reaching the binary content. Example: "--myboundary"
                    // (12 + 2) and "Content-Length: 100" (19 + 2) give 35.
                    for (int i = 0; i < returnString.Length; i++)
                    {
                        var returnstr = returnString[i];
                        allBytesIndex += Encoding.UTF8.GetByteCount(returnstr);
                        allBytesIndex += twiceLeng;

                        if (returnstr.StartsWith("Content-Length:"))
                        {
                            int.TryParse(returnstr.Trim().Replace("Content-Length:", string.Empty), out index);
                            // The header block ends with a blank line, so i + 2 is the first line
                            // of the CSV body, which carries the time range.
                            halfOffset = i + 2;
                            break;
                        }
                    }

                    // Accounts for that blank line. In the example the body then starts at byte
                    // 37, and 100 bytes are copied from there.
                    allBytesIndex += twiceLeng;

                    var arrayStr = new string[2];
                    if (halfOffset > 0)
                    {
                        // The first CSV line yields both the display range, returned through
                        // dateTime, and the two yyyyMMddHHmm stamps placed into arrayStr for the
                        // file name.
                        dateTime = GetCSVTimeInfo(returnString[halfOffset], ref arrayStr);
                        var thebytes = new byte[index];
                        // Array.Copy throws if fewer than Content-Length bytes remain. The catch
                        // logs it and returns -1, with the offset left where the headers ended.
                        Array.Copy(allBytes, allBytesIndex, thebytes, 0, index);
                        // csvFilePath is a format template. {0} and {1} receive the start and end
                        // stamps, and the formatted path is handed back through the ref argument,
                        // so the template is replaced for the caller.
                        csvFilePath = string.Format(csvFilePath, arrayStr);
                        // An existing file is kept unless isLoad forces a rewrite. FileMode.Create
                        // truncates any older content when writing.
                        if (!File.Exists(csvFilePath) || isLoad)
                        {
                            FileStream fs = new FileStream(csvFilePath, FileMode.Create);
                            fs.Write(thebytes, 0, index);
                            fs.Close();
                            rowOffset = 0;
                        }
                        else
                        {
                            rowOffset = 1;
                        }
                        // Moves the offset past the CSV body, so WriteJpg continues from the next
                        // part's boundary.
                        allBytesIndex += index;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
            return rowOffset;
        }

        /// <summary>
        /// 書き込みヒートマップCSVと画像
        /// </summary>
        /// <param name="response"></param>
        /// <param name="dateTime"></param>
        /// <param name="csvFilePath"></param>
        /// <param name="jpgFilePath"></param>
        /// <param name="ret"></param>
        /// <param name="isLoad"></param>
        /// <returns></returns>
        public static string WriteHeatmapCsvAndImage(HttpWebResponse response, ref string dateTime, ref string csvFilePath, ref string jpgFilePath, ref int ret, bool isLoad)
        {
            var keyValue = string.Empty;
            // The whole response is read into memory before any parsing, because the part offsets
            // refer to the complete byte buffer.
            Stream inputStream = response.GetResponseStream();
            long totalsize = 0;
            List<byte[]> listArray = new List<byte[]>();
            // Each read goes into a fresh 1024-byte buffer, and only the bytes actually read are
            // copied into the list. Short reads are therefore preserved exactly.
            byte[] applyBytes = new byte[1024];
            //// 1024バイトずつで読み込む
            var cread = inputStream.Read(applyBytes, 0, applyBytes.Length);
            while (cread > 0)
            {
                byte[] ret1 = new byte[cread];
                Array.Copy(applyBytes, 0, ret1, 0, cread);
                listArray.Add(ret1);
                totalsize += cread;
                applyBytes = new byte[1024];
                cread = inputStream.Read(applyBytes, 0, applyBytes.Length);
            }
            inputStream.Close();
            // totalsize counts the bytes actually received, which can differ from any
            // header-announced length.
            byte[] allBytes = new byte[totalsize];

            var allBytesIndex = 0;

            // The chunks are joined in arrival order into one contiguous buffer.
            for (int i = 0; i < listArray.Count; i++)
            {
                Array.Copy(listArray[i], 0, allBytes, allBytesIndex, listArray[i].Length);
                allBytesIndex += listArray[i].Length;
            }

            var startIndex = 0;

            // startIndex comes back as the offset just past the CSV body, which becomes WriteJpg's
            // starting point.
            ret = WriteCsv(allBytes, ref csvFilePath, ref dateTime, ref startIndex, ref keyValue, isLoad);
            var resultJPG = false;
            // The JPEG part is written only when the CSV was freshly written. If the CSV already
            // existed (1), the existing image is left untouched.
            if (ret == 0)
            {
                resultJPG = WriteJpg(totalsize, startIndex, allBytes, jpgFilePath);
            }
            // After a -1 result, or a 0 whose image could not be written, an image already at
            // jpgFilePath is deleted. That path then holds either the new image or nothing.
            if(ret != 1 && !resultJPG && File.Exists(jpgFilePath))
            {
                File.Delete(jpgFilePath);
            }
            return keyValue;
        }

        /// <summary>
        /// JPG 書込み
        /// </summary>
        /// <param name="totalSize"></param>
        /// <param name="allBytesIndex"></param>
        /// <param name="allBytes"></param>
        /// <param name="jpgFilePath"></param>
        /// <returns></returns>
        private static bool WriteJpg(long totalSize, int allBytesIndex, byte[] allBytes, string jpgFilePath)
        {
            var ret = false;
            var twiceLeng = Encoding.UTF8.GetByteCount("\r\n");
            //// ファイルコンテンツ
            var forwardBytes = new byte[totalSize - allBytesIndex];
            Array.Copy(allBytes, allBytesIndex, forwardBytes, 0, totalSize - allBytesIndex);
            //// headerを取得
            var foreword = Encoding.UTF8.GetString(forwardBytes);
            // IndexOf above 0 requires the header not to sit at the very first byte of the
            // remainder. If no Content-Length text is found at all, nothing is written and false
            // is returned.
            if (foreword.IndexOf("Content-Length:") > 0)
            {
                var returnString = MyExtensions.RegexSplit(foreword, "\r\n");
                if (returnString.Length != 0)
                {
                    var index = 0;

                    // Measures lines exactly as WriteCsv does, starting from the CSV end offset.
                    // It stops at Content-Length, so only the ASCII header lines are measured.
                    for (int i = 0; i < returnString.Length; i++)
                    {
                        //// 文字列
                        var returnstr = returnString[i];
                        allBytesIndex += Encoding.UTF8.GetByteCount(returnstr);
                        allBytesIndex += twiceLeng;
                        //// Content-length値
                        if (returnstr.StartsWith("Content-Length:"))
                        {
                            int.TryParse(returnstr.Trim().Replace("Content-Length:", string.Empty), out index);
                            break;
                        }
                    }

                    // Skips the blank line that ends the headers, leaving the offset at the first
                    // JPEG byte.
                    allBytesIndex += Encoding.UTF8.GetByteCount("\r\n");
                    var theBytes = new byte[index];

                    // Exactly Content-Length bytes are copied and written. FileMode.Create
                    // replaces an older image at the same path.
                    Array.Copy(allBytes, allBytesIndex, theBytes, 0, index);
                    FileStream fs = new FileStream(jpgFilePath, FileMode.Create);
                    fs.Write(theBytes, 0, index);
                    fs.Close();
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        ///時間バインドCSV_年月日時取得
        /// </summary>
        /// <param name="inputData"></param>
        /// <param name="dateInfo"></param>
        /// <returns></returns>
        private static string GetCSVTimeInfo(string inputData, ref string[] dateInfo)
        {
            // Fields sit at fixed columns of the line. Characters 34 to 36 are a signed hour
            // count, and the sign at 34 is reused in front of characters 38 to 39 for minutes.
            // Example: "+09:30" there shifts times by +9 hours and +30 minutes.
            var hour = inputData.Substring(34, 3);
            var minute = inputData.Substring(34, 1) + inputData.Substring(38, 2);

            // Characters 0 to 7 with 9 to 12, and 14 to 21 with 23 to 26, skip the separators to
            // form yyyyMMddHHmm start and end stamps. A line that is too short or malformed
            // throws, which WriteCsv catches.
            dateInfo[0] = inputData.Substring(0, 8) + inputData.Substring(9, 4);
            dateInfo[1] = inputData.Substring(14, 8) + inputData.Substring(23, 4);
            DateTime start = DateTime.ParseExact(dateInfo[0], "yyyyMMddHHmm", CultureInfo.InvariantCulture);
            // Hours and minutes are added separately with the same sign. A time part of 1200 with
            // "+09:30" becomes 2130, and the date rolls over when the shift crosses midnight.
            start = start.AddHours(hour.ToDoubleValue(true));
            var hasStart = start.AddMinutes(minute.ToDoubleValue(true));
            DateTime end = DateTime.ParseExact(dateInfo[1], "yyyyMMddHHmm", CultureInfo.InvariantCulture);
            end = end.AddHours(hour.ToDoubleValue(true));
            var hasEnd = end.AddMinutes(minute.ToDoubleValue(true));
            // dateInfo is overwritten with the shifted stamps, which WriteCsv then formats into
            // the CSV file name.
            dateInfo[0] = hasStart.ToString("yyyyMMddHHmm", CultureInfo.InvariantCulture);
            dateInfo[1] = hasEnd.ToString("yyyyMMddHHmm", CultureInfo.InvariantCulture);

            var startYear = hasStart.Year.ToString();
            var startMonth = hasStart.Month.ToString().PadLeft(2, '0');
            var startDay = hasStart.Day.ToString().PadLeft(2, '0');
            var startHour = hasStart.Hour.ToString().PadLeft(2, '0');
            var startMinute = hasStart.Minute.ToString().PadLeft(2, '0');

            var stopYear = hasEnd.Year.ToString();
            var stopMonth = hasEnd.Month.ToString().PadLeft(2, '0');
            var stopDay = hasEnd.Day.ToString().PadLeft(2, '0');
            var stopHour = hasEnd.Hour.ToString().PadLeft(2, '0');
            var stopMinute = hasEnd.Minute.ToString().PadLeft(2, '0');
            // Gives a display range such as "yyyy/MM/dd HH:mm - yyyy/MM/dd HH:mm", returned to the
            // caller through WriteCsv's dateTime.
            return $"{startYear}/{startMonth}/{startDay} {startHour}:{startMinute} - {stopYear}/{stopMonth}/{stopDay} {stopHour}:{stopMinute}";
        }

        /// <summary>
        /// 4k表示ものであるかどうか
        /// </summary>
        /// <param name="axipropsapiCtrl"></param>
        /// <param name="window"></param>
        /// <param name="liveControl"></param>
        /// <param name="curGridWidth"></param>
        /// <param name="curGridHeight"></param>
        public static void Set4KDisplayByHM(AxIPROPSAPIONVIFLib.AxipropsapionvifCtrl axipropsapiCtrl, Window window, LiveControlHeatmap liveControl, int curGridWidth, int curGridHeight)
        {
            // BeginInvoke at SystemIdle queues the work to run after pending layout and rendering.
            // The call returns at once, and the sizes passed in are used as they were when queued.
            App.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                //// X方向拡大綾を取得する
                int value = (int)curGridWidth;
                // DpiX divided by 96 gives the display scale factor, for example 1.25 at 120 DPI.
                // Only scaled displays, above 1, are adjusted.
                double dpiValue = Graphics.FromHwnd(new WindowInteropHelper(window).Handle).DpiX / 96f;
                if (dpiValue > 1)
                {
                    // Nothing changes when the control already matches the grid width, so repeated
                    // calls with the same size are no-ops.
                    if (curGridWidth != axipropsapiCtrl.Width)
                    {
                        //// 画面左と目の横線の間隔を計算する
                        var leftWidth = (((int)curGridWidth - axipropsapiCtrl.Width) / dpiValue).ToInt();
                        //// Heat map 再設定
                        axipropsapiCtrl.SetBounds(0, 0, value, curGridHeight);
                        var setThickness = new Thickness(leftWidth, 0, 0, 0);
                        //// 画面左と目の横線の間隔を設定する
                        liveControl.Margin = setThickness;
                    }
                }
            }), System.Windows.Threading.DispatcherPriority.SystemIdle, null);
        }

        /// <summary>
        /// add camera parameter
        /// </summary>
        /// <param name="cameraInfo"></param>
        /// <param name="parameter"></param>
        public static void AddMultiCameraParameter(CameraInfoModel cameraInfo, Dictionary<string, string> parameter)
        {
            // add multi camera parameter
            if (cameraInfo.IsNextMultiCamera() && parameter != null)
            {
                // Dictionary.Add throws if "ch" is already present, so this must run once per
                // parameter set. Non-multi cameras and null dictionaries are left unchanged.
                parameter.Add("ch", cameraInfo.CameraChannelNo.ToStr(false));
            }
        }

        /// <summary>
        /// Get cgi parameter by channel
        /// </summary>
        /// <param name="key"></param>
        /// <param name="cameraInfo"></param>
        public static string GetCgiParamByChannel(string key, CameraInfoModel cameraInfo)
        {
            // The channel text comes from ToStr(true). When that text is empty the key is returned
            // unchanged; otherwise "abc" with channel 2 becomes "abc_ch2".
            var channelVal = cameraInfo.CameraChannelNo.ToStr(true);
            if (channelVal.IsNotNullOrEmpty())
            {
                key = key + "_ch" + channelVal;
            }

            return key;
        }

        /// <summary>
        /// get band width warning limit value
        /// </summary>
        /// <returns></returns>
        public static int GetWarningMinBandWidth(CameraInfoModel cameraInfo = null)
        {
            // A null argument means the currently selected camera, so most callers can omit it.
            if (cameraInfo == null)
                cameraInfo = CameraInfoModelMgr.Instance.GetCameraModelInfo();

            // check multi camera
            return !cameraInfo.IsNextMultiCamera()
                ? CommonResource.BandWind_8192
                : CommonResource.BandWind_2048;
        }

        /// <summary>
        /// For Multi camera add installId for multi camera while sent cgi request to camera
        /// </summary>
        /// <param name="parDic"></param>
        /// <param name="appName"></param>
        public static void AddInstallIdOrAppName(Dictionary<string, string> parDic, string appName)
        {
            // Multi cameras identify the target by the current installation id from PageSwitch,
            // not by application name. Dictionary.Add throws if either key is already present.
            if (CameraInfoModelMgr.Instance.GetCameraModelInfo().IsNextMultiCamera())
            {
                parDic.Add("installId", PageSwitch.CurrentInstallId);
            }
            else
            {
                // The 360-degree camera holds its AI pages in its one application, iVmdApp
                // (FunctionIDT.AI360DegreeApp), whatever application the page names.
                parDic.Add("appName", CameraInfoModelMgr.Instance.GetCameraModelInfo().IsAI360DegreeCamera() ? "iVmdApp" : appName);
            }
        }
    }
}
