using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// The text box of the setting elements. It knows its element (for the error line that Masking
    /// writes), whether an input-method composition is open, whether its element has loaded, and
    /// the last text that passed the input check. Written from its callers.
    /// </summary>
    public class TextBoxCustom : TextBox
    {
        public static readonly DependencyProperty TextBoxElementProperty =
            DependencyProperty.Register("TextBoxElement", typeof(ElementBase), typeof(TextBoxCustom), new PropertyMetadata(null));

        public TextBoxCustom()
        {
            TextBoxCustomType = TextBoxCustomType.Default;
        }

        /// <summary>
        /// Default for a text box, PassWord for a PasswordBoxCustom.
        /// </summary>
        public TextBoxCustomType TextBoxCustomType { get; protected set; }

        /// <summary>
        /// The element that owns this box.
        /// </summary>
        public ElementBase TextBoxElement
        {
            get { return (ElementBase)GetValue(TextBoxElementProperty); }
            set { SetValue(TextBoxElementProperty, value); }
        }

        /// <summary>
        /// True while an input-method composition is open.
        /// </summary>
        public bool ImeStatus { get; set; }

        /// <summary>
        /// True once the owning element has loaded; the first LostFocus before that is not checked.
        /// </summary>
        public bool IsTextBoxLoaded { get; set; }

        /// <summary>
        /// The text as it was after the last input check.
        /// </summary>
        public string PrevText { get; set; }
    }
}
