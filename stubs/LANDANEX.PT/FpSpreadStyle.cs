// Stand-in for the platform's voucher grid helper (LANDANEX.PT): only the members this program calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using FarPoint.Win.Spread;
using LANDANEX.DC;
using LANDANEX.DC.Model.Table;
using Raltetec.Tools.UtilityLib.ApplicationContext;

namespace LANDANEX.PT.FpSpeadControl
{
    /// <summary>
    /// Lays out a voucher's main and detail grids from the data centre's column definitions of
    /// their tables: grid column 0 is left to the caller and table column k shows in grid column
    /// k + 1. It builds the SELECTs that return the columns in that order, finds a field's grid
    /// column and adds the detail total row.
    /// </summary>
    public class FpSpreadStyle
    {
        private readonly FpSpread mainGrid;
        private readonly FpSpread detailGrid;
        private readonly IDCService dcService;
        private readonly DicTable mainTable;
        private readonly List<DicTableColumn> mainColumns;
        private DicTable detailTable;
        private List<DicTableColumn> detailColumns = new List<DicTableColumn>();

        /// <param name="owner">Not used by the stand-in (callers pass null).</param>
        /// <param name="mainTableID">t_dictable id of the voucher's main table.</param>
        public FpSpreadStyle(FpSpread mainVoucherCtrl, FpSpread detailVoucherCtrl, object owner, int mainTableID, int voucherID, int menuID)
        {
            mainGrid = mainVoucherCtrl;
            detailGrid = detailVoucherCtrl;
            dcService = DCServiceFactory.GetDCService();
            mainTable = dcService.GetSingleTable(mainTableID);
            if (mainTable == null)
            {
                throw new ArgumentException("数据中心没有编号为 " + mainTableID + " 的数据表。");
            }
            mainColumns = dcService.GetTableColumns(mainTable.TableCode);
            Layout(mainGrid, mainColumns);
        }

        /// <summary>SELECT of the main grid's columns from the given table; where starts with a space.</summary>
        public string DynamicSql(DicTable dictable, int voucherID, string tableAliase, string where)
        {
            List<DicTableColumn> columns = dictable.TableID == mainTable.TableID ? mainColumns : dcService.GetTableColumns(dictable.TableCode);
            return Select(dictable, columns, tableAliase, where);
        }

        /// <summary>
        /// SELECT of the detail rows: the table is the one cached in the detail grid's Tag, else the
        /// main table (vouchers whose detail rows share the main table). Lays out the detail grid.
        /// </summary>
        public string DynamicSqlDetail(int voucherID, string tableAliase, string where)
        {
            DicTable table = detailGrid.Tag as DicTable ?? mainTable;
            if (detailTable == null || detailTable.TableID != table.TableID)
            {
                detailTable = table;
                detailColumns = table.TableID == mainTable.TableID ? mainColumns : dcService.GetTableColumns(table.TableCode);
                Layout(detailGrid, detailColumns);
            }
            return Select(table, detailColumns, tableAliase, where);
        }

        /// <summary>Grid column of a field: grid 1 is the main grid, any other the detail grid.</summary>
        public int GetFieldVColNo(int grid, string columnCode)
        {
            List<DicTableColumn> columns = grid == 1 ? mainColumns : detailColumns;
            int index = columns.FindIndex(c => string.Equals(c.ColumnCode, columnCode, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
            {
                throw new ArgumentException("单据表格中没有字段 " + columnCode + "。");
            }
            return index + 1;
        }

        public void ClearActiveSheetRow(FpSpread grid)
        {
            grid.ActiveSheet.RowCount = 0;
        }

        /// <summary>
        /// Appends a 合计 row that sums the amount columns: numeric columns that are neither
        /// element references nor the table's key, code or scope column.
        /// </summary>
        public void AddSumRow(FpSpread grid)
        {
            SheetView sheet = grid.ActiveSheet;
            if (sheet.RowCount == 0)
            {
                return;
            }
            bool detail = grid == detailGrid;
            List<DicTableColumn> columns = detail ? detailColumns : mainColumns;
            DicTable table = detail && detailTable != null ? detailTable : mainTable;
            int row = sheet.RowCount;
            sheet.RowCount = row + 1;
            sheet.Cells[row, 0].Text = "合计";
            for (int i = 0; i < columns.Count; i++)
            {
                DicTableColumn column = columns[i];
                if (column.DataType != "N" || !string.IsNullOrEmpty(column.SourceElement) || IsKey(table, column.ColumnCode))
                {
                    continue;
                }
                decimal sum = 0;
                for (int r = 0; r < row; r++)
                {
                    decimal value;
                    if (decimal.TryParse(sheet.Cells[r, i + 1].Text, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
                    {
                        sum += value;
                    }
                }
                sheet.Cells[row, i + 1].Text = sum.ToString("0.00", CultureInfo.InvariantCulture);
            }
        }

        private static bool IsKey(DicTable table, string columnCode)
        {
            foreach (string key in new[] { table.KeyColumn, table.CodeColumn, table.ScopeColumn, "BILLID" })
            {
                if (string.Equals(key, columnCode, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        private static void Layout(FpSpread grid, List<DicTableColumn> columns)
        {
            SheetView sheet = grid.ActiveSheet;
            sheet.RowCount = 0;
            sheet.ColumnCount = columns.Count + 1;
            for (int i = 0; i < columns.Count; i++)
            {
                sheet.ColumnHeader.Cells[0, i + 1].Text = columns[i].ColumnName ?? columns[i].ColumnCode;
                sheet.Columns[i + 1].Width = 100;
            }
        }

        private static string Select(DicTable table, List<DicTableColumn> columns, string alias, string where)
        {
            if (columns.Count == 0)
            {
                throw new InvalidOperationException("数据表 " + table.TableCode + " 没有定义字段。");
            }
            List<string> list = columns.ConvertAll(c => alias + "." + c.ColumnCode);
            return "SELECT " + string.Join(", ", list) + " FROM " + AppParameters.Schema + table.TableCode + " " + alias + where;
        }
    }
}
