namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum DrawFigureEnableT
    {
        /// <summary>
        /// One enables figure drawing and zero disables it.
        /// </summary>
        FigureDrawEnableOn = 1,
        FigureDrawEnableOff = 0,
        // Names the code uses besides the members above
        None = -1
    }
}
