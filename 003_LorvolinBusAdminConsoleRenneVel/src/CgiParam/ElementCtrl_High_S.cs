namespace Lorvolin.Bus.AdminConsole.RenneVel.CgiParam
{
    /// <summary>
    /// ライセンス取得によるパラーメータ制御クラス_High_Sタイプ
    /// </summary>
    public partial class ElementCtrl_High_S : ElementCtrlBase
    {       
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ElementCtrl_High_S() : base()
        {
        }
    }
}
