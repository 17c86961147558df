using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Web.Script.Serialization;
using GarsaVik.AiOnsiteCommonLib.Common;
using GarsaVik.AiOnsiteCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Utils
{
    /// <summary>
    /// Shared helpers of the AiOnsite libraries and tools: local JSON files, folders, image sizes
    /// and ratios, network addresses.
    /// </summary>
    public static partial class CommonUtils
    {
        /// <summary>
        /// Long side of the resized learning copy of an imported image.
        /// </summary>
        private const int LEARN_IMAGE_LONG_SIDE = 640;

        /// <summary>
        /// The EnumExtend attribute of the member of T whose attribute value is the given text
        /// (for example "500" gives the attribute of HTTP_500); null when no member carries it.
        /// </summary>
        public static EnumExtendAttribute GetEnumProperty<T>(string value)
        {
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                EnumExtendAttribute attr = field.GetCustomAttribute<EnumExtendAttribute>();
                if (attr != null && attr.Value == value)
                {
                    return attr;
                }
            }
            return null;
        }

        /// <summary>
        /// IPv4 addresses of the network adapter that holds the given address, to bind requests
        /// to; every IPv4 address of the adapters that are up when none is given. Empty when no
        /// adapter holds it.
        /// </summary>
        public static List<string> GetNetworkIPs(string adapterIp)
        {
            List<string> ips = new List<string>();
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.OperationalStatus != OperationalStatus.Up && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                List<string> adapterIps = adapter.GetIPProperties().UnicastAddresses
                    .Where(x => x.Address.AddressFamily == AddressFamily.InterNetwork)
                    .Select(x => x.Address.ToString()).ToList();
                if (string.IsNullOrEmpty(adapterIp) || adapterIps.Contains(adapterIp))
                {
                    ips.AddRange(adapterIps.Where(x => !ips.Contains(x)));
                }
            }
            return ips;
        }

        /// <summary>
        /// Ratio class of an image size: 16:9, 9:16 and 4:3 (within 1%), everything else 1:1.
        /// </summary>
        public static ImageRatioT GetImageRatio(double width, double height)
        {
            if (width <= 0 || height <= 0)
            {
                return ImageRatioT.Ratio1_1;
            }
            double ratio = width / height;
            if (Math.Abs(ratio - 16d / 9d) < 0.01 * 16d / 9d)
            {
                return ImageRatioT.Ratio16_9;
            }
            if (Math.Abs(ratio - 9d / 16d) < 0.01 * 9d / 16d)
            {
                return ImageRatioT.Ratio9_16;
            }
            if (Math.Abs(ratio - 4d / 3d) < 0.01 * 4d / 3d)
            {
                return ImageRatioT.Ratio4_3;
            }
            return ImageRatioT.Ratio1_1;
        }

        /// <summary>
        /// Size of the learning copy of an image: the aspect ratio is kept and the long side
        /// becomes 640 (1920x1080 gives 640x360, 1080x1920 gives 360x640, 800x600 gives 640x480).
        /// </summary>
        public static Size GetImageAspectRatio(int width, int height)
        {
            if (width <= 0 || height <= 0)
            {
                return new Size(0, 0);
            }
            if (width >= height)
            {
                return new Size(LEARN_IMAGE_LONG_SIDE, (int)Math.Round((double)height * LEARN_IMAGE_LONG_SIDE / width, MidpointRounding.AwayFromZero));
            }
            return new Size((int)Math.Round((double)width * LEARN_IMAGE_LONG_SIDE / height, MidpointRounding.AwayFromZero), LEARN_IMAGE_LONG_SIDE);
        }

        /// <summary>
        /// A copy of the image drawn at the given size; null when the size is empty.
        /// </summary>
        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            if (image == null || width <= 0 || height <= 0)
            {
                return null;
            }
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, width, height);
            }
            return bitmap;
        }

        /// <summary>
        /// Saves the image as JPEG and returns the file path. An existing folder, or a path without
        /// an extension, is the folder, and the file is "yyyyMMdd_HHmmss.jpg" in it; else the path
        /// is the file itself (image collection).
        /// </summary>
        public static string SaveImage(string path, Image image)
        {
            string fileName = Directory.Exists(path) || !Path.HasExtension(path) ? Path.Combine(path, DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".jpg") : path;
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            image.Save(fileName, ImageFormat.Jpeg);
            return fileName;
        }

        /// <summary>
        /// Reads a JSON file written by SaveDataToLocalFile. Keys are the OnsiteExtend names where a
        /// property has one, else the property names. A missing file gives a new T.
        /// </summary>
        public static T GetLocalData<T>(string fullPath) where T : new()
        {
            T data = new T();
            if (!File.Exists(fullPath))
            {
                return data;
            }
            string json = File.ReadAllText(fullPath, Encoding.UTF8);
            Dictionary<string, object> values = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(json);
            if (values == null)
            {
                return data;
            }
            Dictionary<string, object> byKey = new Dictionary<string, object>(values, StringComparer.OrdinalIgnoreCase);
            foreach (PropertyInfo property in typeof(T).GetProperties().Where(x => x.CanWrite))
            {
                object value;
                if (byKey.TryGetValue(GetJsonKey(property), out value) || byKey.TryGetValue(property.Name, out value))
                {
                    if (value == null)
                    {
                        property.SetValue(data, null);
                    }
                    else if (property.PropertyType == typeof(string))
                    {
                        property.SetValue(data, Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        property.SetValue(data, new JavaScriptSerializer().ConvertToType(value, property.PropertyType));
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// Writes the public properties of the data as a JSON object (see GetLocalData). With
        /// isAppend the text is added to the end of an existing file instead of replacing it.
        /// </summary>
        public static void SaveDataToLocalFile(object data, string fullPath, bool isAppend)
        {
            string dir = Path.GetDirectoryName(fullPath);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (PropertyInfo property in data.GetType().GetProperties().Where(x => x.CanRead && x.GetIndexParameters().Length == 0))
            {
                values[GetJsonKey(property)] = property.GetValue(data);
            }
            string json = new JavaScriptSerializer().Serialize(values);
            UTF8Encoding encoding = new UTF8Encoding(false);
            if (isAppend)
            {
                File.AppendAllText(fullPath, json, encoding);
            }
            else
            {
                File.WriteAllText(fullPath, json, encoding);
            }
        }

        private static string GetJsonKey(PropertyInfo property)
        {
            OnsiteExtendAttribute attr = property.GetCustomAttribute<OnsiteExtendAttribute>();
            return attr != null && !string.IsNullOrEmpty(attr.Cgi) ? attr.Cgi : property.Name;
        }

        /// <summary>
        /// Copies a folder with its files and subfolders; existing files are overwritten.
        /// </summary>
        public static void CopyDirectory(string srcPath, string toPath)
        {
            DirectoryCopy(srcPath, toPath);
        }

        /// <summary>
        /// Copies a folder with its files and subfolders; existing files are overwritten. A missing
        /// source copies nothing.
        /// </summary>
        public static void DirectoryCopy(string srcPath, string toPath)
        {
            DirectoryInfo source = new DirectoryInfo(srcPath);
            if (!source.Exists)
            {
                return;
            }
            Directory.CreateDirectory(toPath);
            foreach (FileInfo file in source.GetFiles())
            {
                file.CopyTo(Path.Combine(toPath, file.Name), true);
            }
            foreach (DirectoryInfo dir in source.GetDirectories())
            {
                DirectoryCopy(dir.FullName, Path.Combine(toPath, dir.Name));
            }
        }

        /// <summary>
        /// True when the text is a whole number.
        /// </summary>
        public static bool IsNumeric(string value)
        {
            long result;
            return long.TryParse(value, out result);
        }

        /// <summary>
        /// Start settings of the tool, from its start parameters (GlobalVariable.StartParameter),
        /// each "Name=Value" with a ParameterData property name (any case; enums by name or number).
        /// Without IsHttps/NetworkTP the scheme is "http://".
        /// </summary>
        public static ParameterData GetParameterData()
        {
            ParameterData data = new ParameterData() { NetworkTP = "http://" };
            PropertyInfo[] properties = typeof(ParameterData).GetProperties();
            foreach (string parameter in GlobalVariable.StartParameter ?? new string[0])
            {
                int index = parameter == null ? -1 : parameter.IndexOf('=');
                if (index <= 0)
                {
                    continue;
                }
                string name = parameter.Substring(0, index).Trim();
                string value = parameter.Substring(index + 1);
                PropertyInfo property = properties.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                if (property == null)
                {
                    continue;
                }
                Type type = property.PropertyType;
                if (type == typeof(string))
                {
                    property.SetValue(data, value);
                }
                else if (type.IsEnum)
                {
                    property.SetValue(data, System.Enum.Parse(type, value, true));
                }
                else
                {
                    property.SetValue(data, Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture));
                }
                if (property.Name == nameof(ParameterData.IsHttps))
                {
                    data.NetworkTP = data.IsHttps ? "https://" : "http://";
                }
            }
            return data;
        }

        /// <summary>
        /// Folder of the running program.
        /// </summary>
        public static string GetCurrentDirectory()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
