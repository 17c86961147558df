/*
 * Keeps an element's submit controls in step with its visibility. Attaching subscribes to
 * IsVisibleChanged and detaching unsubscribes. Each change calls VisualHelper.SetSubmitControls
 * for ElementBase controls, passing true only when the element's own Visibility is Visible.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using System;
using System.Windows;
using System.Windows.Interactivity;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    /// <summary>
    /// 表示状態の変更を検知するBehavior
    /// </summary>
    public class SubmitCtrlBehavior : Behavior<UIElement>
    {
        protected override void OnAttached()
        {
            try
            {
                base.OnAttached();
                this.AssociatedObject.IsVisibleChanged += SubmitCtrlBehavior_IsVisibleChanged;

            }
            catch (Exception exception)
            {
                LogHelper.WriteLog(exception);
            }
        }
        protected override void OnDetaching()
        {
            base.OnDetaching();
            this.AssociatedObject.IsVisibleChanged -= SubmitCtrlBehavior_IsVisibleChanged;
        }

        private void SubmitCtrlBehavior_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UIElement uiElement = (UIElement)sender;
            // The flag comes from the element's own Visibility, not from IsVisible. A change
            // caused by a hidden ancestor therefore still passes true, while Hidden and Collapsed
            // both pass false.
            VisualHelper.SetSubmitControls<ElementBase>(uiElement, (uiElement.Visibility == Visibility.Visible ? true : false));
        }
    }
}
