using System;

namespace GarsaVik.AiOnsiteOfflineCommonLib.Enum
{
    /// <summary>
    /// 起動画面での選択モード
    /// </summary>
    public enum StartTypeT
    {
        /// <summary>
        /// Learn is 0, so an unset start type reads as Learn.
        /// </summary>
        Learn = 0,
        ImageCollection,
        Upload,
        Download,
        /// <summary>Learning tool set up from the installed program (opens the learning window).</summary>
        EXE_Setup,
        /// <summary>Image collection from a camera (opens the image collection window).</summary>
        EXE_PI_HIGH
    }
}
