/*
 * Checks the report formula functions by writing vouchers straight into the tables and evaluating
 * formulas in a bare sheet. Vouchers first calls Clean, then builds subjects, an element item, an
 * element opening balance and three vouchers, all in ranges Clean removes. Sheet registers the
 * functions against one FMQueryParameters object, so changing that object and recalculating gives
 * new values. Values turns each cell into a decimal or keeps error text. Each test runs inside
 * Host.Run for data access and cleans up in finally.
 */
using System;
using FarPoint.Win.Spread;
using LANDANEX.FM.BLL.Formula;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.UI.BasicUIC;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>Report formula functions (FMSubjInitValue, FMTerm*Value…) in sheet cells, on vouchers written here.</summary>
    public class FormulaTests
    {
        static object Scalar(string sql, params object[] v) { return Host.Scalar(sql, v); }

        internal static void Clean()
        {
            // Only ids 9901–9909 and the codes made by Vouchers are removed, so other data is left
            // untouched.
            Scalar("delete from t_fmcreditem where credid between 9901 and 9909");
            Scalar("delete from t_fmcredense where credid between 9901 and 9909");
            Scalar("delete from t_fmsubjeltinitblc where subjid in (select subjid from t_fmsubject where subjcode in ('1991', '199101', '4991'))");
            Scalar("delete from t_fmsubject where subjcode in ('1991', '199101', '4991')");
            Scalar("delete from t_fmenumitem where elementcode='FM_E01' and itemcode='R1'");
            Scalar("delete from t_fmelement where acctid=1 and reffieldcode='FM_E01'");
        }

        static int Subject(string code, int level, decimal init)
        {
            // Every subject opens on the debit side. The new subjid is returned for the voucher
            // lines.
            return Convert.ToInt32(Scalar("insert into t_fmsubject (acctid, subjcode, subjname, levelno, initvalue, initdc) values (1, @p0, '科目' || @p0, @p1, @p2, '借') returning subjid", code, level, init));
        }

        static void Voucher(int credid, int status, string date, params object[] items)
        {
            // The term is the date's first seven characters, e.g. 2026-03-05 gives 2026-03.
            Scalar("insert into t_fmcredense (credid, acctid, credno, credstatus, makedate, acctterm) values (@p0, 1, @p0, @p1, @p2, substr(@p2, 1, 7))", credid, status, date);
            // items come in groups of four (subjid, side, amount, FM_E01 item), so their length
            // must be a multiple of 4. Line ids are credid*10 + line number, e.g. 99010 and 99011.
            for (int i = 0; i < items.Length; i += 4)
                Scalar("insert into t_fmcreditem (recoid, credid, recono, subjid, dc, funds, fm_e01) values (@p0 * 10 + @p1, @p0, @p1, @p2, @p3, @p4, @p5)",
                    credid, i / 4, items[i], items[i + 1], items[i + 2], items[i + 3]);
        }

        /// <summary>
        /// 1991 (debit side, opening 1000) with leaf 199101 and 4991 (credit side); item R1 of FM_E01 with an
        /// element opening of 300 on 199101. Posted March: 借 199101 500 (R1) / 贷 4991 500; unposted March:
        /// 借 199101 200; posted April: 贷 199101 100.
        /// </summary>
        internal static void Vouchers()
        {
            Clean();
            Subject("1991", 1, 1000);
            int leaf = Subject("199101", 2, 0), income = Subject("4991", 1, 0);
            int item = Convert.ToInt32(Scalar("insert into t_fmenumitem (acctid, elementcode, itemcode, itemname) values (1, 'FM_E01', 'R1', '项目一') returning itemid"));
            Scalar("insert into t_fmelement (acctid, accteltcode, accteltname, reffieldcode, reffieldname, eltaccttype, fieldelttype) values (1, 'FM_E01', '自定义项1', 'FM_E01', '自定义项1', 1, 1)");
            Scalar("insert into t_fmsubjeltinitblc (subjid, blcdc, blcvalue, fm_e01) values (@p0, '借', 300, @p1)", leaf, item);
            Voucher(9901, 3, "2026-03-05", leaf, "借", 500m, item, income, "贷", 500m, null);
            Voucher(9902, 1, "2026-03-10", leaf, "借", 200m, null);
            Voucher(9903, 3, "2026-04-02", leaf, "贷", 100m, null);
        }

        /// <summary>A sheet with the report functions registered as the report screens do, one formula per row.</summary>
        static SheetView Sheet(FMQueryParameters fp, params string[] formulas)
        {
            var sheet = new SheetView { RowCount = formulas.Length, ColumnCount = 1 };
            // The private registration of the report screens is invoked on a new instance, so the
            // sheet resolves the same function names, bound to fp.
            typeof(FMReportBaseUIC).GetMethod("AddFMFormulaDefine", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(new FMReportBaseUIC(new FMRootForm()), new object[] { sheet, fp });
            for (int i = 0; i < formulas.Length; i++) sheet.Cells[i, 0].Formula = formulas[i];
            sheet.RecalculateAll();
            return sheet;
        }

        static object[] Values(SheetView s)
        {
            var v = new object[s.RowCount];
            // Error results stay strings ("ERROR"), and numbers are compared as decimals.
            for (int i = 0; i < v.Length; i++) v[i] = s.Cells[i, 0].Value is string t ? t : (object)Convert.ToDecimal(s.Cells[i, 0].Value);
            return v;
        }

        [Fact]
        public void TurnoverInACellFollowsTheQueryRangeAndPostedFlag()
        {
            try
            {
                Host.Run(h =>
                {
                    Vouchers();
                    var fp = new FMQueryParameters { RqBegin = "2026-03-01", RqEnd = "2026-03-31" };
                    // Only posted March vouchers count by default: 1991 rolls up its leaf's 500,
                    // and the unposted 200 is left out.
                    SheetView s = Sheet(fp, "FMTermSumValue(\"1991\")", "FMTermSumValue(\"4991\")");
                    Assert.Equal(new object[] { 500m, 500m }, Values(s));
                    fp.AllCred = true;
                    fp.RqEnd = "2026-04-30";
                    // The same fp is read again on recalculation. With unposted vouchers and April
                    // included, 1991 is 500 + 200 − 100 = 600.
                    s.RecalculateAll();
                    Assert.Equal(new object[] { 600m, 500m }, Values(s));
                });
            }
            finally { Host.Run(h => Clean()); }
        }

        [Fact]
        public void BalancesSidesElementsAndErrors()
        {
            try
            {
                Host.Run(h =>
                {
                    Vouchers();
                    SheetView s = Sheet(new FMQueryParameters { RqBegin = "2026-04-01", RqEnd = "2026-04-30" },
                        "FMSubjInitValue(\"1991\")",
                        "FMTermInitValue(\"1991\")",
                        "FMTermEndValue2(\"1991\", \"2026-04\")",
                        "FMTermDcSumValue2(\"1991\", \"贷\", \"2026-03\", \"2026-04\")",
                        "FMTermSumValue2(\"199101\", \"2026-03-06\", \"2026-04\")",
                        "FMTermEltSumValue2(\"1991\", \"2026-03\", \"2026-04\", \"FM_E01\", \"R1\")",
                        "FMTermEltInitValue2(\"1991\", \"2026-04\", \"FM_E01\", \"R1\")",
                        "FMSubjEltInitValue(\"1991\", \"FM_E01\", \"R1\")",
                        "FMTermSumValue(\"8888\")",
                        "FMTermEltSumValue(\"1991\", \"FM_E01\", \"R9\")");
                    // Opening 1000. April's start is 1000 + 500 posted = 1500, and the end is 1500
                    // − 100 = 1400. Credits from March to April total 100. From 6 March only the
                    // April credit counts (−100). R1 is 500 for the period and 300 + 500 = 800 at
                    // April's start, with 300 opening. An unknown subject or item gives ERROR.
                    Assert.Equal(new object[] { 1000m, 1500m, 1400m, 100m, -100m, 500m, 800m, 300m, "ERROR", "ERROR" }, Values(s));
                });
            }
            finally { Host.Run(h => Clean()); }
        }

        [Fact]
        public void YearValueElementClosingAndElementSideSums()
        {
            try
            {
                Host.Run(h =>
                {
                    Vouchers();
                    Scalar("update t_fmsubject set yearblc=250, yeardc='贷' where subjcode='1991'");
                    SheetView s = Sheet(new FMQueryParameters { RqBegin = "2026-03-01", RqEnd = "2026-03-31" },
                        "FMSubjYearValue(\"1991\")",
                        "FMTermEltEndValue(\"1991\", \"FM_E01\", \"R1\")",
                        "FMTermEltEndValue2(\"199101\", \"2026-02\", \"FM_E01\", \"R1\")",
                        "FMTermEltDcSumValue(\"1991\", \"借\", \"FM_E01\", \"R1\")",
                        "FMTermEltDcSumValue2(\"1991\", \"贷\", \"2026-03\", \"2026-04\", \"FM_E01\", \"R1\")");
                    // A year balance of 250 on the credit side reads −250. R1 ends March at 300 +
                    // 500 = 800 and February at its opening 300. R1 debits in March total 500, and
                    // R1 credits total 0 because the April credit has no item.
                    Assert.Equal(new object[] { -250m, 800m, 300m, 500m, 0m }, Values(s));
                });
            }
            finally { Host.Run(h => Clean()); }
        }
    }
}
