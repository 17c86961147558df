/*
 * Passes the width of a schedule graph Grid to the current view model. Each change of the bound
 * GraphGridActualWidth, once attached and when the grid's DataContext is an
 * EnlargeThumbnailViewModel, calls ScheduleGraphWidthChanged on GetCurrentViewModel's result. The
 * width passed is reduced by a fixed allowance, and no scaling ratio is applied.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    /// <summary>
    /// スケジュールグラフの幅の変更を検知するBehavior
    /// </summary>
    public class ScheduleGraphBehavior : Behavior<Grid>
    {
        /// <summary>
        /// Pixels taken off the width. For example, 402 is passed as 400.
        /// </summary>
        private const int LeftAndRighyPx = 2;

        /// <summary>
        /// グラフ表示領域の幅
        /// </summary>
        public static readonly DependencyProperty GraphGridActualWidthProperty =
            DependencyProperty.Register("GraphGridActualWidth", typeof(double), typeof(ScheduleGraphBehavior),
            new PropertyMetadata(0.0D, GraphGridActualWidthChangeCallBack));

        public double GraphGridActualWidth
        {
            get => (double)GetValue(GraphGridActualWidthProperty);
            set => SetValue(GraphGridActualWidthProperty, value);
        }

        /// <summary>
        /// プロパティ変更時に作動する関数
        /// </summary>
        /// <param name="d">依存オブジェクト</param>
        /// <param name="e">依存関係プロパティ変更イベント引数</param>
        private static void GraphGridActualWidthChangeCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ScheduleGraphBehavior behavior = (ScheduleGraphBehavior)d;

            if (behavior.AssociatedObject != null)
            {
                EnlargeThumbnailViewModel viewModel = behavior.AssociatedObject.DataContext as EnlargeThumbnailViewModel;
                // A null DataContext, or one of another type, skips the update.
                if (viewModel != null)
                {
                    viewModel.GetCurrentViewModel().ScheduleGraphWidthChanged((behavior.GraphGridActualWidth - LeftAndRighyPx));
                }
            }
        }
    }
}
