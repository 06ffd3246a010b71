/*
 * Holds an optional connection and transaction in fields. BeginTransaction sets both, Execute uses
 * them when they are present, and either commit or rollback releases them through Close. Without a
 * transaction, writes fall back to the base ExecuteSQL, while reads always go through
 * SelectDataBySQL and not through this connection. Read results have their column names
 * upper-cased, which matches the upper-case keys that the Save methods index rows by. Each Save
 * method deletes one type's mapping rows and then inserts the given rows.
 */
using System;
using System.Data;
using Npgsql;

namespace LANDANEX.FM.DAL.Account
{
    /// <summary>
    /// 辅助核算对应表（t_fmcveltmap 类型→要素，t_fmcvitemmap 项→要素项）的读写，带一个事务：
    /// 导入（ACCTID 0）与恢复（新账套的 ACCTID）共用
    /// </summary>
    public class CvMapDAO : FMBaseDAO
    {
        /// <summary>
        /// Both fields are set together in BeginTransaction and cleared together in Close; conn
        /// being null means no transaction is open.
        /// </summary>
        private NpgsqlConnection conn;
        private NpgsqlTransaction tran;

        public void BeginTransaction()
        {
            conn = OpenConnection();
            tran = conn.BeginTransaction();
        }

        /// <summary>
        /// Must follow BeginTransaction, because tran is used without a null check.
        /// </summary>
        public void CommitTranction()
        {
            tran.Commit();
            Close();
        }

        /// <summary>
        /// Can be called when no transaction was begun, in which case it only closes.
        /// </summary>
        public void RollbackTranction()
        {
            if (tran != null)
            {
                tran.Rollback();
            }
            Close();
        }

        /// <summary>
        /// Clearing both fields sends later Execute calls back to non-transactional execution.
        /// </summary>
        private void Close()
        {
            if (conn != null)
            {
                conn.Dispose();
            }
            conn = null;
            tran = null;
        }

        /// <summary>
        /// 在事务中执行（没有事务时直接执行）
        /// </summary>
        protected int Execute(string sql, params object[] values)
        {
            if (conn == null)
            {
                return ExecuteSQL(sql, values);
            }
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn, tran))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                }
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Renames the columns in place and returns the same table. Unquoted PostgreSQL column
        /// names come back in lower case, and upper-casing them lets rows be indexed as
        /// r["ASTNAME"] and so on.
        /// </summary>
        private static DataTable Upper(DataTable dt)
        {
            foreach (DataColumn c in dt.Columns)
            {
                c.ColumnName = c.ColumnName.ToUpper();
            }
            return dt;
        }

        public DataTable GetZtCvElement(int acctId, string ztCode, string astCode)
        {
            return Upper(SelectDataBySQL("select ztcode, acctid, astcode, astname, isconvert, eltlevel, accteltcode, reffieldcode, reffieldname from " + Schema
                + "t_fmcveltmap where acctid=@p0 and ztcode=@p1 and astcode=@p2", acctId, ztCode, astCode));
        }

        public DataTable GetZtCvItemList(int acctId, string ztCode, string astCode)
        {
            return Upper(SelectDataBySQL("select acctid, ztcode, astcode, refcode, refname, refid, newitemid, newitemcode, newitemname from " + Schema
                + "t_fmcvitemmap where acctid=@p0 and ztcode=@p1 and astcode=@p2 order by refcode", acctId, ztCode, astCode));
        }

        public DataTable GetZtCvItemList(int acctId, string ztCode, string astCode, string refCode)
        {
            return Upper(SelectDataBySQL("select acctid, ztcode, astcode, refcode, refname, refid, newitemid, newitemcode, newitemname from " + Schema
                + "t_fmcvitemmap where acctid=@p0 and ztcode=@p1 and astcode=@p2 and refcode=@p3", acctId, ztCode, astCode, refCode));
        }

        /// <summary>
        /// 替换一个类型的对应
        /// </summary>
        public void SaveZtCvElement(int acctId, string ztCode, string astCode, DataTable dt)
        {
            // ISCONVERT and ELTLEVEL go through Convert.ToInt32, so a DBNull in either column
            // throws InvalidCastException.
            Execute("delete from " + Schema + "t_fmcveltmap where acctid=@p0 and ztcode=@p1 and astcode=@p2", acctId, ztCode, astCode);
            foreach (DataRow r in dt.Rows)
            {
                Execute("insert into " + Schema + "t_fmcveltmap (acctid, ztcode, astcode, astname, isconvert, eltlevel, accteltcode, reffieldcode, reffieldname)"
                    + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)", acctId, ztCode, astCode, Str(r["ASTNAME"]),
                    Convert.ToInt32(r["ISCONVERT"]), Convert.ToInt32(r["ELTLEVEL"]), Str(r["ACCTELTCODE"]), Str(r["REFFIELDCODE"]), Str(r["REFFIELDNAME"]));
            }
        }

        /// <summary>
        /// 替换一个类型的项对应（null 为清空）；账套取各行的 ACCTID
        /// </summary>
        public void SaveZtCvItemList(string ztCode, string astCode, DataTable dt)
        {
            // The acctid filter is added only when dt has rows, using the first row's ACCTID. For
            // example, rows with ACCTID 5 delete only account 5's mappings, while a null or empty
            // dt deletes that type's mappings in every account. In that case the 0 passed as the
            // third value is not referenced.
            Execute("delete from " + Schema + "t_fmcvitemmap where ztcode=@p0 and astcode=@p1" + (dt != null && dt.Rows.Count > 0 ? " and acctid=@p2" : ""),
                ztCode, astCode, dt != null && dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0]["ACCTID"]) : 0);
            // A null table ends after the delete; an empty table simply inserts nothing.
            if (dt == null)
            {
                return;
            }
            foreach (DataRow r in dt.Rows)
            {
                // Each row is inserted under its own ACCTID. REFID is optional: when the table
                // lacks that column, null is stored.
                Execute("insert into " + Schema + "t_fmcvitemmap (acctid, ztcode, astcode, refcode, refname, refid, newitemid, newitemcode, newitemname)"
                    + " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)", Convert.ToInt32(r["ACCTID"]), ztCode, astCode, Str(r["REFCODE"]), Str(r["REFNAME"]),
                    dt.Columns.Contains("REFID") ? Str(r["REFID"]) : null, Str(r["NEWITEMID"]), Str(r["NEWITEMCODE"]), Str(r["NEWITEMNAME"]));
            }
        }

        /// <summary>
        /// Maps null and DBNull to null and anything else to its text.
        /// </summary>
        private static string Str(object o)
        {
            return o == null || o == DBNull.Value ? null : o.ToString();
        }
    }
}
