namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Tab index of the action schedule tables (white, blue).
    /// </summary>
    public enum TabItemIndexT
    {
        TabItemIndex_00 = 0,
        TabItemIndex_01 = 1
    }
}
