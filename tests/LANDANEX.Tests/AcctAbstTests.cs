/*
 * Exercises the summary (摘要) maintenance screen against the database: create, modify, delete,
 * validation on save, cancel, and the formula column picker. Each run uses a code prefix derived
 * from the tick count, with one-letter suffixes for extra rows, and removes those rows after the
 * screen is closed. Message boxes are answered by handlers queued before the tool click, and
 * reflection raises protected control events that the tests cannot trigger through public members.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using LANDANEX.FM.UI.BaseInfomaiton;
using LANDANEX.FM.UI.BasicUIC;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>摘要 (menu 1): AcctAbstForm with FMAcctAbstUIC on the database.</summary>
    public class AcctAbstTests
    {
        /// <summary>
        /// Tick count modulo 100000 gives "T" followed by up to five digits, so repeated runs
        /// seldom collide on abstcode.
        /// </summary>
        static readonly string Code = "T" + Environment.TickCount % 100000;

        /// <summary>
        /// Returns the stored name, or null once no row with that code remains, as the delete
        /// assertion relies on.
        /// </summary>
        static object NameOf(string code)
        {
            return Host.Scalar("select abstname from t_fmacctabst where abstcode=@p0", code);
        }

        [Fact]
        public void AddModifyAndDeleteASummary()
        {
            Host.Run(h =>
            {
                var f = h.Open<AcctAbstForm>(1);
                Host.Tool(f, "新建");
                f.txtABSTCODE.Text = Code;
                f.txtABSTNAME.Text = "收到拨款";
                // Saving shows one confirmation that needs OK.
                h.ThenClick("OK");
                Host.Tool(f, "保存");
                Assert.Equal("收到拨款", NameOf(Code));
                Assert.Equal(Code, f.txtABSTCODE.Text);

                Host.Tool(f, "修改");
                f.txtABSTNAME.Text = "支付货款";
                h.ThenClick("OK");
                Host.Tool(f, "保存");
                Assert.Equal("支付货款", NameOf(Code));

                // Delete first asks Yes/No, then reports with OK; both answers are queued in that
                // order.
                h.ThenClick("Yes").ThenClick("OK");
                Host.Tool(f, "删除");
                Assert.Null(NameOf(Code));
            });
        }

        [Fact]
        public void SaveRefusesAMissingNameAndADuplicateCodeAndCancelRestoresTheRow()
        {
            Host.Run(h =>
            {
                var f = h.Open<AcctAbstForm>(1);
                Host.Tool(f, "新建");
                // The "D" row is saved first so that the later 新建 can collide with its code.
                f.txtABSTCODE.Text = Code + "D";
                f.txtABSTNAME.Text = "一";
                h.ThenClick("OK");
                Host.Tool(f, "保存");

                string warning = null;
                Host.Tool(f, "修改");
                f.txtABSTNAME.Text = "";
                h.Then(d => { warning = Host.Message(d); Host.Press(d, "OK"); });
                Host.Tool(f, "保存");
                Assert.Contains("请输入摘要名称", warning);
                f.txtABSTNAME.Text = "二";
                Host.Tool(f, "取消");
                // 取消 returns the form to View and reloads the saved name "一", throwing away both
                // the blank and the "二" typed afterwards.
                Assert.Equal(EditStates.View, f.FMRootUIC.EditState);
                Assert.Equal("一", f.txtABSTNAME.Text);

                Host.Tool(f, "新建");
                f.txtABSTCODE.Text = Code + "D";
                f.txtABSTNAME.Text = "二";
                h.Then(d => { warning = Host.Message(d); Host.Press(d, "OK"); });
                Host.Tool(f, "保存");
                Assert.Contains("已存在", warning);
                // The refused duplicate must leave exactly one stored row with that code.
                Assert.Equal(1L, Convert.ToInt64(Host.Scalar("select count(*) from t_fmacctabst where abstcode=@p0", Code + "D")));

                // Closing with unsaved input asks a question; answering No closes without saving
                // and disposes the form.
                h.ThenClick("No");
                Host.Tool(f, "关闭");
                Assert.True(f.IsDisposed);
            });
            // Runs after Host.Run so the screen is gone before its row is removed.
            Host.Scalar("delete from t_fmacctabst where abstcode=@p0", Code + "D");
        }

        [Fact]
        public void FormulaHeadTakesAPickedColumnAndIsCleared()
        {
            Host.Run(h =>
            {
                var f = h.Open<AcctAbstForm>(1);
                Host.Tool(f, "新建");
                // Index 0 allows a formula, which enables btnAdd and its picker.
                f.comISUSEABST.SelectedIndex = 0;
                h.Then(d =>
                {
                    ListView list = Host.All<ListView>(d).Single();
                    // Selects the item for the 摘要 column, matched either in the item text or in a
                    // subitem, before confirming.
                    list.Items.Cast<ListViewItem>().First(i => i.Text.Contains("摘要") || i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text == "摘要")).Selected = true;
                    Host.Press(d, "确定");
                });
                f.btnAdd.PerformClick();
                // The picked column is inserted as its code in braces.
                Assert.Equal("{DIGEST}", f.txtABSTVALUE.Text);
                f.btnClear.PerformClick();
                Assert.Equal("", f.txtABSTVALUE.Text);
                Host.Tool(f, "取消");
            });
        }

        /// <summary>The column picker: the locate box filters by code prefix or by name, ↓ moves the selection and Enter picks.</summary>
        [Fact]
        public void PickerLocatesByCodeOrNameAndTakesKeys()
        {
            Host.Run(h =>
            {
                var f = h.Open<AcctAbstForm>(1);
                Host.Tool(f, "新建");
                string[] shown = null;
                h.Then(d =>
                {
                    ListView list = Host.All<ListView>(d).Single();
                    TextBox box = Host.All<TextBox>(d).Single(t => t.Visible);
                    Func<string[]> items = () => list.Items.Cast<ListViewItem>().Select(i => i.Text + (i.Selected ? "*" : "")).ToArray();
                    // OnKeyDown is protected, so it is invoked through reflection to feed keys to
                    // the locate box as if typed.
                    Action<Keys> key = k => typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(k) });
                    box.Text = "d";
                    // The lowercase "d" leaves only DIGEST, already selected, as the later
                    // assertion checks.
                    shown = items();
                    box.Text = "";
                    // With the filter cleared the full list is back, and Down moves the selection
                    // to the second item, EXPFUNC.
                    key(Keys.Down);
                    Assert.Equal("EXPFUNC*", items()[1]);
                    Host.All<RadioButton>(d).Single(r => r.Text.Contains("名称")).Checked = true;
                    box.Text = "用途";
                    // In name mode, 用途 narrows the list and Return picks the match, closing the
                    // dialog and inserting {APPROCON}.
                    key(Keys.Return);
                });
                f.btnAdd.PerformClick();
                Assert.Equal(new[] { "DIGEST*" }, shown);
                Assert.Equal("{APPROCON}", f.txtABSTVALUE.Text);
                Host.Tool(f, "取消");
            });
        }

        /// <summary>新建 starts with no tail or flags; 否 clears and locks the formula fields; the flags are saved; a row picked in the grid is shown.</summary>
        [Fact]
        public void UseFlagLocksTheFormulaAndAPickedRowIsShown()
        {
            Host.Run(h =>
            {
                var f = h.Open<AcctAbstForm>(1);
                foreach (string c in new[] { "A", "B" })
                {
                    Host.Tool(f, "新建");
                    Assert.True(f.txtABSTTAIL.Text == "" && !f.chkABSTINMONTH.Checked, "新建 keeps the shown row's tail or flag");
                    f.txtABSTCODE.Text = Code + c;
                    f.txtABSTNAME.Text = c;
                    f.txtABSTTAIL.Text = "尾";
                    f.chkABSTINMONTH.Checked = true;
                    if (c == "B")
                    {
                        // Index 1 is 否: it clears the tail, makes the formula read-only and
                        // disables btnAdd and the month check box.
                        f.comISUSEABST.SelectedIndex = 1;
                        Assert.Equal("", f.txtABSTTAIL.Text);
                        Assert.True(f.txtABSTVALUE.ReadOnly && !f.btnAdd.Enabled && !f.chkABSTINMONTH.Enabled);
                    }
                    h.ThenClick("OK");
                    Host.Tool(f, "保存");
                }
                // Concatenates use flag, tail and month flag per row in code order: "1尾1" for A,
                // "00" for B, so choosing 否 also dropped B's tail and its checked flag.
                Assert.Equal("1尾1|00", Host.Scalar("select string_agg(isuseabst || coalesce(absttail, '') || abstinmonth, '|' order by abstcode) from t_fmacctabst where abstcode like @p0", Code + "_"));
                var s = f.fpBankSubject.ActiveSheet;
                // Finds A's row by the code in column 2 instead of assuming a position in the
                // grid.
                int row = Enumerable.Range(0, s.RowCount).First(r => s.Cells[r, 2].Text == Code + "A");
                s.SetActiveCell(row, 2);
                // The protected Select(SheetView, CellRange) is called through reflection;
                // CellRange(row, -1, 1, -1) is the whole row, which makes the form show that row's
                // fields.
                typeof(FpSpread).GetMethod("Select", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SheetView), typeof(CellRange) }, null)
                    .Invoke(f.fpBankSubject, new object[] { s, new CellRange(row, -1, 1, -1) });
                Assert.Equal(new[] { "A", "是", "尾" }, new[] { f.txtABSTNAME.Text, f.txtISUSEABST.Text, f.txtABSTTAIL.Text });
                Assert.True(f.chkABSTINMONTH.Checked);
            });
            // Code + "_" matches any code one character longer than the prefix, here the A and B
            // rows.
            Host.Scalar("delete from t_fmacctabst where abstcode like @p0", Code + "_");
        }
    }
}
