/*
 * Tests the ten-day and monthly report screen (menu 42) against seeded vouchers for March and
 * April 2026. Vouchers writes two subjects and three vouchers, and Open sets the login date, opens
 * the form and fixes the range to March. Refresh fills the template's data sheet from the
 * vouchers, Save stores the report under a code built from the month and the part of the month the
 * login date falls in, and Saved condenses what was stored into one string for comparison. Dialogs
 * are answered by handlers queued on Host before the button that raises them is pressed, and Clean
 * runs in finally.
 */
using System;
using System.IO;
using System.Linq;
using FarPoint.Win.Spread;
using LANDANEX.FM.UI.TenMonth.Forms;
using LANDANEX.Framework.ApplicationContext;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>旬月报 (menu 42): TenMonthReportForm with TenMonthReportUIC on the seed templates report/TenMonth0.xls and TenMonth1.xls.</summary>
    public class TenMonthTests
    {
        static object Scalar(string sql, params object[] v) { return Host.Scalar(sql, v); }

        /// <summary>
        /// Deletes report data, saved reports, every stored template, the test vouchers 9911–9913
        /// with their lines (lines before headers) and subjects 1001 and 1002 of account 1.
        /// </summary>
        static void Clean()
        {
            Scalar("delete from t_tmreportdata where acctid=1");
            Scalar("delete from t_tmreportvoucher where acctid=1");
            Scalar("delete from t_tmbasemodel");
            Scalar("delete from t_fmcreditem where credid between 9911 and 9913");
            Scalar("delete from t_fmcredense where credid between 9911 and 9913");
            Scalar("delete from t_fmsubject where acctid=1 and subjcode in ('1001', '1002')");
        }

        /// <summary>March: posted 借 1001 300 / 贷 1002 300, unposted 借 1001 20 / 贷 1002 20; April: posted 借 1001 1000.</summary>
        static void Vouchers()
        {
            Clean();
            // returning subjid hands the new ids back through Scalar, so the voucher lines can
            // point at them.
            object cash = Scalar("insert into t_fmsubject (acctid, subjcode, subjname, levelno) values (1, '1001', '库存现金', 1) returning subjid");
            object bank = Scalar("insert into t_fmsubject (acctid, subjcode, subjname, levelno) values (1, '1002', '银行存款', 1) returning subjid");
            foreach (object[] v in new[] { new object[] { 9911, 3, "2026-03-05", 300m, bank }, new object[] { 9912, 1, "2026-03-25", 20m, bank }, new object[] { 9913, 3, "2026-04-02", 1000m, null } })
            {
                Scalar("insert into t_fmcredense (credid, acctid, credno, credstatus, makedate, acctterm) values (@p0, 1, @p0, @p1, @p2, substr(@p2, 1, 7))", v[0], v[1], v[2]);
                Scalar("insert into t_fmcreditem (recoid, credid, recono, subjid, dc, funds) values (@p0 * 10, @p0, 0, @p1, '借', @p2)", v[0], cash, v[3]);
                if (v[4] != null)
                    Scalar("insert into t_fmcreditem (recoid, credid, recono, subjid, dc, funds) values (@p0 * 10 + 1, @p0, 1, @p1, '贷', @p2)", v[0], v[4], v[3]);
            }
        }

        static TenMonthReportForm Open(Host h, DateTime login)
        {
            // The login time is set before the form opens; the tests tie it to the saved code's
            // suffix, _2 for a login on the 15th and _3 for one on the 25th.
            BusinessParameters.UserLoginTime = login;
            var f = h.Open<TenMonthReportForm>(42);
            f.datStart.Value = new DateTime(2026, 3, 1);
            f.datEnd.Value = new DateTime(2026, 3, 31);
            return f;
        }

        /// <summary>
        /// Joins every cell text of row r with |, e.g. 库存现金|320.00 for a two-column row.
        /// </summary>
        static string Row(SheetView s, int r) { return string.Join("|", Enumerable.Range(0, s.ColumnCount).Select(c => s.Cells[r, c].Text)); }

        static string Saved()
        {
            // Each saved report gives its code, istenday followed by reporttype, its year-month
            // and the number of data rows stored under its code. With no saved report the
            // aggregate is NULL, and Join renders that single element as "", the value the Cancel
            // case asserts.
            return string.Join(";", Host.Scalar("select string_agg(v.reportcode || ' ' || v.istenday || v.reporttype || ' ' || v.yearmonth || ' ' || (select count(*) from t_tmreportdata d where d.reportcode = v.reportcode), ';') from t_tmreportvoucher v where acctid=1"));
        }

        /// <summary>
        /// Queues the answer to the save confirmation, and on OK also expects the success message.
        /// </summary>
        static void Save(Host h, string answer)
        {
            h.ThenClick(answer);
            if (answer == "OK") h.Then(m => { Assert.Equal("保存旬月报成功！", Host.Message(m)); Host.Press(m, "OK"); });
        }

        [Fact]
        public void TenDayReportLoadRefreshSaveExportAndTemplates()
        {
            string file = Path.Combine(Path.GetTempPath(), "旬报" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".xls");
            try
            {
                Host.Run(h =>
                {
                    Vouchers();
                    var f = Open(h, new DateTime(2026, 3, 15));
                    SheetView data = f.grdBalance.Sheets[1];
                    // The data sheet holds FMTermSumValue formulas from the seed template; column
                    // 1 of row 0 sums subject 1001.
                    Assert.Equal("FMTermSumValue(\"1001\")", data.Cells[0, 1].Formula);
                    Host.Tool(f, "刷新");
                    // March totals count both the posted 300 and the unposted 20, giving 320 for
                    // cash and −320 for the bank; the April 1000 lies outside the range.
                    Assert.Equal(new[] { "库存现金|320.00", "银行存款|-320.00" }, new[] { Row(data, 0), Row(data, 1) });
                    Assert.Equal("库存现金|320.00", Row(f.grdBalance.Sheets[0], 2));

                    Save(h, "OK");
                    Host.Tool(f, "保存");
                    // The 15th gives a code ending _2 with two data rows, one per non-empty data
                    // row.
                    Assert.Equal("2026-03_2 20 2026-03 2", Saved());
                    Assert.Equal("库存现金|320.00", Scalar("select subjname1 || '|' || funds1 from t_tmreportdata where orderid='1'"));
                    Assert.True(Convert.ToInt32(Scalar("select length(reportdata) from t_tmreportvoucher")) > 0);

                    // Fills the file-save dialog's editable combo box with the temp path and
                    // presses Save; the export then reports success.
                    h.Then(save => { Host.All<System.Windows.Forms.ComboBox>(save).First(c => c.DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDown).Text = file; Host.Press(save, "Save"); })
                        .Then(m => { Assert.Equal("导出成功！", Host.Message(m)); Host.Press(m, "OK"); });
                    Host.Tool(f, "导出");

                    string[] shown = null;
                    h.Then(d => { var c = (TenMonthConfigForm)d; shown = new[] { Row(c.grdBalance.Sheets[0], 0), Row(c.fpSpread1.Sheets[0], 0) }; Host.Tool(c, "关闭"); });
                    Host.Tool(f, "设置");
                    // The configuration form shows the seed templates: 旬报 on the first tab and 月报
                    // with empty cells on the second.
                    Assert.Equal(new[] { "旬报|", "月报|||||" }, shown);
                    Host.Tool(f, "关闭");
                });
                Assert.True(new FileInfo(file).Length > 0);
            }
            finally
            {
                Host.Run(h => Clean());
                File.Delete(file);
            }
        }

        /// <summary>The 旬报 and 月报 choices, the 日期 label and the dates lie side by side, none covering the next.</summary>
        [Fact]
        public void ChoicesSideBySide()
        {
            Host.Run(h =>
            {
                var f = Open(h, new DateTime(2026, 3, 15));
                // Sorts the sibling controls of the 旬报 choice by left edge; each right edge must
                // not pass the next control's left edge.
                var row = f.rbXun.Parent.Controls.Cast<System.Windows.Forms.Control>().OrderBy(c => c.Left).ToList();
                for (int i = 1; i < row.Count; i++) Assert.True(row[i - 1].Right <= row[i].Left, row[i - 1].Text + " covers " + row[i].Text);
                Host.Tool(f, "关闭");
            });
        }

        /// <summary>设置's 模版 stores the chosen .xls as the template of the selected tab (月报 here) and shows it there.</summary>
        [Fact]
        public void ConfigUploadsTemplateOfSelectedTab()
        {
            string file = Path.Combine(Path.GetTempPath(), "月报" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".xls");
            // The workbook built by BookReportTests.Book carries the text 新月报 that the month tab
            // must show afterwards.
            File.WriteAllBytes(file, BookReportTests.Book("新月报"));
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    var f = Open(h, new DateTime(2026, 3, 15));
                    string shown = null;
                    // Posted so that the tab switch and the 模版 click run after the config form has
                    // started its own loop; the file dialog and success message raised by 模版 are
                    // answered by the handlers queued next.
                    h.Then(d => d.BeginInvoke((Action)(() =>
                    {
                        var c = (TenMonthConfigForm)d;
                        c.tabTenMonth.SelectedIndex = 1;
                        Host.Tool(c, "模版");
                        shown = c.fpSpread1.Sheets[0].Cells[0, 0].Text;
                        Host.Tool(c, "关闭");
                    })));
                    BookReportTests.Choose(h, file, "Open").Then(m => { Assert.Equal("模板添加成功！", Host.Message(m)); Host.Press(m, "OK"); });
                    Host.Tool(f, "设置");
                    Assert.Equal("新月报", shown);
                    // One template stored, with modelid 1 and reporttype 1 for the month tab,
                    // named 月报.
                    Assert.Equal("1 1 月报", Scalar("select string_agg(modelid || ' ' || reporttype || ' ' || modelname, ',') from t_tmbasemodel"));
                    Host.Tool(f, "关闭");
                });
            }
            finally
            {
                Host.Run(h => Clean());
                File.Delete(file);
            }
        }

        /// <summary>月报: switching loads template 1; 保存 answered Cancel stores nothing; the month's code ends in _0 with both column groups; saving again replaces it.</summary>
        [Fact]
        public void MonthlyReportSavesBothColumnGroupsAndReplacesTheMonth()
        {
            try
            {
                Host.Run(h =>
                {
                    Vouchers();
                    var f = Open(h, new DateTime(2026, 3, 28));
                    // Checking 月报 loads the monthly template, whose first cell reads 月报.
                    f.rbYue.Checked = true;
                    Assert.Equal("月报", f.grdBalance.Sheets[0].Cells[0, 0].Text);
                    Host.Tool(f, "刷新");
                    Save(h, "Cancel");
                    Host.Tool(f, "保存");
                    Assert.Equal("", Saved());
                    Save(h, "OK");
                    Host.Tool(f, "保存");
                    // Saving the same month twice must leave one saved report ending _0 with two
                    // data rows, not two reports.
                    Save(h, "OK");
                    Host.Tool(f, "保存");
                    Assert.Equal("2026-03_0 01 2026-03 2", Saved());
                    // Both column groups of row 1 carry code, name and amount.
                    Assert.Equal("1001|库存现金|320.00|1001|库存现金|320.00", Scalar("select concat_ws('|', subjcode1, subjname1, funds1, subjcode2, subjname2, funds2) from t_tmreportdata where orderid='1'"));
                    Host.Tool(f, "关闭");
                });
            }
            finally { Host.Run(h => Clean()); }
        }

        /// <summary>A stored template wins over the seed file; a 下旬 login gives _3; from the sixth data row on, the first blank row ends the saved rows.</summary>
        [Fact]
        public void StoredTemplateAndSavedRowsUpToTheFirstBlankAfterFive()
        {
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    // Builds a template whose data sheet has eight rows, with column 0 filled in
                    // rows 0–5 and 7 and row 6 left blank.
                    var fp = new FpSpread();
                    fp.Sheets.Clear();
                    fp.Sheets.Add(new SheetView { RowCount = 1, ColumnCount = 1 });
                    var data = new SheetView { RowCount = 8, ColumnCount = 2 };
                    foreach (int r in new[] { 0, 1, 2, 3, 4, 5, 7 }) data.Cells[r, 0].Value = "r" + r;
                    fp.Sheets.Add(data);
                    var ms = new MemoryStream();
                    fp.SaveExcel(ms);
                    // Stored as the modelid 0 template with reporttype 0; the form opening with
                    // eight data rows shows it was used instead of the seed file.
                    Scalar("insert into t_tmbasemodel (modelid, modelname, modelcode, reporttype, report) values (0, '旬报', '0', '0', @p0)", ms.ToArray());
                    var f = Open(h, new DateTime(2026, 3, 25));
                    Assert.Equal(8, f.grdBalance.Sheets[1].RowCount);
                    Save(h, "OK");
                    Host.Tool(f, "保存");
                    // The 25th gives _3; rows 0–5 are saved and the blank row 6 ends the saving,
                    // so row 7 is dropped and six rows remain.
                    Assert.Equal("2026-03_3 30 2026-03 6", Saved());
                    Host.Tool(f, "关闭");
                });
            }
            finally { Host.Run(h => Clean()); }
        }
    }
}
