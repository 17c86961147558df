/*
 * Tests the learning-data rules through CommonLibInterface: the size and encoding of imported
 * images, which import entries are dropped, and what a reset by model deletes. xUnit creates a new
 * instance for each test, so every test gets a fresh LearnDataFolder. Field initializers run in
 * order, so the GlobalVariable paths are set before the library object is built. Each test writes
 * inputs directly into the folder, calls one library method, then checks the result together with
 * the files left on disk.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using GarsaVik.AiOnsiteCommonLib.Interface;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using Xunit;

namespace Tests.Part001
{
    /// <summary>
    /// The rules the learning-data jobs rest on: size and encoding of imported images, what an
    /// import skips, and what a reset by model keeps.
    /// </summary>
    public class LearnDataRuleTests : IDisposable
    {
        private readonly LearnDataFolder folder = new LearnDataFolder();
        /// <summary>
        /// Declared after folder, so it is constructed after the temp paths are set.
        /// </summary>
        private readonly CommonLibInterface lib = new CommonLibInterface();

        public void Dispose()
        {
            folder.Dispose();
        }

        /// <summary>
        /// The copy scales the long side to 640: 1920x1080 scales by 1/3 to 640x360, 1080x1920 to
        /// 360x640, and 800x600 by 0.8 to 640x480. Both JPEG sources keep their extension, but only
        /// "tall.jpg" stays JPEG. "upper.JPG" is stored as PNG under its upper-case name.
        /// </summary>
        [Theory]
        [InlineData("wide.png", 1920, 1080, 640, 360, true)]
        [InlineData("tall.jpg", 1080, 1920, 360, 640, false)]
        [InlineData("upper.JPG", 800, 600, 640, 480, true)]
        public void ImportedImage_KeepsItsRatioAtLongSide640_AndOnlyDotJpgStaysJpeg(string name, int width, int height, int copyWidth, int copyHeight, bool storedAsPng)
        {
            // The encoding follows the name, so both .jpg and .JPG sources are real JPEG data.
            string src = folder.NewPicture(name, width, height, name.EndsWith(".png") ? ImageFormat.Png : ImageFormat.Jpeg);

            var data = lib.EditFilesToOnsiteImageListData(new List<OnsiteImageListControlData> { new OnsiteImageListControlData(false) { ImagePath = src } }).Values.Single();

            // The stored original keeps the source extension and full size. Only the scaled copy
            // is named _WxH.jpg.
            Assert.EndsWith(Path.GetExtension(name), data.ImagePath);
            Assert.Equal(storedAsPng, LearnDataFolder.IsPng(data.ImagePath));
            Assert.Equal(new System.Drawing.Size(width, height), LearnDataFolder.SizeOf(data.ImagePath));
            Assert.EndsWith("_" + copyWidth + "x" + copyHeight + ".jpg", data.ImageFullPath);
            Assert.Equal(new System.Drawing.Size(copyWidth, copyHeight), LearnDataFolder.SizeOf(data.ImageFullPath));
        }

        [Fact]
        public void ImportImageFiles_DropsAMissingFileAndImportsTheRest()
        {
            string src = folder.NewPicture("ok.png", 640, 360);

            // The missing file comes first, to show it does not stop the entries after it.
            var result = lib.EditFilesToOnsiteImageListData(new List<OnsiteImageListControlData>
            {
                new OnsiteImageListControlData(false) { ImagePath = Path.Combine(folder.Root, "missing.png") },
                new OnsiteImageListControlData(false) { ImagePath = src }
            });

            Assert.Equal("ok.png", Assert.Single(result.Values).SrcFileName);
            // ImageMap.txt gets one line, for the imported file only.
            Assert.Single(File.ReadAllLines(GlobalVariable.ImageMapTextPath));
        }

        [Fact]
        public void ImportPackage_WithoutImagesOrMap_GivesNothing_AndAMapLineThatIsNotAPlainNameIsSkipped()
        {
            // No data\images folder: nothing happens, the folder stays.
            string noImages = Path.Combine(folder.Root, "noImages");
            // The constructor creates only the package root, with no data\images inside.
            new PackageFolder(noImages);
            Assert.Empty(lib.EditZipToOnsiteImageListData(noImages, false));
            Assert.True(Directory.Exists(noImages));

            // Images but no ImageMap.txt: the package is unusable and its folder is deleted.
            string noMap = Path.Combine(folder.Root, "noMap");
            new PackageFolder(noMap).AddImage("a.png");
            Assert.Empty(lib.EditZipToOnsiteImageListData(noMap, false));
            Assert.False(Directory.Exists(noMap));

            // A line naming a file outside the image folder is skipped; the others are read.
            string mixed = Path.Combine(folder.Root, "mixed");
            var package = new PackageFolder(mixed);
            package.AddImage("FFFFFFFFFFFF_20240102030405006.png");
            package.SetImageMap("../../evil-640x360:x.png", "FFFFFFFFFFFF_20240102030405006-640x360:ok.png");
            // The image folder has only one file, and only the map line for it gives a key.
            var result = lib.EditZipToOnsiteImageListData(mixed, false);
            Assert.Equal(new[] { "FFFFFFFFFFFF_20240102030405006" }, result.Keys);
        }

        [Fact]
        public void ResetByModel_DeletesImagesThatModels2And3DoNotList()
        {
            const string listed = "FFFFFFFFFFFF_20240102030405006";
            const string unlisted = "FFFFFFFFFFFF_20240102030405007";
            // Each key has a full-size .png and a _640x360.jpg copy, matching what an import
            // leaves.
            foreach (string name in new[] { listed + ".png", listed + "_640x360.jpg", unlisted + ".png", unlisted + "_640x360.jpg" })
            {
                File.WriteAllText(Path.Combine(GlobalVariable.DataImagePath, name), "x");
            }
            File.WriteAllText(GlobalVariable.ImageMapTextPath, listed + "-640x360:a.png\n" + unlisted + "-640x360:b.png\n");
            string model2 = string.Format(GlobalVariable.DataModelPathN, 2);
            Directory.CreateDirectory(model2);
            // Model 2 lists only the first key. Model 3 has no folder, so it lists nothing.
            File.WriteAllLines(Path.Combine(model2, "image_list.csv"), new[] { listed + ",1" });
            // Model 1's own list names both keys, but that does not protect the second one, so
            // model 1's list has no say in what is kept.
            File.WriteAllText(GlobalVariable.DataModelImageListCsvPath, listed + ",1\n" + unlisted + ",1");

            var deleted = lib.InitLearnDataByModel();

            // Deleted names come back without extensions: one per file of the unlisted key.
            Assert.Equal(new[] { unlisted, unlisted + "_640x360" }, deleted.OrderBy(x => x, StringComparer.Ordinal));
            Assert.Equal(new[] { listed + ".png", listed + "_640x360.jpg", "ImageMap.txt" },
                Directory.GetFiles(GlobalVariable.DataImagePath).Select(Path.GetFileName).OrderBy(x => x, StringComparer.Ordinal));
            // The map is rewritten without the deleted key's line.
            Assert.Equal(new[] { listed + "-640x360:a.png" }, File.ReadAllLines(GlobalVariable.ImageMapTextPath));
            // Model 1's files, image_list.csv included, are removed. Its train subfolder is not a
            // file, so GetFiles does not count it.
            Assert.Empty(Directory.GetFiles(GlobalVariable.DataModelPath));
        }
    }
}
