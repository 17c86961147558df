/*
 * Declares a partial CgiParamModelCtrlBase subclass whose own constructor performs no setup.
 */
using System.Windows.Forms;


namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    public partial class CgiParamModelCtrl_Next_Multi: CgiParamModelCtrlBase
    {
        public CgiParamModelCtrl_Next_Multi() { }
    }
}
