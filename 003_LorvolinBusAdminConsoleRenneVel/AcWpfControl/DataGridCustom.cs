using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.AcWpfControl
{
    /// <summary>
    /// The tool's read-only list grid (the host list on the host-certification page). Its columns
    /// are described by DataGridCustomColumnData; nothing in the program sets more than the grid
    /// itself.
    /// </summary>
    public class DataGridCustom : DataGrid
    {
        public DataGridCustom()
        {
            AutoGenerateColumns = false;
            IsReadOnly = true;
            CanUserAddRows = false;
        }
    }
}
