/*
 * Partial ElementCtrlBase subclass whose constructor adds nothing beyond the base constructor.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    public partial class ElementCtrl_IPROmini_AI : ElementCtrlBase
    {
        #region コンストラクタ
        public ElementCtrl_IPROmini_AI()
        {

        }
        #endregion
    }
}
