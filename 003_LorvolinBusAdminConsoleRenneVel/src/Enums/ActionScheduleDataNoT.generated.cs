namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// The actionscheduledataseq.
    /// </summary>
    public enum ActionScheduleDataNoT
    {
        /// <summary>
        /// The actionscheduleseqerr.
        /// </summary>
        ActionScheduleNoErr = 0, // 0x00000000

        /// <summary>
        /// The actionscheduleatl1.
        /// </summary>
        ActionScheduleNo1 = 1, // 0x00000001

        /// <summary>
        /// The actionscheduleatl2.
        /// </summary>
        ActionScheduleNo2 = 2, // 0x00000002

        /// <summary>
        /// The actionscheduleatl3.
        /// </summary>
        ActionScheduleNo3 = 3, // 0x00000003

        /// <summary>
        /// The actionscheduleatl4.
        /// </summary>
        ActionScheduleNo4 = 4, // 0x00000004

        /// <summary>
        /// The actionscheduleatl5.
        /// </summary>
        ActionScheduleNo5 = 5, // 0x00000005

        /// <summary>
        /// The actionscheduleatl6.
        /// </summary>
        ActionScheduleNo6 = 6, // 0x00000006
    }
}
