using MahApps.Metro.Controls;
using Lorvolin.Bus.AdminConsole.RenneVel.Control.Windows;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    /// <summary>
    /// Progress Window Behavior
    /// </summary>
    public static class ProgressWindowBehavior
    {
        /// <summary>
        /// Progress window
        /// </summary>
        private static ProgressWindowView progressWindow = null;

        /// <summary>
        /// DependencyProperty to set the value for the ProgressDialog Title
        /// </summary>
        public static readonly DependencyProperty ProgressWindowTitleProperty =
            DependencyProperty.RegisterAttached("ProgressWindowTitle", typeof(string), typeof(ProgressWindowBehavior), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Gets the value for the ProgressWindow Title
        /// </summary>
        /// <param name="window">The MetroWindow holding the ProgressWindow</param>
        /// <returns>The Title string</returns>
        public static string GetProgressWindowTitle(MetroWindow window)
        {
            // Validate parameter
            if (window == null) { throw new ArgumentNullException("window"); }

            // Get property to return
            return (string)window.GetValue(ProgressWindowTitleProperty);
        }

        /// <summary>
        /// Sets the value for the ProgressWindow Title
        /// </summary>
        /// <param name="window">The MetroWindow holding the ProgressWindow</param>
        /// <param name="title">The value to set the Title property to</param>
        public static void SetProgressWindowTitle(MetroWindow window, string title)
        {
            // Validate parameter
            if (window == null) { throw new ArgumentNullException("window"); }

            // Set the property to the value
            window.SetValue(ProgressWindowTitleProperty, title);
        }

        /// <summary>
        /// DependencyProperty to set the value for the OpenProgressWindow
        /// </summary>
        public static readonly DependencyProperty OpenProgressWindowProperty =
            DependencyProperty.RegisterAttached("OpenProgressWindow", typeof(bool), typeof(ProgressWindowBehavior), new PropertyMetadata(false, OpenProgressWindowPropertyCallback));

        /// <summary>
        /// Gets the value for the OpenProgressWindow
        /// </summary>
        /// <param name="window">The MetroWindow holding the ProgressWindow</param>
        /// <returns>The OpenProgressWindow flag</returns>
        public static bool GetOpenProgressWindow(MetroWindow window)
        {
            // Validate parameter
            if (window == null) { throw new ArgumentNullException("window"); }

            // Get property to return
            return (bool)window.GetValue(OpenProgressWindowProperty);
        }

        /// <summary>
        /// Sets the value for the OpenProgressWindow
        /// </summary>
        /// <param name="window">The MetroWindow holding the ProgressWindow</param>
        /// <param name="state">The value to set the value to</param>
        public static void SetOpenProgressWindow(MetroWindow window, bool state)
        {
            // Validate parameter
            if (window == null) { throw new ArgumentNullException("window"); }

            // Set the property to the value
            window.SetValue(OpenProgressWindowProperty, state);
        }

        /// <summary>
        /// Open progress window callback
        /// </summary>
        /// <param name="d">The DependencyObject holding the property</param>
        /// <param name="e">The EventArgs for the event</param>
        private static void OpenProgressWindowPropertyCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Convert the object to a metro window
            MetroWindow window = d as MetroWindow;

            // Validate convertion
            if (window == null) { return; }

            // When the property changes to true
            if ((bool)e.NewValue == true)
            {
                // Only a DataContext of type EnlargeThumbnailViewModel is handled here; with any
                // other DataContext clRet is null and the lines below throw.
                EnlargeThumbnailViewModel clRet = window.DataContext as EnlargeThumbnailViewModel;
                // The single static field keeps one progress window for the whole process, so a
                // second open before a close replaces the reference held here.
                progressWindow = ProgressWindowView.Instance(clRet);
                // 処理中のウィンドウに更新対象を持つウィンドウのMACアドレスを持たせる
                progressWindow.Tag = clRet.MacAddress;
                // The message is set before CheckOpenEvent and OpenWindow so the window shows the
                // right text when it first appears.
                progressWindow.TextMessage = clRet.ProgressWindowitle;
                // Open the progress window
                progressWindow.CheckOpenEvent(clRet);
                clRet.OpenWindow(window, progressWindow);

                // MainGrid is disabled while the progress window is open so the user cannot edit
                // settings during the camera request; a window without that name skips this step.
                Grid grid = window.FindName("MainGrid") as Grid;
                if (grid != null)
                {
                    // Only a change to true opens the window; a change back to false does nothing
                    // here, because closing is driven by CloseProgressWindow.
                    grid.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// DependencyProperty to set the value for the CloseProgressWindow
        /// </summary>
        public static readonly DependencyProperty CloseProgressWindowProperty =
            DependencyProperty.RegisterAttached("CloseProgressWindow", typeof(bool), typeof(ProgressWindowBehavior), new PropertyMetadata(false, CloseProgressWindowPropertyCallback));

        /// <summary>
        /// Gets the value for the CloseProgressWindow
        /// </summary>
        /// <param name="window">The MetroWindow holding the ProgressWindow</param>
        /// <returns>The CloseProgressWindow flag</returns>
        public static bool GetCloseProgressWindow(MetroWindow window)
        {
            // Validate parameter
            if (window == null) { throw new ArgumentNullException("window"); }

            // Get property to return
            return (bool)window.GetValue(CloseProgressWindowProperty);
        }

        /// <summary>
        /// Sets the value for the CloseProgressWindow
        /// </summary>
        /// <param name="window">The MetroWindow holding the ProgressWindow</param>
        /// <param name="state">The value to set the value to</param>
        public static void SetCloseProgressWindow(MetroWindow window, bool state)
        {
            // Validate parameter
            if (window == null) { throw new ArgumentNullException("window"); }

            // Set the property to the value
            window.SetValue(CloseProgressWindowProperty, state);
        }

        /// <summary>
        /// Close progress window callback
        /// </summary>
        /// <param name="d">The DependencyObject holding the property</param>
        /// <param name="e">The EventArgs for the event</param>
        private static void CloseProgressWindowPropertyCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Unlike the open callback, this one runs on every change, true or false, so resetting
            // the flag also calls CloseWindow.
            MetroWindow window = d as MetroWindow;
            if (window == null) { return; }

            // Close the progress window
            (window.DataContext as EnlargeThumbnailViewModel).CloseWindow();

            // Re-enabling MainGrid reverses the disable done when the progress window was opened.
            Grid grid = window.FindName("MainGrid") as Grid;
            if (grid != null)
            {
                grid.IsEnabled = true;
            }
        }
    }
}
