namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Text ids named by their number (LANnnnnn = nnnnn).
    /// </summary>
    public enum LanguageIdT
    {
        LAN60568 = Common.LanConsts.Common_Tab_Delete_Error_Msg
    }
}
