namespace Lorvolin.Bus.AdminConsole.RenneVel.Data
{
    /// <summary>
    /// One registered user of the camera as the user list shows it. Written from its
    /// callers (DGDataManagerEx).
    /// </summary>
    public class UserData
    {
        public string UserName { get; set; }

        /// <summary>The access level.</summary>
        public string Roles { get; set; }

        public string IPAddr { get; set; }
    }
}
