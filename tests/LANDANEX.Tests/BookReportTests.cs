/*
 * Tests the auxiliary book report screens (menus 76–86) and their saved templates. Setup starts
 * from FormulaTests' vouchers, adds an April credit of 50 on 199101 for item R1, and links element
 * FM_E01 to 199101. Most tests open a screen, set its date pickers, and save a template through
 * the config dialog with Settings/Config or AutoSettings. They then press 刷新 and compare grid rows
 * flattened by Rows into pipe-joined strings. Dialogs and message boxes are answered by handlers
 * chained on the host before the action that opens them. Each finally block calls Clean or deletes
 * its own rows and files.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LANDANEX.FM.Model.BookReport;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.UI.BookReport;
using LANDANEX.FM.UI.BookReport.Forms;
using LANDANEX.FM.UI.BookReport.Forms.Controls;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>Auxiliary book reports (menus 76-86) and their templates, on the vouchers of FormulaTests with FM_E01 on 199101
    /// and an unposted April line 贷 199101 50 (R1).</summary>
    public class BookReportTests
    {
        static object Scalar(string sql, params object[] v) { return Host.Scalar(sql, v); }

        static void Clean()
        {
            // Subject, item and element rows are deleted before t_fmbpcdtconfig because each
            // delete finds its rows through a subquery on the config table; menus 76–89 cover
            // every template these tests create.
            Scalar("delete from t_fmbpcdtsubject where cdtid in (select cdtid from t_fmbpcdtconfig where menuid between 76 and 89)");
            Scalar("delete from t_fmbpcdtitem where cdtid in (select cdtid from t_fmbpcdtconfig where menuid between 76 and 89)");
            Scalar("delete from t_fmbpcdtelt where cdtid in (select cdtid from t_fmbpcdtconfig where menuid between 76 and 89)");
            Scalar("delete from t_fmbpcdtconfig where menuid between 76 and 89");
            // This removes every FM_E01 subject link in account 1, including the link Setup adds
            // to 199101.
            Scalar("delete from t_fmsubjelt where accteltid in (select accteltid from t_fmelement where acctid=1 and reffieldcode='FM_E01')");
            // This removes child items of R1, such as R101 from the detail book test.
            Scalar("delete from t_fmenumitem where elementcode='FM_E01' and superitemcode='R1'");
            FormulaTests.Clean();
        }

        static void Setup()
        {
            Clean();
            FormulaTests.Vouchers();
            // Voucher 9904 has status 1 in term 2026-04. Its line counts only on screens that
            // include unposted vouchers, for example 50.00 after 包括未记账凭证.
            Scalar("insert into t_fmcredense (credid, acctid, credno, credstatus, makedate, acctterm) values (9904, 1, 9904, 1, '2026-04-10', '2026-04')");
            // The cross join is narrowed to the single subject 199101 and the item R1, so exactly
            // one credit line of 50 is inserted.
            Scalar("insert into t_fmcreditem (recoid, credid, recono, subjid, dc, funds, fm_e01) select 99040, 9904, 0, s.subjid, '贷', 50, i.itemid from t_fmsubject s, t_fmenumitem i where s.subjcode='199101' and i.itemcode='R1'");
            // Linking FM_E01 to 199101 makes that element's items selectable on the subject in the
            // template dialogs.
            Scalar("insert into t_fmsubjelt (subjid, accteltid) select s.subjid, e.accteltid from t_fmsubject s, t_fmelement e where s.subjcode='199101' and e.reffieldcode='FM_E01' and e.acctid=1");
        }

        static string[] Names(ListBox box) { return box.Items.Cast<FMElementModel>().Select(e => e.ACCTELTNAME).ToArray(); }

        /// <summary>
        /// Returns the item list of the n-th domain box, where box 0 holds the subjects and box 1
        /// the first added element.
        /// </summary>
        static ListBox.ObjectCollection Items(BPCdtConfigCtrl c, int n) { return c.BpCdtConfigDomainCtrls[n].lstItems.Items; }

        static string[] Ticked(BPCdtConfigCtrl c, int n) { return c.BpCdtConfigDomainCtrls[n].lstItems.CheckedItems.Cast<FMBpCdtCfgItemModel>().Select(i => i.ITEMCODE).ToArray(); }

        static void Tick(BPCdtConfigCtrl c, int n, params string[] codes)
        {
            var box = c.BpCdtConfigDomainCtrls[n].lstItems;
            // Every entry is set, so codes not named are unticked, and the box ends with exactly
            // the given selection.
            for (int i = 0; i < box.Items.Count; i++) box.SetItemChecked(i, codes.Contains(((FMBpCdtCfgItemModel)box.Items[i]).ITEMCODE));
        }

        /// <summary>
        /// 自定义设置: a new template starts with 账务科目 chosen; ↓ adds the element (one item box each), the save stores both
        /// in order, and the dialog reopens on them with their values ticked; ↑ takes an item back out.
        /// </summary>
        [Fact]
        public void AutoDefineTemplateKeepsItemsInOrder()
        {
            try
            {
                Host.Run(h =>
                {
                    Setup();
                    string said = null;
                    // Id 0 opens the dialog for a new template; after saving, d.CdtId holds the
                    // stored id, and the second part reopens with it.
                    var d = new FMBpCdtConfigUIC().CreateAutoDefineConfigForm(0);
                    d.MenuID = 84;
                    h.Then(f => f.BeginInvoke((Action)(() =>
                    {
                        Assert.Equal("未定义", d.Text);
                        Assert.Equal(new[] { "账务科目" }, Names(d.treSelectEIcode));
                        d.treElementCode.SelectedIndex = Names(d.treElementCode).ToList().IndexOf("自定义项1");
                        Host.Press(d, "↓");
                        Assert.Equal(new[] { "账务科目", "自定义项1" }, Names(d.treSelectEIcode));
                        Assert.Equal("[R1]项目一", d.bpCdtConfigCtrl.BpCdtConfigDomainCtrls[1].lstItems.GetItemText(Items(d.bpCdtConfigCtrl, 1)[0]));
                        d.txtRpName.Text = "项目科目";
                        Tick(d.bpCdtConfigCtrl, 0, "199101");
                        Tick(d.bpCdtConfigCtrl, 1, "R1");
                        Host.Press(d, "保存");
                        Host.Press(d, "关闭");
                    }))).Then(m => { said = Host.Message(m); Host.Press(m, "OK"); });
                    // ShowDialog blocks until 关闭, and the queued handlers run inside its modal
                    // loop.
                    d.ShowDialog();
                    Assert.Equal("保存模版成功！", said);

                    d = new FMBpCdtConfigUIC().CreateAutoDefineConfigForm(d.CdtId);
                    h.Then(f => f.BeginInvoke((Action)(() =>
                    {
                        Assert.Equal("项目科目", d.Text);
                        Assert.Equal(new[] { "账务科目", "自定义项1" }, Names(d.treSelectEIcode));
                        Assert.Equal(new[] { "199101" }, Ticked(d.bpCdtConfigCtrl, 0));
                        Assert.Equal(new[] { "R1" }, Ticked(d.bpCdtConfigCtrl, 1));
                        d.treSelectEIcode.SelectedIndex = 0;
                        Host.Press(d, "↑");
                        Assert.Equal(new[] { "自定义项1" }, Names(d.treSelectEIcode));
                        // After ↑ removes 账务科目, the control's model has exactly one element left,
                        // FM_E01.
                        Assert.Equal("FM_E01", d.bpCdtConfigCtrl.GetFMBpCdtConfigModel().FmBpCdtCfgEltModelList.Single().FIELDCODE);
                        Host.Press(d, "关闭");
                    })));
                    d.ShowDialog();
                });
            }
            finally { Host.Run(h => Clean()); }
        }
    
        static string[] Rows(FarPoint.Win.Spread.SheetView g)
        {
            // Each grid row becomes one string of cell texts joined by "|", so empty cells remain
            // as empty fields between separators.
            return Enumerable.Range(0, g.RowCount).Select(r => string.Join("|", Enumerable.Range(0, g.ColumnCount).Select(c => g.Cells[r, c].Text))).ToArray();
        }

        static T Open<T>(Host h, int menu) where T : Form
        {
            var f = h.Open<T>(menu);
            // Pickers are ordered by horizontal position. Those left of x=150 get 2026-03-01 and
            // the others 2026-04-30, so queries cover March and April.
            foreach (var d in Host.All<Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx>(f).OrderBy(d => d.Left).ToList())
                d.Value = DateTime.Parse(d.Left < 150 ? "2026-03-01" : "2026-04-30");
            return f;
        }

        /// <summary>设置 with one element: the template of item R1 on subject 1991 (or the given ones), saved from the dialog the screen opens.</summary>
        static void Settings(Host h, Form f, params string[] subjects)
        {
            // The config handler and the OK for the save message are queued before 设置 opens the
            // dialog modally.
            h.Then(Config("项目支出", subjects)).ThenClick("OK");
            Host.Tool(f, "设置");
        }

        static Action<Form> Config(string name, params string[] subjects)
        {
            return d => { var c = (BPCdtConfigForm)d; c.BeginInvoke((Action)(() =>
            {
                // Menus using Config show a single-element dialog whose element combo must already
                // hold 自定义项1.
                Assert.Equal("自定义项1", c.cboSubjEltSelect.Text);
                c.txtRpName.Text = name;
                // With no subjects given, the template uses 1991.
                Tick(c.bpCdtConfigCtrl, 0, subjects.Length == 0 ? new[] { "1991" } : subjects);
                Tick(c.bpCdtConfigCtrl, 1, "R1");
                Host.Press(c, "保存");
                Host.Press(c, "关闭");
            })); };
        }

        static string[] Texts(ListView lv) { return lv.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); }

        static void DoubleClick(ListView lv, int i)
        {
            lv.Items[i].Selected = true;
            // The mouse point is placed 2 pixels inside the item's bounds so that it falls on that
            // item. OnMouseDoubleClick is protected, so reflection calls it.
            var at = lv.Items[i].Bounds;
            typeof(Control).GetMethod("OnMouseDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(lv, new object[] { new MouseEventArgs(MouseButtons.Left, 2, at.X + 2, at.Y + 2, 0) });
        }

        /// <summary>模版 of a query screen: 新建 adds a template to the list, a double-click puts it on the screen, 删除 (after Yes) removes the selected one.</summary>
        [Fact]
        public void TemplateListAddsChoosesAndDeletes()
        {
            try
            {
                Host.Run(h =>
                {
                    Setup();
                    // The first OK answers a message box the screen shows while opening; Settings
                    // queues its own OK.
                    h.ThenClick("OK");
                    var f = Open<AssSummaryForm>(h, 77);
                    Settings(h, f);
                    h.Then(d => d.BeginInvoke((Action)(() =>
                    {
                        var l = (FMBPCdtMouldListForm)d;
                        Assert.Equal(new[] { "项目支出" }, Texts(l.lsvOwnerMain));
                        // 新建 opens a config dialog, answered by the Config("项目二", "4991") handler
                        // chained after this one, so the list then shows both templates.
                        Host.Tool(l, "新建");
                        Assert.Equal(new[] { "项目支出", "项目二" }, Texts(l.lsvOwnerMain));
                        // Double-clicking the second entry loads 项目二 onto the screen, and the
                        // title is checked after the list closes.
                        DoubleClick(l.lsvOwnerMain, 1);
                    }))).Then(Config("项目二", "4991")).ThenClick("OK");
                    Host.Tool(f, "模版");
                    Assert.Equal("项目二", f.lblTitle.Text);
                    h.Then(d => d.BeginInvoke((Action)(() =>
                    {
                        var l = (FMBPCdtMouldListForm)d;
                        l.lsvOwnerMain.Items[0].Selected = true;
                        Host.Tool(l, "删除");
                        Assert.Equal(new[] { "项目二" }, Texts(l.lsvOwnerMain));
                        Host.Tool(l, "关闭");
                    }))).ThenClick("Yes").ThenClick("OK");
                    Host.Tool(f, "模版");
                    Assert.Equal("项目二", Scalar("select string_agg(rpname, ',') from t_fmbpcdtconfig where menuid=77"));
                    Host.Tool(f, "关闭");
                });
            }
            finally { Host.Run(h => Clean()); }
        }

        /// <summary>支出汇总表: 设置 makes the template; 刷新 sums the item's lines on the template subjects, by subject when 分预算科目 (the template subject, or the line's with 匹配下级科目).</summary>
        [Fact]
        public void PayOutSummaryByItemAndSubject()
        {
            // The program templates for this report are written before the test, and the finally
            // block deletes the returned files.
            var made = BookTests.ProgramTemplates("fzhzb2");
            try
            {
                Host.Run(h =>
                {
                    Setup();
                    h.ThenClick("OK");
                    var f = Open<AssSummaryForm>(h, 77);
                    Settings(h, f);
                    Assert.Equal("项目支出", f.lblTitle.Text);
                    Assert.Equal("自定义项1编码", f.grdReport.ColumnHeader.Cells[0, 0].Text);
                    Host.Tool(f, "刷新");
                    // Without 分预算科目 there is one row per item, and R1's lines on the template
                    // subject total 500.00.
                    Assert.Equal(new[] { "R1|项目一|500.00" }, Rows(f.grdReport));
                    f.chkSubject.Checked = true;
                    Host.Tool(f, "刷新");
                    // 分预算科目 adds the template subject 1991 to the row; with 匹配下级科目 below, the row
                    // takes the line's own subject, 199101.
                    Assert.Equal(new[] { "R1|项目一|1991|科目1991|500.00" }, Rows(f.grdReport));
                    f.chkWithChildSubj.Checked = true;
                    Host.Tool(f, "刷新");
                    Assert.Equal(new[] { "R1|项目一|199101|科目199101|500.00" }, Rows(f.grdReport));
                    string[] shown = PrintTests.Previewed(h, () => Host.Tool(f, "预览"));
                    // The preview header uses the date range that Open set on the pickers and the
                    // current user name.
                    Assert.Equal(new[] { "项目支出", "单位：示例单位    日期：2026-03-01 至 2026-04-30    制表：" + LANDANEX.Framework.ApplicationContext.BusinessParameters.UserName }, shown.Take(2));
                    Host.Tool(f, "关闭");
                });
            }
            finally { Host.Run(h => Clean()); made.ForEach(System.IO.File.Delete); }
        }

        /// <summary>结余汇总表: an item's balance is its income (4991, 贷 500) less its expense (5991, 借 120).</summary>
        [Fact]
        public void BalanceSummaryIsIncomeLessExpense()
        {
            try
            {
                Host.Run(h =>
                {
                    Setup();
                    Scalar("update t_fmcreditem set fm_e01=(select fm_e01 from t_fmcreditem where recoid=99040) where credid=9901");
                    Scalar("insert into t_fmsubject (acctid, subjcode, subjname, levelno) values (1, '5991', '科目5991', 1)");
                    // Voucher 9905 has status 3 and posts a 120 debit to the new subject 5991 in
                    // March.
                    Scalar("insert into t_fmcredense (credid, acctid, credno, credstatus, makedate, acctterm) values (9905, 1, 9905, 3, '2026-03-20', '2026-03')");
                    Scalar("insert into t_fmcreditem (recoid, credid, recono, subjid, dc, funds, fm_e01) select 99050, 9905, 0, s.subjid, '借', 120, i.itemid from t_fmsubject s, t_fmenumitem i where s.subjcode='5991' and i.itemcode='R1'");
                    h.ThenClick("OK");
                    var f = Open<AssSummaryForm>(h, 76);
                    Settings(h, f, "4991", "5991");
                    Host.Tool(f, "刷新");
                    // Balance = income 500 on 4991 − expense 120 on 5991 = 380.00.
                    Assert.Equal(new[] { "R1|项目一|380.00" }, Rows(f.grdReport));
                    Host.Tool(f, "关闭");
                });
            }
            finally { Host.Run(h => { Clean(); Scalar("delete from t_fmsubject where acctid=1 and subjcode='5991'"); }); }
        }

        internal static void DoubleClick(FarPoint.Win.Spread.FpSpread grid, int row)
        {
            // CellDoubleClick is read as a private delegate field and invoked directly with a
            // click at the given row and column 0, which runs the grid's handlers without a real
            // mouse event.
            var handler = (Delegate)typeof(FarPoint.Win.Spread.FpSpread).GetField("CellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(grid);
            handler.DynamicInvoke(grid, new FarPoint.Win.Spread.CellClickEventArgs(null, row, 0, 0, 0, MouseButtons.Left, false, false));
        }

        /// <summary>
        /// 辅助明细账: after 设置 the item and subject combos come from the template (全部 first); 刷新 lists the item's posted lines on the template
        /// subjects, its child item's (R101) too, with a running balance from its opening balance.
        /// </summary>
        [Fact]
        public void ElementDetailBookFromTemplate()
        {
            try
            {
                Host.Run(h =>
                {
                    Setup();
                    // The inner insert creates child item R101 under R1 and returns its code. The
                    // outer update moves 9901's itemed lines to R101, so the book must include
                    // child items to show them under R1.
                    Scalar("update t_fmcreditem set fm_e01=(select itemid from t_fmenumitem where elementcode='FM_E01' and itemcode=@p0) where credid=9901 and fm_e01 is not null",
                        Scalar("insert into t_fmenumitem (acctid, elementcode, itemcode, itemname, superitemcode, levelno) values (1, 'FM_E01', 'R101', '子项', 'R1', 2) returning itemcode"));
                    h.ThenClick("OK");
                    var f = Open<SEBookForm>(h, 80);
                    Settings(h, f);
                    Assert.Equal("R1 | 项目一", f.cboSubjEltSelect.Text);
                    Assert.Equal(new[] { "0 | 全部", "1991 | 科目1991" }, f.cboSubjectList.Items.Cast<object>().Select(f.cboSubjectList.GetItemText).ToArray());
                    Host.Tool(f, "刷新");
                    // Opening 300 plus the posted 500 debit gives a running balance of 800. The
                    // unposted April credit of 50 does not appear.
                    Assert.Equal(new[] { "|||期初余额||.00|.00|借|300.00", "03|05| 9901||199101 科目199101|500.00|.00|借|800.00", "03|||本月合计||500.00|.00|借|800.00" }, Rows(f.grdReport).Take(3));
                    Host.Tool(f, "关闭");
                });
            }
            finally { Host.Run(h => Clean()); }
        }

        /// <summary>辅助明细账: a double-click shows the line's voucher; 预览 prints the book (on the B5 template once B5 is chosen); 导出 writes the grid.</summary>
        [Fact]
        public void ElementDetailBookVoucherPreviewAndExport()
        {
            var made = BookTests.ProgramTemplates("fzmxzA4", "fzmxz5");
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "辅助" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".xls");
            try
            {
                Host.Run(h =>
                {
                    Setup();
                    h.ThenClick("OK");
                    var f = Open<SEBookForm>(h, 80);
                    Settings(h, f);
                    // Voucher 9901 gets the credential type with code 01 before 刷新 and the
                    // double-click open it.
                    Scalar("update t_fmcredense set credtypeid=(select credtypeid from t_fmcredtype where acctid=1 and credtypecode='01') where credid=9901");
                    Host.Tool(f, "刷新");
                    string opened = null;
                    h.Then(d => { opened = ((FM.UI.Credense.Credense.Forms.FMCredenseForm)d).lblCredNo.Text.Trim(); d.Close(); });
                    // Row 1 is the voucher line, because row 0 is the opening balance.
                    DoubleClick(f.grdBalance, 1);
                    Assert.Equal("9901", opened);
                    // Choosing B5 clears the A4 item, so the preview uses the B5 template.
                    f.b5ToolStripMenuItem.PerformClick();
                    Assert.False(f.a4ToolStripMenuItem.Checked);
                    string[] shown = PrintTests.Previewed(h, () => Host.Tool(f, "预览"));
                    Assert.Equal("项目支出", shown[0]);
                    Assert.Contains(shown, l => l.Contains("9901") && l.Contains("500.00"));
                    // The save dialog's file name is its editable DropDown combo; OK then
                    // dismisses the export message.
                    h.Then(save => { Host.All<ComboBox>(save).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file; Host.Press(save, "Save"); }).ThenClick("OK");
                    Host.Tool(f, "导出");
                    Host.Tool(f, "关闭");
                });
                Assert.True(new System.IO.FileInfo(file).Length > 0);
            }
            finally { Host.Run(h => Clean()); made.ForEach(System.IO.File.Delete); System.IO.File.Delete(file); }
        }

        /// <summary>
        /// 辅助总账: opening, then per month 本月合计 and 本年累计; unposted lines count with 包括未记账凭证. Double-clicking a row of
        /// 支出汇总表 split by subject shows that item's detail book on that subject alone.
        /// </summary>
        [Fact]
        public void ElementGeneralBookAndDetailFromSummary()
        {
            var made = BookTests.ProgramTemplates("fzzzA4");
            try
            {
                Host.Run(h =>
                {
                    Setup();
                    h.ThenClick("OK");
                    var f = Open<SEBookForm>(h, 79);
                    Settings(h, f);
                    Host.Tool(f, "刷新");
                    // March adds 500 to the 300 opening, giving 800. April has no posted lines, so
                    // its month is .00 and the year total stays 500.
                    Assert.Equal(new[] { "|||期初余额|.00|.00|借|300.00", "03|||本月合计|500.00|.00|借|800.00", "03|||本年累计|500.00|.00|借|800.00",
                        "04|||本月合计|.00|.00|借|800.00", "04|||本年累计|500.00|.00|借|800.00" }, Rows(f.grdReport));
                    string[] shown = PrintTests.Previewed(h, () => Host.Tool(f, "预览"));
                    Assert.Equal(new[] { f.lblTitle.Text, "单位：示例单位    2026年    " + f.lbSelectEltName.Text + f.cboSubjEltSelect.Text + "    制表：" + LANDANEX.Framework.ApplicationContext.BusinessParameters.UserName }, shown.Take(2));
                    f.chkCredence.Checked = true;
                    Host.Tool(f, "刷新");
                    // With unposted vouchers counted, April's 50 credit lowers the balance to 800
                    // − 50 = 750.
                    Assert.Equal(new[] { "04|||本月合计|.00|50.00|借|750.00", "04|||本年累计|500.00|50.00|借|750.00" }, Rows(f.grdReport).Skip(3));
                    Host.Tool(f, "关闭");

                    h.ThenClick("OK");
                    var s = Open<AssSummaryForm>(h, 77);
                    Settings(h, s);
                    s.chkSubject.Checked = true;
                    Host.Tool(s, "刷新");
                    h.Then(d => d.BeginInvoke((Action)(() => { shown = Rows(((SEBookForm)d).grdReport); d.Close(); })));
                    // Double-clicking the summary row opens the detail book for that item on that
                    // subject; the handler copies its rows before closing it.
                    DoubleClick(s.grdBalance, 0);
                    Assert.Equal(6, shown.Length);
                    Assert.Equal(new[] { "|||期初余额||.00|.00|借|300.00", "03|05| 9901||199101 科目199101|500.00|.00|借|800.00" }, shown.Take(2));
                    Host.Tool(s, "关闭");
                });
            }
            finally { Host.Run(h => Clean()); made.ForEach(System.IO.File.Delete); }
        }

        /// <summary>科目分析表: one column per template subject, a row per item, 合计 adds income and subtracts subjects of class 1 and 5.</summary>
        [Fact]
        public void SubjectAnalysisColumnPerSubject()
        {
            var made = BookTests.ProgramTemplates("kmfxbA4");
            try
            {
                Host.Run(h =>
                {
                    Setup();
                    h.ThenClick("OK");
                    var f = Open<SubAnalysisForm>(h, 81);
                    Settings(h, f, "1991", "4991");
                    Host.Tool(f, "刷新");
                    Assert.Equal("自定义项1编码|自定义项1名称|[1991]科目1991|[4991]科目4991|合计", string.Join("|", Enumerable.Range(0, 5).Select(c => f.grdReport.ColumnHeader.Cells[0, c].Text)));
                    // 合计 = 4991 income .00 − 1991 class-1 amount 500 = −500.00; the preview prints
                    // the zero as 0.00.
                    Assert.Equal(new[] { "R1|项目一|500.00|.00|-500.00" }, Rows(f.grdReport));
                    string[] shown = PrintTests.Previewed(h, () => Host.Tool(f, "预览"));
                    Assert.Equal("科目分析表", shown[0]);
                    Assert.Contains("R1|项目一|500.00|0.00|-500.00", shown);
                    Host.Tool(f, "关闭");
                });
            }
            finally { Host.Run(h => Clean()); made.ForEach(System.IO.File.Delete); }
        }

        /// <summary>资产负债表: level-1 subjects of classes 1/5 left and 2/3/4 right, balances at the year start and the term's month end, totals in the last row.</summary>
        [Fact]
        public void BalanceSheetByClass()
        {
            var made = BookTests.ProgramTemplates("zcfzbA4");
            try
            {
                Host.Run(h =>
                {
                    Setup();
                    // This opens without Open<T>, so no date pickers are set; subjects of classes
                    // 1/5 are on the left and 2/3/4 on the right.
                    var f = h.Open<AssetDebtForm>(82);
                    // The middle row is blank, and the last row holds the section totals.
                    Assert.Equal(new[] { "科目1991|1991|1000.00|1400.00|科目4991|4991|0.00|500.00", "|||||||", "资产部类合计||1000.00|1400.00|负债部类合计||0.00|500.00" }, Rows(f.fpSpread1.ActiveSheet));
                    string[] shown = PrintTests.Previewed(h, () => Host.Tool(f, "预览"));
                    Assert.Equal("资产负债表", shown[0]);
                    Assert.Contains("资产合计：1000.00  1400.00    负债合计：0.00  500.00", shown[1]);
                    Host.Tool(f, "关闭");
                });
            }
            finally { Host.Run(h => Clean()); made.ForEach(System.IO.File.Delete); }
        }

        /// <summary>单位资产负债表 needs the budget-unit element in use.</summary>
        [Fact]
        public void UnitBalanceSheetNeedsBudgetUnits()
        {
            Host.Run(h =>
            {
                string said = null;
                // The message handler is queued before the screen opens because the check runs as
                // the form loads; the form still opens with its title.
                h.Then(m => { said = Host.Message(m); Host.Press(m, "OK"); });
                var f = h.Open<AssetDebtForm>(83);
                Assert.Equal("当前账套未设置预算单位辅助核算，无法按单位查询资产负债表！", said);
                Assert.Equal("单位资产负债表", f.Text);
                Host.Tool(f, "关闭");
            });
        }

        /// <summary>单位资产负债表: the chosen budget unit's initial balances and voucher lines by class (the first unit at load, 001, with those of its child 001001); 导出 writes the sheet.</summary>
        [Fact]
        public void UnitBalanceSheetOfChosenUnit()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "单位" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".xls");
            // Subquery for the budget-unit element's id, reused in the link insert and in cleanup.
            const string unit = "(select accteltid from t_fmelement where acctid=1 and reffieldcode='BDGAGENCY')";
            try
            {
                Host.Run(h =>
                {
                    FormulaTests.Vouchers();
                    Scalar("insert into t_fmelement (acctid, accteltcode, accteltname, reffieldcode, reffieldname) values (1, 'UNITINFO', '预算单位', 'BDGAGENCY', '预算单位')");
                    Scalar("insert into t_fmsubjelt (subjid, accteltid) select subjid, " + unit + " from t_fmsubject where acctid=1 and subjcode='1991'");
                    // Only unit 2 gets an initial debit of 70 on 1991.
                    Scalar("insert into t_fmsubjeltinitblc (subjid, blcdc, blcvalue, bdgagency) select subjid, '借', 70, 2 from t_fmsubject where acctid=1 and subjcode='1991'");
                    // The lines of voucher 9901 belong to unit 3, so they appear only for the unit
                    // chosen below.
                    Scalar("update t_fmcreditem set bdgagency=3 where credid=9901");
                    var f = h.Open<AssetDebtForm>(83);
                    // On load both 1991 columns show the 70 initial balance, and 4991 is empty.
                    Assert.Equal("科目1991|1991|70.00|70.00|科目4991|4991||", Rows(f.fpSpread1.ActiveSheet)[0]);
                    // Choosing unit code 3 and refreshing shows only that unit's voucher lines,
                    // with an empty start column and 500.00 on both sides.
                    f.cboSubjEltSelect.SetSelectedBm("3");
                    Host.Tool(f, "刷新");
                    Assert.Equal("科目1991|1991||500.00|科目4991|4991||500.00", Rows(f.fpSpread1.ActiveSheet)[0]);
                    h.Then(save => { Host.All<ComboBox>(save).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file; Host.Press(save, "Save"); }).ThenClick("OK");
                    Host.Tool(f, "导出");
                    Host.Tool(f, "关闭");
                });
                Assert.True(new System.IO.FileInfo(file).Length > 0);
            }
            finally
            {
                Host.Run(h => { Scalar("delete from t_fmsubjelt where accteltid=" + unit); Scalar("delete from t_fmelement where acctid=1 and reffieldcode='BDGAGENCY'"); FormulaTests.Clean(); });
                System.IO.File.Delete(file);
            }
        }

        /// <summary>设置 with several items (the 自定义设置 dialog): 账务科目 1991 and 自定义项1 R1.</summary>
        static void AutoSettings(Host h, Form f)
        {
            h.Then(d => { var c = (BPCdtAutoDefineForm)d; c.BeginInvoke((Action)(() =>
            {
                c.treElementCode.SelectedIndex = Names(c.treElementCode).ToList().IndexOf("自定义项1");
                // ↓ adds the element and gives it its own item box, index 1; box 0 stays 账务科目.
                Host.Press(c, "↓");
                c.txtRpName.Text = "科目项目";
                Tick(c.bpCdtConfigCtrl, 0, "1991");
                Tick(c.bpCdtConfigCtrl, 1, "R1");
                Host.Press(c, "保存");
                Host.Press(c, "关闭");
            })); }).ThenClick("OK");
            Host.Tool(f, "设置");
        }

        /// <summary>
        /// 自定义汇总表: 设置 builds a code/name column pair per item; 刷新 gives each combination's opening (element balance and earlier
        /// lines), debits, credits and closing; 匹配下级科目 groups by the line's subject and clears 显示零值 (and the other way round).
        /// </summary>
        [Fact]
        public void AutoQueryByItemCombination()
        {
            try
            {
                Host.Run(h =>
                {
                    Setup();
                    h.ThenClick("OK");
                    var f = Open<BPCdtAutoQueryForm>(h, 84);
                    AutoSettings(h, f);
                    Assert.Equal("科目编码|科目名称|自定义项1编码|自定义项1名称", string.Join("|", Enumerable.Range(0, 4).Select(c => f.grdReport.ColumnHeader.Cells[0, c].Text)));
                    Host.Tool(f, "刷新");
                    // Opening balance 300 (借) + debit 500 − credit 0 = closing balance 800 (借).
                    Assert.Equal(new[] { "1991|科目1991|R1|项目一|借|300.00|500.00|.00|借|800.00" }, Rows(f.grdReport));
                    f.chkWithZero.Checked = true;
                    f.chkWithChildSubj.Checked = true;
                    // Ticking 匹配下级科目 clears 显示零值.
                    Assert.False(f.chkWithZero.Checked);
                    Host.Tool(f, "刷新");
                    Assert.Equal(new[] { "199101|科目199101|R1|项目一|借|300.00|500.00|.00|借|800.00" }, Rows(f.grdReport));
                    Host.Tool(f, "关闭");
                });
            }
            finally { Host.Run(h => Clean()); }
        }

        /// <summary>自定义交叉表: the first item's values become column blocks of the six balance columns.</summary>
        [Fact]
        public void CrossQueryBlocksPerSubject()
        {
            try
            {
                Host.Run(h =>
                {
                    Setup();
                    h.ThenClick("OK");
                    var f = Open<BPCdtCrossQueryForm>(h, 85);
                    AutoSettings(h, f);
                    Host.Tool(f, "刷新");
                    // 账务科目 1991, the first item, becomes a header block starting at column 2,
                    // above the six balance columns; the second header row names the remaining
                    // item's columns.
                    Assert.Equal("[1991]科目1991", f.grdReport.ColumnHeader.Cells[0, 2].Text);
                    Assert.Equal("自定义项1编码", f.grdReport.ColumnHeader.Cells[1, 0].Text);
                    Assert.Equal(new[] { "R1|项目一|借|300.00|500.00|.00|借|800.00" }, Rows(f.grdReport));
                    Host.Tool(f, "关闭");
                });
            }
            finally { Host.Run(h => Clean()); }
        }

        /// <summary>
        /// 手工查询表: the load opens the account's first stored Excel template with the report functions; 刷新 recalculates for
        /// the chosen dates; 保存 (after a confirmation) stores the sheet as shown back under the same code.
        /// </summary>
        [Fact]
        public void ManualQueryTemplateRecalculatesAndSaves()
        {
            try
            {
                Host.Run(h =>
                {
                    Setup();
                    // All of account 1's manual templates are deleted first, so the one inserted
                    // here is the first the screen loads.
                    Scalar("delete from t_fmmenualreport where acctid=1");
                    var sheet = new FarPoint.Win.Spread.SheetView { RowCount = 1, ColumnCount = 2 };
                    var book = new FarPoint.Win.Spread.FpSpread();
                    book.Sheets.Add(sheet);
                    sheet.Cells[0, 0].Formula = "FMTermInitValue(\"1991\")";
                    var ms = new System.IO.MemoryStream();
                    book.SaveExcel(ms);
                    // The workbook bytes are stored as the report under code QC.
                    Scalar("insert into t_fmmenualreport (acctid, userid, menualname, menualcode, report) values (1, 1, '期初', 'QC', @p0)", ms.ToArray());
                    var f = h.Open<MenualQueryForm>(86);
                    f.datStart.Value = DateTime.Parse("2026-04-01");
                    f.datEnd.Value = DateTime.Parse("2026-04-30");
                    Host.Tool(f, "刷新");
                    // With the April range, the formula in cell [0,0] evaluates to 1500.
                    Assert.Equal(1500m, Convert.ToDecimal(f.grdBalance.Sheets[0].Cells[0, 0].Value));
                    f.grdBalance.Sheets[0].Cells[0, 1].Text = "备注";
                    // The first OK confirms the save and the second dismisses the success message.
                    h.ThenClick("OK").ThenClick("OK");
                    Host.Tool(f, "保存");
                    // The count stays at 1, so saving replaces the QC row instead of adding one.
                    Assert.Equal(1L, Scalar("select count(*) from t_fmmenualreport where acctid=1 and menualcode='QC'"));
                    Host.Tool(f, "关闭");
                    f = h.Open<MenualQueryForm>(86);
                    // Reopening the screen shows the edited cell, which shows the sheet was stored
                    // as displayed.
                    Assert.Equal("备注", f.grdBalance.Sheets[0].Cells[0, 1].Text);
                    Host.Tool(f, "关闭");
                });
            }
            finally { Host.Run(h => { Clean(); Scalar("delete from t_fmmenualreport where acctid=1"); }); }
        }

        /// <summary>
        /// Builds a one-cell workbook with the given text and returns its Excel bytes, used as
        /// template content.
        /// </summary>
        internal static byte[] Book(string text)
        {
            var sheet = new FarPoint.Win.Spread.SheetView { RowCount = 1, ColumnCount = 1 };
            var book = new FarPoint.Win.Spread.FpSpread();
            book.Sheets.Add(sheet);
            sheet.Cells[0, 0].Text = text;
            var ms = new System.IO.MemoryStream();
            book.SaveExcel(ms);
            return ms.ToArray();
        }

        /// <summary>Answers the next file dialog with this path.</summary>
        internal static Host Choose(Host h, string path, string button)
        {
            // Returns the host so that further handlers can be chained after the dialog answer.
            return h.Then(d => { Host.All<ComboBox>(d).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path; Host.Press(d, button); });
        }

        /// <summary>
        /// 手工查询表 设置 and the list's 新建 store a chosen .xls under its file name (设置 over one of the same name after OK) and
        /// 设置 shows it; 导出 of the screen and of the list write the sheet.
        /// </summary>
        [Fact]
        public void ManualQueryTemplateImportAndExport()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "手工" + Guid.NewGuid().ToString("N").Substring(0, 6));
            System.IO.Directory.CreateDirectory(dir);
            // Builds the temp folder path of an .xls by name.
            Func<string, string> at = n => System.IO.Path.Combine(dir, n + ".xls");
            System.IO.File.WriteAllBytes(at("new"), Book("二"));
            try
            {
                Host.Run(h =>
                {
                    Scalar("delete from t_fmmenualreport where acctid=1");
                    var f = h.Open<MenualQueryForm>(86);
                    foreach (string text in new[] { "甲", "乙" })
                    {
                        System.IO.File.WriteAllBytes(at("imp"), Book(text));
                        Choose(h, at("imp"), "Open");
                        // The second import uses the same name, imp, so an extra OK accepts
                        // replacing it before the success OK.
                        if (text == "乙") h.ThenClick("OK");
                        h.ThenClick("OK");
                        Host.Tool(f, "设置");
                        Assert.Equal(text, f.grdBalance.Sheets[0].Cells[0, 0].Text);
                    }
                    // The screen's 导出 writes to 屏.xls, and its size is checked after the run.
                    Choose(h, at("屏"), "Save").ThenClick("OK");
                    Host.Tool(f, "导出");
                    h.Then(d => d.BeginInvoke((Action)(() =>
                    {
                        var l = (FMBPCdtMouldListForm)d;
                        Host.Tool(l, "新建");
                        // 新建 in the list imports new.xls through the open dialog queued after this
                        // handler, listing imp and new.
                        Assert.Equal(new[] { "imp", "new" }, Texts(l.lsvOwnerMain));
                        l.lsvOwnerMain.Items[1].Selected = true;
                        Host.Tool(l, "导出");
                        Host.Tool(l, "关闭");
                    })));
                    // These answer, in order, the open dialog for 新建 and the save dialog for the
                    // list's 导出 of the selected new entry.
                    Choose(h, at("new"), "Open").ThenClick("OK");
                    Choose(h, at("表"), "Save").ThenClick("OK");
                    Host.Tool(f, "模版");
                    // Codes are the file names, and descending order gives new before imp.
                    Assert.Equal("new,imp", Scalar("select string_agg(menualcode, ',' order by menualcode desc) from t_fmmenualreport where acctid=1"));
                });
                Assert.True(new System.IO.FileInfo(at("屏")).Length > 0);
                Assert.True(new System.IO.FileInfo(at("表")).Length > 0);
            }
            finally { Host.Run(h => Scalar("delete from t_fmmenualreport where acctid=1")); System.IO.Directory.Delete(dir, true); }
        }

        /// <summary>手工查询表 模版: the list shows the own templates; double-clicking one opens it on the screen; 删除 asks and removes the selected one.</summary>
        [Fact]
        public void ManualQueryTemplateListOpensAndDeletes()
        {
            try
            {
                Host.Run(h =>
                {
                    Scalar("delete from t_fmmenualreport where acctid=1");
                    Scalar("insert into t_fmmenualreport (acctid, userid, menualname, menualcode, report) values (1, 1, '一', 'A', @p0), (1, 1, '二', 'B', @p1)", Book("一"), Book("二"));
                    var f = h.Open<MenualQueryForm>(86);
                    // The load opens the first stored template, A, whose cell reads 一.
                    Assert.Equal("一", f.grdBalance.Sheets[0].Cells[0, 0].Text);
                    h.Then(d => d.BeginInvoke((Action)(() =>
                    {
                        var lv = ((FMBPCdtMouldListForm)d).lsvOwnerMain;
                        Assert.Equal(new[] { "一", "二" }, Texts(lv));
                        DoubleClick(lv, 1);
                    })));
                    Host.Tool(f, "模版");
                    Assert.Equal("二", f.grdBalance.Sheets[0].Cells[0, 0].Text);
                    h.Then(d => d.BeginInvoke((Action)(() =>
                    {
                        var l = (FMBPCdtMouldListForm)d;
                        l.lsvOwnerMain.Items[0].Selected = true;
                        Host.Tool(l, "删除");
                        Assert.Equal(new[] { "二" }, l.lsvOwnerMain.Items.Cast<ListViewItem>().Select(i => i.Text));
                        Host.Tool(l, "关闭");
                    }))).ThenClick("Yes").ThenClick("OK");
                    Host.Tool(f, "模版");
                    Assert.Equal("B", Scalar("select string_agg(menualcode, ',') from t_fmmenualreport where acctid=1"));
                    Host.Tool(f, "关闭");
                });
            }
            finally { Host.Run(h => Scalar("delete from t_fmmenualreport where acctid=1")); }
        }
}
}
