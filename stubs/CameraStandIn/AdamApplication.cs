// STAND-IN, not product code: the extension applications that the camera stand-in's adam.cgi
// answers from (getApplicationList, getApplicationPreference, sendDataToAdamApplication ...).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CameraStandIn
{
    public class AdamApplication
    {
        public string FuncId { get; set; }
        public string InstallId { get; set; }
        public string AppName { get; set; }
        public string Version { get; set; } = "1.00";
        public string Channel { get; set; } = string.Empty;
        public string RemainTrialTime { get; set; } = string.Empty;
        /// <summary>Answered by getRegistrationKeyList when not null.</summary>
        public string RegistrationKey { get; set; }
        /// <summary>Cleared by addon_uninstall.</summary>
        public bool AddonInstalled { get; set; } = true;
        public List<AdamPreference> Preferences { get; } = new List<AdamPreference>();

        /// <summary>Sets a preference's value, adding it (type String) when it is new.</summary>
        public void SetPreference(string name, string value)
        {
            lock (Preferences)
            {
                var pref = Preferences.FirstOrDefault(p => p.PrefName == name);
                if (pref == null)
                {
                    Preferences.Add(new AdamPreference { PrefName = name, PrefType = "String", DefaultValue = string.Empty, Value = value });
                }
                else
                {
                    pref.Value = value;
                }
            }
        }

        internal string ListJson()
        {
            return "{\r\n\"funcId\": " + Json.Str(FuncId) + ",\r\n\"installId\": " + Json.Str(InstallId)
                + ",\r\n\"appName\": " + Json.Str(AppName) + ",\r\n\"version\": " + Json.Str(Version)
                + ",\r\n\"channel\": " + Json.Str(Channel) + ",\r\n\"remainTrialTime\": " + Json.Str(RemainTrialTime) + "\r\n}";
        }

        internal string PreferenceJson()
        {
            lock (Preferences)
            {
                return "[" + string.Join(",", Preferences.Select(p =>
                    "{\"prefName\":" + Json.Str(p.PrefName) + ",\"prefType\":" + Json.Str(p.PrefType)
                    + ",\"defaultValue\":" + Json.Str(p.DefaultValue) + ",\"value\":" + Json.Str(p.Value) + "}")) + "]";
            }
        }
    }

    public class AdamPreference
    {
        public string PrefName { get; set; }
        public string PrefType { get; set; }
        public string DefaultValue { get; set; }
        public string Value { get; set; }
    }

    internal static class Json
    {
        public static string Str(string s)
        {
            if (s == null)
            {
                return "null";
            }
            var sb = new StringBuilder("\"");
            foreach (var c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\t': sb.Append("\\t"); break;
                    default:
                        if (c < 0x20)
                        {
                            sb.Append("\\u").Append(((int)c).ToString("x4"));
                        }
                        else
                        {
                            sb.Append(c);
                        }
                        break;
                }
            }
            return sb.Append('"').ToString();
        }
    }

    /// <summary>
    /// Reads the s_appData text "{{appMethod:POST},{k:v},{"k2":"v2"},{k3:{x:0,y:0}}}" into its
    /// top-level {key:value} items; a value that is itself in braces is kept as written.
    /// </summary>
    internal static class AppData
    {
        public static List<KeyValuePair<string, string>> Parse(string text)
        {
            var items = new List<KeyValuePair<string, string>>();
            text = text.Trim();
            if (text.StartsWith("{", StringComparison.Ordinal) && text.EndsWith("}", StringComparison.Ordinal))
            {
                text = text.Substring(1, text.Length - 2);
            }
            int depth = 0, start = -1;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '{')
                {
                    if (depth++ == 0)
                    {
                        start = i + 1;
                    }
                }
                else if (text[i] == '}' && depth > 0 && --depth == 0)
                {
                    var item = text.Substring(start, i - start);
                    var colon = item.IndexOf(':');
                    if (colon > 0)
                    {
                        items.Add(new KeyValuePair<string, string>(item.Substring(0, colon).Trim().Trim('"'), Unquote(item.Substring(colon + 1).Trim())));
                    }
                }
            }
            return items;
        }

        private static string Unquote(string s)
        {
            return s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"' ? s.Substring(1, s.Length - 2) : s;
        }
    }
}
