/*
 * Moves keyboard focus to the element this behavior is attached to whenever the IsFocused
 * dependency property changes to true, usually through a binding. The change callback reads
 * AssociatedObject and calls Focus on it; a false value, or a behavior not yet attached, does
 * nothing.
 */
using System.Windows;
using System.Windows.Interactivity;

namespace GarsaVik.AiOnsiteOfflineTools.Behavior
{
    public class FocusBehavior : Behavior<FrameworkElement>
    {
        public static readonly DependencyProperty IsFocusedProperty =
                    DependencyProperty.Register(
                        "IsFocused",
                        typeof(bool),
                        typeof(FocusBehavior),
                        new PropertyMetadata(false, IsFocusedPropertyChanged));
        public bool IsFocused
        {
            get { return (bool)GetValue(IsFocusedProperty); }
            set { SetValue(IsFocusedProperty, value); }
        }


        protected override void OnAttached()
        {
            base.OnAttached();
        }

        //このメソッドをconverterにしてもいいが、nullチェック等で長くなる
        private static void IsFocusedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var target = (d as FocusBehavior).AssociatedObject;//紐づいているオブジェクトをセット

            if (target == null) return;
            // The callback fires only when the value changes, so a binding must set false and then
            // true again to refocus the element.
            if ((e.NewValue is bool) && ((bool)e.NewValue) == true)
            {
                target.Focus();
            }

        }


    }
}
