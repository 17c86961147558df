/*
 * Keeps one settings page per camera MAC address and page type, and shows it in the attached Frame
 * each time PageType changes. The change callback hooks the Frame once, takes the page from a
 * static cache that every FrameBehavior shares (building and storing it on a miss), navigates to
 * it, asks the view model to refresh for that type and then empties the back stack.
 * DonotNavigating cancels back, forward and refresh navigations, so only new navigations reach the
 * Frame.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using System.Windows.Navigation;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    /// <summary>
    /// Frame Behavior class
    /// Creates new screen in each multi-screen and reflects imported properties.
    /// </summary>
    public class FrameBehavior : Behavior<Frame>
    {
        /// <summary>
        /// Frame.
        /// </summary>
        private Frame m_Frame;

        #region Property
        /// <summary>
        /// Page type
        /// </summary>
        public static readonly DependencyProperty PageTypeProperty =
            DependencyProperty.Register("PageType", typeof(Type), typeof(FrameBehavior),
                new PropertyMetadata(typeof(Page), PropertyChangedCallback));

        /// <summary>
        /// Page Type.
        /// </summary>
        public Type PageType
        {
            get { return (Type)this.GetValue(PageTypeProperty); }
            set { this.SetValue(PageTypeProperty, value); }
        }
        #endregion

        /// <summary>
        /// Set property , process
        /// </summary>
        /// <param name="d">Dependency property object.</param>
        /// <param name="e">Event information.</param>
        private static void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // This runs only when PageType changes, not for its default value. Before attach,
                // AssociatedObject is null and nothing happens, so a value set then is shown only
                // after a later change.
                FrameBehavior instance = (FrameBehavior)d;
                Frame frame = instance.AssociatedObject;

                if (frame != null)
                {
                    // m_Frame marks that the Navigating handler is already added, so later changes
                    // don't subscribe it again.
                    if (instance.m_Frame == null)
                    {
                        instance.m_Frame = frame;
                        instance.m_Frame.Navigating += DonotNavigating;
                    }

                    if (instance.PageType != null)
                    {
                        object obj = GetSettingPageByType(instance.PageType, frame.DataContext);
                        frame.Navigate(obj);//根据DataContext获取Page，并再不重新创建Page的情况下刷新Page的数据
                        ((EnlargeThumbnailViewModel)frame.DataContext).RefreshViewModel(instance.PageType);
                    }
                    // This empties the journal so there is nothing to go back to.
                    while (frame.CanGoBack)
                    {
                        frame.RemoveBackEntry();
                    }
                }
            }
            catch (Exception ex)
            {
                // If the DataContext is null or not an EnlargeThumbnailViewModel, the refresh cast
                // or call throws after navigation has started. The back stack is then left as it
                // is, and the error is only logged.
                LogHelper.WriteLog(ex, "");
            }
        }

        /// <summary>
        /// Cancel Navigating
        /// </summary>
        /// <param name="sender">Frame</param>
        /// <param name="e">Arguments</param>
        private static void DonotNavigating(Object sender, NavigatingCancelEventArgs e)
        {
            // New navigations, such as the Navigate call in the change callback, still pass.
            if (e.NavigationMode == NavigationMode.Refresh
                || e.NavigationMode == NavigationMode.Forward
                || e.NavigationMode == NavigationMode.Back)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 获取页面
        /// </summary>
        private static Dictionary<string, Dictionary<Type, object>> m_SettingPageControllerDic
            = new Dictionary<string, Dictionary<Type, object>>();

        /// <summary>
        /// 判断指定ipconfig是否存在该type的page
        /// </summary>
        /// <param name="mac">mac address</param>
        /// <param name="type">type</param>
        /// <returns>true or false</returns>
        private static Boolean IsSettingPageExists(string mac, Type type)
        {
            // The result is true only when the MAC has an entry, that entry is non-null and it
            // holds the type. A null MAC makes the Dictionary lookup throw ArgumentNullException.
            Boolean ret = false;

            if (m_SettingPageControllerDic.ContainsKey(mac)
                && m_SettingPageControllerDic[mac] != null
                && m_SettingPageControllerDic[mac].ContainsKey(type))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 创建并添加页面到集合
        /// </summary>
        private static void AddNewPageToDic(string mac, Type type, object obj)
        {
            // Entries are never removed, so cached pages live as long as the process. The inner
            // Add throws on a duplicate type; its one caller checks IsSettingPageExists first.
            if (m_SettingPageControllerDic.ContainsKey(mac))
            {
                if (m_SettingPageControllerDic[mac] == null)
                {
                    m_SettingPageControllerDic[mac] = new Dictionary<Type, object>();
                }
                m_SettingPageControllerDic[mac].Add(type, obj);
            }
            else
            {
                m_SettingPageControllerDic[mac] = new Dictionary<Type, object>()
                {
                    {type, obj}
                };
            }
        }

        /// <summary>
        /// 获取页面实例，仅用于图像设置
        /// </summary>
        private static object GetSettingPageByType(Type type, object dataContext)
        {
            object retObj = null;

            // Only this view model type is cached, keyed by its MacAddress. Any other DataContext,
            // including null, gets a new, uncached page on each call.
            if (dataContext is EnlargeThumbnailViewModel viewmodel)
            {
                if (IsSettingPageExists(viewmodel.MacAddress, type))
                {
                    retObj = m_SettingPageControllerDic[viewmodel.MacAddress][type];

                    if (retObj is Page page && page.DataContext != dataContext)
                    {
                        page.DataContext = dataContext;//最初创建ImageRotateControllerPage Page-DataContext绑定了多长设备的共用的DataContext，此处根据具体情况重新赋值DataContext 
                    }
                }
                else
                {
                    retObj = CreateSettingPageByType(type, dataContext);
                    // A null result from a failed creation is stored too, so later calls for the
                    // same MAC and type get null back instead of retrying.
                    AddNewPageToDic(viewmodel.MacAddress, type, retObj);
                }
            }
            else
            {
                retObj = CreateSettingPageByType(type, dataContext);
            }

            return retObj;
        }

        /// <summary>
        /// 创建页面实例
        /// </summary>
        private static object CreateSettingPageByType(Type type, object dataContext)
        {
            object retObj = null;

            try
            {
                // The type needs a public constructor taking one argument that accepts
                // dataContext. If none fits or the constructor throws, the error is logged and
                // null is returned.
                retObj = Activator.CreateInstance(type, dataContext);
                // The page's view model reads the camera each time the page is shown and frees
                // what the page holds when it is left.
                if (retObj is Page page)
                {
                    // The handlers read page.DataContext when the event fires, so after
                    // GetSettingPageByType swaps it they act on the current view model. A null
                    // view model or a null GetAllViewMode result skips the call.
                    page.Loaded += (sender, e) => (page.DataContext as EnlargeThumbnailViewModel)?.GetAllViewMode(type)?.LoadedEventCommand.Execute(e);
                    page.Unloaded += (sender, e) => (page.DataContext as EnlargeThumbnailViewModel)?.GetAllViewMode(type)?.UnloadedEventCommand.Execute(e);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, "");
            }

            return retObj;
        }
    }
}
