/*
 * Declares a partial subclass of ElementCtrlBase with a public, empty parameterless constructor.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Models;

namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    public partial class ElementCtrl_Next_S : ElementCtrlBase
    {
        /// <summary>
        /// Only the implicit parameterless base constructor runs here.
        /// </summary>
        public ElementCtrl_Next_S() {
        }
    }
}
