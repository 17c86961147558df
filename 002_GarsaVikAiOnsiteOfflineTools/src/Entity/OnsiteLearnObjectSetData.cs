using System.Collections.Generic;

namespace GarsaVik.AiOnsiteOfflineTools.Entity
{
    /// <summary>
    /// The detection-object settings to save, keyed by label number "1" to "5".
    /// </summary>
    public class OnsiteLearnObjectSetData
    {
        public Dictionary<string, OnsiteLearnObjectSetDetailData> ObjectSetData { get; set; } = new Dictionary<string, OnsiteLearnObjectSetDetailData>();
    }

    /// <summary>
    /// One label: its name, target (1-3), function (0 add target, 1 false positive, 2 lost
    /// report) and whether it is deleted.
    /// </summary>
    public class OnsiteLearnObjectSetDetailData
    {
        public string Name { get; set; }
        public int ObjectId { get; set; }
        public int FunctionId { get; set; }
        public bool IsDelete { get; set; }
    }
}
