/*
 * Finds ancestors and descendants of WPF elements by stepping through the visual tree, and uses
 * the logical tree where the visual one gives nothing. TryFindParent climbs with GetParentObject
 * until it reaches a node of the wanted type. FindChild searches depth-first over GetChildObjects
 * and passes true, so framework elements without visual children are not read through the logical
 * tree. Both return null instead of throwing when nothing matches.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// Walks the visual and logical trees. Written from its callers (SearchComBoxBehavior).
    /// </summary>
    public static class TreeHelper
    {
        /// <summary>
        /// The nearest ancestor of type T, or null.
        /// </summary>
        public static T TryFindParent<T>(DependencyObject child) where T : DependencyObject
        {
            // The starting node itself is never tested, because the search begins at its parent.
            var parent = GetParentObject(child);
            while (parent != null)
            {
                if (parent is T found)
                {
                    return found;
                }
                parent = GetParentObject(parent);
            }
            return null;
        }

        /// <summary>
        /// The first descendant of type T whose Name is childName; with an empty childName, the first
        /// descendant of type T.
        /// </summary>
        public static T FindChild<T>(DependencyObject parent, string childName) where T : DependencyObject
        {
            if (parent == null)
            {
                return null;
            }
            foreach (var child in GetChildObjects(parent, true))
            {
                if (child is T typed)
                {
                    // Only a FrameworkElement has a Name here, so with a non-empty childName a
                    // node of type T that is not a FrameworkElement is skipped.
                    if (string.IsNullOrEmpty(childName) || (child is FrameworkElement element && element.Name == childName))
                    {
                        return typed;
                    }
                }
                // A node of type T with another name does not end the search: its own descendants
                // are searched next, so a deeper element with the right name can still be
                // returned.
                var found = FindChild<T>(child, childName);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// The direct children: the visual children, or for content elements and (unless
        /// forceUsingTheVisualTreeHelper) for elements without visual children, the logical ones.
        /// </summary>
        public static IEnumerable<DependencyObject> GetChildObjects(DependencyObject parent, bool forceUsingTheVisualTreeHelper)
        {
            var children = new List<DependencyObject>();
            if (parent == null)
            {
                return children;
            }
            // With forceUsingTheVisualTreeHelper false, a FrameworkElement with 0 visual children
            // is read through LogicalTreeHelper, and one with visual children takes the visual
            // branch below.
            if (parent is ContentElement || (!forceUsingTheVisualTreeHelper && parent is FrameworkElement && !(parent is Visual && VisualTreeHelper.GetChildrenCount(parent) > 0)))
            {
                foreach (var child in LogicalTreeHelper.GetChildren(parent))
                {
                    // LogicalTreeHelper.GetChildren can yield plain objects such as strings, so
                    // only DependencyObjects are kept.
                    if (child is DependencyObject dependencyObject)
                    {
                        children.Add(dependencyObject);
                    }
                }
            }
            else if (parent is Visual || parent is System.Windows.Media.Media3D.Visual3D)
            {
                int count = VisualTreeHelper.GetChildrenCount(parent);
                for (int i = 0; i < count; i++)
                {
                    children.Add(VisualTreeHelper.GetChild(parent, i));
                }
            }
            // A node that falls into neither branch gives an empty list, not null.
            return children;
        }

        private static DependencyObject GetParentObject(DependencyObject child)
        {
            if (child == null)
            {
                return null;
            }
            if (child is ContentElement contentElement)
            {
                // When ContentOperations.GetParent finds no content parent, the logical Parent of
                // a FrameworkContentElement is used.
                return ContentOperations.GetParent(contentElement) ?? (contentElement as FrameworkContentElement)?.Parent;
            }
            var parent = (child is Visual || child is System.Windows.Media.Media3D.Visual3D) ? VisualTreeHelper.GetParent(child) : null;
            // When there is no visual parent, the logical Parent of a FrameworkElement is used, so
            // an element outside the visual tree can still be climbed.
            return parent ?? (child as FrameworkElement)?.Parent;
        }
    }
}
