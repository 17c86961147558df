namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum MessageTypeT
    {
        /// <summary>
        /// OnlyText is the default, being the zero value.
        /// </summary>
        OnlyText,
        RadioBtn,
        // Names the code uses besides the members above
        Message = OnlyText
    }
}
