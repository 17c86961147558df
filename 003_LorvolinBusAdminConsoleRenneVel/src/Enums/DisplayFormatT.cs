namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Date display format keys: the TimeFormatT members (dd/MM/yyyy, MM/dd/yyyy, dd/MMM/yyyy, yyyy/MM/dd, MMM/dd/yyyy).
    /// </summary>
    public enum DisplayFormatT
    {
        DMY_SLASH = (int)TimeFormatT.TimeFormat_1,
        MDY_SLASH = (int)TimeFormatT.TimeFormat_2,
        DMY_DOT = (int)TimeFormatT.TimeFormat_3,
        YMD_DOT = (int)TimeFormatT.TimeFormat_4,
        MDY_DOT = (int)TimeFormatT.TimeFormat_5
    }
}
