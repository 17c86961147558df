/*
 * Static extension helpers used across the library, grouped by target: file-path lists, strings,
 * generic lists and dictionaries, WPF windows, images, numbers and objects cloned by reflection.
 * The methods share no state, so any of them can be called on its own in any order. A few build on
 * each other: window placement rounds sizes with ToInt(double), ToBool tests its input with
 * IsNotNullOrEmpty, which negates IsNullOrEmpty, and ToBitmapImage passes the image through
 * CommonUtils as a base64 string. Most helpers treat a null receiver as empty input instead of
 * throwing.
 */
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Media.Imaging;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Utils
{
    /// <summary>
    /// 扩展工具类
    /// </summary>
    public static class Extension
    {
        /// <summary>
        /// 将扩展文件名为大写的文件名转换为小写文件名
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        public static List<string> RenameFileNamesExtensionToToLower(this List<string> files)
        {
            // A new list is built and the input list is left untouched; a null input yields an
            // empty list.
            List<string> result = new List<string>();

            if (files == null) {
                return result;
            }

            foreach (var item in files)
            {
                var fileInfo = new FileInfo(item);
                var ext = fileInfo.Extension;
                // Only the extension changes case. For example, "C:\img\Photo.JPG" has Extension
                // ".JPG" and Name "Photo.JPG", so the base is "Photo" and the result is
                // "C:\img\Photo.jpg". A name with no extension gives an empty ext and comes back
                // unchanged.
                var path = Path.Combine(fileInfo.DirectoryName, fileInfo.Name.Substring(0, fileInfo.Name.Length - ext.Length)) + ext.ToLower();

                result.Add(path);
            }

            return result;
        }

        /// <summary>
        /// 字符分割取前后部分 “|”
        /// </summary>
        /// <param name="text"></param>
        /// <param name="split"></param>
        /// <param name="splitText"></param>
        /// <returns></returns>
        public static bool? StringSplit(this string text, char split, out string[] splitText)
        {
            // The array always has two slots, even on failure, with both left null unless a split
            // happens. The result is false for null or empty text, true when the separator is
            // found, and null when it is absent.
            splitText = new string[2];

            if (string.IsNullOrEmpty(text)) {
                return false;
            }

            // IndexOf finds the first separator only, so "a|b|c" splits into "a" and "b|c".
            var index = text.IndexOf(split);

            if (index > -1)
            {
                splitText[0] = text.Substring(0, index);
                splitText[1] = text.Substring(index + 1);
                return true;
            }

            return null;
        }

        /// <summary>
        /// 判断泛型List是否为空或长度为零
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool IsNull<T>(this List<T> list)
        {
            // A null list and an empty list are reported the same way.
            if (list == null || list.Count == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 对于 Dictionary<T1, T2>.Add(T1,T2) 当Key键重复时,报异常的补救
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <param name="dic"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void AddOrUpdate<T1, T2>(this Dictionary<T1, T2> dic, T1 key, T2 value)
        {
            // A null dictionary is ignored silently, and an existing key has its value replaced.
            if (dic != null)
            {
                if (dic.ContainsKey(key))
                {
                    dic[key] = value; 
                }
                else
                {
                    dic.Add(key, value);
                }
            }
        }

        /// <summary>
        /// Point: 返回窗体目前所在位置，通过绝对数值返回
        /// </summary>
        public static Point SetWindowStartPosition(this Window win,int width = 0,int height = 0)
        {
            // A null window returns the point (0,0).
            Point point = new Point();

            if (win != null)
            {
                //窗体位置
                if (win.Owner == null)
                {
                    //独立窗体时居中显示
                    win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    // Width or height 0 means "use the window's own size". Height is NaN when the
                    // window sizes to content, so ActualHeight is taken instead and rounded via
                    // ToInt. For example, a screen height of 1080 and a window height of 400 give
                    // top = 340.
                    height = height == 0 ? (double.IsNaN(win.Height) ? win.ActualHeight : win.Height).ToInt() : height;
                    width = width == 0 ? (double.IsNaN(win.Width) ? win.ActualWidth : win.Width).ToInt() : width;

                    var top = (SystemParameters.PrimaryScreenHeight - height) / 2;
                    // Top is clamped at 0 so a window taller than the screen keeps its top edge
                    // visible.
                    win.Top = top < 0 ? 0 : top;
                    win.Left = (SystemParameters.PrimaryScreenWidth - width) / 2;
                }
                else
                {
                    //主窗体最大化时，需要特殊处理
                    //System.Windows.SystemParameters.PrimaryScreenWidth  系统宽度位置
                    // System.Windows.SystemParameters.PrimaryScreenHeight 高度位置
                    if (win.Owner.WindowState == WindowState.Maximized)
                    {
                        //主窗体最大
                        var top = (SystemParameters.PrimaryScreenHeight - win.Height) / 2;

                        // In this branch the width and height arguments are not used; the window's
                        // own Height and Width are centred on the primary screen.
                        win.Top = top < 0 ? 0 : top;
                        win.Left = (SystemParameters.PrimaryScreenWidth - win.Width) / 2;
                    }
                    else
                    {
                        //其他情况，按点击的窗体实际位置
                        win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    }
                }

                // In the CenterOwner branch Left and Top are not set here, so the point holds
                // whatever values the window has at the time of the call.
                point.X = win.Left;
                point.Y = win.Top;
            }

            return point;
        }

        /// <summary>
        /// Image 转化为BitmapImage
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static BitmapImage ToBitmapImage(this System.Drawing.Image image)
        {
            if (image != null)
            {
                // The image becomes a base64 string and then is decoded again into a BitmapImage.
                return CommonUtils.ConvertBase64ToImage(CommonUtils.ConvertImageToBase64(image));
            }
            return null;
        }

        /// <summary>
        /// double转为int
        /// </summary>
        /// <param name="val"></param>
        public static Int32 ToInt(this Double val)
        {
            // AwayFromZero rounds 2.5 to 3 and -2.5 to -3, where the default rounding would give
            // 2. Values outside the int range, and NaN, make Convert.ToInt32 throw
            // OverflowException.
            return Convert.ToInt32(Math.Round(val, MidpointRounding.AwayFromZero));
        }


        /// <summary>
        /// 转为int类型值
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue">默认值，尽量不要设置负数</param>
        /// <returns></returns>
        public static int ToInt(this string value,int defaultValue = 0)
        {
            int re;

            // Null, blank, decimal ("12.5") or out-of-range text all fall back to defaultValue.
            if (!int.TryParse(value, out re))
            {
                re = defaultValue;
            }

            return re;
        }

        /// <summary>
        /// 集合添加
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <param name="dic"></param>
        /// <param name="addDic"></param>
        /// <param name="isUpdate"></param>
        /// <returns></returns>
        public static Dictionary<T1,T2> AddDic<T1,T2>(this Dictionary<T1,T2> dic,Dictionary<T1,T2> addDic, bool isUpdate = true)
        {
            // dic is changed in place and the same instance is returned for chaining. If either
            // argument is null, dic comes back as it was, which may be null. With isUpdate false,
            // existing keys keep their old values.
            if (dic != null && addDic != null)
            {
               foreach (KeyValuePair<T1,T2> kit in addDic)
                {
                    if (!dic.ContainsKey(kit.Key))
                    {
                        dic.Add(kit.Key, kit.Value);
                    }else if (isUpdate)
                    {
                        dic[kit.Key] = kit.Value;
                    }
                }
            }
            return dic;
        }

        /// <summary>
        /// 返回String类型
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToStringValue(this object str)
        {
            // A null value gives an empty string instead of throwing.
            return str == null ? string.Empty : str.ToString();
        }

        /// <summary>
        /// 判断是否为空或者null
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNullOrEmpty(this string str)
        {
            return string.IsNullOrEmpty(str);
        }

        /// <summary>
        /// 字符串是否不为null或者空
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNotNullOrEmpty(this string str)
        {
            return !IsNullOrEmpty(str);
        }

        /// <summary>
        /// 字符串转换bool类型
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool ToBool(this string str)
        {
            var result = false;

            try
            {
                if (str.IsNotNullOrEmpty())
                {
                    // "1" must match exactly, but "true" matches in any case. Anything else, such
                    // as "yes" or " true" with a space, gives false.
                    if ("1".Equals(str) || "true".Equals(str.ToLower()))
                    {
                        result = true;
                    }
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// String转int
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int StrToInt(this string value, int defaultValue = 0)
        {
            int re;

            // Behaves the same as ToInt(string, int).
            if (!int.TryParse(value, out re))
            {
                re = defaultValue;
            }
            return re;
        }

        /// <summary>
        /// bool转为tClaim写入的值
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string ToDetFigStrValue(this bool val)
        {
            if (!val)
            {
                // Returns the upper-case strings "FALSE" or "TRUE".
                return "false".ToUpper();
            }
            else
            {
                return "true".ToUpper();
            }
        }

        /// <summary>
        /// 对于可空类型，新建一个对象时，如果直接采用赋值方式，就会导致可空类型(比如DateTime?)的初始类型为 1900-01-01 00:00:00，而不是预期值NULL
        /// 以下方式为克隆一个对象，使其属性全部初始化为null
        /// </summary>
        public static T CloneObject<T>(this T t) where T: class
        {
            // T needs a public parameterless constructor, or Activator throws
            // MissingMethodException. Each property is read from t through the same PropertyInfo
            // used to write the new instance.
            T autoGetT = Activator.CreateInstance<T>();

            foreach (var property in autoGetT.GetType().GetProperties())
            {
                if (!property.CanWrite)
                {
                    continue;
                }

                // Detects Nullable<X> property types such as DateTime? or int?.
                if (property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
                {
                    property.SetValue(autoGetT, null, null);
                }
                else
                {
                    // Non-nullable properties are copied from t through Convert.ChangeType, so
                    // each value must be IConvertible or already assignable to the property type;
                    // nullable properties are always left null rather than copied.
                    var value = property.GetValue(t);
                    property.SetValue(autoGetT, property.PropertyType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, property.PropertyType), null);
                }


            }
            return autoGetT;
        }


        /// <summary>
        /// 通过反射克隆实体对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<T> CloneReflect<T>(this List<T> list) where T : class,new()
        {
            List<T> result = new List<T>();

            // list must not be null. Each item gets a fresh T whose properties are filled by name
            // from the item.
            foreach (var item in list)
            {
                T autoGetT = Activator.CreateInstance<T>();
                PropertyInfo[] propertys = autoGetT.GetType().GetProperties();

                // The item's runtime type is enumerated, so properties of a derived item are
                // copied into T wherever the names match. This is a shallow copy: properties
                // holding reference types share the same objects with the source.
                foreach (PropertyInfo property in item.GetType().GetProperties())
                {
                    foreach (PropertyInfo pro in propertys)
                    {
                        if (pro.Name == property.Name)
                        {
                            pro.SetValue(autoGetT, property.GetValue(item));
                        }
                    }
                }

                result.Add(autoGetT);
            }

            return result;
        }
    }
}
