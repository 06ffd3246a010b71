/*
 * Runs the voucher query. Voucher headers and their entry lines are joined, subject code and name
 * and the voucher type's character are attached, and the result is wrapped as source T. The
 * caller's condition is then ANDed on, and one row per entry comes back, in date, type, number and
 * entry order.
 */
using System.Collections.Generic;
using System.Data;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.Credense.CredQuery
{
    /// <summary>
    /// 凭证查询服务
    /// </summary>
    public interface IFMCredQueryService : IFMManageService
    {
        /// <summary>
        /// whereSql must refer to columns through the alias T.
        /// </summary>
        DataTable FindData(int acctId, string whereSql, List<FMElementModel> usedElts);
    }

    /// <summary>
    /// 凭证查询：凭证头、分录（含全部辅助核算列）、科目与凭证类别连成一个别名为 T 的来源，
    /// 条件窗口拼出的条件（T.字段）加在其上；每条分录一行，第 0 列为凭证 ID
    /// </summary>
    public class FMCredQueryBO : FMBaseBO, IFMCredQueryService
    {
        public DataTable FindData(int acctId, string whereSql, List<FMElementModel> usedElts)
        {
            // The inner join keeps only vouchers that have entries; the left joins keep entries
            // whose subject or type row is missing. In PostgreSQL, || with a null gives null, so a
            // missing type leaves 凭证字号 empty. Each amount fills the debit column when dc is 借 and
            // the credit column when it is 贷, and otherwise stays null.
            string sql = "select T.credid \"流水号\", T.makedate \"日期\", T.credtypechar || '-' || T.credno \"凭证字号\", T.abstname \"摘要\","
                + " '[' || T.subjcode || ']' || T.subjname \"科目\","
                + " case when T.dc = '借' then T.funds end \"借方金额\", case when T.dc = '贷' then T.funds end \"贷方金额\""
                + " from (select ci.*, s.subjcode, s.subjname, y.credtypechar from (" + BaseDAO.Schema + "t_fmcredense join " + BaseDAO.Schema + "t_fmcreditem using (credid)) ci"
                + " left join " + BaseDAO.Schema + "t_fmsubject s on s.subjid = ci.subjid left join " + BaseDAO.Schema + "t_fmcredtype y on y.credtypeid = ci.credtypeid) T"
                + " where T.acctid = @p0" + (string.IsNullOrEmpty(whereSql) ? "" : " and (" + whereSql + ")")
                + " order by T.makedate, T.credtypeid, T.credno, T.recono";
            // Only the account ID is bound, as @p0. whereSql is inserted as raw SQL text inside
            // parentheses.
            return BaseDAO.SelectDataBySQL(sql, acctId);
        }
    }
}
