namespace Lorvolin.Bus.AdminConsole.RenneVel.Converts
{
    /// <summary>
    /// The logic operator.
    /// </summary>
    internal enum LogicOperatorT
    {
        /// <summary>
        /// The logicoperator And.
        /// </summary>
        And = 0, // 0x00000000

        /// <summary>
        /// The logicoperator Or.
        /// </summary>
        Or = 1, // 0x00000001
    }
}
