using System;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Enum
{
    /// <summary>
    /// Values count up from White, so new colours belong at the end to keep AI and existing values
    /// stable.
    /// </summary>
    public enum CategoryT
    {
        White = 0,
        Blue,

        Green,

        Orange,

        Yellow,

        AI,

        /// <summary>Frames of the learning labels 1 to 5.</summary>
        ClassType1,
        ClassType2,
        ClassType3,
        ClassType4,
        ClassType5,

        /// <summary>Frames found by the learned model (inference).</summary>
        Infer
    }
}
