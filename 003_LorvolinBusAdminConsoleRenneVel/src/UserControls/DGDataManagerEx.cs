/*
 * Builds the data behind a user grid from a list of language string IDs: a list of column
 * descriptions, and a DataTable with one row per user. MakeDgData stores the ID list in
 * _colIDList, then calls MakeColumnList, MakeDataTable and PackDataTable in turn. All three read
 * the stored list, so they cannot run before it is set. Only IDs 60513, 63402 and 81834 map to
 * access level, IP address and user name data. Each builder catches and logs its own exceptions,
 * so a failure leaves a partial result instead of throwing to the caller.
 */
using Lorvolin.Bus.AdminConsole.AcWpfControl;
using Lorvolin.Bus.AdminConsole.RenneVel.Data;
using Lorvolin.Bus.AdminConsole.RenneVel.Common;
using Lorvolin.Bus.AdminConsole.RenneVel.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Controls;

namespace Lorvolin.Bus.AdminConsole.RenneVel.UserControls
{
    public class DGDataManagerEx
    {
        /// <summary>
        /// Column IDs from the last MakeDgData call, shared by the column builder, the table
        /// builder and the row packer.
        /// </summary>
        private List<int> _colIDList;

        /// <summary>
        /// Both ref arguments are replaced with new objects, so whatever the caller passes in is
        /// discarded. For example, IDs [81834, 63402] give two column entries and a table with four
        /// columns.
        /// </summary>
        public void MakeDgData(List<int> colList, List<UserData> userInfos, ref List<DataGridCustomColumnData> columnList, ref DataTable dt)
        {
            _colIDList = colList;

            columnList = new List<DataGridCustomColumnData>();
            MakeColumnList(ref columnList);

            dt = new DataTable();
            MakeDataTable(ref dt);

            PackDataTable(ref dt, userInfos);
        }

        public  void MakeColumnList(ref List<DataGridCustomColumnData> colDataList)
        {
            colDataList = new List<DataGridCustomColumnData>();

            DataGridCustomColumnData dataGridCustomColumnData = null;
            try
            {
                foreach (int id in _colIDList)
                {
                    // Every ID adds one entry, known or not. For an unknown ID the entry keeps the
                    // localized text as ColumnName. The three known IDs replace it with a factory
                    // object whose ColumnName is the DataTable column name.
                    dataGridCustomColumnData = new DataGridCustomColumnData();
                    dataGridCustomColumnData.ColumnName = CommonFunc.GetLanguageStr(id);
                    switch (id)
                    {
                        case 60513:
                            dataGridCustomColumnData = MakeTextColumn_AccessLevel();
                            break;
                        case 63402:
                            dataGridCustomColumnData = MakeTextColumn_IPAddr();
                            break;
                        case 81834:
                            dataGridCustomColumnData = MakeTextColumn_UserName();
                            break;
                        default:
                            break;
                    }
                    colDataList.Add(dataGridCustomColumnData);
                }
            }
            catch (Exception ex)
            {
                // A failure mid-loop keeps the entries already added to colDataList.
                LogHelper.WriteLog(ex, string.Empty);
            }
        }

        public void MakeDataTable(ref DataTable dt)
        {
            dt = new DataTable();

            try
            {
                foreach (int id in _colIDList)
                {
                    string columnName = string.Empty;
                    switch (id)
                    {
                        // Each known ID adds a string value column and an int column named after
                        // it with _CellStyleInfo appended. Unknown IDs add nothing. A repeated ID
                        // throws on the duplicate column name, which is logged while the earlier
                        // columns are kept.
                        case 60513:
                            string sColStyleName1 = string.Format("{0}{1}", DataGridColumnName.AccessLevel, "_CellStyleInfo");
                            dt.Columns.Add(new DataColumn(DataGridColumnName.AccessLevel, typeof(string)));
                            dt.Columns.Add(new DataColumn(sColStyleName1, typeof(int)));
                            break;
                        case 63402:
                            dt.Columns.Add(new DataColumn(DataGridColumnName.IpAddress, typeof(string)));
                            string sColStyleName2 = string.Format("{0}{1}", DataGridColumnName.IpAddress, "_CellStyleInfo");
                            dt.Columns.Add(new DataColumn(sColStyleName2, typeof(int)));
                            break;
                        case 81834:
                            columnName = string.Format("{0}{1}", DataGridColumnName.UserName, "_CellStyleInfo");
                            dt.Columns.Add(new DataColumn(DataGridColumnName.UserName, typeof(string)));
                            dt.Columns.Add(new DataColumn(columnName, typeof(int)));
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
        }

        public  void PackDataTable(ref DataTable dt, List<UserData> userInfos)
        {
            try
            {
                // A null userInfos list throws here and is logged, leaving the table without rows.
                foreach (UserData userInfo in userInfos)
                {
                    // The row is added after PackDataRow returns. Because PackDataRow logs its own
                    // errors, a row is added even if filling it failed part way.
                    DataRow rw = dt.NewRow();
                    PackDataRow(ref rw, _colIDList, userInfo);
                    dt.Rows.Add(rw);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
        }

        /// <summary>
        /// Uses the passed ID list rather than _colIDList, and writes only the value columns; the
        /// _CellStyleInfo columns are left unset.
        /// </summary>
        public void PackDataRow(ref DataRow rw, List<int> colIDList, UserData userInfo)
        {
            try
            {
                foreach (int id in colIDList)
                {
                    switch (id)
                    {
                        case 60513:
                            rw[DataGridColumnName.AccessLevel] = userInfo.Roles;
                            break;
                        case 63402:
                            rw[DataGridColumnName.IpAddress] = userInfo.IPAddr;
                            break;
                        case 81834:
                            rw[DataGridColumnName.UserName] = userInfo.UserName;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex, string.Empty);
            }
        }

        /// <summary>
        /// Each factory sets ColumnName to the same DataGridColumnName value used for the DataTable
        /// column, so grid column and table column share a name. Each takes its header text from
        /// the same language ID used as the switch key.
        /// </summary>
        public DataGridCustomColumnData MakeTextColumn_UserName()
        {
            return new DataGridCustomColumnData()
            {
                Type = DataGridCustomColumnData.ColumnType.Text,
                HeaderType = DataGridCustomColumnData.HeaderColumnType.Default,
                ColumnName = DataGridColumnName.UserName,
                HeaderDispWord = CommonFunc.GetLanguageStr(81834)
            };
        }

        public DataGridCustomColumnData MakeTextColumn_AccessLevel()
        {
            return new DataGridCustomColumnData()
            {
                Type = DataGridCustomColumnData.ColumnType.Text,
                HeaderType = DataGridCustomColumnData.HeaderColumnType.Default,
                ColumnName = DataGridColumnName.AccessLevel,
                HeaderDispWord = CommonFunc.GetLanguageStr(60513),
            };

        }

        public DataGridCustomColumnData MakeTextColumn_IPAddr()
        {
            return new DataGridCustomColumnData()
            {
                Type = DataGridCustomColumnData.ColumnType.Text,
                HeaderType = DataGridCustomColumnData.HeaderColumnType.Default,
                ColumnName = DataGridColumnName.IpAddress,
                HeaderDispWord = CommonFunc.GetLanguageStr(63402),
            };
        }
    }
}
