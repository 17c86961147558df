using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;

namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    /// <summary>
    /// CGIパラメータモデルコントローラー
    /// </summary>
    public partial class CgiParamModelCtrl_AI_X : CgiParamModelCtrlBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CgiParamModelCtrl_AI_X() : base()
        {

        }
    }
}
