/*
 * Contract for running SQL. Queries return a DataTable or models filled by column name, and
 * commands return a count of affected rows or a single value. Values bind by position to p0, p1
 * and so on.
 */
using System.Collections.Generic;
using System.Data;

namespace LANDANEX.FM.DAL
{
    /// <summary>
    /// 数据访问：查询与执行 SQL。值以参数 @p0、@p1…传入。
    /// </summary>
    public interface IFMBaseDAO
    {
        /// <summary>
        /// 表名前缀（所有者），以“.”结尾；为空时不加前缀
        /// </summary>
        string Schema { get; }

        DataTable SelectDataBySQL(string sql);

        DataTable SelectDataBySQL(string sql, params object[] values);

        /// <summary>
        /// T needs a public parameterless constructor; each row becomes a new T.
        /// </summary>
        List<T> SelectList<T>(string sql, params object[] values) where T : new();

        /// <summary>
        /// 第一行的模型，没有行时为 null
        /// </summary>
        T SelectFirst<T>(string sql, params object[] values) where T : class, new();

        int ExecuteSQL(string sql, params object[] values);

        object ExecuteScalar(string sql, params object[] values);
    }
}
