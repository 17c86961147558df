namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    /// <summary>
    /// Operation codes passed to the camera view's BoxOperation. Written from the
    /// callers (LiveControl); the camera SDK's numbering is not in the first commit.
    /// </summary>
    public enum EOpCode : short
    {
        OP_REDRAW = 1,
        OP_CLEANONE = 2,
    }
}
