namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Text ids of the time period element.
    /// </summary>
    public enum LanguageEnumT
    {
        AllDay = Common.LanConsts.Schedule_24h,
        LeaveThisPageMsg = Common.LanConsts.Common_Popup_NotPageMove
    }
}
