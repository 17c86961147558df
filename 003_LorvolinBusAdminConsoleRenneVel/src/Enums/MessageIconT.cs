namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum MessageIconT
    {
        /// <summary>
        /// Info is the default value, being first with value zero.
        /// </summary>
        Info,
        Error,
        Warning,
        // Names the code uses besides the members above
        Information = Info
    }
}
