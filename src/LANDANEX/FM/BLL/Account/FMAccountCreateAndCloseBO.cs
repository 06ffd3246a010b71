/*
 * Tracks the account life cycle in t_fmsysacct and t_fmacctterm. Creating an account sets
 * accountflag to 1, making a first term if none exists. Month closing moves terms between the
 * closed and active states in strict order: forward for closing and backward for reopening. Year
 * closing needs the year's December term, every term closed, every voucher at credstatus 3 and
 * zero balances on level-1 subjects whose codes start with 4 or 5. It then stores year-end
 * balances in t_fmsubject and sets yearflag to 1, the state that the year conversion requires.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.BLL.BookReport;
using LANDANEX.FM.DAL;
using LANDANEX.FM.Model.BookReport;
using LANDANEX.FM.Model.Account;

namespace LANDANEX.FM.BLL.Account
{
    /// <summary>
    /// 建账（t_fmsysacct.accountflag）、月结（t_fmacctterm.termstatus）与年结（t_fmsysacct.yearflag，年末余额在 t_fmsubject.enddc/endblc）
    /// </summary>
    public class FMAccountCreateAndCloseBO : FMBaseBO, IFMAccountCreateAndCloseService
    {
        /// <summary>
        /// These two strings are stored verbatim in t_fmacctterm.termstatus, and the term and
        /// conversion classes compare against them.
        /// </summary>
        internal const string CloseState = "结账";
        internal const string ActiveState = "活动";

        public string TermCloseState
        {
            get { return CloseState; }
        }

        public string TermActiveState
        {
            get { return ActiveState; }
        }

        /// <summary>
        /// 期间内有凭证（凭证表存在时）
        /// </summary>
        internal static bool HasVouchers(IFMBaseDAO dao, int acctId, string termCode)
        {
            // to_regclass yields NULL when the table does not exist, so a database without the
            // voucher table reports no vouchers instead of failing the count.
            if (dao.ExecuteScalar("select to_regclass(@p0)::text", dao.Schema + "t_fmcredense") == DBNull.Value)
            {
                return false;
            }
            return Convert.ToInt64(dao.ExecuteScalar("select count(*) from " + dao.Schema + "t_fmcredense where acctid=@p0 and acctterm=@p1", acctId, termCode)) > 0;
        }

        public int FindAccountFlag(int acctId)
        {
            object flag = BaseDAO.ExecuteScalar("select accountflag from " + BaseDAO.Schema + "t_fmsysacct where acctid=@p0", acctId);
            // A missing row or a NULL flag both count as 0, meaning not created.
            return flag == null || flag == DBNull.Value ? 0 : Convert.ToInt32(flag);
        }

        public bool CreateAccount(int acctId, ref string errMsg)
        {
            if (FindAccountFlag(acctId) == 1)
            {
                errMsg = "账套已经建账！";
                return false;
            }
            FMAccountTermBO termBO = new FMAccountTermBO();
            // A first term is created only when the account has none, and it is derived from the
            // account's begin date; if that fails, accountflag stays unchanged.
            if (termBO.FindAccountTermByAccountID(acctId).Count == 0 && !termBO.CreateAccountTerm(new FMAcctTermModel { ACCTID = acctId }, ref errMsg))
            {
                return false;
            }
            BaseDAO.ExecuteSQL("update " + BaseDAO.Schema + "t_fmsysacct set accountflag=1 where acctid=@p0", acctId);
            return true;
        }

        public bool CancelCreateAccount(int acctId, ref string errMsg)
        {
            if (FindAccountFlag(acctId) != 1)
            {
                errMsg = "账套尚未建账！";
                return false;
            }
            // Creation cannot be undone once any term is closed; terms must be reopened first.
            if (Convert.ToInt64(BaseDAO.ExecuteScalar("select count(*) from " + BaseDAO.Schema + "t_fmacctterm where acctid=@p0 and termstatus=@p1", acctId, CloseState)) > 0)
            {
                errMsg = "账套已有结账的会计期间，请先反结账！";
                return false;
            }
            BaseDAO.ExecuteSQL("update " + BaseDAO.Schema + "t_fmsysacct set accountflag=0 where acctid=@p0", acctId);
            return true;
        }

        public bool MonthCloseAccount(FMAcctTermModel acctTerm, ref string errMsg)
        {
            if (FindAccountFlag(acctTerm.ACCTID) != 1)
            {
                errMsg = "账套尚未建账，不能月结！";
                return false;
            }
            List<FMAcctTermModel> terms = new FMAccountTermBO().FindAccountTermByAccountID(acctTerm.ACCTID);
            // Terms arrive in termcode order, so every term before the target must already be
            // closed. With terms 01 closed, 02 active and 03 active, closing 03 stops at 02, and
            // closing 02 succeeds.
            foreach (FMAcctTermModel t in terms)
            {
                if (t.TERMID == acctTerm.TERMID)
                {
                    if (t.TERMSTATUS == CloseState)
                    {
                        errMsg = string.Format("会计期间[{0}]已经结账！", t.TERMNAME);
                        return false;
                    }
                    BaseDAO.ExecuteSQL("update " + BaseDAO.Schema + "t_fmacctterm set termstatus=@p1 where termid=@p0", t.TERMID, CloseState);
                    return true;
                }
                if (t.TERMSTATUS != CloseState)
                {
                    errMsg = string.Format("请先月结会计期间[{0}]！", t.TERMNAME);
                    return false;
                }
            }
            errMsg = "会计期间不存在！";
            return false;
        }

        public bool CancelMonthColseAccount(FMAcctTermModel acctTerm, ref string errMsg)
        {
            if (YearFlag(acctTerm.ACCTID) == 1)
            {
                errMsg = "账套已经年结，请先反结！";
                return false;
            }
            List<FMAcctTermModel> terms = new FMAccountTermBO().FindAccountTermByAccountID(acctTerm.ACCTID);
            // The walk runs from the last term backward, so every term after the target must be
            // active. Reopening 01 while 02 is closed fails at 02.
            for (int i = terms.Count - 1; i >= 0; i--)
            {
                FMAcctTermModel t = terms[i];
                if (t.TERMID == acctTerm.TERMID)
                {
                    if (t.TERMSTATUS != CloseState)
                    {
                        errMsg = string.Format("会计期间[{0}]没有结账！", t.TERMNAME);
                        return false;
                    }
                    BaseDAO.ExecuteSQL("update " + BaseDAO.Schema + "t_fmacctterm set termstatus=@p1 where termid=@p0", t.TERMID, ActiveState);
                    return true;
                }
                if (t.TERMSTATUS == CloseState)
                {
                    errMsg = string.Format("请先反结账会计期间[{0}]！", t.TERMNAME);
                    return false;
                }
            }
            errMsg = "会计期间不存在！";
            return false;
        }

        private int YearFlag(int acctId)
        {
            // `?? 0` covers a missing account row, where ExecuteScalar returns null.
            return Convert.ToInt32(BaseDAO.ExecuteScalar("select coalesce(yearflag, 0) from " + BaseDAO.Schema + "t_fmsysacct where acctid=@p0", acctId) ?? 0);
        }

        public bool YearCloseAccount(int acctId, List<int> subjIds, ref string errMsg)
        {
            string s = BaseDAO.Schema;
            if (YearFlag(acctId) == 1)
            {
                errMsg = "账套已经年结！";
                return false;
            }
            // The year is the first four characters of begindate, and the December term must be
            // named year + "-12".
            string year = Convert.ToString(BaseDAO.ExecuteScalar("select substr(begindate, 1, 4) from " + s + "t_fmsysacct where acctid=@p0", acctId));
            List<FMAcctTermModel> terms = new FMAccountTermBO().FindAccountTermByAccountID(acctId);
            if (!terms.Exists(t => t.TERMCODE == year + "-12"))
            {
                errMsg = "会计期间还没有到" + year + "年12月，不能年结！";
                return false;
            }
            FMAcctTermModel open = terms.Find(t => t.TERMSTATUS != CloseState);
            if (open != null)
            {
                errMsg = string.Format("请先月结会计期间[{0}]！", open.TERMNAME);
                return false;
            }
            // Any voucher whose credstatus is not 3 blocks year closing.
            if (Convert.ToInt64(BaseDAO.ExecuteScalar("select count(*) from " + s + "t_fmcredense where acctid=@p0 and credstatus<>3", acctId)) > 0)
            {
                errMsg = "还有未记账的凭证，不能年结！";
                return false;
            }
            FMAcctBookBO book = new FMAcctBookBO();
            string end = year + "-13-32";
            // Level-1 subjects whose codes start with 4 or 5 must close at zero before the year
            // can be closed.
            foreach (System.Data.DataRow r in BaseDAO.SelectDataBySQL("select subjid, subjcode from " + s + "t_fmsubject where acctid=@p0 and levelno=1 and (subjcode like '4%' or subjcode like '5%') order by subjcode", acctId).Rows)
            {
                if (book.GetSubjectBalanceByCloseDate(acctId, Convert.ToInt32(r["subjid"]), end, false).CloseBlc.BlcValue != 0)
                {
                    errMsg = string.Format("科目[{0}]还有余额，请先年终转账！", r["subjcode"]);
                    return false;
                }
            }
            // Only subjects listed in subjIds get enddc/endblc, and only those carry opening
            // balances in ConvertAccount, which reads rows where enddc is not null.
            foreach (int id in subjIds)
            {
                SubjBalance b = book.GetSubjectBalanceByCloseDate(acctId, id, end, false);
                BaseDAO.ExecuteSQL("update " + s + "t_fmsubject set enddc=@p1, endblc=@p2 where subjid=@p0", id, b.CloseBlc.DC, b.CloseBlc.BlcValue);
            }
            BaseDAO.ExecuteSQL("update " + s + "t_fmsysacct set yearflag=1 where acctid=@p0", acctId);
            return true;
        }

        public bool CancelYearCloseAccount(int acctId, ref string errMsg)
        {
            if (YearFlag(acctId) != 1)
            {
                errMsg = "账套还没有年结！";
                return false;
            }
            // Reopening the year clears every subject's recorded year-end balance, so the next
            // year close recomputes them from scratch.
            BaseDAO.ExecuteSQL("update " + BaseDAO.Schema + "t_fmsubject set enddc=null, endblc=0 where acctid=@p0", acctId);
            BaseDAO.ExecuteSQL("update " + BaseDAO.Schema + "t_fmsysacct set yearflag=0 where acctid=@p0", acctId);
            return true;
        }
    }
}
