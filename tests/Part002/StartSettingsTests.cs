using System.IO;
using GarsaVik.AiOnsiteCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Common;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;
using Xunit;

namespace Tests.Part002
{
    /// <summary>
    /// Started without a command line, the program takes its start parameters from the settings
    /// file shipped beside it (Data\Parameter.txt), then loads its language files.
    /// </summary>
    public class StartSettingsTests
    {
        [Fact]
        public void The_shipped_settings_open_the_learning_tool_with_the_camera_on_this_machine()
        {
            GlobalVariable.StartParameter = File.ReadAllLines(Path.Combine(CommonUtils.GetCurrentDirectory(), "Data", "Parameter.txt"));

            ParameterData parameterData = CommonUtils.GetParameterData();

            Assert.Equal(StartTypeT.EXE_Setup, parameterData.StartType);
            Assert.Equal("http://", parameterData.NetworkTP);
            Assert.Equal("127.0.0.1", parameterData.Url);
            Assert.False(string.IsNullOrEmpty(parameterData.SavePath));
        }

        [Fact]
        public void An_English_language_file_listed_after_the_Japanese_one_is_read_as_English()
        {
            // The folder the program reads its .LANG files from. It lists them in the file
            // system's order, so a few English names are tried beside the Japanese file.
            string dir = CommonUtils.GetCurrentDirectory() + CommonConsts.LANG_FILE_PATH;
            string english = File.ReadAllText(Path.Combine(CommonUtils.GetCurrentDirectory(), "Data", "english.LANG"));
            Directory.CreateDirectory(dir);
            foreach (string name in new[] { "en", "us", "uk" })
            {
                File.WriteAllText(Path.Combine(dir, "japanese.LANG"), "10000000,JP\n");
                File.WriteAllText(Path.Combine(dir, name + ".LANG"), english);
                try
                {
                    LanguageUtils.InitLangData(LangT.LANG_ENG);
                    Assert.Equal("AI Onsite Learning", LanguageUtils.GetLangStr("10000000"));
                }
                finally
                {
                    File.Delete(Path.Combine(dir, "japanese.LANG"));
                    File.Delete(Path.Combine(dir, name + ".LANG"));
                }
            }
            if (Directory.GetFileSystemEntries(dir).Length == 0)
            {
                Directory.Delete(dir);
            }
        }
    }
}
