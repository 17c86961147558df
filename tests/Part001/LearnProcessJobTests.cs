/*
 * Runs the learning-data operations of CommonLibInterface against real files: importing a picture,
 * saving annotation frames, merging a package folder, exporting a zip, deleting images, resetting
 * model 1 and writing learn image ids. Each test writes files under the GlobalVariable paths,
 * calls the library, then checks the files, image map lines and parameter JSON it reads back
 * through the same interface. xUnit builds a new class instance for every test, so each test gets
 * its own LearnDataFolder and CommonLibInterface, and Dispose runs once per test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using GarsaVik.AiOnsiteCommonLib.Interface;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.ServiceImpl;
using Xunit;

namespace Tests.Part001
{
    /// <summary>
    /// The learning-data jobs of 001 through CommonLibInterface, the way the learning tool calls
    /// them, on a temp folder.
    /// </summary>
    public class LearnProcessJobTests : IDisposable
    {
        private readonly LearnDataFolder folder = new LearnDataFolder();
        private readonly CommonLibInterface lib = new CommonLibInterface();

        /// <summary>
        /// Because the class implements IDisposable, xUnit calls this after each test, so the
        /// folder is disposed once per test.
        /// </summary>
        public void Dispose()
        {
            folder.Dispose();
        }

        [Fact]
        public void ImportImageFiles_WritesOriginalResizedCopyMapLineAndEmptyCsv()
        {
            // A 1920 by 1080 picture divides by 3 into the 640 by 360 copy checked below, so the
            // resized size keeps the same ratio.
            string src = folder.NewPicture("photo.png", 1920, 1080);

            var result = lib.EditFilesToOnsiteImageListData(new List<OnsiteImageListControlData>
            {
                new OnsiteImageListControlData(false) { ImagePath = src }
            });

            // One input file gives exactly one entry, keyed by the new image id.
            var data = Assert.Single(result.Values);
            // The id is twelve F characters, an underscore and seventeen digits, and the next
            // assert checks that the dictionary key is that same id.
            Assert.Matches(new Regex(@"^FFFFFFFFFFFF_\d{17}$"), data.ImageId);
            Assert.Equal(data.ImageId, result.Keys.Single());
            // The original is stored as a PNG named after the id, while ImageFullPath points to
            // the resized JPEG with _640x360 in its name.
            Assert.Equal(Path.Combine(GlobalVariable.DataImagePath, data.ImageId + ".png"), data.ImagePath);
            Assert.True(LearnDataFolder.IsPng(data.ImagePath));
            Assert.Equal(Path.Combine(GlobalVariable.DataImagePath, data.ImageId + "_640x360.jpg"), data.ImageFullPath);
            Assert.Equal(new System.Drawing.Size(640, 360), LearnDataFolder.SizeOf(data.ImageFullPath));
            // The map line joins the id, -640x360 and the source file name with a colon and ends
            // in a newline; after one import it is the only line in the map.
            Assert.Equal(data.ImageId + "-640x360:photo.png\n", File.ReadAllText(GlobalVariable.ImageMapTextPath));
            // An empty CSV is created for the new image, so it exists with no annotation frames
            // yet.
            string csv = Path.Combine(GlobalVariable.DataModelPath, data.ImageId + ".csv");
            Assert.True(File.Exists(csv));
            Assert.Equal(0, new FileInfo(csv).Length);
        }

        [Fact]
        public void AnnotationFrames_AreSavedAndReadBack_AndAnEmptyListDeletesTheFile()
        {
            const string id = "FFFFFFFFFFFF_20240102030405006";
            // Each frame is one comma-separated string of five fields; the test only checks that
            // the strings come back unchanged and in order.
            var frames = new List<string> { "1,0012,0007,0300,0097", "2,0960,0540,1919,1079" };

            lib.SetAnnotationData(id, frames);
            var read = lib.GetAnnotationDataByModel(LearnModelT.LearnModel_1, new List<string> { id });
            Assert.Equal(frames, read[id]);

            // Saving an empty list deletes the CSV instead of writing an empty file, and reading
            // then returns no entry for the id.
            lib.SetAnnotationData(id, new List<string>());
            Assert.False(File.Exists(Path.Combine(GlobalVariable.DataModelPath, id + ".csv")));
            Assert.Empty(lib.GetAnnotationDataByModel(LearnModelT.LearnModel_1, new List<string> { id }));
        }

        [Fact]
        public void ImportPackage_MergesImagesModelsAndParameters_ThenDeletesTheFolder()
        {
            const string id = "FFFFFFFFFFFF_20240102030405006";
            // The local map already holds the old line, which the package map repeats, so the
            // merge must not add it a second time.
            File.WriteAllText(GlobalVariable.ImageMapTextPath, "FFFFFFFFFFFF_20230101000000000-640x360:old.png\n");
            // Local parameters are saved with Model1_Name set to LocalDetector so the test can
            // tell which side wins after the merge.
            lib.InitCgiParameterData();
            var local = lib.GetOnsiteCgiJsonData();
            local.Model1_Name = "LocalDetector";
            lib.SetOnsiteCgiJsonData(local);

            string pkg = Path.Combine(folder.Root, "pkg");
            var package = new PackageFolder(pkg);
            package.AddImage(id + ".png");
            package.AddImage(id + "_640x360.jpg");
            package.SetImageMap(id + "-640x360:photo.png", "FFFFFFFFFFFF_20230101000000000-640x360:old.png");
            package.AddModelFile(2, "image_list.csv", id + ",0\r\n");
            package.AddModelTrainFile(2, "model.bin", "weights");
            package.AddModelFile(1, "image_list.csv", id + ",0\r\n");
            // The package differs in Model1_Name, Websocket_port and Learn_Model; after the merge
            // the local name stays, the package port 9000 is taken, and Learn_Model reads "1", not
            // the package's "3".
            var cgi = new OnsiteCgiJsonData { Model1_Name = "PackageDetector", Websocket_port = "9000", Learn_Model = "3" };
            package.SetParameters(cgi);

            var result = lib.EditZipToOnsiteImageListData(pkg, false);

            // Every line of the package map is an entry; a line the local map has already is not
            // added twice.
            Assert.Equal(2, result.Count);
            var data = result[id];
            Assert.True(data.IsZipFile);
            // SrcFileName is the map line's file name without its extension: photo.png gives
            // photo.
            Assert.Equal("photo", data.SrcFileName);
            Assert.Equal(Path.Combine(GlobalVariable.DataImagePath, id + ".png"), data.ImagePath);
            Assert.True(File.Exists(data.ImagePath));
            Assert.True(File.Exists(data.ImageFullPath));
            // The merged map keeps the local line first and appends the package line once.
            Assert.Equal(new[] { "FFFFFFFFFFFF_20230101000000000-640x360:old.png", id + "-640x360:photo.png" },
                File.ReadAllLines(GlobalVariable.ImageMapTextPath));
            Assert.True(File.Exists(Path.Combine(GlobalVariable.DataModelPath, id + ".csv")));
            // Model 2's image list and train file land in the folders built by formatting
            // DataModelPathN and DataModelTrainPathN with 2.
            Assert.Equal(new[] { id + ",0" }, File.ReadAllLines(Path.Combine(string.Format(GlobalVariable.DataModelPathN, 2), "image_list.csv")));
            Assert.True(File.Exists(Path.Combine(string.Format(GlobalVariable.DataModelTrainPathN, 2), "model.bin")));
            // Model 1's list stays local by default.
            Assert.False(File.Exists(GlobalVariable.DataModelImageListCsvPath));
            var merged = lib.GetOnsiteCgiJsonData();
            Assert.Equal("LocalDetector", merged.Model1_Name);
            Assert.Equal("9000", merged.Websocket_port);
            Assert.Equal("1", merged.Learn_Model);
            // The package folder is removed after the import.
            Assert.False(Directory.Exists(pkg));
        }

        [Fact]
        public void ExportPackage_ZipsTheDataWithoutModel1ListAndTrain_AndKeepsTheSource()
        {
            const string id = "FFFFFFFFFFFF_20240102030405006";
            // Plain text contents are enough here because the export only needs the files to
            // exist.
            File.WriteAllText(Path.Combine(GlobalVariable.DataImagePath, id + ".png"), "png");
            File.WriteAllText(GlobalVariable.ImageMapTextPath, id + "-640x360:photo.png\n");
            File.WriteAllText(Path.Combine(GlobalVariable.DataModelPath, id + ".csv"), "1,0001,0002,0003,0004");
            File.WriteAllText(GlobalVariable.DataModelImageListCsvPath, id + ",0");
            File.WriteAllText(Path.Combine(GlobalVariable.DataModelTrainPath, "model.bin"), "weights");
            lib.InitCgiParameterData();
            string zipFolder = Path.Combine(folder.Root, "export");
            Directory.CreateDirectory(zipFolder);

            Assert.True(lib.CreateFilesToZip(folder.Output, zipFolder));

            string zip = Assert.Single(Directory.GetFiles(zipFolder));
            // The zip name is eight digits, an underscore, six digits and .zip.
            Assert.Matches(new Regex(@"^\d{8}_\d{6}\.zip$"), Path.GetFileName(zip));
            List<string> entries;
            using (var archive = ZipFile.OpenRead(zip))
            {
                // Entry names are turned to forward slashes so the checks below hold whichever
                // separator the archive stored.
                entries = archive.Entries.Select(x => x.FullName.Replace('\\', '/')).ToList();
            }
            Assert.Contains("data/images/" + id + ".png", entries);
            Assert.Contains("data/images/ImageMap.txt", entries);
            Assert.Contains("data/model1/" + id + ".csv", entries);
            Assert.Contains("CGI_Parameter/AiOnsiteParameter.json", entries);
            // Model 1's image list and train folder are left out of the zip, while the asserts
            // after show both stay on disk.
            Assert.DoesNotContain("data/model1/image_list.csv", entries);
            Assert.DoesNotContain(entries, x => x.StartsWith("data/model1/train/"));
            Assert.True(File.Exists(GlobalVariable.DataModelImageListCsvPath));
            Assert.True(File.Exists(Path.Combine(GlobalVariable.DataModelTrainPath, "model.bin")));
            // No _backup folder is left beside the data when the source is kept.
            Assert.False(Directory.Exists(Path.Combine(folder.Root, "_backup")));
        }

        [Fact]
        public void ExportPackage_WithDeleteSource_ZipsThenRemovesTheSourceAndTheBackup()
        {
            File.WriteAllText(GlobalVariable.ImageMapTextPath, "FFFFFFFFFFFF_20240102030405006-640x360:photo.png\n");
            lib.InitCgiParameterData();
            string zipFolder = Path.Combine(folder.Root, "export");
            Directory.CreateDirectory(zipFolder);

            // With the third argument true, the source folder is gone after zipping and no _backup
            // folder remains.
            Assert.True(lib.CreateFilesToZip(folder.Output, zipFolder, true));

            Assert.Single(Directory.GetFiles(zipFolder));
            Assert.False(Directory.Exists(folder.Output));
            Assert.False(Directory.Exists(Path.Combine(folder.Root, "_backup")));
        }

        [Fact]
        public void ImageMap_WrittenWithAppend_KeepsTheLinesAlreadyThere()
        {
            // WriteImageMap is called on LearnProcessImpl directly, not through the interface.
            var learn = new LearnProcessImpl();

            Assert.True(learn.WriteImageMap(new List<string> { "idA-640x360:a.png" }));
            // The first call writes the file; the second, with true, adds its line after the first
            // instead of replacing the file.
            Assert.True(learn.WriteImageMap(new List<string> { "idB-640x360:b.png" }, true));

            Assert.Equal(new[] { "idA-640x360:a.png", "idB-640x360:b.png" }, File.ReadAllLines(GlobalVariable.ImageMapTextPath));
        }

        [Fact]
        public void DeleteImages_RemovesTheirFilesMapLinesAndCsv()
        {
            const string gone = "FFFFFFFFFFFF_20240102030405006";
            // The two ids differ only in their last digit, so removing one must leave the other's
            // files, map line and CSV in place.
            const string kept = "FFFFFFFFFFFF_20240102030405007";
            foreach (string name in new[] { gone + ".png", gone + "_640x360.jpg", kept + ".png" })
            {
                File.WriteAllText(Path.Combine(GlobalVariable.DataImagePath, name), "x");
            }
            File.WriteAllText(GlobalVariable.ImageMapTextPath, gone + "-640x360:a.png\n" + kept + "-640x360:b.png\n");
            File.WriteAllText(Path.Combine(GlobalVariable.DataModelPath, gone + ".csv"), "1,0001,0002,0003,0004");
            File.WriteAllText(Path.Combine(GlobalVariable.DataModelPath, kept + ".csv"), "");

            Assert.True(lib.DeleteImageProcess(new List<string> { gone }));

            // Both the original and the resized copy of the deleted image are gone; the list is
            // sorted ordinally so the order is fixed.
            Assert.Equal(new[] { kept + ".png", "ImageMap.txt" },
                Directory.GetFiles(GlobalVariable.DataImagePath).Select(Path.GetFileName).OrderBy(x => x, StringComparer.Ordinal));
            Assert.Equal(new[] { kept + "-640x360:b.png" }, File.ReadAllLines(GlobalVariable.ImageMapTextPath));
            // The kept image's CSV stays even though it is empty.
            Assert.Equal(new[] { kept + ".csv" }, Directory.GetFiles(GlobalVariable.DataModelPath).Select(Path.GetFileName));

            // Deleting the last image deletes the map too.
            lib.DeleteImageProcess(new List<string> { kept });
            Assert.False(File.Exists(GlobalVariable.ImageMapTextPath));
        }

        [Fact]
        public void ResetLearnData_ClearsModel1AndPutsLabelParametersBackToDefaults()
        {
            lib.InitCgiParameterData();
            var defaults = lib.GetOnsiteCgiJsonData();
            Assert.Equal("1", defaults.Learn_Model);
            Assert.Equal("Detector1", defaults.Model1_Name);
            Assert.Equal("Label1", defaults.Model1_label1_name);
            Assert.Equal("TRUE", defaults.Model1_label1_augmentation);
            // The label name and stat are changed and saved so the reset has something to put
            // back.
            defaults.Model1_label1_name = "Helmet";
            defaults.Model1_label1_stat = "TRUE";
            lib.SetOnsiteCgiJsonData(defaults);
            File.WriteAllText(Path.Combine(GlobalVariable.DataModelPath, "FFFFFFFFFFFF_20240102030405006.csv"), "1,0001,0002,0003,0004");
            File.WriteAllText(Path.Combine(GlobalVariable.DataModelTrainPath, "model.bin"), "weights");

            var reset = lib.InitLearnData(defaults);

            // Reset empties the model 1 folder and its train folder and returns Label1 and FALSE
            // for the changed label fields.
            Assert.Empty(Directory.GetFiles(GlobalVariable.DataModelPath));
            Assert.Empty(Directory.GetFiles(GlobalVariable.DataModelTrainPath));
            Assert.Equal("Label1", reset.Model1_label1_name);
            Assert.Equal("FALSE", reset.Model1_label1_stat);
        }

        [Fact]
        public void ResetLearnData_WithoutATrainFolder_ResetsTheLabelsAndKeepsTheOtherSettings()
        {
            lib.InitCgiParameterData();
            var saved = lib.GetOnsiteCgiJsonData();
            saved.Model1_Name = "Helmets";
            saved.Model1_label1_stat = "TRUE";
            saved.Model1_label1_augmentation = "FALSE";
            lib.SetOnsiteCgiJsonData(saved);
            // The train folder is deleted first, so the reset has to work when it is absent.
            Directory.Delete(GlobalVariable.DataModelTrainPath);

            var reset = lib.InitLearnData(saved);

            // Label fields go back to FALSE, while Model1_Name and Websocket_port keep their
            // values through the reset.
            Assert.Equal("FALSE", reset.Model1_label1_stat);
            Assert.Equal("FALSE", reset.Model1_label1_augmentation);
            Assert.Equal("Helmets", reset.Model1_Name);
            Assert.Equal("8098", reset.Websocket_port);
        }

        [Fact]
        public void LearnImageIds_AreReadFromTheImageListAndWrittenAsBase64()
        {
            // The blank middle line is skipped and only the part before the comma is kept, so
            // "idA,1" gives idA.
            File.WriteAllLines(GlobalVariable.DataModelImageListCsvPath, new[] { "idA,1", "", "idB,0" });

            Assert.Equal(new[] { "idA", "idB" }, lib.GetLearnImageIds());
            Assert.True(lib.CreateLearnImageId());

            string otd = Path.Combine(GlobalVariable.DataPath, "LearnData.otd");
            // CreateLearnImageId writes each id as one Base64 line in LearnData.otd under
            // DataPath; the test decodes each line with UTF-8 to compare.
            Assert.Equal(new[] { "idA", "idB" },
                File.ReadAllLines(otd).Select(x => Encoding.UTF8.GetString(Convert.FromBase64String(x))));
            // DeleteLearnImageId removes that file.
            Assert.True(lib.DeleteLearnImageId());
            Assert.False(File.Exists(otd));
        }
    }
}
