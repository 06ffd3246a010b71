/*
 * Runs SQL against PostgreSQL through Npgsql. Each call opens its own connection through
 * OpenConnection and builds a command whose values bind as p0, p1 and so on. It runs the command
 * and disposes the reader, command and connection before returning, so no connection or
 * transaction lasts across calls. The connection string is built once from the logon file and
 * cached in a static field that all instances share. SelectList maps rows to models by column
 * name, and SelectFirst takes the first of that list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using Npgsql;
using LANDANEX.FM.MODEL;

namespace LANDANEX.FM.DAL
{
    /// <summary>
    /// PostgreSQL 数据访问。连接取自程序目录下的登录设置文件（LogonInfo.xml，SecurityLicense 加密保存）。
    /// </summary>
    public class FMBaseDAO : IFMBaseDAO
    {
        /// <summary>
        /// 登录设置文件
        /// </summary>
        public static readonly string LogonInfoFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LogonInfo.xml");

        /// <summary>
        /// Null until the first OpenConnection. After that it is reused for the life of the
        /// process, so later edits to LogonInfo.xml are not picked up.
        /// </summary>
        private static string connectionString;

        public string Schema
        {
            // Read on every access. It is put directly in front of table names, so it must be
            // empty or end with a period.
            get { return Raltetec.Tools.UtilityLib.ApplicationContext.AppParameters.Schema; }
        }

        /// <summary>
        /// 打开连接；database 不空时连接同一服务器上的该库
        /// </summary>
        internal static NpgsqlConnection OpenConnection(string database = null)
        {
            // Only the first successful call reads the file. A missing setting throws and leaves
            // the cache null, so the next call tries again.
            if (connectionString == null)
            {
                LogonInfoModel u = new SecurityLicense().GetLogonInfo(LogonInfoFile);
                if (u == null)
                {
                    throw new Exception("没有找到数据库登录设置：" + LogonInfoFile);
                }
                // The field is assigned only after the builder finishes. A LogoPort that
                // Convert.ToInt32 cannot parse therefore throws and leaves nothing cached.
                connectionString = new NpgsqlConnectionStringBuilder
                {
                    Host = u.LogoHost,
                    Port = Convert.ToInt32(u.LogoPort),
                    Database = u.LogoSid,
                    Username = u.LogoUser,
                    Password = u.LogoPwd
                }.ConnectionString;
            }
            // A database override copies the cached settings and replaces only Database. For
            // example, passing "other" keeps the host, port and user but connects to "other".
            NpgsqlConnection conn = new NpgsqlConnection(database == null ? connectionString
                : new NpgsqlConnectionStringBuilder(connectionString) { Database = database }.ConnectionString);
            // The connection is returned open, and the caller owns it and must dispose it.
            conn.Open();
            return conn;
        }

        private static NpgsqlCommand CreateCommand(NpgsqlConnection conn, string sql, object[] values)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, conn);
            // A null values array adds no parameters. The first value is bound as p0, the second
            // as p1, and a null element is sent as SQL NULL.
            for (int i = 0; values != null && i < values.Length; i++)
            {
                cmd.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            }
            return cmd;
        }

        public DataTable SelectDataBySQL(string sql)
        {
            // A literal null binds to the params array itself, so values is null rather than an
            // array holding one null.
            return SelectDataBySQL(sql, null);
        }

        public DataTable SelectDataBySQL(string sql, params object[] values)
        {
            using (NpgsqlConnection conn = OpenConnection())
            using (NpgsqlCommand cmd = CreateCommand(conn, sql, values))
            using (NpgsqlDataReader reader = cmd.ExecuteReader())
            {
                DataTable dt = new DataTable();
                // Load reads every row before the using blocks close the connection, so the
                // returned table no longer needs it.
                dt.Load(reader);
                return dt;
            }
        }

        /// <summary>
        /// 查询并按列名（不分大小写）填充模型的同名属性
        /// </summary>
        public List<T> SelectList<T>(string sql, params object[] values) where T : new()
        {
            DataTable dt = SelectDataBySQL(sql, values);
            List<T> list = new List<T>();
            foreach (DataRow row in dt.Rows)
            {
                T model = new T();
                foreach (DataColumn col in dt.Columns)
                {
                    // Looked up once per column for each row, ignoring case. So the column "code"
                    // from "usercode as code" sets the property Code.
                    PropertyInfo pi = typeof(T).GetProperty(col.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    // Columns with no matching public settable property are skipped, and so are
                    // NULL values, which leave the property at its default.
                    if (pi == null || !pi.CanWrite || row[col] == DBNull.Value)
                    {
                        continue;
                    }
                    // For int? the target is int. Enums are built from the raw number, and other
                    // values go through Convert.ChangeType, which throws when the value cannot
                    // convert.
                    Type t = Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType;
                    pi.SetValue(model, t.IsEnum ? Enum.ToObject(t, row[col]) : Convert.ChangeType(row[col], t), null);
                }
                list.Add(model);
            }
            return list;
        }

        public T SelectFirst<T>(string sql, params object[] values) where T : class, new()
        {
            List<T> list = SelectList<T>(sql, values);
            // The whole result is still read and mapped, and only the first model is kept; no rows
            // gives null.
            return list.Count == 0 ? null : list[0];
        }

        public int ExecuteSQL(string sql, params object[] values)
        {
            using (NpgsqlConnection conn = OpenConnection())
            using (NpgsqlCommand cmd = CreateCommand(conn, sql, values))
            {
                // Returns the number of rows affected.
                return cmd.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar(string sql, params object[] values)
        {
            using (NpgsqlConnection conn = OpenConnection())
            using (NpgsqlCommand cmd = CreateCommand(conn, sql, values))
            {
                // Returns the first column of the first row: null when there are no rows and
                // DBNull.Value when that cell is NULL.
                return cmd.ExecuteScalar();
            }
        }
    }
}
