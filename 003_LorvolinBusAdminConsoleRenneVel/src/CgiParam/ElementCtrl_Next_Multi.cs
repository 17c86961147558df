/*
 * Element provider that ElementsMgr constructs when the connected camera's type is
 * Next_Multi_Camera.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    public partial class ElementCtrl_Next_Multi : ElementCtrlBase
    {
        public ElementCtrl_Next_Multi() : base()
        {
        }
    }
}
