/*
 * Code-behind for the schedule settings page, which sends mouse-wheel movement to the scroll
 * viewer of a thumbnail window taken from the view model at construction. Each wheel event jumps
 * that viewer fully to its top or bottom.
 */
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using DataGrid = System.Windows.Controls.DataGrid;
using ViewModel = Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.View
{
    /// <summary>
    /// SettingPage_Schedule.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_Schedule : Page
    {
        /// <summary>
        /// This is set once in the constructor, and while it is null the wheel handler does
        /// nothing.
        /// </summary>
        ScrollViewer m_ScrollViewer;
        public SettingPage_Schedule()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="vm">ViewModel</param>
        public SettingPage_Schedule(object vm)
        {
            this.InitializeComponent();
            this.DataContext = vm;

            // Enlarge Thumbnail Window抽出
            EnlargeThumbnail thumbnailWindow = ((ViewModel.EnlargeThumbnailViewModel)vm).EnlargeWindow;
            if (thumbnailWindow != null)
            {
                m_ScrollViewer = thumbnailWindow.frameScrollViewer;
            }
            else
            {
                m_ScrollViewer = null;
            }
        }

        /// <summary>
        /// マウスホイールのスクロール振る舞い
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScheduleDataGrid_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (m_ScrollViewer != null)
            {
                // A positive delta means the wheel turned forward, while zero or negative goes to
                // the bottom, and each event jumps all the way rather than by a step.
                if (e.Delta > 0)
                {
                    //Go top
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        m_ScrollViewer.ScrollToTop();
                    }), System.Windows.Threading.DispatcherPriority.Normal);
                }
                else
                {
                    //Go bottom
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        m_ScrollViewer.ScrollToBottom();
                    }), System.Windows.Threading.DispatcherPriority.Normal);
                }
            }
        }
    }
}
