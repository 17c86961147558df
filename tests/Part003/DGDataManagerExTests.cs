using System.Collections.Generic;
using System.Data;
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.UserControls;
using Xunit;

namespace Tests.Part003
{
    public class DGDataManagerExTests
    {
        [Fact]
        public void UserListBecomesTableRows()
        {
            // Column ids: user name, access level, IP address, and one the grid does not know.
            var colIds = new List<int> { 81834, 60513, 63402, 12345 };
            var users = new List<UserData>
            {
                new UserData { UserName = "admin", Roles = "1", IPAddr = "127.0.0.1" },
                new UserData { UserName = "viewer", Roles = "3", IPAddr = "127.0.0.2" },
            };
            List<DataGridCustomColumnData> columns = null;
            DataTable table = null;

            new DGDataManagerEx().MakeDgData(colIds, users, ref columns, ref table);

            // (The grid column list takes its header texts from the wording table, which needs WPF,
            // so only the table is checked here.)
            // Each known column has a string column and an int "_CellStyleInfo" column; the unknown id none.
            Assert.Equal(6, table.Columns.Count);
            Assert.Equal(typeof(int), table.Columns[DataGridColumnName.UserName + "_CellStyleInfo"].DataType);
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("viewer", table.Rows[1][DataGridColumnName.UserName]);
            Assert.Equal("3", table.Rows[1][DataGridColumnName.AccessLevel]);
            Assert.Equal("127.0.0.1", table.Rows[0][DataGridColumnName.IpAddress]);
        }
    }
}
