/*
 * A TextBlock for menu items that picks its foreground whenever DisEnableForeground is set or
 * changed: the shared ForeColorBase brush while enabled, plain gray while disabled.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    public class MenuItemTextBlock : TextBlock
    {
        /// <summary>
        /// DisEnableForeground
        /// </summary>
        public static readonly DependencyProperty DisEnableForegroundProperty = DependencyProperty.Register("DisEnableForeground", typeof(SolidColorBrush), typeof(MenuItemTextBlock), new PropertyMetadata(null, SetDisEnableForeground));

        /// <summary>
        /// DisEnableForeground
        /// </summary>
        public SolidColorBrush DisEnableForeground
        {
            get { return (SolidColorBrush)GetValue(DisEnableForegroundProperty); }
            set { SetValue(DisEnableForegroundProperty, value); }
        }

        /// <summary>
        /// プロパティーの変更時に呼ばれるメソッド
        /// </summary>
        /// <param name="d">依存関係オブジェクト</param>
        /// <param name="e">プロパティー変更のデータ</param>
        private static void SetDisEnableForeground(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var menuItemTextBlock = (MenuItemTextBlock)d;

            // The brush comes from the enabled state at the moment the property changes, not from
            // the brush just assigned.
            if (menuItemTextBlock.IsEnabled)
            {
                // FindResource throws if no resource named ForeColorBase is in scope; a resource
                // of any other type leaves Foreground unchanged.
                var resource = menuItemTextBlock.FindResource("ForeColorBase");
                if (resource is SolidColorBrush)
                {
                    menuItemTextBlock.Foreground = (SolidColorBrush)resource;
                }
            }
            else
            {
                menuItemTextBlock.Foreground = new SolidColorBrush(Colors.Gray);
            }

        }

    }
}
