/*
 * Declares a partial subclass of CgiParamModelCtrlBase with an empty public parameterless
 * constructor.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    /**
     * @cond
     */
    public partial class CgiParamModelCtrl_Next_S : CgiParamModelCtrlBase
    {
        /// <summary>
        /// Runs only the implicit base constructor call.
        /// </summary>
        public CgiParamModelCtrl_Next_S()
        {
        }
    }
    /**
     * @endcond
     */
}
