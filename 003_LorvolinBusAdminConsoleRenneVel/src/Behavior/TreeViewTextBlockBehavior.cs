/*
 * Copies values bound on this behavior onto the TreeViewItem whose template holds the attached
 * TextBlock, reached by going from the TextBlock to its ContentPresenter and then to the item
 * through TemplatedParent. Visible is applied at attach and again on every change. IsSelected and
 * IsExpanded are applied only once, at attach, because their metadata has no change callback.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    /// <summary>
    /// Class for TreeView's TextBlock [Show/Hide property adjustment]
    /// </summary>
    public class TreeViewTextBlockBehavior : Behavior<TextBlock>
    {
        #region Visible property
        /// <summary>
        /// Visibility class of TreeView's TextBlock.
        /// </summary>
        public static readonly DependencyProperty VisibleProperty =
            DependencyProperty.Register("Visible", typeof(Visibility), typeof(TreeViewTextBlockBehavior),
                new PropertyMetadata(Visibility.Visible, IsVisibilityPropertyCallback));

        /// <summary>
        /// Visibility of TreeView's TextBlock.
        /// </summary>
        public Visibility Visible
        {
            get { return (Visibility)this.GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }

        /// <summary>
        /// Performs Visible variable change process.
        /// </summary>
        /// <param name="d">Property value to be changed.</param>
        /// <param name="e">Dependency property</param>
        private static void IsVisibilityPropertyCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Changes that arrive before attach find AssociatedObject null and are skipped;
            // OnAttached then applies the current value.
            TreeViewTextBlockBehavior instance = (TreeViewTextBlockBehavior)d;
            TextBlock textBlock = instance.AssociatedObject;

            if (textBlock != null)
            {
                try
                {
                    // This needs the TextBlock to sit directly in a ContentPresenter inside a
                    // TreeViewItem template. Any other parent makes the cast throw, and a null
                    // TemplatedParent gives a NullReferenceException; either way the item is left
                    // unchanged.
                    TreeViewItem item = (TreeViewItem)((ContentPresenter)textBlock.TemplatedParent).TemplatedParent;
                    item.Visibility = instance.Visible;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex, "");
                }
            }
        }
        #endregion


        #region IsSelected property
        /// <summary>
        /// Selected class of TreeView's item.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
                DependencyProperty.Register("IsSelected", typeof(bool),
                typeof(TreeViewTextBlockBehavior), new PropertyMetadata(false));

        /// <summary>
        /// Sets TreeView's item as Selected.
        /// </summary>
        public bool IsSelected
        {
            // Changing this after attach does not reach the item.
            get
            {
                return (bool)this.GetValue(IsSelectedProperty);
            }

            set
            {
                this.SetValue(IsSelectedProperty, value);
            }
        }
        #endregion


        #region IsExpanded property
        /// <summary>
        /// Expanded class of TreeView's item.
        /// </summary>
        public static readonly DependencyProperty IsExpandedProperty =
                DependencyProperty.Register("IsExpanded", typeof(bool),
                typeof(TreeViewTextBlockBehavior), new PropertyMetadata(false));

        /// <summary>
        /// Sets TreeView's item as Expanded.
        /// </summary>
        public bool IsExpanded
        {
            get
            {
                return (bool)this.GetValue(IsExpandedProperty);
            }

            set
            {
                this.SetValue(IsExpandedProperty, value);
            }
        }
        #endregion

        /// <summary>
        /// Process at attach.
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();

            TextBlock textBlock = this.AssociatedObject;
            if (textBlock != null)
            {
                try
                {
                    // This is the same template walk as the Visible callback. For example, with
                    // IsExpanded true, the item opens at attach, but setting it false later does
                    // not collapse it. A failed walk skips all three assignments.
                    TreeViewItem item = (TreeViewItem)((ContentPresenter)textBlock.TemplatedParent).TemplatedParent;
                    item.Visibility = this.Visible;
                    item.IsSelected = this.IsSelected;
                    item.IsExpanded = this.IsExpanded;
                }
                catch (Exception ex)
                {
                    // The error is only logged; later Visible changes try the walk again.
                    LogHelper.WriteLog(ex, "");
                }
            }
        }
    }
}
