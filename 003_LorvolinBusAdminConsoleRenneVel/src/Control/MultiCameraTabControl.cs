/*
 * Provides two attached properties that adapt a TabControl to the camera model reported by
 * CameraInfoModelMgr. Setting IsMultiCameraTabControl collapses the whole TabControl unless the
 * model is a multi-camera one. For a multi-camera model it stores the channel number in the
 * control's Tag, and a Loaded handler later reads it to hide the fourth tab for MultiNo3.
 * EnabledChannelNo works independently, showing the tabs up to a given channel and collapsing the
 * rest.
 */
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    ///     独自属性实现，类似Grid的Row属性等，详解:https://docs.microsoft.com/ja-jp/dotnet/framework/wpf/advanced/attached-properties-overview
    ///     调用方法都是MultiCameraTabControl.IsMultiCameraTabControl 等
    /// </summary>
    public class MultiCameraTabControl : DependencyObject
    {
        /// <summary>
        ///     标志一个TabControl是否是多重摄像机TabControl
        /// </summary>
        public static readonly DependencyProperty IsMultiCameraTabControlProperty =
            DependencyProperty.RegisterAttached(
                "IsMultiCameraTabControl", typeof(bool), typeof(MultiCameraTabControl),
                new PropertyMetadata(false, IsMultiCameraTabControlCallBack));

        public static bool GetIsMultiCameraTabControl(DependencyObject obj)
        {
            return (bool) obj.GetValue(IsMultiCameraTabControlProperty);
        }

        public static void SetIsMultiCameraTabControl(DependencyObject obj, bool value)
        {
            obj.SetValue(IsMultiCameraTabControlProperty, value);
        }

        /// <summary>
        ///     Tab控件页数动态显示
        /// </summary>
        public static readonly DependencyProperty EnabledChannelNoProperty =
            DependencyProperty.RegisterAttached(
                "EnabledChannelNo", typeof(CameraChannelNoT?), typeof(MultiCameraTabControl),
                new PropertyMetadata(null, EnabledChannelNoCallBack));

        public static CameraChannelNoT? GetEnabledChannelNo(DependencyObject obj)
        {
            return (CameraChannelNoT?) obj.GetValue(EnabledChannelNoProperty);
        }

        public static void SetEnabledChannelNo(DependencyObject obj, CameraChannelNoT? value)
        {
            obj.SetValue(EnabledChannelNoProperty, value);
        }

        /// <summary>
        ///     IsMultiCameraTabControl属性的设置
        ///     如果该机型有多重摄像机功能则根据机型的摄像机数显示tabcontrol
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void IsMultiCameraTabControlCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Attaching to anything other than a TabControl is ignored. e.NewValue is not read, so
            // any change of the property, to true or back to false, runs the same check.
            var tabControl = d as TabControl;

            if (tabControl != null)
            {
                var infoModel = CameraInfoModelMgr.Instance.GetCameraModelInfo();
                if (infoModel.IsNextMultiCamera())
                {
                    // Hiding a tab is deferred to Loaded, where the item count is checked; every
                    // run of this branch adds one more subscription.
                    tabControl.Loaded += control_Loaded;
                    tabControl.Tag = infoModel.CameraModel.GetCameraChannelNo();
                }
                else
                {
                    tabControl.Visibility = Visibility.Collapsed;
                }
            }
        }
        /// <summary>
        ///     MultiNo3的机器在有四个Tab项时隐藏Channel4
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void control_Loaded(object sender, RoutedEventArgs e)
        {
            // Acts only when the Tag holds a NextMultiNoT, as stored by the callback above.
            if (sender is TabControl && ((TabControl) sender).Tag is NextMultiNoT)
            {
                var tabControl = sender as TabControl;
                // Only a MultiNo3 control with exactly four items changes; controls with other
                // item counts are left as they are.
                if (((NextMultiNoT) tabControl.Tag == NextMultiNoT.MultiNo3) && (tabControl.Items.Count == 4))
                {
                    (tabControl.Items[3] as TabItem).Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        ///     当IN_930这类机型需要显示一个数时要控制哪个Tab项可见
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void EnabledChannelNoCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var tabControl = d as TabControl;

            // A null value, that is, clearing the property, changes nothing, so the tabs keep
            // their last visibility.
            if (e.NewValue is CameraChannelNoT?)
            {
                if (((CameraChannelNoT?) e.NewValue).HasValue)
                {
                    // The item count is cast to the channel enum so the loop can compare channels
                    // directly; (int)i - 1 turns each channel into a zero-based item index counted
                    // from Ch1.
                    var itemCount = (CameraChannelNoT) tabControl.Items.Count;
                    var enabledChannel = ((CameraChannelNoT?) e.NewValue).Value;

                    // Each tab whose channel is at or below the enabled channel is shown and each
                    // later one is collapsed; with four tabs, enabling the channel one above Ch1
                    // shows the first two.
                    for (var i = CameraChannelNoT.Ch1; i <= itemCount; i++)
                    {
                        (tabControl.Items[(int) i - 1] as TabItem).Visibility = i <= enabledChannel
                            ? Visibility.Visible
                            : Visibility.Collapsed;
                    }
                }
            }
        }
    }
}
