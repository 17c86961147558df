namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Represents possible progress types.
    /// </summary>
    public enum ProgressTypeT
    {
        /// <summary>
        /// Progress type represents deleting of informational messages for snapshot and recording have been clicked.
        /// </summary>
        DeleteInfoSetClick,
        /// <summary>
        /// Progress type represents viewing data for notifications of events have been deleted.
        /// </summary>
        NotifyDelete,
        /// <summary>
        /// Progress type represents adding of new users have been completed.
        /// </summary>
        AddUser,
        /// <summary>
        /// Progress type represents deleting of users have been completed.
        /// </summary>
        DelUser,
        /// <summary>
        /// Progress type represents deleting of hosts have been completed.
        /// </summary>
        DelHost,
        /// <summary>
        /// Progress type represents adding of new hosts have been completed.
        /// </summary>
        AddHost,
        /// <summary>
        /// Progress type represents schedules have been saved.
        /// </summary>
        ScheduleSave,
        /// <summary>
        /// Progress type represents deleting of schedules have been completed.
        /// </summary>
        ScheduleDelete,
        /// <summary>
        /// Progress type represents overlay image upload have been completed.
        /// </summary>
        OverlayImageAdd,
        /// <summary>
        /// Progress type represents overlay image moves have been completed.
        /// </summary>
        OverlayImageMove,
        /// <summary>
        /// Progress type represents all data has been initialized.
        /// </summary>
        InitializeData
    }
}
