// STAND-IN, not product code: the detector (cod.exe, "active guard plugin") that 001 talks to over
// the pipe "activeguardcod1" (LibraryUtils.GetCodData). Request: application "active guard plugin",
// request "detect", file. It reports the regions of the image (ImageObjects) with the labels of the
// reply (0 FACE, 1 UPSHOT, 2 BODY, 3 BIKE, 4 CAR) chosen by shape: a region at least 1.5 times as
// tall as wide is a BODY (its upper third is given as the upper-body box), one at least 1.5 times
// as wide as tall is a CAR, anything else a BIKE. The score is the share of its box the region fills.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web.Script.Serialization;

namespace PipeStandIn
{
    public class DetectorServer : IDisposable
    {
        public const string DefaultPipeName = "activeguardcod1";
        public const int Body = 2, Bike = 3, Car = 4;

        private readonly PipeServer _pipe;

        public DetectorServer() : this(DefaultPipeName)
        {
        }

        public DetectorServer(string pipeName)
        {
            _pipe = new PipeServer(pipeName, Handle);
        }

        public PipeServer Pipe => _pipe;

        public void Start()
        {
            _pipe.Start();
        }

        public void Stop()
        {
            _pipe.Stop();
        }

        public void Dispose()
        {
            Stop();
        }

        public string Handle(string requestText)
        {
            var request = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(requestText);
            string Field(string name) => request.TryGetValue(name, out var v) && v != null ? Convert.ToString(v, CultureInfo.InvariantCulture) : null;
            var objects = new List<Dictionary<string, object>>();
            bool ok = Field("application") == "active guard plugin" && Field("request") == "detect"
                && !string.IsNullOrEmpty(Field("file")) && File.Exists(Field("file"));
            if (ok)
            {
                foreach (var o in ImageObjects.Find(Field("file")))
                {
                    if (o.Height >= 1.5 * o.Width)
                    {
                        var upper = new ImageObject { Xmin = o.Xmin, Ymin = o.Ymin, Xmax = o.Xmax, Ymax = o.Ymin + o.Height / 3 };
                        objects.Add(ObjectJson(Body, o.Fill, o, o.Fill, upper));
                    }
                    else
                    {
                        objects.Add(ObjectJson(o.Width >= 1.5 * o.Height ? Car : Bike, o.Fill, o, 0, null));
                    }
                }
            }
            return new JavaScriptSerializer().Serialize(new Dictionary<string, object>
            {
                { "version", "1.0.0" },
                { "result", ok ? "succeeded" : "failed" },
                { "object", objects },
            });
        }

        /// <summary>One entry of a reply's "object" array (key names as the callers bind them).</summary>
        internal static Dictionary<string, object> ObjectJson(int label, double score, ImageObject box, double upshotScore, ImageObject upshot)
        {
            return new Dictionary<string, object>
            {
                { "label", label },
                { "score", Math.Round(score, 3) },
                { "xmin", box.Xmin },
                { "ymin", box.Ymin },
                { "xmax", box.Xmax },
                { "ymax", box.Ymax },
                { "upshot_score", Math.Round(upshotScore, 3) },
                { "upshot_xmim", upshot?.Xmin ?? 0 },
                { "upshot_ymin", upshot?.Ymin ?? 0 },
                { "upshot_xmax", upshot?.Xmax ?? 0 },
                { "upshot_ymax", upshot?.Ymax ?? 0 },
            };
        }
    }
}
