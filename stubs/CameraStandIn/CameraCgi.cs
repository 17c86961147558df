// STAND-IN, not product code: the CGI of the camera stand-in (see CameraServer.cs). Each CGI that
// 001 and 003 send is answered from the state below, in its plainest working form.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace CameraStandIn
{
    public partial class CameraServer
    {
        /// <summary>getdata / setdata parameter store (name -> value).</summary>
        public ConcurrentDictionary<string, string> Parameters { get; } = new ConcurrentDictionary<string, string>();

        /// <summary>get_capability lines (key=value).</summary>
        public ConcurrentDictionary<string, string> Capability { get; } = new ConcurrentDictionary<string, string>();

        /// <summary>get_capability2 lines (key=value).</summary>
        public ConcurrentDictionary<string, string> Capability2 { get; } = new ConcurrentDictionary<string, string>();

        /// <summary>get_value_range lines (key=value).</summary>
        public ConcurrentDictionary<string, string> ValueRange { get; } = new ConcurrentDictionary<string, string>();

        /// <summary>The extension applications adam.cgi answers from (lock the list to change it).</summary>
        public List<AdamApplication> Applications { get; } = new List<AdamApplication>();

        /// <summary>data_download files by kind (for example "plugin").</summary>
        public ConcurrentDictionary<string, byte[]> Downloads { get; } = new ConcurrentDictionary<string, byte[]>();

        /// <summary>The last image received by image_upload.</summary>
        public byte[] OverlayImage { get; private set; }

        /// <summary>Alarm state; alarm_reset clears it.</summary>
        public bool AlarmActive { get; set; }

        /// <summary>Alarm monitor lines (for example "terminal1" -> "true") that get_io2 answers.</summary>
        public ConcurrentDictionary<string, string> AlarmStatus { get; } = new ConcurrentDictionary<string, string>();

        /// <summary>Motion levels per area reported by vmd_report (sVmdRpt line).</summary>
        public int[] MotionLevels { get; set; } = new int[4];

        /// <summary>Pictures served by /cgi-bin/camera so far (also drawn into each picture).</summary>
        public int PictureCount => _pictureCount;

        private int _pictureCount;

        /// <summary>Heat-map counts (one row a CSV line) that the "map" appMethod reports.</summary>
        public List<int[]> HeatmapCounts { get; } = new List<int[]>();

        /// <summary>Period of the heat-map report, in camera time (UTC) and the offset it names.</summary>
        public DateTime HeatmapStart { get; set; } = DateTime.UtcNow.Date;
        public DateTime HeatmapEnd { get; set; } = DateTime.UtcNow.Date.AddHours(1);
        public TimeSpan HeatmapUtcOffset { get; set; } = TimeSpan.Zero;

        /// <summary>Holder uid per detection area ("vmd", "scd", "ad"); a held area answers LOCK.</summary>
        private readonly Dictionary<string, string> _areaHolders = new Dictionary<string, string>();

        private void RegisterCgi()
        {
            Handle("/cgi-bin/getdata", GetData);
            Handle("/cgi-bin/setdata", SetData);
            Handle("/cgi-bin/get_capability", (q, r) => Lines(r, Capability));
            Handle("/cgi-bin/get_capability2", (q, r) => Lines(r, Capability2));
            Handle("/cgi-bin/get_value_range", (q, r) => Lines(r, ValueRange));
            Handle("/cgi-bin/camera", StillPicture);
            Handle("/image/overlay_image.bmp", OverlayImageFile);
            Handle("/cgi-bin/get_io2", (q, r) => Lines(r, AlarmStatus));
            Handle("/cgi-bin/alarm_reset", (q, r) => { AlarmActive = false; Reply(r, 200, "text/plain", string.Empty); });
            Handle("/cgi-bin/data_download", DataDownload);
            Handle("/cgi-bin/image_upload", ImageUpload);
            Handle("/cgi-bin/get_vmdarea", (q, r) => TakeArea(r, "vmd"));
            Handle("/cgi-bin/get_scdarea", (q, r) => TakeArea(r, "scd"));
            Handle("/cgi-bin/get_ad", (q, r) => TakeArea(r, "ad"));
            Handle("/cgi-bin/vmd_report", (q, r) => AreaReport(q, r, q.Arg("kind") == "1" ? "scd" : "vmd"));
            Handle("/cgi-bin/del_vmdarea", DeleteVmdArea);
            Handle("/cgi-bin/audiodetect_report", (q, r) => AreaReport(q, r, "ad"));
            Handle("/cgi-bin/addon_uninstall", AddonUninstall);
            Handle("/cgi-bin/adam.cgi", Adam);
            Handle("/cgi-bin/del_mailaddr", (q, r) => DeleteEntry(q.Arg("mail_addr"), r, "MLTOADD{0}=", "MLEVENTTRM1_{0}=0", "MLEVENTTRM2_{0}=0",
                "MLEVENTTRM3_{0}=0", "MLEVENTCOM{0}=0", "MLEVENTVMD{0}=0", "MLEVENTSCD{0}=0", "MLEVENTAUDIODETECT{0}=0", "MLNOTICE{0}=0"));
            Handle("/cgi-bin/del_addr", (q, r) => DeleteEntry(q.Arg("del"), r, "Notice{0}_onoff=0", "Notice{0}_self_onoff=0", "Notice{0}_addr=",
                "Notice{0}_vmd_onoff=0", "Notice{0}_areano=1", "Notice{0}_orglive_onoff=0", "Notice{0}_orgvmdcam_onoff=0", "Notice{0}_orgvmdcamID=1"));
        }

        /// <summary>The Randomnum the SMTP user name (Inuser_name) came encrypted with in setdata.</summary>
        private string _userNameKey;

        /// <summary>
        /// req=p1,p2,... -> "p,value" CRLF lines; names the store lacks are left out. The SMTP user
        /// name goes back encrypted as it came, cut to the name, with its key: "Inuser_name,value,key".
        /// </summary>
        private void GetData(CgiRequest q, HttpListenerResponse r)
        {
            var sb = new StringBuilder();
            foreach (var name in (q.Arg("req") ?? string.Empty).Split(','))
            {
                var key = name.Trim();
                if (key.Length > 0 && Parameters.TryGetValue(key, out var value))
                {
                    if (key == "Inuser_name" && _userNameKey != null)
                    {
                        value = value.Substring(0, 2 * PlainLength(value, _userNameKey)) + "," + _userNameKey;
                    }
                    // The client HTML-decodes each line and turns "\\" back into "\".
                    sb.Append(key).Append(',').Append(HttpUtility.HtmlEncode(value).Replace("\\", "\\\\")).Append("\r\n");
                }
            }
            Reply(r, 200, "text/plain", sb.ToString());
        }

        /// <summary>k=v&amp;...&amp;Randomnum=... -> stores every k except Randomnum.</summary>
        private void SetData(CgiRequest q, HttpListenerResponse r)
        {
            foreach (var pair in q.Args)
            {
                if (!pair.Key.Equals("Randomnum", StringComparison.OrdinalIgnoreCase))
                {
                    Parameters[pair.Key] = pair.Value;
                    if (pair.Key == "Inuser_name")
                    {
                        _userNameKey = q.Arg("Randomnum");
                    }
                }
            }
            Reply(r, 200, "text/plain", string.Empty);
        }

        /// <summary>
        /// The length of the name in an encrypted credential field (hex, one byte a character, the
        /// field's rest filled with 0 before encryption): each byte undone with the key, the first 0
        /// ends the name.
        /// </summary>
        private static int PlainLength(string hex, string key)
        {
            int previous = 0;
            for (int i = 0; i + 1 < hex.Length; i += 2)
            {
                int b = Convert.ToInt32(hex.Substring(i, 2), 16);
                int x = b;
                for (int k = key.Length - 1; k >= 0; k--)
                {
                    x = (x + key[k]) ^ key[k];
                }
                if (((i == 0 ? x : x ^ previous) & 0xFF) == 0)
                {
                    return i / 2;
                }
                previous = b;
            }
            return hex.Length / 2;
        }

        private static void Lines(HttpListenerResponse r, IDictionary<string, string> store)
        {
            Reply(r, 200, "text/plain", string.Concat(store.Select(p => p.Key + "=" + p.Value + "\r\n")));
        }

        /// <summary>camera?resolution=N -> a JPEG N wide and N*9/16 high, drawn here.</summary>
        private void StillPicture(CgiRequest q, HttpListenerResponse r)
        {
            int width = 640;
            var resolution = q.Arg("resolution");
            if (resolution != null && (!int.TryParse(resolution, out width) || width <= 0 || width > 8192))
            {
                Reply(r, 400, "text/plain", "400 Bad Request");
                return;
            }
            Reply(r, 200, "image/jpeg", DrawPicture(width, System.Threading.Interlocked.Increment(ref _pictureCount)));
        }

        /// <summary>A JPEG width wide and width*9/16 high: a figure and a car placed by count, and a caption.</summary>
        private static byte[] DrawPicture(int width, int count)
        {
            int height = Math.Max(1, width * 9 / 16);
            using (var bitmap = new Bitmap(width, height))
            using (var g = Graphics.FromImage(bitmap))
            using (var memory = new MemoryStream())
            {
                g.Clear(Color.FromArgb(200, 200, 200));
                // A standing figure and a car that move a little with each picture.
                int shift = (count * width / 50) % Math.Max(1, width / 2);
                g.FillRectangle(Brushes.DarkBlue, width / 8 + shift, height / 4, width / 16, height / 2);
                g.FillRectangle(Brushes.DarkRed, width / 2, height * 5 / 8, width / 4, height / 6);
                try
                {
                    using (var font = new Font(FontFamily.GenericSansSerif, Math.Max(6, height / 30)))
                    {
                        g.DrawString("CameraStandIn " + width + "x" + height + " #" + count, font, Brushes.Black, 4, 4);
                    }
                }
                catch (Exception)
                {
                    // No font installed: the picture goes without its caption.
                }
                bitmap.Save(memory, ImageFormat.Jpeg);
                return memory.ToArray();
            }
        }

        private void DataDownload(CgiRequest q, HttpListenerResponse r)
        {
            if (Downloads.TryGetValue(q.Arg("kind") ?? string.Empty, out var data))
            {
                Reply(r, 200, "application/octet-stream", data);
            }
            else
            {
                Reply(r, 404, "text/plain", "404 Not Found");
            }
        }

        /// <summary>multipart/form-data with a file part named overlay_image.</summary>
        private void ImageUpload(CgiRequest q, HttpListenerResponse r)
        {
            var marker = "boundary=";
            var at = q.ContentType.IndexOf(marker, StringComparison.OrdinalIgnoreCase);
            var file = at < 0 ? null : MultipartFile(q.Body, q.ContentType.Substring(at + marker.Length).Trim('"'), "overlay_image");
            if (file == null)
            {
                Reply(r, 400, "text/plain", "400 Bad Request");
                return;
            }
            OverlayImage = file;
            Reply(r, 200, "text/plain", string.Empty);
        }

        /// <summary>/image/overlay_image.bmp: the image that image_upload stored (404 before any upload).</summary>
        private void OverlayImageFile(CgiRequest q, HttpListenerResponse r)
        {
            var image = OverlayImage;
            if (image == null)
            {
                Reply(r, 404, "text/plain", "404 Not Found");
                return;
            }
            Reply(r, 200, "image/bmp", image);
        }

        private static byte[] MultipartFile(byte[] body, string boundary, string name)
        {
            var latin = Encoding.GetEncoding("ISO-8859-1");
            var text = latin.GetString(body);
            foreach (var part in text.Split(new[] { "--" + boundary }, StringSplitOptions.None))
            {
                var headEnd = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (headEnd < 0 || part.Substring(0, headEnd).IndexOf("name=\"" + name + "\"", StringComparison.Ordinal) < 0)
                {
                    continue;
                }
                var content = part.Substring(headEnd + 4);
                if (content.EndsWith("\r\n", StringComparison.Ordinal))
                {
                    content = content.Substring(0, content.Length - 2);
                }
                return latin.GetBytes(content);
            }
            return null;
        }

        /// <summary>get_vmdarea / get_scdarea / get_ad: a new giuid when the area is free, else LOCK.</summary>
        private void TakeArea(HttpListenerResponse r, string area)
        {
            string uid;
            lock (_areaHolders)
            {
                if (_areaHolders.TryGetValue(area, out var holder) && holder != null)
                {
                    uid = "LOCK";
                }
                else
                {
                    uid = Guid.NewGuid().ToString("N");
                    _areaHolders[area] = uid;
                }
            }
            Reply(r, 200, "text/plain", "giuid=" + uid + ";\r\n");
        }

        /// <summary>vmd_report / audiodetect_report: uid must hold the area; connect=stop frees it.</summary>
        private void AreaReport(CgiRequest q, HttpListenerResponse r, string area)
        {
            lock (_areaHolders)
            {
                if (!_areaHolders.TryGetValue(area, out var holder) || holder == null || holder != q.Arg("uid"))
                {
                    Reply(r, 403, "text/plain", "403 Forbidden");
                    return;
                }
                if (q.Arg("connect") == "stop")
                {
                    _areaHolders[area] = null;
                    Reply(r, 200, "text/plain", string.Empty);
                    return;
                }
            }
            Reply(r, 200, "text/plain", area == "vmd" ? "sVmdRpt=" + string.Join(",", MotionLevels) + ";\r\n" : string.Empty);
        }

        /// <summary>del_vmdarea?area=N (1 to 4): the motion detection area is undrawn, its corners 0 and its status disable.</summary>
        private void DeleteVmdArea(CgiRequest q, HttpListenerResponse r)
        {
            if (!int.TryParse(q.Arg("area"), out var area) || area < 1 || area > 4)
            {
                Reply(r, 400, "text/plain", "400 Bad Request");
                return;
            }
            foreach (var corner in new[] { "UpLeftX", "UpLeftY", "BottomRightX", "BottomRightY" })
            {
                Parameters["Vmd" + area + corner] = "0";
            }
            Parameters["Vmd" + area + "Status"] = "disable";
            Reply(r, 200, "text/plain", string.Empty);
        }

        private void AddonUninstall(CgiRequest q, HttpListenerResponse r)
        {
            var app = FindApplication(q);
            if (app == null)
            {
                Reply(r, 404, "text/plain", "404 Not Found");
                return;
            }
            app.AddonInstalled = false;
            Reply(r, 200, "text/plain", string.Empty);
        }

        private AdamApplication FindApplication(CgiRequest q)
        {
            var installId = q.Arg("installId");
            var appName = q.Arg("appName");
            lock (Applications)
            {
                return Applications.FirstOrDefault(a =>
                    (!string.IsNullOrEmpty(installId) && a.InstallId == installId)
                    || (string.IsNullOrEmpty(installId) && !string.IsNullOrEmpty(appName) && a.AppName == appName));
            }
        }

        /// <summary>
        /// del_mailaddr?mail_addr=N / del_addr?del=N: mail recipient or protocol notification N goes
        /// back to its defaults, each "name{0}=value" with N for {0}.
        /// </summary>
        private void DeleteEntry(string number, HttpListenerResponse r, params string[] defaults)
        {
            if (!int.TryParse(number, out var n) || n < 1)
            {
                Reply(r, 400, "text/plain", "400 Bad Request");
                return;
            }
            foreach (var entry in defaults)
            {
                var eq = entry.IndexOf('=');
                Parameters[string.Format(entry.Substring(0, eq), n)] = entry.Substring(eq + 1);
            }
            Reply(r, 200, "text/plain", string.Empty);
        }

        /// <summary>adam.cgi?methodName=... (GET or POST form).</summary>
        private void Adam(CgiRequest q, HttpListenerResponse r)
        {
            var method = q.Arg("methodName") ?? string.Empty;
            if (method == "getApplicationList")
            {
                List<AdamApplication> apps;
                lock (Applications)
                {
                    apps = Applications.ToList();
                }
                Reply(r, 200, "application/json", "{\"appList\":[" + string.Join(",", apps.Select(a => a.ListJson())) + "]}");
                return;
            }
            if (method == "getRegistrationKeyList")
            {
                List<AdamApplication> apps;
                lock (Applications)
                {
                    apps = Applications.Where(a => a.RegistrationKey != null).ToList();
                }
                Reply(r, 200, "application/json", "{\"regList\":[" + string.Join(",", apps.Select(a =>
                    "{\r\n\"funcId\": " + Json.Str(a.FuncId) + ",\r\n\"key\": " + Json.Str(a.RegistrationKey) + "\r\n}")) + "]}");
                return;
            }
            if (method != "getApplicationPreference" && (method != "sendDataToAdamApplication" || string.IsNullOrEmpty(q.Arg("s_appData")))
                && method != "resetApplicationPreference" && method != "uninstallApplication")
            {
                // Any other call, and a send with no s_appData (the occupancy pages ask so before
                // they post), gets the application page with its one-time random parameter.
                Reply(r, 200, "text/html", "<script>\r\nlet random_param = \"" + Guid.NewGuid().ToString("N").Substring(0, 16).ToUpperInvariant() + "\";\r\n</script>\r\n");
                return;
            }
            var app = FindApplication(q);
            if (app == null)
            {
                Reply(r, 404, "application/json", "{\"error\":\"application not found\"}");
                return;
            }
            switch (method)
            {
                case "getApplicationPreference":
                    Reply(r, 200, "application/json", "{\"preference\":" + app.PreferenceJson() + "}");
                    break;
                case "resetApplicationPreference":
                    lock (app.Preferences)
                    {
                        app.Preferences.ForEach(p => p.Value = p.DefaultValue);
                    }
                    Reply(r, 200, "application/json", "{\"preference\":" + app.PreferenceJson() + "}");
                    break;
                case "uninstallApplication":
                    lock (Applications)
                    {
                        Applications.Remove(app);
                    }
                    Reply(r, 200, "application/json", "{}");
                    break;
                default:
                    SendData(q, r, app);
                    break;
            }
        }

        /// <summary>
        /// The applications' switches, which 003 reads as TRUE / FALSE: the preferences of
        /// CameraInfo.m_ConvertCgiList and the det_fig human / car / bike ticks (IsStrDetFigTrue).
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex Switch = new System.Text.RegularExpressions.Regex(
            "^(area[1-8]_state(_360Degree)?|(CommonSet_)?(notify|ssl)[1-4]|Common\\w+_switch|Det_fig[1-8]_stat_LineCount|alarm_notification_360Degree"
            + "|c[12]_det_fig[1-8]_(human|car|bike)|(adam_cgi_)?Det_fig[1-8]_(human|car)_360Degree)$");

        /// <summary>
        /// sendDataToAdamApplication: s_appData is Base64 of "{{appMethod:M},{k:v},...}". Each k:v is
        /// stored as a preference (the pages write with POST, set_data, alm, info, area and map), a
        /// switch sent as 1 / 0 as TRUE / FALSE.
        /// POST and set_data answer nothing; "map" with no k:v answers the heat-map report; any
        /// other method answers the preferences as "name=value" CRLF lines.
        /// </summary>
        private void SendData(CgiRequest q, HttpListenerResponse r, AdamApplication app)
        {
            List<KeyValuePair<string, string>> items;
            try
            {
                items = AppData.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(q.Arg("s_appData") ?? string.Empty)));
            }
            catch (FormatException)
            {
                Reply(r, 400, "text/plain", "400 Bad Request");
                return;
            }
            var method = items.Where(i => i.Key == "appMethod").Select(i => i.Value).FirstOrDefault();
            var values = items.Where(i => i.Key != "appMethod").ToList();
            // {sel_condition:N} picks the detection condition whose "cN_" preferences the det_fig* and
            // mask_fig* items after it set (the AI VMD area page reads them back as c1_/c2_det_fig*).
            string condition = null;
            foreach (var item in values)
            {
                condition = item.Key == "sel_condition" ? "c" + item.Value + "_" : condition;
                bool isFigure = item.Key.StartsWith("det_fig", StringComparison.Ordinal) || item.Key.StartsWith("mask_fig", StringComparison.Ordinal);
                var name = condition != null && isFigure ? condition + item.Key : item.Key;
                app.SetPreference(name, Switch.IsMatch(name) && (item.Value == "1" || item.Value == "0") ? (item.Value == "1" ? "TRUE" : "FALSE") : item.Value);
            }
            if (method == "POST" || method == "set_data")
            {
                Reply(r, 200, "text/plain", string.Empty);
                return;
            }
            if (method == "map" && values.Count == 0)
            {
                HeatmapReport(r);
                return;
            }
            lock (app.Preferences)
            {
                Reply(r, 200, "text/plain", string.Concat(app.Preferences.Select(p => p.PrefName + "=" + p.Value + "\r\n")));
            }
        }

        /// <summary>
        /// The "map" appMethod: a "--myboundary" multipart answer, the CSV of HeatmapCounts (its
        /// first line "yyyyMMdd,HHmm,yyyyMMdd,HHmm,UTC,  +hh:mm", the period and the offset) and
        /// then a background JPEG drawn here.
        /// </summary>
        private void HeatmapReport(HttpListenerResponse r)
        {
            var offset = HeatmapUtcOffset;
            var sign = offset < TimeSpan.Zero ? "-" : "+";
            var csv = new StringBuilder();
            csv.Append(HeatmapStart.ToString("yyyyMMdd,HHmm", System.Globalization.CultureInfo.InvariantCulture)).Append(',')
                .Append(HeatmapEnd.ToString("yyyyMMdd,HHmm", System.Globalization.CultureInfo.InvariantCulture))
                .Append(",UTC,  ").Append(sign).Append(offset.Duration().ToString("hh\\:mm")).Append("\r\n");
            lock (HeatmapCounts)
            {
                foreach (var row in HeatmapCounts)
                {
                    csv.Append(string.Join(",", row)).Append("\r\n");
                }
            }
            var csvBytes = Encoding.UTF8.GetBytes(csv.ToString());
            var jpeg = DrawPicture(640, PictureCount);
            using (var body = new MemoryStream())
            {
                void Text(string t)
                {
                    var b = Encoding.ASCII.GetBytes(t);
                    body.Write(b, 0, b.Length);
                }
                Text("--myboundary\r\nContent-Type: text/csv\r\nContent-Length: " + csvBytes.Length + "\r\n\r\n");
                body.Write(csvBytes, 0, csvBytes.Length);
                Text("\r\n--myboundary\r\nContent-Type: image/jpeg\r\nContent-Length: " + jpeg.Length + "\r\n\r\n");
                body.Write(jpeg, 0, jpeg.Length);
                Text("\r\n--myboundary--\r\n");
                Reply(r, 200, "multipart/mixed; boundary=myboundary", body.ToArray());
            }
        }
    }
}
