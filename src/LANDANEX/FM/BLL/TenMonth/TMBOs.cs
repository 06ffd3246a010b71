/*
 * Template reads use the t_tmbasemodel row first and fall back to a template file under the
 * application's base directory. Add rejects an id that already exists, and Delete reports a
 * missing row. Saving a report runs on its own connection in a single transaction. It removes the
 * old header and detail rows for the same account and report code, then inserts the new ones,
 * taking the account from the application context and not from the model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Npgsql;
using LANDANEX.FM.DAL;
using LANDANEX.FM.Model.TenMonth;

namespace LANDANEX.FM.BLL.TenMonth
{
    /// <summary>
    /// 旬月报模板（t_tmbasemodel）。表中没有该模板时用程序目录 report\TenMonth{id}.xls 的初始模板。
    /// </summary>
    public class TMBaseModelBO : FMBaseBO, ITMBaseModelService
    {
        public TMBASEMODEL GetModel(int modelId)
        {
            // Only the first matching row is used.
            List<TMBASEMODEL> list = BaseDAO.SelectList<TMBASEMODEL>("select modelid, modelname, modelcode, reporttype, report from " + BaseDAO.Schema + "t_tmbasemodel where modelid=@p0", modelId);
            if (list.Count > 0)
            {
                return list[0];
            }
            // For example, modelId 1 resolves to report\TenMonth1.xls under the base directory.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "report", "TenMonth" + modelId + ".xls");
            if (!File.Exists(file))
            {
                return null;
            }
            // The fallback model is built in memory and not stored. Code and type are both the id
            // as text; id 0 is named 旬报 and any other id 月报.
            return new TMBASEMODEL { MODELID = modelId, MODELCODE = modelId.ToString(), REPORTTYPE = modelId.ToString(), MODELNAME = modelId == 0 ? "旬报" : "月报", REPORT = File.ReadAllBytes(file) };
        }

        public bool Exists(string modelCode)
        {
            // This checks by model code, while Add checks by model id.
            return BaseDAO.ExecuteScalar("select 1 from " + BaseDAO.Schema + "t_tmbasemodel where modelcode=@p0", modelCode) != null;
        }

        public bool Delete(int modelId, ref string msg)
        {
            // Zero rows deleted means no stored row with that id. A template served only from a
            // file cannot be deleted here.
            if (BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_tmbasemodel where modelid=@p0", modelId) == 0)
            {
                msg = "模板不存在！";
                return false;
            }
            return true;
        }

        public bool Add(TMBASEMODEL model, ref string msg)
        {
            // Because duplicates are checked by id, a stored template can be added under the same
            // id as a file template and will be read in its place.
            if (BaseDAO.ExecuteScalar("select 1 from " + BaseDAO.Schema + "t_tmbasemodel where modelid=@p0", model.MODELID) != null)
            {
                msg = "模板[" + model.MODELID + "]已存在！";
                return false;
            }
            BaseDAO.ExecuteSQL("insert into " + BaseDAO.Schema + "t_tmbasemodel (modelid, modelname, modelcode, reporttype, report) values (@p0, @p1, @p2, @p3, @p4)",
                model.MODELID, model.MODELNAME, model.MODELCODE, model.REPORTTYPE, model.REPORT);
            return true;
        }
    }

    /// <summary>
    /// 已保存的旬月报（t_tmreportvoucher 与明细 t_tmreportdata），按账套与报表编号；同一编号再保存时替换原来的。
    /// </summary>
    public class TMReportVoucherBO : FMBaseBO, ITMReportVoucherService
    {
        public bool Add(TMREPORTVOUCHER model, ref string msg)
        {
            // The account comes from the running context, so every delete and insert below is
            // scoped to it.
            int acctId = LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID;
            string s = BaseDAO.Schema;
            // If anything throws before Commit, disposing the uncommitted transaction rolls it
            // back, so the old report stays in place.
            using (NpgsqlConnection conn = FMBaseDAO.OpenConnection())
            using (NpgsqlTransaction tran = conn.BeginTransaction())
            {
                // Detail rows are removed before the header. Both deletes match model.REPORTCODE,
                // while each detail insert uses its row's own REPORTCODE.
                Run(conn, tran, "delete from " + s + "t_tmreportdata where acctid=@p0 and reportcode=@p1", acctId, model.REPORTCODE);
                Run(conn, tran, "delete from " + s + "t_tmreportvoucher where acctid=@p0 and reportcode=@p1", acctId, model.REPORTCODE);
                Run(conn, tran, "insert into " + s + "t_tmreportvoucher (acctid, reportcode, reportname, istenday, reporttype, yearmonth, createdate, createuser, reportdata) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                    acctId, model.REPORTCODE, model.REPORTNAME, model.ISTENDAY, model.REPORTTYPE, model.YEARMONTH, model.CREATEDATE, model.CREATEUSER, model.REPORTDATA);
                foreach (TMREPORTDATA d in model.ReportList)
                {
                    Run(conn, tran, "insert into " + s + "t_tmreportdata (acctid, reportcode, istenday, reporttype, orderid, yearmonth, subjcode1, subjname1, funds1, subjcode2, subjname2, funds2) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
                        acctId, d.REPORTCODE, d.ISTENDAY, d.REPORTTYPE, d.ORDERID, d.YEARMONTH, d.SUBJCODE1, d.SUBJNAME1, d.FUNDS1, d.SUBJCODE2, d.SUBJNAME2, d.FUNDS2);
                }
                tran.Commit();
            }
            // Failures surface as exceptions; msg is never set and false is never returned.
            return true;
        }

        private static void Run(NpgsqlConnection conn, NpgsqlTransaction tran, string sql, params object[] values)
        {
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn, tran))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                }
                cmd.ExecuteNonQuery();
            }
        }
    }
}
