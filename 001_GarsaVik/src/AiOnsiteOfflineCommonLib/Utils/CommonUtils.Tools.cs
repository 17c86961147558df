using System.IO;
using GarsaVik.AiOnsiteCommonLib.Data;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Utils
{
    /// <summary>
    /// The start settings that the offline tool (002) reads.
    /// </summary>
    public static partial class CommonUtils
    {
        /// <summary>
        /// The start settings file beside the program.
        /// </summary>
        public const string PARAMETER_FILE = "Parameter.json";

        /// <summary>
        /// Reads Data\Parameter.json beside the program (enum values by name).
        /// </summary>
        public static ParameterData GetParameterData()
        {
            return GetLocalData<ParameterData>(Path.Combine(GetCurrentDirectory(), "Data", PARAMETER_FILE));
        }
    }
}
