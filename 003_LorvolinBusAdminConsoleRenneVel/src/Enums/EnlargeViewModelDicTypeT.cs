/*
 * Two actions; by declaration order, Add is 0 and Remove is 1.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum EnlargeViewModelDicTypeT
    {
        Add,
        Remove
    }
}
