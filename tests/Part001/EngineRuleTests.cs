/*
 * Covers error paths of the camera and learning-engine calls, and LibraryUtils.UpdateCodData,
 * which reshapes detector person frames in place. The class has no shared state. Each test creates
 * its own temp folder or file and removes it in a finally block. The engine test sends requests in
 * a fixed order: a refused start, a start, a refused second start, a stop, and a detection start
 * with a missing model.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using CameraStandIn;
using GarsaVik.AiOnsiteCommonLib.Data;
using GarsaVik.AiOnsiteCommonLib.Enum;
using GarsaVik.AiOnsiteCommonLib.Interface;
using GarsaVik.AiOnsiteCommonLib.Utils;
using GarsaVik.AiOnsiteOfflineCommonLib.Data;
using PipeStandIn;
using Xunit;

namespace Tests.Part001
{
    /// <summary>
    /// Error paths of the camera and engine jobs, and the rule that turns detector person frames
    /// into whole-person frames.
    /// </summary>
    public class EngineRuleTests
    {
        [Fact]
        public void StillPicture_FromACameraThatIsNotThere_IsReportedAs404()
        {
            var lib = new CommonLibInterface("127.0.0.1");

            // FreePort gives a port with nothing listening, so the connection is refused. No user
            // name or password is set.
            var output = lib.GetStillPicture(new HttpInputData { IpAddress = "127.0.0.1", Port = CameraServer.FreePort().ToString(), Timeout = 3000 });

            Assert.Equal(HttpStatusCode.NotFound, output.ResStatusCode);
            // A refused connection is reported as 404, both in the status enum and in the ResCode
            // string.
            Assert.Equal("404", output.ResCode);
        }

        [Fact]
        public async Task LearningEngine_RefusesTrainingWithoutIds_WhileLearning_AndWithoutAModel()
        {
            string dir = Path.Combine(Path.GetTempPath(), "p001r_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // One CSV holds a single box for id1, enough for training to be accepted.
            File.WriteAllText(Path.Combine(dir, "id1.csv"), "1,0010,0010,0050,0090");
            try
            {
                // Training runs for 5 s, so it is still going when the second start request
                // arrives.
                using (var engine = new LearningEngineServer { TrainDuration = TimeSpan.FromSeconds(5) })
                {
                    engine.Start();
                    var pipe = new NamedPipeClientStreamHelper(".", "ictoot1");
                    // Train_ids is left unset on purpose for the first attempt.
                    var input = new OotInputData { Application = "ict", Request = "train", Train_image_path = dir, Train_csv_path = dir, Output_model_path = Path.Combine(dir, "train") };

                    // No id list: refused here, nothing is sent.
                    Assert.False((await pipe.StartLearnByOOT(input)).Result);
                    Assert.Empty(engine.Pipe.Requests);

                    input.Train_ids = new List<string> { "id1" };
                    Assert.True((await pipe.StartLearnByOOT(input)).Result);
                    // Sending the same input again while training runs is refused, with
                    // Description "Learning".
                    var again = await pipe.StartLearnByOOT(input);
                    Assert.False(again.Result);
                    Assert.Equal("Learning", again.Description);

                    Assert.True((await pipe.StopLearnByOOT()).Result);
                    // The path "none" was never created, so starting detection fails with "Model
                    // Not Found".
                    var noModel = await pipe.DetectionStartOrStop(true, Path.Combine(dir, "none"));
                    Assert.False(noModel.Result);
                    Assert.Equal("Model Not Found", noModel.Description);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void CodFrames_UpperBodyIsStretchedToAWholePerson_AndAWeakBodyIsReplacedByItsUpperBody()
        {
            // A blank 640x360 picture is used only for its size. Its height 360 makes 359 the last
            // row that stretched boxes are clamped to.
            string picture = Path.Combine(Path.GetTempPath(), "p001c_" + Guid.NewGuid().ToString("N") + ".png");
            using (var bitmap = new Bitmap(640, 360))
            {
                bitmap.Save(picture);
            }
            try
            {
                var frames = new List<RectangleInfoData>
                {
                    // Upper body 40 high at y 100: 3 x 40 below its top gives 220.
                    new RectangleInfoData { Label = ObjectLabelT.UPSHOT, Xmin = 10, Ymin = 100, Xmax = 50, Ymax = 140 },
                    // Near the bottom the stretch stops at the last row (359).
                    new RectangleInfoData { Label = ObjectLabelT.UPSHOT, Xmin = 10, Ymin = 300, Xmax = 50, Ymax = 340 },
                    // Body score 30 is under the threshold 50 and its upper body scores 80.
                    new RectangleInfoData { Label = ObjectLabelT.BODY, Score = 30, Upshot_Score = 80, Xmin = 0, Ymin = 0, Xmax = 5, Ymax = 5,
                        Upshot_Xmin = 200, Upshot_Ymin = 50, Upshot_Xmax = 240, Upshot_Ymax = 80 },
                    // A strong body keeps its own box.
                    new RectangleInfoData { Label = ObjectLabelT.BODY, Score = 90, Upshot_Score = 95, Xmin = 300, Ymin = 20, Xmax = 340, Ymax = 200 },
                };

                // 50 is the body score threshold. The list is rewritten in place through ref, so
                // the asserts read the same list objects.
                LibraryUtils.UpdateCodData(picture, 50, ref frames);

                Assert.Equal(new[] { 10d, 100d, 50d, 220d }, Box(frames[0]));
                // 300 + 3 x 40 = 420 would pass row 359, so Ymax is clamped to 359.
                Assert.Equal(new[] { 10d, 300d, 50d, 359d }, Box(frames[1]));
                // The weak body takes its upper-body box (200,50)-(240,80). That box is 30 high
                // and is then stretched like an upper body: 50 + 3 x 30 = 140.
                Assert.Equal(new[] { 200d, 50d, 240d, 140d }, Box(frames[2]));
                // The replaced frame shows the upper-body score 80, not the body's 30.
                Assert.Equal(80, frames[2].ShowScore);
                Assert.Equal(new[] { 300d, 20d, 340d, 200d }, Box(frames[3]));
                // EndPoint follows Xmax and Ymax for a frame that keeps its box.
                Assert.Equal(new System.Windows.Point(340, 200), frames[3].EndPoint);
            }
            finally
            {
                File.Delete(picture);
            }
        }

        /// <summary>
        /// Packs a frame's bounds as xmin, ymin, xmax, ymax for one-line array comparisons.
        /// </summary>
        private static double[] Box(RectangleInfoData frame)
        {
            return new[] { frame.Xmin, frame.Ymin, frame.Xmax, frame.Ymax };
        }
    }
}
