/*
 * Builds a temporary learning-data tree and points the static GlobalVariable paths at it, so
 * library calls read and write inside it. The paths are process-wide, so the last instance
 * constructed decides where every later library call goes. Only the images, model1\train and
 * CGI_Parameter folders are created; ImageMap.txt and image_list.csv are left for the code under
 * test to write. Helpers write source pictures outside the tree and read back an image's size or
 * its PNG signature. Dispose deletes the whole root and ignores IOException.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;

namespace Tests.Part001
{
    /// <summary>
    /// A fresh learning-data folder in the temp folder, set in GlobalVariable the way the learning
    /// tool lays it out (Output\data\images, Output\data\model1..3 with train, Output\CGI_Parameter).
    /// </summary>
    internal sealed class LearnDataFolder : IDisposable
    {
        /// <summary>
        /// Root is the unique temp folder. Output is the subfolder that the global paths point
        /// into.
        /// </summary>
        public string Root { get; }
        public string Output { get; }

        public LearnDataFolder()
        {
            Root = Path.Combine(Path.GetTempPath(), "p001_" + Guid.NewGuid().ToString("N"));
            Output = Path.Combine(Root, "AIOnSiteLearningOffline");
            string data = Path.Combine(Output, "data");
            // These assignments must run before any library call that reads GlobalVariable.
            GlobalVariable.OutputPath = Output;
            GlobalVariable.DataPath = data;
            GlobalVariable.DataImagePath = Path.Combine(data, "images");
            GlobalVariable.ImageMapTextPath = Path.Combine(data, "images", "ImageMap.txt");
            // The {0} placeholder is filled with a model number by string.Format, as the next two
            // lines do for model 1 and tests do for model 2.
            GlobalVariable.DataModelPathN = Path.Combine(data, "model{0}");
            GlobalVariable.DataModelTrainPathN = Path.Combine(data, "model{0}", "train");
            GlobalVariable.DataModelPath = string.Format(GlobalVariable.DataModelPathN, 1);
            GlobalVariable.DataModelTrainPath = string.Format(GlobalVariable.DataModelTrainPathN, 1);
            GlobalVariable.DataModelImageListCsvPath = Path.Combine(GlobalVariable.DataModelPath, "image_list.csv");
            GlobalVariable.CgiPath = Path.Combine(Output, "CGI_Parameter");
            Directory.CreateDirectory(GlobalVariable.DataImagePath);
            // Creating train also creates data and model1 above it.
            Directory.CreateDirectory(GlobalVariable.DataModelTrainPath);
            Directory.CreateDirectory(GlobalVariable.CgiPath);
        }

        /// <summary>
        /// Writes a picture of the given size and returns its path.
        /// </summary>
        public string NewPicture(string name, int width, int height, ImageFormat format = null)
        {
            // Source pictures go in Root\src, outside Output, so an import has to copy them into
            // the data folder.
            string dir = Path.Combine(Root, "src");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            using (var bitmap = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.SteelBlue);
                }
                // The encoding comes only from the format argument, with PNG as the default. The
                // name's extension does not affect it.
                bitmap.Save(path, format ?? ImageFormat.Png);
            }
            return path;
        }

        public static Size SizeOf(string path)
        {
            // Image.FromFile keeps the file open until the image is disposed. The using block
            // releases it so later deletes and reads work.
            using (var image = Image.FromFile(path))
            {
                return image.Size;
            }
        }

        /// <summary>
        /// True when the file starts with the PNG signature.
        /// </summary>
        public static bool IsPng(string path)
        {
            byte[] head = new byte[4];
            using (var fs = File.OpenRead(path))
            {
                // If the file has fewer than four bytes, the rest of head stays zero and the check
                // gives false.
                fs.Read(head, 0, 4);
            }
            return head[0] == 0x89 && head[1] == (byte)'P' && head[2] == (byte)'N' && head[3] == (byte)'G';
        }

        public void Dispose()
        {
            try
            {
                // IOException is swallowed so that a file still held open does not fail a test
                // that has already passed. Other exceptions still propagate.
                Directory.Delete(Root, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
