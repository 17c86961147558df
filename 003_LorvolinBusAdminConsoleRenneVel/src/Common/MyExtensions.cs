using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.CgiParam;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// 设置画面共通的扩展方法
    /// </summary>
    public static class MyExtensions
    {
        #region double拓展
        //
        // 摘要:
        //     double类型计算坐标映射
        //
        // 参数:
        //   x: 
        //     x:当前值
        //
        //   x1:
        //     x1:当前值 下限
        //
        //   x2:
        //     x2:当前值 上限
        //
        //   y1:
        //     y1:目标值 下限
        //
        //   y2:
        //     y2:目标值 上限
        public static double Map(this double x, double x1, double x2, double y1, double y2)
        {
            // Builds the line through (x1, y1) and (x2, y2) as slope m and intercept b, then
            // evaluates it at x. For example, x = 5 on 0..10 mapped to 0..100 gives m = 10, b = 0
            // and y = 50. An x outside x1..x2 is extrapolated, not clamped. If x1 equals x2 the
            // division is by zero, which in double arithmetic gives infinity or NaN instead of
            // throwing.
            var m = (y2 - y1) / (x2 - x1);
            var b = y1 - m * x1;
            var y = m * x + b;
            return y;
        }

        #endregion

        #region byte类型拓展

        //
        // 摘要:
        //     byte[] 类型拓展， 获取ToInt32值
        //
        // 参数:
        //   bytes: 
        //     bytes:byte[]类型
        //
        //   index:
        //     index: 从0开始
        //
        //   count:
        //     count: 读取的长度值
        public static int ToInt32(this byte[] bytes, int index, int count)
        {
            // Reads count bytes starting at index as a little-endian number, weighting the byte at
            // index + i by 256 to the power i. For bytes {0x01, 0x02} with index 0 and count 2 the
            // result is 2 * 256 + 1 = 513. A count of zero or less returns 0.
            int num = 0;
            try
            {
                for (int i = count - 1; i >= 0; i--)
                {
                    // Zero bytes add nothing to the sum, so they are skipped without calling
                    // Math.Pow.
                    if (bytes[index + i] != 0)
                    {
                        num += (int)Math.Pow(256.0, i) * bytes[index + i];
                    }
                }
            }
            catch (Exception ex)
            {
                // A null array or an out-of-range position is logged here and the sum gathered so
                // far is returned. The loop walks from the highest byte down, so a range whose end
                // runs past the array fails on the first step and gives 0.
                LogHelper.WriteLog(ex, "");
            }
            return num;
        }

        #endregion

        #region String类型拓展

        //
        // 摘要:
        //     String类型拓展，通过传入T类型获取相应值
        //
        // 参数:
        //   str: 
        //     str:String类型值
        //
        //   defValue:
        //     defValue: 默认值，值获取不到时取得默认值
        //
        // 类型参数:
        //   T: 类型参数
        public static T ToTypeDef<T>(this string str, T defValue = default)
        {
            T result;

            // Null or empty text returns defValue without trying a conversion.
            if (string.IsNullOrEmpty(str))
            {
                result = defValue;
            }
            else
            {
                try
                {
                    // Convert.ChangeType parses with the current culture, so "12" as int gives 12.
                    // Any failure goes to the catch, which logs the text and returns defValue: bad
                    // format such as "abc", overflow, or a target type it cannot make from a
                    // string.
                    result = (T)Convert.ChangeType(str, typeof(T));
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex, $"MyExtensions.ToTypeDef= {str}");
                    result = defValue;
                }
            }
            return result;
        }

        //
        // 摘要:
        //     根据Cgi请求值(CgiReqT)获取NumberFormatInfo对象
        //
        // 参数:
        //   dNum: 
        //     dNum: double 数值 
        //
        //   cgiReq:
        //     cgiReq: Cgi请求用常量
        public static string ToStrForCamera(this double dNum, CgiReqT cgiReq)
        {
            // Uses the camera-side number format together with the format string that CommonFunc
            // keeps for this request.
            NumberFormatInfo nfi = CommonFunc.GetNumberFormatInfo(true);
            string formatStr = CommonFunc.GetFormatStr(cgiReq);
            return dNum.ToString(formatStr, nfi);
        }
        
        //
        // 摘要:
        //     通过格式化转换Double为指定格式的字符串
        //
        // 参数:
        //   dNum: 
        //     dNum: double 值
        public static string ToStrForCamera(this double dNum)
        {
            NumberFormatInfo nfi = CommonFunc.GetNumberFormatInfo(true);
            // "G" gives the shortest general form, so 2.0 prints as 2; the decimal separator comes
            // from the camera-side format.
            string formatStr = "G";
            return dNum.ToString(formatStr, nfi);
        }

        //
        // 摘要:
        //     根据Cgi请求值(CgiReqT)获取NumberFormatInfo对象, 用于Camera转换View用转换
        //
        // 参数:
        //   dNum: 
        //     dNum: double 数值 
        //
        //   cgiReq:
        //     cgiReq: Cgi请求用常量
        public static string ToStrForView(this double dNum, CgiReqT cgiReq)
        {
            // Takes the same format string as ToStrForCamera for this request. The only difference
            // is that the view-side NumberFormatInfo is passed.
            NumberFormatInfo nfi = CommonFunc.GetNumberFormatInfo(false);
            string formatStr = CommonFunc.GetFormatStr(cgiReq);
            return dNum.ToString(formatStr, nfi);
        }

        //
        // 摘要:
        //     根据Cgi请求值(CgiReqT)获取NumberFormatInfo对象, 用于Camera转换View用转换
        //
        // 参数:
        //   dNum: 
        //     dNum: double 数值 
        //
        //   length: 表示保留小数点后n位
        //     保留指定长度
        public static string ToStrForView(this double dNum, int length = 1)
        {
            NumberFormatInfo nfi = CommonFunc.GetNumberFormatInfo(false);
            // Fixed-point with length decimals: length 2 builds the format "f2", so 3.14159 gives
            // 3.14, and the default 1 gives 3.1. The decimal separator comes from the view-side
            // format.
            return dNum.ToString("f" + length, nfi);
        }

        //
        // 摘要:
        //     判断字符串是否NullOrEmpty
        //
        // 参数:
        //   str: 
        //     str: 字符串
        public static bool IsNullOrEmpty(this string str)
        {
            // As an extension method it can be called on a null reference; null returns true here
            // instead of throwing.
            return string.IsNullOrEmpty(str);
        }

        //
        // 摘要:
        //     判断字符串是否IsNotNullOrEmpty
        //
        // 参数:
        //   str: 
        //     str: 字符串
        public static bool IsNotNullOrEmpty(this string str)
        {
            // Plain negation of IsNullOrEmpty, so null gives false here.
            return !str.IsNullOrEmpty();
        }

        #endregion

        #region Object类型拓展
        //
        // 摘要:
        //     Object类型拓展
        //
        // 参数:
        //   obj: 
        //     obj: object
        //
        //   isFromCamera:
        //     isFromCamera: 是否是从camera上解析。ptz转换用
        public static double ToDoubleValue(this object obj, bool isFromCamera = true)
        {
            // Null returns 0 without logging. Only a non-empty string or a boxed int is converted.
            // Any other value gives 0 and is logged, including an empty string, a boxed long or a
            // boxed double.
            double value = 0d;
            if (obj != null)
            {
                if ((obj is string) && !string.IsNullOrEmpty((string)obj))
                {
                    // Calls the string overload directly, so a string that fails to parse also
                    // ends as 0.
                    value = ToDoubleValue((string)obj, isFromCamera);
                }
                else if (obj is int)
                {
                    value = ToDoubleValue((int)obj, isFromCamera);
                }
                else
                {
                    LogHelper.WriteLog(null, $"MyExtensions.ToDoubleValue ERROR, Type= {obj.GetType()?.ToString()}");
                }
            }
            return value;

        }

        //
        // 摘要:
        //     将Object类型转换为Double类型
        //
        // 参数:
        //   str: 
        //     str: 字符串
        //
        //   isFromCamera:
        //     isFromCamera: true从Camera上解析，false从用户界面上输入
        public static double ToDoubleValue(this string str, bool isFromCamera = true)
        {
            // isFromCamera picks which NumberFormatInfo supplies the symbols, such as the decimal
            // separator, used while parsing.
            NumberFormatInfo nfi = CommonFunc.GetNumberFormatInfo(isFromCamera);
            try
            {
                // With only a format provider, double.Parse accepts float-style text with
                // thousands separators. A null or malformed string throws and becomes 0, so a
                // failed parse cannot be told apart from a real zero.
                return double.Parse(str, nfi);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        //
        // 摘要:
        //     将Int类型转换为Double类型
        //
        // 参数:
        //   iValue: 
        //     str: iValue类型
        //
        //   isFromCamera:
        //     isFromCamera: true从Camera上解析，false从用户界面上输入
        public static double ToDoubleValue(this int iValue, bool isFromCamera = true)
        {
            // The int is first printed with the current culture and then read back with the chosen
            // format, so 42 becomes 42.0.
            NumberFormatInfo nfi = CommonFunc.GetNumberFormatInfo(isFromCamera);
            return double.Parse(iValue.ToString(), nfi);
        }

        //
        // 摘要:
        //     将Int类型(为PTZ的百分比值)转换成Double类型(0.0～1.0)的值
        //
        // 参数:
        //   iValue: 
        //     str: iValue类型
        //
        //   isFromCamera:
        //     isFromCamera: true从Camera上解析，false从用户界面上输入
        public static double ToPercent100Value(this int iValue, bool isFromCamera = true)
        {
            return iValue.ToDoubleValue() / 100;
        }
        public static double ToPercent100Value(this double iValue, bool isFromCamera = true)
        {
            // Same scaling for a value that is already a double, so 50.0 becomes 0.5.
            return iValue / 100;
        }
        #endregion

        //
        // 摘要:
        //     String类型拓展，通过指定正则表达式拆分字符串
        //
        // 参数:
        //   str: 
        //     str:String类型值
        //
        //   regexStr:
        //     regexStr: 指定正则表达式
        public static string[] RegexSplit(this string str, string regexStr)
        {
            // Stays null, not an empty array, when the text or the pattern is null or empty, or
            // when the pattern is invalid (that case is logged). Callers must check the result for
            // null.
            string[] resultStrs = null;
            try
            {
                if (!string.IsNullOrEmpty(str) && !string.IsNullOrEmpty(regexStr))
                {
                    Regex rgx = new Regex(regexStr);
                    // Regex.Split also puts the text of capturing groups into the result. The
                    // pattern used by ToMaskAreaDic has only lookarounds, so its result holds just
                    // the pieces.
                    resultStrs = rgx.Split(str);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, $"MyExtensions.RegexSplit= {str}");
            }
            return resultStrs;
        }

        //
        // 摘要:
        //     通过枚举获取StreamFlagT
        //
        // 参数:
        //   prvTargetStream: 
        //     通过枚举获取StreamFlagT: prvTargetStream
        public static List<StreamFlagT> ConventToStreamFlag(this PrvTargetStreamT prvTargetStream)
        {
            // Each target maps to one stream flag, except PrvTargetStream_2_4, which gives Stream2
            // and then Stream4. A value with no case gives an empty list.
            List<StreamFlagT> streams = new List<StreamFlagT>();
            switch (prvTargetStream)
            {
                case PrvTargetStreamT.PrvTargetStream_1:
                    streams.Add(StreamFlagT.Stream1);
                    break;
                case PrvTargetStreamT.PrvTargetStream_2:
                    streams.Add(StreamFlagT.Stream2);
                    break;
                case PrvTargetStreamT.PrvTargetStream_3:
                    streams.Add(StreamFlagT.Stream3);
                    break;
                case PrvTargetStreamT.PrvTargetStream_4:
                    streams.Add(StreamFlagT.Stream4);
                    break;
                case PrvTargetStreamT.PrvTargetStream_2_4:
                    streams.Add(StreamFlagT.Stream2);
                    streams.Add(StreamFlagT.Stream4);
                    break;
            }
            return streams;
        }

        //
        // 摘要:
        //     通过枚举获取CgiReqs
        //
        // 参数:
        //   prvTargetStream: 
        //     通过枚举获取CgiReqs: prvTargetStream
        public static List<CgiReqT> ConventToCgiReqList(this PrvTargetStreamT prvTargetStream)
        {
            // Has the same cases in the same order as ConventToStreamFlag, so for any target the
            // two lists line up by index. For example, PrvTargetStream_2_4 gives H264SIZE_2
            // alongside Stream2 and H264SIZE_4 alongside Stream4.
            List<CgiReqT> cgiReqs = new List<CgiReqT>();
            switch (prvTargetStream)
            {
                case PrvTargetStreamT.PrvTargetStream_1:
                    cgiReqs.Add(CgiReqT.H264SIZE);
                    break;
                case PrvTargetStreamT.PrvTargetStream_2:
                    cgiReqs.Add(CgiReqT.H264SIZE_2);
                    break;
                case PrvTargetStreamT.PrvTargetStream_3:
                    cgiReqs.Add(CgiReqT.H264SIZE_3);
                    break;
                case PrvTargetStreamT.PrvTargetStream_4:
                    cgiReqs.Add(CgiReqT.H264SIZE_4);
                    break;
                case PrvTargetStreamT.PrvTargetStream_2_4:
                    cgiReqs.Add(CgiReqT.H264SIZE_2);
                    cgiReqs.Add(CgiReqT.H264SIZE_4);
                    break;
            }
            return cgiReqs;
        }

        //
        // 摘要:
        //     通过枚举获取StreamFlagT
        //
        // 参数:
        //   sdReccodec: 
        //     通过枚举获取StreamFlagT: sdReccodec
        public static StreamFlagT ConventToStreamFlag(this SdReccodecT? sdReccodec)
        {
            StreamFlagT stream;

            // Null and any codec without a case both give StreamFlagT.ERROR, so callers need to
            // check only that one value.
            if (sdReccodec != null)
            {
                switch (sdReccodec)
                {
                    case SdReccodecT.h264_1:
                        stream = StreamFlagT.Stream1;
                        break;
                    case SdReccodecT.h264_2:
                        stream = StreamFlagT.Stream2;
                        break;
                    case SdReccodecT.h264_3:
                        stream = StreamFlagT.Stream3;
                        break;
                    case SdReccodecT.h264_4:
                        stream = StreamFlagT.Stream4;
                        break;
                    case SdReccodecT.jpeg:
                        stream = StreamFlagT.JPEG;
                        break;
                    case SdReccodecT.jpeg_2:
                        stream = StreamFlagT.JPEG2;
                        break;
                    default:
                        stream = StreamFlagT.ERROR;
                        break;
                }
            }
            else
            {
                stream = StreamFlagT.ERROR;
            }

            return stream;
        }

        //
        // 摘要:
        //     bool? 类型拓展，值为True时返回True，否则返回False
        //
        // 参数:
        //   isbool: 
        //     isbool: bool? 类型
        public static bool IsTrue(this bool? isbool)
        {
            // Null counts as false; the result is true only for a value that is present and true.
            return isbool != null && isbool.Value;
        }

        //
        // 摘要:
        //     String 类型拓展，值为"1"或"true"时返回True, 否则返回False
        //
        // 参数:
        //   str: 
        //     str: String 类型
        public static bool ToBool(this string str)
        {
            // Accepts exactly "1", or "true" in any letter case. So "TRUE" gives true, while " 1",
            // "yes", "0", null and empty give false.
            bool value = false;
            try
            {
                if (str.IsNotNullOrEmpty())
                {
                    if ("1".Equals(str) || "true".Equals(str.ToLower()))
                    {
                        value = true;
                    }
                }
            }
            catch (Exception)
            {
                value = false;
            }
            return value;
        }

        //
        // 摘要:
        //     bool 类型拓展，通过bool 返回相应文字
        //
        // 参数:
        //   isbool: 
        //     isbool: bool类型
        public static string ToStringValue(this bool val)
        {
            // Writes true as "1" and false as "0", the forms that ToBool reads back as true and
            // false.
            if (val)
                return "1";
            else
                return "0";
        }

        //
        // 摘要:
        //     通过字符串判断，进行相应值的设定
        //
        // 参数:
        //   val: 
        //     val: 字符串
        public static string ToIntValueStrByBool(this string val)
        {
            // Text equal, ignoring case, to the resource word for Det_FigT.TRUE becomes "1".
            // Anything else, including null, empty or unknown text, becomes "0".
            return val.IsStrDetFigTrue().ToStringValue();
        }

        //
        // 摘要:
        //     通过字符串判断获取值
        //
        // 参数:
        //   strBool: 
        //     strBool: 字符串判断
        public static bool IsStrDetFigTrue(this string strBool)
        {
            // Compares with the resource text for Det_FigT.TRUE after lower-casing both sides, so
            // the match ignores letter case.
            var trueValue = CommonResource.GetDetFigType(Det_FigT.TRUE).ToLower();
            return strBool.IsNotNullOrEmpty() && trueValue.Equals(strBool.ToLower());
        }

        //
        // 摘要:
        //     通过字符串判断获取值
        //
        // 参数:
        //   strBool: 
        //     strBool: 字符串判断
        public static bool IsStrDetFigFalse(this string strBool)
        {
            // Text that is neither the TRUE word nor the FALSE word makes both IsStrDetFigTrue and
            // IsStrDetFigFalse return false, so the two are not complements.
            var falseValue = CommonResource.GetDetFigType(Det_FigT.FALSE).ToLower();
            return strBool.IsNotNullOrEmpty() && falseValue.Equals(strBool.ToLower());
        }

        //
        // 摘要:
        //     通过bool值获取相应字符串
        //
        // 参数:
        //   val: 
        //     val: bool值
        public static string ToDetFigStrValue(this bool val)
        {
            // Inverse of IsStrDetFigTrue: the word written here for true is the word that method
            // accepts.
            return val == false ? CommonResource.GetDetFigType(Det_FigT.FALSE) : CommonResource.GetDetFigType(Det_FigT.TRUE);
        }

        //
        // 摘要:
        //     可视性展示，仅当Visible时才算可视IsVisible。
        //
        // 参数:
        //   element: 
        //     element: 类型
        public static bool IsVisiblility(this FrameworkElement element)
        {
            // ElementBase controls answer through their own IsVisiblility. For any other element,
            // both Hidden and Collapsed count as not visible.
            if (element is ElementBase)
            {
                return ((ElementBase)element).IsVisiblility();
            }
            return element.Visibility == Visibility.Visible ? true : false;
        }

        //
        // 摘要:
        //     double数值四舍五入（中间值远离零）
        //
        // 参数:
        //   val: 
        //     val: double
        public static int ToInt(this double val)
        {
            // Rounds halves away from zero before converting: 2.5 gives 3, -2.5 gives -3 and 2.4
            // gives 2. Convert.ToInt32 throws OverflowException for NaN or for values outside the
            // int range.
            return Convert.ToInt32(Math.Round(val, MidpointRounding.AwayFromZero));
        }

        //
        // 摘要:
        //     double数值四舍五入（中间值远离零）后转换为字符串
        //
        // 参数:
        //   val: 
        //     val: double
        public static string FormatToString(this double val)
        {
            // Uses the same rounding as ToInt, so 2.5 becomes "3" and 7.49 becomes "7".
            return Convert.ToString(ToInt(val));
        }

        //
        // 摘要:
        //     设置弹出窗口的START_POSITION, 如果窗口没有父窗口，则居中该窗口，如果有父窗口，则居中于父窗口。
        //
        // 参数:
        //   window: 
        //     window: 窗口
        public static void SetWindowStartPosition(this Window win)
        {
            // A null window is left untouched.
            if (win != null)
            {
                double dHeigth;

                // With no owner, CenterOwner cannot work, so the position is computed from the
                // owner bounds stored on the camera model.
                if (win.Owner == null)
                {
                    win.WindowStartupLocation = WindowStartupLocation.CenterScreen;

                    var modelOwner = CameraInfoModelMgr.Instance.GetCameraModelInfo();
                    // When the stored owner is maximized, the window is centered on the primary
                    // screen. A window taller than the screen would get a negative Top, and that
                    // is clamped to 0.
                    if (modelOwner.IsOwnerWindowMaximized)
                    {
                        dHeigth = (SystemParameters.PrimaryScreenHeight - win.Height) / 2;
                        win.Top = dHeigth < 0 ? 0 : dHeigth;
                        win.Left = (SystemParameters.PrimaryScreenWidth - win.Width) / 2;
                        return;
                    }
                    else
                    {
                        // 居中于owner窗口
                        dHeigth = modelOwner.OwnerWindowTop + (modelOwner.OwnerWindowHeight - win.Height) / 2;
                        // Example: a stored owner top of 100 and height of 800, with a 400-high
                        // window, gives Top = 100 + (800 - 400) / 2 = 300. Left is computed the
                        // same way from the stored left and width.
                        win.Top = dHeigth < 0 ? 0 : dHeigth;
                        win.Left = modelOwner.OwnerWindowLeft + (modelOwner.OwnerWindowWidth - win.Width) / 2;
                        
                        return;
                    }
                }
                // With a maximized owner the window is centered on the primary screen by hand,
                // with the same clamp on Top as above.
                if (win.Owner.WindowState == WindowState.Maximized)
                {
                    dHeigth = (SystemParameters.PrimaryScreenHeight - win.Height) / 2;
                    win.Top = dHeigth < 0 ? 0 : dHeigth;
                    win.Left = (SystemParameters.PrimaryScreenWidth - win.Width) / 2;
                    return;
                }
                // An owner that is not maximized lets WPF center the window on it when it is
                // shown.
                win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }

        }

        //
        // 摘要:
        //     String类型拓展，通过传入T结构类型获取相应值
        //
        // 参数:
        //   str: 
        //     str:String类型值
        //
        //   defValue:
        //     defValue: 默认值，字符串为空时取得默认值
        //
        // 类型参数:
        //   T: 类型参数
        public static T ToEnumDef<T>(this string str, T defValue = default) where T : struct
        {
            T result;

            // Null or empty text returns defValue.
            if (string.IsNullOrEmpty(str))
            {
                result = defValue;
            }
            else
            {
                try
                {
                    // Enum.TryParse matches member names case-sensitively. It also accepts numeric
                    // text such as "3", even when no member has that value.
                    Enum.TryParse<T>(str, out var temp);
                    result = temp;
                }
                catch (Exception ex)
                {
                    // The struct constraint also admits types that are not enums; Enum.TryParse
                    // throws ArgumentException for those, which is logged here and returns
                    // defValue.
                    LogHelper.WriteLog(ex, $"MyExtensions.ToTypeDef= {str}");
                    result = defValue;
                }
            }
            return result;
        }

        #region 枚举类型转换

        //
        // 摘要:
        //     根据Cgi请求值，将相机字符串转换为枚举类型值
        //
        // 参数:
        //   strCamera: 
        //     strCamera: 相机值
        //
        //   cgiReq:
        //     cgiReq:cgiReq
        public static T? StrToEnumByCgiReq<T>(this string strCamera, string mac, CgiReqT cgiReq, object obj = null) where T : struct
        {
            // Null means no match. It is returned for null or empty camera text, for a request
            // with no registered enum attributes, and when no attribute value equals the text. The
            // SelH264BwcT and SmartFaceCodingT branches are exceptions and always give a value.
            T? retEnum = null;

            if (strCamera.IsNotNullOrEmpty())
            {
                // The dictionary keys are integer enum values, and each entry's Value.Value is the
                // camera string for that value. T must be int or the enum type registered for
                // cgiReq, because the result is either the integer key or Enum.ToObject of that
                // type cast to T.
                var diccommon = CommonResource.GetEnumAttributesByCgiReq(cgiReq);
                if (diccommon.Any())
                {
                    var enumType = CommonResource.GetEnumTypeByCgiReq(cgiReq);

                    if (enumType.Equals(typeof(BlackWhiteT)))
                    {
                        //白黑模式特殊处理
                        var bwTypes = CommonResource.GetBlackWhiteListByType(mac);
                        // The match is also limited to the modes listed for this camera's mac, so
                        // among entries with the same camera string only a permitted mode can be
                        // picked. The first entry that passes both tests wins.
                        if (diccommon.Any(e => e.Value.Value == strCamera && bwTypes.Contains((BlackWhiteT)e.Key)))
                        {
                            int key = diccommon.FirstOrDefault(e => e.Value.Value == strCamera && bwTypes.Contains((BlackWhiteT)e.Key)).Key;
                            retEnum = typeof(T) == typeof(int) ? (T)Convert.ChangeType(key, typeof(T)) : (T)Enum.ToObject(enumType, key);
                        }
                    }
                    else if (enumType.Equals(typeof(H264SizeT)))
                    {
                        //图像尺寸特殊处理
                        if (diccommon.Any(e => e.Value.Value == strCamera && ImageModeInfoMgrBase.Instance.IsH264SizeEqualsByCgiReq(cgiReq, e.Key)))
                        {
                            // An image size entry must have the same camera string and must also
                            // be confirmed by ImageModeInfoMgrBase for this request.
                            int key = diccommon.FirstOrDefault(e => e.Value.Value == strCamera && ImageModeInfoMgrBase.Instance.IsH264SizeEqualsByCgiReq(cgiReq, e.Key)).Key;
                            retEnum = typeof(T) == typeof(int) ? (T)Convert.ChangeType(key, typeof(T)) : (T)Enum.ToObject(enumType, key);
                        }
                    }
                    else if (enumType.Equals(typeof(SelH264BwcT)))
                    {
                        // Unknown camera text does not give null for this type; the else branch
                        // falls back to SelH264BwcT.OFF.
                        if (diccommon.Any(e => e.Value.Value == strCamera))
                        {
                            int key = diccommon.FirstOrDefault(e => e.Value.Value == strCamera).Key;
                            retEnum = typeof(T) == typeof(int) ? (T)Convert.ChangeType(key, typeof(T)) : (T)Enum.ToObject(enumType, key);
                        }
                        else
                        {
                            int key = (int)SelH264BwcT.OFF;
                            retEnum = typeof(T) == typeof(int) ? (T)Convert.ChangeType(key, typeof(T)) : (T)Enum.ToObject(enumType, key);
                        }
                    }
                    else if (enumType.Equals(typeof(ImagePatternT)))
                    {
                        if (diccommon.Any(e => e.Value.Value == strCamera))
                        {
                            int key = diccommon.FirstOrDefault(e => e.Value.Value == strCamera).Key;
                            // When obj is given it is a LayoutT, and wall mode means it equals
                            // LayoutT.Wall. Without obj, the mode is read from CameraInfo for mac.
                            var isWall = obj == null ? CameraInfo.Instance.IsImageModeEqualsWall(mac) : (LayoutT)obj == LayoutT.Wall;
                            //判断是否是壁面画面
                            switch (key)
                            {
                                // In each pair, the matched key is replaced by the member that
                                // fits the layout. For example, a match on Wall with a wall layout
                                // becomes Wall_PanomorphSurround, and a match on
                                // Wall_PanomorphSurround without one becomes Wall.
                                case (int)ImagePatternT.Wall:
                                case (int)ImagePatternT.Wall_PanomorphSurround:
                                    key = isWall ? (int)ImagePatternT.Wall_PanomorphSurround : (int)ImagePatternT.Wall;
                                    break;
                                case (int)ImagePatternT.Wall_TrimmingHalfView:
                                case (int)ImagePatternT.Wall_PanomorphSurround_TrimmingHalfView:
                                    key = isWall ? (int)ImagePatternT.Wall_PanomorphSurround_TrimmingHalfView : (int)ImagePatternT.Wall_TrimmingHalfView;
                                    break;
                            }
                            retEnum = typeof(T) == typeof(int) ? (T)Convert.ChangeType((int)key, typeof(T)) : (T)Enum.ToObject(enumType, (int)key);
                        }
                    }
                    else if (enumType.Equals(typeof(LayoutT)))
                    {
                        if (diccommon.Any(e => e.Value.Value == strCamera))
                        {
                            int key = diccommon.FirstOrDefault(e => e.Value.Value == strCamera).Key;
                            // Here, when obj is given, it is an ImagePatternT instead, and fisheye
                            // means it equals CeilingAndWall_FishEye. Without obj, the mode is
                            // read from CameraInfo.
                            var isFisheye = obj == null ? CameraInfo.Instance.IsImageModeEqualsFisheye(mac) : (ImagePatternT)obj == ImagePatternT.CeilingAndWall_FishEye;
                            //判断是鱼眼
                            switch (key)
                            {
                                // Whichever of the two fisheye layouts matched, a fisheye mode
                                // gives CeilingWallFisheye and any other mode gives
                                // PlurinomialFisheye.
                                case (int)LayoutT.CeilingWallFisheye:
                                case (int)LayoutT.PlurinomialFisheye:
                                    key = isFisheye ? (int)LayoutT.CeilingWallFisheye : (int)LayoutT.PlurinomialFisheye;
                                    break;
                            }
                            retEnum = typeof(T) == typeof(int) ? (T)Convert.ChangeType((int)key, typeof(T)) : (T)Enum.ToObject(enumType, (int)key);
                        }
                    }
                    else if (enumType.Equals(typeof(SmartFaceCodingT)))
                    {
                        // Smart Face协调关系值获取
                        //SmartViqs：0：OFF / 1 : ON
                        //SmartFace：0：OFF / 1 : ON

                        var isSmartViqs = CameraInfo.Instance.GetCameraDataByIndex(mac, CgiReqT.SMART_VIQS).ToBool();
                        // The result does not depend on strCamera beyond it being non-empty. It
                        // comes from the stored SMART_VIQS and SMART_FACE values, each read
                        // through ToBool.
                        var isSmartFace = CameraInfo.Instance.GetCameraDataByIndex(mac, CgiReqT.SMART_FACE).ToBool();
                        int key;
                        // Both on gives Precence and SmartViqs alone gives Prio1. Every other
                        // combination gives OFF, including SmartFace on by itself.
                        if (isSmartViqs && isSmartFace)
                        {
                            key = (int)SmartFaceCodingT.Precence;
                        }
                        else if (isSmartViqs && !isSmartFace)
                        {
                            key = (int)SmartFaceCodingT.Prio1;
                        }
                        else
                        {
                            key = (int)SmartFaceCodingT.OFF;
                        }
                        retEnum = typeof(T) == typeof(int) ? (T)Convert.ChangeType(key, typeof(T)) : (T)Enum.ToObject(enumType, key);
                    }
                    else if (diccommon.Any(e => e.Value.Value == strCamera))
                    {
                        // Every other enum type is a plain lookup of the first entry whose camera
                        // string equals the text.
                        int key = diccommon.FirstOrDefault(e => e.Value.Value == strCamera).Key;
                        retEnum = typeof(T) == typeof(int) ? (T)Convert.ChangeType(key, typeof(T)) : (T)Enum.ToObject(enumType, key);
                    }

                }
            }

            return retEnum;
        }

        //
        // 摘要:
        //     判断是否Password类型CgiReqT
        public static bool IsPasswordCgiReq(this CgiReqT cgiReq)
        {
            // True for the four password-style requests; any other request gives false.
            var result = false;
            switch (cgiReq)
            {
                case CgiReqT.Password:
                case CgiReqT.Repassword:
                case CgiReqT.Inpassword:
                case CgiReqT.setdata_Inpassword:
                    result = true;
                    break;
            }
            return result;
        }

        public static bool IsHttpDataByCgiReq(this CgiReqT cgiReq)
        {
            // Membership test for HttpData1 to HttpData5.
            var result = false;
            switch (cgiReq)
            {
                case CgiReqT.HttpData1:
                case CgiReqT.HttpData2:
                case CgiReqT.HttpData3:
                case CgiReqT.HttpData4:
                case CgiReqT.HttpData5:
                    result = true;
                    break;
            }
            return result;
        }

        public static bool IsFrameRateByCgiReq(this CgiReqT cgiReq)
        {
            // LIVEINT and the four H264NRFRAMERATE requests count as frame rate settings.
            var result = false;
            switch (cgiReq)
            {
                case CgiReqT.LIVEINT:
                case CgiReqT.H264NRFRAMERATE:
                case CgiReqT.H264NRFRAMERATE_2:
                case CgiReqT.H264NRFRAMERATE_3:
                case CgiReqT.H264NRFRAMERATE_4:
                    result = true;
                    break;
            }
            return result;
        }

        public static bool IsHttpUrlByCgiReq(this CgiReqT cgiReq)
        {
            // Membership test for HttpUrl1 to HttpUrl5.
            var result = false;
            switch (cgiReq)
            {
                case CgiReqT.HttpUrl1:
                case CgiReqT.HttpUrl2:
                case CgiReqT.HttpUrl3:
                case CgiReqT.HttpUrl4:
                case CgiReqT.HttpUrl5:
                    result = true;
                    break;
            }
            return result;
        }

        public static bool IsDirection1Tab(this int selectTabIndex)
        {
            // Tab index 0 is direction 1; any other index, negative ones included, gives false.
            return 0 == selectTabIndex;
        }

        public static bool IsDirection2Tab(this int selectTabIndex)
        {
            // Tab index 1 is direction 2; the two tab checks never both hold.
            return 1 == selectTabIndex;
        }

        public static bool IsH264Channel1Cgi(this CgiReqT cgiReq, CameraInfoModel model = null)
        {
            // Without a model, the current one comes from CameraInfoModelMgr.
            if (model == null)
            {
                model = CameraInfoModelMgr.Instance.GetCameraModelInfo();
            }
            // Only H264 and H264_2 qualify, and only on a camera for which IsNextMultiCamera is
            // true.
            return model.IsNextMultiCamera() && (CgiReqT.H264 == cgiReq || CgiReqT.H264_2 == cgiReq);
        }

        public static bool IsMultiChannelNCgi(this CgiReqT cgiReq, CameraInfoModel model = null)
        {
            if (model == null)
            {
                // Falls back to the current model from CameraInfoModelMgr, as in
                // IsH264Channel1Cgi.
                model = CameraInfoModelMgr.Instance.GetCameraModelInfo();
            }
            // On such a camera the twelve qualifying requests are H264, H264_2 and Auto_adjust for
            // channel 1, plus their CH2 to CH4 variants.
            return model.IsNextMultiCamera() &&
                (CgiReqT.H264 == cgiReq ||
                CgiReqT.H264_CH2 == cgiReq ||
                CgiReqT.H264_CH3 == cgiReq ||
                CgiReqT.H264_CH4 == cgiReq ||
                CgiReqT.H264_2 == cgiReq ||
                CgiReqT.H264_2_CH2 == cgiReq ||
                CgiReqT.H264_2_CH3 == cgiReq ||
                CgiReqT.H264_2_CH4 == cgiReq ||
                CgiReqT.Auto_adjust == cgiReq ||
                CgiReqT.Auto_adjust_CH2 == cgiReq ||
                CgiReqT.Auto_adjust_CH3 == cgiReq ||
                CgiReqT.Auto_adjust_CH4 == cgiReq);
        }

        public static bool IsHumanCarCgi(this CgiReqT cgiReq)
        {
            // Covers 32 requests: human and car for figures 1 to 8, each in the plain form and the
            // adam_cgi form.
            bool isHumanCar = false;
            switch (cgiReq)
            {
                case CgiReqT.Det_fig1_human_360Degree:
                case CgiReqT.Det_fig1_car_360Degree:
                case CgiReqT.Det_fig2_human_360Degree:
                case CgiReqT.Det_fig2_car_360Degree:
                case CgiReqT.Det_fig3_human_360Degree:
                case CgiReqT.Det_fig3_car_360Degree:
                case CgiReqT.Det_fig4_human_360Degree:
                case CgiReqT.Det_fig4_car_360Degree:
                case CgiReqT.Det_fig5_human_360Degree:
                case CgiReqT.Det_fig5_car_360Degree:
                case CgiReqT.Det_fig6_human_360Degree:
                case CgiReqT.Det_fig6_car_360Degree:
                case CgiReqT.Det_fig7_human_360Degree:
                case CgiReqT.Det_fig7_car_360Degree:
                case CgiReqT.Det_fig8_human_360Degree:
                case CgiReqT.Det_fig8_car_360Degree:
                case CgiReqT.adam_cgi_Det_fig1_human_360Degree:
                case CgiReqT.adam_cgi_Det_fig1_car_360Degree:
                case CgiReqT.adam_cgi_Det_fig2_human_360Degree:
                case CgiReqT.adam_cgi_Det_fig2_car_360Degree:
                case CgiReqT.adam_cgi_Det_fig3_human_360Degree:
                case CgiReqT.adam_cgi_Det_fig3_car_360Degree:
                case CgiReqT.adam_cgi_Det_fig4_human_360Degree:
                case CgiReqT.adam_cgi_Det_fig4_car_360Degree:
                case CgiReqT.adam_cgi_Det_fig5_human_360Degree:
                case CgiReqT.adam_cgi_Det_fig5_car_360Degree:
                case CgiReqT.adam_cgi_Det_fig6_human_360Degree:
                case CgiReqT.adam_cgi_Det_fig6_car_360Degree:
                case CgiReqT.adam_cgi_Det_fig7_human_360Degree:
                case CgiReqT.adam_cgi_Det_fig7_car_360Degree:
                case CgiReqT.adam_cgi_Det_fig8_human_360Degree:
                case CgiReqT.adam_cgi_Det_fig8_car_360Degree:
                    isHumanCar = true;
                    break;
            }
            return isHumanCar;
        }

        public static bool IsModeDirectionCgi(this CgiReqT cgiReq)
        {
            // Covers line and mode for figures 1 to 8 in the plain form and the adam_cgi form, 32
            // requests in all.
            bool isModeDirection = false;
            switch (cgiReq)
            {
                case CgiReqT.Det_fig1_line_360Degree:
                case CgiReqT.Det_fig1_mode_360Degree:
                case CgiReqT.Det_fig2_line_360Degree:
                case CgiReqT.Det_fig2_mode_360Degree:
                case CgiReqT.Det_fig3_line_360Degree:
                case CgiReqT.Det_fig3_mode_360Degree:
                case CgiReqT.Det_fig4_line_360Degree:
                case CgiReqT.Det_fig4_mode_360Degree:
                case CgiReqT.Det_fig5_line_360Degree:
                case CgiReqT.Det_fig5_mode_360Degree:
                case CgiReqT.Det_fig6_line_360Degree:
                case CgiReqT.Det_fig6_mode_360Degree:
                case CgiReqT.Det_fig7_line_360Degree:
                case CgiReqT.Det_fig7_mode_360Degree:
                case CgiReqT.Det_fig8_line_360Degree:
                case CgiReqT.Det_fig8_mode_360Degree:
                case CgiReqT.adam_cgi_Det_fig1_mode_360Degree:
                case CgiReqT.adam_cgi_Det_fig2_mode_360Degree:
                case CgiReqT.adam_cgi_Det_fig3_mode_360Degree:
                case CgiReqT.adam_cgi_Det_fig4_mode_360Degree:
                case CgiReqT.adam_cgi_Det_fig5_mode_360Degree:
                case CgiReqT.adam_cgi_Det_fig6_mode_360Degree:
                case CgiReqT.adam_cgi_Det_fig7_mode_360Degree:
                case CgiReqT.adam_cgi_Det_fig8_mode_360Degree:
                case CgiReqT.adam_cgi_Det_fig1_line_360Degree:
                case CgiReqT.adam_cgi_Det_fig2_line_360Degree:
                case CgiReqT.adam_cgi_Det_fig3_line_360Degree:
                case CgiReqT.adam_cgi_Det_fig4_line_360Degree:
                case CgiReqT.adam_cgi_Det_fig5_line_360Degree:
                case CgiReqT.adam_cgi_Det_fig6_line_360Degree:
                case CgiReqT.adam_cgi_Det_fig7_line_360Degree:
                case CgiReqT.adam_cgi_Det_fig8_line_360Degree:
                    isModeDirection = true;
                    break;
            }
            return isModeDirection;
        }

        public static ImageFpsT ToImageFps(this ImageModeFpsT? imageModeFps)
        {
            // Only ImageModeFps_25 gives Fps_25; null and every other mode give Fps_30.
            return imageModeFps == null ? ImageFpsT.Fps_30 : (imageModeFps == ImageModeFpsT.ImageModeFps_25) ? ImageFpsT.Fps_25 : ImageFpsT.Fps_30;
        }

        public static string ToLanguageStrByImageFps(this ImageFpsT imageFps)
        {
            // Each frame rate picks the matching H264NRFrameRateT member. Fps_30 and any value
            // without a case fall to the default, H264NRFrameRate_30.
            H264NRFrameRateT temp;
            switch (imageFps)
            {
                case ImageFpsT.Fps_12Point5:
                    temp = H264NRFrameRateT.H264NRFrameRate_12point5;
                    break;
                case ImageFpsT.Fps_15:
                    temp = H264NRFrameRateT.H264NRFrameRate_15;
                    break;
                case ImageFpsT.Fps_25:
                    temp = H264NRFrameRateT.H264NRFrameRate_25;
                    break;
                case ImageFpsT.Fps_50:
                    temp = H264NRFrameRateT.H264NRFrameRate_50;
                    break;
                case ImageFpsT.Fps_60:
                    temp = H264NRFrameRateT.H264NRFrameRate_60;
                    break;
                default:
                    temp = H264NRFrameRateT.H264NRFrameRate_30;
                    break;
            }
            // The label is that member's attribute value followed by "fps", so an attribute value
            // of 25 gives "25fps".
            return $"{CommonResource.GetEnumAttributeByField(temp).Value}fps";
        }

        public static ImageSelectT ToImageSelect(this CameraModel7_ResolutionT type)
        {
            // Only Resolution4K_9M_12M gives Select_9; every other resolution, Resolution5M
            // included, gives Select_5.
            return type != (CameraModel7_ResolutionT.Resolution5M) && type == (CameraModel7_ResolutionT.Resolution4K_9M_12M) ? ImageSelectT.Select_9 : ImageSelectT.Select_5;
        }

        public static bool IsEquals(this CameraModel7_ResolutionT resolution, CameraInfoModel model = null)
        {
            // Falls back to the current model from CameraInfoModelMgr when none is passed, then
            // compares its resolution with the argument.
            if (model == null)
            {
                model = CameraInfoModelMgr.Instance.GetCameraModelInfo();
            }
            return model.CameraModel.Resolution.Equals(resolution);
        }

        //
        // 摘要:
        //     添加值或新增数据
        //
        // 参数:
        //   dic: 
        //     T1key: Dictionry<key>类型
        //
        //   dic: 
        //     T2value: Dictionry<value>类型
        //
        //   dic: 
        //     dic: Table<Key, Value>
        //
        //   key:
        //     key: key值
        //
        //   value:
        //     value: value值
        public static void AddOrUpdate<T1, T2>(this Dictionary<T1, T2> dic, T1 key, T2 value)
        {
            // A null dictionary is ignored. Otherwise the key ends up mapped to value whether or
            // not it existed before, and a null key throws ArgumentNullException from ContainsKey.
            if (dic != null)
            {
                if (!dic.ContainsKey(key))
                {
                    dic.Add(key, value);
                }
                else
                {
                    dic[key] = value;
                }
            }
        }
        #endregion
        public static BitmapImage ToBitmapImage(this System.Drawing.Image image)
        {
            if (null != image)
            {
                // The image makes a round trip through a Base64 string using the two CommonFunc
                // helpers; a null image returns null.
                return CommonFunc.ConvertBase64ToImage(CommonFunc.ConvertImageToBase64(image));
            }
            return null;
        }

        public static System.Drawing.Bitmap ToBitmap(this BitmapImage bitmapImage)
        {
            if (null == bitmapImage)
            {
                return null;
            }

            // The WPF image is encoded as BMP into memory so that System.Drawing can read it from
            // the stream.
            using (var outStream = new MemoryStream())
            {
                var encoder = new System.Windows.Media.Imaging.BmpBitmapEncoder();
                encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bitmapImage));
                encoder.Save(outStream);
                // GDI+ keeps reading the stream a Bitmap was made from. The inner bitmap is
                // therefore copied into a second one that no longer depends on the stream before
                // the using block disposes it.
                return new System.Drawing.Bitmap(new System.Drawing.Bitmap(outStream));
            }
        }

        //
        // 摘要:
        //     将10进制数字转换为16进制字符串
        //
        // 参数:
        //   value: 
        //     value: value值
        public static string ToHexStr(this Int32 value)
        {
            // The precision in "X000" is zero, so the value prints as uppercase hex with no
            // padding: 255 gives "FF" and 4096 gives "1000". Negative values print as two's
            // complement, so -1 gives "FFFFFFFF".
            return $"{value:X000}";
        }
        
        //
        // 摘要:
        //     16进制字符串转int
        //
        // 参数:
        //   value:
        //     value: 16进制字符串
        public static int ToIntHex(this string value)
        {
            // Parses hex digits with no "0x" prefix: "FF" gives 255 and "FFFFFFFF" gives -1.
            // Invalid text throws FormatException, and more than eight significant digits throw
            // OverflowException.
            return int.Parse(value, System.Globalization.NumberStyles.HexNumber);
        }
        public static long ToLongHex(this string value)
        {
            // Same as ToIntHex but for long, which holds up to sixteen hex digits.
            return long.Parse(value, System.Globalization.NumberStyles.HexNumber);
        }
        //
        // 摘要:
        //     字符串转int，转换失败时返回默认值
        //
        // 参数:
        //   value:
        //     value: 字符串
        //
        //   defaultValue:
        //     defaultValue: 默认值
        public static Int32 ToInt(this string value, Int32 defaultValue = 0)
        {
            Int32 integer;
            // TryParse reads integer text in the current culture, so "12" gives 12. "1.5", null,
            // empty or out-of-range text give defaultValue.
            if (!Int32.TryParse(value, out integer))
            {
                integer = defaultValue;
            }
            return integer;
        }

        //
        // 摘要:
        //     判断是否是slowshutter不支持的cgi请求
        //
        // 参数:
        //   cgiReq: 
        //     key: key值
        public static bool IsSlowshutterNotSupportCgi(this CgiReqT cgiReq)
        {
            // True for Slowshutter on channel 1 and its CH2 to CH4 variants.
            return CgiReqT.Slowshutter == cgiReq ||
                CgiReqT.Slowshutter_CH2 == cgiReq ||
                CgiReqT.Slowshutter_CH3 == cgiReq ||
                CgiReqT.Slowshutter_CH4 == cgiReq;
        }

        //
        // 摘要:
        //     判断是否是不支持irled的cgi请求
        //
        // 参数:
        //   cgiReq: 
        //     key: key值
        public static bool IsIrledctrlNotSupportCgi(this CgiReqT cgiReq)
        {
            // True for Ir_led_intensity on channel 1 and its CH2 to CH4 variants.
            return CgiReqT.Ir_led_intensity == cgiReq ||
                CgiReqT.Ir_led_intensity_CH2 == cgiReq ||
                CgiReqT.Ir_led_intensity_CH3 == cgiReq ||
                CgiReqT.Ir_led_intensity_CH4 == cgiReq;
        }

        //
        // 摘要:
        //     判断是否是不支持audio的cgi请求
        //
        // 参数:
        //   cgiReq: 
        //     key: key值
        public static bool IsAudioNotSupportCgi(this CgiReqT cgiReq)
        {
            // True only for the five audio output and interval requests listed.
            return CgiReqT.Audio_interval726 == cgiReq ||
                CgiReqT.Out_sens == cgiReq ||
                CgiReqT.Out_interval726 == cgiReq ||
                CgiReqT.Out_tlimit == cgiReq ||
                CgiReqT.Out_port == cgiReq;
        }

        //
        // 摘要:
        //     判断是否不设置相机的CmdReq
        //
        // 参数:
        //   cgiReq: 
        //     key: key值
        public static bool IsNotSetToCameraByCgiReq(this CgiReqT cgiReq)
        {
            // Returns true for the SelH264BWC variants, the G.711 audio bitrate, the user name and
            // password fields, the host and DDNS addresses, and both sets of addr, port, path and
            // ssl_switch.
            var result = false;
            switch (cgiReq)
            {
                case CgiReqT.SelH264BWC:
                case CgiReqT.SelH264BWC_2:
                case CgiReqT.SelH264BWC_3:
                case CgiReqT.SelH264BWC_4:
                case CgiReqT.Audio_bitrate_g711:
                case CgiReqT.UserName:
                case CgiReqT.Password:
                case CgiReqT.Repassword:
                case CgiReqT.Host_addr:
                case CgiReqT.DDNS_CameraURL:
                case CgiReqT.addr1:
                case CgiReqT.port1:
                case CgiReqT.path1:
                case CgiReqT.ssl_switch1:
                case CgiReqT.addr2:
                case CgiReqT.port2:
                case CgiReqT.path2:
                case CgiReqT.ssl_switch2:
                    result = true;
                    break;
            }
            return result;
        }

        //
        // 摘要:
        //     判断obj是否为空
        //
        // 参数:
        //   value: 
        //     value: obj
        public static bool IsNull(this object value)
        {
            // For an object, default is null, so this catches null and also WPF's
            // DependencyProperty.UnsetValue marker.
            if (value == default || value == DependencyProperty.UnsetValue)
            {
                return true;
            }
            else if (value is object[])
            {
                // An object array counts as null when any element is null or unset, checked
                // recursively into nested arrays. An empty array is not null.
                foreach (var item in value as object[])
                {
                    if (item.IsNull())
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        //
        // 摘要:
        //     通过Channel1的Cgi请求值，获取对应channel的Cgi请求值
        //
        // 参数:
        //   channel1CgiReq: 
        //     channel1CgiReq: Channel1的Cgi请求值
        //
        //   currentChannel:
        //     currentChannel: 当前Channel
        public static CgiReqT ToChannelNCgiReq(this CgiReqT channel1CgiReq, CameraChannelNoT? currentChannel = null)
        {
            // Channel mapping is handed to CgiChannelMgr; a null currentChannel is passed through
            // unchanged.
            return CgiChannelMgr.GetCgiReqByChannel1(channel1CgiReq, currentChannel);
        }

        //
        // 摘要:
        //     通过任意Channel的Cgi请求值，获取Channel1的Cgi请求值
        //
        // 参数:
        //   channelNCgiReq: 
        //     channelNCgiReq: 任意Channel的Cgi请求值
        public static CgiReqT ToChannel1CgiReq(this CgiReqT channelNCgiReq)
        {
            // Reverse mapping through CgiChannelMgr, back to the channel 1 request.
            return CgiChannelMgr.GetCgiReq1ByChannelN(channelNCgiReq);
        }

        //
        // 摘要:
        //     判断是否是通道类型的配置类型
        //
        // 参数:
        //   cgiReq: 
        //     cgiReq: cgiReq类型
        public static bool IsChannelCgiReq(this CgiReqT cgiReq)
        {
            // The decision is made entirely by CgiChannelMgr.
            return CgiChannelMgr.IsChannelCgiReqByChannel(cgiReq);
        }

        //
        // 摘要:
        //     CameraChannelNoT转换为string 值，判断通过：CameraChannelNoT.CameraChannelCh2 =2; CameraChannelNoT.CameraChannelCh3=3; CameraChannelNoT.CameraChannelCh4=4;
        //
        // 参数:
        //   cameraChannelNo: 
        //     cameraChannelNo: CameraChannelNoT类型
        //
        // 参数:
        //   isEmptyNo1:
        //     isEmptyNo1: ChannelNo为1时发空值
        public static string ToStr(this CameraChannelNoT cameraChannelNo, bool isEmptyNo1)
        {
            // Channel 1 gives an empty string only when isEmptyNo1 is set. Otherwise the channel's
            // integer value is printed.
            return (cameraChannelNo == CameraChannelNoT.CameraChannelCh1 && isEmptyNo1) ? string.Empty : ((int)cameraChannelNo).ToString();
        }

        //
        // 摘要:
        //     将H264SizeT类型转换为string类型
        //
        // 参数:
        //   size: 
        //     size: H264SizeT类型
        public static string ToStr(this H264SizeT size)
        {
            string rstStr;

            // Uses the enum member name. With exactly one underscore, the part after it is the
            // size, so H264Size_2688x1520 gives "2688x1520".
            var arrStr = size.ToString().Split('_');
            if (arrStr.Length == 2)
            {
                rstStr = arrStr[1];
            }
            else
            {
                // Names with no underscore, or with more than one, take their text from the enum
                // attribute instead.
                rstStr = CommonResource.GetEnumAttributeByField(size).Value;
            }
            return rstStr;
        }

        //
        // 摘要:
        //     将H264SizeT类型转换为Point类型
        //
        // 参数:
        //   size: 
        //     size: H264SizeT类型
        public static Point ToPoint(this H264SizeT size)
        {
            Point rstPoint;

            // Splits the size text at 'x', so "2688x1520" gives the point (2688, 1520). A part
            // that is not a number becomes 0.
            var strArr = size.ToStr().Split('x');
            if (strArr.Length == 2)
            {
                rstPoint = new Point(strArr[0].ToInt(0), strArr[1].ToInt(0));
            }
            else
            {
                // Text that does not split into exactly two parts falls back to the standard point
                // from ImageModeInfoMgrBase.
                rstPoint = ImageModeInfoMgrBase.Instance.GetStandardPointByCamera();
            }
            return rstPoint;
        }

        //
        // 摘要:
        //     将H264SizeT类型转换为ImageRatioT类型
        //
        // 参数:
        //   size: 
        //     size: H264SizeT类型
        public static ImageRatioT ToImageRatio(this H264SizeT size, Point? point = null)
        {
            if (null == point)
            {
                // A point passed by the caller is used as given; only a missing one is derived
                // from size.
                point = size.ToPoint();
            }

            foreach (ImageRatioT key in typeof(ImageRatioT).GetEnumValues())
            {
                var keyPoint = CommonResource.GetPointByImageRatio(key);
                // Ratios are compared by cross-multiplication, which avoids division. 1920x1080
                // matches 16:9 because 16 * 1080 = 1920 * 9 = 17280, but 2688x1520 does not,
                // because 16 * 1520 = 24320 while 2688 * 9 = 24192.
                if (keyPoint.X * point.Value.Y == point.Value.X * keyPoint.Y)
                {
                    // The first matching ratio in enum value order wins.
                    return key;
                }
            }

            // A size that matches no ratio is treated as 16:9.
            return ImageRatioT.Ratio16_9;
        }
        
        //
        // 摘要:
        //     获取比值
        //
        // 参数:
        //   size: 
        //     size: H264SizeT类型
        public static Tuple<double,double> ToRatioTuple(this ImageRatioT imageRatio, H264SizeT? size = null)
        {
            Point point;
            // As shown in ToImageRatio, 2688x1520 is not exactly 16:9, so its own pixel dimensions
            // are returned as the pair.
            if (null != size && size.Value == H264SizeT.H264Size_2688x1520)
            {
                point = H264SizeT.H264Size_2688x1520.ToPoint();
            }
            else
            {
                // Every other case takes the pair defined for the ratio in CommonResource; Item1
                // is X and Item2 is Y.
                point = CommonResource.GetPointByImageRatio(imageRatio);
            }
            return new Tuple<double, double>(point.X, point.Y);
        }
        
        //
        // 摘要:
        //     list新增
        //
        // 参数:
        //   list: 
        //     list基础list
        //
        //   addLists:
        //     addLists: list
        public static List<T> AddList<T>(this List<T> list, params List<T>[] addLists)
        {
            // A null list is replaced by a new one, so callers should use the return value.
            // Otherwise the same list is extended in place.
            if (null == list)
            {
                list = new List<T>();
            }
            if (null != addLists)
            {
                foreach (var item in addLists)
                {
                    // AddRange throws ArgumentNullException if one of the passed lists is null.
                    list.AddRange(item);
                }
            }
            return list;
        }

        //
        // 摘要:
        //     list删除
        //
        // 参数:
        //   list: 
        //     list基础list
        //
        //   removeLists:
        //     removeLists: list
        public static List<T> RemoveList<T>(this List<T> list, params List<T>[] removeLists)
        {
            if (null == list)
            {
                // A null list is replaced by an empty one, which is returned after the removals.
                list = new List<T>();
            }
            if (null != removeLists)
            {
                foreach (var item in removeLists)
                {
                    foreach (var subItem in item)
                    {
                        // List.Remove deletes only the first equal item on each call, so removing
                        // [a] from [a, a] leaves [a]. Items not in the list are ignored.
                        list.Remove(subItem);
                    }
                }
            }
            return list;
        }

        //
        // 摘要:
        //     list删除
        //
        // 参数:
        //   list: 
        //     list基础list
        //
        //   removes:
        //     removes: 删除项
        public static List<T> RemoveList<T>(this List<T> list, params T[] removes)
        {
            if (null == list)
            {
                list = new List<T>();
            }
            if (null != removes)
            {
                foreach (var item in removes)
                {
                    // The same single-removal rule applies to each item. A call that passes
                    // List<T> arguments binds to the other overload.
                    list.Remove(item);
                }
            }
            return list;
        }
        
        //
        // 摘要:
        //     根据view（cell）的数据A1等 转换为camera 数据（maskarea row）
        //
        // 参数:
        //   viewRowData: 
        //     viewRowData: 
        public static MaskAreaCameraRowT GetMaskAreaCameraDataByViewdata(this MaskAreaRowT viewRowData)
        {
            // View rows missing from MaskAreaViewRowAttributeDic map to camera Row1.
            var cameraRowData = MaskAreaCameraRowT.Row1;

            if (CommonResource.MaskAreaViewRowAttributeDic.ContainsKey((int)viewRowData))
            {
                cameraRowData = CommonResource.MaskAreaViewRowAttributeDic[(int)viewRowData].CameraRowData;
            }

            return cameraRowData;
        }

        //
        // 摘要:
        //     根据view（cell）的数据A1等 转换为camera 数据（maskarea column）
        //
        // 参数:
        //   viewColumnData: 
        //     viewColumnData: 
        public static MaskAreaCameraColumnT GetMaskAreaCameraDataByViewdata(this MaskAreaColumnT viewColumnData)
        {
            // View columns missing from the table map to AreaNone.
            var cameraColumnData = MaskAreaCameraColumnT.AreaNone;

            if (CommonResource.MaskAreaViewColumnAttributeDic.ContainsKey((int)viewColumnData))
            {
                cameraColumnData = CommonResource.MaskAreaViewColumnAttributeDic[(int)viewColumnData].CameraColumnData;
            }

            return cameraColumnData;
        }
        
        //
        // 摘要:
        //     根据camera模式的数据 转换为 view模式（cell） 的数据A1等
        //
        // 参数:
        //   cameraRowData: 
        //     cameraRowData: 
        public static List<MaskAreaRowT> GetMaskAreaViewDatasByCameraData(this MaskAreaCameraRowT cameraRowData)
        {
            List<MaskAreaRowT> viewRowData = null;

            // A camera row with no entry returns null instead of an empty list, so callers must
            // check.
            if (CommonResource.MaskAreaCameraRowAttributeDic.ContainsKey((int)cameraRowData))
            {
                viewRowData = CommonResource.MaskAreaCameraRowAttributeDic[(int)cameraRowData].ViewRowDatas;
            }

            return viewRowData;
        }

        //
        // 摘要:
        //     根据camera模式的数据 转换为 view模式（cell）key Value 的数据A1等
        //
        // 参数:
        //   cameraColumnData: 
        //     cameraColumnData: 
        public static List<MaskAreaColumnT> GetMaskAreaViewDatasByCameraData(this MaskAreaCameraColumnT cameraColumnData)
        {
            List<MaskAreaColumnT> viewColumnData = null;

            // A camera column with no entry also returns null.
            if (CommonResource.MaskAreaCameraColumnAttributeDic.ContainsKey((int)cameraColumnData))
            {
                viewColumnData = CommonResource.MaskAreaCameraColumnAttributeDic[(int)cameraColumnData].ViewColumnDatas;
            }

            return viewColumnData;
        }

        //
        // 摘要:
        //     根据camera的masaarea数据（Row，value（enum框）） 转换ui masaarea数据（Row【Value1,Value2,Value3】）
        //
        // 参数:
        //   cameraMaskAreaDatas: 
        //     cameraMaskAreaDatas: 
        public static Dictionary<MaskAreaRowT, MaskAreaColumnT> GetUIMaskAreaDataByCameraData(this Dictionary<MaskAreaCameraRowT, MaskAreaCameraColumnT> cameraMaskAreaDatas)
        {
            var retUIMaskAreaDatas = new Dictionary<MaskAreaRowT, MaskAreaColumnT>();

            // The UI grid starts with rows Row1 to Row12, all set to AreaNone; the loop relies on
            // these rows being consecutive values.
            for (var i = MaskAreaRowT.Row1; i <= MaskAreaRowT.Row12; i++)
            {
                retUIMaskAreaDatas.Add(i, (MaskAreaColumnT)(MaskAreaColumnT.AreaNone));
            }

            foreach (MaskAreaRowT rowT in typeof(MaskAreaRowT).GetEnumValues())
            {
                foreach (MaskAreaColumnT columnT in typeof(MaskAreaColumnT).GetEnumValues())
                {
                    // Each view cell maps to a camera row and a camera column. Several view cells
                    // can share one camera cell, so one camera bit may turn on several view cells.
                    var cameraRow = rowT.GetMaskAreaCameraDataByViewdata();
                    var cameraColumn = columnT.GetMaskAreaCameraDataByViewdata();

                    //判断是否是设定值
                    if (cameraMaskAreaDatas.ContainsKey(cameraRow) && cameraMaskAreaDatas[cameraRow].HasFlag(cameraColumn))
                    {
                        // The view column flags are combined with bitwise OR, so a row can hold
                        // several columns at once.
                        retUIMaskAreaDatas[rowT] = retUIMaskAreaDatas[rowT] | columnT;
                    }
                }
            }

            // Rows whose camera cells have no bits set stay AreaNone.
            return retUIMaskAreaDatas;
        }

        //
        // 摘要:
        //     根据ui的masaarea数据（Row【Value1,Value2,Value3】） 转换camera的masaarea数据（Row，value（enum框）） 
        //
        // 参数:
        //   uiMaskAreaDatas: 
        //     uiMaskAreaDatas: 
        public static Dictionary<MaskAreaCameraRowT, MaskAreaCameraColumnT> GetCameraDataByUIMaskAreaData(this Dictionary<MaskAreaRowT, MaskAreaColumnT> uiMaskAreaDatas)
        {
            // One result entry and one counter per camera column are prepared for camera rows Row1
            // to Row5, using every key of MaskAreaCameraColumnAttributeDic.
            var retCameraMaskAreaDatas = new Dictionary<MaskAreaCameraRowT, MaskAreaCameraColumnT>();
            var retDicMaskAreaValueCounts = new Dictionary<MaskAreaCameraRowT, Dictionary<MaskAreaCameraColumnT, int>>();

            //初始化
            for (var i = MaskAreaCameraRowT.Row1; i <= MaskAreaCameraRowT.Row5; i++)
            {
                var retdicCameraCloumn = new Dictionary<MaskAreaCameraColumnT, int>();
                foreach (int cameraColumnT in CommonResource.MaskAreaCameraColumnAttributeDic.Keys)
                {
                    retdicCameraCloumn.Add((MaskAreaCameraColumnT)cameraColumnT, 0);
                }
                retDicMaskAreaValueCounts.Add(i, retdicCameraCloumn);
                retCameraMaskAreaDatas.Add(i, MaskAreaCameraColumnT.AreaNone);
            }

            //计算值
            foreach (KeyValuePair<MaskAreaRowT, MaskAreaColumnT> keyValue in uiMaskAreaDatas)
            {
                // The mapped camera row must be Row1 to Row5, and every mapped column must be a
                // key of that dictionary, or the counter indexer throws KeyNotFoundException.
                var cameraRow = keyValue.Key.GetMaskAreaCameraDataByViewdata();
                foreach (MaskAreaColumnT rowT in typeof(MaskAreaColumnT).GetEnumValues())
                {
                    var cameraColum = rowT.GetMaskAreaCameraDataByViewdata();

                    if (keyValue.Value.HasFlag(rowT))
                    {
                        // Each selected view cell adds one to the counter of the camera cell it
                        // maps to.
                        retDicMaskAreaValueCounts[cameraRow][cameraColum] = retDicMaskAreaValueCounts[cameraRow][cameraColum] + 1;
                    }
                }
            }

            //设定值，计数大于1的设为有效
            foreach (KeyValuePair<MaskAreaCameraRowT, Dictionary<MaskAreaCameraColumnT, int>> keyValue in retDicMaskAreaValueCounts)
            {
                foreach (KeyValuePair<MaskAreaCameraColumnT, int> keyValueSub in keyValue.Value)
                {
                    // A camera cell is set only when more than one of its view cells is selected:
                    // one selected view cell leaves it off, and two or more turn it on.
                    if (keyValueSub.Value > 1)
                    {
                        // Camera column bits of one row are combined with bitwise OR.
                        retCameraMaskAreaDatas[keyValue.Key] = retCameraMaskAreaDatas[keyValue.Key] | keyValueSub.Key;
                    }
                }
            }

            return retCameraMaskAreaDatas;
        }
        
        //
        // 摘要:
        //     通过string值转换为字典
        //
        // 参数:
        //   maskAreaValue: 
        //     maskAreaValue:
        public static Dictionary<MaskAreaCameraRowT, MaskAreaCameraColumnT> ToMaskAreaDic(this string maskAreaValue)
        {
            Dictionary<MaskAreaCameraRowT, MaskAreaCameraColumnT> retMaskAreaDic = null;
            try
            {
                //每两个字符切割
                var strItems = maskAreaValue.RegexSplit("(?<=\\G.{2})(?!$)");
                //从第一行开始
                var rowState = MaskAreaCameraRowT.Row1;
                // Created before the loop, so null or empty text, for which RegexSplit returns
                // null, gives an empty dictionary rather than null.
                retMaskAreaDic = new Dictionary<MaskAreaCameraRowT, MaskAreaCameraColumnT>();
                if (null != strItems)
                {
                    foreach (var strItem in strItems)
                    {
                        // Each piece is read as hex column bits for the next row, starting at
                        // Row1. In the example above, Row1 gets 0x0A, Row2 gets 0x1F and Row3 gets
                        // 0x3C.
                        var val = (MaskAreaCameraColumnT)Convert.ToInt32(strItem, 16);
                        retMaskAreaDic.Add(rowState, val);
                        rowState = rowState + 1;
                    }
                }
            }
            catch (Exception ex)
            {
                // A piece that is not hex is logged here, and the rows parsed so far are returned.
                LogHelper.WriteLog(ex, "");
            }
            return retMaskAreaDic;
        }

        //
        // 摘要:
        //     将字典的maskarea转换为为发送值
        //
        // 参数:
        //   dic: 
        //     dic:字典类型
        public static string ToMaskAreaStr(this Dictionary<MaskAreaCameraRowT, MaskAreaCameraColumnT> dic)
        {
            var retStr = string.Empty;
            try
            {
                if (null != dic)
                {
                    // Rows are sorted by key, so the output order matches the row order that
                    // ToMaskAreaDic reads back.
                    foreach (var item in dic.OrderBy(v => v.Key).ToList())
                    {
                        // Each value adds its two-digit hex form, so Row1 = 0x0A and Row2 = 0x1F
                        // give "0A1F". A null dictionary gives an empty string.
                        retStr = retStr + item.Value.CoventToHexString();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

            return retStr;
        }
        //
        // 摘要:
        //     将枚举转换为16进制，并以两位字符串的形式显示
        //
        // 参数:
        //   colum: 
        //     colum:MaskAreaCameraColumnT
        public static string CoventToHexString(this MaskAreaCameraColumnT colum)
        {
            // "X2" pads to at least two uppercase digits, so 10 gives "0A". Only values up to 0xFF
            // keep the two-character width that ToMaskAreaDic expects.
            return ((int)colum).ToString("X2");
        }
    }
}
