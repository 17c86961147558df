/*
 * Hosts the schedule page and redirects mouse-wheel scrolling over the schedule grid to an outer
 * scroll viewer, reached through the page's view model. The wheel handler needs the DataContext to
 * be an EnlargeThumbnailViewModel whose EnlargeWindow is set; any other DataContext type makes its
 * cast throw.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;
using Microsoft.DwayneNeed.Controls;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;
namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandView
{
    /// <summary>
    /// SettingPage_Action_Schedule.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPage_Action_Schedule : Page
    {
        /// <summary>
        /// Reassigned on every wheel event rather than cached once, so it follows whatever window
        /// the view model holds at that moment.
        /// </summary>
        private ScrollViewer m_ScrollViewer;

        /// <summary>
        /// SettingPage_Action_Schedule
        /// </summary>
        public SettingPage_Action_Schedule()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SettingPage_Action_Schedule
        /// </summary>
        /// <param name="vm">vm</param>
        public SettingPage_Action_Schedule(object vm)
        {
            InitializeComponent();

            this.DataContext = vm;
        }

        /// <summary>
        /// スケジュール一覧マウスホイールのトリガー
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void ScheduleDataGrid_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            m_ScrollViewer = ((EnlargeThumbnailViewModel)DataContext).EnlargeWindow.frameScrollViewer;
            double off;
            // Wheel delta is positive when turning away from the user, so subtracting it scrolls
            // content up: offset 300 with delta 120 moves to 180.
            off = m_ScrollViewer.ContentVerticalOffset - e.Delta;
            m_ScrollViewer.ScrollToVerticalOffset(off);
        }
    }
}
