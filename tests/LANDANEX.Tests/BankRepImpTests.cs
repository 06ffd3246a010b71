/*
 * Tests the 人行日报生成凭证 screen from start to finish. Each test writes a small xls report to the temp
 * folder and adds a test bank subject or summary template to account 1 inside
 * CredenseTests.WithData. It then opens menu 56 and drives the form from a handler queued on the
 * host. Before the form's own tool that opens a dialog or message runs, each handler queues the
 * next handler, so every modal window already has its answer waiting. After the screen closes, the
 * vouchers in v_fmcredense are read back, and the finally block removes the rows and the file.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LANDANEX.FM.UI.Credense.BankRepImp.Forms;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>人行日报生成凭证 (menu 56): FMBankRepImpForm with FMBankRepImpUIC; 导入 an xls report, 制证 a voucher from it.</summary>
    public class BankRepImpTests
    {
        /// <summary>Chooses file in the open dialog d (Mono's FileDialog form).</summary>
        static void Choose(Form d, OpenFileDialog dialog, string file)
        {
            // Deferring through the dialog's BeginInvoke makes the file name and button click run
            // from the dialog's own message loop once it is showing; a direct call would act
            // before the modal dialog is ready.
            d.BeginInvoke((Action)(() =>
            {
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = file;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
            }));
        }

        [Fact]
        public void ImportsAReportAndMakesItsVoucher()
        {
            // Every run rewrites the same temp file name, and the finally block deletes it.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bankrep.xls");
            var book = new FarPoint.Win.Spread.FpSpread();
            book.Sheets.Add(new FarPoint.Win.Spread.SheetView { RowCount = 3, ColumnCount = 3 });
            // The first row is a header; the two data rows book 60 and 40 to subject 9902, with 10
            // and 0 in the cash column.
            string[][] rows = { new[] { "科目", "科目金额", "现金金额" }, new[] { "9902", "60", "10" }, new[] { "9902", "40", "0" } };
            for (int r = 0; r < 3; r++) for (int c = 0; c < 3; c++) book.Sheets[0].Cells[r, c].Text = rows[r][c];
            book.SaveExcel(file);
            string code = null, lines = null, done = null, message = null;
            CredenseTests.WithData("活动", () =>
            {
                // Subject 10199 is the leaf bank subject that the expected debit line uses.
                Host.Scalar("insert into t_fmsubject (acctid, subjcode, subjname, isleaf, levelno) values (1, '10199', '测试银行', 1, 2)");
                try
                {
                    Host.Run(h =>
                    {
                        // The screen handler defers its body with BeginInvoke so that OpenScreen
                        // can finish showing the form; after that, the tool clicks below run on
                        // the form's thread.
                        h.Then(d => d.BeginInvoke((Action)(() =>
                        {
                            var f = (FMBankRepImpForm)d;
                            // This must be queued before 导入, because 导入 opens the file dialog
                            // modally and blocks until it is answered.
                            h.Then(o => Choose(o, f.dlgFileOpen, file));
                            Host.Tool(f, "导入");
                            // A day's first report gets today's yyyyMMdd plus 01, and the code is
                            // asserted below.
                            code = f.lsvReportNo.Items.Cast<object>().Last().ToString();
                            // 制证 needs the report both checked and selected, so it gets both.
                            f.lsvReportNo.SetItemChecked(f.lsvReportNo.Items.Count - 1, true);
                            f.lsvReportNo.SelectedIndex = f.lsvReportNo.Items.Count - 1;
                            h.Then(m => { message = Host.Message(m); Host.Press(m, "OK"); });
                            Host.Tool(f, "制证");
                            // The string is "count left in the list/count of vouchered reports".
                            // The expected 0/1 means the list empties and exactly one report row
                            // has iscred set with a credid.
                            done = f.lsvReportNo.Items.Count + "/" + Host.Scalar("select count(*) from t_fmbankrepimp where acctid=1 and iscred=1 and credid is not null");
                            Host.Tool(f, "关闭");
                        })));
                        h.Main.OpenScreen(56);
                        // Each voucher line is flattened to direction, subject, amount and
                        // summary, in recono order, so the whole voucher is one comparable string.
                        lines = Convert.ToString(Host.Scalar("select string_agg(dc || subjcode || ' ' || funds || ' ' || abstname, ';' order by recono) from v_fmcredense where acctid=1 and acctterm=@p0", CredenseTests.Term));
                    });
                }
                finally
                {
                    // Items are deleted before their reports because the item delete finds its
                    // rows through a subquery on t_fmbankrepimp; deleting the reports first would
                    // leave the items behind.
                    Host.Scalar("delete from t_fmbankrepimpitem where reportid in (select reportid from t_fmbankrepimp where acctid=1); delete from t_fmbankrepimp where acctid=1;"
                        + "delete from t_fmsubject where acctid=1 and subjcode='10199'; delete from t_fmoperatelog where menuid=56");
                    System.IO.File.Delete(file);
                }
            });
            // The expected summary joins a fixed level text, today's date in yy年MM月dd日 and 收入.
            string abst = "县、区级" + DateTime.Now.ToString("yy年MM月dd日") + "收入";
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd") + "01", code);
            Assert.Equal("凭证制证成功！", message);
            Assert.Equal("0/1", done);
            // The debit of 100.00 on 10199 is the sum of the credits, 60 + 40, and there is one
            // credit line per report row.
            Assert.Equal($"借10199 100.00 {abst};贷9902 60.00 {abst};贷9902 40.00 {abst}", lines);
        }

        /// <summary>导入 refuses an unknown subject; reports of a day are numbered in turn; two checked reports merge into one voucher on 是; 已生成凭证 lists them, 删除 removes.</summary>
        [Fact]
        public void RefusesUnknownSubjectsMergesReportsAndDeletes()
        {
            // Only data row 2 is written, with subject 9999, which is not a subject in the
            // account, so 导入 rejects the file and adds no report.
            string bad = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bankrep2.xls");
            var book = new FarPoint.Win.Spread.FpSpread();
            book.Sheets.Add(new FarPoint.Win.Spread.SheetView { RowCount = 2, ColumnCount = 3 });
            book.Sheets[0].Cells[1, 0].Text = "9999";
            book.Sheets[0].Cells[1, 1].Text = "25";
            book.Sheets[0].Cells[1, 2].Text = "0";
            book.SaveExcel(bad);
            var messages = new System.Collections.Generic.List<string>();
            string codes = null, created = null, afterDelete = null, lines = null;
            // Each message text is recorded in order and then dismissed; the assertion compares
            // the whole sequence.
            Action<Form> ok = m => { messages.Add(Host.Message(m)); Host.Press(m, "OK"); };
            CredenseTests.WithData("活动", () =>
            {
                Host.Scalar("insert into t_fmsubject (acctid, subjcode, subjname, isleaf, levelno) values (1, '10199', '测试银行', 1, 2)");
                try
                {
                    Host.Run(h =>
                    {
                        // The two reports are created through the service, not by import. Each has
                        // one item of 25 on 9902 and today's date, so they become the day's
                        // reports 01 and 02.
                        var svc = FM.BLL.FMBOFactory.GetFMBankRepImpService();
                        string msg = "";
                        for (int i = 0; i < 2; i++)
                            svc.CreateFMBankRepImp(1, new FM.Model.Credense.BankImp.FMBankRepImpModel { REPORTDATE = DateTime.Now.ToString("yyyy-MM-dd"), RLEVEL = 4, RPART = 1, MAKER = 1,
                                FmBankRepImpItemList = new[] { new FM.Model.Credense.BankImp.FMBankRepImpItemModel { ITEMNO = 1, FUNDS = 25, SUBJID = Convert.ToInt32(Host.Scalar("select subjid from t_fmsubject where acctid=1 and subjcode='9902'")) } }.ToList() }, ref msg);
                        h.Then(d => d.BeginInvoke((Action)(() =>
                        {
                            var f = (FMBankRepImpForm)d;
                            // First the file dialog is answered with the bad file, then the
                            // rejection message is recorded; the failed import leaves the list
                            // with only the two service-made reports.
                            h.Then(o => Choose(o, f.dlgFileOpen, bad)).Then(ok);
                            Host.Tool(f, "导入");
                            codes = string.Join(",", f.lsvReportNo.Items.Cast<object>());
                            f.lsvReportNo.SetItemChecked(0, true);
                            f.lsvReportNo.SetItemChecked(1, true);
                            f.lsvReportNo.SelectedIndex = 1;
                            // 是 answers the merge question and joins both checked reports into one
                            // voucher; the OK that follows records the success message.
                            h.ThenClick("Yes").Then(ok);
                            Host.Tool(f, "制证");
                            // The 已生成凭证 menu item lists reports that already have vouchers;
                            // created is 2 because both went into the merged voucher.
                            f.cmsItemIsCre.PerformClick();
                            created = f.lsvReportNo.Items.Count.ToString();
                            f.lsvReportNo.SetItemChecked(0, true);
                            h.Then(ok);
                            // 删除 acts on the checked first entry. Afterwards the list is empty and
                            // one report row remains in the table, giving 0/1.
                            Host.Tool(f, "删除");
                            afterDelete = f.lsvReportNo.Items.Count + "/" + Host.Scalar("select count(*) from t_fmbankrepimp where acctid=1");
                            Host.Tool(f, "关闭");
                        })));
                        h.Main.OpenScreen(56);
                        // Both reports' lines end up in one voucher, so the distinct credid count
                        // is 1, followed by a debit/credit pair of 25.00 for each report.
                        lines = Convert.ToString(Host.Scalar("select count(distinct credid) || ':' || string_agg(dc || funds, ',' order by recono) from v_fmcredense where acctid=1 and acctterm=@p0", CredenseTests.Term));
                    });
                }
                finally
                {
                    Host.Scalar("delete from t_fmbankrepimpitem where reportid in (select reportid from t_fmbankrepimp where acctid=1); delete from t_fmbankrepimp where acctid=1;"
                        + "delete from t_fmsubject where acctid=1 and subjcode='10199'; delete from t_fmoperatelog where menuid=56");
                    System.IO.File.Delete(bad);
                }
            });
            string day = DateTime.Now.ToString("yyyyMMdd");
            Assert.Equal(new[] { "第2行导入科目“9999”不存在！", "凭证制证成功！", "删除日报成功！" }, messages);
            Assert.Equal(day + "01," + day + "02", codes);
            Assert.Equal("2", created);
            Assert.Equal("0/1", afterDelete);
            Assert.Equal("1:借25.00,贷25.00,借25.00,贷25.00", lines);
        }

        /// <summary>The debit is split over the leaf subjects in their grid (the total follows each edit); a summary template chosen by 使用摘要模板 names the lines.</summary>
        [Fact]
        public void SplitsTheDebitAndUsesASummaryTemplate()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bankrep3.xls");
            var book = new FarPoint.Win.Spread.FpSpread();
            book.Sheets.Add(new FarPoint.Win.Spread.SheetView { RowCount = 2, ColumnCount = 3 });
            string[] row = { "9902", "100", "0" };
            // Row 0 is a throwaway header of x cells; only row 1 carries data, a 100 credit on
            // 9902.
            for (int c = 0; c < 3; c++) { book.Sheets[0].Cells[0, c].Text = "x"; book.Sheets[0].Cells[1, c].Text = row[c]; }
            book.SaveExcel(file);
            string total = null, lines = null;
            bool enabled = false;
            CredenseTests.WithData("活动", () =>
            {
                // Two leaf bank subjects, 10198 and 10199, give the leaf grid two rows to split
                // the debit over. Summary template 98 has head 日报, the month flag and tail 收入.
                Host.Scalar("insert into t_fmsubject (acctid, subjcode, subjname, isleaf, levelno) values (1, '10198', '测试银行甲', 1, 2), (1, '10199', '测试银行乙', 1, 2);"
                    + "insert into t_fmacctabst (acctid, abstcode, abstname, isuseabst, absthead, abstinmonth, absttail) values (1, '98', '日报', 1, '日报', 1, '收入')");
                try
                {
                    Host.Run(h =>
                    {
                        h.Then(d => d.BeginInvoke((Action)(() =>
                        {
                            var f = (FMBankRepImpForm)d;
                            h.Then(o => Choose(o, f.dlgFileOpen, file));
                            Host.Tool(f, "导入");
                            f.lsvReportNo.SetItemChecked(f.lsvReportNo.Items.Count - 1, true);
                            f.lsvReportNo.SelectedIndex = f.lsvReportNo.Items.Count - 1;
                            var leaf = f.fpsLeafSubject;
                            // Typing 30 into row 1 gives a total of 130 in cell [2,2], so row 0
                            // still held the full 100. Typing 70 into row 0 brings the total to
                            // 100, which matches the credit.
                            foreach (var cell in new[] { Tuple.Create(1, "30"), Tuple.Create(0, "70") })
                            {
                                CredenseTests.Type(leaf, cell.Item1, 2, cell.Item2);
                                total += leaf.ActiveSheet.Cells[2, 2].Text + ",";
                            }
                            f.chkUseSpecialAbst.CheckState = CheckState.Checked;
                            // Ticking 使用摘要模板 must enable the summary box, and the assertion checks
                            // that.
                            enabled = f.txtAbst.Enabled;
                            // This answers the item picker opened below: it selects the template
                            // whose code is 98 and confirms.
                            h.Then(p => { ((FM.UI.Common.SelectElementItemListForm)p).ListView.Items.Cast<ListViewItem>().First(i => i.Text == "98").Selected = true; Host.Press(p, "确定"); });
                            // Clicking the summary box's first child control opens the template
                            // picker. OnClick is protected, so it is invoked through reflection.
                            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f.txtAbst.Controls[0], new object[] { EventArgs.Empty });
                            h.ThenClick("OK");
                            Host.Tool(f, "制证");
                            Host.Tool(f, "关闭");
                        })));
                        h.Main.OpenScreen(56);
                        lines = Convert.ToString(Host.Scalar("select string_agg(dc || subjcode || ' ' || funds || ' ' || abstname, ';' order by recono) from v_fmcredense where acctid=1 and acctterm=@p0", CredenseTests.Term));
                    });
                }
                finally
                {
                    Host.Scalar("delete from t_fmbankrepimpitem where reportid in (select reportid from t_fmbankrepimp where acctid=1); delete from t_fmbankrepimp where acctid=1;"
                        + "delete from t_fmsubject where acctid=1 and subjcode like '1019_'; delete from t_fmoperatelog where menuid=56; delete from t_fmacctabst where abstcode='98'");
                    System.IO.File.Delete(file);
                }
            });
            // The template writes the head, the current month number with 月, and the tail.
            string abst = "日报" + DateTime.Now.ToString("MM") + "月收入";
            Assert.Equal("130.00,100.00,", total);
            Assert.True(enabled);
            // The debits follow the split, 70 on 10198 and 30 on 10199, against the 100 credit on
            // 9902, and every line uses the template summary.
            Assert.Equal($"借10198 70.00 {abst};借10199 30.00 {abst};贷9902 100.00 {abst}", lines);
        }
    }
}
