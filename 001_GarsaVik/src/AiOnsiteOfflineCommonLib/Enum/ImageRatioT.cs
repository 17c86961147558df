/*
 * Image aspect ratios 16:9, 9:16, 4:3 and 1:1, valued 0 to 3.
 */
using System;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Enum
{
    /// <summary>
    /// 画像アスペクト比区分
    /// </summary>
    public enum ImageRatioT
    {
        Ratio16_9 = 0,
        Ratio9_16,
        Ratio4_3,
        Ratio1_1,
    }
}
