/*
 * Declares a partial CgiParamModelCtrlBase subclass whose shown part has only an empty
 * constructor.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
	public partial class CgiParamModelCtrl_High_S : CgiParamModelCtrlBase
	{
        /// <summary>
        /// Runs only the base class's parameterless constructor, adding no setup.
        /// </summary>
        public CgiParamModelCtrl_High_S()
        {
        }
    }
}
