/*
 * Builds the account book reports as DataTables from subjects in t_fmsubject and voucher entries
 * in v_fmcredense. Subject ledgers go through Ledger and element ledgers through ElementLedger;
 * both walk month by month from dateBegin's month to dateEnd's month, adding an opening row,
 * optional detail rows, a month total and a year-to-date row. Opening and Sums give signed
 * balances and debit/credit totals for a code and every code beginning with it, and Side turns a
 * signed balance into 借, 贷 or 平. Dates are handled as yyyy-MM-dd text, cut by position and
 * compared ordinally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LANDANEX.FM.Model.BookReport;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.BLL.BookReport
{
    /// <summary>
    /// 科目账簿：金额含下级科目；余额按科目方向（1、5 开头为借方，其余为贷方），期初余额为初始余额加起始日前的发生额；
    /// 只计已记账凭证，allCred 时计全部。
    /// 辅助核算账簿：一个核算项在一个科目（含下级）上的分录，总账按月合计，明细账逐笔；只计已记账凭证，allCred 时计全部
    /// </summary>
    public class FMAcctBookBO : FMBaseBO, IFMAcctBookService
    {
        public DataTable GetGeneralBookData(int acctId, int subjId, string dateBegin, string dateEnd, bool allCred, bool withDetail)
        {
            // withDetail chooses between monthly totals only and entry-by-entry rows.
            return Ledger(acctId, subjId, dateBegin, dateEnd, allCred, withDetail);
        }

        public DataTable GetSubsidiaryBookData(int acctId, int subjId, string dateBegin, string dateEnd, bool allCred)
        {
            // The subsidiary book is the same ledger, always with detail rows.
            return Ledger(acctId, subjId, dateBegin, dateEnd, allCred, true);
        }

        public DataTable GetGeneralBalanceData(int acctId, int subjId, string dateBegin, string dateEnd, bool allCred, bool cascade, bool onlyTotalSubj)
        {
            DataTable t = Table("subjcode", typeof(string), "subjname", typeof(string), "initdc", typeof(string), "initblc", typeof(decimal), "jie", typeof(decimal),
                "dai", typeof(decimal), "jieyear", typeof(decimal), "daiyear", typeof(decimal), "enddc", typeof(string), "endblc", typeof(decimal));
            // subjId 0 takes every subject of the account; otherwise it takes the subject itself,
            // plus every code starting with its code when cascade is set. onlyTotalSubj then keeps
            // level-1 subjects only.
            DataTable subjects = BaseDAO.SelectDataBySQL("select c.subjcode, c.subjname, c.initdc, c.initvalue from " + BaseDAO.Schema + "t_fmsubject c where c.acctid=@p0"
                + " and (@p1=0 or exists (select 1 from " + BaseDAO.Schema + "t_fmsubject s where s.subjid=@p1 and (c.subjid=s.subjid or (@p2 and c.subjcode like s.subjcode || '%'))))"
                + " and (not @p3 or c.levelno=1) order by c.subjcode", acctId, subjId, cascade, onlyTotalSubj);
            // Year-to-date columns run from 1 January of dateEnd's year, whatever dateBegin is.
            string yearBegin = dateEnd.Substring(0, 4) + "-01-01";
            foreach (DataRow s in subjects.Rows)
            {
                string code = s["subjcode"].ToString();
                bool debit = code.StartsWith("1") || code.StartsWith("5");
                decimal init = Opening(acctId, code, debit, s, dateBegin, allCred);
                decimal[] term = Sums(acctId, code, dateBegin, dateEnd, allCred), year = Sums(acctId, code, yearBegin, dateEnd, allCred);
                // For example, a debit subject with opening 500 and period 借 200, 贷 800 ends at
                // -100, shown as 贷 100.
                decimal end = init + (debit ? term[0] - term[1] : term[1] - term[0]);
                // Balances are stored unsigned, with the sign carried by the direction column.
                t.Rows.Add(code, s["subjname"], Side(debit, init), Math.Abs(init), term[0], term[1], year[0], year[1], Side(debit, end), Math.Abs(end));
            }
            return t;
        }

        /// <summary>
        /// 期初余额行，然后每月（起止日期之间）：detail 时当月分录逐笔带余额，再本月合计、本年累计（自该年 1 月 1 日）
        /// </summary>
        private DataTable Ledger(int acctId, int subjId, string dateBegin, string dateEnd, bool allCred, bool detail)
        {
            string s = BaseDAO.Schema;
            DataTable t = Table("yue", typeof(int), "ri", typeof(int), "credno", typeof(string), "abstname", typeof(string),
                "jie", typeof(decimal), "dai", typeof(decimal), "dc", typeof(string), "blc", typeof(decimal));
            DataTable subject = BaseDAO.SelectDataBySQL("select subjcode, initdc, initvalue from " + s + "t_fmsubject where subjid=@p0", subjId);
            // An unknown subject gives the column layout with no rows.
            if (subject.Rows.Count == 0) return t;
            string code = subject.Rows[0]["subjcode"].ToString();
            bool debit = code.StartsWith("1") || code.StartsWith("5");
            // The running balance starts at the opening figure and is carried across months.
            decimal blc = Opening(acctId, code, debit, subject.Rows[0], dateBegin, allCred);
            t.Rows.Add(0, 0, "", "期初余额", 0m, 0m, Side(debit, blc), Math.Abs(blc));
            // All entries in the date range for the code and its children are read once;
            // credstatus 3 is required unless allCred is set.
            DataTable items = BaseDAO.SelectDataBySQL("select v.makedate, coalesce(t.credtypename, '') || ' ' || v.credno as credno, v.abstname,"
                + " case when v.dc='借' then v.funds else 0 end as jie, case when v.dc='贷' then v.funds else 0 end as dai from " + s + "v_fmcredense v"
                + " left join " + s + "t_fmcredtype t on t.credtypeid=v.credtypeid where v.acctid=@p0 and v.subjcode like @p1 || '%'"
                + " and v.makedate>=@p2 and v.makedate<=@p3 and (@p4 or v.credstatus=3) order by v.makedate, v.credno, v.recono",
                acctId, code, dateBegin, dateEnd, allCred);
            // The loop runs over calendar months. For example, dateBegin in November and dateEnd
            // in the following February give four months, and year-to-date restarts with January.
            DateTime month = new DateTime(int.Parse(dateBegin.Substring(0, 4)), int.Parse(dateBegin.Substring(5, 2)), 1);
            for (; string.CompareOrdinal(month.ToString("yyyy-MM"), dateEnd.Substring(0, 7)) <= 0; month = month.AddMonths(1))
            {
                string ym = month.ToString("yyyy-MM");
                decimal jie = 0, dai = 0;
                foreach (DataRow r in items.Rows)
                {
                    // Entries are matched to the month by the prefix of their date text.
                    if (!r["makedate"].ToString().StartsWith(ym)) continue;
                    decimal j = Convert.ToDecimal(r["jie"]), d = Convert.ToDecimal(r["dai"]);
                    jie += j;
                    dai += d;
                    blc += debit ? j - d : d - j;
                    if (detail)
                        t.Rows.Add(month.Month, int.Parse(r["makedate"].ToString().Substring(8, 2)), r["credno"], r["abstname"], j, d, Side(debit, blc), Math.Abs(blc));
                }
                // The month total and year-to-date rows repeat the balance reached after the
                // month's last entry.
                t.Rows.Add(month.Month, 0, "", "本月合计", jie, dai, Side(debit, blc), Math.Abs(blc));
                // Year-to-date runs from 1 January to the month's last day, capped at dateEnd,
                // through a fresh Sums query, so it can include entries before dateBegin.
                string last = month.AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
                decimal[] year = Sums(acctId, code, month.Year + "-01-01", string.CompareOrdinal(last, dateEnd) < 0 ? last : dateEnd, allCred);
                t.Rows.Add(month.Month, 0, "", "本年累计", year[0], year[1], Side(debit, blc), Math.Abs(blc));
            }
            return t;
        }

        private static DataTable Table(params object[] columns)
        {
            DataTable t = new DataTable("dt");
            // Arguments come in name/type pairs.
            for (int i = 0; i < columns.Length; i += 2) t.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            return t;
        }

        /// <summary>
        /// 余额方向：正为科目方向，负为相反方向，零为平
        /// </summary>
        private static string Side(bool debit, decimal blc)
        {
            // For example, a debit subject at -30 reads 贷, a credit subject at 40 reads 贷, and 0
            // reads 平.
            return blc == 0 ? "平" : (blc > 0) == debit ? "借" : "贷";
        }

        /// <summary>
        /// 科目（含下级）在 dateBegin 之前的余额：初始余额（方向与科目方向相反时取负）加此前的发生额
        /// </summary>
        private decimal Opening(int acctId, string code, bool debit, DataRow subject, string dateBegin, bool allCred)
        {
            // A null initvalue counts as 0.
            decimal init = subject["initvalue"] == DBNull.Value ? 0 : Convert.ToDecimal(subject["initvalue"]);
            // An opening value recorded on the side opposite the subject's direction is
            // subtracted.
            if ((subject["initdc"].ToString() == "借") != debit) init = -init;
            // An empty from makes Sums take everything strictly before dateBegin.
            decimal[] before = Sums(acctId, code, "", dateBegin, allCred);
            return init + (debit ? before[0] - before[1] : before[1] - before[0]);
        }

        /// <summary>
        /// 借方、贷方合计：from 起（空为不限），to 止（from 为空时不含 to 当日）
        /// </summary>
        private decimal[] Sums(int acctId, string code, string from, string to, bool allCred)
        {
            // The case in the where clause picks everything before to when from is empty, and an
            // inclusive from-to range otherwise; coalesce returns 0 when there are no entries.
            DataTable d = BaseDAO.SelectDataBySQL("select coalesce(sum(case when dc='借' then funds else 0 end), 0) as jie, coalesce(sum(case when dc='贷' then funds else 0 end), 0) as dai"
                + " from " + BaseDAO.Schema + "v_fmcredense where acctid=@p0 and subjcode like @p1 || '%' and (@p4 or credstatus=3)"
                + " and (case when @p2='' then makedate<@p3 else makedate>=@p2 and makedate<=@p3 end)", acctId, code, from, to, allCred);
            return new[] { Convert.ToDecimal(d.Rows[0]["jie"]), Convert.ToDecimal(d.Rows[0]["dai"]) };
        }

        public DataTable GetElementGeneralBookData(int acctId, int userId, FMElementModel element, int itemId, int subjId, string dateBegin, string dateEnd, bool allCred, int cdtId)
        {
            return ElementLedger(acctId, element, itemId, subjId, dateBegin, dateEnd, allCred, cdtId, false);
        }

        public DataTable GetElementSubsidiaryBookData(int acctId, int userId, FMElementModel element, int itemId, int subjId, string dateBegin, string dateEnd, bool allCred, int cdtId)
        {
            return ElementLedger(acctId, element, itemId, subjId, dateBegin, dateEnd, allCred, cdtId, true);
        }

        /// <summary>
        /// 一个核算项（含其下级）在科目 subjId（为 0 时模板 cdtId 的全部科目）及其下级上的账：期初余额（核算项初始余额加起始日前的发生额），
        /// 每月 detail 时逐笔（带科目列），再本月合计、本年累计。方向取该科目（或模板第一个科目）的方向。
        /// 月、日为两位文字，合计行的日与期初行的月、日为 "00"
        /// </summary>
        private DataTable ElementLedger(int acctId, FMElementModel element, int itemId, int subjId, string dateBegin, string dateEnd, bool allCred, int cdtId, bool detail)
        {
            // f is the element's reference field, lower-cased and quoted, used as a column name
            // both in the element opening table and in the entry view.
            string s = BaseDAO.Schema, f = "\"" + element.REFFIELDCODE.ToLower() + "\"";
            // scope yields the subject's code, or, when subjId is 0, the codes of every subject
            // linked to template cdtId. It refers to @p2 and @p3, so every query embedding it
            // passes subjId and cdtId at those positions, which is why the min query below also
            // passes acctId and itemId first.
            string scope = "(select subjcode from " + s + "t_fmsubject where subjid=@p2 union select p.subjcode from " + s + "t_fmbpcdtsubject t join " + s
                + "t_fmsubject p on p.subjid=t.subjid where @p2=0 and t.cdtid=@p3)";
            DataTable t = Table("yue", typeof(string), "ri", typeof(string), "credno", typeof(string), "abstname", typeof(string));
            if (detail) t.Columns.Add("subject");
            foreach (string c in new[] { "jie", "dai" }) t.Columns.Add(c, typeof(decimal));
            t.Columns.Add("dc");
            t.Columns.Add("blc", typeof(decimal));
            // Convert.ToString turns a null min into an empty string, meaning no subject is in
            // scope, and the table is returned with only its columns.
            string first = Convert.ToString(BaseDAO.ExecuteScalar("select min(subjcode) from " + scope + " q", acctId, itemId, subjId, cdtId));
            if (first == "") return t;
            bool debit = first.StartsWith("1") || first.StartsWith("5");
            string side = debit ? "借" : "贷";
            // Balances cover the item and the ids FMReportBO.ItemWithChildren returns for it.
            int[] ids = FMReportBO.ItemWithChildren(element, itemId, acctId);
            // Element opening balances on any subject under the scope codes are summed, signed
            // against the direction of the first scope code.
            decimal blc = Convert.ToDecimal(BaseDAO.ExecuteScalar("select coalesce(sum(case when b.blcdc=@p4 then b.blcvalue else -b.blcvalue end), 0) from " + s + "t_fmsubjeltinitblc b join "
                + s + "t_fmsubject c on c.subjid=b.subjid where c.acctid=@p0 and b." + f + "=any(@p1) and exists (select 1 from " + scope + " q where c.subjcode like q.subjcode || '%')",
                acctId, ids, subjId, cdtId, side));
            // Entries have no lower date bound: those before dateBegin feed the opening balance
            // and the year-to-date totals.
            DataTable items = BaseDAO.SelectDataBySQL("select v.makedate, coalesce(y.credtypename, '') || ' ' || v.credno as credno, v.abstname, v.subjcode || ' ' || v.subjname as subject,"
                + " case when v.dc='借' then v.funds else 0 end as jie, case when v.dc='贷' then v.funds else 0 end as dai from " + s + "v_fmcredense v"
                + " left join " + s + "t_fmcredtype y on y.credtypeid=v.credtypeid where v.acctid=@p0 and v." + f + "=any(@p1) and (@p6 or v.credstatus=3) and v.makedate<=@p5"
                + " and exists (select 1 from " + scope + " q where v.subjcode like q.subjcode || '%') order by v.makedate, v.credno, v.recono",
                acctId, ids, subjId, cdtId, dateBegin, dateEnd, allCred);
            foreach (DataRow r in items.Rows)
                if (string.CompareOrdinal(r["makedate"].ToString(), dateBegin) < 0) blc += Net(debit, r);
            // Values drops the empty subject cell when there is no subject column.
            t.Rows.Add(Values(detail, "00", "00", "", "期初余额", "", 0m, 0m, Side(debit, blc), Math.Abs(blc)));
            DateTime month = new DateTime(int.Parse(dateBegin.Substring(0, 4)), int.Parse(dateBegin.Substring(5, 2)), 1);
            for (; string.CompareOrdinal(month.ToString("yyyy-MM"), dateEnd.Substring(0, 7)) <= 0; month = month.AddMonths(1))
            {
                string ym = month.ToString("yyyy-MM"), mm = month.ToString("MM");
                decimal jie = 0, dai = 0, yjie = 0, ydai = 0;
                foreach (DataRow r in items.Rows)
                {
                    string day = r["makedate"].ToString();
                    decimal j = Convert.ToDecimal(r["jie"]), d = Convert.ToDecimal(r["dai"]);
                    // Year-to-date sums every entry of the same year up to this month's end, since
                    // any real day sorts before '-99'. For example, for March it covers 1 January
                    // to 31 March, including entries before dateBegin.
                    if (day.StartsWith(month.Year + "-") && string.CompareOrdinal(day, ym + "-99") <= 0) { yjie += j; ydai += d; }
                    // Month rows and the running balance skip entries before dateBegin, which are
                    // already in the opening figure.
                    if (!day.StartsWith(ym) || string.CompareOrdinal(day, dateBegin) < 0) continue;
                    jie += j;
                    dai += d;
                    blc += Net(debit, r);
                    if (detail) t.Rows.Add(Values(true, mm, day.Substring(8, 2), r["credno"], r["abstname"], r["subject"], j, d, Side(debit, blc), Math.Abs(blc)));
                }
                t.Rows.Add(Values(detail, mm, "00", "", "本月合计", "", jie, dai, Side(debit, blc), Math.Abs(blc)));
                t.Rows.Add(Values(detail, mm, "00", "", "本年累计", "", yjie, ydai, Side(debit, blc), Math.Abs(blc)));
            }
            return t;
        }

        private static decimal Net(bool debit, DataRow r)
        {
            decimal j = Convert.ToDecimal(r["jie"]), d = Convert.ToDecimal(r["dai"]);
            return debit ? j - d : d - j;
        }

        /// <summary>一行的值；没有科目列时去掉第 5 个</summary>
        private static object[] Values(bool detail, params object[] v)
        {
            // For example, ten values become nine, with index 4 removed.
            return detail ? v : v.Take(4).Concat(v.Skip(5)).ToArray();
        }

        public List<SubjBalance> GetSubjectBalanceByCloseDate(int acctId, List<int> subjIds, string closeDate, bool allCred)
        {
            // Returns one subject balance per id, in the list's order.
            return subjIds.ConvertAll(id => GetSubjectBalanceByCloseDate(acctId, id, closeDate, allCred));
        }

        /// <summary>
        /// 期初为科目的 initdc/initvalue；期末 = 期初（按科目方向，1、5 开头为借方）加截止日前的发生额，负数记相反方向，零为“平”
        /// </summary>
        public SubjBalance GetSubjectBalanceByCloseDate(int acctId, int subjId, string closeDate, bool allCred)
        {
            string s = BaseDAO.Schema;
            // Totals use entries up to and including closeDate on the code and its children, with
            // no lower date bound.
            DataRow r = BaseDAO.SelectDataBySQL("select subjcode, initdc, coalesce(initvalue, 0) as initvalue,"
                + " (select coalesce(sum(case when v.dc='借' then v.funds end), 0) from " + s + "v_fmcredense v where v.acctid=c.acctid and v.subjcode like c.subjcode || '%' and v.makedate<=@p1 and (@p2 or v.credstatus=3)) as jie,"
                + " (select coalesce(sum(case when v.dc='贷' then v.funds end), 0) from " + s + "v_fmcredense v where v.acctid=c.acctid and v.subjcode like c.subjcode || '%' and v.makedate<=@p1 and (@p2 or v.credstatus=3)) as dai"
                + " from " + s + "t_fmsubject c where c.subjid=@p0", subjId, closeDate, allCred).Rows[0];
            string code = r["subjcode"].ToString();
            bool debit = code.StartsWith("1") || code.StartsWith("5");
            decimal init = Convert.ToDecimal(r["initvalue"]), jie = Convert.ToDecimal(r["jie"]), dai = Convert.ToDecimal(r["dai"]);
            // For example, a debit subject with initdc 贷 100 and entries 借 50 ends at -50,
            // reported as 贷 50; OpenBlc keeps the stored direction and value as they are.
            decimal end = ((r["initdc"].ToString() == "借") == debit ? init : -init) + (debit ? jie - dai : dai - jie);
            return new SubjBalance
            {
                SubjID = subjId,
                OpenBlc = new OpenBalance { DC = r["initdc"].ToString(), BlcValue = init },
                CloseBlc = new CloseBalance { DC = end == 0 ? "平" : (end > 0) == debit ? "借" : "贷", BlcValue = Math.Abs(end), DebtAddup = jie, CrdtAddup = dai }
            };
        }

        public DataTable GetSubjectElementBalanceByCloseDate(int acctId, int subjId, List<string> fields, string closeDate, bool allCred)
        {
            // Each requested field becomes a quoted lower-case column, used for selecting,
            // grouping and ordering.
            string s = BaseDAO.Schema, f = string.Join(", ", fields.ConvertAll(x => "\"" + x.ToLower() + "\""));
            string code = Convert.ToString(BaseDAO.ExecuteScalar("select subjcode from " + s + "t_fmsubject where subjid=@p0", subjId));
            string side = code.StartsWith("1") || code.StartsWith("5") ? "借" : "贷";
            // Element opening balances and entries up to closeDate are signed by the subject's
            // direction and summed per field combination. Groups that net to zero are dropped, and
            // a positive sum is labelled with the subject side, anything else with the opposite
            // side. Openings come from subjId only, while entries include child codes.
            return BaseDAO.SelectDataBySQL("select " + f + ", case when sum(v)>0 then @p4 else @p5 end as dc, abs(sum(v)) as blc from ("
                + "select " + f + ", case when blcdc=@p4 then blcvalue else -blcvalue end as v from " + s + "t_fmsubjeltinitblc where subjid=@p0 union all "
                + "select " + f + ", case when dc=@p4 then funds else -funds end from " + s + "v_fmcredense where acctid=@p1 and subjcode like @p2 || '%' and makedate<=@p3 and (@p6 or credstatus=3)"
                + ") x group by " + f + " having sum(v)<>0 order by " + f, subjId, acctId, code, closeDate, side, side == "借" ? "贷" : "借", allCred);
        }
    }
}
