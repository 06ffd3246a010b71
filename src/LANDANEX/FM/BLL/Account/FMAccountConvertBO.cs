/*
 * Carries an account set into the next year's database on the same server. That database is found
 * by name from the current year's database. ConvertAccountNotWithBlc copies the account row and
 * its structure tables into it with a new account id and rebuilds the subject–element links by
 * code. ConvertAccount first requires the account to be year-closed (yearflag 1). If the next year
 * has no account with that code it runs the structural copy first, then writes the recorded
 * year-end balances into the new subjects as opening values. Run and Copy execute parameterised
 * SQL on the next-year connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Npgsql;
using LANDANEX.FM.DAL;
using LANDANEX.FM.Model.Account;

namespace LANDANEX.FM.BLL.Account
{
    /// <summary>
    /// 账套转换：下一年度数据库是同一服务器上名为“当前库名_下一年”的库（结构已建好）
    /// </summary>
    public class FMAccountConvertBO : FMBaseBO, IFMAccountConvertService
    {
        /// <summary>
        /// 结转的结构表（不含期间与余额）
        /// </summary>
        private static readonly string[] Tables = { "t_fmelement", "t_fmsubject", "t_fmacctabst" };

        /// <summary>
        /// inUsed is parsed as an integer and compared with yearflag, where a null yearflag counts
        /// as 0, so "0" returns accounts that were never year-closed; a non-numeric string throws.
        /// </summary>
        public List<FMSysAcctModel> FindAllAccount(string inUsed)
        {
            return BaseDAO.SelectList<FMSysAcctModel>("select acctid, acctcode, acctname, unitcode, unitname, begindate, acctprop, acctstatus, xzqhbm, creater, parentacct from "
                + BaseDAO.Schema + "t_fmsysacct where coalesce(yearflag, 0)=@p0 order by acctcode, acctid", Convert.ToInt32(inUsed));
        }

        /// <summary>
        /// 下一年度账套（同账套号）的科目期初 = 本年年结记下的年末余额（enddc/endblc，按科目编码对应；没有年末余额的科目为 0），
        /// 发生额清零；本账套记为已结转（yearflag=2）
        /// </summary>
        public bool ConvertAccount(FMSysAcctModel acctInfo, ref string errMsg)
        {
            string s = BaseDAO.Schema;
            // A missing account row gives a null scalar, which `?? 0` turns into 0, so it fails
            // the same way as flag 0 or 2.
            if (Convert.ToInt32(BaseDAO.ExecuteScalar("select coalesce(yearflag, 0) from " + s + "t_fmsysacct where acctid=@p0", acctInfo.ACCTID) ?? 0) != 1)
            {
                errMsg = "账套还没有年结或已经结转，不能结转余额！";
                return false;
            }
            // Yields null, with errMsg already set, when the begin date is unusable or the
            // next-year database does not exist.
            string nextDb = NextDatabase(acctInfo, ref errMsg);
            if (nextDb == null)
            {
                return false;
            }
            using (NpgsqlConnection conn = FMBaseDAO.OpenConnection(nextDb))
            {
                // The structural copy is only attempted when the next-year database has no account
                // with this code; it opens its own connection and commits on its own before the
                // balance transaction below starts.
                if (Run(conn, null, "select acctid from " + s + "t_fmsysacct where acctcode=@p0", true, acctInfo.ACCTCODE) == null && !ConvertAccountNotWithBlc(acctInfo, ref errMsg))
                {
                    return false;
                }
                using (NpgsqlTransaction tran = conn.BeginTransaction())
                {
                    // The new account is located by account code, because its id came from the
                    // next-year sequence and differs from the current id.
                    object newId = Run(conn, tran, "select acctid from " + s + "t_fmsysacct where acctcode=@p0", true, acctInfo.ACCTCODE);
                    // Every subject is zeroed first, so subjects with no recorded year-end balance
                    // open at 0.
                    Run(conn, tran, "update " + s + "t_fmsubject set initvalue=0, yearblc=0, jietotal=0, daitotal=0, enddc=null, endblc=0 where acctid=@p0", false, newId);
                    // Year-end values are read from the current-year database through BaseDAO,
                    // while the writes go to the next-year connection; subjects are matched only
                    // by subjcode.
                    foreach (DataRow r in BaseDAO.SelectDataBySQL("select subjcode, initdc, enddc, coalesce(endblc, 0) as endblc from " + s + "t_fmsubject where acctid=@p0 and enddc is not null", acctInfo.ACCTID).Rows)
                    {
                        // A year-end direction of 借 or 贷 becomes the opening direction; any other
                        // value keeps the subject's original initdc.
                        string dc = r["enddc"].ToString() == "借" || r["enddc"].ToString() == "贷" ? r["enddc"].ToString() : r["initdc"].ToString();
                        Run(conn, tran, "update " + s + "t_fmsubject set initdc=@p2, initvalue=@p3 where acctid=@p0 and subjcode=@p1", false, newId, r["subjcode"], dc, r["endblc"]);
                    }
                    tran.Commit();
                }
            }
            // The account is marked converted (yearflag 2) in the current database only after the
            // next-year transaction has committed, which also stops a second run through the check
            // above.
            BaseDAO.ExecuteSQL("update " + s + "t_fmsysacct set yearflag=2 where acctid=@p0", acctInfo.ACCTID);
            return true;
        }

        /// <summary>
        /// 下一年度数据库名；不存在或启动年月无效时为 null
        /// </summary>
        private string NextDatabase(FMSysAcctModel acctInfo, ref string errMsg)
        {
            DateTime begin;
            // Only the first four characters of BEGINDATE are read as the year, so "2023-01" and
            // "2023" both parse.
            if (acctInfo.BEGINDATE == null || acctInfo.BEGINDATE.Length < 4 || !DateTime.TryParseExact(acctInfo.BEGINDATE.Substring(0, 4), "yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out begin))
            {
                errMsg = "账套的启动年月无效！";
                return null;
            }
            // The name is the current database name plus "_" and begin year + 1; a begin year Y
            // gives "<current>_(Y+1)".
            string nextDb = BaseDAO.ExecuteScalar("select current_database()") + "_" + (begin.Year + 1);
            if (BaseDAO.ExecuteScalar("select 1 from pg_database where datname=@p0", nextDb) == null)
            {
                errMsg = string.Format("下一年度数据库[{0}]不存在！", nextDb);
                return null;
            }
            return nextDb;
        }

        /// <summary>
        /// Everything runs in one transaction on the next-year database, so an early return before
        /// Commit leaves the new account unwritten.
        /// </summary>
        public bool ConvertAccountNotWithBlc(FMSysAcctModel acctInfo, ref string errMsg)
        {
            string nextDb = NextDatabase(acctInfo, ref errMsg);
            if (nextDb == null)
            {
                return false;
            }
            int year = int.Parse(acctInfo.BEGINDATE.Substring(0, 4));
            string s = BaseDAO.Schema;
            using (NpgsqlConnection conn = FMBaseDAO.OpenConnection(nextDb))
            using (NpgsqlTransaction tran = conn.BeginTransaction())
            {
                // Refuses when the account code already exists in the next year, which keeps the
                // code-based lookups in ConvertAccount unambiguous.
                if (Convert.ToInt64(Run(conn, tran, "select count(*) from " + s + "t_fmsysacct where acctcode=@p0", true, acctInfo.ACCTCODE)) > 0)
                {
                    errMsg = string.Format("下一年度数据库中已有[{0}]号账套！", acctInfo.ACCTCODE);
                    return false;
                }
                DataTable acct = BaseDAO.SelectDataBySQL("select * from " + s + "t_fmsysacct where acctid=@p0", acctInfo.ACCTID);
                // The new account id is drawn from the next-year sequence and then written
                // explicitly by Copy.
                int newId = Convert.ToInt32(Run(conn, tran, "select nextval('" + s + "s_fmsysacct')", true));
                // The account row starts in January of the following year, and Copy resets
                // accountflag and yearflag to 0.
                Copy(conn, tran, "t_fmsysacct", acct, newId, (year + 1) + "-01");
                foreach (string t in Tables)
                {
                    Copy(conn, tran, t, BaseDAO.SelectDataBySQL("select * from " + s + t + " where acctid=@p0", acctInfo.ACCTID), newId, null);
                }
                // 不含余额；科目的辅助核算项按科目编码与核算项编码对应到新行
                Run(conn, tran, "update " + s + "t_fmsubject set initvalue=0, yearblc=0, jietotal=0, daitotal=0, enddc=null, endblc=0 where acctid=@p0", false, newId);
                // Old links are read as (subject code, element code) pairs, because the copied
                // rows no longer share their old ids.
                foreach (DataRow r in BaseDAO.SelectDataBySQL("select s.subjcode, e.accteltcode from " + s + "t_fmsubjelt j join " + s + "t_fmsubject s on s.subjid=j.subjid join "
                    + s + "t_fmelement e on e.accteltid=j.accteltid and e.acctid=s.acctid where s.acctid=@p0", acctInfo.ACCTID).Rows)
                {
                    Run(conn, tran, "insert into " + s + "t_fmsubjelt (subjid, accteltid) select s.subjid, e.accteltid from " + s + "t_fmsubject s, " + s
                        + "t_fmelement e where s.acctid=@p0 and s.subjcode=@p1 and e.acctid=@p0 and e.accteltcode=@p2", false, newId, r["subjcode"], r["accteltcode"]);
                }
                tran.Commit();
            }
            return true;
        }

        private static object Run(NpgsqlConnection conn, NpgsqlTransaction tran, string sql, bool scalar, params object[] values)
        {
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn, tran))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                }
                return scalar ? cmd.ExecuteScalar() : cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 把行写入下一年度库：新 ACCTID，去掉自增列（subjid、abstid、accteltid），未建账、未年结，启动年月为下一年一月
        /// </summary>
        private void Copy(NpgsqlConnection conn, NpgsqlTransaction tran, string table, DataTable dt, int newId, string beginDate)
        {
            foreach (DataRow r in dt.Rows)
            {
                string cols = "", ps = "";
                object[] values = new object[dt.Columns.Count];
                int n = 0;
                foreach (DataColumn c in dt.Columns)
                {
                    string col = c.ColumnName.ToLower();
                    if (col == "subjid" || col == "abstid" || col == "accteltid")
                    {
                        continue;
                    }
                    // acctid always takes the new id. begindate takes beginDate, which is null for
                    // the structure tables. accountflag and yearflag are forced to 0, and every
                    // other column is copied as is.
                    values[n] = col == "acctid" ? newId : col == "begindate" ? beginDate : col == "accountflag" || col == "yearflag" ? (object)0 : r[c];
                    cols += (n == 0 ? "" : ", ") + col;
                    // Parameter numbers follow n rather than the column position, so skipped id
                    // columns leave no gaps between @pN and values[N].
                    ps += (n == 0 ? "" : ", ") + "@p" + n;
                    n++;
                }
                // The array is trimmed to the columns actually used, so Run binds exactly as many
                // parameters as there are markers.
                Array.Resize(ref values, n);
                Run(conn, tran, "insert into " + BaseDAO.Schema + table + " (" + cols + ") values (" + ps + ")", false, values);
            }
        }
    }
}
