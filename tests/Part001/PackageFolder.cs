using System.IO;
using GarsaVik.AiOnsiteOfflineCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;

namespace Tests.Part001
{
    /// <summary>
    /// An extracted learning package laid out at the paths LearnProcessImpl builds for it
    /// (Windows style: "pkg\data\images\", "pkg\data\modelN\", "pkg\CGI_Parameter"). On Linux the
    /// backslash paths are single names, so the map is written both where it is read and where the
    /// folder is listed; on Windows both are the same file.
    /// </summary>
    internal sealed class PackageFolder
    {
        private readonly string pkg;

        public PackageFolder(string pkg)
        {
            this.pkg = pkg;
            Directory.CreateDirectory(pkg);
        }

        public string ImagesPath => string.Format(@"{0}\data\images\", pkg);

        public void AddImage(string name)
        {
            Directory.CreateDirectory(ImagesPath);
            File.WriteAllText(Path.Combine(ImagesPath, name), name);
        }

        public void SetImageMap(params string[] lines)
        {
            Directory.CreateDirectory(ImagesPath);
            string text = string.Join("\n", lines) + "\n";
            File.WriteAllText(Path.Combine(ImagesPath, "ImageMap.txt"), text);
            File.WriteAllText(string.Format(@"{0}\ImageMap.txt", ImagesPath).Replace(@"\\", @"\"), text);
        }

        public void AddModelFile(int model, string name, string text)
        {
            string dir = string.Format(@"{0}\data\model{1}\", pkg, model);
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, name), text);
        }

        public void AddModelTrainFile(int model, string name, string text)
        {
            string dir = string.Format(@"{0}\data\model{1}\\train", pkg, model).Replace(@"\\", @"\");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, name), text);
        }

        public void SetParameters(OnsiteCgiJsonData data)
        {
            CommonUtils.SaveDataToLocalFile(data, Path.Combine(pkg, "CGI_Parameter", "AiOnsiteParameter.json"), false);
        }
    }
}
