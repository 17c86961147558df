using System;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    /// The password text box of PassWordElement. The secret is kept in SecureText; the box shows one
    /// mask character per secret character (or the secret itself while IsMasked is false). Each
    /// change of the shown text is applied to the secret at the place it happened. Written
    /// from its callers.
    /// </summary>
    public class PasswordBoxCustom : TextBoxCustom
    {
        private const char MaskChar = '\u25CF';

        public static readonly DependencyProperty PassWordElementProperty =
            DependencyProperty.Register("PassWordElement", typeof(ElementBase), typeof(PasswordBoxCustom), new PropertyMetadata(null));

        private SecureString m_SecureText;
        private bool m_IsMasked = true;
        private bool m_Updating;
        private string m_ShownText = string.Empty;

        public PasswordBoxCustom()
        {
            TextBoxCustomType = TextBoxCustomType.PassWord;
            EnableCopyPaste = true;
            AddTextChangedEvent();
            CommandManager.AddPreviewCanExecuteHandler(this, OnPreviewCanExecute);
        }

        /// <summary>
        /// Raised after the user (or a Text assignment) changed the secret.
        /// </summary>
        public event Action PasswordTextChangedAction;

        /// <summary>
        /// The element that owns this box.
        /// </summary>
        public ElementBase PassWordElement
        {
            get { return (ElementBase)GetValue(PassWordElementProperty); }
            set { SetValue(PassWordElementProperty, value); }
        }

        /// <summary>
        /// The secret. Setting it shows it (masked) without raising PasswordTextChangedAction.
        /// </summary>
        public SecureString SecureText
        {
            get { return m_SecureText; }
            set
            {
                m_SecureText = value?.Copy();
                IsEdit = false;
                ShowText();
            }
        }

        /// <summary>
        /// True when the last change of the secret came from the text (typing or a Text
        /// assignment), false when it was set through SecureText or UpdateSecureText.
        /// </summary>
        public bool IsEdit { get; private set; }

        /// <summary>
        /// False shows the secret in clear while it stays false.
        /// </summary>
        public bool IsMasked
        {
            get { return m_IsMasked; }
            set
            {
                if (m_IsMasked == value) return;
                m_IsMasked = value;
                ShowText();
            }
        }

        /// <summary>
        /// False blocks copy, cut and paste.
        /// </summary>
        public bool EnableCopyPaste { get; set; }

        /// <summary>
        /// Set when a server default was written into the box.
        /// </summary>
        public bool AllowCorrection { get; set; }

        /// <summary>
        /// Replaces the secret with text and shows it.
        /// </summary>
        public void UpdateSecureText(string text)
        {
            var secure = new SecureString();
            foreach (var c in text ?? string.Empty)
            {
                secure.AppendChar(c);
            }
            m_SecureText = secure;
            IsEdit = false;
            ShowText();
        }

        public void RemoveTextChangedEvent()
        {
            TextChanged -= PasswordBoxCustom_TextChanged;
        }

        public void AddTextChangedEvent()
        {
            TextChanged -= PasswordBoxCustom_TextChanged;
            TextChanged += PasswordBoxCustom_TextChanged;
            m_ShownText = Text ?? string.Empty;
        }

        private void ShowText()
        {
            var secret = m_SecureText.ConvertToString();
            var caret = SelectionStart;
            m_Updating = true;
            try
            {
                Text = m_IsMasked ? new string(MaskChar, secret.Length) : secret;
                SelectionStart = Math.Min(caret, Text.Length);
            }
            finally
            {
                m_Updating = false;
            }
            m_ShownText = Text;
        }

        private void PasswordBoxCustom_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (m_Updating)
            {
                return;
            }

            var oldShown = m_ShownText;
            var newShown = Text ?? string.Empty;
            var secret = m_SecureText.ConvertToString();
            string newSecret;

            if (!m_IsMasked || secret.Length != oldShown.Length)
            {
                newSecret = newShown;
            }
            else
            {
                // The part that differs between the old and the new shown text is the edit: the
                // removed mask characters go, the typed characters take their place.
                int prefix = 0;
                while (prefix < oldShown.Length && prefix < newShown.Length && oldShown[prefix] == newShown[prefix])
                {
                    prefix++;
                }
                int suffix = 0;
                while (suffix < oldShown.Length - prefix && suffix < newShown.Length - prefix
                       && oldShown[oldShown.Length - 1 - suffix] == newShown[newShown.Length - 1 - suffix])
                {
                    suffix++;
                }
                var inserted = newShown.Substring(prefix, newShown.Length - prefix - suffix);
                newSecret = secret.Substring(0, prefix) + inserted + secret.Substring(oldShown.Length - suffix);
            }

            var secure = new SecureString();
            foreach (var c in newSecret)
            {
                secure.AppendChar(c);
            }
            m_SecureText = secure;

            // Masking's own TextChanged handler skips the change made by re-masking below.
            IsEdit = false;
            ShowText();
            IsEdit = true;

            PasswordTextChangedAction?.Invoke();
        }

        private void OnPreviewCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (!EnableCopyPaste && (e.Command == ApplicationCommands.Copy || e.Command == ApplicationCommands.Cut || e.Command == ApplicationCommands.Paste))
            {
                e.CanExecute = false;
                e.Handled = true;
            }
        }
    }
}
