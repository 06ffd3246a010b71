// Stand-in for the host platform's data centre (LANDANEX.DC): element dictionaries read from PostgreSQL.
using System;
using System.Collections.Generic;
using System.Data;
using LANDANEX.DC.Model.Element;
using LANDANEX.DC.Model.Table;
using Npgsql;

namespace LANDANEX.DC.Model.Element
{
    /// <summary>
    /// Reads element dictionaries straight from PostgreSQL through Npgsql, matching codes without
    /// regard to case. An element code leads to its t_dictable row, whose table, key, code and name
    /// columns drive a select on the item table, and the column readers turn missing or null values
    /// into null or a given default. The factory builds a fresh service from the static connection
    /// string on each call, and the service throws when that string is null or empty, and each
    /// query opens its own connection. Lookups that find nothing give null or an empty list, or for
    /// a single item a default struct whose code is null.
    /// </summary>
    public class DicElement
    {
        public string ElementCode { get; set; }
        public string ElementName { get; set; }
        /// <summary>1 = coded (listed flat by code), 2 = levelled (tree by SuperItemCode, LevelNo).</summary>
        public int CodeType { get; set; }
    }
}

namespace LANDANEX.DC.Model.Table
{
    public class DicTable
    {
        public int TableID { get; set; }
        public string TableCode { get; set; }
        public string KeyColumn { get; set; }
        public string CodeColumn { get; set; }
        public string NameColumn { get; set; }
        public string ScopeColumn { get; set; }
    }

    public class DicTableColumn
    {
        public int ColumnID { get; set; }
        public string ColumnCode { get; set; }
        public string ColumnName { get; set; }
        public string SourceElement { get; set; }
        public int UseLevel { get; set; }
        public string CodeFormat { get; set; }
        /// <summary>"N" number, "S" string.</summary>
        public string DataType { get; set; }
    }
}

namespace LANDANEX.DC
{
    /// <summary>One item of an element. A value type: "not found" is an item whose code is null.</summary>
    public struct ElementItem
    {
        public int ElementItemID { get; set; }
        public string ElementItemCode { get; set; }
        public string ElemnetItemName { get; set; }
        public string SuperItemCode { get; set; }
        public int IsLeaf { get; set; }
        public int LevelNo { get; set; }

        public override string ToString()
        {
            return "[" + ElementItemCode + "]" + ElemnetItemName;
        }
    }

    public interface IDCService
    {
        DicElement GetSingleElement(string elementCode);
        ElementItem GetSingleElementItem(string elementCode, int itemId);
        List<ElementItem> GetElementItemsByCode(string elementCode);
        /// <summary>Items of levels 1..level; level 0 = all levels down to the leaves.</summary>
        List<ElementItem> GetElementItemsByLevel(string elementCode, int level);
        DicTable GetSingleTable(int tableId);
        DicTable GetSingleTableByElement(string elementCode);
        DicTableColumn GetSingleTableColumn(int columnId);
        List<DicTableColumn> GetTableColumns(string tableCode);
    }

    public static class DCServiceFactory
    {
        /// <summary>Set by the host at sign-in.</summary>
        public static string ConnectionString { get; set; }

        public static IDCService GetDCService()
        {
            return new DCService(ConnectionString);
        }
    }

    /// <summary>
    /// Reads t_dicelement (element → t_dictable row of its item table), t_dictable and t_dictablecolumn.
    /// An item table has the key/code/name columns its t_dictable row names, and optionally
    /// superitemcode, isleaf and levelno.
    /// </summary>
    internal class DCService : IDCService
    {
        private readonly string connectionString;

        public DCService(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
            {
                throw new InvalidOperationException("The data centre has no database connection.");
            }
            this.connectionString = connectionString;
        }

        public DicElement GetSingleElement(string elementCode)
        {
            DataTable dt = Query("select elementcode, elementname, codetype from t_dicelement where upper(elementcode) = upper(@p0)", elementCode);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow r = dt.Rows[0];
            return new DicElement { ElementCode = Str(r, "elementcode"), ElementName = Str(r, "elementname"), CodeType = Int(r, "codetype", 1) };
        }

        public ElementItem GetSingleElementItem(string elementCode, int itemId)
        {
            List<ElementItem> items = ReadItems(elementCode, "{0} = @p0", itemId);
            return items.Count > 0 ? items[0] : default(ElementItem);
        }

        public List<ElementItem> GetElementItemsByCode(string elementCode)
        {
            return ReadItems(elementCode, null, null);
        }

        public List<ElementItem> GetElementItemsByLevel(string elementCode, int level)
        {
            return ReadItems(elementCode, null, null).FindAll(i => level <= 0 || i.LevelNo <= level);
        }

        public DicTable GetSingleTable(int tableId)
        {
            return ToTable(Query("select * from t_dictable where tableid = @p0", tableId));
        }

        public DicTable GetSingleTableByElement(string elementCode)
        {
            return ToTable(Query("select t.* from t_dictable t join t_dicelement e on e.tableid = t.tableid where upper(e.elementcode) = upper(@p0)", elementCode));
        }

        public DicTableColumn GetSingleTableColumn(int columnId)
        {
            List<DicTableColumn> cols = ToColumns(Query("select * from t_dictablecolumn where columnid = @p0", columnId));
            return cols.Count > 0 ? cols[0] : null;
        }

        public List<DicTableColumn> GetTableColumns(string tableCode)
        {
            return ToColumns(Query("select c.* from t_dictablecolumn c join t_dictable t on t.tableid = c.tableid where upper(t.tablecode) = upper(@p0) order by c.columnid", tableCode));
        }

        private List<ElementItem> ReadItems(string elementCode, string where, object value)
        {
            List<ElementItem> items = new List<ElementItem>();
            DicTable t = GetSingleTableByElement(elementCode);
            if (t == null)
            {
                return items;
            }
            string sql = string.Format("select * from {0}{1} order by {2}", t.TableCode,
                where == null ? "" : " where " + string.Format(where, t.KeyColumn), t.CodeColumn ?? t.KeyColumn);
            DataTable dt = where == null ? Query(sql) : Query(sql, value);
            foreach (DataRow r in dt.Rows)
            {
                items.Add(new ElementItem
                {
                    ElementItemID = Int(r, t.KeyColumn, 0),
                    ElementItemCode = Str(r, t.CodeColumn),
                    ElemnetItemName = Str(r, t.NameColumn),
                    SuperItemCode = Str(r, "superitemcode") ?? "",
                    IsLeaf = Int(r, "isleaf", 1),
                    LevelNo = Int(r, "levelno", 1)
                });
            }
            return items;
        }

        private static DicTable ToTable(DataTable dt)
        {
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow r = dt.Rows[0];
            return new DicTable
            {
                TableID = Int(r, "tableid", 0),
                TableCode = Str(r, "tablecode"),
                KeyColumn = Str(r, "keycolumn"),
                CodeColumn = Str(r, "codecolumn"),
                NameColumn = Str(r, "namecolumn"),
                ScopeColumn = Str(r, "scopecolumn")
            };
        }

        private static List<DicTableColumn> ToColumns(DataTable dt)
        {
            List<DicTableColumn> cols = new List<DicTableColumn>();
            foreach (DataRow r in dt.Rows)
            {
                cols.Add(new DicTableColumn
                {
                    ColumnID = Int(r, "columnid", 0),
                    ColumnCode = Str(r, "columncode"),
                    ColumnName = Str(r, "columnname"),
                    SourceElement = Str(r, "sourceelement"),
                    UseLevel = Int(r, "uselevel", 0),
                    CodeFormat = Str(r, "codeformat"),
                    DataType = Str(r, "datatype")
                });
            }
            return cols;
        }

        private DataTable Query(string sql, params object[] values)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(connectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                }
                conn.Open();
                DataTable dt = new DataTable();
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                {
                    dt.Load(reader);
                }
                return dt;
            }
        }

        private static string Str(DataRow r, string column)
        {
            if (string.IsNullOrEmpty(column) || !r.Table.Columns.Contains(column) || r.IsNull(column))
            {
                return null;
            }
            return r[column].ToString();
        }

        private static int Int(DataRow r, string column, int missing)
        {
            string s = Str(r, column);
            return s == null ? missing : Convert.ToInt32(r[column]);
        }
    }
}
