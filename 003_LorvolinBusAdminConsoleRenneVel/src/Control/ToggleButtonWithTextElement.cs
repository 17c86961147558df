namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// The switch with a text beside it that heads the AI setting pages (VMD area, line count,
    /// occupancy detection, face best shot): a ToggleButtonElement, whose layout already carries
    /// the switch's text. Written from the pages' XAML, which set nothing else on it.
    /// </summary>
    public class ToggleButtonWithTextElement : ToggleButtonElement
    {
    }
}
