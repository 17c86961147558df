/// <summary>
/// Holds the minimum and maximum X and Y bounds of a rectangular area.
/// </summary>
internal class RectAreaData
{
    public double MaxX { get; set; }

    public double MinX { get; set; }

    public double MaxY { get; set; }

    public double MinY { get; set; }
}
