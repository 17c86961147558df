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
    /// file shipped beside it (Data\Parameter.txt).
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
    }
}
