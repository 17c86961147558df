/*
 * Shows a list of AI_VMDDataInfo rows in a GridView-based list and lets the user sort it by
 * clicking column headers. A collection set through the ItemSoure dependency property is handed
 * straight to listViewInfo. On every resize the available width is shared equally among the
 * columns. Header clicks flip one sort direction kept for the whole control, swap the clicked
 * header's arrow template, and replace the sort on the collection's default view.
 */
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.AdminConsole.AcCommon;
using System.ComponentModel;
using System.Windows.Controls.Primitives;
using System.Collections.ObjectModel;
using System.Windows.Data;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl
{
    /// <summary>
    /// AI_LineCountViewControl.xaml 的交互逻辑
    /// </summary>
    public partial class AI_LineCountViewControl : UserControl
    {
        public AI_LineCountViewControl()
        {
            InitializeComponent();
            this.listViewInfo.FontSize = SharedInstance.FontSize14px;
        }

        /// <summary>
        /// CLR wrapper for the dependency property. It is registered under the name "ItemSoure" but
        /// stored in the field TipTextProperty, so bindings must use the name "ItemSoure".
        /// </summary>
        public ObservableCollection<AI_VMDDataInfo> ItemSoure
        {
            get { return (ObservableCollection<AI_VMDDataInfo>)this.GetValue(TipTextProperty); }
            set { this.SetValue(TipTextProperty, value); }
        }

        public static readonly DependencyProperty TipTextProperty = DependencyProperty.Register("ItemSoure", typeof(ObservableCollection<AI_VMDDataInfo>), typeof(AI_LineCountViewControl), new PropertyMetadata(null, new PropertyChangedCallback(SetInfo)));//注册

        /// <summary>
        /// Runs on every value change, so assigning a new collection rebinds the list at once. A
        /// null value clears the list.
        /// </summary>
        private static void SetInfo(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AI_LineCountViewControl c = d as AI_LineCountViewControl;
            c.listViewInfo.ItemsSource = c.ItemSoure;
        }

        private void listViewInfo_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ListView listView = sender as ListView;
            GridView gridView = listView.View as GridView;
            // The scrollbar width is removed so the columns fit even when a vertical scrollbar
            // appears. For example, with an ActualWidth of 417, a scrollbar width of 17 and 4
            // columns, each column becomes 100 wide.
            var width = listView.ActualWidth - SystemParameters.VerticalScrollBarWidth;
            for (int i = 0; i < gridView.Columns.Count; i++)
            {
                var colWidth = width / gridView.Columns.Count;
                // While the list is narrower than the scrollbar, the share is zero or negative and
                // the columns keep their earlier widths.
                if (colWidth > 0)
                {
                    gridView.Columns[i].Width = colWidth;
                }
            }
        }
        /// <summary>
        /// The direction starts at Ascending, the enum default, so the first click sorts
        /// descending. It is one field for all columns, so clicking a different column still flips
        /// the direction.
        /// </summary>
        ListSortDirection _sortDirection;
        GridViewColumnHeader _sortColumn;
        private void Sort_Click(object sender, RoutedEventArgs e)
        {
            var header = e.OriginalSource as GridViewColumnHeader;
            if (header == null || header.Column == null)
            {
                return;
            }
            _sortDirection = _sortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            _sortColumn = header;
            if (_sortDirection == ListSortDirection.Ascending)
            {
                header.Column.HeaderTemplate = this.Resources["ArrowUp"] as DataTemplate;
            }
            else
            {
                header.Column.HeaderTemplate = this.Resources["ArrowDown"] as DataTemplate;
            }
            //按Header排序
            var sortPropertyName = string.Empty;
            // Only columns that use DisplayMemberBinding give their own path. Template-based
            // columns fall back to the fixed name below.
            Binding dataBinding = _sortColumn.Column.DisplayMemberBinding as Binding;
            if (dataBinding != null)
            {
                sortPropertyName = dataBinding.Path.Path;
            }
            else
            {
                sortPropertyName = "ListViewInfoIndex2";
            }
            ListView listView = sender as ListView;
            // The sort is applied to the default view of the bound collection, not to the
            // collection itself. Clearing first keeps one sort key active.
            ICollectionView dataView = System.Windows.Data.CollectionViewSource.GetDefaultView(listView.ItemsSource);
            dataView.SortDescriptions.Clear();
            dataView.SortDescriptions.Add(new SortDescription(sortPropertyName, _sortDirection));
        }
    }
}
