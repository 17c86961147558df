/*
 * Five slots numbered 0 to 4, so ExtAppNoN is N-1; -1 marks an error.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum ExtAppNoT
    {
        ExtAppNoErr = -1,

        ExtAppNo1 = 0,
        ExtAppNo2 = 1,
        ExtAppNo3 = 2,
        ExtAppNo4 = 3,
        ExtAppNo5 = 4,
    }
}
