/*
 * Declares a partial subclass of ElementCtrlBase whose parameterless constructor adds nothing
 * beyond base construction.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;

namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    public partial class ElementCtrl_AI_X : ElementCtrlBase
    {
        public ElementCtrl_AI_X()
        {
        }
    }
}
