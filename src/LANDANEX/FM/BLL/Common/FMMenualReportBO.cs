/*
 * Reads and maintains manual query templates for an account in t_fmmenualreport. Every call is a
 * single SQL statement through BaseDAO.
 */
using System.Collections.Generic;
using LANDANEX.FM.Model.Common;

namespace LANDANEX.FM.BLL.Common
{
    public class FMMenualReportBO : FMBaseBO, IFMMenualReportService
    {
        /// <summary>
        /// The list selects named columns only and leaves out report, so file contents are not
        /// loaded. Rows are ordered by name, with the ID breaking ties.
        /// </summary>
        public List<FMMenualReportModel> FindMenulReportList(FMBusinessParameters paras, ref string errMsg)
        {
            return BaseDAO.SelectList<FMMenualReportModel>("select menualid, acctid, userid, menualname, menualcode, menualtype from " + BaseDAO.Schema
                + "t_fmmenualreport where acctid=@p0 order by menualname, menualid", paras.AcctID);
        }

        public FMMenualReportModel FindMenulReport(int menualId)
        {
            // select * also brings back the report column.
            return BaseDAO.SelectFirst<FMMenualReportModel>("select * from " + BaseDAO.Schema + "t_fmmenualreport where menualid=@p0", menualId);
        }

        public bool Exists(FMBusinessParameters paras, string menualCode)
        {
            // True when any row exists for this account and code. Inserting does not check this
            // itself, so callers check first.
            return BaseDAO.SelectDataBySQL("select 1 from " + BaseDAO.Schema + "t_fmmenualreport where acctid=@p0 and menualcode=@p1", paras.AcctID, menualCode).Rows.Count > 0;
        }

        public bool InsertFMMenualReport(FMMenualReportModel model, ref string errMsg)
        {
            // PostgreSQL returning gives back the generated menualid, which is written into the
            // model so the caller can use it.
            model.MENUALID = System.Convert.ToInt32(BaseDAO.ExecuteScalar("insert into " + BaseDAO.Schema + "t_fmmenualreport (acctid, userid, menualname, menualcode, menualtype, report)"
                + " values (@p0, @p1, @p2, @p3, @p4, @p5) returning menualid", model.ACCTID, model.USERID, model.MENUALNAME, model.MENUALCODE, model.MENUALTYPE, model.REPORT));
            return true;
        }

        /// <summary>
        /// Deletes by account and code, so a matching code in another account is left untouched.
        /// </summary>
        public bool DeleteFMMenualReport(FMBusinessParameters paras, string menualCode, ref string errMsg)
        {
            // Zero affected rows means no such template; errMsg is set only in this case.
            if (BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmmenualreport where acctid=@p0 and menualcode=@p1", paras.AcctID, menualCode) == 0)
            {
                errMsg = "模板不存在！";
                return false;
            }
            return true;
        }

        public bool DeleteFMMenualReport(int menualId, ref string errMsg)
        {
            // Deleting by ID reports a missing row only as false, with no message.
            return BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmmenualreport where menualid=@p0", menualId) > 0;
        }
    }
}
