namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandCommon
{
    /// <summary>
    /// Marks the AI pages that the 360-degree camera shows (VMD 360, line count, heat map, mask
    /// area). The pages implement it without members; nothing is called through it.
    /// </summary>
    public interface IAI360Degree
    {
    }
}
