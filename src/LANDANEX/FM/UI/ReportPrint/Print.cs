using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace LANDANEX.FM.UI.ReportPrint
{
    /// <summary>
    /// 报表打印：按 .frx 模板预览（PrintForm）或直接打印；数据表绑定到模板的 data1 节，名称与值成对作为模板参数
    /// </summary>
    public static class Print
    {
        public static void printQuery(string path, bool preview, DataTable dt, ArrayList names, ArrayList values, string title)
        {
            PrintForm.PrintReport(null, path, dt, names, values, preview, title);
        }

        /// <summary>flag（借贷平衡标志、行数或页数，依调用者）作为参数 Flag 交给模板</summary>
        public static void printQuery(string path, bool preview, DataTable dt, ArrayList names, ArrayList values, int flag, string title)
        {
            PrintForm.PrintReport(null, path, dt, new ArrayList(names) { "Flag" }, new ArrayList(values) { flag }, preview, title);
        }

        /// <summary>两张表：数据表（dataName，绑定 data1）与对照表（relName）；字典项作为参数</summary>
        public static void printQuery(string path, bool preview, DataTable relTable, DataTable data, Dictionary<string, string> parameters,
            string relName, string dataName, string keyColumn, string valueColumn)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(Named(data, dataName));
            ds.Tables.Add(Named(relTable, relName));
            PrintForm.PrintReport(null, path, ds.Tables[0], new ArrayList(parameters.Keys), new ArrayList(parameters.Values), preview, "");
        }

        /// <summary>两张表：第一张绑定 data1，第二张以其表名注册（模板的数据节按名称取用）</summary>
        public static void printQuery(string path, bool preview, DataTable first, DataTable second, ArrayList names, ArrayList values)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(Named(first, first.TableName));
            ds.Tables.Add(Named(second, second.TableName == first.TableName ? first.TableName + "2" : second.TableName));
            PrintForm.PrintReport(null, path, ds.Tables[0], names, values, preview, "");
        }

        public static void printCred(string path, bool preview, DataTable dt)
        {
            PrintForm.PrintReport(null, path, dt, preview);
        }

        /// <summary>只有参数、没有数据表的单据</summary>
        public static void printBill(string path, ArrayList names, ArrayList values, bool preview)
        {
            PrintForm.PrintReport(null, path, null, names, values, preview, "");
        }

        private static DataTable Named(DataTable table, string name)
        {
            DataTable copy = table.Copy();
            copy.TableName = name;
            return copy;
        }
    }
}
