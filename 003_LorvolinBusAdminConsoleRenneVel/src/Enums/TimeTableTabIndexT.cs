namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Tab index of the action schedule white table.
    /// </summary>
    public enum TimeTableTabIndexT
    {
        TimeTableWhite = (int)TabItemIndexT.TabItemIndex_00
    }
}
