using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Enumeration that represents response status return values for play and live video processes.
    /// </summary>
    public enum PlayLiveStatusCodeT
    {
        #region Normal
        /// <summary>
        /// Process has successfully ended.
        /// </summary>
        [EnumExtend("0", 60905)]
        PLS_0,

        /// <summary>
        /// Motion Breakup CGI Error - InvalidArgument - 'rule' parameter is incorrect
        /// </summary>
        [EnumExtend("164", 60555)]
        PLS_164,

        /// <summary>
        /// Motion Breakup CGI Error - InvalidArgument - 'name' parameter is incorrect
        /// </summary>
        [EnumExtend("165", 60556)]
        PLS_165,

        /// <summary>
        /// Motion Breakup CGI Error - InvalidArgument - 'coordinate' parameter is incorrect
        /// </summary>
        [EnumExtend("166", 60557)]
        PLS_166,

        /// <summary>
        /// Motion Breakup CGI Error - OperationProhibited
        /// </summary>
        [EnumExtend("167", 60558)]
        PLS_167,

        /// <summary>
        /// Motion Breakup CGI failure to create ONVIF RuleEngine profile target
        /// </summary>
        [EnumExtend("031", 60559)]
        PLS_031,
        #endregion
        #region Abnormal
        /// <summary>
        /// Undefined process return status.
        /// </summary>
        [EnumExtend("OTHER", 60909)]
        PLS_OTHER,
        #endregion
    }
}
