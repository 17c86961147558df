namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// The DrawAnalytics target Enum.
    /// </summary>
    public enum DrawAnalyticsTargetT
    {
        /// <summary>
        /// HeatMap
        /// </summary>
        HeatMap = 0,
        /// <summary>
        /// Human Number
        /// </summary>
        HumanNumber = 1
    }
}
