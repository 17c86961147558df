/*
 * User control that lists AI notice rows in listViewInfo, with click-to-sort headers and columns
 * that share the width evenly. Either of two dependency properties, ItemSoure or ItemSoureI, can
 * supply the rows. Each one's change callback points the list at that property's collection, so
 * the one changed most recently wins. Sorting works on the collection's default view, so it
 * affects every control showing that same collection.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl
{
    /// <summary>
    /// AI_VMDViewControl.xaml 的交互逻辑
    /// AI画面关注信息
    /// </summary>
    public partial class AI_VMDViewControl : UserControl
    {

        /// <summary>
        /// Shared by all columns and starting at Ascending, the enum default. The first header
        /// click therefore sorts descending, and each later click flips the direction whichever
        /// column is clicked.
        /// </summary>
        private ListSortDirection _sortDirection;
        private GridViewColumnHeader _sortColumn;
        public AI_VMDViewControl()
        {
            InitializeComponent();
            //冗余移除后, UI空间未修改, 临时在此采取硬编码
            listViewInfo.FontSize = AcCommon.SharedInstance.FontSize14px;
        }
        #region 编辑信息

        /// <summary>
        /// 注入显示内容
        /// </summary>
        public ObservableCollection<AI_VMDDataInfo> ItemSoure
        {
            get { return (ObservableCollection<AI_VMDDataInfo>)GetValue(TipTextProperty); }
            set { SetValue(TipTextProperty, value); }
        }

        public static readonly DependencyProperty TipTextProperty =
          DependencyProperty.Register("ItemSoure", typeof(ObservableCollection<AI_VMDDataInfo>), typeof(AI_VMDViewControl), new PropertyMetadata(null, SetInfo));

        public static readonly DependencyProperty TipTextPropertyI =
          DependencyProperty.Register("ItemSoureI", typeof(ObservableCollection<AI_VMDDataInfo>), typeof(AI_VMDViewControl), new PropertyMetadata(null, SetInfoI));

        /// <summary>
        /// Runs on each change of ItemSoure; setting it to null also clears the list's ItemsSource.
        /// </summary>
        private static void SetInfo(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var info = (AI_VMDViewControl)d;
            info.listViewInfo.ItemsSource = info.ItemSoure;
        }

        public ObservableCollection<AI_VMDDataInfo> ItemSoureI
        {
            get { return (ObservableCollection<AI_VMDDataInfo>)GetValue(TipTextPropertyI); }
            set { SetValue(TipTextPropertyI, value); }
        }

        private static void SetInfoI(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var info = (AI_VMDViewControl)d;
            info.listViewInfo.ItemsSource = info.ItemSoureI;
        }

        #endregion

        #region 排序
        /// <summary>
        /// 升降序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Sort_Click(object sender, RoutedEventArgs e)
        {
            // sender is cast to ListView, so the handler must be attached on the ListView, with
            // the header click reaching it as OriginalSource.
            var column = e.OriginalSource as GridViewColumnHeader;
            if (column == null || column.Column == null) return;// 不是表头或者不是由Binding产生的值
            _sortDirection = _sortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            _sortColumn = column;
            // 设置箭头方向
            if (_sortDirection == ListSortDirection.Ascending)
            {
                column.Column.HeaderTemplate = this.Resources["ArrowUp"] as DataTemplate;
            }
            else
            {
                column.Column.HeaderTemplate = this.Resources["ArrowDown"] as DataTemplate;
            }
            // 排序
            string sortBy = string.Empty;
            // Columns without a DisplayMemberBinding, such as templated cells, fall back to
            // sorting by ListViewInfoIndex2.
            var bind = _sortColumn.Column.DisplayMemberBinding as Binding;
            if (bind != null)
            {
                sortBy = bind.Path.Path;
            }
            else
            {
                sortBy = "ListViewInfoIndex2";
            }
            // 使用默认视图
            ICollectionView dataView = CollectionViewSource.GetDefaultView((sender as ListView).ItemsSource);
            // Clearing first leaves only the clicked column as the sort key; arrows set on
            // previously clicked headers are not reset here.
            dataView.SortDescriptions.Clear();
            dataView.SortDescriptions.Add(new SortDescription(sortBy, _sortDirection));


        }
        #endregion


        #region 列宽调整
        /// <summary>
        /// Splits the width left after the vertical scroll bar evenly over every column but the
        /// last. With six columns, a width of 617 and a scroll bar of 17, each of the first five
        /// gets 120. Widths of zero or less are skipped. The method needs at least six columns
        /// because it indexes Columns[5].
        /// </summary>
        private void listViewInfo_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ListView listView = sender as ListView;
            GridView gridView = listView.View as GridView;

            var actualWidth = listView.ActualWidth - SystemParameters.VerticalScrollBarWidth;

            for (int i = 0; i < gridView.Columns.Count - 1; i++)
            {
                var width = actualWidth / (gridView.Columns.Count - 1);
                if (width > 0)
                {
                    gridView.Columns[i].Width = width;
                }
            }
            //第六列不需要显示，宽度设置为0
            gridView.Columns[5].Width = 0;
        }
        #endregion
    }
}
