using System;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Enum
{
    /// <summary>
    /// ラベルの種類を切り替える
    /// </summary>
    public enum LabelSwitchT
    {
        /// <summary> 誤検知が存在することを示す </summary>
        FalsePositive_switch = 0,
        /// <summary>欠落が存在しないことを示す </summary>
        LostReport_switch,
        /// <summary>対象が欠落していないかを示す </summary>
        AddTarget_switch,
        /// <summary>Test frame of a label</summary>
        Test_switch,
        /// <summary>No label switch (a detector frame)</summary>
        NONE
    }
}
