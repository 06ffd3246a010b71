/*
 * Drives the account-book screens end to end against seeded vouchers and checks their output as
 * text. Each test runs inside Host.Run, seeds data, opens a screen by its menu number, sets a date
 * range, fires toolbar items by caption, and compares each grid row's cells joined with "|". A
 * dialog that an action raises is answered by a handler queued with h.Then before that action
 * fires. Templates are copied into the program's report folder first, and each finally block
 * removes the seeded data, any exported file and only the template copies that the test itself
 * made.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using LANDANEX.FM.UI.BookReport.AcctBook.Forms;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>科目总账 (70), 科目明细账 (71), 总账余额表 (72): KJBookForm on the vouchers of FormulaTests.</summary>
    public class BookTests
    {
        /// <summary>
        /// The template set copied by every test that previews, prints or exports.
        /// </summary>
        static readonly string[] Templates = { "SubTotalA4", "SubTotalDetailA4", "SubDetailA4", "TotalBalanceA4", "ReportNameA4" };

        /// <summary>The screens read their templates from the program folder, which under the test host is not the build output.</summary>
        internal static List<string> ProgramTemplates(params string[] templates)
        {
            string dir = Path.Combine(Application.StartupPath, "report");
            // CreateDirectory does nothing when the folder already exists, so repeated calls are
            // harmless.
            Directory.CreateDirectory(dir);
            var made = new List<string>();
            foreach (string t in templates)
            {
                string to = Path.Combine(dir, t + ".frx");
                // An existing template is left in place and is not recorded, so a later cleanup
                // deletes only copies made by this call.
                if (File.Exists(to)) continue;
                // Copies from the report folder under the AppDomain base directory; File.Copy
                // throws if that source file is absent.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "report", t + ".frx"), to);
                made.Add(to);
            }
            return made;
        }

        static string[] Rows(FpSpread grid, params int[] cols)
        {
            SheetView s = grid.ActiveSheet;
            // Gives one string per sheet row, covering all RowCount rows: the displayed Text of
            // the requested columns, joined with "|". An empty cell leaves adjacent bars, and
            // amounts keep their grouping, so cells "3", "", "500.00" give "3||500.00".
            return Enumerable.Range(0, s.RowCount).Select(r => string.Join("|", cols.Select(c => s.Cells[r, c].Text))).ToArray();
        }

        static KJBookForm Open(Host h, int menu)
        {
            // Vouchers are seeded before the form opens, so the screen loads with them already
            // present.
            FormulaTests.Vouchers();
            return h.Open<KJBookForm>(menu);
        }

        static void Dates(Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx start, Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx end, string from, string to)
        {
            // Start is set before end; both strings are parsed with DateTime.Parse.
            start.Value = DateTime.Parse(from);
            end.Value = DateTime.Parse(to);
        }

        /// <summary>
        /// 总账: opening, then per month 本月合计 and 本年累计 with the running balance on the subject's side (children included,
        /// posted only); 包含记账明细 lists the entries; 预览 prints the grid under the subject's title; 导出 writes the grid.
        /// </summary>
        [Fact]
        public void TotalBookRefreshDetailPreviewAndExport()
        {
            // A six-character slice of a new GUID keeps the export name apart from other runs;
            // finally deletes it.
            string file = Path.Combine(Path.GetTempPath(), "总账" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".xls");
            List<string> made = ProgramTemplates(Templates);
            try
            {
                Host.Run(h =>
                {
                    var f = Open(h, 70);
                    Assert.Equal("科目总账", f.Text);
                    Assert.Equal("[1991]科目1991", f.txtSubjectTotal.Text);
                    Dates(f.datStartTotal, f.datEndTotal, "2026-03-01", "2026-04-30");
                    Host.Tool(f, "刷新");
                    // Worked balance: opening debit 1,000.00, March debit 500.00 gives 1,500.00,
                    // and April credit 100.00 gives 1,400.00. April's 本年累计 carries both the 500.00
                    // debit and the 100.00 credit.
                    Assert.Equal(new[] { "|期初余额|||借|1,000.00", "3|本月合计|500.00||借|1,500.00", "3|本年累计|500.00||借|1,500.00",
                        "4|本月合计||100.00|借|1,400.00", "4|本年累计|500.00|100.00|借|1,400.00" }, Rows(f.grdTotal, 0, 3, 4, 5, 6, 7));

                    f.chkDetailTotal.Checked = true;
                    // Ticking the detail box makes column 2 visible at once, before any refresh.
                    Assert.True(f.grdTotal.ActiveSheet.Columns[2].Visible);
                    Host.Tool(f, "刷新");
                    // Keeping only rows containing "99" leaves the two voucher entries. Column 2
                    // reads " 9901" here, without a type name, because this test does not give
                    // voucher 9901 a type.
                    Assert.Equal(new[] { "3|5| 9901|500.00|1,500.00", "4|2| 9903||1,400.00" }, Rows(f.grdTotal, 0, 1, 2, 4, 7).Where(r => r.Contains("99")));

                    string[] shown = PrintTests.Previewed(h, () => Host.Tool(f, "预览"));
                    Assert.Equal("科目1991总账", shown[0]);
                    Assert.Contains("单位：示例单位    2026年    科目：1991  科目1991", shown);

                    // Handlers queued in order before 导出: the save dialog gets the path in its
                    // editable combo box, then the success message is checked and dismissed.
                    h.Then(save => { Host.All<ComboBox>(save).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file; Host.Press(save, "Save"); })
                        .Then(m => { Assert.Equal("导出成功！", Host.Message(m)); Host.Press(m, "OK"); });
                    Host.Tool(f, "导出");
                    Host.Tool(f, "关闭");
                });
                // Checked after Host.Run returns, so the file exists only if the export completed.
                Assert.True(new FileInfo(file).Length > 0);
            }
            finally
            {
                // Cleanup runs in its own Host.Run, so the seeded data is removed even when the
                // body failed.
                Host.Run(h => FormulaTests.Clean());
                File.Delete(file);
                made.ForEach(File.Delete);
            }
        }

        /// <summary>明细账: every entry with its running balance, posted vouchers only unless 包括未记账凭证 is checked; a double-click shows the entry's voucher.</summary>
        [Fact]
        public void DetailBookPostedOnlyOrAll()
        {
            try
            {
                Host.Run(h =>
                {
                    var f = Open(h, 71);
                    Assert.Equal("科目明细账", f.Text);
                    Assert.Equal("[1991]科目1991", f.txtSubjectDetail.Text);
                    // Gives voucher 9901 the type with code '01' in account 1; that type name then
                    // prefixes the voucher number in column 2.
                    Host.Scalar("update t_fmcredense set credtypeid=(select credtypeid from t_fmcredtype where acctid=1 and credtypecode='01') where credid=9901");
                    Dates(f.datStartDetail, f.datEndDetail, "2026-03-01", "2026-03-31");
                    Host.Tool(f, "刷新");
                    // Only posted vouchers count here, so March holds 9901 alone: 1,000.00 plus
                    // 500.00 gives 1,500.00.
                    Assert.Equal(new[] { "|||期初余额|||借|1,000.00", "3|5|收款凭证 9901||500.00||借|1,500.00", "3|||本月合计|500.00||借|1,500.00",
                        "3|||本年累计|500.00||借|1,500.00" }, Rows(f.grdDetail, 0, 1, 2, 3, 4, 5, 6, 7));
                    string opened = null;   // double-clicking an entry shows its voucher
                    h.Then(d => { opened = ((FM.UI.Credense.Credense.Forms.FMCredenseForm)d).lblCredNo.Text.Trim(); d.Close(); });
                    // Row 1 is voucher 9901, because row 0 is the 期初余额 line.
                    BookReportTests.DoubleClick(f.grdDetail, 1);
                    Assert.Equal("9901", opened);
                    f.chkCredenceDetail.Checked = true;
                    Host.Tool(f, "刷新");
                    // Skip(1) drops the opening row. With unposted vouchers included, 9902 on day
                    // 10 takes the balance from 1,500.00 to 1,700.00, so it adds 200.00.
                    Assert.Equal(new[] { "5|收款凭证 9901||1,500.00", "10| 9902||1,700.00", "||本月合计|1,700.00", "||本年累计|1,700.00" }, Rows(f.grdDetail, 1, 2, 3, 7).Skip(1));
                    Host.Tool(f, "关闭");
                });
            }
            finally { Host.Run(h => FormulaTests.Clean()); }
        }

        /// <summary>明细账: the subject button picks the subject; 预览 prints its ledger; 全打 预览 shows the cover, then the ledger of the first leaf under the start subject.</summary>
        [Fact]
        public void DetailBookPickPreviewAndPrintAll()
        {
            List<string> made = ProgramTemplates(Templates);
            try
            {
                Host.Run(h =>
                {
                    var f = Open(h, 71);
                    // Makes 199101 a child of 1991 and 1991 a non-leaf; the preview below expects
                    // the 一级明细 line for 199101.
                    Host.Scalar("update t_fmsubject set superitemcode='1991' where acctid=1 and subjcode='199101'");
                    Host.Scalar("update t_fmsubject set isleaf=0 where acctid=1 and subjcode='1991'");
                    // Answers the subject picker: selects the list item with text 199101 and
                    // closes the dialog with OK.
                    h.Then(d => { ((FM.UI.Common.SelectElementItemListForm)d).ListView.Items.Cast<ListViewItem>().First(i => i.Text == "199101").Selected = true; d.DialogResult = DialogResult.OK; });
                    f.btnSelectDetail.PerformClick();
                    // The picked subject is written back as "[code]name".
                    Assert.Equal("[199101]科目199101", f.txtSubjectDetail.Text);
                    Dates(f.datStartDetail, f.datEndDetail, "2026-03-01", "2026-04-30");
                    Host.Tool(f, "刷新");
                    string[] shown = null, cover = null;
                    shown = PrintTests.Previewed(h, () => Host.Tool(f, "预览"));
                    Assert.Equal("科目1991明细账", shown[0]);
                    // Lines are matched by content because their position in the preview varies.
                    Assert.Contains(shown, l => l.Contains("一级明细[01 科目199101]"));
                    Assert.Contains(shown, l => l.Contains("9901") && l.Contains("500.00"));
                    // Fills the print dialog's range and cover name. BeginInvoke posts the button
                    // presses to the dialog's queue, so they run after this handler returns while
                    // the dialog is up.
                    h.Then(d =>
                    {
                        var p = (FM.UI.BookReport.Forms.KJBookPrintForm)d;
                        Assert.Equal("科目明细账打印", p.txtTitle.Text);
                        p.txtSubjectCodeStart.Text = "1991";
                        p.txtSubjectCodeEnd.Text = "4991";
                        p.txtName.Text = "明细账册";
                        p.BeginInvoke(new Action(() =>
                        {
                            // Two previews follow 预览 in order, the cover and then the ledger; each
                            // is read and then closed.
                            h.Then(c => { cover = PrintTests.Preview(c).ToArray(); c.Close(); }).Then(c => { shown = PrintTests.Preview(c).ToArray(); c.Close(); });
                            Host.Press(p, "预览");
                            // 取消 closes the print dialog so that 全打 can return.
                            Host.Press(p, "取消");
                        }));
                    });
                    Host.Tool(f, "全打");
                    // The cover holds only the name typed into the dialog.
                    Assert.Equal(new[] { "明细账册" }, cover);
                    Assert.Contains(shown, l => l.Contains("一级明细[01 科目199101]"));
                    Host.Tool(f, "关闭");
                });
            }
            finally
            {
                Host.Run(h => FormulaTests.Clean());
                made.ForEach(File.Delete);
            }
        }

        /// <summary>
        /// 余额表: opening at the start date (initial balance and earlier postings, children included), turnover of the period,
        /// turnover since the year began, closing balance on its side; 全部科目 lists every subject, 只显示总账科目 level 1 only.
        /// </summary>
        [Fact]
        public void BalanceBookPeriodsAndLevels()
        {
            List<string> made = ProgramTemplates(Templates);
            try
            {
                Host.Run(h =>
                {
                    var f = Open(h, 72);
                    Assert.Equal("总账余额表", f.Text);
                    Dates(f.datStartBalance, f.datEndBalance, "2026-04-01", "2026-04-30");
                    Host.Tool(f, "刷新");
                    // Columns are code, name, opening side, opening amount, period debit, period
                    // credit, year debit, year credit, closing side, closing amount. April opens
                    // at 1,500.00, which is the 1,000.00 start plus March's 500.00, and closes
                    // 100.00 lower at 1,400.00.
                    string s1991 = "1991|科目1991|借|1,500.00||100.00|500.00|100.00|借|1,400.00";
                    Assert.Equal(new[] { s1991 }, Rows(f.grdTlBalance, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9));
                    f.chkAllSubject.Checked = true;
                    // Ticking 全部科目 sets the subject box to 全部 straight away.
                    Assert.Equal("全部", f.txtSubjectBalance.Text);
                    Host.Tool(f, "刷新");
                    // Child 199101 opens at 500.00 and closes at 400.00, the same movements
                    // already counted in 1991. 4991 sits on the credit side.
                    Assert.Equal(new[] { s1991, "199101|科目199101|借|500.00||100.00|500.00|100.00|借|400.00", "4991|科目4991|贷|500.00||||500.00|贷|500.00" },
                        Rows(f.grdTlBalance, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9));
                    f.chkTotal.Checked = true;
                    Host.Tool(f, "刷新");
                    // With 只显示总账科目 ticked, child 199101 drops out and only level-1 codes remain.
                    Assert.Equal(new[] { "1991", "4991" }, Rows(f.grdTlBalance, 0));

                    string[] shown = PrintTests.Previewed(h, () => Host.Tool(f, "预览"));
                    Assert.Equal("总账余额表", shown[0]);
                    // The last preview line matches the grid row format, so the printed rows are
                    // compared cell for cell.
                    Assert.Equal("4991|科目4991|贷|500.00||||500.00|贷|500.00", shown.Last());
                    Host.Tool(f, "关闭");
                });
            }
            finally
            {
                Host.Run(h => FormulaTests.Clean());
                made.ForEach(File.Delete);
            }
        }

        /// <summary>科目总账: 纸张 B5 checks B5 alone, and B5 again keeps it; 账簿 科目明细账 shows the detail pane.</summary>
        [Fact]
        public void PaperAndBookDropDowns()
        {
            try
            {
                Host.Run(h =>
                {
                    var f = Open(h, 70);
                    // Finds a drop-down button by caption and then its sub-item by caption; First
                    // throws if either is missing.
                    Func<string, string, ToolStripItem> item = (menu, text) => ((ToolStripDropDownButton)f.tsToolStrip.Items.Cast<ToolStripItem>().First(i => i.Text == menu))
                        .DropDownItems.Cast<ToolStripItem>().First(i => i.Text == text);
                    item("纸张", "B5").PerformClick();
                    item("纸张", "B5").PerformClick();
                    // A second click on B5 leaves B5 checked rather than toggling it off, and A4
                    // stays cleared.
                    Assert.Equal(new[] { false, true }, new[] { f.a4ToolStripMenuItem.Checked, f.b5ToolStripMenuItem.Checked });
                    item("账簿", "科目明细账").PerformClick();
                    Assert.True(f.pnlSubjectDetail.Visible);
                    Host.Tool(f, "关闭");
                });
            }
            finally { Host.Run(h => FormulaTests.Clean()); }
        }

        /// <summary>会计账簿 (73 总账, 74 明细账, 75 余额表): 刷新 fills the screen's main grid from the subject and dates above it.</summary>
        [Theory]
        [InlineData(73, "3|||本月合计|500.00||借|1,500.00")]
        [InlineData(74, "3|5| 9901||500.00||借|1,500.00")]
        [InlineData(75, "1991|科目1991|借|1,000.00|500.00||500.00||借|1,500.00")]
        public void AccountBooksRefresh(int menu, string row)
        {
            try
            {
                Host.Run(h =>
                {
                    FormulaTests.Vouchers();
                    // Menus 73–75 open different form types, so the form is opened as a plain Form
                    // and reached through dynamic. Each type must expose datStart, datEnd and
                    // grdTotalBalance under those names.
                    Form f = h.Open<Form>(menu);
                    dynamic d = f;
                    d.datStart.Value = DateTime.Parse("2026-03-01");
                    d.datEnd.Value = DateTime.Parse("2026-03-31");
                    Host.Tool(f, "刷新");
                    FpSpread grid = d.grdTotalBalance;
                    // Joins every column, so the expected row must match one whole grid row
                    // exactly.
                    Assert.Contains(row, Rows(grid, Enumerable.Range(0, grid.ActiveSheet.ColumnCount).ToArray()));
                    Host.Tool(f, "关闭");
                });
            }
            finally { Host.Run(h => FormulaTests.Clean()); }
        }

        /// <summary>Clicks the item of this strip, or of the strips inside this pane, as Host.Tool does.</summary>
        static void Click(Control c, string text)
        {
            // A ToolStrip is used as given; any other control is searched for nested strips, and
            // the first item with the caption across them wins.
            ToolStrip[] strips = c is ToolStrip s ? new[] { s } : Host.All<ToolStrip>(c).ToArray();
            ToolStripItem item = strips.SelectMany(x => x.Items.Cast<ToolStripItem>()).First(i => i.Text == text);
            // Calls the strip's non-public OnItemClicked through reflection and then PerformClick.
            // A screen that handles either the strip's item-clicked event or the item's Click
            // therefore sees the click.
            typeof(ToolStrip).GetMethod("OnItemClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(item.Owner, new object[] { new ToolStripItemClickedEventArgs(item) });
            item.PerformClick();
        }

        /// <summary>
        /// 会计账簿 (73): 预览 and 导出 of the general ledger; 科目明细账 and 总账余额表 fill their panes from the criteria of 刷新 (the balance with the subject's children),
        /// each pane previews its book, and a double-click on the detail shows the voucher.
        /// </summary>
        [Fact]
        public void AccountBookPanesPreviewVoucherAndExport()
        {
            // A unique temp name for the export; finally deletes it.
            string file = Path.Combine(Path.GetTempPath(), "账簿" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".xls");
            List<string> made = ProgramTemplates(Templates);
            try
            {
                Host.Run(h =>
                {
                    FormulaTests.Vouchers();
                    Host.Scalar("update t_fmcredense set credtypeid=(select credtypeid from t_fmcredtype where acctid=1 and credtypecode='01') where credid=9901");
                    var f = h.Open<FM.UI.BookReport.Forms.KJTempTotalForm>(73);
                    Dates(f.datStart, f.datEnd, "2026-03-01", "2026-03-31");
                    // Click is used on this form instead of Host.Tool; it resolves the item from
                    // the given strip or pane.
                    Click(f.tsToolStrip, "刷新");
                    string[] shown = PrintTests.Previewed(h, () => Click(f.tsToolStrip, "预览"));
                    Assert.Equal("科目1991总账", shown[0]);
                    // ThenClick("OK") dismisses the message that follows the save.
                    h.Then(save => { Host.All<ComboBox>(save).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file; Host.Press(save, "Save"); }).ThenClick("OK");
                    Click(f.tsToolStrip, "导出");

                    // The detail pane opens with the subject and dates already set for 刷新.
                    f.tsmTotalDetail.PerformClick();
                    Assert.True(f.pnlDetail.Visible);
                    string opened = null;
                    h.Then(d => { opened = ((FM.UI.Credense.Credense.Forms.FMCredenseForm)d).lblCredNo.Text.Trim(); d.Close(); });
                    // The row is located by its column-2 text, so the double-click does not depend
                    // on row order.
                    BookReportTests.DoubleClick(f.grdDetail, Array.IndexOf(Rows(f.grdDetail, 2), "收款凭证 9901"));
                    Assert.Equal("9901", opened);
                    // Passing the pane makes Click use the pane's own strip instead of the main
                    // toolbar.
                    shown = PrintTests.Previewed(h, () => Click(f.pnlDetail, "预览"));
                    Assert.Equal("科目1991明细账", shown[0]);

                    f.chkAllBalance.Checked = true;
                    f.tsmTotalBalance.PerformClick();
                    // The balance pane lists 1991 with its child 199101.
                    Assert.Equal(new[] { "1991", "199101" }, Rows(f.grdTlBalance, 0));
                    shown = PrintTests.Previewed(h, () => Click(f.pnlTotalBalance, "预览"));
                    Assert.Equal("总账余额表", shown[0]);
                    Click(f.tsToolStrip, "关闭");
                });
                Assert.True(new FileInfo(file).Length > 0);
            }
            finally
            {
                Host.Run(h => FormulaTests.Clean());
                File.Delete(file);
                made.ForEach(File.Delete);
            }
        }

        /// <summary>总账余额表 (75): 全部 lists the subjects with amounts (显示零值 the others too); a selected row's subject goes to the panes, a double-click shows its detail ledger.</summary>
        [Fact]
        public void BalanceScreenZeroRowsAndDetailOfSelectedRow()
        {
            try
            {
                Host.Run(h =>
                {
                    FormulaTests.Vouchers();
                    var f = h.Open<FM.UI.BookReport.Forms.KJTempTotalBalanceForm>(75);
                    // January holds no vouchers, so only 1991 appears without 显示零值; 199101 and
                    // 4991 appear once it is ticked.
                    Dates(f.datStart, f.datEnd, "2026-01-01", "2026-01-31");
                    f.chkAllSubject.Checked = true;
                    Host.Tool(f, "刷新");
                    Assert.Equal(new[] { "1991" }, Rows(f.grdTotalBalance, 0));
                    f.chkShowZero.Checked = true;
                    Host.Tool(f, "刷新");
                    Assert.Equal(new[] { "1991", "199101", "4991" }, Rows(f.grdTotalBalance, 0));
                    Dates(f.datStart, f.datEnd, "2026-03-01", "2026-03-31");
                    Host.Tool(f, "刷新");
                    // Makes the row of 199101 active by looking up its code in column 0.
                    f.grdTotalBalance.ActiveSheet.ActiveRowIndex = Array.IndexOf(Rows(f.grdTotalBalance, 0), "199101");
                    // Reads the spread's non-public SelectionChanged delegate and invokes the
                    // subscribed handlers directly, with empty ranges. Through that handler the
                    // screen copies the active row's subject to the panes. GetField returns null
                    // if the field is missing.
                    var changed = (Delegate)typeof(FpSpread).GetField("SelectionChanged", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f.grdTotalBalance);
                    changed.DynamicInvoke(f.grdTotalBalance, new SelectionChangedEventArgs(null, null));
                    Assert.Equal("[199101]科目199101", f.txtSubjectDetail.Text);
                    BookReportTests.DoubleClick(f.grdTotalBalance, f.grdTotalBalance.ActiveSheet.ActiveRowIndex);
                    Assert.True(f.pnlDetail.Visible);
                    // The detail ledger of 199101 contains voucher 9901 for 500.00.
                    Assert.Contains(" 9901|500.00", Rows(f.grdDetail, 2, 4));
                    Host.Tool(f, "关闭");
                });
            }
            finally { Host.Run(h => FormulaTests.Clean()); }
        }

        /// <summary>全打 of 科目总账: 预览 checks both subject codes, then shows the cover and the first subject's ledger.</summary>
        [Fact]
        public void PrintAllPreviewsCoverAndLedger()
        {
            List<string> made = ProgramTemplates(Templates);
            try
            {
                Host.Run(h =>
                {
                    var f = Open(h, 70);
                    string[] cover = null, ledger = null;
                    h.Then(d =>
                    {
                        var p = (FM.UI.BookReport.Forms.KJBookPrintForm)d;
                        // The print dialog opens set to level-1 subjects.
                        Assert.Equal("只显示1级总账科目", p.cboSubjectLevel.Text);
                        p.txtSubjectCodeStart.Text = "1991";
                        p.txtSubjectCodeEnd.Text = "1999";
                        p.txtName.Text = "二〇二六年总账";
                        // Queued first because the first 预览, with end code 1999, raises a
                        // missing-subject message.
                        h.Then(m => { Assert.Equal("科目1999不存在！", Host.Message(m)); Host.Press(m, "OK"); });
                        p.BeginInvoke(new Action(() =>
                        {
                            Host.Press(p, "预览");
                            // After that message, a valid end code lets the second 预览 produce the
                            // cover and the ledger.
                            p.txtSubjectCodeEnd.Text = "4991";
                            h.Then(c => { cover = PrintTests.Preview(c).ToArray(); c.Close(); }).Then(c => { ledger = PrintTests.Preview(c).ToArray(); c.Close(); });
                            Host.Press(p, "预览");
                            Host.Press(p, "取消");
                        }));
                    });
                    Host.Tool(f, "全打");
                    Assert.Equal(new[] { "二〇二六年总账" }, cover);
                    // The ledger starts with the title of the first subject in the range, 1991.
                    Assert.Equal("科目1991总账", ledger[0]);
                    Host.Tool(f, "关闭");
                });
            }
            finally
            {
                Host.Run(h => FormulaTests.Clean());
                made.ForEach(File.Delete);
            }
        }
    }
}
