namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum DrawFigureAreaEnableT
    {
        /// <summary>
        /// One enables the figure area ID and zero disables it.
        /// </summary>
        OnFigureAreaIDEnableOn = 1 ,
        OnFigureAreaIDEnableOff = 0,
        // Names the code uses besides the members above
        None = -1
    }
}
