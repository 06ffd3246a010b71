/*
 * Reads an account's voucher rules in code order and writes back their integer and string values
 * one row at a time.
 */
using System.Collections.Generic;
using LANDANEX.FM.Model.Credense.CredRule;

namespace LANDANEX.FM.BLL.Credense.CredRule
{
    /// <summary>
    /// 凭证规则服务
    /// </summary>
    public interface IFMCredRuleService : IFMManageService
    {
        List<FMCredRuleModel> SelectAll(int acctId);

        bool Update(List<FMCredRuleModel> rules);
    }

    /// <summary>
    /// 凭证规则（t_fmcredrule）：每个账套一组，凭证选项由它们得出
    /// </summary>
    public class FMCredRuleBO : FMBaseBO, IFMCredRuleService
    {
        public List<FMCredRuleModel> SelectAll(int acctId)
        {
            // Ordered by rulecode.
            return BaseDAO.SelectList<FMCredRuleModel>("select ruleid, rulecode, rulename, intvalue, strvalue from " + BaseDAO.Schema
                + "t_fmcredrule where acctid=@p0 order by rulecode", acctId);
        }

        /// <summary>
        /// Each rule is updated by its RULEID. The per-row counts are not checked, and the method
        /// returns true once the loop ends.
        /// </summary>
        public bool Update(List<FMCredRuleModel> rules)
        {
            foreach (FMCredRuleModel rule in rules)
            {
                // A null STRVALUE is stored as an empty string.
                BaseDAO.ExecuteSQL("update " + BaseDAO.Schema + "t_fmcredrule set intvalue=@p1, strvalue=@p2 where ruleid=@p0", rule.RULEID, rule.INTVALUE, rule.STRVALUE ?? "");
            }
            return true;
        }
    }
}
