namespace Lorvolin.Bus.AdminConsole.AcWpfControl
{
    /// <summary>
    /// Describes one column of a DataGridCustom: how its cells and header are drawn, the name of the
    /// DataTable column it shows and the header text.
    /// </summary>
    public class DataGridCustomColumnData
    {
        /// <summary>
        /// Kind of cell.
        /// </summary>
        public enum ColumnType
        {
            Text,
        }

        /// <summary>
        /// Kind of header.
        /// </summary>
        public enum HeaderColumnType
        {
            Default,
        }

        public ColumnType Type { get; set; } = ColumnType.Text;

        public HeaderColumnType HeaderType { get; set; } = HeaderColumnType.Default;

        /// <summary>
        /// Name of the DataTable column the cells show.
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// Text shown in the header.
        /// </summary>
        public string HeaderDispWord { get; set; }
    }
}
