/*
 * Extends Border with the grid position of one image mask region, plus a selection flag and the
 * region's points. The position is kept in two independent coordinate pairs: a MaskArea row/column
 * and a MaskAreaCamera row/column. The positions and the flag are dependency properties, so they
 * can be bound and styled, while PointArray is a plain CLR property. SetRowAndColumn takes untyped
 * row and column objects and routes each to the matching pair by its runtime type, leaving the
 * other pair as it was.
 */
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;
using Lorvolin.Bus.AdminConsole.RenneVel.ViewModel;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    /// <summary>
    ///     接收单个图像区域边界属性
    /// </summary>
    public class CustomBorder : Border
    {
        /// <summary>
        ///     定义接收区域所在行列DP
        /// </summary>
        public static readonly DependencyProperty RowIndexProperty =
            DependencyProperty.Register("RowIndex", typeof(MaskAreaRowT), typeof(CustomBorder),
                new PropertyMetadata(MaskAreaRowT.Row1));

        /// <summary>
        /// Defaults to the zero value of MaskAreaColumnT, whereas the row properties name Row1
        /// explicitly.
        /// </summary>
        public static readonly DependencyProperty ColumnIndexProperty =
            DependencyProperty.Register("ColumnIndex", typeof(MaskAreaColumnT), typeof(CustomBorder),
                new PropertyMetadata(default(MaskAreaColumnT)));


        public static readonly DependencyProperty MaskAreaCameraRowProperty =
            DependencyProperty.Register("MaskAreaCameraRow", typeof(MaskAreaCameraRowT), typeof(CustomBorder),
                new PropertyMetadata(MaskAreaCameraRowT.Row1));

        public static readonly DependencyProperty MaskAreaCameraColumnProperty =
            DependencyProperty.Register("MaskAreaCameraColumn", typeof(MaskAreaCameraColumnT), typeof(CustomBorder),
                new PropertyMetadata(default(MaskAreaCameraColumnT)));

        /// <summary>
        ///     定义是否被选中DP
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(CustomBorder), new PropertyMetadata(false));

        /// <summary>
        ///     Moton的行索引
        /// </summary>
        public MaskAreaRowT MaskAreaRow
        {
            // Backed by the property registered under the name RowIndex, so the wrapper name and
            // the registered name differ; the same holds for MaskAreaColumn and ColumnIndex.
            get => (MaskAreaRowT) GetValue(RowIndexProperty);
            set => SetValue(RowIndexProperty, value);
        }

        /// <summary>
        ///     Moton的列索引
        /// </summary>
        public MaskAreaColumnT MaskAreaColumn
        {
            get => (MaskAreaColumnT) GetValue(ColumnIndexProperty);
            set => SetValue(ColumnIndexProperty, value);
        }

        /// <summary>
        ///     ActiveTamper的行索引
        /// </summary>
        public MaskAreaCameraRowT MaskAreaCameraRow
        {
            get => (MaskAreaCameraRowT) GetValue(MaskAreaCameraRowProperty);
            set => SetValue(MaskAreaCameraRowProperty, value);
        }

        /// <summary>
        ///     ActiveTamper的列索引
        /// </summary>
        public MaskAreaCameraColumnT MaskAreaCameraColumn
        {
            get => (MaskAreaCameraColumnT) GetValue(MaskAreaCameraColumnProperty);
            set => SetValue(MaskAreaCameraColumnProperty, value);
        }

        /// <summary>
        ///     当前边界是否被选中属性
        /// </summary>
        public bool IsSelected
        {
            get => (bool) GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }


        /// <summary>
        ///     接收边界所在区域中的四个点
        /// </summary>
        public Point[] PointArray { get; set; }

        /// <summary>
        ///     设置当前边界所在行列
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        public void SetRowAndColumn(object row, object column)
        {
            // Row and column are classified separately, so one call may set a MaskArea row
            // together with a camera column.
            if (row is MaskAreaRowT maskAreaRow)
            {
                MaskAreaRow = maskAreaRow;
            }
            else
            {
                // Any row that is not a MaskAreaRowT is unboxed as MaskAreaCameraRowT, so a value
                // of another type, or null, throws here.
                MaskAreaCameraRow = (MaskAreaCameraRowT) row;
            }

            if (column is MaskAreaColumnT maskAreaColumn)
            {
                MaskAreaColumn = maskAreaColumn;
            }
            else
            {
                // Same rule as for the row: a value that is not a MaskAreaColumnT must be a
                // MaskAreaCameraColumnT or the unboxing throws.
                MaskAreaCameraColumn = (MaskAreaCameraColumnT) column;
            }
        }
    }
}
