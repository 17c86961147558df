/*
 * Partial subclass of CgiParamModelCtrlBase; static CgiParamManage members are imported for
 * unqualified use.
 */
using static Lorvolin.Bus.AdminConsole.RenneVel.CgiParam.CgiParamManage;

namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    /// <summary>
    /// CGI種別(AI360°)
    /// </summary>
    public partial class CgiParamModelCtrl_AI_360Degree : CgiParamModelCtrlBase
    {
        /// <summary>
        /// Empty body, so construction only runs the base class's parameterless constructor.
        /// </summary>
        public CgiParamModelCtrl_AI_360Degree()
        {

        }
    }
}
