namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Font size option (OptionDataClass.FontSizeType).
    /// </summary>
    public enum FontSizeT
    {
        Small = 0,
        Middle = 1,
        Large = 2
    }
}
