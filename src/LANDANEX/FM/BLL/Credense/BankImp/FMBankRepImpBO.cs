/*
 * Stores bank daily reports imported for making vouchers, together with their item lines, in two
 * tables. Reads return reports grouped by whether a voucher has already been made for them. A
 * private Find performs every read: it selects the header rows that match the caller's where
 * clause, then loads each report's items with one more query. Creating a report numbers it within
 * its date, inserts it as not yet made into a voucher, and then inserts its items. Updating
 * records only the voucher flag and ID. Deleting removes the items before the header.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.Model.Credense.BankImp;

namespace LANDANEX.FM.BLL.Credense.BankImp
{
    /// <summary>
    /// 银行日报导入制证的日报
    /// </summary>
    public interface IFMBankRepImpService : IFMManageService
    {
        /// <summary>未生成凭证的日报（含明细）</summary>
        List<FMBankRepImpModel> FindFMBankRepImpAll(int acctId);

        /// <summary>已生成凭证的日报（含明细）</summary>
        List<FMBankRepImpModel> FindFMBankRepImpCreateAll(int acctId);

        /// <summary>
        /// Latest report of the account, by highest ID; null when the account has none.
        /// </summary>
        FMBankRepImpModel FindMaxIdFMBankRepImp(int acctId);

        /// <summary>保存日报与明细，给出 REPORTID 与报表号（日期加当日序号）</summary>
        bool CreateFMBankRepImp(int acctId, FMBankRepImpModel model, ref string errMsg);

        /// <summary>记下生成的凭证</summary>
        bool UpdateFMBankRepImp(FMBankRepImpModel model, ref string errMsg);

        bool DeleteFMBankRepImp(int reportId, ref string errMsg);
    }

    /// <summary>
    /// 银行日报（t_fmbankrepimp）与明细（t_fmbankrepimpitem）
    /// </summary>
    public class FMBankRepImpBO : FMBaseBO, IFMBankRepImpService
    {
        private List<FMBankRepImpModel> Find(string where, params object[] values)
        {
            string s = BaseDAO.Schema;
            // coalesce turns a missing credid into 0, so a report with no voucher reads as voucher
            // 0.
            List<FMBankRepImpModel> list = BaseDAO.SelectList<FMBankRepImpModel>("select reportid, reportcode, reportdate, rlevel, rpart, maker, iscred, coalesce(credid, 0) as credid from "
                + s + "t_fmbankrepimp where " + where + " order by reportid", values);
            foreach (FMBankRepImpModel m in list)
            {
                // Amounts are cast to float8 in SQL before mapping. Items are ordered by itemno.
                m.FmBankRepImpItemList = BaseDAO.SelectList<FMBankRepImpItemModel>("select subjid, itemno, funds::float8 as funds, amount::float8 as amount from "
                    + s + "t_fmbankrepimpitem where reportid=@p0 order by itemno", m.REPORTID);
            }
            return list;
        }

        public List<FMBankRepImpModel> FindFMBankRepImpAll(int acctId)
        {
            return Find("acctid=@p0 and iscred=0", acctId);
        }

        public List<FMBankRepImpModel> FindFMBankRepImpCreateAll(int acctId)
        {
            return Find("acctid=@p0 and iscred=1", acctId);
        }

        public FMBankRepImpModel FindMaxIdFMBankRepImp(int acctId)
        {
            // The subquery finds the account's highest reportid, and Find then loads that single
            // row.
            List<FMBankRepImpModel> list = Find("reportid=(select max(reportid) from " + BaseDAO.Schema + "t_fmbankrepimp where acctid=@p0)", acctId);
            return list.Count == 0 ? null : list[0];
        }

        public bool CreateFMBankRepImp(int acctId, FMBankRepImpModel model, ref string errMsg)
        {
            // day is REPORTDATE with its dashes removed. It becomes the prefix of the report code.
            string s = BaseDAO.Schema, day = model.REPORTDATE.Replace("-", "");
            // Counts the account's existing reports on the same date and adds one. With two
            // already there, no is 3.
            int no = Convert.ToInt32(BaseDAO.ExecuteScalar("select count(*) from " + s + "t_fmbankrepimp where acctid=@p0 and reportdate=@p1", acctId, model.REPORTDATE)) + 1;
            // The code is the date digits followed by a two-digit sequence, for example …03. From
            // 100 upward the sequence takes three digits.
            model.REPORTCODE = day + no.ToString("00");
            // iscred is inserted as 0, so the new report appears in FindFMBankRepImpAll until a
            // voucher is recorded. returning supplies REPORTID.
            model.REPORTID = Convert.ToInt32(BaseDAO.ExecuteScalar("insert into " + s + "t_fmbankrepimp (acctid, reportcode, reportdate, rlevel, rpart, maker, iscred)"
                + " values (@p0, @p1, @p2, @p3, @p4, @p5, 0) returning reportid", acctId, model.REPORTCODE, model.REPORTDATE, model.RLEVEL, model.RPART, model.MAKER));
            // Items need the new REPORTID, so they can only be inserted after the header.
            foreach (FMBankRepImpItemModel i in model.FmBankRepImpItemList)
            {
                BaseDAO.ExecuteSQL("insert into " + s + "t_fmbankrepimpitem (reportid, itemno, subjid, funds, amount) values (@p0, @p1, @p2, @p3, @p4)",
                    model.REPORTID, i.ITEMNO, i.SUBJID, i.FUNDS, i.AMOUNT);
            }
            return true;
        }

        public bool UpdateFMBankRepImp(FMBankRepImpModel model, ref string errMsg)
        {
            // Writes both the flag and the voucher ID from the model. Setting ISCRED to 1 moves
            // the report into FindFMBankRepImpCreateAll.
            BaseDAO.ExecuteSQL("update " + BaseDAO.Schema + "t_fmbankrepimp set iscred=@p1, credid=@p2 where reportid=@p0", model.REPORTID, model.ISCRED, model.CREDID);
            return true;
        }

        public bool DeleteFMBankRepImp(int reportId, ref string errMsg)
        {
            // Items go first, so no item row is left pointing at a deleted header. The result
            // reflects only the header delete.
            BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmbankrepimpitem where reportid=@p0", reportId);
            return BaseDAO.ExecuteSQL("delete from " + BaseDAO.Schema + "t_fmbankrepimp where reportid=@p0", reportId) > 0;
        }
    }
}
