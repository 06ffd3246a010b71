/*
 * Builds DataTables for book reports by joining template selections (t_fmbpcdtsubject,
 * t_fmbpcdtitem) to subjects and to voucher lines in v_fmcredense. Amounts are signed by subject
 * side: codes starting with 1 or 5 are debit-side and all others are credit-side. A net amount is
 * same-side funds minus opposite-side funds, divided by units. The income-expense, element summary
 * and subject analysis queries filter vouchers by date range and by credstatus 3 unless allCred is
 * set. The balance sheet variants share BalanceSheet, and both custom element reports share
 * Combinations, which sums opening balances and movements per combination of element values.
 * Element item codes and names come from the element service and are merged in C#.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
            // p is each template subject, and s is p together with its descendants down to N
            // levels deeper. For example, if p is level 1 and subjLevel is "1", the rows are p and
            // its level-2 subjects. Vouchers match by code prefix, so each row also includes
            // lower-level postings. The left join and nvl keep subjects with no vouchers at 0.
            // Convert.ToInt32 throws on a non-numeric subjLevel. userId is not used.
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
        /// 金额按模板第一个科目的方向（1、5 开头借方，其余贷方）取净额，收支模板即收入减支出的结余；只计已记账凭证，allCred 时计全部；核算项只取模板中选定的
        /// </summary>
        public DataTable GetElementcollectData(int acctId, int userId, FMElementModel element, bool bySubj, bool withChildSubj, string dateBegin, string dateEnd, bool allCred, int cdtId, int units)
        {
            // f is the view column named by the element's lowercased REFFIELDCODE. subj adds
            // grouping by the voucher's own subject g when withChildSubj is set, or by the matched
            // template subject p otherwise.
            string s = BaseDAO.Schema, f = "v.\"" + element.REFFIELDCODE.ToLower() + "\"";
            string subj = !bySubj ? "" : withChildSubj ? ", g.subjcode, g.subjname" : ", p.subjcode, p.subjname";
            // One side, taken from the lowest template subject code, signs every row. With
            // template subjects 4001 (income) and 5001 (expense), the minimum code is 4001, so the
            // side is credit: income counts positive and debit-booked expense counts negative,
            // giving the balance. Only items listed in t_fmbpcdtitem pass, so an empty selection
            // returns no rows.
            DataTable sums = BaseDAO.SelectDataBySQL("select " + f + " as itemid" + subj
                + ", sum(case when v.dc = (case when (select substr(min(q.subjcode), 1, 1) from " + s + "t_fmbpcdtsubject c join " + s + "t_fmsubject q on q.subjid = c.subjid"
                + " where c.cdtid = @p0) in ('1', '5') then '借' else '贷' end) then v.funds else -v.funds end) / @p5 as amount"
                + " from " + s + "v_fmcredense v join " + s + "t_fmsubject g on g.subjid = v.subjid"
                + " join " + s + "t_fmbpcdtsubject t on t.cdtid = @p0 join " + s + "t_fmsubject p on p.subjid = t.subjid and v.subjcode like p.subjcode || '%'"
                + " where v.acctid = @p1 and v.makedate >= @p2 and v.makedate <= @p3 and (@p4 or v.credstatus = 3)"
                + " and " + f + " in (select itemid from " + s + "t_fmbpcdtitem where cdtid = @p0 and fieldcode = @p6)"
                + " group by " + f + subj, cdtId, acctId, dateBegin, dateEnd, allCred, (decimal)units, element.REFFIELDCODE);
            Dictionary<int, ElementItem> items = new Dictionary<int, ElementItem>();
            // Indexes the account's element items by id to attach code and name to each summed
            // row.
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
            // Sorting the DefaultView and copying it with ToTable makes the returned table itself
            // sorted.
            t.DefaultView.Sort = bySubj ? "itemcode, subjcode" : "itemcode";
            return t.DefaultView.ToTable("dt");
        }

        /// <summary>
        /// 金额为核算项在科目（含下级）上按科目方向（1、5 开头借方，其余贷方）的净发生额；只计已记账凭证，allCred 时计全部
        /// </summary>
        public DataTable GetSubjAnalyzeData(int acctId, int userId, FMElementModel element, int itemId, int subjId, string dateBegin, string dateEnd, bool allCred, int cdtId, int units)
        {
            // itemId 0 keeps every item the template resolves to; otherwise only that one. subjId
            // 0 selects the template's subjects; otherwise only that subject.
            string s = BaseDAO.Schema, f = "v.\"" + element.REFFIELDCODE.ToLower() + "\"";
            List<ElementItem> items = FMBOFactory.GetFMBpCdtConfigService().FindItemsListbyAccId(acctId, element, cdtId).FindAll(e => itemId == 0 || e.ElementItemID == itemId);
            DataTable subjects = BaseDAO.SelectDataBySQL("select p.subjid, p.subjcode, p.subjname from " + s + "t_fmsubject p where p.subjid=@p0 or (@p0=0 and p.subjid in"
                + " (select subjid from " + s + "t_fmbpcdtsubject where cdtid=@p1)) order by p.subjcode", subjId, cdtId);
            DataTable t = new DataTable("dt");
            foreach (string c in new[] { "subjcode", "subjname", "itemcode", "itemname" }) t.Columns.Add(c);
            t.Columns.Add("amount", typeof(decimal));
            // Runs one scalar query per subject and item pair, so 3 subjects and 4 items give 12
            // queries and 12 rows, zero amounts included. Each row is signed by its own subject's
            // first digit.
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

        /// <summary>
        /// The asset side covers level-1 subjects whose codes start with 1 or 5; the liability side
        /// below covers those starting with 2, 3 or 4.
        /// </summary>
        public DataTable GetBalanceSheetAssetsData(List<int> acctIds, string acctTerm)
        {
            return BalanceSheet(acctIds, acctTerm, "15", null, 0);
        }

        public DataTable GetBalanceSheetLiabilitiesData(List<int> acctIds, string acctTerm)
        {
            return BalanceSheet(acctIds, acctTerm, "234", null, 0);
        }

        /// <summary>
        /// The element variants use a single account and restrict amounts to itemId and all of its
        /// descendant items.
        /// </summary>
        public DataTable GetElementBalanceSheetAssetsData(int acctId, string acctTerm, FMElementModel element, int itemId)
        {
            return BalanceSheet(new List<int> { acctId }, acctTerm, "15", element, itemId);
        }

        public DataTable GetElementBalanceSheetLiabilitiesData(int acctId, string acctTerm, FMElementModel element, int itemId)
        {
            return BalanceSheet(new List<int> { acctId }, acctTerm, "234", element, itemId);
        }

        /// <summary>classes 中各类的一级科目（多个账套按编码合并）；element 不为空时只计该核算项（含其下级）</summary>
        private DataTable BalanceSheet(List<int> acctIds, string acctTerm, string classes, FMElementModel element, int itemId)
        {
            string s = BaseDAO.Schema, f = element == null ? null : "\"" + element.REFFIELDCODE.ToLower() + "\"";
            // acctTerm is read as year from its first four characters and as year-month from its
            // first seven; end is always that month with day 31.
            string yearBegin = acctTerm.Substring(0, 4) + "-01-01", end = acctTerm.Substring(0, 7) + "-31";
            // Descendant item ids are resolved against the first account only.
            int[] accts = acctIds.ToArray(), items = element == null ? new int[0] : ItemWithChildren(element, itemId, accts[0]);
            DataTable t = new DataTable("dt");
            t.Columns.Add("name");
            t.Columns.Add("code");
            t.Columns.Add("yearblc", typeof(decimal));
            t.Columns.Add("endblc", typeof(decimal));
            decimal yearSum = 0, endSum = 0;
            // Level-1 subjects from all accounts are merged by code, taking the smallest name.
            // strpos keeps codes whose first digit appears in classes.
            foreach (DataRow p in BaseDAO.SelectDataBySQL("select subjcode, min(subjname) as subjname from " + s + "t_fmsubject where acctid = any(@p0) and levelno = 1"
                + " and strpos(@p1, substr(subjcode, 1, 1)) > 0 group by subjcode order by subjcode", accts, classes).Rows)
            {
                string code = p["subjcode"].ToString(), side = "15".Contains(code.Substring(0, 1)) ? "借" : "贷";
                // Without an element, the opening is the level-1 subject's own initial value
                // summed across accounts. With an element, it is the element initial balances of
                // every subject under the code, for the chosen items.
                string init = f == null
                    ? "select coalesce(sum(case when initdc = @p2 then initvalue else -initvalue end), 0) from " + s + "t_fmsubject where acctid = any(@p0) and subjcode = @p1"
                    : "select coalesce(sum(case when b.blcdc = @p2 then b.blcvalue else -b.blcvalue end), 0) from " + s + "t_fmsubjeltinitblc b join " + s
                        + "t_fmsubject c on c.subjid = b.subjid where c.acctid = any(@p0) and c.subjcode like @p1 || '%' and b." + f + " = any(@p3)";
                // Movement rows count only vouchers with credstatus 3, regardless of any allCred
                // setting, over a half-open range: makedate >= @p4 and < @p5.
                string lines = "select coalesce(sum(case when dc = @p2 then funds else -funds end), 0) from " + s + "v_fmcredense where acctid = any(@p0) and subjcode like @p1 || '%'"
                    + " and credstatus = 3 and makedate >= @p4 and makedate < @p5" + (f == null ? "" : " and " + f + " = any(@p3)");
                // The first movement query ends at yearBegin and the second runs from yearBegin to
                // end. For example, opening 100, earlier net 20 and in-year net 30 give yearblc
                // 120 and endblc 150.
                decimal opening = Convert.ToDecimal(BaseDAO.ExecuteScalar(init, accts, code, side, items));
                decimal year = opening + Convert.ToDecimal(BaseDAO.ExecuteScalar(lines, accts, code, side, items, "", yearBegin));
                decimal close = year + Convert.ToDecimal(BaseDAO.ExecuteScalar(lines, accts, code, side, items, yearBegin, end));
                t.Rows.Add(p["subjname"], code, year, close);
                yearSum += year;
                endSum += close;
            }
            // The total row adds the signed side-relative balances of every subject row, with an
            // empty code.
            t.Rows.Add("合计", "", yearSum, endSum);
            return t;
        }

        /// <summary>核算项 itemId 及其各级下级的 id：上级值包含下级的行</summary>
        internal static int[] ItemWithChildren(FMElementModel element, int itemId, int acctId)
        {
            // Breadth-first walk: ids grows while it is scanned, and each entry adds the items
            // whose SuperItemCode equals its code. For example, 01 with children 0101 and 0102,
            // where 0101 has child 010101, yields 01, 0101, 0102, 010101.
            List<ElementItem> all = FMBOFactory.GetFMElementService().GetElementItemsByCode(element.ACCTELTCODE, -1, -1, acctId);
            List<int> ids = new List<int> { itemId };
            for (int n = 0; n < ids.Count; n++)
            {
                string code = all.Find(i => i.ElementItemID == ids[n]).ElementItemCode;
                ids.AddRange(all.FindAll(i => code != null && i.SuperItemCode == code).ConvertAll(i => i.ElementItemID));
            }
            return ids.ToArray();
        }

        public DataTable GetElementAutoDefineData(int acctId, int userId, List<FMElementModel> elements, bool withChildSubj, bool withZero, string dateBegin, string dateEnd, bool allCred, int cdtId, int units)
        {
            DataTable t = Combinations(acctId, elements, withChildSubj, dateBegin, dateEnd, allCred, cdtId, units);
            // Select returns an array, so rows can be removed inside the loop. A row is dropped
            // only when all four amounts are zero.
            if (!withZero)
                foreach (DataRow r in t.Select("期初余额 = 0 and 借方 = 0 and 贷方 = 0 and 期末余额 = 0")) t.Rows.Remove(r);
            return t;
        }

        public DataTable GetElementCrossDefineData(int acctId, int userId, List<FMElementModel> elements, string dateBegin, string dateEnd, bool allCred, int cdtId, int units)
        {
            // The first element's code and name columns form the row key, and all other element
            // columns together form the second key. keys is the number of code and name columns,
            // two per element.
            DataTable t = Combinations(acctId, elements, false, dateBegin, dateEnd, allCred, cdtId, units), x = t.Clone();
            int keys = elements.Count * 2;
            Func<DataRow, int, int, string> key = (r, from, to) => string.Join("\u0001", Enumerable.Range(from, to - from).Select(c => r[c].ToString()));
            List<DataRow> firsts = t.Rows.Cast<DataRow>().GroupBy(r => key(r, 0, 2)).Select(g => g.First()).ToList();
            // Firsts keep t's code order, while rests are sorted ordinally by their joined key.
            List<DataRow> rests = t.Rows.Cast<DataRow>().GroupBy(r => key(r, 2, keys)).Select(g => g.First()).OrderBy(r => key(r, 2, keys), StringComparer.Ordinal).ToList();
            // Emits every pairing of first-element value and rest combination. With first values A
            // and B and rests X, Y and Z, six rows result. Pairs with no data get zero amounts and
            // 平 directions. Each lookup scans all of t.
            foreach (DataRow f in firsts)
                foreach (DataRow rest in rests)
                {
                    DataRow found = t.Rows.Cast<DataRow>().FirstOrDefault(r => key(r, 0, 2) == key(f, 0, 2) && key(r, 2, keys) == key(rest, 2, keys));
                    DataRow n = x.Rows.Add(found == null ? Enumerable.Range(0, keys).Select(c => c < 2 ? f[c] : rest[c]).Concat(new object[] { "平", 0m, 0m, 0m, "平", 0m }).ToArray() : found.ItemArray);
                }
            return x;
        }

        /// <summary>
        /// 值组合的期初（初始余额加起始日前的发生额）、借贷方发生额与期末；余额以借方为正，方向按正负（零为平），金额除以金额单位
        /// </summary>
        private DataTable Combinations(int acctId, List<FMElementModel> elements, bool withChildSubj, string dateBegin, string dateEnd, bool allCred, int cdtId, int units)
        {
            // Alias x names both the initial balance table and the voucher view, so each key and
            // filter column must exist in both sources.
            string s = BaseDAO.Schema;
            bool bySubj = elements.Exists(e => e.ACCTELTCODE == "ACCTSUBJECT");
            // The subject element groups by the voucher's own subject code g when withChildSubj is
            // set, or by the matched template subject p otherwise. Other elements group by their
            // REFFIELDCODE column.
            List<string> keys = elements.ConvertAll(e => e.ACCTELTCODE == "ACCTSUBJECT" ? (withChildSubj ? "g.subjcode" : "p.subjcode") : "x.\"" + e.REFFIELDCODE.ToLower() + "\"");
            string cols = string.Join(", ", keys.Select((k, i) => k + " as k" + i));
            // Each non-subject element keeps only the items selected for it in the template; the
            // fieldcode is inlined with its quotes removed.
            string filter = string.Concat(elements.Where(e => e.ACCTELTCODE != "ACCTSUBJECT").Select(e => " and x.\"" + e.REFFIELDCODE.ToLower() + "\" in (select itemid from " + s
                + "t_fmbpcdtitem where cdtid = @p0 and fieldcode = '" + e.REFFIELDCODE.Replace("'", "") + "')"));
            // Only when a subject element is present are rows limited to subjects under the
            // template's subjects.
            string subj = bySubj ? " join " + s + "t_fmbpcdtsubject t on t.cdtid = @p0 join " + s + "t_fmsubject p on p.subjid = t.subjid and g.subjcode like p.subjcode || '%'" : "";
            // Initial balances go to o with no date or status filter. Vouchers up to dateEnd add
            // to o when dated before dateBegin, and otherwise to j for debit or d for credit.
            // Debit is positive, and the sums are divided by units.
            DataTable sums = BaseDAO.SelectDataBySQL("select " + string.Join(", ", keys.Select((k, i) => "k" + i)) + ", sum(o) / @p5 as o, sum(j) / @p5 as j, sum(d) / @p5 as d from ("
                + "select " + cols + ", case when x.blcdc = '借' then x.blcvalue else -x.blcvalue end as o, 0 as j, 0 as d from " + s + "t_fmsubjeltinitblc x join " + s
                + "t_fmsubject g on g.subjid = x.subjid" + subj + " where g.acctid = @p1" + filter
                + " union all select " + cols + ", case when x.makedate < @p2 then (case when x.dc = '借' then x.funds else -x.funds end) else 0 end,"
                + " case when x.makedate >= @p2 and x.dc = '借' then x.funds else 0 end, case when x.makedate >= @p2 and x.dc = '贷' then x.funds else 0 end from "
                + s + "v_fmcredense x join " + s + "t_fmsubject g on g.subjid = x.subjid" + subj + " where x.acctid = @p1 and x.makedate <= @p3 and (@p4 or x.credstatus = 3)" + filter
                + ") u group by " + string.Join(", ", keys.Select((k, i) => "k" + i)), cdtId, acctId, dateBegin, dateEnd, allCred, (decimal)units);
            // Per element, maps key text to its code and name: subjects are keyed by code, with
            // the code used as both values, and items are keyed by id text.
            List<Dictionary<string, string[]>> names = elements.ConvertAll(e =>
                e.ACCTELTCODE == "ACCTSUBJECT"
                    ? BaseDAO.SelectDataBySQL("select subjcode, subjname from " + s + "t_fmsubject where acctid = @p0", acctId).Rows.Cast<DataRow>().ToDictionary(r => r[0].ToString(), r => new[] { r[0].ToString(), r[1].ToString() })
                    : FMBOFactory.GetFMElementService().GetElementItemsByCode(e.ACCTELTCODE, -1, -1, acctId).ToDictionary(i => i.ElementItemID.ToString(), i => new[] { i.ElementItemCode, i.ElemnetItemName }));
            DataTable t = new DataTable("dt");
            for (int i = 0; i < elements.Count; i++)
            {
                t.Columns.Add("code" + i);
                t.Columns.Add("name" + i);
            }
            foreach (string c in new[] { "期初方向", "期初余额", "借方", "贷方", "期末方向", "期末余额" }) t.Columns.Add(c, c.EndsWith("方向") ? typeof(string) : typeof(decimal));
            foreach (DataRow r in sums.Rows)
            {
                List<object> v = new List<object>();
                for (int i = 0; i < elements.Count; i++)
                {
                    string[] n;
                    // A null key or a key with no known name yields an empty code and name.
                    if (r["k" + i] == DBNull.Value || !names[i].TryGetValue(r["k" + i].ToString(), out n)) n = new[] { "", "" };
                    v.AddRange(n);
                }
                // The closing balance is opening plus debit minus credit: o=100, j=30, d=50 gives
                // e=80, shown as 借 80. A negative opening of -20 shows as 贷 20.
                decimal o = Convert.ToDecimal(r["o"]), j = Convert.ToDecimal(r["j"]), d = Convert.ToDecimal(r["d"]), e = o + j - d;
                v.AddRange(new object[] { o == 0 ? "平" : o > 0 ? "借" : "贷", Math.Abs(o), j, d, e == 0 ? "平" : e > 0 ? "借" : "贷", Math.Abs(e) });
                t.Rows.Add(v.ToArray());
            }
            // The code columns are strings, so the final ordering is textual.
            t.DefaultView.Sort = string.Join(", ", Enumerable.Range(0, elements.Count).Select(i => "code" + i));
            return t.DefaultView.ToTable("dt");
        }
}
}
