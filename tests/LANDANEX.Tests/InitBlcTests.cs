/*
 * Drives the 期初余额 screen and the subject 迁移 dialog through the UI against the database, and also
 * calls the balance and subject services directly. Each UI test seeds 99xx subjects with Subjects
 * and runs its steps inside Open or Host.Run. It captures values in locals and asserts them once
 * the screen has closed. Dialog handlers are queued with h.Then or ThenClick before the action
 * that opens the dialog. Steps that have to run while a dialog is showing are posted with
 * BeginInvoke. Clean runs before each seeding and again in a finally, so every test ends with
 * account 1 holding no 99xx subjects, no elements and no menu-23 log rows.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using LANDANEX.FM.BLL;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.UI.SubjElement.SubjectManage.Forms;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>期初余额 (menu 23): FMInitValueForm with InitValueFormUIC and its dialogs (调整, 辅助核算期初, 试算); 迁移 from 会计科目 (menu 21).</summary>
    public class InitBlcTests
    {
        static object Scalar(string sql, params object[] v) { return Host.Scalar(sql, v); }

        static void Clean()
        {
            // Rows that reach the 99xx subjects through a subquery on t_fmsubject are deleted
            // before the subjects themselves. If the subjects went first, those subqueries would
            // match nothing and the rows would stay behind.
            Scalar("delete from t_fmcreditem where recoid=-99");
            Scalar("delete from t_fmsubjeltinitblc where subjid in (select subjid from t_fmsubject where subjcode like '99%')");
            Scalar("delete from t_fmsubjelt where subjid in (select subjid from t_fmsubject where subjcode like '99%')");
            Scalar("delete from t_fmsubject where subjcode like '99%'");
            Scalar("delete from t_fmelement where acctid=1");
            Scalar("delete from t_fmoperatelog where menuid=23");
            // Puts account 1 back to accountflag 0, undoing the update in
            // OnceTheBooksAreOpenedTheBalanceMovesByAnAdjustment, so the next test starts from
            // flag 0.
            Scalar("update t_fmsysacct set accountflag=0 where acctid=1");
        }

        /// <summary>9901 (资产) with leaves 990101 and 990102; balances as "code:dc:value".</summary>
        static void Subjects(params string[] balances)
        {
            // Cleaning first means rows left by an earlier failed run cannot clash with the codes
            // inserted next.
            Clean();
            // One parent, 9901 (isleaf 0, level 1), and two leaves at level 2 linked to it through
            // superitemcode, all with subjtypeid 1 in account 1.
            Scalar("insert into t_fmsubject (acctid, subjcode, subjname, superitemcode, isleaf, levelno, subjtypeid) values"
                + " (1, '9901', '资产类', '', 0, 1, 1), (1, '990101', '现金', '9901', 1, 2, 1), (1, '990102', '存款', '9901', 1, 2, 1)");
            foreach (string b in balances)
            {
                // For example "990101:借:100" splits into code, direction and amount. The amount is
                // parsed to decimal so initvalue gets a number; a string without two colons makes
                // p[2] throw IndexOutOfRangeException.
                string[] p = b.Split(':');
                Scalar("update t_fmsubject set initdc=@p1, initvalue=@p2 where subjcode=@p0", p[0], p[1], decimal.Parse(p[2]));
            }
        }

        static object Column(string column, string code)
        {
            // The column text is pasted into the SQL, so callers can pass an expression such as
            // "yeardc || ' ' || yearblc" and get a single string back; the code is bound as a
            // parameter.
            return Scalar("select " + column + " from t_fmsubject where acctid=1 and subjcode=@p0", code);
        }

        /// <summary>
        /// Tests call this inside the Open body, because the finally in Open runs Clean and deletes
        /// the subjects.
        /// </summary>
        static decimal Value(string code) { return Convert.ToDecimal(Column("initvalue", code)); }

        static int Row(FpSpread g, string code)
        {
            // Column 0 of the grid holds the subject code. First throws InvalidOperationException
            // when no row has that code, which fails the test at that point.
            return Enumerable.Range(0, g.ActiveSheet.RowCount).First(r => (string)g.ActiveSheet.Cells[r, 0].Value == code);
        }

        /// <summary>A double-click on a cell: it becomes the active cell, then CellDoubleClick.</summary>
        static void DoubleClick(FpSpread g, int row, int col)
        {
            // The cell is made active before the event, the way a real double-click would leave
            // it, in case the handler reads the active cell.
            g.ActiveSheet.SetActiveCell(row, col);
            // Reads the delegate behind the CellDoubleClick event from its private instance field,
            // so the screen's subscribed handlers run without a mouse. If nothing subscribed, the
            // field is null and the next line throws NullReferenceException.
            var handler = (Delegate)typeof(FpSpread).GetField("CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(g);
            handler.DynamicInvoke(g, new CellClickEventArgs(null, row, col, 0, 0, MouseButtons.Left, false, false));
        }

        /// <summary>Opens 期初余额 from the menu, runs body on it (body queues the dialogs it opens), then 关闭.</summary>
        static void Open(Action<Host, FMInitValueForm> body)
        {
            try
            {
                Host.Run(h =>
                {
                    // The handler is queued before OpenScreen so it is ready when the screen
                    // appears. BeginInvoke posts the body to the screen's message loop, and 关闭
                    // then closes the screen after the body finishes.
                    h.Then(d => d.BeginInvoke((Action)(() => { body(h, (FMInitValueForm)d); Host.Tool(d, "关闭"); })));
                    h.Main.OpenScreen(23);
                });
            }
            finally
            {
                // Runs even when an assertion inside the body throws.
                Clean();
            }
        }

        [Fact]
        public void LeafBalancesAreEnteredAndTheParentSumsThem()
        {
            // The locals are filled inside the body and checked after Open returns.
            object parent = null;
            decimal total = 0;
            long logs = 0;
            Subjects();
            Open((h, f) =>
            {
                // Column 7 holds the opening balance here. Entering 100 on 990101 and 50 on 990102
                // should make 150 on 9901.
                CredenseTests.Type(f.fps, Row(f.fps, "990101"), 7, "100");
                CredenseTests.Typing(f.fps, Row(f.fps, "990102"), 7, "50");
                Host.Tool(f, "保存");
                // After the save, "abc" typed into the same cell must leave it at 50, so text that
                // is not a number does not replace the value.
                CredenseTests.Type(f.fps, Row(f.fps, "990102"), 7, "abc");
                Assert.Equal(50m, Convert.ToDecimal(f.fps.ActiveSheet.Cells[Row(f.fps, "990102"), 7].Value));
                // The parent is read both from the grid and from the database after the save, and
                // both must be 100 + 50 = 150.
                parent = f.fps.ActiveSheet.Cells[Row(f.fps, "9901"), 7].Value;
                total = Value("9901");
                // Exactly one menu-23 log row must end with "[990101]现金：借 100.00". The pattern has
                // % only at the front, and in PostgreSQL LIKE the brackets are literal.
                logs = Convert.ToInt64(Scalar("select count(*) from t_fmoperatelog where menuid=23 and operatelog like '%[990101]现金：借 100.00'"));
            });
            Assert.Equal(150m, Convert.ToDecimal(parent));
            Assert.Equal(150m, total);
            Assert.Equal(1, logs);
        }

        [Fact]
        public void DoubleClickTurnsTheDirectionOfALeafWithoutBalance()
        {
            string question = null, refused = null;
            object turned = null, kept = null, element = null;
            // 990102 starts with 借 30, so its direction has to be refused; 990101 has no balance.
            Subjects("990102:借:30");
            // An element subject on grid row 7 (the row the save once skipped)
            Scalar("insert into t_fmsubject (acctid, subjcode, subjname, superitemcode, levelno, subjtypeid) select 1, '99010' || n, 'x', '9901', 2, 1 from generate_series(3, 7) n");
            Scalar("insert into t_fmelement (acctid, accteltcode, accteltname, reffieldcode) values (1, 'FUNCSUBJECT', '功能科目', 'EXPFUNC')");
            // Links only 990107 to the one element of account 1. The subselect yields a single id
            // because Clean removed every element of the account and only one was inserted.
            Scalar("insert into t_fmsubjelt select subjid, (select accteltid from t_fmelement where acctid=1) from t_fmsubject where subjcode='990107'");
            Open((h, f) =>
            {
                // Each h.Then is queued just before the double-click whose message it answers: the
                // first takes the confirmation for 990101 and the second the refusal for 990102.
                // Column 6 is the direction cell.
                h.Then(m => { question = Host.Message(m); Host.Press(m, "OK"); });
                DoubleClick(f.fps, Row(f.fps, "990101"), 6);
                h.Then(m => { refused = Host.Message(m); Host.Press(m, "OK"); });
                DoubleClick(f.fps, Row(f.fps, "990102"), 6);
                // The double-click on 990107, which has an element, raises a message answered with
                // OK, and 990107 still ends as 贷.
                h.ThenClick("OK");
                DoubleClick(f.fps, 7, 6);
                // The directions are read from the database inside the body, before Clean deletes
                // the subjects.
                turned = Column("initdc", "990101");
                kept = Column("initdc", "990102");
                element = Column("initdc", "990107");
            });
            Assert.Equal("您确实要将余额方向从借变为贷吗？", question);
            Assert.Equal("已经有期初余额不能修改余额方向!", refused);
            Assert.Equal("贷", turned);
            Assert.Equal("借", kept);
            Assert.Equal("贷", element);
        }

        [Fact]
        public void OnceTheBooksAreOpenedTheBalanceMovesByAnAdjustment()
        {
            string shown = null;
            decimal leaf = 0, parent = 0;
            Subjects("990101:借:100");
            // Sets accountflag to 1 for account 1. In that state this test changes the balance
            // through 调整 instead of typing into the grid, and Clean sets the flag back to 0.
            Scalar("update t_fmsysacct set accountflag=1 where acctid=1");
            Open((h, f) =>
            {
                // The dialog shows the subject of the active cell, so 990101's balance cell is
                // selected first.
                f.fps.ActiveSheet.SetActiveCell(Row(f.fps, "990101"), 7);
                h.Then(d =>
                {
                    var c = (FMChangeInitBlcForm)d;
                    shown = c.txtSubjCode.Text + " " + c.txtInitValue.Text;
                    // A change of -30 on the shown 100.00 should leave 70 on the leaf and, through
                    // the parent sum, 70 on 9901.
                    c.txtChangValue.Text = "-30";
                    c.btnOK.PerformClick();
                });
                Host.Tool(f, "调整");
                leaf = Value("990101");
                parent = Convert.ToDecimal(f.fps.ActiveSheet.Cells[Row(f.fps, "9901"), 7].Value);
            });
            Assert.Equal("990101 100.00", shown);
            Assert.Equal(70m, leaf);
            Assert.Equal(70m, parent);
        }

        [Fact]
        public void ElementOpeningsMakeTheSubjectBalance()
        {
            int rows = 0;
            decimal leaf = 0, parent = 0;
            object shown = null, items = null;
            Subjects();
            // The two elements bind FUNCSUBJECT to EXPFUNC and UNITINFO to BDGAGENCY.
            Scalar("insert into t_fmelement (acctid, accteltcode, accteltname, reffieldcode, reffieldname, eltcodetype, fieldelttype) values (1, 'FUNCSUBJECT', '功能科目', 'EXPFUNC', '功能科目', 2, 1)");
            Scalar("insert into t_fmelement (acctid, accteltcode, accteltname, reffieldcode, reffieldname, eltcodetype, fieldelttype) values (1, 'UNITINFO', '预算单位', 'BDGAGENCY', '预算单位', 2, 1)");
            // The cross join with t_fmelement links both elements of account 1 to 990101.
            Scalar("insert into t_fmsubjelt select subjid, accteltid from t_fmsubject s, t_fmelement e where subjcode='990101' and e.acctid=1");
            Open((h, f) =>
            {
                // The element dialog is driven from a posted call, so its steps run after the
                // dialog is shown and can open further dialogs of their own.
                h.Then(d => d.BeginInvoke((Action)(() =>
                {
                    var e = (FMSubjEltInitBlcForm)d;
                    // The layout must give the grid more width than the subject tree; the message
                    // shows both widths when it fails.
                    Assert.True(e.fps.Width > e.utSubject.Width, e.fps.Width + " " + e.utSubject.Width);
                    // Each of the two element nodes under the first tree node is selected in turn.
                    // A queued handler on the selector then moves every item across with
                    // btnQuanRight and confirms, and 编辑 opens that selector.
                    for (int n = 0; n < 2; n++)
                    {
                        e.utSubject.Nodes[0].Nodes[n].Selected = true;
                        h.Then(s => { var sel = (FMSubjEltSelectForm)s; sel.btnQuanRight.PerformClick(); sel.btnOK.PerformClick(); });
                        Host.Tool(e, "编辑");
                    }
                    // 配置 fills the grid with rows for the chosen items; its row count is kept and
                    // asserted as 6 later.
                    Host.Tool(e, "配置");
                    SheetView sheet = e.fps.ActiveSheet;
                    rows = sheet.RowCount;
                    // Row 0 gets 80 directly in the last column. Row 1 is double-clicked on the
                    // column before it and then gets 20 typed, and it ends as 贷 in the asserted
                    // items.
                    sheet.Cells[0, sheet.ColumnCount - 1].Value = 80;
                    DoubleClick(e.fps, 1, sheet.ColumnCount - 2);
                    CredenseTests.Typing(e.fps, 1, sheet.ColumnCount - 1, "20");
                    // The OK is queued after the double-click and before 保存, so it answers a
                    // message raised by 保存.
                    h.ThenClick("OK");
                    Host.Tool(e, "保存");
                    Host.Tool(e, "关闭");
                })));
                // Typing into 990101's balance cell is what opens the element dialog handled
                // above. The typed "1" is not kept: the cell, the leaf and the parent all end at
                // 60.
                CredenseTests.Type(f.fps, Row(f.fps, "990101"), 7, "1");
                shown = f.fps.ActiveSheet.Cells[Row(f.fps, "990101"), 7].Value;
                leaf = Value("990101");
                parent = Value("9901");
                // string_agg joins direction, expfunc, bdgagency and value for each nonzero
                // opening, ordered by expfunc, which yields "借11:80.00 贷21:20.00".
                items = Scalar("select string_agg(blcdc || expfunc || bdgagency || ':' || blcvalue, ' ' order by expfunc) from t_fmsubjeltinitblc where blcvalue<>0");
            });
            Assert.Equal(6, rows);
            Assert.Equal("借11:80.00 贷21:20.00", items);
            // 60 is the 80 debit less the 20 credit.
            Assert.Equal(60m, Convert.ToDecimal(shown));
            Assert.Equal(60m, leaf);
            Assert.Equal(60m, parent);
        }

        /// <summary>查找 (typed code, 确定) moves to the subject's row; 刷新 reloads the balances; 导出 saves the grid as .xls.</summary>
        [Fact]
        public void FindRefreshAndExport()
        {
            int found = -1, row = -2;
            object reloaded = null;
            // The GUID keeps the export file name unique between runs.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "initblc" + Guid.NewGuid().ToString("N") + ".xls");
            Subjects();
            Open((h, f) =>
            {
                // Starting on cell 0,0 makes the move that 查找 performs to 990102's row visible.
                f.fps.ActiveSheet.SetActiveCell(0, 0);
                h.Then(d => { var s = (FMSelectSubjForm)d; s.txtSubjCode.Text = "990102"; s.btnOK.PerformClick(); });
                Host.Tool(f, "查找");
                found = f.fps.ActiveSheet.ActiveRowIndex;
                row = Row(f.fps, "990102");
                // The value is changed in the database behind the screen, so the grid shows 5 only
                // if 刷新 reloads it.
                Scalar("update t_fmsubject set initvalue=5 where subjcode='990102'");
                Host.Tool(f, "刷新");
                reloaded = f.fps.ActiveSheet.Cells[Row(f.fps, "990102"), 7].Value;
                // In the save dialog the file path goes into the editable DropDown combo box, then
                // Save is pressed, and the following message is answered with OK.
                h.Then(d => { Host.All<ComboBox>(d).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file; Host.Press(d, "Save"); }).ThenClick("OK");
                Host.Tool(f, "导出");
            });
            Assert.Equal(row, found);
            Assert.Equal(5m, Convert.ToDecimal(reloaded));
            Assert.True(new System.IO.FileInfo(file).Length > 0);
            System.IO.File.Delete(file);
        }

        /// <summary>重设 in the element openings drops them and the subject's balance made of them.</summary>
        [Fact]
        public void ResetDropsTheElementOpenings()
        {
            object left = null;
            decimal leaf = -1;
            Subjects("990101:借:80");
            Scalar("insert into t_fmelement (acctid, accteltcode, accteltname, reffieldcode, reffieldname, eltcodetype, fieldelttype) values (1, 'FUNCSUBJECT', '功能科目', 'EXPFUNC', '功能科目', 2, 1)");
            Scalar("insert into t_fmsubjelt select subjid, (select accteltid from t_fmelement where acctid=1) from t_fmsubject where subjcode='990101'");
            // A debit opening of 80 on expfunc 1 matches the subject's own 借 80, as if it had been
            // saved from the element dialog.
            Scalar("insert into t_fmsubjeltinitblc (subjid, blcdc, blcvalue, expfunc) select subjid, '借', 80, 1 from t_fmsubject where subjcode='990101'");
            Open((h, f) =>
            {
                // Typing into the leaf opens the element dialog. Inside it, an OK is queued for
                // the confirmation that 重设 raises before 重设 runs, and then the dialog is closed.
                h.Then(d => d.BeginInvoke((Action)(() => { h.ThenClick("OK"); Host.Tool(d, "重设"); Host.Tool(d, "关闭"); })));
                CredenseTests.Type(f.fps, Row(f.fps, "990101"), 7, "1");
                // After 重设 no opening row is left for 990101, and its stored balance must be 0.
                left = Scalar("select count(*) from t_fmsubjeltinitblc where subjid=@p0", Column("subjid", "990101"));
                leaf = Value("990101");
            });
            Assert.Equal(0L, Convert.ToInt64(left));
            Assert.Equal(0m, leaf);
        }

        [Fact]
        public void TrialBalanceComparesBothSidesAndListsLeavesWithoutBalance()
        {
            string result = null, difference = null;
            string[] listed = null;
            // Only 990101 has a balance, a debit of 100. That makes a difference of 100 between
            // the two sides and leaves 990102 as a leaf without a balance.
            Subjects("990101:借:100");
            Open((h, f) =>
            {
                f.fps.ActiveSheet.SetActiveCell(0, 0);
                h.Then(d =>
                {
                    var t = (FMTryCalculate)d;
                    result = t.labRs.Text;
                    difference = t.labJieDaiBlc4.Text;
                    // The item texts of the list are subject codes.
                    listed = t.lstSubjlist.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    t.btnClose.PerformClick();
                });
                Host.Tool(f, "试算");
            });
            Assert.Equal("试 算 不 平 衡", result);
            Assert.Equal("差额：100.00", difference);
            Assert.Contains("990102", listed);
            Assert.DoesNotContain("990101", listed);
        }

        [Fact]
        public void ReplaceMovesTheVoucherLinesToTheTargetLeaf()
        {
            string source = null, done = null;
            try
            {
                Host.Run(h =>
                {
                    Subjects();
                    // Adds one voucher line on 990101, marked with recoid and credid -99; the
                    // first delete in Clean removes it.
                    Scalar("insert into t_fmcreditem (recoid, credid, subjid, dc, funds) select -99, -99, subjid, '借', 10 from t_fmsubject where subjcode='990101'");
                    var f = h.Open<FMSubjectManageForm>(21);
                    // Selecting TP1, then 9901, then 990101 leaves 990101 as the selected subject
                    // that 迁移 works on.
                    f.utSubject.Nodes["TP1"].Selected = true;
                    f.utSubject.Nodes["TP1"].Nodes["9901"].Selected = true;
                    f.utSubject.Nodes["TP1"].Nodes["9901"].Nodes["990101"].Selected = true;
                    h.Then(d => d.BeginInvoke((Action)(() =>
                    {
                        var r = (FMSubjectReplaceForm)d;
                        source = r.lbSourceBusness.Text;
                        h.Then(p =>
                        {
                            ((FM.UI.Common.SelectElementItemListForm)p).ListView.Items.Cast<ListViewItem>().First(i => i.Text == "990102").Selected = true;
                            p.DialogResult = DialogResult.OK;
                        });
                        // The target picker is opened by calling the protected OnClick of the last
                        // control inside utTargetSubject through reflection. The handler queued
                        // just above then picks 990102 in the item list and closes it with OK.
                        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(Host.All<Control>(r.utTargetSubject).Last(), new object[] { EventArgs.Empty });
                        // Saving is answered by two OKs and then a message whose text is kept for
                        // the assertion.
                        h.ThenClick("OK").ThenClick("OK").Then(m => { done = Host.Message(m); Host.Press(m, "OK"); });
                        r.btnSave.PerformClick();
                        r.btnShut.PerformClick();
                    })));
                    Host.Tool(f, "迁移");
                    Host.Tool(f, "关闭");
                });
                // This is checked inside the try because Clean in the finally deletes the voucher
                // line and the subjects; the line must now carry 990102's subjid.
                Assert.Equal(Column("subjid", "990102"), Scalar("select subjid from t_fmcreditem where recoid=-99"));
            }
            finally
            {
                Clean();
            }
            Assert.Equal("已发生的业务：凭证", source);
            Assert.Equal("业务数据迁移成功！", done);
        }

        /// <summary>
        /// Service rules: a leaf's year balance is backed out of its opening and totals; a parent sums its
        /// leaves in its type's direction (opposite ones negative) and takes no entry itself; 迁移 needs two leaves.
        /// </summary>
        [Fact]
        public void BalanceAndReplaceRules()
        {
            try
            {
                Subjects("990101:借:100");
                // No screen is involved: the service works directly on the rows that Subjects
                // inserted.
                var blc = FMBOFactory.GetFMSubjectBlcService();
                string msg = "";
                int leaf = Convert.ToInt32(Column("subjid", "990102")), parent = Convert.ToInt32(Column("subjid", "9901"));
                // 990102 is given 贷 30 with totals of 5 debit and 20 credit, and the row must then
                // show year balance 贷 15.
                Assert.True(blc.UpdateFMSubjectBlcWithParent(new FMSubjectBlcModel { SUBJID = leaf, INITDC = "贷", INITVALUE = 30, JIETOTAL = 5, DAITOTAL = 20 }, ref msg));
                Assert.Equal("贷 15.00", Column("yeardc || ' ' || yearblc", "990102"));
                // The parent ends at 借 70, which is 990101's 借 100 less 990102's 贷 30. It also
                // carries the totals 5 and 20.
                Assert.Equal("借 70.00 5.00 20.00", Column("initdc || ' ' || initvalue || ' ' || jietotal || ' ' || daitotal", "9901"));
                // Entering a balance on a parent is refused, and msg holds the reason.
                Assert.False(blc.UpdateFMSubjectBlcWithParent(new FMSubjectBlcModel { SUBJID = parent, INITVALUE = 1 }, ref msg));
                Assert.Equal("只能录入末级科目的余额！", msg);
                // Replacing a leaf with its parent fails, and 9901 keeps the 70 computed above.
                Assert.False(FMBOFactory.GetFMSubjectService().ReplaceSubject(leaf, parent, ref msg));
                Assert.Equal(70m, Value("9901"));
            }
            finally
            {
                Clean();
            }
        }
    }
}
