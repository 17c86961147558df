namespace Lorvolin.Bus.AdminConsole.RenneVel.ExpandEnums
{
    /// <summary>
    /// The type of the camera view's OnFigureAreaID event: 1 when a figure is picked (a press
    /// inside it; double-click selects it), 2 when a figure is drawn or dragged to a new place.
    /// </summary>
    public enum DrawFigureEventType
    {
        FigureArea_Double_Click = 1,
        FigureArea_Drag_Move = 2,
    }
}
