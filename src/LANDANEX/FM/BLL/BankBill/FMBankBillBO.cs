/*
 * Implements bank reconciliation for an account over bank subject settings, journal rows and bank
 * statement rows, reading voucher tables when loading entries. A bank subject ties a ledger
 * subject to a bank account with opening balances. Journal rows are typed in or loaded from posted
 * vouchers' entries on that ledger subject, statement rows are typed in, and both start as '未达'.
 * Reconciliation sets chosen rows on both sides to a new status in one statement. The balance
 * queries add signed row amounts to the opening figures, and the adjustment report lines up
 * whatever remains '未达'; only '未达' rows can be deleted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LANDANEX.FM.Model;
using LANDANEX.FM.Model.BankBill;
using LANDANEX.FM.Model.Credense.Credense;

namespace LANDANEX.FM.BLL.BankBill
{
    /// <summary>
    /// 银行科目
    /// </summary>
    public interface IFMBANKBILLSUBJECTServices : IFMManageService
    {
        FMBANKBILLSUBJECTDTO FindById(int bankSubjId);

        List<FMBANKBILLSUBJECTDTO> FindByAcctId(int acctId);

        bool Create(List<FMBANKBILLSUBJECTDTO> list, ref string errMsg);

        bool Update(List<FMBANKBILLSUBJECTDTO> list, ref string errMsg);

        bool Delete(int bankSubjId, ref string errMsg);

        /// <summary>
        /// 科目可改可删时为 true；已有日记账或对账单行时为 false
        /// </summary>
        bool CheckSubjRef(FMBANKBILLSUBJECTDTO subject, ref string errMsg);
    }

    /// <summary>
    /// 银行日记账。界面的日期框都隐藏着，查询不按日期范围取；状态“全部”不限状态。
    /// </summary>
    public interface IFMBANKBILLCREDENSEServices : IFMManageService
    {
        List<FMBANKBILLCREDENSEDTO> FindByBillSubjId(int bankSubjId, string status, string startDate, string endDate, string makeType);

        List<FMBANKBILLCREDENSEDTO> FindByBillSubjId(int bankSubjId, string status, string startDate, string endDate);

        bool Create(List<FMBANKBILLCREDENSEDTO> list, ref string errMsg);

        /// <summary>
        /// 把所选凭证中银行科目的分录装成未达日记账行（已装过的分录跳过，overWrite 时改写仍未达的行），装成的行放入 created
        /// </summary>
        bool Create(List<FMBANKBILLCREDENSEDTO> created, List<FMCredenseModel> credenses, int bankSubjId, bool overWrite, ref string errMsg);

        bool Update(List<FMBANKBILLCREDENSEDTO> list, ref string errMsg);

        bool Delete(int billCredId, ref string errMsg);
    }

    /// <summary>
    /// 银行对账单；查询同日记账
    /// </summary>
    public interface IFMBANKBILLSTATEMENTServices : IFMManageService
    {
        List<FMBANKBILLSTATEMENTDTO> FindByBillSubjId(int bankSubjId, string kind, string status, string startDate, string endDate);

        List<FMBANKBILLSTATEMENTDTO> FindByBillSubjId(int bankSubjId, string status, string startDate, string endDate);

        bool Create(List<FMBANKBILLSTATEMENTDTO> list, ref string errMsg);

        bool Update(List<FMBANKBILLSTATEMENTDTO> list, ref string errMsg);

        bool Delete(int statementId, ref string errMsg);
    }

    /// <summary>
    /// 对账：账面余额与对账结果
    /// </summary>
    public interface IFMBANKBILLRECONCILIATIONServices : IFMManageService
    {
        /// <summary>
        /// 日记账账面余额：单位期初余额加装自凭证的日记账行（借加贷减；期初行已含在期初余额中）
        /// </summary>
        bool GetBillLeftValue(int bankSubjId, ref decimal value);

        /// <summary>
        /// 对账单账面余额：银行期初余额加对账单行（借加贷减）
        /// </summary>
        bool GetBankLeftValue(int bankSubjId, ref decimal value);

        /// <summary>
        /// 两边所选行一并置为 status（一条语句，全成或全不成）
        /// </summary>
        bool UpdateStatus(List<FMBANKBILLCREDENSEDTO> credList, List<FMBANKBILLSTATEMENTDTO> stateList, string status, ref string errMsg);
    }

    /// <summary>
    /// 余额调节表
    /// </summary>
    public interface IFMBANKBILLBALANCEServices : IFMManageService
    {
        /// <summary>
        /// 未达项：左边对账单（0 日期 1 对账单号 2 摘要 3 原始凭证号 4 银收我未收 5 银付我未付），右边日记账（6 日期 7 凭证号 8 摘要 9 我收银未收 10 我付银未付）
        /// </summary>
        DataTable QueryDataReport(int bankSubjId);
    }

    /// <summary>
    /// One class serves all five interfaces; members that two interfaces declare with the same
    /// signature are implemented explicitly.
    /// </summary>
    public class FMBankBillBO : FMBaseBO, IFMBANKBILLSUBJECTServices, IFMBANKBILLCREDENSEServices, IFMBANKBILLSTATEMENTServices,
        IFMBANKBILLRECONCILIATIONServices, IFMBANKBILLBALANCEServices
    {
        private const string CredCols = "banksubjid, recoid, status, makedate, acctterm, credname, recono, abstname, creddc, voucherno, maketype, credfunds";
        /// <summary>
        /// Same arrangement for statement rows: StateValues gives these nine columns at indexes 0-8
        /// and STATEMENTID at 9.
        /// </summary>
        private const string StateCols = "banksubjid, tellerwaterid, bankbillno, status, bankmakedate, bankabstname, certificateno, bankdc, bankfunds";

        private string T(string table)
        {
            // Every table name goes through this so that queries carry the DAO's schema prefix.
            return BaseDAO.Schema + table;
        }

        private static string Day(string date)
        {
            DateTime d;
            // Rewrites any string DateTime.TryParse accepts into zero-padded year-month-day text;
            // an unparseable value, including null or empty, is returned untouched.
            return DateTime.TryParse(date, out d) ? d.ToString("yyyy-MM-dd") : date;
        }

        #region 银行科目
        public FMBANKBILLSUBJECTDTO FindById(int bankSubjId)
        {
            // Returns null when the id has no row; the voucher loader relies on that to report a
            // missing subject.
            return BaseDAO.SelectList<FMBANKBILLSUBJECTDTO>("select * from " + T("t_fmbankbillsubject") + " where banksubjid=@p0", bankSubjId).FirstOrDefault();
        }

        public List<FMBANKBILLSUBJECTDTO> FindByAcctId(int acctId)
        {
            // banksubjid breaks ties between equal codes so the order is stable.
            return BaseDAO.SelectList<FMBANKBILLSUBJECTDTO>("select * from " + T("t_fmbankbillsubject") + " where acctid=@p0 order by banksubjcode, banksubjid", acctId);
        }

        public bool Create(List<FMBANKBILLSUBJECTDTO> list, ref string errMsg)
        {
            return SaveSubjects(list, false, ref errMsg);
        }

        public bool Update(List<FMBANKBILLSUBJECTDTO> list, ref string errMsg)
        {
            return SaveSubjects(list, true, ref errMsg);
        }

        /// <summary>
        /// 同一账套内一个会计科目只设一个银行科目
        /// </summary>
        private bool SaveSubjects(List<FMBANKBILLSUBJECTDTO> list, bool update, ref string errMsg)
        {
            // Items are saved one by one, so when a later item fails the earlier ones have already
            // been written.
            foreach (FMBANKBILLSUBJECTDTO m in list)
            {
                // On create the excluded id is 0, so any existing row for this account and ledger
                // subject counts as a clash; on update the row's own id is excluded, so re-saving
                // a subject with the same ledger subject passes.
                if (Convert.ToInt32(BaseDAO.ExecuteScalar("select count(*) from " + T("t_fmbankbillsubject") + " where acctid=@p0 and subjid=@p1 and banksubjid<>@p2",
                    m.ACCTID, m.SUBJID, update ? m.BANKSUBJID : 0)) > 0)
                {
                    errMsg = "科目[" + m.BANKSUBJCODE + "]已设为银行科目！";
                    return false;
                }
                // v[0] is the id: the update matches on @p0, while the insert starts at @p1 and
                // leaves the id to the database. A null STATUS is stored as an empty string.
                object[] v = { m.BANKSUBJID, m.ACCTID, m.SUBJID, m.BANKSUBJCODE, m.BANKSUBJNAME, m.BANKMC, m.BANKACCOUNT, Day(m.STARTDATE),
                    m.INITVALUE, m.DAIVALUE, m.JIEVALUE, m.BANKBLC, m.BANKDAI, m.BANKJIE, m.STATUS ?? "" };
                if (!update)
                {
                    // The generated id is written back into the model for the caller.
                    m.BANKSUBJID = Convert.ToInt32(BaseDAO.ExecuteScalar("insert into " + T("t_fmbankbillsubject") + " (acctid, subjid, banksubjcode, banksubjname, bankmc, bankaccount, startdate,"
                        + " initvalue, daivalue, jievalue, bankblc, bankdai, bankjie, status) values (@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14) returning banksubjid", v));
                }
                else if (BaseDAO.ExecuteSQL("update " + T("t_fmbankbillsubject") + " set subjid=@p2, banksubjcode=@p3, banksubjname=@p4, bankmc=@p5, bankaccount=@p6, startdate=@p7,"
                    + " initvalue=@p8, daivalue=@p9, jievalue=@p10, bankblc=@p11, bankdai=@p12, bankjie=@p13, status=@p14 where banksubjid=@p0", v) == 0)
                {
                    errMsg = "银行科目不存在！";
                    return false;
                }
            }
            return true;
        }

        public bool Delete(int bankSubjId, ref string errMsg)
        {
            if (BaseDAO.ExecuteSQL("delete from " + T("t_fmbankbillsubject") + " where banksubjid=@p0", bankSubjId) == 0)
            {
                errMsg = "银行科目不存在！";
                return false;
            }
            return true;
        }

        public bool CheckSubjRef(FMBANKBILLSUBJECTDTO subject, ref string errMsg)
        {
            // One scalar adds the journal and statement counts, so any row on either side blocks
            // the change.
            if (Convert.ToInt32(BaseDAO.ExecuteScalar("select (select count(*) from " + T("t_fmbankbillcredense") + " where banksubjid=@p0)"
                + " + (select count(*) from " + T("t_fmbankbillstatement") + " where banksubjid=@p0)", subject.BANKSUBJID)) > 0)
            {
                errMsg = "已经有业务发生！";
                return false;
            }
            return true;
        }
        #endregion

        #region 日记账
        public List<FMBANKBILLCREDENSEDTO> FindByBillSubjId(int bankSubjId, string status, string startDate, string endDate, string makeType)
        {
            // A null makeType is turned into '', which matches every make type.
            return BaseDAO.SelectList<FMBANKBILLCREDENSEDTO>("select billcredid, " + CredCols + " from " + T("t_fmbankbillcredense")
                + " where banksubjid=@p0 and (@p1='全部' or status=@p1) and (@p2='' or maketype=@p2) order by makedate, billcredid", bankSubjId, status, makeType ?? "");
        }

        public List<FMBANKBILLCREDENSEDTO> FindByBillSubjId(int bankSubjId, string status, string startDate, string endDate)
        {
            // Passing '' returns rows of every make type.
            return FindByBillSubjId(bankSubjId, status, startDate, endDate, "");
        }

        public bool Create(List<FMBANKBILLCREDENSEDTO> list, ref string errMsg)
        {
            foreach (FMBANKBILLCREDENSEDTO m in list)
            {
                // The normalised date is written back into the model before its values are taken.
                m.MAKEDATE = Day(m.MAKEDATE);
                // BILLCREDID sits at @p12 and is not referenced by the insert; the new id replaces
                // it in the model.
                m.BILLCREDID = Convert.ToInt32(BaseDAO.ExecuteScalar("insert into " + T("t_fmbankbillcredense") + " (" + CredCols + ") values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11) returning billcredid", CredValues(m)));
            }
            return true;
        }

        private static object[] CredValues(FMBANKBILLCREDENSEDTO m)
        {
            // Index 12 is the row id used by the update's where clause; the overwrite path in the
            // voucher loader swaps it for the existing row's id.
            return new object[] { m.BANKSUBJID, m.RECOID, m.STATUS, m.MAKEDATE, m.ACCTTERM, m.CREDNAME, m.RECONO, m.ABSTNAME, m.CREDDC, m.VOUCHERNO, m.MAKETYPE, m.CREDFUNDS, m.BILLCREDID };
        }

        public bool Create(List<FMBANKBILLCREDENSEDTO> created, List<FMCredenseModel> credenses, int bankSubjId, bool overWrite, ref string errMsg)
        {
            // The bank subject supplies the ledger SUBJID whose voucher entries are loaded.
            FMBANKBILLSUBJECTDTO subject = FindById(bankSubjId);
            if (subject == null)
            {
                errMsg = "银行科目不存在！";
                return false;
            }
            foreach (FMCredenseModel cred in credenses)
            {
                // Only entries of the given voucher on the bank subject's ledger subject are read,
                // and only while that voucher's credstatus is 3; the left join keeps entries whose
                // voucher type is missing, which then get an empty type name.
                DataTable items = BaseDAO.SelectDataBySQL("select i.recoid, i.recono, i.abstname, i.dc, i.funds, c.makedate, c.acctterm, c.credno, t.credtypename"
                    + " from " + T("t_fmcreditem") + " i join " + T("t_fmcredense") + " c on c.credid=i.credid left join " + T("t_fmcredtype") + " t on t.credtypeid=c.credtypeid"
                    + " where i.credid=@p0 and i.subjid=@p1 and c.credstatus=3 order by i.recono", cred.CREDID, subject.SUBJID);
                foreach (DataRow r in items.Rows)
                {
                    FMBANKBILLCREDENSEDTO m = new FMBANKBILLCREDENSEDTO
                    {
                        BANKSUBJID = bankSubjId, RECOID = Convert.ToInt32(r["recoid"]), STATUS = "未达", MAKEDATE = r["makedate"].ToString(),
                        ACCTTERM = r["acctterm"].ToString(), CREDNAME = r["credtypename"].ToString(), RECONO = r["recono"].ToString(),
                        ABSTNAME = r["abstname"].ToString(), CREDDC = r["dc"].ToString(), CREDFUNDS = Convert.ToDecimal(r["funds"]),
                        VOUCHERNO = r["credtypename"] + "-" + r["credno"], MAKETYPE = "凭证"
                    };
                    // A voucher-loaded row is identified by bank subject plus entry id, so loading
                    // the same voucher again does not duplicate it. With overWrite, the row's
                    // values are reused with index 12 replaced by the existing id through Take(12)
                    // and Concat. That update only touches rows still '未达', so reconciled rows
                    // keep their values, and overwritten rows are not added to created.
                    object old = BaseDAO.ExecuteScalar("select billcredid from " + T("t_fmbankbillcredense") + " where banksubjid=@p0 and recoid=@p1 and maketype='凭证'", bankSubjId, m.RECOID);
                    if (old == null)
                    {
                        // The single-row Create normalises the date and fills BILLCREDID in m
                        // before it is added to created.
                        Create(new List<FMBANKBILLCREDENSEDTO> { m }, ref errMsg);
                        created.Add(m);
                    }
                    else if (overWrite)
                    {
                        // 改写仍未达的行；它已在表中，刷新后显示
                        BaseDAO.ExecuteSQL("update " + T("t_fmbankbillcredense") + " set makedate=@p3, acctterm=@p4, credname=@p5, recono=@p6, abstname=@p7, creddc=@p8,"
                            + " voucherno=@p9, credfunds=@p11 where billcredid=@p12 and status='未达'", CredValues(m).Take(12).Concat(new object[] { old }).ToArray());
                    }
                }
            }
            // Returns true even when no entry matched, leaving created unchanged.
            return true;
        }

        public bool Update(List<FMBANKBILLCREDENSEDTO> list, ref string errMsg)
        {
            foreach (FMBANKBILLCREDENSEDTO m in list)
            {
                m.MAKEDATE = Day(m.MAKEDATE);
                // Unlike the voucher overwrite, this update also sets status and maketype and has
                // no status condition.
                if (BaseDAO.ExecuteSQL("update " + T("t_fmbankbillcredense") + " set status=@p2, makedate=@p3, acctterm=@p4, credname=@p5, recono=@p6, abstname=@p7, creddc=@p8,"
                    + " voucherno=@p9, maketype=@p10, credfunds=@p11 where billcredid=@p12", CredValues(m)) == 0)
                {
                    errMsg = "日记账不存在！";
                    return false;
                }
            }
            return true;
        }

        bool IFMBANKBILLCREDENSEServices.Delete(int billCredId, ref string errMsg)
        {
            // Implemented explicitly because the statement service declares a Delete with the same
            // signature.
            return DeleteRow("t_fmbankbillcredense", "billcredid", billCredId, ref errMsg);
        }

        /// <summary>
        /// 只删未达行
        /// </summary>
        private bool DeleteRow(string table, string key, int id, ref string errMsg)
        {
            // The table and key names are concatenated into the SQL, so callers pass fixed names
            // only. Zero rows covers both an unknown id and a row that is no longer '未达', and both
            // get the same message.
            if (BaseDAO.ExecuteSQL("delete from " + T(table) + " where " + key + "=@p0 and status='未达'", id) == 0)
            {
                errMsg = "只能删除未达的记录！";
                return false;
            }
            return true;
        }
        #endregion

        #region 对账单
        List<FMBANKBILLSTATEMENTDTO> IFMBANKBILLSTATEMENTServices.FindByBillSubjId(int bankSubjId, string kind, string status, string startDate, string endDate)
        {
            // kind, startDate and endDate do not narrow this query; both overloads return the same
            // rows.
            return FindStatements(bankSubjId, status);
        }

        List<FMBANKBILLSTATEMENTDTO> IFMBANKBILLSTATEMENTServices.FindByBillSubjId(int bankSubjId, string status, string startDate, string endDate)
        {
            return FindStatements(bankSubjId, status);
        }

        private List<FMBANKBILLSTATEMENTDTO> FindStatements(int bankSubjId, string status)
        {
            // Ordered by bank date, with the id as tiebreak.
            return BaseDAO.SelectList<FMBANKBILLSTATEMENTDTO>("select statementid, " + StateCols + " from " + T("t_fmbankbillstatement")
                + " where banksubjid=@p0 and (@p1='全部' or status=@p1) order by bankmakedate, statementid", bankSubjId, status);
        }

        public bool Create(List<FMBANKBILLSTATEMENTDTO> list, ref string errMsg)
        {
            foreach (FMBANKBILLSTATEMENTDTO m in list)
            {
                m.BANKMAKEDATE = Day(m.BANKMAKEDATE);
                // The returning clause gives the new STATEMENTID, which is stored in the model;
                // STATEMENTID at @p9 is not used by the insert.
                m.STATEMENTID = Convert.ToInt32(BaseDAO.ExecuteScalar("insert into " + T("t_fmbankbillstatement") + " (" + StateCols + ") values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8) returning statementid", StateValues(m)));
            }
            return true;
        }

        private static object[] StateValues(FMBANKBILLSTATEMENTDTO m)
        {
            return new object[] { m.BANKSUBJID, m.TELLERWATERID, m.BANKBILLNO, m.STATUS, m.BANKMAKEDATE, m.BANKABSTNAME, m.CERTIFICATENO, m.BANKDC, m.BANKFUNDS, m.STATEMENTID };
        }

        public bool Update(List<FMBANKBILLSTATEMENTDTO> list, ref string errMsg)
        {
            foreach (FMBANKBILLSTATEMENTDTO m in list)
            {
                m.BANKMAKEDATE = Day(m.BANKMAKEDATE);
                // BANKSUBJID at @p0 is not used by this update, so a statement row keeps its bank
                // subject here.
                if (BaseDAO.ExecuteSQL("update " + T("t_fmbankbillstatement") + " set tellerwaterid=@p1, bankbillno=@p2, status=@p3, bankmakedate=@p4, bankabstname=@p5,"
                    + " certificateno=@p6, bankdc=@p7, bankfunds=@p8 where statementid=@p9", StateValues(m)) == 0)
                {
                    errMsg = "对账单不存在！";
                    return false;
                }
            }
            return true;
        }

        bool IFMBANKBILLSTATEMENTServices.Delete(int statementId, ref string errMsg)
        {
            return DeleteRow("t_fmbankbillstatement", "statementid", statementId, ref errMsg);
        }
        #endregion

        #region 对账
        public bool GetBillLeftValue(int bankSubjId, ref decimal value)
        {
            // The extra filter passed here limits the sum to voucher-loaded rows; the statement
            // side passes none.
            return LeftValue("initvalue", "t_fmbankbillcredense", "creddc", "credfunds", " and maketype='凭证'", bankSubjId, ref value);
        }

        public bool GetBankLeftValue(int bankSubjId, ref decimal value)
        {
            return LeftValue("bankblc", "t_fmbankbillstatement", "bankdc", "bankfunds", "", bankSubjId, ref value);
        }

        private bool LeftValue(string init, string table, string dc, string funds, string where, int bankSubjId, ref decimal value)
        {
            // The column and table names are spliced in; the subquery signs each row by its
            // direction, and coalesce makes a side with no rows add 0. For example, initvalue 1000
            // with rows 借 300 and 贷 120 gives 1180.
            object v = BaseDAO.ExecuteScalar("select s." + init + " + coalesce((select sum(case when " + dc + "='借' then " + funds + " else -" + funds + " end) from " + T(table)
                + " where banksubjid=s.banksubjid" + where + "), 0) from " + T("t_fmbankbillsubject") + " s where s.banksubjid=@p0", bankSubjId);
            // A missing bank subject yields no row, so value becomes 0 and the method returns
            // false.
            value = v == null ? 0 : Convert.ToDecimal(v);
            return v != null;
        }

        public bool UpdateStatus(List<FMBANKBILLCREDENSEDTO> credList, List<FMBANKBILLSTATEMENTDTO> stateList, string status, ref string errMsg)
        {
            // A data-modifying WITH clause runs both updates in one statement; the inner update
            // runs even though its output is never read. Ids are sent as arrays and matched with =
            // any, so an empty list on one side updates nothing there.
            BaseDAO.ExecuteSQL("with c as (update " + T("t_fmbankbillcredense") + " set status=@p0 where billcredid = any(@p1) returning 1)"
                + " update " + T("t_fmbankbillstatement") + " set status=@p0 where statementid = any(@p2)",
                status, credList.Select(m => m.BILLCREDID).ToArray(), stateList.Select(m => m.STATEMENTID).ToArray());
            // The models are given the new status after the statement runs; the affected-row count
            // is not checked.
            foreach (FMBANKBILLCREDENSEDTO m in credList)
            {
                m.STATUS = status;
            }
            foreach (FMBANKBILLSTATEMENTDTO m in stateList)
            {
                m.STATUS = status;
            }
            return true;
        }
        #endregion

        #region 余额调节表
        public DataTable QueryDataReport(int bankSubjId)
        {
            DataTable dt = new DataTable();
            // Eleven untyped columns, C0-C10, follow the layout in the interface comment.
            for (int i = 0; i < 11; i++)
            {
                dt.Columns.Add("C" + i);
            }
            // Both sides use only '未达' rows; the journal side includes every make type.
            List<FMBANKBILLSTATEMENTDTO> states = FindStatements(bankSubjId, "未达");
            List<FMBANKBILLCREDENSEDTO> creds = FindByBillSubjId(bankSubjId, "未达", "", "");
            // Rows pair the i-th statement with the i-th journal row by position, not by matching
            // amounts. For example, 3 statement rows and 1 journal row give 3 rows, with journal
            // cells filled only in the first.
            for (int i = 0; i < Math.Max(states.Count, creds.Count); i++)
            {
                DataRow r = dt.NewRow();
                if (i < states.Count)
                {
                    FMBANKBILLSTATEMENTDTO s = states[i];
                    r[0] = s.BANKMAKEDATE; r[1] = s.BANKBILLNO; r[2] = s.BANKABSTNAME; r[3] = s.CERTIFICATENO;
                    // The amount lands in column 4 when the bank side is '借' and in column 5
                    // otherwise; the other column stays empty.
                    r[s.BANKDC == "借" ? 4 : 5] = s.BANKFUNDS;
                }
                if (i < creds.Count)
                {
                    FMBANKBILLCREDENSEDTO c = creds[i];
                    // A journal row without a voucher number shows its CREDNAME instead.
                    r[6] = c.MAKEDATE; r[7] = c.VOUCHERNO ?? c.CREDNAME; r[8] = c.ABSTNAME;
                    r[c.CREDDC == "借" ? 9 : 10] = c.CREDFUNDS;
                }
                dt.Rows.Add(r);
            }
            return dt;
        }
        #endregion
    }
}
