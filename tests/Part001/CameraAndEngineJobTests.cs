using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using CameraStandIn;
using GarsaVik.AiOnsiteCommonLib.Data;
using GarsaVik.AiOnsiteCommonLib.Enum;
using GarsaVik.AiOnsiteCommonLib.Interface;
using GarsaVik.AiOnsiteCommonLib.Utils;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using PipeStandIn;
using Xunit;

namespace Tests.Part001
{
    /// <summary>
    /// The jobs of 001 that talk to outside programs: the still picture from the camera stand-in
    /// on 127.0.0.1, and the learning engine and detector stand-ins over their named pipes
    /// (server name ".").
    /// </summary>
    public class CameraAndEngineJobTests : IDisposable
    {
        /// <summary>
        /// The "N" Guid format gives 32 hex digits with no hyphens, so repeated or parallel runs
        /// get separate folders.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "p001e_" + Guid.NewGuid().ToString("N"));

        public CameraAndEngineJobTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The recursive delete also removes the images and model subfolders that the learning
            // test creates inside this folder.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Only the password changes between calls, so one server can be hit with both an accepted
        /// and a rejected login. The port comes from the server, converted to the string form
        /// HttpInputData holds.
        /// </summary>
        private static HttpInputData Camera(CameraServer camera, string password)
        {
            return new HttpInputData
            {
                IpAddress = "127.0.0.1",
                Port = camera.Port.ToString(),
                UserName = "admin",
                Password = password,
                Timeout = 3000
            };
        }

        /// <summary>
        /// A grey picture with a tall dark box (a person) and a wide one (a car).
        /// </summary>
        private string Picture(string name)
        {
            // The file goes in the per-test folder and is deleted with it in Dispose.
            string path = Path.Combine(dir, name);
            using (var bitmap = new Bitmap(640, 360))
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.FromArgb(200, 200, 200));
                // FillRectangle covers x to x+width-1. This box covers columns 100..159 and rows
                // 60..259, so its corners read (100,60) and (160,260) as bounds.
                g.FillRectangle(Brushes.DarkBlue, 100, 60, 60, 200);
                // The second box spans columns 350..549 and rows 200..279. The detector test
                // expects (549,279), the last filled pixel, as its end point.
                g.FillRectangle(Brushes.DarkRed, 350, 200, 200, 80);
                // The file is always saved as PNG, whatever extension the name has.
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        [Fact]
        public void StillPicture_ComesFromTheCamera_AndAWrongPasswordIsReportedAs500()
        {
            // The server takes the same user name and password that Camera(camera, ...) sends in
            // the accepted case.
            using (var camera = new CameraServer(CameraServer.FreePort(), "admin", "secret"))
            {
                camera.Start();
                var lib = new CommonLibInterface("127.0.0.1");

                var output = lib.GetStillPicture(Camera(camera, "secret"));

                Assert.Equal(HttpStatusCode.OK, output.ResStatusCode);
                // The result is a key list. "Image" carries the decoded Bitmap in OtherValue and
                // "Type" carries the content type in Value. Single throws on a missing or repeated
                // key, so this also checks that each key appears exactly once.
                var image = (Bitmap)output.InfoData.Single(x => x.Key == "Image").OtherValue;
                Assert.Equal(new Size(1920, 1080), image.Size);
                Assert.Equal("image/jpeg", output.InfoData.Single(x => x.Key == "Type").Value);
                // RequestLog records the request line, which shows the path and method the client
                // used.
                Assert.Contains("GET /cgi-bin/camera", camera.RequestLog);

                // The camera answers 401; the code maps every answer other than a refused
                // connection or a timeout to 500.
                var denied = lib.GetStillPicture(Camera(camera, "wrong"));

                // A failed fetch still returns an object. It sets both the status enum and the
                // ResCode string and leaves InfoData empty, so callers must check the status
                // before looking up "Image".
                Assert.Equal(HttpStatusCode.InternalServerError, denied.ResStatusCode);
                Assert.Equal("500", denied.ResCode);
                Assert.Empty(denied.InfoData);
            }
        }

        [Fact]
        public async Task LearningEngine_TrainsOnTheFramesThenDetectsWithTheModel()
        {
            // The model output folder is the "train" subfolder of the CSV folder. The images
            // folder is created empty.
            string images = Path.Combine(dir, "images");
            string csvs = Path.Combine(dir, "model1");
            string model = Path.Combine(csvs, "train");
            Directory.CreateDirectory(images);
            Directory.CreateDirectory(csvs);
            // Read as class, xmin, ymin, xmax, ymax, the two zero-padded lines match the person
            // and car boxes that Picture draws.
            File.WriteAllLines(Path.Combine(csvs, "id1.csv"), new[] { "1,0100,0060,0160,0260", "2,0350,0200,0550,0280" });
            string picture = Picture("check.png");

            // Training is set to last 300 ms, so the polling loop below ends after a few rounds.
            using (var engine = new LearningEngineServer { TrainDuration = TimeSpan.FromMilliseconds(300) })
            {
                engine.Start();
                var pipe = new NamedPipeClientStreamHelper(".", "ictoot1");

                // The engine is opened first, before the training request is sent.
                Assert.True((await pipe.UseOOTStart()).Result);
                var train = await pipe.StartLearnByOOT(new OotInputData
                {
                    Application = "ict",
                    Request = "train",
                    Train_image_path = images,
                    Train_csv_path = csvs,
                    Train_ids = new List<string> { "id1" },
                    Output_model_path = model
                });
                Assert.True(train.Result);
                // A one-element id list appears in the sent JSON as the plain string "id1", not as
                // an array.
                Assert.Contains("\"train_ids\": \"id1\"", engine.Pipe.Requests.Last());

                OotOutputData status = await pipe.GetLearnStatus();
                // The loop polls at most 50 times, 100 ms apart, which is about 5 s and far more
                // than the 300 ms of training. It stops early on "finished". If training never
                // finishes, the asserts below fail instead of the test hanging.
                for (int i = 0; i < 50 && status.Status != "finished"; i++)
                {
                    await Task.Delay(100);
                    status = await pipe.GetLearnStatus();
                }
                Assert.True(status.Result);
                // When training finishes, Description carries the progress value "100".
                Assert.Equal("100", status.Description);

                // Detection starts with the model path that training wrote. Stopping it later
                // passes null in place of a model.
                Assert.True((await pipe.DetectionStartOrStop(true, model)).Result);
                var detection = await pipe.GetDetectionData(picture);
                Assert.True(detection.Result);
                // A box of class N comes back as the NewLabelN the detection check reads.
                Assert.Equal(new[] { (int)GraphicsTypeT.NewLabel1, (int)GraphicsTypeT.NewLabel2 }, detection.Object.Select(x => x.Label).OrderBy(x => x));
                var person = detection.Object.Single(x => x.Label == (int)GraphicsTypeT.NewLabel1);
                // The person frame's minimum corner is the top-left of the dark blue box drawn at
                // (100,60).
                Assert.Equal(new[] { 100d, 60d }, new[] { person.Xmin, person.Ymin });
                Assert.True((await pipe.DetectionStartOrStop(false, null)).Result);
                Assert.Contains("terminate", engine.Pipe.Requests.Last());
            }
        }

        [Fact]
        public async Task Detector_ReportsPersonAndCarFrames()
        {
            string picture = Picture("cod.png");
            using (var detector = new DetectorServer())
            {
                detector.Start();
                var pipe = new NamedPipeClientStreamHelper(".", "activeguardcod1");

                var frames = await pipe.GetCodData(picture);

                // Two boxes are drawn, so exactly two frames are expected, one per box.
                Assert.Equal(2, frames.Count);
                var person = frames.Single(x => x.Label == ObjectLabelT.BODY);
                Assert.Equal(GraphicsTypeT.Body, person.GraphicsType);
                Assert.Equal(CategoryT.AI, person.Category);
                Assert.Equal("succeeded", person.Result);
                Assert.Equal(100, person.Score);
                // The start point is the box's top-left corner and the end point is its last
                // filled pixel. For the car that is (350+200-1, 200+80-1) = (549,279).
                Assert.Equal(new System.Windows.Point(100, 60), person.StartPoint);
                Assert.True(person.IsExists);
                var car = frames.Single(x => x.Label == ObjectLabelT.CAR);
                Assert.Equal(GraphicsTypeT.Car, car.GraphicsType);
                Assert.Equal(new System.Windows.Point(549, 279), car.EndPoint);
                // The detection check (002's ResetCodData) keeps the boxes under these labels.
                Assert.Contains(person.Label, new[] { ObjectLabelT.Pedestrians, ObjectLabelT.Riders, ObjectLabelT.People });
                // The car was picked by Label == CAR, so this passes only if CAR and Cars have the
                // same value.
                Assert.Equal(ObjectLabelT.Cars, car.Label);
            }
        }

        [Fact]
        public async Task Detector_ReplyLongerThanOneRead_GivesEveryFrame()
        {
            // 40 x 23 small squares: the reply runs far past the 30 KB of one read.
            string picture = Path.Combine(dir, "many.png");
            using (var bitmap = new Bitmap(640, 360))
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                // Columns x = 4, 20, ..., 628 give (628-4)/16+1 = 40. Rows y = 4, ..., 356 give
                // (356-4)/16+1 = 23. The 8-pixel squares sit 8 pixels apart, so each one is a
                // separate box.
                for (int x = 4; x < 640; x += 16)
                {
                    for (int y = 4; y < 360; y += 16)
                    {
                        g.FillRectangle(Brushes.Black, x, y, 8, 8);
                    }
                }
                bitmap.Save(picture, ImageFormat.Png);
            }
            using (var detector = new DetectorServer())
            {
                detector.Start();

                // The client has to keep reading until the whole reply has arrived, or frames
                // would be lost.
                var frames = await new NamedPipeClientStreamHelper(".", "activeguardcod1").GetCodData(picture);

                // 40 x 23 = 920 frames, one per square.
                Assert.Equal(40 * 23, frames.Count);
            }
        }
    }
}
