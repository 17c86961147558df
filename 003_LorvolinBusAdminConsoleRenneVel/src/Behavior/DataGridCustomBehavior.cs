/*
 * Forwards the width of a DataGrid to the current view model. Each change of the bound
 * DataGridActualWidth, once the behavior is attached, runs the callback. The callback takes the
 * grid's EnlargeThumbnailViewModel DataContext, subtracts a fixed pixel allowance, and divides by
 * the ratio from CommonFunc.CalculationWidthScalingRatio. It passes the result to
 * DataGridWidthChanged on the view model returned by GetCurrentViewModel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Behavior
{
    /// <summary>
    /// DataGridの変更を検知するBehavior
    /// </summary>
    public class DataGridCustomBehavior : Behavior<DataGrid>
    {
        /// <summary>
        /// Pixels taken off the measured width before it is divided by the scaling ratio.
        /// </summary>
        private const int LeftAndRighyPx = 17;

        /// <summary>
        /// 表示セルの幅の計算時に使用する。
        /// 列の合計の幅は DataGridにPropertyカスタムの値に連動しない
        /// </summary>
        public static readonly DependencyProperty DataGridActualWidthProperty =
            DependencyProperty.Register("DataGridActualWidth", typeof(double), typeof(DataGridCustomBehavior),
            new PropertyMetadata(0.0D, DataGridActualWidthChangeCallBack));

        public double DataGridActualWidth
        {
            get => (double)GetValue(DataGridActualWidthProperty);
            set => SetValue(DataGridActualWidthProperty, value);
        }

        /// <summary>
        /// プロパティ変更時に作動する関数
        /// </summary>
        /// <param name="d">依存オブジェクト</param>
        /// <param name="e">依存関係プロパティ変更イベント引数</param>
        private static void DataGridActualWidthChangeCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DataGridCustomBehavior behavior = (DataGridCustomBehavior)d;

            if (behavior.AssociatedObject != null)
            {
                DataGrid dataGrid = behavior.AssociatedObject;

                EnlargeThumbnailViewModel viewModel = dataGrid.DataContext as EnlargeThumbnailViewModel;
                if (dataGrid.DataContext != null)
                {
                    // The allowance is removed before dividing. For example, a width of 817 with a
                    // ratio of 1.25 gives (817 - 17) / 1.25 = 640.
                    double repairWidth = (behavior.DataGridActualWidth - LeftAndRighyPx) / CommonFunc.CalculationWidthScalingRatio();
                    viewModel.GetCurrentViewModel().DataGridWidthChanged(repairWidth);
                }
            }
        }
    }
}
