namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum MessageMoveMenuT
    {
        /// <summary>
        /// None is first, so an unset value means no editing prompt.
        /// </summary>
        None,
        EditingSaveAndMove,
        EditingNoSaveButMove,
        EditingNoSaveNoMove,
        // A menu click with nothing edited: no prompt is shown, the answer stays None and the
        // page changes.
        MenuClick = None
    }
}
