/*
 * Numbers four steps from 1 to 4. No member has value 0, so default(StepNumT) has no name.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Enums
{
    public enum StepNumT
    {
        Step1 = 1,
        Step2 = 2,
        Step3 = 3,
        Step4 = 4
    }
}
