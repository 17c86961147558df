/*
 * Each test builds a fresh temporary work tree and points GlobalVariable's paths at it. It starts
 * a LearningEngineServer on a named pipe and drives an AiOnsiteLearningWindowModel connected to
 * that pipe. NewModel writes the annotation CSV for the single image id before it creates the
 * model, so each test chooses the annotation text the learning run gets. The tests cover a
 * finished training, a stop during training and a refused train request. Dispose undoes the
 * constructor's steps in reverse order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using GarsaVik.AiOnsiteCommonLib.Utils;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineTools.ViewModel;
using PipeStandIn;
using Xunit;

namespace Tests.Part002
{
    /// <summary>
    /// The learning job of the learning window (AiOnsiteLearningWindowModel) against the stand-in
    /// learning engine on its pipe.
    /// </summary>
    public class LearningWindowModelTests : IDisposable
    {
        private const string PipeName = "ictoot1_p002";
        private const string ImageId = "FFFFFFFFFFFF_20240101000000000";
        /// <summary>
        /// The Guid keeps every test instance in its own directory, so runs never share or delete
        /// each other's files.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "p002_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// 300 ms keeps the successful run short; the stop test raises this to 10 s so the stop
        /// lands while training is still running.
        /// </summary>
        private readonly LearningEngineServer _engine = new LearningEngineServer(PipeName) { TrainDuration = TimeSpan.FromMilliseconds(300) };

        public LearningWindowModelTests()
        {
            string data = Path.Combine(_root, "data");
            GlobalVariable.WorkPath = _root;
            GlobalVariable.DataPath = data;
            GlobalVariable.DataImagePath = Path.Combine(data, "images");
            GlobalVariable.DataModelPath = Path.Combine(data, "model1");
            GlobalVariable.DataModelTrainPath = Path.Combine(data, "model1", "train");
            // CreateDirectory also creates the missing parents, so data and model1 exist too,
            // which NewModel needs for its CSV.
            Directory.CreateDirectory(GlobalVariable.DataImagePath);
            Directory.CreateDirectory(GlobalVariable.DataModelTrainPath);
            _engine.Start();
            // As the tool's main window does when it loads (no oot.exe under WorkPath: the
            // stand-in above is the engine).
            LibraryUtils.StartOrStopOOT(true);
        }

        public void Dispose()
        {
            LibraryUtils.StartOrStopOOT(false);
            _engine.Dispose();
            // Recursive, because a run leaves model.csv and LearnData.otd inside the tree.
            Directory.Delete(_root, true);
        }

        private AiOnsiteLearningWindowModel NewModel(string annotation)
        {
            File.WriteAllText(Path.Combine(GlobalVariable.DataModelPath, ImageId + ".csv"), annotation);
            return new AiOnsiteLearningWindowModel
            {
                OotPipe = new NamedPipeClientStreamHelper(".", PipeName),
                StatusInterval = 50,
                LearnImageIds = new List<string> { ImageId }
            };
        }

        [Fact]
        public async Task Learning_runs_until_the_engine_has_written_the_model()
        {
            AiOnsiteLearningWindowModel model = NewModel("1,0010,0010,0110,0210\r\n");

            Assert.True(await model.StartLearn());

            Assert.Equal(100, model.ProgressValue);
            Assert.True(File.Exists(Path.Combine(GlobalVariable.DataModelTrainPath, "model.csv")));
            Assert.True(File.Exists(Path.Combine(GlobalVariable.DataPath, "LearnData.otd")));
            Assert.False(model.IsLearning);
        }

        [Fact]
        public async Task Stop_ends_a_running_learning_without_a_model()
        {
            _engine.TrainDuration = TimeSpan.FromSeconds(10);
            AiOnsiteLearningWindowModel model = NewModel("2,0010,0010,0110,0210\r\n");

            Task<bool> learning = model.StartLearn();
            // Waits up to 5 s for learning to begin, so StopLearn acts on a running job rather
            // than racing the start.
            SpinWait.SpinUntil(() => model.IsLearning, 5000);
            await model.StopLearn();

            Assert.False(await learning);
            Assert.Equal("stopped", _engine.Status);
            Assert.False(File.Exists(Path.Combine(GlobalVariable.DataModelTrainPath, "model.csv")));
        }

        [Fact]
        public async Task A_refused_train_request_ends_with_the_engine_description()
        {
            // An empty annotation file makes StartLearn return false with the engine's description
            // below.
            AiOnsiteLearningWindowModel model = NewModel(string.Empty);

            Assert.False(await model.StartLearn());

            // A refused request leaves IsFinished false.
            Assert.False(model.IsFinished);
            Assert.Equal("No Annotation Data", model.ErrorDescription);
        }
    }
}
