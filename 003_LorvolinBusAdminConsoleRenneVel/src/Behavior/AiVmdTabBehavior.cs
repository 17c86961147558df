/*
 * Lets a bindable integer drive which tab a TabControl shows. Each change of SelectedItemIndex
 * runs TabItemChanged, which copies the new value into the attached control's SelectedIndex.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using MahApps.Metro.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    public class AiVmdTabBehavior : Behavior<TabControl>
    {
        public int SelectedItemIndex
        {
            get { return (int)GetValue(SelectedItemIndexProperty); }
            set { this.SetValue(SelectedItemIndexProperty, value); }
        }

        public static readonly DependencyProperty SelectedItemIndexProperty =
            DependencyProperty.Register("SelectedItemIndex", typeof(int), typeof(AiVmdTabBehavior), new PropertyMetadata(0, TabItemChanged));

        private static TabControl tabControl = null;

        private static void TabItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var tabItem = (AiVmdTabBehavior)d;
            // Before the behavior is attached, AssociatedObject is null, so a value set then is
            // skipped and is not reapplied on attach.
            if (tabItem.AssociatedObject != null)
            {
                tabControl = tabItem.AssociatedObject;
                tabControl.SelectedIndex = (int)e.NewValue;
            }
        }
    }
}
