using System;
using System.Drawing;
using System.IO;
using System.Linq;
using CameraStandIn;
using GarsaVik.AiOnsiteCommonLib.Data;
using GarsaVik.AiOnsiteCommonLib.Interface;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;
using Tests.Part001;
using Xunit;

namespace Tests.Part002
{
    /// <summary>
    /// The detection-object settings and the camera image collection. Their window models
    /// (AiOnsiteFrameSettingWindowModel, AiOnsiteImageCollectionWindowModel) hold WPF-typed fields
    /// and do not load under Mono, so these follow the calls they make into 001.
    /// </summary>
    public class FrameSettingAndCollectionTests : IDisposable
    {
        private readonly LearnDataFolder folder = new LearnDataFolder();

        public void Dispose()
        {
            folder.Dispose();
        }

        [Fact]
        public void Detection_object_settings_are_saved_under_CgiPath_and_read_back_as_the_window_shows_them()
        {
            var lib = new CommonLibInterface();
            // The parameter data is initialised before it is read and edited.
            lib.InitCgiParameterData();
            OnsiteCgiJsonData data = lib.GetOnsiteCgiJsonData();
            // Label 2 as EditModel1Label2 writes it: name, target 3, function 1 (false positive).
            data.Model1_label2_addtarget_switch = false.ToDetFigStrValue();
            // ToDetFigStrValue turns true into the string "TRUE", as the JSON check below shows.
            data.Model1_label2_falsepositive_switch = true.ToDetFigStrValue();
            data.Model1_label2_lostreport_switch = false.ToDetFigStrValue();
            data.Model1_label2_name = "Helmet";
            // The target is stored as the string "3", not as a number.
            data.Model1_label2_target = 3.ToString();
            data.Model1_label2_stat = true.ToDetFigStrValue();

            // Saving writes AiOnsiteParameter.json under GlobalVariable.CgiPath.
            lib.SetOnsiteCgiJsonData(data);

            string json = File.ReadAllText(Path.Combine(GlobalVariable.CgiPath, "AiOnsiteParameter.json"));
            // JSON keys are written in lower case with no space after the colon, so these
            // substring checks depend on that exact form.
            Assert.Contains("\"model1_label2_name\":\"Helmet\"", json);
            Assert.Contains("\"model1_label2_falsepositive_switch\":\"TRUE\"", json);
            // Read again as CreateObjectSet does; a label whose stat is not true shows as deleted.
            OnsiteCgiJsonData read = new CommonLibInterface().GetOnsiteCgiJsonData();
            Assert.Equal("Helmet", read.Model1_label2_name);
            Assert.Equal("3", read.Model1_label2_target);
            Assert.True(read.Model1_label2_stat.ToBool());
            // Label 1's stat was never set to true, so it reads false and shows as deleted.
            Assert.False(read.Model1_label1_stat.ToBool());
        }

        [Fact]
        public void A_collected_camera_picture_is_saved_as_the_named_jpg_in_the_collection_folder()
        {
            // The collection folder does not exist yet. The saved file showing up below means
            // SaveImage created it.
            string saveFolder = Path.Combine(folder.Root, "OnsiteLearning");
            using (var camera = new CameraServer(CameraServer.FreePort(), "admin", "secret"))
            {
                camera.Start();
                HttpOutputData output = new CommonLibInterface("127.0.0.1").GetStillPicture(new HttpInputData
                {
                    IpAddress = "127.0.0.1",
                    Port = camera.Port.ToString(),
                    UserName = "admin",
                    Password = "secret",
                    Timeout = 3000
                });
                // SaveImageProcess passes the file path <folder>\yyyyMMdd_HHmmss.jpg.
                string file = Path.Combine(saveFolder, "20240102_030405.jpg");
                using (var image = (Bitmap)output.InfoData.Single(x => x.Key == "Image").OtherValue)
                {
                    // SaveImage returns the path it wrote to, which here is exactly the path
                    // passed in.
                    Assert.Equal(file, CommonUtils.SaveImage(file, image));
                }

                // GetImageCount counts the .jpg and .png files directly in the folder.
                Assert.Equal(new[] { file }, Directory.GetFiles(saveFolder, "*.*", SearchOption.AllDirectories));
                // The saved picture keeps the camera's full 1920x1080 size, with no scaling.
                Assert.Equal(new Size(1920, 1080), LearnDataFolder.SizeOf(file));
            }
        }

        [Fact]
        public void Given_a_folder_SaveImage_names_the_file_by_the_time()
        {
            string saveFolder = Path.Combine(folder.Root, "still");

            // Only a folder is passed, so the file name is generated. The pattern checks for eight
            // digits, an underscore, six digits and .jpg.
            new CommonLibInterface().SaveImageToFile(new Bitmap(64, 36), saveFolder);

            Assert.Matches(@"^\d{8}_\d{6}\.jpg$", Path.GetFileName(Assert.Single(Directory.GetFiles(saveFolder))));
        }
    }
}
