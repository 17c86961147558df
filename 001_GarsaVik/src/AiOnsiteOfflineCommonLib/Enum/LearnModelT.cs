using System;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Enum
{
    /// <summary>
    /// センサナイン学習で使用する、学習モデルの名前空間
    /// </summary>
    public enum LearnModelT
    {
        /// <summary>
        /// Values are 0, 1, 2; LearnModel_1 is the default for ILearnProcess members.
        /// </summary>
        LearnModel_1,
        LearnModel_2,
        LearnModel_3,
        /// <summary>
        /// No learned model: the detector's own frames (detection check).
        /// </summary>
        Normal
    }
}
