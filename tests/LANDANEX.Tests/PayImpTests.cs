/*
 * Drives the payment-import screen (menu 91) and its rule manager (menu 90) through a UI host, and
 * checks both the controls and the database rows they write. Most tests go through WithRule, which
 * seeds a period, two leaf subjects and a rule for document type 1, and then runs a script of
 * toolbar clicks. Any dialog that a click will raise is queued beforehand with h.Then or
 * ThenClick, so it is answered when it opens. Results are read back with string_agg queries and
 * compared with expected strings. WithRule and RuleIsAddedAndDeleted end with Cleanup, so those
 * tests leave no rules, links or vouchers behind.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LANDANEX.FM.Model.Credense.ImpRule;
using LANDANEX.FM.UI.Credense.PayImplRule.Forms;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>支付导入 (menus 90 导入规则, 91 支付数据导入) over the host's direct-payment documents ZF001-ZF003.</summary>
    public class PayImpTests
    {
        /// <summary>
        /// Computed once when the class loads, so every test seeds, closes and deletes the same
        /// period code.
        /// </summary>
        static readonly string Term = DateTime.Now.ToString("yyyy-MM");

        static void Cleanup()
        {
            // Child rows are deleted before parents: rule items, then elements, rules and configs.
            // Voucher items are found through their vouchers' account and period, so they must go
            // before the t_fmcredense rows. Every @p0 binds to Term.
            Host.Scalar("delete from t_fmpayimpruleitem; delete from t_fmpayimpruleelt; delete from t_fmpayimprule; delete from t_fmpayimpconfig;"
                + " delete from t_fmpayimpreco; delete from t_fmpayimprecoitem; delete from t_fmpayimpexclude; delete from t_fmoperatelog where menuid=91;"
                + " delete from t_fmcreditem where credid in (select credid from t_fmcredense where acctid=1 and acctterm=@p0);"
                + " delete from t_fmcredense where acctid=1 and acctterm=@p0; delete from t_fmsubject where acctid=1 and subjcode in ('9901', '9902');"
                + " delete from t_fmacctterm where acctid=1 and termcode=@p0", Term);
        }

        /// <summary>
        /// The login month's period (活动), subjects 9901/9902 and a rule for document 1 whose condition is
        /// 预算单位 in the given items (多值匹配), with those subjects; opens 支付数据导入 (91) over 2026-01 and runs body.
        /// </summary>
        static void WithRule(Action<Host, FM.UI.Credense.PayImp.Forms.PayImpForm> body, params int[] units)
        {
            // The finally block runs Cleanup even when an assertion inside body throws, so a
            // failed test does not leave a rule behind for the next one.
            try
            {
                // The period starts as 活动. ExcludedDocumentsAreMadeFromTheExcludedView later sets
                // it to 结账 to make 查询 refuse.
                Host.Scalar("insert into t_fmacctterm (acctid, termcode, termname, termstatus) values (1, @p0, @p0, '活动')", Term);
                Host.Scalar("insert into t_fmsubject (acctid, subjcode, subjname, isleaf, levelno) values (1, '9901', '测试借', 1, 1), (1, '9902', '测试贷', 1, 1)");
                // Subject ids are read back by code rather than assumed, because the insert does
                // not supply them.
                Func<string, int> subj = code => Convert.ToInt32(Host.Scalar("select subjid from t_fmsubject where acctid=1 and subjcode=@p0", code));
                // One rule item is made per units argument. With units 2, 查询 lists ZF001 and
                // ZF003. With units 2 and 3, ZF002 is listed too.
                var elt = new FMPayImpRuleEltModel { ELEMENTCODE = "UNITINFO", COLUMNID = 903, MATCHTYPEID = 3, VoucherID = 1,
                    FMPAYIMPRULEITEMLIST = units.Select(u => new FMPayImpRuleItemModel { ITEMID = u }).ToList() };
                // The config and its query rule share code R1. Debit 9901 and credit 9902 are the
                // default subjects, which give the "9901 借 / 9902 贷" lines when no detail rule
                // applies.
                var config = new FMPayImpConfigModel { ACCTID = 1, CONFIGCODE = "R1", CONFIGNAME = "直接支付", VOUCHERID = 1,
                    FMPAYIMPQUERYRULE = new FMPayImpRuleModel { RULECODE = "R1", DSUBJECT = subj("9901"), CSUBJECT = subj("9902"), FMPAYIMPRULEELTLIST = new System.Collections.Generic.List<FMPayImpRuleEltModel> { elt } } };
                string msg = "";
                // The rule is stored through the business-layer service, and msg carries its
                // failure text into the assertion message.
                Assert.True(FM.BLL.FMBOFactory.GetFMPayImpConfigService().CreateFMPayImpConfig(config, ref msg), msg);
                Host.Run(h =>
                {
                    var f = h.Open<FM.UI.Credense.PayImp.Forms.PayImpForm>(91);
                    // The date range is set before body, so each test's 查询 searches the same
                    // range. The later test that reloads the screen must set the range again.
                    f.startdateText.DateTime = new DateTime(2026, 1, 1);
                    f.enddateText.DateTime = new DateTime(2026, 1, 31);
                    body(h, f);
                });
            }
            finally
            {
                Cleanup();
            }
        }

        static string[] Docs(FM.UI.Credense.PayImp.Forms.PayImpForm f)
        {
            // Column 2 of the main grid holds the document code. The array is empty once every
            // listed document has been imported or excluded.
            return Enumerable.Range(0, f.grdMainVoucher.ActiveSheet.RowCount).Select(r => f.grdMainVoucher.ActiveSheet.Cells[r, 2].Text).ToArray();
        }

        /// <summary>查询 lists the documents of 财政局本级; 全选, 制证 makes one voucher per document, a debit/credit pair (9901/9902) per detail row (一贷一借), and links it; the voucher's 来源 shows it.</summary>
        [Fact]
        public void ImportMakesOneVoucherPerDocument()
        {
            WithRule((h, f) =>
            {
                Host.Tool(f, "查询");
                // ZF002 is not listed because the rule's condition holds unit 2 only.
                Assert.Equal(new[] { "ZF001", "ZF003" }, Docs(f));
                Host.Tool(f, "全选");
                // 全选 copies each listed document into grdAddInfo, giving one row per document.
                Assert.Equal(2, f.grdAddInfo.ActiveSheet.RowCount);
                string said = null;
                // Queued before 制证 because the dialogs are modal. The first dialog is a
                // confirmation answered OK. The second is the result, whose text is kept in said
                // before it is closed.
                h.ThenClick("OK").Then(m => { said = Host.Message(m); Host.Press(m, "OK"); });
                Host.Tool(f, "制证");
                Assert.Equal("导入凭证成功！", said);
                // Trace: ZF001 has two detail lines, 60 and 40, so its voucher has four items in
                // recono order, each a 9901 debit followed by a 9902 credit. ZF003 has one line of
                // 80. The two vouchers show that 制证 made one voucher per document.
                Assert.Equal("ZF001:9901 借 60.00,9902 贷 60.00,9901 借 40.00,9902 贷 40.00;ZF003:9901 借 80.00,9902 贷 80.00", Host.Scalar("select string_agg(r.voucherno || ':' || (select string_agg(s.subjcode || ' ' || i.dc || ' ' || i.funds, ',' order by i.recono)"
                    + " from t_fmcreditem i join t_fmsubject s on s.subjid=i.subjid where i.credid=r.credid), ';' order by r.voucherno) from t_fmpayimpreco r where r.acctid=1 and r.vouchertypeid=1"));
                // Imported documents drop out of the 未导入 view.
                Assert.Empty(Docs(f));

                var c = h.Open<FM.UI.Credense.Credense.Forms.FMCredenseForm>(31);   // 来源 of the last voucher: its document
                int rows = 0;
                // The handler is queued before 来源 so that it catches the source dialog, reads its
                // row count and closes it.
                h.Then(d => { rows = ((FM.UI.Credense.Credense.Forms.CredenseSourceForm)d).DataSource.Rows.Count; d.Close(); });
                Host.Tool(c, "来源");
                Assert.Equal(1, rows);
            }, 2);
        }

        /// <summary>A left mouse press (or double-click) on a cell of a grid.</summary>
        static void Mouse(FarPoint.Win.Spread.FpSpread g, int row, int col, string what = "OnMouseDown")
        {
            // The column is scrolled into view first so that GetCellRectangle returns an on-screen
            // rectangle in viewport 0,0.
            g.ShowColumn(0, col, FarPoint.Win.Spread.HorizontalPosition.Nearest);
            var rc = g.GetCellRectangle(0, 0, row, col);
            // The protected OnMouseDown or OnMouseDoubleClick is invoked by reflection, with one
            // left click at the centre of the cell.
            typeof(FarPoint.Win.Spread.FpSpread).GetMethod(what, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(g, new object[] { new MouseEventArgs(MouseButtons.Left, 1, rc.X + rc.Width / 2, rc.Y + rc.Height / 2, 0) });
        }

        /// <summary>The rule list keeps its 260 px on the left; the document grids take the rest of the maximized screen; the date boxes show short dates.</summary>
        [Fact]
        public void DocumentGridsFillTheScreen()
        {
            WithRule((h, f) =>
            {
                f.WindowState = FormWindowState.Maximized;
                Application.DoEvents();
                // Allows up to 300 px for the 260 px rule list plus borders. Any larger gap means
                // the grid has not stretched.
                Assert.InRange(f.grpMainVoucher.Width, f.ClientSize.Width - 300, f.ClientSize.Width);
                // The text must equal the short date, with no time part.
                Assert.Equal(f.startdateText.DateTime.ToShortDateString(), f.startdateText.Text);
                Assert.Equal(f.dtpMakeDate.Value.ToShortDateString(), f.dtpMakeDate.Text);
            }, 2);
        }

        /// <summary>
        /// Ticking documents adds their rows below (unticking takes one off) and shows the ticked one's detail;
        /// 合并生成一张凭证 makes one voucher of them; 已导入 shows its number; 全选/全清 on the rest.
        /// </summary>
        [Fact]
        public void TickedDocumentsMakeOneVoucher()
        {
            WithRule((h, f) =>
            {
                Host.Tool(f, "查询");
                // With units 2 and 3 the rows are ZF001, ZF002 and ZF003. Rows 0, 1 and 2 are
                // ticked, then row 1 is unticked, leaving ZF001 and ZF003. The last click leaves
                // ZF002 as the shown detail.
                foreach (int r in new[] { 0, 1, 2, 1 }) Mouse(f.grdMainVoucher, r, 0);
                Assert.Equal("ZF001,ZF003", string.Join(",", Enumerable.Range(0, f.grdAddInfo.ActiveSheet.RowCount).Select(r => f.grdAddInfo.ActiveSheet.Cells[r, 0].Text)));
                Assert.Equal(1, f.grdDetailVoucher.ActiveSheet.RowCount - 1);   // ZF002's line and the sum row
                f.chkMakeOne.Checked = true;
                // Merging hides the second document's row in grdAddInfo, since it no longer gets
                // its own voucher.
                Assert.False(f.grdAddInfo.ActiveSheet.Rows[1].Visible);
                h.ThenClick("OK").ThenClick("OK");
                Host.Tool(f, "制证");
                Assert.Equal("1 6", Host.Scalar("select count(distinct r.credid) || ' ' || (select count(*) from t_fmcreditem i where i.credid=max(r.credid)) from t_fmpayimpreco r where r.voucherno in ('ZF001', 'ZF003')"));   // 3 detail lines, 借 and 贷
                // One link row is kept per voucher line: four for ZF001's two detail lines and two
                // for ZF003's one line.
                Assert.Equal("ZF001,ZF001,ZF001,ZF001,ZF003,ZF003", Host.Scalar("select string_agg(voucherno, ',' order by voucherno) from t_fmpayimprecoitem"));
                // Only the unticked document is still unimported.
                Assert.Equal(new[] { "ZF002" }, Docs(f));
                Host.Tool(f, "全选");
                Host.Tool(f, "全清");
                Assert.Equal(0, f.grdAddInfo.ActiveSheet.RowCount);
                // ToUpper is applied because the tick cell's text casing is not fixed; an unticked
                // cell reads false.
                Assert.Equal("FALSE", f.grdMainVoucher.ActiveSheet.Cells[0, 0].Text.ToUpper());
                f.radImp.Checked = true;
                CredenseTests.Typing(f.grdConditionList, 0, 1, "ZF003");   // 单据编号, not committed before 查询
                Host.Tool(f, "查询");
                Assert.Equal(new[] { "ZF003" }, Docs(f));
                // Builds the latest imported voucher's number as its type character, a dash and
                // credno, which is how the 已导入 view shows it in column 0.
                string no = Host.Scalar("select t.credtypechar || '-' || c.credno from t_fmcredense c join t_fmcredtype t on t.credtypeid=c.credtypeid where c.credid=(select max(credid) from t_fmpayimpreco)").ToString();
                Assert.Equal(no, f.grdMainVoucher.ActiveSheet.Cells[0, 0].Text);
            }, 2, 3);
        }

        /// <summary>Picks the subject with this code in the subject dialog that opens next.</summary>
        static void Subject(Host h, string code)
        {
            // The handler must be queued before the click that opens the subject dialog. First
            // throws if no item has exactly this code. The same dialog is used for summary
            // templates, as with T9.
            h.Then(d =>
            {
                ((FM.UI.Common.SelectElementItemListForm)d).ListView.Items.Cast<ListViewItem>().First(i => i.Text == code).Selected = true;
                // Setting DialogResult closes the modal dialog with OK.
                d.DialogResult = DialogResult.OK;
            });
        }

        /// <summary>
        /// 修改 with 启用细单规则: two detail rows are added (subjects picked by double-click), a third without subjects keeps the
        /// selection until deleted, and the second deleted; 保存 stores
        /// detail rule 01, and 制证 takes its subjects (9902 借, 9901 贷) for every detail line.
        /// </summary>
        [Fact]
        public void DetailRuleGivesTheSubjectsOfDetailLines()
        {
            WithRule((h, f) =>
            {
                // The rule manager opens while the import screen f is still open.
                // RuleSaveRefreshesOnlyAnOpenImportScreen relies on this too.
                var rules = h.Open<FMPayImpRuleManagerForm>(90);
                Host.Tool(rules, "修改");
                rules.cbUseDetail.Checked = true;
                for (int row = 0; row < 2; row++)
                {
                    rules.btAdd.PerformClick();
                    Host.All<ToolStrip>(rules.payImpRule2).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == "增加规则项").PerformClick();
                    // The combos are indexed as found: index 1 is the field and index 0 is the
                    // match type, as the two Choose calls assume.
                    var combos = Host.All<Infragistics.Win.UltraWinEditors.UltraComboEditor>(rules.payImpRule2).ToList();
                    Choose(combos[1], "BDGAGENCY-预算单位");
                    Choose(combos[0], "全值匹配");
                    foreach (var code in new[] { "9902", "9901" })
                    {
                        Subject(h, code);
                        // Column 2 holds the debit subject and column 3 the credit subject, which
                        // gives 9902 借 and 9901 贷 in the result.
                        int col = code == "9902" ? 2 : 3;
                        // The press selects the cell first. The double-click then opens the
                        // subject dialog queued by Subject.
                        Mouse(rules.fpItemRule, row, col);
                        Mouse(rules.fpItemRule, row, col, "OnMouseDoubleClick");
                    }
                }
                rules.btAdd.PerformClick();
                string refused = null;
                h.Then(m => { refused = Host.Message(m); Host.Press(m, "OK"); });
                // Leaving the third row, which has no subjects, raises the incomplete-row message,
                // and the active row stays on that row.
                Mouse(rules.fpItemRule, 0, 1);
                Assert.Equal("第3行的细单规则设置不完整，请录入借方科目！", refused);
                Assert.Equal(2, rules.fpItemRule.ActiveSheet.ActiveRowIndex);
                rules.btDelete.PerformClick();
                // After the third row is deleted, row 1 still shows code 02. The next delete
                // removes it, so only rule 01 is saved.
                Assert.Equal("02", rules.fpItemRule.ActiveSheet.Cells[1, 1].Text);
                rules.btDelete.PerformClick();
                h.ThenClick("OK");
                Host.Tool(rules, "保存");
                // The 全值匹配 condition on BDGAGENCY is stored as the SQL text "x.BDGAGENCY is not
                // null". The query expects exactly one rule for document type 1.
                Assert.Equal("01 9902 9901 x.BDGAGENCY is not null", Host.Scalar("select string_agg(r.rulecode || ' ' || d.subjcode || ' ' || c.subjcode || ' ' || r.wheresql, ';') from t_fmpayimprule r"
                    + " join t_fmsubject d on d.subjid=r.dsubject join t_fmsubject c on c.subjid=r.csubject where r.vchtypeid=1"));
                f.startdateText.DateTime = new DateTime(2026, 1, 1);   // the screen reloaded
                f.enddateText.DateTime = new DateTime(2026, 1, 31);
                Host.Tool(f, "查询");
                Assert.Equal(new[] { "ZF001", "ZF003" }, Docs(f));
                Host.Tool(f, "全选");
                string said = null;
                h.ThenClick("OK").Then(m => { said = Host.Message(m); Host.Press(m, "OK"); });
                Host.Tool(f, "制证");
                Assert.Equal("导入凭证成功！", said);
                // The amounts match the first test, but the detail rule's subjects replace the
                // config's defaults, so debit and credit swap.
                Assert.Equal("9902 借 60.00,9901 贷 60.00,9902 借 40.00,9901 贷 40.00", Host.Scalar("select string_agg(s.subjcode || ' ' || i.dc || ' ' || i.funds, ',' order by i.recono)"
                    + " from t_fmcreditem i join t_fmsubject s on s.subjid=i.subjid where i.credid=(select credid from t_fmpayimpreco where voucherno='ZF001')"));
            }, 2);
        }

        /// <summary>Clicks the "..." button of an editor.</summary>
        static void Pick(Control editor)
        {
            // Controls[0] is taken to be the editor's "..." button. Its protected OnClick is
            // called by reflection.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor.Controls[0], new object[] { EventArgs.Empty });
        }

        static void Choose(Infragistics.Win.UltraWinEditors.UltraComboEditor combo, string text)
        {
            var all = Enumerable.Range(0, combo.Items.Count).Select(i => combo.Items[i].DisplayText).ToList();
            // On failure the message names the combo and lists every item it offers.
            Assert.True(all.Contains(text), combo.Name + ":" + string.Join(",", all));
            combo.SelectedIndex = all.IndexOf(text);
        }

        /// <summary>新增 a rule: code, name, document picked in the tree, one condition (预算单位, 全值匹配), subjects; 保存; then 删除.</summary>
        [Fact]
        public void RuleIsAddedAndDeleted()
        {
            // This test runs without WithRule, so no period or subjects are seeded. The finally
            // block still calls Cleanup.
            try
            {
                Host.Run(h =>
                {
                    var f = h.Open<FMPayImpRuleManagerForm>(90);
                    Host.Tool(f, "新增");
                    f.txtRuleCode.Text = "R1";
                    f.txtRuleName.Text = "直接支付";
                    h.Then(d =>
                    {
                        var tree = Host.All<TreeView>(d).Single();
                        // Find searches every level of the tree for the key VD1, and Single
                        // requires exactly one match.
                        tree.SelectedNode = tree.Nodes.Find("VD1", true).Single();
                        Host.Press(d, "确定");
                    });
                    Pick(f.txtVoucherSel);
                    Assert.Equal("[1]直接支付申请书", f.txtVoucherSel.Text);
                    Host.Tool(f, "增加规则项");
                    var combos = Host.All<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f.payImpRule1).ToList();
                    Choose(combos[1], "BDGAGENCY-预算单位");
                    Choose(combos[0], "全值匹配");
                    // The subject ids are set in Tag directly instead of through the picker. The
                    // check after saving looks for dsubject 1.
                    f.txtDSubject.Tag = 1;
                    f.txtCSubject.Tag = 2;
                    h.ThenClick("OK");
                    Host.Tool(f, "保存");
                    Assert.Equal("x.BDGAGENCY is not null", Host.Scalar("select r.wheresql from t_fmpayimprule r join t_fmpayimpconfig c on c.configid=r.ruleid where c.configcode='R1' and c.voucherid=1 and r.dsubject=1"));
                    Assert.Equal(1, f.fpsPayImpRule.ActiveSheet.RowCount);
                    // 删除 is preceded by two dialogs, each answered OK.
                    h.ThenClick("OK").ThenClick("OK");
                    Host.Tool(f, "删除");
                    // count(*) comes back as a 64-bit value, hence 0L.
                    Assert.Equal(0L, Host.Scalar("select count(*) from t_fmpayimprule"));
                });
            }
            finally
            {
                Cleanup();
            }
        }

        /// <summary>
        /// A summary template picked for all ({BILLCODE} filled from the document, the month added) and, for the
        /// second document, subjects picked in its row (9902 借, 9901 贷) make its voucher lines; then 关闭.
        /// </summary>
        [Fact]
        public void SummaryAndRowSubjectsArePicked()
        {
            // The summary template is inserted before WithRule and removed in its own finally
            // block, because Cleanup does not touch t_fmacctabst.
            Host.Scalar("insert into t_fmacctabst (acctid, abstcode, abstname, isuseabst, absthead, abstinmonth) values (1, 'T9', '付款', 1, '付{BILLCODE}款', 1)");
            try
            {
                WithRule((h, f) =>
                {
                    // The subject dialog helper also picks the summary template T9 for txtAbst.
                    Subject(h, "T9");
                    Pick(f.txtAbst);
                    Host.Tool(f, "查询");
                    Host.Tool(f, "全选");
                    Subject(h, "9902");
                    // Row 1 of grdAddInfo is ZF003. Columns 6 and 7 take the debit and credit
                    // subjects, and column 5 shows the summary.
                    Mouse(f.grdAddInfo, 1, 6);
                    Subject(h, "9901");
                    Mouse(f.grdAddInfo, 1, 7);
                    Assert.Equal("付款 [9902]测试贷 [9901]测试借", string.Join(" ", new[] { 5, 6, 7 }.Select(c => f.grdAddInfo.ActiveSheet.Cells[1, c].Text)));
                    h.ThenClick("OK").ThenClick("OK");
                    Host.Tool(f, "制证");
                    // {BILLCODE} becomes ZF003, and because abstinmonth is 1 the two-digit month
                    // and 月 are appended. Both voucher lines get the same summary.
                    Assert.Equal("付ZF003款" + DateTime.Now.ToString("MM") + "月 9902 借,付ZF003款" + DateTime.Now.ToString("MM") + "月 9901 贷", Host.Scalar("select string_agg(i.abstname || ' ' || s.subjcode || ' ' || i.dc, ',' order by i.recono)"
                        + " from t_fmcreditem i join t_fmsubject s on s.subjid=i.subjid where i.credid=(select credid from t_fmpayimpreco where voucherno='ZF003')"));
                    Host.Tool(f, "关闭");
                    Assert.True(f.IsDisposed);
                }, 2);
            }
            finally
            {
                Host.Scalar("delete from t_fmacctabst where abstcode='T9'");
            }
        }

        /// <summary>
        /// In 新增 the document is found by its code and taken by double-click, the subjects picked, a condition added
        /// twice and one removed; 取消 shows the stored rule again. 关闭 while editing asks first.
        /// </summary>
        [Fact]
        public void RuleEditIsCancelledAndClosed()
        {
            WithRule((h, f) =>
            {
                var rules = h.Open<FMPayImpRuleManagerForm>(90);
                Host.Tool(rules, "新增");
                h.Then(d =>
                {
                    // The voucher selection dialog takes the typed code and picks the document on
                    // a double-click of its tree.
                    var sel = (FMVoucherSelForm)d;
                    sel.txtCode.Text = "030101";
                    typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(sel.tvVmVoucher, new object[] { EventArgs.Empty });
                });
                Pick(rules.txtVoucherSel);
                Subject(h, "9901");
                Pick(rules.txtDSubject);
                Subject(h, "9902");
                Pick(rules.txtCSubject);
                Assert.Equal("[1]直接支付申请书 [9901]测试借 [9902]测试贷", string.Join(" ", rules.txtVoucherSel.Text, rules.txtDSubject.Text, rules.txtCSubject.Text));
                // Tag holds the subject id read from the database, not the display text.
                Assert.Equal(Host.Scalar("select subjid from t_fmsubject where acctid=1 and subjcode='9902'"), rules.txtCSubject.Tag);
                Host.Tool(rules, "增加规则项");
                Host.Tool(rules, "增加规则项");
                Host.Tool(rules, "删除规则项");
                // Two conditions added and one removed leave a single condition control.
                Assert.Single(Host.All<FM.UI.Credense.PayImplRule.Forms.Controls.PayImpRuleDomainCtrl>(rules.payImpRule1));
                Host.Tool(rules, "取消");
                Assert.Equal("R1", rules.txtRuleCode.Text);
                // 取消 returns to view mode showing the stored rule R1, so the code box is disabled
                // again.
                Assert.False(rules.txtRuleCode.Enabled);
                Host.Tool(rules, "修改");
                // The first 关闭 while editing is answered Cancel and the form stays open. The
                // second is answered OK and the form is disposed.
                h.ThenClick("Cancel");
                Host.Tool(rules, "关闭");
                Assert.False(rules.IsDisposed);
                h.ThenClick("OK");
                Host.Tool(rules, "关闭");
                Assert.True(rules.IsDisposed);
            }, 2);
        }

        /// <summary>
        /// 排除 marks the documents; they leave the 未导入 view and show under 排除; 制证 there lifts the
        /// mark and makes the vouchers. In a closed period 查询 is refused.
        /// </summary>
        [Fact]
        public void ExcludedDocumentsAreMadeFromTheExcludedView()
        {
            WithRule((h, f) =>
            {
                var said = new System.Collections.Generic.List<string>();
                // Each message box is recorded and then closed, so its order can be checked
                // afterwards.
                Action<Form> note = m => { said.Add(Host.Message(m)); Host.Press(m, "OK"); };
                Host.Tool(f, "查询");
                Host.Tool(f, "全选");
                h.ThenClick("OK").Then(note);
                Host.Tool(f, "排除");
                // Querying again after 排除 raises no further message, so said holds one entry.
                Host.Tool(f, "查询");
                Assert.Equal(new[] { "排除成功！" }, said);
                Assert.Empty(Docs(f));
                f.radExclude.Checked = true;
                Host.Tool(f, "查询");
                // Units 2 and 3 match all three documents, and all of them are now excluded.
                Assert.Equal(new[] { "ZF001", "ZF002", "ZF003" }, Docs(f));
                Host.Tool(f, "全选");
                h.ThenClick("OK").ThenClick("OK");
                Host.Tool(f, "制证");
                // 制证 from the 排除 view deletes the exclusion marks, and every document gets an
                // import link.
                Assert.Equal(0L, Host.Scalar("select count(*) from t_fmpayimpexclude"));
                Assert.Equal("ZF001,ZF002,ZF003", Host.Scalar("select string_agg(voucherno, ',' order by voucherno) from t_fmpayimpreco"));
                // Closing the period makes the next 查询 refuse with the month-closed message.
                Host.Scalar("update t_fmacctterm set termstatus='结账' where acctid=1 and termcode=@p0", Term);
                h.Then(note);
                Host.Tool(f, "查询");
                Assert.Equal("当前登录月份已经月结，不能再导入数据！", said.Last());
            }, 2, 3);
        }

        /// <summary>An open import screen reloads its rule list when a rule is saved; once closed it is left alone (deleting the last rule shows no 没有单据信息).</summary>
        [Fact]
        public void RuleSaveRefreshesOnlyAnOpenImportScreen()
        {
            WithRule((h, f) =>
            {
                var rules = h.Open<FMPayImpRuleManagerForm>(90);
                Host.Tool(rules, "修改");
                rules.txtRuleName.Text = "直接支付2";
                h.ThenClick("OK");
                Host.Tool(rules, "保存");
                // Saving in the rule manager reloads the open import screen's rule list, which
                // shows the new name.
                Assert.Equal("直接支付2", f.grdVoucher.ActiveSheet.Cells[0, 0].Text);
                f.Close();
                // Exactly two dialogs are answered. A 没有单据信息 box from the closed screen would find
                // no handler.
                h.ThenClick("OK").ThenClick("OK");   // no 没有单据信息 from the closed screen
                Host.Tool(rules, "删除");
                Assert.Equal(0L, Host.Scalar("select count(*) from t_fmpayimpconfig"));
            }, 2);
        }

        /// <summary>保存 refuses a rule with no document, then one whose condition has no match type; nothing is stored.</summary>
        [Fact]
        public void IncompleteRuleIsRefused()
        {
            // Without WithRule nothing is seeded, and the test asserts that no config was stored.
            Host.Run(h =>
            {
                var f = h.Open<FMPayImpRuleManagerForm>(90);
                Host.Tool(f, "新增");
                var said = new System.Collections.Generic.List<string>();
                // Queued for the first 保存, which is refused because no document has been picked.
                h.Then(m => { said.Add(Host.Message(m)); Host.Press(m, "OK"); });
                Host.Tool(f, "保存");
                h.Then(d =>
                {
                    var tree = Host.All<TreeView>(d).Single();
                    tree.SelectedNode = tree.Nodes.Find("VD1", true).Single();
                    Host.Press(d, "确定");
                });
                Pick(f.txtVoucherSel);
                Host.Tool(f, "增加规则项");
                Host.Tool(f, "增加规则项");
                // A field is chosen for a condition but no match type is set, which triggers the
                // second refusal.
                Choose(Host.All<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f.payImpRule1).ToList()[1], "BDGAGENCY-预算单位");
                h.Then(m => { said.Add(Host.Message(m)); Host.Press(m, "OK"); });
                Host.Tool(f, "保存");
                Assert.Equal(new[] { "请选择对应单据！", "请将规则项的条件设置完整！" }, said);
                Assert.Equal(0L, Host.Scalar("select count(*) from t_fmpayimpconfig"));
            });
        }
    }
}
