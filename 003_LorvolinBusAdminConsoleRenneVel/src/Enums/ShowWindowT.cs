namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// The ShowWindow command
    /// </summary>
    /// <remarks>
    /// get from winuser.h:
    /// <code>
    /// /*
    /// * ShowWindow() Commands
    /// */
    /// #define SW_HIDE             0
    /// #define SW_SHOWNORMAL       1
    /// #define SW_NORMAL           1
    /// #define SW_SHOWMINIMIZED    2
    /// #define SW_SHOWMAXIMIZED    3
    /// #define SW_MAXIMIZE         3
    /// #define SW_SHOWNOACTIVATE   4
    /// #define SW_SHOW             5
    /// #define SW_MINIMIZE         6
    /// #define SW_SHOWMINNOACTIVE  7
    /// #define SW_SHOWNA           8
    /// #define SW_RESTORE          9
    /// #define SW_SHOWDEFAULT      10
    /// #define SW_FORCEMINIMIZE    11
    /// #define SW_MAX              11
    /// </code>
    /// </remarks>
    public enum ShowWindowT
    {
        /// <summary>
        /// Values must match the Win32 ShowWindow command numbers, since they are passed as the raw
        /// integer; renumbering breaks the call.
        /// </summary>
        SW_HIDE          = 0,
        SW_SHOWNORMAL    = 1,
        /// <summary>
        /// Aliases share a value, so converting 1 back to a name may yield either SW_SHOWNORMAL or
        /// SW_NORMAL.
        /// </summary>
        SW_NORMAL        = 1,
        SW_SHOWMINIMIZED = 2,
        SW_SHOWMAXIMIZED = 3,
        SW_MAXIMIZE      = 3,
        SW_SHOWNOACTIVATE= 4,
        SW_SHOW          = 5,
        SW_MINIMIZE      = 6,
        SW_SHOWMINNOACTIVE=7,
        SW_SHOWNA        = 8,
        SW_RESTORE       = 9,
        SW_SHOWDEFAULT   = 10,
        SW_FORCEMINIMIZE = 11,
        /// <summary>
        /// SW_MAX equals SW_FORCEMINIMIZE and marks the highest valid command, not a separate
        /// action.
        /// </summary>
        SW_MAX           = 11
    }
}
