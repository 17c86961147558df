// Stand-in for MahApps.Metro, which NuGet does not serve here. Written from its callers in 002
// and 003: MetroWindow (a Window with RightWindowCommands), WindowCommands, FlipView and
// ProgressRing, each a plain WPF type deriving from the nearest WPF class.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]
[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls.Dialogs")]
[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/shared", "MahApps.Metro")]
[assembly: XmlnsPrefix("http://metro.mahapps.com/winfx/xaml/controls", "mah")]

namespace MahApps.Metro.Controls
{
    /// <summary>A window whose title bar can hold window commands on its right.</summary>
    public class MetroWindow : Window
    {
        public static readonly DependencyProperty RightWindowCommandsProperty =
            DependencyProperty.Register("RightWindowCommands", typeof(WindowCommands), typeof(MetroWindow), new PropertyMetadata(null));

        public WindowCommands RightWindowCommands
        {
            get { return (WindowCommands)GetValue(RightWindowCommandsProperty); }
            set { SetValue(RightWindowCommandsProperty, value); }
        }
    }

    /// <summary>The buttons shown in a MetroWindow's title bar.</summary>
    public class WindowCommands : ToolBar
    {
    }

    /// <summary>Shows one of its items at a time; the selected index is the page shown.</summary>
    public class FlipView : Selector
    {
        public FlipView()
        {
            // Like a carousel it starts on its first page.
            Loaded += (s, e) =>
            {
                if (SelectedIndex < 0 && Items.Count > 0)
                {
                    SelectedIndex = 0;
                }
            };
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            // Only the selected page is visible.
            for (int i = 0; i < Items.Count; i++)
            {
                if (ItemContainerGenerator.ContainerFromIndex(i) is UIElement page)
                {
                    page.Visibility = i == SelectedIndex ? Visibility.Visible : Visibility.Collapsed;
                }
            }
        }
    }

    /// <summary>A busy indicator shown while IsActive is true.</summary>
    public class ProgressRing : Control
    {
        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register("IsActive", typeof(bool), typeof(ProgressRing), new PropertyMetadata(true, OnIsActiveChanged));

        public bool IsActive
        {
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }

        private static void OnIsActiveChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ProgressRing)d).Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Hidden;
        }
    }
}
