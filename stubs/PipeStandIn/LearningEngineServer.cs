// STAND-IN, not product code: the learning engine (oot.exe) that 001 talks to over the pipe
// "ictoot1" (NamedPipeClientStreamHelper / LibraryUtils). It answers each request from its fields:
//   attach; a train request (any request carrying train_ids: train_image_path, train_csv_path,
//   train_ids, output_model_path) / train_status / train_stop; detect_init (model_path) / detect
//   (file) / terminate.
// Training reads <train_csv_path>/<id>.csv (lines "class,x1,y1,x2,y2"), runs for TrainDuration and
// then writes <output_model_path>/model.csv (lines "class,mean width/height,boxes"). detect reports
// the regions of the image (ImageObjects) labelled with the trained class whose mean box shape is
// nearest, as the GraphicsTypeT its caller reads (classes 1-5 are NewLabel1..NewLabel5, 5-9).
// Failures are described as the callers check them: "Learning", "Model Not Found".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

namespace PipeStandIn
{
    public class LearningEngineServer : IDisposable
    {
        public const string DefaultPipeName = "ictoot1";
        public const int NewLabel1 = 5;

        private readonly PipeServer _pipe;
        private readonly object _lock = new object();
        private string _status = "idle";
        private DateTime _trainStart;
        private CancellationTokenSource _training;
        private Dictionary<int, double> _model;

        public LearningEngineServer() : this(DefaultPipeName)
        {
        }

        public LearningEngineServer(string pipeName)
        {
            _pipe = new PipeServer(pipeName, Handle);
        }

        /// <summary>How long a training runs before its model is written.</summary>
        public TimeSpan TrainDuration { get; set; } = TimeSpan.FromSeconds(1);

        /// <summary>"idle", "attached", "learning", "finished" or "stopped".</summary>
        public string Status
        {
            get { lock (_lock) { return _status; } }
        }

        public PipeServer Pipe => _pipe;

        public void Start()
        {
            _pipe.Start();
        }

        public void Stop()
        {
            _pipe.Stop();
            lock (_lock)
            {
                _training?.Cancel();
            }
        }

        public void Dispose()
        {
            Stop();
        }

        public string Handle(string requestText)
        {
            var request = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(requestText);
            string Field(string name) => request.TryGetValue(name, out var v) && v != null ? Convert.ToString(v, CultureInfo.InvariantCulture) : null;
            var name = Field("request") ?? string.Empty;
            lock (_lock)
            {
                if (request.ContainsKey("train_ids") || name == "train_start")
                {
                    return Train(Field("train_image_path"), Field("train_csv_path"), Field("train_ids"), Field("output_model_path"));
                }
                switch (name)
                {
                    case "attach":
                        if (_status == "idle")
                        {
                            _status = "attached";
                        }
                        return Reply(true, string.Empty);
                    case "train_status":
                        return Reply(true, Progress().ToString(CultureInfo.InvariantCulture));
                    case "train_stop":
                        if (_status == "learning")
                        {
                            _training.Cancel();
                            _status = "stopped";
                        }
                        return Reply(true, string.Empty);
                    case "detect_init":
                        return DetectInit(Field("model_path"));
                    case "detect":
                        return Detect(Field("file"));
                    case "terminate":
                        _model = null;
                        return Reply(true, string.Empty);
                    default:
                        return Reply(false, "Unknown Request");
                }
            }
        }

        private int Progress()
        {
            if (_status == "finished")
            {
                return 100;
            }
            if (_status != "learning")
            {
                return 0;
            }
            var done = (DateTime.Now - _trainStart).TotalMilliseconds / Math.Max(1, TrainDuration.TotalMilliseconds);
            return (int)Math.Min(99, done * 100);
        }

        private string Train(string imagePath, string csvPath, string ids, string outputPath)
        {
            if (_status == "learning")
            {
                return Reply(false, "Learning");
            }
            var idList = (ids ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (idList.Length == 0)
            {
                return Reply(false, "No Train Data");
            }
            if (string.IsNullOrEmpty(imagePath) || !Directory.Exists(imagePath))
            {
                return Reply(false, "Image Path Not Found");
            }
            if (string.IsNullOrEmpty(outputPath))
            {
                return Reply(false, "Output Path Not Found");
            }
            // class -> (sum of width/height, boxes)
            var shapes = new SortedDictionary<int, Tuple<double, int>>();
            foreach (var id in idList)
            {
                var csv = Path.Combine(csvPath ?? string.Empty, id.Trim() + ".csv");
                if (!File.Exists(csv))
                {
                    continue;
                }
                foreach (var line in File.ReadAllLines(csv))
                {
                    var f = line.Split(',');
                    if (f.Length < 5 || !int.TryParse(f[0], out var cls)
                        || !double.TryParse(f[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var x1)
                        || !double.TryParse(f[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var y1)
                        || !double.TryParse(f[3], NumberStyles.Float, CultureInfo.InvariantCulture, out var x2)
                        || !double.TryParse(f[4], NumberStyles.Float, CultureInfo.InvariantCulture, out var y2)
                        || Math.Abs(y2 - y1) < 1)
                    {
                        continue;
                    }
                    shapes.TryGetValue(cls, out var sum);
                    shapes[cls] = Tuple.Create((sum?.Item1 ?? 0) + Math.Abs(x2 - x1) / Math.Abs(y2 - y1), (sum?.Item2 ?? 0) + 1);
                }
            }
            if (shapes.Count == 0)
            {
                return Reply(false, "No Annotation Data");
            }
            var model = string.Concat(shapes.Select(s => s.Key + "," + (s.Value.Item1 / s.Value.Item2).ToString("R", CultureInfo.InvariantCulture) + "," + s.Value.Item2 + "\r\n"));
            _status = "learning";
            _trainStart = DateTime.Now;
            var training = _training = new CancellationTokenSource();
            Task.Delay(TrainDuration, training.Token).ContinueWith(t =>
            {
                lock (_lock)
                {
                    if (t.IsCanceled || training.IsCancellationRequested)
                    {
                        return;
                    }
                    Directory.CreateDirectory(outputPath);
                    File.WriteAllText(Path.Combine(outputPath, "model.csv"), model);
                    _status = "finished";
                }
            });
            return Reply(true, "0");
        }

        private string DetectInit(string modelPath)
        {
            if (_status == "learning")
            {
                return Reply(false, "Learning");
            }
            var file = Path.Combine(modelPath ?? string.Empty, "model.csv");
            if (string.IsNullOrEmpty(modelPath) || !File.Exists(file))
            {
                return Reply(false, "Model Not Found");
            }
            var model = new Dictionary<int, double>();
            foreach (var line in File.ReadAllLines(file))
            {
                var f = line.Split(',');
                if (f.Length >= 2 && int.TryParse(f[0], out var cls)
                    && double.TryParse(f[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var shape))
                {
                    model[cls] = shape;
                }
            }
            if (model.Count == 0)
            {
                return Reply(false, "Model Not Found");
            }
            _model = model;
            return Reply(true, string.Empty);
        }

        private string Detect(string file)
        {
            if (_status == "learning")
            {
                return Reply(false, "Learning");
            }
            if (_model == null)
            {
                return Reply(false, "Model Not Found");
            }
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return Reply(false, "File Not Found");
            }
            var objects = new List<Dictionary<string, object>>();
            foreach (var o in ImageObjects.Find(file))
            {
                double shape = (double)o.Width / o.Height;
                int label = _model.OrderBy(m => Math.Abs(Math.Log(m.Value / shape))).First().Key;
                objects.Add(DetectorServer.ObjectJson(NewLabel1 - 1 + label, o.Fill, o, 0, null));
            }
            return Reply(true, string.Empty, objects);
        }

        private string Reply(bool ok, string description, List<Dictionary<string, object>> objects = null)
        {
            return new JavaScriptSerializer().Serialize(new Dictionary<string, object>
            {
                { "version", "1.0.0" },
                { "result", ok ? "succeeded" : "failed" },
                { "description", description },
                { "status", _status },
                { "object", objects ?? new List<Dictionary<string, object>>() },
            });
        }
    }
}
