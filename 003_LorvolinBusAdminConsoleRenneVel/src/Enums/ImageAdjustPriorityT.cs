/*
 * Priorities run from 1 to 5, and no member has 0, which is the enum's default value.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum ImageAdjustPriorityT
    {
        FIRST=1,
        SECOND=2,
        THIRD=3,
        FOURTH=4,
        FIFTH=5
    }
}
