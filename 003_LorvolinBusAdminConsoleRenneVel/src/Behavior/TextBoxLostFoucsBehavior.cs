/*
 * Moves keyboard focus onto the attached Button when IsFoucsed becomes true, then sets IsFoucsed
 * back to false. Each request is therefore one-shot, and the next true is again a change that
 * fires the callback.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    public class TextBoxLostFoucsBehavior : Behavior<Button>
    {
        /// <summary>
        ///  PageTypeProperty
        /// </summary>
        public static readonly DependencyProperty PageTypeProperty =
            DependencyProperty.Register("IsFoucsed", typeof(bool),
            typeof(TextBoxLostFoucsBehavior), new PropertyMetadata(false, PropertyChangedCallback));


        /// <summary>
        /// フォーカス要求
        /// </summary>
        public bool IsFoucsed
        {
            get => (bool)GetValue(PageTypeProperty);
            set => SetValue(PageTypeProperty, value);
        }
        /// <summary>
        /// The reset to false re-enters this callback, which then does nothing.
        /// </summary>
        private static void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                TextBoxLostFoucsBehavior fBehavior = (TextBoxLostFoucsBehavior)d;

                if (fBehavior.IsFoucsed)
                {
                    if (fBehavior.AssociatedObject != null)
                    {
                        // Focus() does not move focus to an element that is not focusable, so
                        // Focusable is set first.
                        fBehavior.AssociatedObject.Focusable = true;
                        fBehavior.AssociatedObject.Focus();
                    }
                    // The flag is reset even when no button is attached, so the request is dropped
                    // rather than kept for later.
                    fBehavior.IsFoucsed = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
            }
        }
    }
}
