using System;
using System.Collections.Generic;
using System.Data;
using LANDANEX.DC;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.BookReport
{
    /// <summary>
    /// 收支情况表：模板的科目（t_fmbpcdtsubject）在日期范围内的发生额
    /// </summary>
    public class FMReportBO : FMBaseBO, IFMReportService
    {
        /// <summary>
        /// 每个模板科目一行（subjLevel 为 N 时另列其下 N 级以内的下级科目）：编码、名称和按科目方向
        /// （1、5 开头借方，其余贷方）的净发生额除以金额单位；只计已记账凭证，allCred 时计全部凭证。
        /// </summary>
        public DataTable GetSubjectReportData(int acctId, int userId, string dateBegin, string dateEnd, bool allCred, int cdtId, int units, string subjLevel)
        {
            string s = BaseDAO.Schema;
            return BaseDAO.SelectDataBySQL("select s.subjcode as \"科目编码\", s.subjname as \"科目名称\","
                + " nvl(sum(case when v.dc = (case when substr(s.subjcode, 1, 1) in ('1', '5') then '借' else '贷' end) then v.funds else -v.funds end), 0) / @p5 as \"金额\""
                + " from " + s + "t_fmbpcdtsubject t join " + s + "t_fmsubject p on p.subjid = t.subjid"
                + " join " + s + "t_fmsubject s on s.acctid = p.acctid and s.subjcode like p.subjcode || '%' and s.levelno <= p.levelno + @p4"
                + " left join " + s + "v_fmcredense v on v.acctid = s.acctid and v.subjcode like s.subjcode || '%'"
                + " and v.makedate >= @p1 and v.makedate <= @p2 and (@p3 or v.credstatus = 3)"
                + " where t.cdtid = @p0 and p.acctid = @p6 group by s.subjcode, s.subjname order by s.subjcode",
                cdtId, dateBegin, dateEnd, allCred, Convert.ToInt32(subjLevel), (decimal)units, acctId);
        }
    
        /// <summary>
        /// 金额按分录科目的方向（1、5 开头借方，其余贷方）取净额；只计已记账凭证，allCred 时计全部；核算项只取模板中选定的
        /// </summary>
        public DataTable GetElementcollectData(int acctId, int userId, FMElementModel element, bool bySubj, bool withChildSubj, string dateBegin, string dateEnd, bool allCred, int cdtId, int units)
        {
            string s = BaseDAO.Schema, f = "v.\"" + element.REFFIELDCODE.ToLower() + "\"";
            string subj = !bySubj ? "" : withChildSubj ? ", g.subjcode, g.subjname" : ", p.subjcode, p.subjname";
            DataTable sums = BaseDAO.SelectDataBySQL("select " + f + " as itemid" + subj
                + ", sum(case when v.dc = (case when substr(v.subjcode, 1, 1) in ('1', '5') then '借' else '贷' end) then v.funds else -v.funds end) / @p5 as amount"
                + " from " + s + "v_fmcredense v join " + s + "t_fmsubject g on g.subjid = v.subjid"
                + " join " + s + "t_fmbpcdtsubject t on t.cdtid = @p0 join " + s + "t_fmsubject p on p.subjid = t.subjid and v.subjcode like p.subjcode || '%'"
                + " where v.acctid = @p1 and v.makedate >= @p2 and v.makedate <= @p3 and (@p4 or v.credstatus = 3)"
                + " and " + f + " in (select itemid from " + s + "t_fmbpcdtitem where cdtid = @p0 and fieldcode = @p6)"
                + " group by " + f + subj, cdtId, acctId, dateBegin, dateEnd, allCred, (decimal)units, element.REFFIELDCODE);
            Dictionary<int, ElementItem> items = new Dictionary<int, ElementItem>();
            foreach (ElementItem e in FMBOFactory.GetFMElementService().GetElementItemsByCode(element.ACCTELTCODE, -1, -1, acctId)) items[e.ElementItemID] = e;
            DataTable t = new DataTable("dt");
            t.Columns.Add("itemcode");
            t.Columns.Add("itemname");
            if (bySubj)
            {
                t.Columns.Add("subjcode");
                t.Columns.Add("subjname");
            }
            t.Columns.Add("amount", typeof(decimal));
            foreach (DataRow r in sums.Rows)
            {
                ElementItem e;
                items.TryGetValue(Convert.ToInt32(r["itemid"]), out e);
                t.Rows.Add(bySubj ? new object[] { e.ElementItemCode, e.ElemnetItemName, r["subjcode"], r["subjname"], r["amount"] } : new object[] { e.ElementItemCode, e.ElemnetItemName, r["amount"] });
            }
            t.DefaultView.Sort = bySubj ? "itemcode, subjcode" : "itemcode";
            return t.DefaultView.ToTable("dt");
        }

        /// <summary>
        /// 金额为核算项在科目（含下级）上按科目方向（1、5 开头借方，其余贷方）的净发生额；只计已记账凭证，allCred 时计全部
        /// </summary>
        public DataTable GetSubjAnalyzeData(int acctId, int userId, FMElementModel element, int itemId, int subjId, string dateBegin, string dateEnd, bool allCred, int cdtId, int units)
        {
            string s = BaseDAO.Schema, f = "v.\"" + element.REFFIELDCODE.ToLower() + "\"";
            List<ElementItem> items = FMBOFactory.GetFMBpCdtConfigService().FindItemsListbyAccId(acctId, element, cdtId).FindAll(e => itemId == 0 || e.ElementItemID == itemId);
            DataTable subjects = BaseDAO.SelectDataBySQL("select p.subjid, p.subjcode, p.subjname from " + s + "t_fmsubject p where p.subjid=@p0 or (@p0=0 and p.subjid in"
                + " (select subjid from " + s + "t_fmbpcdtsubject where cdtid=@p1)) order by p.subjcode", subjId, cdtId);
            DataTable t = new DataTable("dt");
            foreach (string c in new[] { "subjcode", "subjname", "itemcode", "itemname" }) t.Columns.Add(c);
            t.Columns.Add("amount", typeof(decimal));
            foreach (DataRow p in subjects.Rows)
            {
                foreach (ElementItem e in items)
                {
                    object amount = BaseDAO.ExecuteScalar("select coalesce(sum(case when v.dc = @p5 then v.funds else -v.funds end), 0) / @p6 from " + s + "v_fmcredense v"
                        + " where v.acctid=@p0 and " + f + "=@p1 and v.subjcode like @p2 || '%' and v.makedate>=@p3 and v.makedate<=@p4 and (@p7 or v.credstatus=3)",
                        acctId, e.ElementItemID, p["subjcode"], dateBegin, dateEnd, "15".Contains(p["subjcode"].ToString().Substring(0, 1)) ? "借" : "贷", (decimal)units, allCred);
                    t.Rows.Add(p["subjcode"], p["subjname"], e.ElementItemCode, e.ElemnetItemName, Convert.ToDecimal(amount));
                }
            }
            return t;
        }

        public DataTable GetBalanceSheetAssetsData(List<int> acctIds, string acctTerm)
        {
            return BalanceSheet(acctIds, acctTerm, "15", null, 0);
        }

        public DataTable GetBalanceSheetLiabilitiesData(List<int> acctIds, string acctTerm)
        {
            return BalanceSheet(acctIds, acctTerm, "234", null, 0);
        }

        public DataTable GetElementBalanceSheetAssetsData(int acctId, string acctTerm, FMElementModel element, int itemId)
        {
            return BalanceSheet(new List<int> { acctId }, acctTerm, "15", element, itemId);
        }

        public DataTable GetElementBalanceSheetLiabilitiesData(int acctId, string acctTerm, FMElementModel element, int itemId)
        {
            return BalanceSheet(new List<int> { acctId }, acctTerm, "234", element, itemId);
        }

        /// <summary>classes 中各类的一级科目（多个账套按编码合并）；element 不为空时只计该核算项</summary>
        private DataTable BalanceSheet(List<int> acctIds, string acctTerm, string classes, FMElementModel element, int itemId)
        {
            string s = BaseDAO.Schema, f = element == null ? null : "\"" + element.REFFIELDCODE.ToLower() + "\"";
            string yearBegin = acctTerm.Substring(0, 4) + "-01-01", end = acctTerm.Substring(0, 7) + "-31";
            int[] accts = acctIds.ToArray();
            DataTable t = new DataTable("dt");
            t.Columns.Add("name");
            t.Columns.Add("code");
            t.Columns.Add("yearblc", typeof(decimal));
            t.Columns.Add("endblc", typeof(decimal));
            decimal yearSum = 0, endSum = 0;
            foreach (DataRow p in BaseDAO.SelectDataBySQL("select subjcode, min(subjname) as subjname from " + s + "t_fmsubject where acctid = any(@p0) and levelno = 1"
                + " and strpos(@p1, substr(subjcode, 1, 1)) > 0 group by subjcode order by subjcode", accts, classes).Rows)
            {
                string code = p["subjcode"].ToString(), side = "15".Contains(code.Substring(0, 1)) ? "借" : "贷";
                string init = f == null
                    ? "select coalesce(sum(case when initdc = @p2 then initvalue else -initvalue end), 0) from " + s + "t_fmsubject where acctid = any(@p0) and subjcode = @p1"
                    : "select coalesce(sum(case when b.blcdc = @p2 then b.blcvalue else -b.blcvalue end), 0) from " + s + "t_fmsubjeltinitblc b join " + s
                        + "t_fmsubject c on c.subjid = b.subjid where c.acctid = any(@p0) and c.subjcode like @p1 || '%' and b." + f + " = @p3";
                string lines = "select coalesce(sum(case when dc = @p2 then funds else -funds end), 0) from " + s + "v_fmcredense where acctid = any(@p0) and subjcode like @p1 || '%'"
                    + " and credstatus = 3 and makedate >= @p4 and makedate < @p5" + (f == null ? "" : " and " + f + " = @p3");
                decimal opening = Convert.ToDecimal(BaseDAO.ExecuteScalar(init, accts, code, side, itemId));
                decimal year = opening + Convert.ToDecimal(BaseDAO.ExecuteScalar(lines, accts, code, side, itemId, "", yearBegin));
                decimal close = year + Convert.ToDecimal(BaseDAO.ExecuteScalar(lines, accts, code, side, itemId, yearBegin, end));
                t.Rows.Add(p["subjname"], code, year, close);
                yearSum += year;
                endSum += close;
            }
            t.Rows.Add("合计", "", yearSum, endSum);
            return t;
        }
}
}
