namespace Lorvolin.Bus.AdminConsole.RenneVel.Converts
{
    /// <summary>
    /// The compare operator.
    /// </summary>
    internal enum CompareOperatorT
    {
        /// <summary>
        /// The compareoperator Equal.
        /// </summary>
        Equal = 0, // 0x00000000

        /// <summary>
        /// The compareoperator NotEqual.
        /// </summary>
        NotEqual = 1, // 0x00000001
    }
}
