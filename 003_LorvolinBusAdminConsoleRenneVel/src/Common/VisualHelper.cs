/*
 * Searches and walks WPF element trees. Four generic searches go up or down the visual tree
 * through VisualTreeHelper for elements of type T, one level per recursive call, and log any
 * exception through LogHelper.WriteLog. GetPanel and GetControls follow content properties instead
 * (ContentControl.Content, Viewbox.Child, TabItem content, Panel.Children) to gather ElementBase
 * controls of a given type. SetSubmitControls pushes a submit flag down the same kind of content
 * walk into each ElementBase. IsParentSubmit climbs the logical Parent chain up to a Page to
 * decide whether an element's ancestors let it count.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Control;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    /// <summary>
    /// 获取窗体元素
    /// </summary>
    public class VisualHelper
    {
        /// <summary>
        /// 查找所有父类型对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="target"></param>
        /// <returns></returns>
        public static List<T> FindAllVisualParent<T>(DependencyObject target) where T : DependencyObject
        {
            // Collects every ancestor of type T, nearest first: each call looks at one parent,
            // adds it if it matches, then appends what the recursive call finds above it. At the
            // root GetParent returns null, which ends the recursion with an empty list. Example:
            // for a TextBox in a Grid in a Border, with T as FrameworkElement, the list starts
            // Grid, Border.
            try
            {
                List<T> result = new List<T>();
                DependencyObject contentParent = VisualTreeHelper.GetParent(target);
                if (contentParent != null)
                {
                    if (contentParent is T)
                    {
                        result.Add(contentParent as T);
                        List<T> parent = FindAllVisualParent<T>(contentParent);
                        // A deeper call that threw has already logged and returned null; skipping
                        // it keeps the ancestors found so far.
                        if (parent != null)
                        {
                            result.AddRange(parent);
                        }
                    }
                    else
                    {
                        List<T> parent = FindAllVisualParent<T>(contentParent);
                        if (parent != null)
                        {
                            result.AddRange(parent);
                        }
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e, "FindAllVisualParent is error!");
                return null;
            }
        }

        /// <summary>
        /// 查找第一个父类型对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="target"></param>
        /// <returns></returns>
        public static T FindFirstVisualParent<T>(DependencyObject target) where T : DependencyObject
        {
            // A null target skips the search and returns default(T), which is null because T is
            // constrained to DependencyObject.
            T t = default(T);
            try
            {
                if (target != null)
                {
                    DependencyObject contentParent = VisualTreeHelper.GetParent(target);
                    // The type test accepts types derived from T, so the nearest such parent ends
                    // the search. If the recursion finds nothing it yields null and default(T) is
                    // returned.
                    if (contentParent != null && !(contentParent is T))
                    {
                        contentParent = FindFirstVisualParent<T>(contentParent) as DependencyObject;
                    }
                    if (contentParent is T)
                    {
                        t = contentParent as T;
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e);
            }
            return t;
        }

        /// <summary>
        /// 查找所有子类型对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="target"></param>
        /// <returns></returns>
        public static List<T> FindAllVisualChild<T>(DependencyObject target) where T : DependencyObject
        {
            // Pre-order depth-first: children are visited in index order, and a matching child is
            // added before the matches inside it. Example: children B (holding C) and D, all of
            // type T, yield B, C, D. A childless element returns an empty list, which ends the
            // recursion.
            try
            {
                List<T> result = new List<T>();
                int count = VisualTreeHelper.GetChildrenCount(target);
                for (int i = 0; i < count; i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(target, i);
                    if (child is T)
                    {
                        result.Add(child as T);
                        List<T> children = FindAllVisualChild<T>(child);
                        // Null means a deeper call threw and logged; that subtree is left out and
                        // the search continues with the next child.
                        if (children != null)
                        {
                            result.AddRange(children);
                        }
                    }
                    else
                    {
                        List<T> children = FindAllVisualChild<T>(child);
                        if (children != null)
                        {
                            result.AddRange(children);
                        }
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e, "FindAllVisualParent is error!");
                return null;
            }
        }

        /// <summary>
        /// 查找第一个子类型对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="target"></param>
        /// <returns></returns>
        public static T FindFirstVisualChild<T>(DependencyObject target) where T : DependencyObject
        {
            T t = default(T);
            try
            {
                if (target != null)
                {
                    // Depth-first: the first match down the first branch wins over a shallower
                    // match in a later branch. As in the parent search, derived types of T match
                    // here.
                    int count = VisualTreeHelper.GetChildrenCount(target);
                    for (int i = 0; i < count; i++)
                    {
                        DependencyObject child = VisualTreeHelper.GetChild(target, i);
                        if (child is T)
                        {
                            t = child as T;
                        }
                        else
                        {
                            t = FindFirstVisualChild<T>(child);
                        }
                        // A null result means that branch had no match, so the loop moves on to
                        // the next sibling; the first hit stops the loop and is passed back up
                        // through every level.
                        if (t != null)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e);
            }
            return t;
        }

        /// <summary>
        /// 获取面板
        /// </summary>
        /// <param name="uiElement"></param>
        /// <returns></returns>
        public static List<Panel> GetPanel(UIElement uiElement)
        {
            // Follows content only, never the visual tree, and stops at the first Panel on each
            // path without looking into its children. It always returns a list, which is empty for
            // a null element or when no path ends in a Panel. Example: a window whose Content is a
            // Viewbox holding a Grid yields that Grid.
            List<Panel> panelList = new List<Panel>();
            if (uiElement != null)
            {
                // TabControl is an ItemsControl and Viewbox a Decorator, so neither is caught by
                // this ContentControl test and each reaches its own branch.
                if (uiElement is ContentControl)
                {
                    if ((uiElement as ContentControl).Content is UIElement)
                    {
                        List<Panel> childPanelList = GetPanel((uiElement as ContentControl).Content as UIElement);
                        if (childPanelList != null && childPanelList.Count > 0)
                        {
                            panelList.AddRange(childPanelList);
                        }
                    }
                }
                else if (uiElement is Panel)
                {
                    panelList.Add(uiElement as Panel);
                }
                else if (uiElement is Viewbox)
                {
                    List<Panel> childPanelList = GetPanel((uiElement as Viewbox).Child);
                    if (childPanelList != null && childPanelList.Count > 0)
                    {
                        panelList.AddRange(childPanelList);
                    }
                }
                else if (uiElement is TabControl)
                {
                    // The foreach casts every item to TabItem, so the items must be TabItem
                    // objects; content from all tabs is gathered, not just the selected one.
                    foreach (TabItem item in (uiElement as TabControl).Items)
                    {
                        if (item.Content is UIElement)
                        {
                            List<Panel> childPanelList = GetPanel(item.Content as UIElement);
                            if (childPanelList != null && childPanelList.Count > 0)
                            {
                                panelList.AddRange(childPanelList);
                            }
                        }
                    }
                }
            }
            return panelList;
        }

        /// <summary>
        /// 获取指定控件集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="uiControls"></param>
        /// <returns></returns>
        public static List<T> GetControls<T>(UIElementCollection uiControls) where T : ElementBase
        {
            // Results follow the collection order, with matches from a nested container inserted
            // where that container sits. Nested panels, content controls and tab contents are
            // entered through GetPanel.
            List<T> groupControls = new List<T>();
            foreach (UIElement uiElement in uiControls)
            {
                // An ElementBase is a leaf: it is added only when it is also a T, and its own
                // content is never searched. This test must stay ahead of the ContentControl and
                // Panel branches, or such a control would be descended into instead of collected.
                if (uiElement is ElementBase)
                {
                    if (uiElement is T)
                    {
                        groupControls.Add(uiElement as T);
                    }
                }
                else if (uiElement is ContentControl)
                {
                    if (GetPanel(uiElement as ContentControl) != null)
                    {
                        List<Panel> panels = GetPanel(uiElement as ContentControl);
                        if (panels != null && panels.Count > 0)
                        {
                            foreach (Panel childPanel in panels)
                            {
                                groupControls.AddRange(GetControls<T>(childPanel.Children));
                            }
                        }
                    }
                }
                else if (uiElement is Panel)
                {
                    groupControls.AddRange(GetControls<T>((uiElement as Panel).Children));
                }
                else if (uiElement is TabControl)
                {
                    foreach (TabItem item in (uiElement as TabControl).Items)
                    {
                        if (item.Content is UIElement)
                        {
                            List<Panel> panels = GetPanel(item.Content as UIElement);
                            if (panels != null && panels.Count > 0)
                            {
                                foreach (Panel childPanel in panels)
                                {
                                    groupControls.AddRange(GetControls<T>(childPanel.Children));
                                }
                            }
                        }
                    }
                }
            }
            return groupControls;
        }

        /// <summary>
        /// 设置生成值的控件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="uIElement"></param>
        /// <param name="isSubmit"></param>
        public static void SetSubmitControls<T>(UIElement uIElement, bool isSubmit) where T : ElementBase
        {
            //子控件集合
            List<UIElement> elementChildren = new List<UIElement>();
            // An ElementBase ends the recursion because nothing is queued for it. Its IsSubmit is
            // written only when IsAllModify is set, as the AND of IsVisiblility, the incoming flag
            // and IsDateTimeSubmit.
            if (uIElement is ElementBase)
            {
                ElementBase elementBase = uIElement as ElementBase;
                if (elementBase.IsAllModify)
                {
                    elementBase.IsSubmit = elementBase.IsVisiblility()
                                           && isSubmit
                                           && elementBase.IsDateTimeSubmit();
                }
            }
            //如果选项卡控件，则
            else if (uIElement is TabControl)
            {
                // Content that is not a UIElement becomes null here and is skipped by the null
                // check below.
                foreach (TabItem tabItem in (uIElement as TabControl).Items)
                {
                    elementChildren.Add(tabItem.Content as UIElement);
                }
            }
            else if (uIElement is Viewbox)
            {
                Viewbox viewBoxControl = uIElement as Viewbox;
                elementChildren.Add(viewBoxControl.Child);
            }
            //如果是面板，继续层叠遍历
            else if (uIElement is Panel)
            {
                foreach (UIElement uiElement in (uIElement as Panel).Children)
                {
                    elementChildren.Add(uiElement);
                }
            }
            //如果是内容控件，继续层叠遍历
            else if (uIElement is ContentControl && !(uIElement is Button))
            {
                ContentControl contentControl = uIElement as ContentControl;
                if (contentControl.Content as UIElement != null)
                {
                    elementChildren.Add(contentControl.Content as UIElement);
                }
            }
            // Each child gets the parent's flag ANDed with its own IsVisiblility result, so a
            // false flag stays false for the whole subtree. Example: if IsVisiblility is false for
            // a Grid, every ElementBase with IsAllModify beneath it ends with IsSubmit false. The
            // cast requires every queued child to be a FrameworkElement.
            foreach (UIElement uiElement in elementChildren)
            {
                if (uiElement != null)
                {
                    SetSubmitControls<T>(uiElement, ((FrameworkElement)uiElement).IsVisiblility() & isSubmit);
                }
            }
        }

        /// <summary>
        /// 父元素是否勾选
        /// </summary>
        /// <param name="frameworkElement"></param>
        public static bool IsParentSubmit(FrameworkElement frameworkElement, bool isCheckedEnable)
        {
            // Here true comes back at once, and no ancestor is examined.
            if (frameworkElement == null ||
                (frameworkElement is ElementBase && (((ElementBase)frameworkElement).IsAI_VMDPage() ||
                ((ElementBase)frameworkElement).IsAI_VMD360DegreePage() ||
                ((ElementBase)frameworkElement).IsActionScheduleTab())))
            {
                return true;
            }
            // Taken once from the starting element; it lets a MaterialDesign Card ancestor end the
            // climb early.
            var isChecked = frameworkElement is ElementBase && ((ElementBase)frameworkElement).IsAI_VMDPageDepth();
            // Climbs the logical Parent chain, not the visual tree, and stops below a Page or at
            // the root, so the Page itself is never tested; each parent is cast to
            // FrameworkElement.
            while (frameworkElement.Parent != null && !(frameworkElement.Parent is Page))
            {
                frameworkElement = (FrameworkElement)frameworkElement.Parent;
                if (isCheckedEnable)
                {
                    // Any ancestor for which IsVisiblility is false, or which is disabled, makes
                    // the result false.
                    if (!frameworkElement.IsVisiblility() || !frameworkElement.IsEnabled)
                    {
                        return false;
                    }
                }
                else
                {
                    // Without isCheckedEnable, only visibility counts, and this ancestor returns
                    // true before its own visibility or anything above it is checked.
                    if (frameworkElement is AlarmNotificationTabItem)  //アラーム通知表は常に反映対象外
                    {
                        return true;
                    }
                    else if (!frameworkElement.IsVisiblility())
                    {
                        return false;
                    }
                }
                // The Card has already passed the checks above, so it counts only if it is
                // visible, and also enabled when isCheckedEnable is set.
                if (isChecked && frameworkElement is MaterialDesignThemes.Wpf.Card)
                {
                    return true;
                }
            }
            // Reaching a Page or the root means every ancestor in between passed.
            return true;
        }
    }
}
