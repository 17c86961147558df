using GarsaVik.AiOnsiteCommonLib.Data;
using GarsaVik.AiOnsiteOfflineCommonLib.Enum;
using GarsaVik.AiOnsiteOfflineCommonLib.Utils;
using Xunit;

namespace Tests.Part002
{
    /// <summary>
    /// The start reads the settings file shipped beside the program (Data\Parameter.json).
    /// </summary>
    public class StartSettingsTests
    {
        [Fact]
        public void The_shipped_settings_open_the_learning_tool_with_the_camera_on_this_machine()
        {
            ParameterData parameterData = CommonUtils.GetParameterData();

            Assert.Equal(StartTypeT.EXE_Setup, parameterData.StartType);
            Assert.Equal("127.0.0.1", parameterData.Url);
            Assert.False(string.IsNullOrEmpty(parameterData.SavePath));
        }
    }
}
