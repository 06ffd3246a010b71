/*
 * Drives the voucher query screen (menu 36) end to end and checks what it finds. Query opens the
 * screen and queues an answer that fills the modal condition dialog and presses its 查询. It then
 * presses the screen's 查询 and returns column 0 of the result grid, which the asserts compare with
 * saved CREDIDs, one row per voucher line. Every answer to a modal dialog is queued with h.Then
 * before the click that opens it, and answers are taken in queue order, so each chain must follow
 * the order in which the dialogs appear. The asserts run after Host.Run returns, outside the UI
 * thread.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LANDANEX.FM.UI.Credense.CredQuery.Forms;
using LANDANEX.FM.UI.Credense.Credense.Forms;
using Xunit;
using static LANDANEX.Tests.CredenseTests;

namespace LANDANEX.Tests
{
    /// <summary>凭证查询 (menu 36: FMCredQueryForm, condition dialog FMCredQueryConForm).</summary>
    public class CredQueryTests
    {
        /// <summary>Adds 凭证号 &lt;op&gt; no to the condition list, with OR when or is set.</summary>
        static void AddNo(FMCredQueryConForm c, int op, int no, bool or = false)
        {
            // Index 3 of the condition list is 凭证号. op is the comparison's index:
            // QueryOpenAndExport finds 凭证号 2 with op 2, and DateAndSubjectConditions uses 3 for
            // "on or after".
            c.cboCredCondList.SelectedIndex = 3;
            c.cboCredCompare.SelectedIndex = op;
            c.numCredNumCondValue.Text = no.ToString();
            // Both radio buttons are set explicitly, so a condition never inherits the join chosen
            // for the one before it.
            c.optOr.Checked = or;
            c.optAnd.Checked = !or;
            Host.Tool(c, "增加");
        }

        /// <summary>Opens menu 36 and runs 查询 with the conditions conditions adds; returns the result grid's column 0.</summary>
        static string[] Query(Host h, out FMCredQueryForm f, Action<FMCredQueryConForm> conditions)
        {
            // The answer below is queued before 查询 is pressed, so it is the one handed to the
            // condition dialog that 查询 opens.
            f = h.Open<FMCredQueryForm>(36);
            // BeginInvoke lets the timer's tick return before the work runs, so the timer can
            // still answer dialogs that conditions opens (the subject picker in
            // DateAndSubjectConditions). Tool blocks until the dialog closes, so the grid is read
            // after the search.
            h.Then(d => d.BeginInvoke((Action)(() => { conditions((FMCredQueryConForm)d); Host.Tool(d, "查询"); })));
            Host.Tool(f, "查询");
            var sheet = f.grdCredResult.ActiveSheet;
            return Enumerable.Range(0, sheet.RowCount).Select(i => sheet.Cells[i, 0].Text).ToArray();
        }

        /// <summary>凭证号 = 2 gives that voucher's two lines; 凭证 opens it read-only; 导出 writes the grid to an xls file.</summary>
        [Fact]
        public void QueryOpenAndExport()
        {
            // Any file left from an earlier run is deleted first, so the final length check can
            // only pass if this run's 导出 wrote the file.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "credquery.xls");
            System.IO.File.Delete(file);
            // save starts as true, so Assert.False fails if the voucher answer never ran.
            string id = null, no = null, message = null; string[] rows = null; bool save = true;
            WithData("活动", () =>
            {
                Save("05"); id = Save("06").CREDID.ToString();
                Host.Run(h =>
                {
                    // The second saved voucher has 凭证号 2, so both rows should carry its CREDID.
                    rows = Query(h, out var f, c => AddNo(c, 2, 2));
                    // Answers the viewer that 凭证 opens: it records the shown number and whether a
                    // visible 保存 is offered, then closes the viewer so the Tool call below
                    // returns.
                    h.Then(d => { no = ((FMCredenseForm)d).lblCredNo.Text.Trim(); save = Host.All<ToolStrip>(d).SelectMany(s => s.Items.Cast<ToolStripItem>()).Any(i => i.Text == "保存" && i.Available); d.Close(); });
                    Host.Tool(f, "凭证");
                    h.Then(d => d.BeginInvoke((Action)(() =>
                    {
                        // The file dialog is filled through its private name box and save button,
                        // typing the path and pressing save as a user would. The message box that
                        // follows is read and then dismissed.
                        var dialog = typeof(FileDialog);
                        ((ComboBox)dialog.GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f.saveFileDg)).Text = file;
                        ((Button)dialog.GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f.saveFileDg)).PerformClick();
                    }))).Then(m => { message = Host.Message(m); Host.Press(m, "OK"); });
                    Host.Tool(f, "导出");
                });
            });
            Assert.Equal(new[] { id, id }, rows);
            Assert.Equal("2", no);
            Assert.False(save);
            Assert.Equal("导出文件成功！", message);
            Assert.True(new System.IO.FileInfo(file).Length > 0);
            System.IO.File.Delete(file);
        }

        /// <summary>凭证 opens voucher 1 read-only, and its 预览 prints that voucher (not the period's last unaudited one).</summary>
        [Fact]
        public void ViewerPreviewsTheVoucherShown()
        {
            // The report templates are created for this test and deleted in finally, even when the
            // test fails.
            var made = BookTests.ProgramTemplates("ReportB5");
            string[] preview = null;
            try
            {
                WithData("活动", () =>
                {
                    foreach (string day in new[] { "01", "02", "03" }) Save(day);
                    Host.Run(h =>
                    {
                        Query(h, out var f, c => AddNo(c, 2, 1));
                        // Two answers in order: the viewer presses 预览 and closes itself, then the
                        // print dialog that 预览 raises gets its first radio button checked and
                        // 确定(O) pressed.
                        h.Then(d => d.BeginInvoke((Action)(() => { Host.Tool(d, "预览"); d.Close(); })))
                            .Then(d => d.BeginInvoke((Action)(() => { Host.All<RadioButton>(d).First().Checked = true; Host.Press(d, "确定(O)"); })));
                        preview = PrintTests.Previewed(h, () => Host.Tool(f, "凭证"));
                    });
                });
            }
            finally { made.ForEach(System.IO.File.Delete); }
            // Each preview line holding 收款凭证 is split on '|', and field 14 must take the single
            // value 收款凭证1. Three vouchers exist, so a preview of any other voucher would add a
            // second value.
            Assert.Equal(new[] { "收款凭证1" }, preview.Where(l => l.Contains("|收款凭证")).Select(l => l.Split('|')[14]).Distinct());
        }

        /// <summary>冲账 of a posted voucher opened by 凭证: the new voucher has no auditor or poster, on screen and stored.</summary>
        [Fact]
        public void ViewerSetOffLeavesTheNewVoucherUnaudited()
        {
            string shown = null;
            object stored = null;
            WithData("活动", () =>
            {
                // Status 3 with an auditor and a poster marks the voucher as posted, as the posted
                // vouchers in FormulaTests are. Save returns the row whose CREDID is updated.
                Host.Scalar("update t_fmcredense set credstatus=3, auditor=1, charper=1 where credid=@p0", Save("01").CREDID);
                Host.Run(h =>
                {
                    Query(h, out var f, c => AddNo(c, 2, 1));
                    // After 冲账, the viewer shows the new voucher, so its auditor and poster labels
                    // are read before closing. The queued 确定 and the two OK presses answer, in
                    // order, the dialogs that 冲账 raises.
                    h.Then(d => d.BeginInvoke((Action)(() => { Host.Tool(d, "冲账"); shown = ((FMCredenseForm)d).lblAuditor.Text + ((FMCredenseForm)d).lblCharPer.Text; d.Close(); })))
                        .Then(d => d.BeginInvoke((Action)(() => Host.Press(d, "确定")))).ThenClick("OK").ThenClick("OK");
                    Host.Tool(f, "凭证");
                });
                // The set-off voucher is the second in the term (credno 2). The sum is 0 only if
                // the stored auditor and poster are zero.
                stored = Host.Scalar("select auditor + charper from t_fmcredense where acctid=1 and acctterm=@p0 and credno=2", Term);
            });
            Assert.Equal("", shown);
            Assert.Equal(0, Convert.ToInt32(stored));
        }

        /// <summary>The conditions the dialog joins: AND narrows, OR widens (also once the first
        /// condition is deleted), 摘要/金额/借贷方向 act on the lines, 清空 asks and then finds all.</summary>
        [Fact]
        public void ConditionsJoinAndOr()
        {
            var results = new System.Collections.Generic.List<string[]>();
            string question = null;
            WithData("活动", () =>
            {
                var ids = new[] { "05", "06", "07" }.Select(d => Save(d).CREDID.ToString()).ToArray();
                // Only the third voucher's lines get the abstract 差旅, so the 摘要 condition below
                // can only match that voucher.
                Host.Scalar("update t_fmcreditem set abstname='差旅' where credid=@p0", Convert.ToInt32(ids[2]));
                Host.Run(h =>
                {
                    // The two conditions on 2 are joined by AND, leaving only voucher 2's two
                    // lines: results[0] is index 1 twice.
                    results.Add(Query(h, out var f, c => { AddNo(c, 3, 2); AddNo(c, 4, 2); }));
                    results.Add(Query(h, out f, c =>
                    {
                        Host.Tool(c, "清空");
                        // The list holds =1 and OR =3. Deleting entry 0 leaves =3, and OR =2 then
                        // widens the search to vouchers 2 and 3: results[1] is 1,1,2,2.
                        AddNo(c, 2, 1); AddNo(c, 2, 3, true);
                        c.lstConditionList.SelectedIndex = 0;
                        Host.Tool(c, "删除");
                        AddNo(c, 2, 2, true);
                    }));
                    results.Add(Query(h, out f, c =>
                    {
                        Host.Tool(c, "清空");
                        // Detail index 2 is the 摘要 text condition and index 3 the 借贷方向 choice.
                        // Joined, they keep one line of the third voucher: results[2] is "2".
                        c.cboDetailCondList.SelectedIndex = 2;
                        c.txtDetailTextCondValue.Text = "差";
                        Host.Tool(c, "增加");
                        c.cboDetailCondList.SelectedIndex = 3;
                        c.cboDetailEnumCondValue.SelectedIndex = 2;
                        Host.Tool(c, "增加");
                    }));
                    results.Add(Query(h, out f, c =>
                    {
                        Host.Tool(c, "清空");
                        // With the list emptied, 查询 asks for confirmation. The queued answer
                        // records the text and presses OK, so all six lines come back.
                        h.Then(m => { question = Host.Message(m); Host.Press(m, "OK"); });
                    }));
                });
                // Each CREDID is mapped to its position in ids, so the expectations read 0–2. An
                // id outside the three would show as -1.
                results = results.Select(r => r.Select(x => Array.IndexOf(ids, x).ToString()).ToArray()).ToList();
            });
            Assert.Equal(new[] { "1", "1" }, results[0]);
            Assert.Equal(new[] { "1", "1", "2", "2" }, results[1]);
            Assert.Equal(new[] { "2" }, results[2]);
            Assert.Equal(new[] { "0", "0", "1", "1", "2", "2" }, results[3]);
            Assert.Equal("没有指定查询条件，确定要查询全部的数据吗？", question);
        }

        /// <summary>日期 on or after the 6th AND 科目 (picked in the subject list) 等于 9902: the second voucher's credit line.</summary>
        [Fact]
        public void DateAndSubjectConditions()
        {
            string[] rows = null; string id = null;
            WithData("活动", () =>
            {
                Save("05"); id = Save("06").CREDID.ToString();
                Host.Run(h => rows = Query(h, out var f, c =>
                {
                    // Condition 1 is 日期 and compare 3 is "on or after". The date is the 6th of the
                    // current month, which excludes the first voucher.
                    c.cboCredCondList.SelectedIndex = 1;
                    c.cboCredCompare.SelectedIndex = 3;
                    c.datCredDateCondValue.Value = new Raltetec.Tools.Controls.DateTimeEx.DateTimeEx(DateTime.Now.Year, DateTime.Now.Month, 6);
                    c.cboDetailCondList.SelectedIndex = 1;
                    // Queued before the click below, this answer selects subject 9902 in the
                    // picker and closes the picker with OK.
                    h.Then(d =>
                    {
                        ((FM.UI.Common.SelectElementItemListForm)d).ListView.Items.Cast<ListViewItem>().First(i => i.Text == "9902").Selected = true;
                        d.DialogResult = DialogResult.OK;
                    });
                    // The last control inside the subject box is taken as its button. Its
                    // protected OnClick is invoked because a synthetic click is how the picker is
                    // opened here.
                    var button = Host.All<Control>(c.txtDetailElementCondValue).Last();
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
                    Host.Tool(c, "增加");
                }));
            });
            // Only the second voucher's 9902 line passes both conditions, so one row holds its
            // CREDID.
            Assert.Equal(new[] { id }, rows);
        }

        /// <summary>A chosen subject offers its aux items as conditions: 科目 9901 AND 测试项 = T01 finds the one line carrying it.</summary>
        [Fact]
        public void AuxItemConditionOfTheChosenSubject()
        {
            string[] rows = null; string id = null; int item = 0;
            // click and pick repeat the picker steps of DateAndSubjectConditions for each of the
            // two pickers below.
            Action<Control> click = t => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Host.All<Control>(t).Last(), new object[] { EventArgs.Empty });
            Action<Form, string> pick = (d, code) => { ((FM.UI.Common.SelectElementItemListForm)d).ListView.Items.Cast<ListViewItem>().First(i => i.Text == code).Selected = true; d.DialogResult = DialogResult.OK; };
            try
            {
                WithData("活动", () =>
                {
                    // A new element FM_E01 is created and linked to subject 9901 in the next
                    // statement, so choosing 9901 offers it as an aux condition.
                    int elt = Convert.ToInt32(Host.Scalar("insert into t_fmelement (acctid, accteltcode, accteltname, reffieldcode, reffieldname) values (1, 'FM_E01', '测试项', 'FM_E01', '测试项') returning accteltid"));
                    Host.Scalar("insert into t_fmsubjelt select subjid, @p0 from t_fmsubject where acctid=1 and subjcode='9901'", elt);
                    item = Convert.ToInt32(Host.Scalar("insert into t_fmenumitem (acctid, elementcode, itemcode, itemname) values (1, 'FM_E01', 'T01', '甲项') returning itemid"));
                    Save("05"); id = Save("06").CREDID.ToString();
                    // Only the debit line of the second voucher gets item T01, so 9901 AND T01
                    // matches exactly one line.
                    Host.Scalar("update t_fmcreditem set fm_e01=@p0 where credid=@p1 and dc='借'", item, Convert.ToInt32(id));
                    Host.Run(h => rows = Query(h, out var f, c =>
                    {
                        c.cboDetailCondList.SelectedIndex = 1;
                        h.Then(d => pick(d, "9901"));
                        click(c.txtDetailElementCondValue);
                        // Element condition 1 is only offered once a subject is chosen, which is
                        // why this step follows the subject picker.
                        c.cboElemetCondList.SelectedIndex = 1;
                        h.Then(d => pick(d, "T01"));
                        click(c.txtElementCondValue);
                        Host.Tool(c, "增加");
                    }));
                    // The element and its link are removed inside WithData. The enum item is
                    // removed in finally, by the id captured above.
                    Host.Scalar("delete from t_fmsubjelt where accteltid=@p0; delete from t_fmelement where accteltid=@p0", elt);
                });
            }
            finally { Host.Scalar("delete from t_fmenumitem where itemid=@p0", item); }
            Assert.Equal(new[] { id }, rows);
        }
    }
}
