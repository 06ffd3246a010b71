/*
 * Manages monthly accounting terms for an account set, coded yyyy-MM and kept in termcode order. A
 * new term is always the month after the last one, or the begin month when none exists, and
 * creation stops at December. Only the last term can be deleted, and only while it is not closed.
 * The lookups share one column list, and their status values come from the close class.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using LANDANEX.FM.Model.Account;

namespace LANDANEX.FM.BLL.Account
{
    /// <summary>
    /// 会计期间（t_fmacctterm）：每期一个月，编码 yyyy-MM，一个账套一年
    /// </summary>
    public class FMAccountTermBO : FMBaseBO, IFMAccountTermService
    {
        private const string Columns = "termid, acctid, termcode, termname, startdate, enddate, termstatus";

        public List<FMAcctTermModel> FindAccountTermByAccountID(int acctId)
        {
            // Ordering by termcode makes list order chronological, which the month-close walk and
            // the last-term checks depend on.
            return BaseDAO.SelectList<FMAcctTermModel>("select " + Columns + " from " + BaseDAO.Schema + "t_fmacctterm where acctid=@p0 order by termcode", acctId);
        }

        /// <summary>
        /// 日期所在的会计期间（编码 yyyy-MM），没有时为 null
        /// </summary>
        public FMAcctTermModel FindAccountTerm(int acctId, DateTime date)
        {
            // A date matches its term by year and month only; the day is ignored.
            return BaseDAO.SelectFirst<FMAcctTermModel>("select " + Columns + " from " + BaseDAO.Schema + "t_fmacctterm where acctid=@p0 and termcode=@p1", acctId, date.ToString("yyyy-MM"));
        }

        internal FMAcctTermModel FindTerm(int termId)
        {
            return BaseDAO.SelectFirst<FMAcctTermModel>("select " + Columns + " from " + BaseDAO.Schema + "t_fmacctterm where termid=@p0", termId);
        }

        public bool UpdateAccountTerm(int termId, string termName, ref string errMsg)
        {
            if (string.IsNullOrEmpty(termName) || termName.Trim() == "")
            {
                errMsg = "会计期间名称不能为空！";
                return false;
            }
            // Zero affected rows means the term id does not exist.
            if (BaseDAO.ExecuteSQL("update " + BaseDAO.Schema + "t_fmacctterm set termname=@p1 where termid=@p0", termId, termName) == 0)
            {
                errMsg = "会计期间不存在！";
                return false;
            }
            return true;
        }

        public bool DeleteAccountTerm(string termId, ref string errMsg)
        {
            FMAcctTermModel term = FindTerm(Convert.ToInt32(termId));
            if (term == null)
            {
                errMsg = "会计期间不存在！";
                return false;
            }
            List<FMAcctTermModel> terms = FindAccountTermByAccountID(term.ACCTID);
            // Deletion is limited to the last term, so the sequence keeps no gaps. This check does
            // not look at vouchers, which CanDeleteAccountTerm does separately.
            if (terms[terms.Count - 1].TERMID != term.TERMID)
            {
                errMsg = "只能删除最后一个会计期间！";
                return false;
            }
            if (term.TERMSTATUS == FMAccountCreateAndCloseBO.CloseState)
            {
                errMsg = string.Format("会计期间[{0}]已经结账，不能删除！", term.TERMNAME);
                return false;
            }
            BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmacctterm where termid=@p0", term.TERMID);
            return true;
        }

        public bool CanDeleteAccountTerm(int acctId, string termId, string startDate, string endDate)
        {
            FMAcctTermModel term = FindTerm(Convert.ToInt32(termId));
            // A term that cannot be found counts as deletable; otherwise deletion is allowed only
            // when the term has no vouchers.
            return term == null || !FMAccountCreateAndCloseBO.HasVouchers(BaseDAO, acctId, term.TERMCODE);
        }

        public bool CreateAccountTerm(FMAcctTermModel acctTerm, ref string errMsg)
        {
            List<FMAcctTermModel> terms = FindAccountTermByAccountID(acctTerm.ACCTID);
            DateTime start;
            if (terms.Count > 0)
            {
                // The next term is the month after the last one; after a December term it would be
                // January, which is refused, so one account never spans two years.
                start = DateTime.ParseExact(terms[terms.Count - 1].TERMCODE, "yyyy-MM", CultureInfo.InvariantCulture).AddMonths(1);
                if (start.Month == 1)
                {
                    errMsg = "会计期间已到年末，下一年度请结转到新年度账套！";
                    return false;
                }
            }
            else
            {
                // Convert.ToString turns a missing or NULL value into "", so the length check also
                // catches an account without a begin date.
                string begin = Convert.ToString(BaseDAO.ExecuteScalar("select begindate from " + BaseDAO.Schema + "t_fmsysacct where acctid=@p0", acctTerm.ACCTID));
                if (begin.Length < 7 || !DateTime.TryParseExact(begin.Substring(0, 7), "yyyy-MM", CultureInfo.InvariantCulture, DateTimeStyles.None, out start))
                {
                    errMsg = "账套的启动年月无效！";
                    return false;
                }
            }
            acctTerm.TERMCODE = start.ToString("yyyy-MM");
            acctTerm.TERMNAME = start.ToString("yyyy年MM月");
            acctTerm.STARTDATE = start.ToString("yyyy-MM-dd");
            // The end date is the day before the next month starts, so a term beginning on the
            // first of February ends on the last day of February in both common and leap years.
            acctTerm.ENDDATE = start.AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
            acctTerm.TERMSTATUS = FMAccountCreateAndCloseBO.ActiveState;
            // The database assigns the id through returning termid, and the id is written back
            // into the passed model along with the derived fields.
            acctTerm.TERMID = Convert.ToInt32(BaseDAO.ExecuteScalar("insert into " + BaseDAO.Schema + "t_fmacctterm (acctid, termcode, termname, startdate, enddate, termstatus)"
                + " values (@p0, @p1, @p2, @p3, @p4, @p5) returning termid",
                acctTerm.ACCTID, acctTerm.TERMCODE, acctTerm.TERMNAME, acctTerm.STARTDATE, acctTerm.ENDDATE, acctTerm.TERMSTATUS));
            return true;
        }
    }
}
