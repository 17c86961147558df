namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// The actionscheduledatatype.
    /// </summary>
    public enum ActionScheduleDataTypeT
    {
        /// <summary>
        /// The starthour.
        /// </summary>
        StartHour = 0, // 0x00000000

        /// <summary>
        /// The startmin.
        /// </summary>
        StartMin = 1, // 0x00000001

        /// <summary>
        /// The endhour.
        /// </summary>
        EndHour = 2, // 0x00000002

        /// <summary>
        /// The endmin.
        /// </summary>
        EndMin = 3, // 0x00000003

        /// <summary>
        /// The mode.
        /// </summary>
        Mode = 4, // 0x00000004
    }
}
