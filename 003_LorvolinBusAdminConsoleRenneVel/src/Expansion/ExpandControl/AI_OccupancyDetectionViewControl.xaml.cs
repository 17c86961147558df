/*
 * A WPF user control that lists AI_VMDDataInfo items in a grid-view list, splits the width evenly
 * across the columns and sorts when a header is clicked. Assigning ItemSoure runs a change
 * callback that hands the same collection to listViewInfo. A header click flips one shared sort
 * direction, shows an arrow template on that header, and replaces the sort on the collection's
 * default view.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Shapes;


namespace Lorvolin.Bus.AdminConsole.RenneVel.Expansion.ExpandControl
{
    /// <summary>
    /// Interaction logic for AI_OccupancyDetectionViewControl.xaml
    /// </summary>
    public partial class AI_OccupancyDetectionViewControl : UserControl
    {
        /// <summary>
        /// One direction serves every column, so clicking a different column keeps alternating
        /// instead of restarting at ascending.
        /// </summary>
        private ListSortDirection _sortDirection;
        private GridViewColumnHeader _sortColumn;

        public AI_OccupancyDetectionViewControl()
        {
            this.InitializeComponent();
            this.listViewInfo.FontSize = (double)(AcCommon.SharedInstance.FontSize14px);
        }


        public ObservableCollection<AI_VMDDataInfo> ItemSoure
        {
            get { return (ObservableCollection<AI_VMDDataInfo>)GetValue(TipTextProperty); }
            set { SetValue(TipTextProperty, value); }
        }
        // Using a DependencyProperty as the backing store for ItemSoure.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty TipTextProperty =
            DependencyProperty.Register("ItemSoure", typeof(ObservableCollection<AI_VMDDataInfo>), typeof(AI_OccupancyDetectionViewControl),
                new PropertyMetadata(null, new PropertyChangedCallback(SetInfo)));


        /// <summary>
        /// Dependency-property callbacks are static, so the control is recovered from d before its
        /// list is updated.
        /// </summary>
        private static void SetInfo(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var mydata = (AI_OccupancyDetectionViewControl)d;
            mydata.listViewInfo.ItemsSource = mydata.ItemSoure;

        }

        private void listViewInfo_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ListView list = sender as ListView;
            GridView grid = list.View as GridView;

            //width = actual width - scroll bar width
            double columnsWidth = list.ActualWidth - SystemParameters.VerticalScrollBarWidth;
            // The space left after a vertical scroll bar is split evenly. For example, 420 wide
            // minus a 20 scroll bar gives 400, so four columns get 100 each.
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                double temp = columnsWidth / (grid.Columns.Count);
                // A zero or negative share, as when the list is narrower than the scroll bar,
                // leaves the earlier widths unchanged.
                if (temp > 0)
                {
                    grid.Columns[i].Width = temp;
                }
            }
        }

        private void Sort_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader currentSortColumn = e.OriginalSource as GridViewColumnHeader;

            //If the header is null or has no column, ignore the event
            if (currentSortColumn == null || currentSortColumn.Column == null)
                return;

            // The field starts as Ascending, so the first click sorts descending.
            _sortDirection = _sortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;

            _sortColumn = currentSortColumn;
            if (_sortDirection == ListSortDirection.Ascending)
            {
                currentSortColumn.Column.HeaderTemplate = this.Resources["ArrowUp"] as DataTemplate;
            }
            else
            {
                currentSortColumn.Column.HeaderTemplate = this.Resources["ArrowDown"] as DataTemplate;
            }

            string sortByPath = string.Empty;
            Binding b = _sortColumn.Column.DisplayMemberBinding as Binding;
            if (b != null)
            {
                sortByPath = b.Path.Path;
            }
            else
            {
                // Columns without a DisplayMemberBinding sort by this fixed property name.
                sortByPath = "ListViewInfoIndex2";
            }

            //Sort the data! 
            ICollectionView currentDataView = CollectionViewSource.GetDefaultView((sender as ListView).ItemsSource);

            // Clearing first leaves one sort key, so an earlier column's order is not kept as the
            // primary sort.
            currentDataView.SortDescriptions.Clear();
            currentDataView.SortDescriptions.Add(new SortDescription(sortByPath, _sortDirection));
        }
    }

}
