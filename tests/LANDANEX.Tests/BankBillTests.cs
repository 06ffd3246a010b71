/*
 * Covers the bank reconciliation module of account set 1: bank subjects, the opening and posted
 * journal, bank statements, automatic and manual reconciliation, and the balance sheet. WithData
 * creates a throwaway accounting subject and always clears the bank tables afterwards; Subject,
 * Voucher and Rows seed the rows a test needs by SQL. Tests then drive the screens through toolbar
 * names, answering message boxes with handlers queued beforehand, and compare grid text, labels
 * and aggregated SQL strings. Balances follow one rule: an opening value plus debits minus credits
 * of the rows in play.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LANDANEX.FM.UI.Credense.BankBill.Forms;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>银行对账 (menus 50-55): bank subjects, opening journal, statements, reconciliation, 余额调节表.</summary>
    public class BankBillTests
    {
        /// <summary>A subject 9910 for the bank account; body; then removes every bank row of account set 1 and the subject.</summary>
        static void WithData(Action<int> body)
        {
            // RETURNING hands back the new subjid in the same statement, which body then receives.
            int subj = Convert.ToInt32(Host.Scalar("insert into t_fmsubject (acctid, subjcode, subjname, isleaf, levelno) values (1, '9910', '银行存款测试', 1, 1) returning subjid"));
            try { body(subj); }
            finally
            {
                // Child rows go first: journal and statement rows reference bank subjects, and
                // voucher items reference vouchers, so the parents are deleted after them.
                Host.Scalar("delete from t_fmbankbillcredense where banksubjid in (select banksubjid from t_fmbankbillsubject where acctid=1)");
                Host.Scalar("delete from t_fmbankbillstatement where banksubjid in (select banksubjid from t_fmbankbillsubject where acctid=1)");
                Host.Scalar("delete from t_fmbankbillsubject where acctid=1");
                // Only vouchers numbered from 900000 are removed, the range that Voucher uses,
                // together with any item booked on the test subject.
                Host.Scalar("delete from t_fmcreditem where subjid=@p0 or credid in (select credid from t_fmcredense where acctid=1 and credid >= 900000)", subj);
                Host.Scalar("delete from t_fmcredense where acctid=1 and credid >= 900000");
                Host.Scalar("delete from t_fmsubject where subjid=@p0", subj);
            }
        }

        /// <summary>A bank subject on subj with opening balances 1000 (book) and 1200 (bank).</summary>
        static int Subject(int subj)
        {
            // Book opening 1000 and bank opening 1200 are the bases of every balance asserted
            // below, e.g. statement 借 500 and 贷 200 give 1200 + 500 − 200 = 1500.
            return Convert.ToInt32(Host.Scalar("insert into t_fmbankbillsubject (acctid, subjid, banksubjcode, banksubjname, bankmc, bankaccount, initvalue, bankblc)"
                + " values (1, @p0, '9910', '银行存款测试', '工行', '622', 1000, 1200) returning banksubjid", subj));
        }

        /// <summary>Voucher credid (status) with a line of amount on subj (dc) and the contra line.</summary>
        static void Voucher(int credid, int status, int subj, string dc, decimal amount)
        {
            // Uses the set's first voucher type by code and numbers the voucher credid − 900000,
            // so 900001 becomes no. 1, the number the loading range selects.
            Host.Scalar("insert into t_fmcredense (credid, acctid, credtypeid, credno, credstatus, makedate, acctterm) select @p0, 1, credtypeid, @p0 - 900000, @p1, '2026-01-10', '2026-01'"
                + " from t_fmcredtype where acctid=1 order by credtypecode limit 1", credid, status);
            // The two item ids are credid*2 and credid*2+1, e.g. 1800002 and 1800003 for 900001,
            // so items of different test vouchers never share a recoid.
            Host.Scalar("insert into t_fmcreditem (recoid, credid, recono, subjid, abstname, dc, funds) values (@p0 * 2, @p0, 1, @p1, '存款', @p2, @p3), (@p0 * 2 + 1, @p0, 2, 0, '对方', '-', @p3)",
                credid, subj, dc, amount);
        }

        /// <summary>Unreconciled journal rows (dc, amount, voucher no) and statement rows (dc, amount, certificate no) on the bank subject.</summary>
        static void Rows(int bank, string journal, string statement)
        {
            // Each comma-separated entry is "dc amount number"; both lists must hold at least one
            // entry, because an empty string splits into one empty entry and r[1] would fail, so
            // tests with no statement needs still pass one such as "借 1 C1".
            foreach (var r in journal.Split(',').Select(x => x.Split(' ')))
                Host.Scalar("insert into t_fmbankbillcredense (banksubjid, makedate, creddc, credfunds, voucherno, maketype) values (@p0, '2026-01-10', @p1, @p2, @p3, '凭证')", bank, r[0], decimal.Parse(r[1]), r[2]);
            foreach (var r in statement.Split(',').Select(x => x.Split(' ')))
                Host.Scalar("insert into t_fmbankbillstatement (banksubjid, bankmakedate, bankdc, bankfunds, certificateno) values (@p0, '2026-01-11', @p1, @p2, @p3)", bank, r[0], decimal.Parse(r[1]), r[2]);
        }

        static string Status(string table)
        {
            // Sorts the statuses as text before joining, so the result depends only on how many
            // rows hold each status, not on their ids.
            return (string)Host.Scalar("select string_agg(status, ',' order by 1) from (select status from " + table + " order by 1) s");
        }

        /// <summary>设置 on the reconciliation screen: order by (0 单据日期, 1 金额), match on (0 金额, 1 原始单据号+金额).</summary>
        static void Configure(Host h, FMBankBillReconciliationForm f, int order, int match)
        {
            // The settings dialog holds two combo boxes: the first sets the order, the second the
            // match rule.
            h.Then(d => { var c = Host.All<System.Windows.Forms.ComboBox>(d).ToList(); c[0].SelectedIndex = order; c[1].SelectedIndex = match; Host.Press(d, "确定(O)"); });
            Host.Tool(f, "设置");
        }

        /// <summary>导出 through the save dialog to a temp file; the screen's message goes to messages.</summary>
        static void Export(Host h, Form f, List<string> messages)
        {
            // The file is deleted first so that the size check afterwards can only pass on a newly
            // written file.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bankexport.xls");
            System.IO.File.Delete(file);
            // The save dialog's editable combo box is the file-name field; after saving, the
            // screen reports with one message.
            h.Then(s => { Host.All<ComboBox>(s).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file; Host.Press(s, "Save"); })
                .Then(m => { messages.Add(Host.Message(m)); Host.Press(m, "OK"); });
            Host.Tool(f, "导出");
            Assert.True(new System.IO.FileInfo(file).Length > 0);
            System.IO.File.Delete(file);
        }

        [Fact]
        public void AddABankSubject()
        {
            var messages = new List<string>();
            WithData(subj => Host.Run(h =>
            {
                var f = h.Open<FMBankBillSubjectForm>(50);
                Host.Tool(f, "新建");
                // the subject picker (subject area) fills these three
                f.txtDSubject.Tag = subj; f.txtBillSubjCode.Text = "9910"; f.txtBillSubjName.Text = "银行存款测试";
                // The opening balance 1000 typed here is the value checked in the table after
                // saving.
                f.txtBankMc.Text = "工行"; f.txtBankAccount.Text = "622"; f.txtInitValue.Text = "1000";
                h.Then(m => { messages.Add(Host.Message(m)); Host.Press(m, "OK"); });
                Host.Tool(f, "保存");
                Assert.Equal(1, f.fpBankSubject.ActiveSheet.RowCount);
                Assert.Equal(1000m, Convert.ToDecimal(Host.Scalar("select initvalue from t_fmbankbillsubject where acctid=1 and subjid=@p0 and bankmc='工行'", subj)));
                Host.Tool(f, "关闭");
            }));
            Assert.Equal(new[] { "数据保存成功！" }, messages);
        }

        [Fact]
        public void EnterAnOpeningJournalRow()
        {
            var messages = new List<string>();
            WithData(subj => { Subject(subj); Host.Run(h =>
            {
                var f = h.Open<FMBankBillCredenseForm>(51);
                // The screen starts from the bank subject's book opening of 1000.
                Assert.Equal("1000.00", f.txtBillInitValue.Text);
                Host.Tool(f, "新建");
                var key = Message.Create(f.grdCredense.Handle, 0x102, (IntPtr)'f', IntPtr.Zero);   // WM_CHAR: a typed f is the cell's, not 功能(&F)'s
                // PreProcessMessage returning false means the grid keeps the key instead of
                // passing it on as a menu shortcut.
                Assert.False(f.grdCredense.PreProcessMessage(ref key));
                var sheet = f.grdCredense.ActiveSheet;
                sheet.Cells[0, 2].Text = "2026-01-05"; sheet.Cells[0, 3].Text = "记-9"; sheet.Cells[0, 4].Text = "期初未达"; sheet.Cells[0, 8].Text = "Y-1";
                // Column 5 is the debit amount, so 300 is entered as 借 300.
                CredenseTests.Typing(f.grdCredense, 0, 5, "300");
                h.Then(m => { messages.Add(Host.Message(m)); Host.Press(m, "OK"); });
                Host.Tool(f, "保存");
                Assert.Equal("借方合计：300.00", f.lbJie.Text);
                // opening rows are already in the opening balance
                Assert.Equal("1000.00", f.txtBillInitValue.Text);
                // The row is stored as an unreconciled 期初 row, with the certificate number from
                // column 8.
                Assert.Equal("未达 期初 借 300.00 Y-1", Host.Scalar("select status||' '||maketype||' '||creddc||' '||credfunds||' '||voucherno from t_fmbankbillcredense"));
                Host.Tool(f, "刷新");
                Assert.Equal("Y-1", sheet.Cells[0, 8].Text);
                Host.Tool(f, "关闭");
            }); });
            Assert.Equal(new[] { "数据保存成功！" }, messages);
        }

        [Fact]
        public void LoadPostedVoucherLinesIntoTheJournal()
        {
            string message = null;
            bool range = false;
            // Of the three vouchers, 900002 has status 1 and 900003 is number 3, so only 900001 (借
            // 500) fits both the posted filter and the range 1 to 1; the pre-existing 贷 200
            // journal row stays stored.
            WithData(subj => { Rows(Subject(subj), "贷 200 记-5", "借 1 C1"); Voucher(900001, 3, subj, "借", 500); Voucher(900002, 1, subj, "贷", 700); Voucher(900003, 3, subj, "借", 40); Host.Run(h =>
            {
                var f = h.Open<FMBankBillCredenseForm>(52);
                Host.Tool(f, "刷新");
                // a voucher type opens the number range: only no. 1
                h.Then(d => { var c = (FMBankBillCredSelectForm)d; c.cmbDate.SelectedIndex = 0; c.cmbCredType.SelectedIndex = 1; range = c.udFrom.Enabled; c.udTo.Value = 1; Host.Press(d, "确定(O)"); })
                    .Then(m => { message = Host.Message(m); Host.Press(m, "OK"); });
                // The selection dialog is confirmed, then one success message follows.
                Host.Tool(f, "装载");
                Assert.Equal(1, f.grdCredense.ActiveSheet.RowCount);
                // the loaded row shows its own amount only, not the 贷 200 of the row shown before
                Assert.Equal("500.00|", f.grdCredense.ActiveSheet.Cells[0, 7].Text + "|" + f.grdCredense.ActiveSheet.Cells[0, 8].Text);
                // 1000 opening + 500 loaded − 200 from the earlier 贷 row = 1300.
                Assert.Equal("1300.00", f.txtBillInitValue.Text);
                // Rows seeded by Rows set no recoid, so recoid > 0 keeps only the loaded row.
                Assert.Equal("未达 凭证 借 500.00", Host.Scalar("select status||' '||maketype||' '||creddc||' '||credfunds from t_fmbankbillcredense where recoid>0"));
                Host.Tool(f, "关闭");
            }); });
            Assert.Equal("装载成功！", message);
            Assert.True(range);
        }

        [Fact]
        public void ImportAndSaveAStatement()
        {
            var messages = new List<string>();
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bankstatement.xls");
            // Builds a header row and two statement lines in a spreadsheet in memory and writes
            // them as xls for the import dialog to read.
            var book = new FarPoint.Win.Spread.FpSpread();
            book.Sheets.Add(new FarPoint.Win.Spread.SheetView { RowCount = 3, ColumnCount = 8 });
            string[][] rows = { new[] { "序号", "单号", "状态", "日期", "摘要", "原始单据号", "方向", "金额" },
                new[] { "T1", "B1", "", "2026-01-12", "利息", "C1", "借", "500" }, new[] { "T2", "B2", "", "2026-01-13", "付款", "C2", "贷", "200" } };
            for (int r = 0; r < 3; r++) for (int c = 0; c < 8; c++) book.Sheets[0].Cells[r, c].Text = rows[r][c];
            book.SaveExcel(file);
            WithData(subj => { Subject(subj); Host.Run(h =>
            {
                var f = h.Open<FMBankBillStateMentForm>(53);
                h.Then(d => { Host.All<System.Windows.Forms.TextBox>(d).Single().Text = file; Host.Press(d, "确定(O)"); })
                    .Then(m => { messages.Add(Host.Message(m)); Host.Press(m, "OK"); });
                Host.Tool(f, "导入");
                Host.Tool(f, "保存");
                // Bank opening 1200 + 500 − 200 = 1500.
                Assert.Equal("1500.00", f.txtBankInitValue.Text);
                Assert.Equal("未达 借 500.00 C1,未达 贷 200.00 C2", Host.Scalar("select string_agg(status||' '||bankdc||' '||bankfunds||' '||certificateno, ',' order by statementid) from t_fmbankbillstatement"));
                Host.Tool(f, "关闭");
            }); });
            Assert.Equal(new[] { "数据保存成功！" }, messages);
        }

        [Fact]
        public void AutoReconcileMatchesOneToOne()
        {
            WithData(subj => { Rows(Subject(subj), "借 500 记-1,贷 200 记-2,借 80 记-3", "借 500 C1,贷 200 C2,贷 30 C3"); Host.Run(h =>
            {
                var f = h.Open<FMBankBillReconciliationForm>(54);
                // Order by amount (1), match on amount (0).
                Configure(h, f, 1, 0);
                Assert.Equal(3, f.grdStateMent.ActiveSheet.RowCount);
                Host.Tool(f, "对账");
                Host.Tool(f, "保存");
                // 借 500 and 贷 200 find equal rows on both sides; journal 借 80 and statement 贷 30
                // have no partner and stay 未达.
                Assert.Equal("已达,已达,未达", Status("t_fmbankbillcredense"));
                Assert.Equal("已达,已达,未达", Status("t_fmbankbillstatement"));
                // After saving, the journal grid shows only the unreconciled row.
                Assert.Equal(1, f.grdCredense.ActiveSheet.RowCount);
                Host.Tool(f, "关闭");
            }); });
        }

        [Fact]
        public void BalanceSheetAdjustsBothSides()
        {
            // The bank opening is lowered to 1000 so that both adjusted figures meet: book 1000 +
            // 80 = 1080 and bank 1000 − 30 = 970.
            WithData(subj => { int bank = Subject(subj); Host.Scalar("update t_fmbankbillsubject set bankblc=1000"); Rows(bank, "借 80 记-3", "贷 30 C3"); Host.Run(h =>
            {
                var f = h.Open<FMBankBillBalanceForm>(55);
                Host.Tool(f, "刷新");
                Assert.Equal(2, f.grdBalance.ActiveSheet.RowCount);
                // Book 1080 less the bank's 贷 30 gives 1050; bank 970 plus the book's 借 80 gives
                // 1050; the grid holds those two outstanding items.
                Assert.Equal(new[] { "1080.00", "970.00", "1050.00", "1050.00" }, new[] { f.txtBillInitValue.Text, f.txtBankInitValue.Text, f.txtBillEndValue.Text, f.txtBankEndValue.Text });
                List<string> shown = null;
                // the screen reads its template from the program folder, which under the test host is not the build output
                string frx = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "report", "BillBalanceA4.frx");
                // made records whether this test placed the template, so only a copy it made is
                // deleted afterwards.
                bool made = !System.IO.File.Exists(frx);
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(frx));
                if (made) System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "report", "BillBalanceA4.frx"), frx);
                h.Then(p => { shown = PrintTests.Preview(p); p.Close(); });
                try { Host.Tool(f, "预览"); } finally { if (made) System.IO.File.Delete(frx); }
                Assert.Equal("单位调整前：1080.00  单位调整后：1050.00    银行调整前：970.00  银行调整后：1050.00", shown[2]);
                Host.Tool(f, "关闭");
            }); });
        }

        /// <summary>手工: an unbalanced selection is refused at 保存; a balanced one becomes 手工; 销账 on the 手工 list puts it back to 未达.</summary>
        [Fact]
        public void ManualReconcileNeedsBalanceAndCanBeUndone()
        {
            string refused = null;
            WithData(subj => { Rows(Subject(subj), "借 500 记-1,贷 200 记-2", "借 500 C1,贷 30 C3"); Host.Run(h =>
            {
                var f = h.Open<FMBankBillReconciliationForm>(54);
                // Refreshes, ticks one journal and one statement row by index, applies the tool,
                // then saves.
                Action<int, int, string> mark = (cred, state, tool) =>
                {
                    Host.Tool(f, "刷新");
                    f.grdCredense.ActiveSheet.Cells[cred, 0].Value = true;
                    f.grdStateMent.ActiveSheet.Cells[state, 0].Value = true;
                    Host.Tool(f, tool);
                    Host.Tool(f, "保存");
                };
                // sorted by signed amount: 贷 first
                h.Then(m => { refused = Host.Message(m); Host.Press(m, "OK"); });
                // Journal row 1 is 借 500 and statement row 0 is 贷 30, an unbalanced pair, so 保存 is
                // refused with the message captured above.
                mark(1, 0, "手工");
                Host.Tool(f, "取消");
                // Journal row 1 and statement row 1 are both 借 500, so this pair is saved as 手工.
                mark(1, 1, "手工");
                Assert.Equal("手工,未达", Status("t_fmbankbillcredense"));
                Assert.Equal("手工,未达", Status("t_fmbankbillstatement"));
                // The status filter now lists only the 手工 rows, so index 0 on both sides is the
                // pair just marked.
                f.cboZt.SetSelectedBm("手工");
                mark(0, 0, "销账");
                // Only the statement table is checked after 销账.
                Assert.Equal("未达,未达", Status("t_fmbankbillstatement"));
                Host.Tool(f, "关闭");
            }); });
            Assert.StartsWith("日记账和对账单不平衡！", refused);
        }

        /// <summary>Service rules: one bank subject per accounting subject; a subject with rows is neither changed nor deleted on the screen;
        /// 新建 then 取消 shows the row again; only 未达 rows are deleted; loading the same voucher again adds nothing, 覆盖 rewrites the 未达 row.</summary>
        [Fact]
        public void SubjectAndJournalRules()
        {
            var svc = FM.BLL.FMBOFactory.GetBankBillSubjectService();
            var cred = FM.BLL.FMBOFactory.GetBankBillCredenseService();
            string msg = null;
            WithData(subj =>
            {
                int bank = Subject(subj);
                // A second bank subject on the same accounting subject is refused.
                Assert.False(svc.Create(new List<FM.Model.BankBill.FMBANKBILLSUBJECTDTO> { new FM.Model.BankBill.FMBANKBILLSUBJECTDTO { ACCTID = 1, SUBJID = subj, BANKSUBJCODE = "9910" } }, ref msg));
                Assert.Equal("科目[9910]已设为银行科目！", msg);
                Voucher(900001, 3, subj, "借", 500);
                var vouchers = FM.BLL.FMBOFactory.GetFMCredenseService().FindCredList(1, subj, "", 0, 0, 0, 1);
                var made = new List<FM.Model.BankBill.FMBANKBILLCREDENSEDTO>();
                // The last argument false adds only vouchers not yet in the journal; made receives
                // the created rows.
                Assert.True(cred.Create(made, vouchers, bank, false, ref msg));
                Host.Scalar("update t_fmcreditem set funds=600 where credid=900001");
                // The amount changed to 600, but loading again without overwriting adds nothing
                // and leaves 500 stored.
                Assert.True(cred.Create(made, vouchers, bank, false, ref msg));
                Assert.Single(made);
                Assert.Equal(500m, Convert.ToDecimal(Host.Scalar("select credfunds from t_fmbankbillcredense")));
                // With true the existing 未达 row is rewritten with the new amount 600.
                Assert.True(cred.Create(made, vouchers, bank, true, ref msg));
                Assert.Equal(600m, Convert.ToDecimal(Host.Scalar("select credfunds from t_fmbankbillcredense")));
                Host.Scalar("update t_fmbankbillcredense set status='已达'");
                // Once a row is 已达 it can no longer be deleted.
                Assert.False(cred.Delete(made[0].BILLCREDID, ref msg));
                Assert.Equal("只能删除未达的记录！", msg);
                Host.Run(h =>
                {
                    var f = h.Open<FMBankBillSubjectForm>(50);
                    // 删除 on the screen is refused because the subject already has journal rows;
                    // the message goes to msg.
                    h.Then(m => { msg = Host.Message(m); Host.Press(m, "OK"); });
                    Host.Tool(f, "删除");
                    h.ThenClick("OK");
                    Host.Tool(f, "修改");
                    // With rows present, the accounting subject of the bank subject is locked
                    // while modifying.
                    Assert.False(f.txtDSubject.Enabled);
                    Host.Tool(f, "取消");
                    Host.Tool(f, "新建");
                    Host.Tool(f, "取消");
                    // 新建 then 取消 brings back the saved row's code.
                    Assert.Equal("9910", f.txtBillSubjCode.Text);
                    Host.Tool(f, "关闭");
                });
                Assert.Equal("已经有业务发生，不能删除该银行科目！", msg);
            });
        }

        /// <summary>The picker chooses the accounting subject, the number box enters the opening balance; 修改 then 保存 updates, 删除 an unused subject; 新建 keeps no earlier subject.</summary>
        [Fact]
        public void PickModifyAndDeleteABankSubject()
        {
            var messages = new List<string>();
            Action<Form> ok = m => { messages.Add(Host.Message(m)); Host.Press(m, "OK"); };
            WithData(subj => Host.Run(h =>
            {
                var f = h.Open<FMBankBillSubjectForm>(50);
                Host.Tool(f, "新建");
                h.Then(d => { ((FM.UI.Common.SelectElementItemListForm)d).ListView.Items.Cast<ListViewItem>().First(i => i.Text == "9910").Selected = true; Host.Press(d, "确定"); });
                // The click is raised on the editor's first child control through the protected
                // OnClick, which opens the subject picker queued above.
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f.txtDSubject.Controls[0], new object[] { EventArgs.Empty });
                Assert.Equal("9910 银行存款测试", f.txtBillSubjCode.Text + " " + f.txtBillSubjName.Text);
                f.txtBankMc.Text = "工行"; f.txtBankAccount.Text = "622";
                h.Then(ok);
                Host.Tool(f, "保存");
                Host.Tool(f, "修改");
                // Entering the opening-balance box shows the number editor, and losing focus
                // writes its value back; both handlers are protected and reached through
                // reflection.
                typeof(Control).GetMethod("OnEnter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f.txtInitValue, new object[] { EventArgs.Empty });
                f.utNumInput.Value = 1500;
                typeof(Control).GetMethod("OnLostFocus", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f.utNumInput, new object[] { EventArgs.Empty });
                h.Then(ok);
                Host.Tool(f, "保存");
                // initvalue is compared as text, so "1500.00" also checks the stored two decimals.
                Assert.Equal("1500.00", Convert.ToString(Host.Scalar("select initvalue from t_fmbankbillsubject where acctid=1 and subjid=@p0", subj)));
                // Delete asks Yes/No first, then reports success.
                h.ThenClick("Yes").Then(ok);
                Host.Tool(f, "删除");
                Assert.Equal(0, f.fpBankSubject.ActiveSheet.RowCount);
                Host.Tool(f, "新建");
                f.txtBillSubjCode.Text = "9911"; f.txtBillSubjName.Text = "手工"; f.txtBankMc.Text = "工行"; f.txtBankAccount.Text = "623";
                h.Then(ok);
                Host.Tool(f, "保存");
                // The new row's subjid must differ from the test subject, proving 新建 cleared the
                // subject picked before.
                Assert.NotEqual(subj, Convert.ToInt32(Host.Scalar("select subjid from t_fmbankbillsubject where acctid=1 and banksubjcode='9911'")));
                Host.Tool(f, "关闭");
            }));
            Assert.Equal(new[] { "数据保存成功！", "数据保存成功！", "数据删除成功！", "数据保存成功！" }, messages);
        }

        /// <summary>银行日记账: 删除 one 未达 row, 导出 the rest; another status locks 删除; 全删 removes what 未达 shows.</summary>
        [Fact]
        public void DeleteExportAndDeleteAllJournalRows()
        {
            var messages = new List<string>();
            Action<Form> ok = m => { messages.Add(Host.Message(m)); Host.Press(m, "OK"); };
            WithData(subj => { Rows(Subject(subj), "借 500 记-1,贷 200 记-2,借 80 记-3", "借 1 C1"); Host.Run(h =>
            {
                var f = h.Open<FMBankBillCredenseForm>(52);
                Host.Tool(f, "刷新");
                var sheet = f.grdCredense.ActiveSheet;
                Assert.Equal(3, sheet.RowCount);
                // With the grid order used here, row 1 is 贷 200; after deleting it the totals are
                // 500 + 80 = 580 debit, nothing credit, and 1000 + 580 = 1580.
                sheet.ActiveRowIndex = 1;
                h.ThenClick("Yes").Then(ok);
                Host.Tool(f, "删除");
                Assert.Equal(new[] { "借方合计：580.00", "贷方合计：0", "1580.00" }, new[] { f.lbJie.Text, f.lbDai.Text, f.txtBillInitValue.Text });
                Export(h, f, messages);
                f.cboZt.SetSelectedBm("已达");
                // Rows of any status other than 未达 cannot be deleted, so the tool is disabled.
                Assert.False(f.tsToolStrip.Items["删除"].Enabled);
                f.cboZt.SetSelectedBm("未达");
                Host.Tool(f, "刷新");
                h.ThenClick("Yes").Then(ok);
                Host.Tool(f, "全删");
                Assert.Equal(0, sheet.RowCount);
                Host.Tool(f, "关闭");
            }); });
            Assert.Equal(new[] { "数据删除成功！", "导出成功！", "数据删除成功！" }, messages);
            // count(*) comes back as a 64-bit integer, hence 0L.
            Assert.Equal(0L, Host.Scalar("select count(*) from t_fmbankbillcredense"));
        }

        /// <summary>期初银行日记账: 修改 moves a row to the credit side and 保存 updates it; 取消 after 修改 shows the saved row again.</summary>
        [Fact]
        public void ModifyAnOpeningJournalRow()
        {
            // Seeds one opening journal row of 借 300 directly, without going through the screen.
            WithData(subj => { Host.Scalar("insert into t_fmbankbillcredense (banksubjid, makedate, credname, abstname, creddc, credfunds, maketype) values (@p0, '2026-01-05', '记-9', '期初', '借', 300, '期初')", Subject(subj)); Host.Run(h =>
            {
                var f = h.Open<FMBankBillCredenseForm>(51);
                Host.Tool(f, "刷新");
                var sheet = f.grdCredense.ActiveSheet;
                sheet.ActiveRowIndex = 0;
                Host.Tool(f, "修改");
                // Clearing the debit cell and entering 350 in column 6 moves the row to the credit
                // side.
                sheet.Cells[0, 4].Text = "期初改"; sheet.Cells[0, 5].Text = ""; sheet.Cells[0, 6].Text = "350";
                h.ThenClick("OK");
                Host.Tool(f, "保存");
                Assert.Equal("贷方合计：350.00", f.lbDai.Text);
                Host.Tool(f, "修改");
                sheet.Cells[0, 4].Text = "x";
                // 取消 after a change reloads the saved text, so the abstract reads 期初改 again.
                Host.Tool(f, "取消");
                Assert.Equal("期初改", sheet.Cells[0, 4].Text);
                Assert.Equal("未达 期初 贷 350.00 期初改", Host.Scalar("select status||' '||maketype||' '||creddc||' '||credfunds||' '||abstname from t_fmbankbillcredense"));
                Host.Tool(f, "关闭");
            }); });
        }

        /// <summary>银行对账单: 新建 and 修改 lines typed into the grid are saved, 删除 removes one, 导出 writes the grid, 全删 removes the rest.</summary>
        [Fact]
        public void EditDeleteExportAndDeleteAllStatementLines()
        {
            var messages = new List<string>();
            Action<Form> ok = m => { messages.Add(Host.Message(m)); Host.Press(m, "OK"); };
            string kept = null;
            WithData(subj => { Rows(Subject(subj), "借 1 记-1", "借 500 C1,贷 200 C2"); Host.Run(h =>
            {
                var f = h.Open<FMBankBillStateMentForm>(53);
                Host.Tool(f, "刷新");
                var sheet = f.grdStateMent.ActiveSheet;
                Host.Tool(f, "新建");
                string[] cells = { "T3", "B3", "未达", "2026-01-14", "手续费", "C3", "", "15" };
                // Column 2 is the status and is skipped; the side cell is left empty and 15 goes
                // into the amount.
                for (int c = 0; c < 8; c++) if (c != 2) CredenseTests.Type(f.grdStateMent, 2, c, cells[c]);
                h.Then(ok);
                Host.Tool(f, "保存");
                sheet.ActiveRowIndex = 2;
                Host.Tool(f, "修改");
                // Typing 0 into the side cell and 25 into the amount saves the line as 贷 25, as
                // kept shows below.
                CredenseTests.Type(f.grdStateMent, 2, 6, "0");
                CredenseTests.Typing(f.grdStateMent, 2, 7, "25");
                h.Then(ok);
                Host.Tool(f, "保存");
                // Credits 200 + 25 = 225; bank balance 1200 + 500 − 200 − 25 = 1475.
                Assert.Equal(new[] { "贷方合计：225.00", "1475.00" }, new[] { f.lbDai.Text, f.txtBankInitValue.Text });
                // Row 0 is the 借 500 C1 line, so the kept rows are C2 and C3.
                sheet.ActiveRowIndex = 0;
                h.ThenClick("Yes").Then(ok);
                Host.Tool(f, "删除");
                kept = (string)Host.Scalar("select string_agg(bankdc||' '||bankfunds||' '||certificateno, ',' order by statementid) from t_fmbankbillstatement");
                Export(h, f, messages);
                h.ThenClick("Yes").Then(ok);
                Host.Tool(f, "全删");
                Assert.Equal(0, sheet.RowCount);
                Host.Tool(f, "关闭");
            }); });
            Assert.Equal("贷 200.00 C2,贷 25.00 C3", kept);
            Assert.Equal(new[] { "数据保存成功！", "数据保存成功！", "数据删除成功！", "导出成功！", "数据删除成功！" }, messages);
        }

        /// <summary>检查 reports the balance of the rows marked 手工; a double-click on a journal row makes the statement row of its amount and side active.</summary>
        [Fact]
        public void CheckMarksAndLocateByDoubleClick()
        {
            string check = null;
            WithData(subj => { Rows(Subject(subj), "借 500 记-1,贷 200 记-2", "借 500 C1,贷 200 C2,借 30 C3"); Host.Run(h =>
            {
                var f = h.Open<FMBankBillReconciliationForm>(54);
                // Order by amount, match on amount.
                Configure(h, f, 1, 0);
                // sorted by signed amount: journal 贷200, 借500; statement 贷200, 借30, 借500
                f.grdCredense.ActiveSheet.SetActiveCell(1, 2);
                // CellDoubleClick is read from the grid's private event field and invoked
                // directly, since no public member raises it.
                var handler = (Delegate)typeof(FarPoint.Win.Spread.FpSpread).GetField("CellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f.grdCredense);
                handler.DynamicInvoke(f.grdCredense, new FarPoint.Win.Spread.CellClickEventArgs(null, 1, 2, 0, 0, MouseButtons.Left, false, false));
                // Journal row 1 is 借 500, and the statement row with the same side and amount sits
                // at index 2.
                Assert.Equal(2, f.grdStateMent.ActiveSheet.ActiveRowIndex);
                f.grdCredense.ActiveSheet.Cells[1, 0].Value = true;
                f.grdStateMent.ActiveSheet.Cells[2, 0].Value = true;
                Host.Tool(f, "手工");
                h.Then(m => { check = Host.Message(m); Host.Press(m, "OK"); });
                Host.Tool(f, "检查");
                // 检查 only reports; 取消 discards the 手工 marks, so both journal rows stay 未达.
                Host.Tool(f, "取消");
                Assert.Equal("未达,未达", Status("t_fmbankbillcredense"));
                Host.Tool(f, "关闭");
            }); });
            Assert.StartsWith("日记账和对账单平衡！", check);
        }
    }
}
