using System;

namespace GarsaVik.AiOnsiteCommonLib.Enum
{
    /// <summary>
    /// Action Status
    /// </summary>
    [Flags]
    public enum ActionStatusT
    {
        /// <summary>
        /// Start
        /// </summary>
        Start = 0x01,

        /// <summary>
        /// Stop
        /// </summary>
        Stop = 0x02,

        /// <summary>
        /// Completed
        /// </summary>
        Completed = 0x04,

        /// <summary>
        /// Running
        /// </summary>
        Runing = 0x08
    }
}
