namespace Lorvolin.Bus.AdminConsole.RenneVel
{
    /// <summary>
    /// The text box part of InputLimitModel, used by Common/SpecialRulesMethod; it builds with
    /// Control/TextBoxCustom.cs.
    /// </summary>
    public partial class InputLimitModel
    {
        // Kept as object so that loading this class needs no WPF type (the tests run where WPF is
        // missing); only the property's callers see the text box type.
        private object m_Control;

        /// <summary>
        /// 入力中のテキストボックス
        /// </summary>
        public Lorvolin.Bus.AdminConsole.RenneVel.Control.TextBoxCustom control
        {
            get { return (Lorvolin.Bus.AdminConsole.RenneVel.Control.TextBoxCustom)m_Control; }
            set { m_Control = value; }
        }
    }
}
