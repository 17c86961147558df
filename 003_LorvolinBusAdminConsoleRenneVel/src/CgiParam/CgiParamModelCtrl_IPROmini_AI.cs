/*
 * Declares an empty partial subclass of CgiParamModelCtrlBase.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    public partial class CgiParamModelCtrl_IPROmini_AI : CgiParamModelCtrlBase
    {
        /// <summary>
        /// Does nothing itself; only the base parameterless constructor runs.
        /// </summary>
        public CgiParamModelCtrl_IPROmini_AI()
        {
        }
    }
}
