namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Text ids named by their number (ID_nnnnn = nnnnn).
    /// </summary>
    public enum ID_TEXT
    {
        ID_60534 = Common.LanConsts.Common_CanNotSet,
        ID_62619 = Common.LanConsts.Audio_64kps
    }
}
