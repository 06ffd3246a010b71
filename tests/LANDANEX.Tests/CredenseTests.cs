/*
 * These are end-to-end checks of the voucher screens and the voucher service, run against the
 * database. WithData sets up a period for the login month and two leaf subjects, then deletes the
 * vouchers, logs, subjects and period, even when the body throws. Each UI check opens an
 * FMCredenseForm through the Host under menu 31, 32 or 33. It drives the form with toolbar names
 * and grid typing, and registers a handler with h.Then or h.ThenClick before the action that
 * raises the dialog, because the handlers answer dialogs in the order they were queued. Voucher,
 * Make and Save read vouchers and write them directly through the service, so the screens and the
 * rules can be checked separately.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using LANDANEX.FM.UI.Credense.Credense.Forms;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>凭证 (menus 31 录入, 32 审核, 33 记账): FMCredenseForm with the CredenseUIC modes and CredenseItemUIC.</summary>
    public class CredenseTests
    {
        /// <summary>
        /// This is computed once, when the class is first used, in "yyyy-MM" form. Every query and
        /// model in this class uses it as the period code, so checks that run across a month change
        /// still share one period.
        /// </summary>
        internal static readonly string Term = DateTime.Now.ToString("yyyy-MM");

        /// <summary>The login month's period (活动 or 结账) and two leaf subjects 9901/9902; body; then removes them with the vouchers.</summary>
        internal static void WithData(string status, Action body)
        {
            // Removes any existing row for the period first, so that the insert below leaves
            // exactly one row with the requested status.
            Host.Scalar("delete from t_fmacctterm where acctid=1 and termcode=@p0", Term);
            // Both the term code and the term name take @p0, the month string. The status is @p1,
            // which callers pass as 活动 for an open period.
            Host.Scalar("insert into t_fmacctterm (acctid, termcode, termname, termstatus) values (1, @p0, @p0, @p1)", Term, status);
            Host.Scalar("insert into t_fmsubject (acctid, subjcode, subjname, isleaf, levelno) values (1, '9901', '测试借', 1, 1), (1, '9902', '测试贷', 1, 1)");
            // The body runs inside try so that the cleanup in finally still runs when an assertion
            // inside the body throws.
            try { body(); }
            finally
            {
                // Item rows go first, because they are found through their header's credid; if the
                // headers were deleted first, the subquery would match nothing and the items would
                // be left behind.
                Host.Scalar("delete from t_fmcreditem where credid in (select credid from t_fmcredense where acctid=1 and acctterm=@p0)", Term);
                Host.Scalar("delete from t_fmcredense where acctid=1 and acctterm=@p0", Term);
                // This clears the operation log for menus 31 to 39 without filtering on account or
                // period, so log rows written by other runs in that range are removed too.
                Host.Scalar("delete from t_fmoperatelog where menuid between 31 and 39");
                // Subjects are removed only after the voucher lines that refer to them are gone.
                Host.Scalar("delete from t_fmsubject where acctid=1 and subjcode in ('9901', '9902')");
                Host.Scalar("delete from t_fmacctterm where acctid=1 and termcode=@p0", Term);
            }
        }

        /// <summary>Types into a grid cell as the user does (edit mode, text, leave).</summary>
        internal static void Type(FpSpread grid, int row, int col, string text)
        {
            // Type is Typing followed by leaving edit mode, so the typed text passes through the
            // grid's normal end-of-edit handling.
            Typing(grid, row, col, text);
            // Turning EditMode off closes the cell editor, which stands for the user leaving the
            // cell; Typing alone leaves the editor open.
            grid.EditMode = false;
        }

        /// <summary>Types into a grid cell and leaves its editor open, as a user who then clicks a toolbar button.</summary>
        internal static void Typing(FpSpread grid, int row, int col, string text)
        {
            // The cell must be active before EditMode is set, so that the editor opens on this
            // cell and not on the previously active one.
            grid.ActiveSheet.SetActiveCell(row, col);
            grid.EditMode = true;
            // Single() requires exactly one TextBox inside the grid, the open cell editor; it
            // throws if the editor did not open.
            Host.All<TextBox>(grid).Single().Text = text;
        }

        /// <summary>新建, two lines (summary, subject by code, debit / credit), 保存.</summary>
        static void Enter(Host h, FMCredenseForm f, decimal debit, decimal credit, List<string> messages)
        {
            // 新建 gives an empty voucher with the cursor on row 0. Row 0 gets the debit line and
            // row 1 is added for the credit line.
            Host.Tool(f, "新建");
            var sheet = f.grdCred.ActiveSheet;
            // The summary text is set directly without an editor; only the subject code goes
            // through typing, so that its lookup runs.
            sheet.Cells[0, 0].Text = "收到拨款";
            Type(f.grdCred, 0, 1, "9901");
            // Amounts are written straight into Value: column 2 holds the debit and column 3 the
            // credit.
            sheet.Cells[0, 2].Value = debit;
            // Row 0 is made active before 增行, so the added line lands at row 1, where the credit
            // subject is typed next.
            sheet.ActiveRowIndex = 0;
            Host.Tool(f, "增行");
            Type(f.grdCred, 1, 1, "9902");
            sheet.Cells[1, 3].Value = credit;
            // This handler is queued before 保存, so the message box that 保存 shows is recorded and
            // closed with OK. For an unbalanced pair such as 100/90 the recorded text starts with
            // 借贷不平衡.
            h.Then(m => { messages.Add(Host.Message(m)); Host.Press(m, "OK"); });
            Host.Tool(f, "保存");
        }

        /// <summary>
        /// Returns the status and line count of voucher number no in account 1 for Term, or null
        /// when there is no such voucher. The tests expect status 1 after saving, 2 after 审核 and 3
        /// after 记账.
        /// </summary>
        internal static object[] Voucher(int no)
        {
            // The number is not filtered by voucher type, so if two types share a number, only the
            // first returned row is used.
            var dt = FM.DAL.FMDAOFactory.GetFMBaseDAO().SelectDataBySQL("select credstatus, (select count(*) from t_fmcreditem i where i.credid=c.credid) from t_fmcredense c where acctid=1 and acctterm=@p0 and credno=@p1", Term, no);
            // Both columns are converted to int so that they compare equal to literals such as new
            // object[] { 1, 2 }; the count column on its own comes back as a 64-bit value, as the
            // 2L comparisons elsewhere show.
            return dt.Rows.Count == 0 ? null : dt.Rows[0].ItemArray.Select(Convert.ToInt32).Cast<object>().ToArray();
        }

        /// <summary>A balanced 10 / 10 voucher of type 01 dated day of the login month, built for the service.</summary>
        static FM.Model.Credense.Credense.FMCredenseModel Make(string day)
        {
            // The voucher id comes from GetSno before saving, so callers can find the stored
            // voucher again through CREDID.
            var svc = FM.BLL.FMBOFactory.GetFMCredenseService();
            // Type 01 is looked up by code because its id depends on the database.
            int type = Convert.ToInt32(Host.Scalar("select credtypeid from t_fmcredtype where acctid=1 and credtypecode='01'"));
            // MAKEDATE is Term plus "-" plus day, so day "05" gives the fifth of the login month.
            // The two lines put 10 on 9901 as 借 and 10 on 9902 as 贷, which balances.
            return new FM.Model.Credense.Credense.FMCredenseModel
            {
                CREDID = svc.GetSno(), ACCTID = 1, CREDTYPEID = type, ACCTTERM = Term, MAKEDATE = Term + "-" + day, MAKER = 1,
                CREDITEM = new[] { "借", "贷" }.Select(dc => new FM.Model.Credense.Credense.FMCredItemModel
                {
                    DC = dc, FUNDS = 10, SUBJID = Convert.ToInt32(Host.Scalar("select subjid from t_fmsubject where acctid=1 and subjcode=@p0", dc == "借" ? "9901" : "9902"))
                }).ToList()
            };
        }

        /// <summary>
        /// Account 1 and user 1 are shared by every direct service call in this class.
        /// </summary>
        static readonly FM.Model.Common.FMBusinessParameters Paras = new FM.Model.Common.FMBusinessParameters { AcctID = 1, UserID = 1 };

        /// <summary>
        /// Builds a voucher with Make and saves it through SaveCred. It asserts success and uses
        /// the service's message as the failure text. The model is returned so callers can use its
        /// CREDID.
        /// </summary>
        internal static FM.Model.Credense.Credense.FMCredenseModel Save(string day)
        {
            var c = Make(day);
            // SaveCred fills row and msg through ref; only msg is read here.
            int row = 0; string msg = "";
            Assert.True(FM.BLL.FMBOFactory.GetFMCredenseService().SaveCred(1, Paras, c, ref row, ref msg), msg);
            return c;
        }

        /// <summary>
        /// One voucher goes through all three menus: entry saves it with status 1, 审核 moves it to
        /// 2, and 记账 moves it to 3, with the line count staying 2.
        /// </summary>
        [Fact]
        public void EnterSaveAuditAndPostAVoucher()
        {
            // The list is filled inside the run and checked only after WithData has cleaned up.
            var messages = new List<string>();
            WithData("活动", () => Host.Run(h =>
            {
                // Menu 31 opens the form in entry mode; 32 and 33 below open the audit and posting
                // modes of the same form.
                var f = h.Open<FMCredenseForm>(31);
                Enter(h, f, 100, 100, messages);
                // The first voucher of the period gets number 1, with status 1 and two lines.
                Assert.Equal(new object[] { 1, 2 }, Voucher(1));
                Assert.Equal("1", f.lblCredNo.Text.Trim());
                Host.Tool(f, "关闭");

                var a = h.Open<FMCredenseForm>(32);
                // OK is queued before 审核 so that the confirmation box raised by the button is
                // answered.
                h.ThenClick("OK");
                Host.Tool(a, "审核");
                Assert.Equal(new object[] { 2, 2 }, Voucher(1));
                Host.Tool(a, "关闭");

                var c = h.Open<FMCredenseForm>(33);
                // The same OK handling is queued for 记账.
                h.ThenClick("OK");
                Host.Tool(c, "记账");
                Assert.Equal(new object[] { 3, 2 }, Voucher(1));
                Host.Tool(c, "关闭");
            }));
            // The last recorded message is the one from 保存.
            Assert.Equal("保存成功!", messages.Last());
        }

        /// <summary>冲账 (红字冲销) saves a voucher of the same lines with negated amounts under the next number, and the screen shows it.</summary>
        [Fact]
        public void SetOffMakesTheRedVoucherAndShowsIt()
        {
            var messages = new List<string>();
            WithData("活动", () => Host.Run(h =>
            {
                var f = h.Open<FMCredenseForm>(31);
                Enter(h, f, 100, 100, messages);
                // Three dialogs are answered in order. The set-off dialog gets 确定 through
                // BeginInvoke, so the press runs from the dialog's own message loop once it is
                // showing. Next an OK is clicked, and then the result box is recorded and closed.
                h.Then(d => d.BeginInvoke((Action)(() => Host.Press(d, "确定")))).ThenClick("OK")
                    .Then(m => { messages.Add(Host.Message(m)); Host.Press(m, "OK"); });
                // 冲账 acts on the voucher just saved, number 1.
                Host.Tool(f, "冲账");
                Assert.Equal("冲销凭证成功！", messages.Last());
                // The red voucher is stored as number 2 with status 1 and the same two lines.
                Assert.Equal(new object[] { 1, 2 }, Voucher(2));
                // The original lines were 100 and 100; negated, they sum to -200.
                Assert.Equal(-200m, Convert.ToDecimal(Host.Scalar("select sum(funds) from t_fmcreditem i join t_fmcredense c on c.credid=i.credid where c.acctid=1 and c.acctterm=@p0 and c.credno=2", Term)));
                // After 冲账 the screen shows the new voucher, number 2.
                Assert.Equal("2", f.lblCredNo.Text.Trim());
                Host.Tool(f, "关闭");
            }));
        }

        /// <summary>查找 lists only the chosen type's vouchers; 冲账 of the one found, by swapping 借/贷, adds its mirror under the next number.</summary>
        [Fact]
        public void FindByTypeAndSetOffBySwappingSides()
        {
            // These captures are filled inside the run and asserted after cleanup.
            int visible = -1; string type = null; object lines = null;
            WithData("活动", () =>
            {
                Save("01");
                // A second voucher is saved and then moved to type 02 and renumbered 1. Both types
                // then have a voucher number 1, so the find has to tell them apart by type.
                Host.Scalar("update t_fmcredense set credtypeid=(select credtypeid from t_fmcredtype where acctid=1 and credtypecode='02'), credno=1 where credid=@p0", Save("02").CREDID);
                Host.Run(h =>
                {
                    var f = h.Open<FMCredenseForm>(31);
                    h.Then(d => d.BeginInvoke((Action)(() =>
                    {
                        var find = (FMCredFindForm)d;
                        // Index 0 of the type combo selects the first type; after this, only rows
                        // of that type stay visible.
                        find.cmbCredType.SelectedIndex = 0;
                        // Only visible rows are counted, so the type filter should leave 1 row.
                        visible = Enumerable.Range(0, find.grdCred.ActiveSheet.RowCount).Count(i => find.grdCred.ActiveSheet.Rows[i].Visible);
                        find.txtCredNO.Text = "1";
                        Host.Press(d, "确定");
                    })));
                    Host.Tool(f, "查找");
                    // This joins the type name with the shown number; the expected value is 收款凭证1.
                    type = f.cmbCredType.Text + f.lblCredNo.Text.Trim();
                    // The second set-off option, swapping 借 and 贷, is chosen before 确定; the two
                    // queued OK clicks answer the boxes that follow.
                    h.Then(d => d.BeginInvoke((Action)(() => { ((FMCredSetOffForm)d).rabSetofftype2.Checked = true; Host.Press(d, "确定"); }))).ThenClick("OK").ThenClick("OK");
                    Host.Tool(f, "冲账");
                });
                // Voucher 2's lines are joined as subject code, side and amount, ordered by code.
                // The mirror of 9901借10 and 9902贷10 is 9901贷10.00,9902借10.00.
                lines = Host.Scalar("select string_agg(s.subjcode || i.dc || i.funds, ',' order by s.subjcode) from t_fmcreditem i join t_fmcredense c on c.credid=i.credid join t_fmsubject s on s.subjid=i.subjid"
                    + " where c.acctid=1 and c.acctterm=@p0 and c.credno=2", Term);
            });
            Assert.Equal(1, visible);
            Assert.Equal("收款凭证1", type);
            Assert.Equal("9901贷10.00,9902借10.00", lines);
        }

        /// <summary>首张/后张/末张/前张 step through the period's vouchers, 查找 shows the one asked for (a double-click on its row finds it once), 后张 cancelled at the discard prompt keeps a new voucher in entry, 预览 prints its lines
        /// on the chosen voucher form, 删除 removes it and the later ones move up.</summary>
        [Fact]
        public void BrowseFindPreviewAndDelete()
        {
            // The template files made here are deleted in the finally block below, after the check
            // has run.
            var made = BookTests.ProgramTemplates("ReportB5");
            var seen = new List<string>();
            string[] preview = null;
            try
            {
                WithData("活动", () =>
                {
                    // Dates 01, 02 and 03 give numbers 1, 2 and 3, in date order.
                    foreach (string day in new[] { "01", "02", "03" }) Save(day);
                    Host.Run(h =>
                    {
                        var f = h.Open<FMCredenseForm>(31);
                        // First, next, last and previous should show 1, 2, 3 and 2.
                        foreach (string tool in new[] { "首张", "后张", "末张", "前张" })
                        {
                            Host.Tool(f, tool);
                            seen.Add(f.lblCredNo.Text.Trim());
                        }
                        // The first find asks for number 1 and confirms with 确定.
                        h.Then(d => d.BeginInvoke((Action)(() => { ((FMCredFindForm)d).txtCredNO.Text = "1"; Host.Press(d, "确定"); })));
                        Host.Tool(f, "查找");
                        seen.Add(f.lblCredNo.Text.Trim());
                        h.Then(d => d.BeginInvoke((Action)(() =>
                        {
                            var find = (FMCredFindForm)d;
                            // Each CredenseFindStart raise adds "found n" to seen, so the expected
                            // list shows whether the double-click finds once or more.
                            find.CredenseFindStart += (t, n) => seen.Add("found " + n);
                            find.txtCredNO.Text = "2";
                            // This takes the rectangle of column 3 on the active row, so that the
                            // mouse event falls inside that row.
                            var at = find.grdCred.GetCellRectangle(0, 0, find.grdCred.ActiveSheet.ActiveRowIndex, 3);
                            // Both protected handlers are invoked by reflection, as a real
                            // double-click raises both events. The expected single "found 2" means
                            // that together they find the voucher only once.
                            typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(find.grdCred, new object[] { EventArgs.Empty });
                            typeof(Control).GetMethod("OnMouseDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                                .Invoke(find.grdCred, new object[] { new MouseEventArgs(MouseButtons.Left, 2, at.X + 2, at.Y + 2, 0) });
                        })));
                        Host.Tool(f, "查找");
                        Host.Tool(f, "新建");
                        Type(f.grdCred, 0, 1, "9901");
                        // The discard prompt raised by 后张 gets Cancel, and the box after it gets
                        // OK.
                        h.ThenClick("Cancel").ThenClick("OK");
                        Host.Tool(f, "后张");
                        // Cancelling keeps the form in Add state, so the unsaved voucher stays in
                        // entry.
                        Assert.Equal(FM.UI.BasicUIC.EditStates.Add, f.FMRootUIC.EditState);
                        Host.Tool(f, "取消");
                        // The print-form dialog takes its first radio button and 确定(O). The
                        // preview window's lines are captured and the window closed.
                        h.Then(d => d.BeginInvoke((Action)(() => { Host.All<RadioButton>(d).First().Checked = true; Host.Press(d, "确定(O)"); })))
                            .Then(p => { preview = PrintTests.Preview(p).ToArray(); p.Close(); });
                        Host.Tool(f, "预览");
                        // Two OK clicks answer the confirmation and the result box of 删除.
                        h.ThenClick("OK").ThenClick("OK");
                        Host.Tool(f, "删除");
                        // With three vouchers and one deleted, renumbering leaves nothing at
                        // number 3.
                        Assert.Null(Voucher(3));      // the later ones move up a number
                        Assert.Equal(2L, Host.Scalar("select count(*) from t_fmcredense where acctid=1 and acctterm=@p0", Term));
                    });
                });
            }
            finally { made.ForEach(System.IO.File.Delete); }
            // Expected order: the four navigation steps, then the two find results.
            Assert.Equal(new[] { "1", "2", "3", "2", "1", "found 2" }, seen);
            // Each saved line carries 10, so the previewed voucher shows 10.00.
            Assert.Contains(preview, l => l.Contains("10.00"));
        }

        /// <summary>打印: the range dialog starts on the shown voucher; numbers 2..3 of its type, 预览 prints both.</summary>
        [Fact]
        public void PrintARangeOfVouchers()
        {
            var made = BookTests.ProgramTemplates("ReportB5");
            string[] preview = null;
            string range = null;
            try
            {
                WithData("活动", () =>
                {
                    foreach (string day in new[] { "01", "02", "03" }) Save(day);
                    Host.Run(h =>
                    {
                        var f = h.Open<FMCredenseForm>(31);
                        // The range is read before it is changed, so it records where the dialog
                        // starts. The lower bound is then set to 2 and 预览 is pressed. The form
                        // choice and the preview capture follow, as in the browse check.
                        h.Then(d => d.BeginInvoke((Action)(() => { var p = (FMCredPrintForm)d; range = p.udFrom.Value + "-" + p.udTo.Value; p.udFrom.Value = 2; Host.Press(d, "预览"); })))
                            .Then(d => d.BeginInvoke((Action)(() => { Host.All<RadioButton>(d).First().Checked = true; Host.Press(d, "确定(O)"); })))
                            .Then(p => { preview = PrintTests.Preview(p).ToArray(); p.Close(); });
                        // The form opens on the last voucher, number 3, which is the one the print
                        // dialog starts from.
                        Host.Tool(f, "打印");
                    });
                });
            }
            finally { made.ForEach(System.IO.File.Delete); }
            // Both ends start at 3, the voucher on screen.
            Assert.Equal("3-3", range);
            // In each preview line the fields are split on '|', and field 14 holds the type name
            // with the number. Distinct values show one entry for voucher 2 and one for voucher 3.
            Assert.Equal(new[] { "收款凭证2", "收款凭证3" }, preview.Where(l => l.Contains("|收款凭证")).Select(l => l.Split('|')[14]).Distinct());
        }

        /// <summary>修改: new amounts on both lines, a line added (增行) and taken out again (删行), 保存 keeps two lines with the new amounts.</summary>
        [Fact]
        public void ModifyAmountsAddAndDeleteALine()
        {
            var messages = new List<string>();
            WithData("活动", () =>
            {
                Save("01");
                Host.Run(h =>
                {
                    var f = h.Open<FMCredenseForm>(31);
                    Host.Tool(f, "修改");
                    var sheet = f.grdCred.ActiveSheet;
                    // Both sides change from 10 to 30, so the voucher stays balanced.
                    sheet.Cells[0, 2].Value = 30m;
                    sheet.Cells[1, 3].Value = 30m;
                    // Row 0 is active for 增行, so the blank line is inserted at row 1; row 1 is
                    // then made active so that 删行 removes that same blank line.
                    sheet.ActiveRowIndex = 0;
                    Host.Tool(f, "增行");
                    sheet.ActiveRowIndex = 1;
                    Host.Tool(f, "删行");
                    h.Then(m => { messages.Add(Host.Message(m)); Host.Press(m, "OK"); });
                    Host.Tool(f, "保存");
                });
                // Only the two original lines remain after saving.
                Assert.Equal(new object[] { 1, 2 }, Voucher(1));
                // The new amounts, 30 and 30, sum to 60.
                Assert.Equal(60m, Convert.ToDecimal(Host.Scalar("select sum(funds) from t_fmcreditem i join t_fmcredense c on c.credid=i.credid where c.acctid=1 and c.acctterm=@p0", Term)));
            });
            Assert.Equal("保存成功!", messages.Last());
        }

        /// <summary>增行 right after 新建, with the totals row active, adds line 2 above the totals row; Enter after a typed
        /// subject leaves the cursor on that line's debit.</summary>
        [Fact]
        public void AddLineRightAfterNew()
        {
            WithData("活动", () =>
            {
                Host.Run(h =>
                {
                    var f = h.Open<FMCredenseForm>(31);
                    Host.Tool(f, "新建");
                    // 增行 comes straight after 新建, while the totals row is the active row.
                    Host.Tool(f, "增行");
                    // A blank subject at row 1 shows the new line sits above the totals row rather
                    // than replacing it.
                    Assert.Equal("", f.grdCred.ActiveSheet.Cells[1, 1].Text);
                    // Typing keeps the editor open, so the Enter key below acts on the typed
                    // subject.
                    Typing(f.grdCred, 0, 1, "9901");
                    // ProcessDialogKey is protected, so it is called by reflection to deliver
                    // Enter as the grid would receive it.
                    typeof(FpSpread).GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f.grdCred, new object[] { Keys.Enter });
                    // The cursor should stay on row 0 and move to column 2, the debit.
                    Assert.Equal("0,2", f.grdCred.ActiveSheet.ActiveRowIndex + "," + f.grdCred.ActiveSheet.ActiveColumnIndex);
                    // The editor now open on the debit cell gets 7, the same amount set as the
                    // credit below.
                    Host.All<TextBox>(f.grdCred).Single().Text = "7";
                    Type(f.grdCred, 1, 1, "9902");
                    f.grdCred.ActiveSheet.Cells[1, 3].Value = 7m;
                    // OK answers the box shown by 保存.
                    h.ThenClick("OK");
                    Host.Tool(f, "保存");
                });
                Assert.Equal(new object[] { 1, 2 }, Voucher(1));
            });
        }

        /// <summary>The voucher grid and its aux grid open unscrolled: line 1 sits right under the header.</summary>
        [Fact]
        public void GridsOpenWithLineOneInView()
        {
            var tops = new List<int>();
            WithData("活动", () => { Save("01"); Host.Run(h =>
            {
                var f = h.Open<FMCredenseForm>(31);
                foreach (FpSpread g in new[] { f.grdCred, f.grdAuxi })
                    tops.Add(g.GetCellRectangle(0, 0, 0, 0).Top - (int)g.ActiveSheet.ColumnHeader.Rows[0].Height);
            }); });
            Assert.Equal(new[] { 0, 0 }, tops);
        }

        /// <summary>
        /// Raises the control's Click handlers by calling the protected OnClick method through
        /// reflection.
        /// </summary>
        static void Click(Control c) => typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });

        /// <summary>A new voucher of the second type: the grid's 选择 button picks 摘要 from the summary list and 科目
        /// from the subject dialog (the summary list holds the signed-in set's summaries only); Enter on the last amount adds the balancing line.</summary>
        [Fact]
        public void PickersAndEnterFillTheLines()
        {
            // Summary 98 belongs to account 1 and 97 to account 902; only 98 should appear in the
            // list.
            Host.Scalar("insert into t_fmacctabst (acctid, abstcode, abstname) values (1, '98', '提现'), (902, '97', '他账套')");
            object[] lines = null;
            string listed = null;
            try
            {
                WithData("活动", () =>
                {
                    // Both test subjects get subjtypeid 1 before the subject dialog is used.
                    Host.Scalar("update t_fmsubject set subjtypeid=1 where acctid=1 and subjcode like '990_'");
                    Host.Run(h =>
                    {
                        var f = h.Open<FMCredenseForm>(31);
                        Host.Tool(f, "新建");
                        // Index 1 selects the second voucher type, which shows as code 02 in the
                        // stored lines.
                        f.cmbCredType.SelectedIndex = 1;
                        var sheet = f.grdCred.ActiveSheet;
                        // Column 0 is active, so 选择 opens the summary list.
                        sheet.SetActiveCell(0, 0);
                        h.Then(d =>
                        {
                            var items = Host.All<ListView>(d).Single().Items.Cast<ListViewItem>();
                            // Every listed code is recorded before 98 is picked, so a code from
                            // the other account would show up in listed.
                            listed = string.Join(",", items.Select(i => i.Text));
                            items.First(i => i.Text == "98").Selected = true;
                            Host.Press(d, "确定");
                        });
                        Click(f.btnSelect);
                        // Column 1 is active, so the same button now opens the subject dialog.
                        sheet.SetActiveCell(0, 1);
                        h.Then(d => { ((FM.UI.SubjElement.SubjectManage.Forms.FMSelectSubjForm)d).txtSubjCode.Text = "9901"; Host.Press(d, "确定"); });
                        Click(f.btnSelect);
                        sheet.Cells[0, 2].Value = 25m;
                        sheet.SetActiveCell(0, 2);
                        // Enter on the debit of 25 adds the balancing line, with 25 on the credit
                        // side of row 1.
                        typeof(FpSpread).GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f.grdCred, new object[] { Keys.Enter });
                        Type(f.grdCred, 1, 1, "9902");
                        h.ThenClick("OK");
                        Host.Tool(f, "保存");
                    });
                    // Each stored line is rendered as type code, number, summary, subject, side
                    // and amount, ordered by line number; for example 021提现 9901借25.00.
                    lines = FM.DAL.FMDAOFactory.GetFMBaseDAO().SelectDataBySQL("select t.credtypecode || c.credno || i.abstname || ' ' || s.subjcode || i.dc || i.funds from t_fmcreditem i join t_fmsubject s on s.subjid=i.subjid"
                        + " join t_fmcredense c on c.credid=i.credid join t_fmcredtype t on t.credtypeid=c.credtypeid order by i.recono")
                        .Rows.Cast<System.Data.DataRow>().Select(r => r[0]).ToArray();
                });
            }
            finally { Host.Scalar("delete from t_fmacctabst where abstcode in ('97', '98')"); }
            Assert.Equal("98", listed);
            Assert.Equal(new object[] { "021提现 9901借25.00", "021提现 9902贷25.00" }, lines);
        }

        /// <summary>A typed subject with an aux item asks for its value and the aux grid shows it; a code typed there replaces
        /// it, and the line stores that item.</summary>
        [Fact]
        public void TypedSubjectAsksForItsAuxItem()
        {
            object stored = null, shown = null;
            try
            {
                WithData("活动", () =>
                {
                    // The id of the new element is read through returning, so it can be linked to
                    // 9901 and deleted later.
                    int elt = Convert.ToInt32(Host.Scalar("insert into t_fmelement (acctid, accteltcode, accteltname, reffieldcode, reffieldname) values (1, 'FM_E01', '测试项', 'FM_E01', '测试项') returning accteltid"));
                    // Links the element to subject 9901 only, so typing 9902 raises no prompt.
                    Host.Scalar("insert into t_fmsubjelt select subjid, @p0 from t_fmsubject where acctid=1 and subjcode='9901'", elt);
                    // The element gets two values, T01 and T02.
                    Host.Scalar("insert into t_fmenumitem (acctid, elementcode, itemcode, itemname) values (1, 'FM_E01', 'T01', '甲项'), (1, 'FM_E01', 'T02', '乙项')");
                    Host.Run(h =>
                    {
                        var f = h.Open<FMCredenseForm>(31);
                        Host.Tool(f, "新建");
                        f.grdCred.ActiveSheet.Cells[0, 0].Text = "甲";
                        // The item prompt is answered with T01; the handler is queued before 9901
                        // is typed, because typing raises it.
                        h.Then(d => { Host.All<ListView>(d).Single().Items.Cast<ListViewItem>().First(i => i.Text == "T01").Selected = true; Host.Press(d, "确定"); });
                        Type(f.grdCred, 0, 1, "9901");
                        // The aux grid shows the picked item as [T01]甲项.
                        shown = f.grdAuxi.ActiveSheet.Cells[0, 0].Text;
                        // A code typed into the aux grid replaces it, and the cell then reads
                        // [T02]乙项.
                        Type(f.grdAuxi, 0, 0, "T02");
                        shown += f.grdAuxi.ActiveSheet.Cells[0, 0].Text;
                        f.grdCred.ActiveSheet.Cells[0, 2].Value = 5m;
                        f.grdCred.ActiveSheet.ActiveRowIndex = 0;
                        Host.Tool(f, "增行");
                        Type(f.grdCred, 1, 1, "9902");
                        f.grdCred.ActiveSheet.Cells[1, 3].Value = 5m;
                        h.ThenClick("OK");
                        Host.Tool(f, "保存");
                    });
                    // The line's fm_e01 column holds the item id, so joining on it gives the
                    // stored code.
                    stored = Host.Scalar("select e.itemcode from t_fmcreditem i join t_fmsubject s on s.subjid=i.subjid join t_fmenumitem e on e.itemid=i.fm_e01 where s.subjcode='9901'");
                    // The link and the element are removed here, before WithData deletes subject
                    // 9901; elt is only known inside this body.
                    Host.Scalar("delete from t_fmsubjelt where accteltid=@p0; delete from t_fmelement where accteltid=@p0", elt);
                });
            }
            finally { Host.Scalar("delete from t_fmenumitem where elementcode='FM_E01' and itemcode in ('T01', 'T02')"); }
            Assert.Equal("[T01]甲项[T02]乙项", shown);
            Assert.Equal("T02", stored);
        }

        /// <summary>Closing with unsaved lines asks first: Cancel keeps the screen; after 取消 it closes without asking.
        /// A cell editor left open when 取消 shows the saved voucher is closed, so the next 新建 starts empty.</summary>
        [Fact]
        public void ClosingAsksBeforeDroppingUnsavedLines()
        {
            var asked = new List<string>();
            bool open = false;
            string debit = null;
            WithData("活动", () => { Save("01"); Host.Run(h =>
            {
                var f = h.Open<FMCredenseForm>(31);
                Host.Tool(f, "新建");
                Type(f.grdCred, 0, 1, "9901");
                // Closing with a typed line raises the discard prompt; Cancel is pressed and the
                // text is recorded.
                h.Then(m => { asked.Add(Host.Message(m)); Host.Press(m, "Cancel"); });
                f.Close();
                // The form is still open only if it was neither disposed nor hidden.
                open = !f.IsDisposed && f.Visible;
                // This OK is queued for the prompt that 取消 raises over the unsaved lines.
                h.ThenClick("OK");
                f.grdCred.ActiveSheet.SetActiveCell(0, 2);
                // The debit editor is left open while 取消 shows the saved voucher.
                f.grdCred.EditMode = true;
                Host.Tool(f, "取消");
                // The next 新建 should start with an empty debit, not a value carried over from the
                // open editor.
                Host.Tool(f, "新建");
                f.grdCred.ActiveSheet.SetActiveCell(0, 0);
                debit = f.grdCred.ActiveSheet.Cells[0, 2].Text;
                Host.Tool(f, "取消");
                // No handler is queued here, since after 取消 the form should close without asking.
                f.Close();
            }); });
            Assert.True(open);
            // Exactly one prompt is expected, the one from the first close.
            Assert.Equal(new[] { "确定放弃当前尚未保存的数据吗?" }, asked);
            Assert.Equal("", debit);
        }

        [Fact]
        public void LogListsTheVoucherOperations()
        {
            WithData("活动", () => Host.Run(h =>
            {
                var f = h.Open<FMCredenseForm>(31);

                Enter(h, f, 5, 5, new List<string>());
                // The log row for menu 31 names the action, the voucher's 收字 number and the
                // period.
                Assert.Equal("新建 凭证：收字第1号（" + Term + "）", Host.Scalar("select operatelog from t_fmoperatelog where menuid=31"));
            }));
        }

        [Fact]
        public void SaveRefusesAnUnbalancedVoucherAndAClosedMonthRefusesNew()
        {
            var messages = new List<string>();
            WithData("活动", () => Host.Run(h =>
            {
                var f = h.Open<FMCredenseForm>(31);
                // 100 against 90 does not balance, so 保存 refuses it and nothing is stored.
                Enter(h, f, 100, 90, messages);
                Assert.Null(Voucher(1));
                // The period is closed directly in the table while the form is open.
                Host.Scalar("update t_fmacctterm set termstatus='结账' where acctid=1 and termcode=@p0", Term);
                // OK answers the prompt from 取消 over the unsaved lines; the next handler records
                // the refusal from 新建.
                h.ThenClick("OK");
                h.Then(m => { messages.Add(Host.Message(m)); Host.Press(m, "OK"); });
                Host.Tool(f, "取消");
                Host.Tool(f, "新建");
            }));
            // The first message comes from Enter's handler and the second from the refused 新建.
            Assert.StartsWith("借贷不平衡", messages[0]);
            Assert.Equal("当前登录月份已经月结，不能再新建凭证！", messages[1]);
        }

        /// <summary>The service rules the screens rest on: numbering per type and period (an earlier
        /// date takes the place of the later vouchers, a delete closes the gap), one status step at a
        /// time, audited vouchers neither changed nor deleted, a closed period refused.</summary>
        [Fact]
        public void NumberingAndStatusRules()
        {
            var svc = FM.BLL.FMBOFactory.GetFMCredenseService();
            var paras = Paras;
            // Make is held as a delegate so that it can build several models inside the body.
            Func<string, FM.Model.Credense.Credense.FMCredenseModel> make = Make;
            WithData("活动", () =>
            {
                int row = 0; string msg = "";
                // Both models are built before either is saved, and their dates are 20 and 10.
                var late = make("20"); var early = make("10");
                // The day-20 voucher is saved first and takes number 1.
                Assert.True(svc.SaveCred(1, paras, late, ref row, ref msg));
                // The day-10 voucher would not be the last, because a later-dated one exists.
                Assert.False(svc.IsLastCred(early));
                // Once saved, the day-10 voucher takes number 1 and the day-20 one moves to 2.
                Assert.True(svc.SaveCred(1, paras, early, ref row, ref msg));
                Assert.Equal(new[] { 1, 2 }, new[] { svc.SelectCred(early.CREDID).CREDNO, svc.SelectCred(late.CREDID).CREDNO });

                // Going from status 1 straight to 3 skips a step and is refused.
                Assert.False(svc.DealCred(1, paras, early, 3, ref msg));
                Assert.Equal("凭证当前状态不能进行此操作！", msg);
                // Status 1 to 2 is one step, so it is allowed.
                Assert.True(svc.DealCred(1, paras, early, 2, ref msg));
                Assert.False(svc.DeleteCred(1, paras, early, ref msg));
                Assert.Equal("凭证已审核，不能删除！", msg);
                Assert.False(svc.UpdateCred(1, paras, early, ref row, ref msg));
                // Returning to status 1 makes the voucher deletable again.
                Assert.True(svc.DealCred(1, paras, early, 1, ref msg));
                Assert.True(svc.DeleteCred(1, paras, early, ref msg));
                // The delete closes the gap, so the day-20 voucher is number 1 again.
                Assert.Equal(1, svc.SelectCred(late.CREDID).CREDNO);

                var odd = make("15");
                // The credit side becomes 9 against the debit of 10, which is unbalanced.
                odd.CREDITEM[1].FUNDS = 9;
                Assert.False(svc.SaveCred(1, paras, odd, ref row, ref msg));
                Assert.StartsWith("借贷不平衡", msg);
                // With the period closed, even a balanced voucher is refused.
                Host.Scalar("update t_fmacctterm set termstatus='结账' where acctid=1 and termcode=@p0", Term);
                Assert.False(svc.SaveCred(1, paras, make("15"), ref row, ref msg));
                Assert.Contains("已结账", msg);
            });
        }

        /// <summary>支付导入制证 (AutoMakeCredBO), as PayImpUIC calls it: two documents excluded, the
        /// exclusion lifted, then one voucher of style 0 (a debit/credit pair per document) with the
        /// summary from GetModeAbstInfo and its {field} filled per document, and the document links.</summary>
        [Fact]
        public void PayImportMakesOneVoucherPairPerDocument()
        {
            var auto = new FM.BLL.Credense.Credense.AutoMakeCredBO();
            var dao = FM.DAL.FMDAOFactory.GetFMBaseDAO();
            // The summary template combines a head of 支付, month and day flags, and a tail with
            // {VOUCHERNO}. Its id comes back through returning.
            int abst = Convert.ToInt32(Host.Scalar("insert into t_fmacctabst (acctid, abstcode, abstname, isuseabst, absthead, abstinmonth, abstinday, absttail)"
                + " values (1, '99', '支付', 1, '支付', 1, 1, '单据{VOUCHERNO}') returning abstid"));
            try
            {
                WithData("活动", () => Host.Run(h =>
                {
                    Func<string, int> subj = code => Convert.ToInt32(Host.Scalar("select subjid from t_fmsubject where acctid=1 and subjcode=@p0", code));
                    var docs = new[] { "P001", "P002" };
                    // There are two documents, P001 and P002. Their amounts are 30+40*i, so 30 and
                    // 70, and their CCID values are 11+i, so 11 and 12. Each one debits 9901 and
                    // credits 9902, and style 0 asks for one pair per document.
                    var m = new FM.Model.FMMakeCredModel
                    {
                        ABSTNAME = abst, APPNUM = 2, CREDSTYLE = 0, MAKEDATE = Term + "-07",
                        CREDTYPEID = Convert.ToInt32(Host.Scalar("select credtypeid from t_fmcredtype where acctid=1 and credtypecode='01'")),
                        LSPayImpRecord = docs.Select(d => new FM.Model.Credense.Credense.FMPayImpRecoModel { VoucherID = 5, VOUCHERTYPEID = 3, VOUCHERNO = d, VOUCHERNAME = "直接支付" }).ToList(),
                        LSPayImpRecoItem = docs.Select((d, i) => new FM.Model.Credense.Credense.FMPayImpRecoItemModel { VOUCHERNO = d, VOUCHERNAME = "直接支付", CCID = 11 + i }).ToList(),
                        LSFMBASEMODEL = docs.Select((d, i) => new FM.Model.FMCredBaseModel
                        {
                            VoucherNo = d, AMT = 30 + 40 * i, FM_DSUBJECT = subj("9901"), FM_CSUBJECT = subj("9902"),
                            AbstInfo = auto.GetModeAbstInfo(0, "03月", "07日", abst)
                        }).ToList()
                    };
                    string msg = "";
                    // Excluding the documents writes one exclusion row per document, so 2.
                    Assert.True(auto.ExcludeMakeCredence(Paras, m, ref msg));
                    Assert.Equal(2L, Host.Scalar("select count(*) from t_fmpayimpexclude where acctid=1 and voucherno like 'P00_'"));
                    // Lifting the exclusion removes all rows for account 1.
                    Assert.True(auto.DeleteExcludeReco(Paras, m, ref msg));
                    Assert.Equal(0L, Host.Scalar("select count(*) from t_fmpayimpexclude where acctid=1"));
                    Assert.True(auto.AutoMakeOneCredence(Paras, m, ref msg), msg);

                    // Each line is rendered as its number, side, amount, summary, subject, auto
                    // flag, APPNUM and voucher number, followed by its document:CCID links.
                    var rows = dao.SelectDataBySQL("select i.recono, i.dc, i.funds, i.abstname, s.subjcode, c.isauto, c.appnum, c.credno,"
                        + " (select string_agg(r.voucherno || ':' || r.ccid, ',') from t_fmpayimprecoitem r where r.recoid=i.recoid and r.credid=c.credid)"
                        + " from t_fmcredense c join t_fmcreditem i on i.credid=c.credid join t_fmsubject s on s.subjid=i.subjid where c.acctid=1 and c.acctterm=@p0 order by i.recono", Term)
                        .Rows.Cast<System.Data.DataRow>().Select(r => string.Join(" ", r.ItemArray)).ToArray();
                    // The summary is head, month, day and tail with {VOUCHERNO} replaced, so P001
                    // gives 支付03月07日单据P001. The lines are numbered 0 to 3 in pairs.
                    Assert.Equal(new[]
                    {
                        "0 借 30.00 支付03月07日单据P001 9901 1 2 1 P001:11", "1 贷 30.00 支付03月07日单据P001 9902 1 2 1 P001:11",
                        "2 借 70.00 支付03月07日单据P002 9901 1 2 1 P002:12", "3 贷 70.00 支付03月07日单据P002 9902 1 2 1 P002:12"
                    }, rows);
                    // One link header row per document is expected, P001 and P002.
                    Assert.Equal("P001,P002", Host.Scalar("select string_agg(voucherno, ',' order by voucherno) from t_fmpayimpreco p join t_fmcredense c on c.credid=p.credid where c.acctterm=@p0", Term));
                }));
            }
            finally
            {
                // These rows are written by the service and are not covered by WithData's cleanup,
                // so they are removed here along with the summary.
                Host.Scalar("delete from t_fmpayimpreco where acctid=1; delete from t_fmpayimprecoitem where acctid=1; delete from t_fmpayimpexclude where acctid=1; delete from t_fmacctabst where abstid=@p0", abst);
            }
        }

        [Fact]
        public void BatchAuditTicksAllAndLogsEach()
        {
            string message = null;
            object[] log = null;
            WithData("活动", () =>
            {
                // Days 05 and 06 give vouchers 1 and 2, both with status 1.
                Save("05"); Save("06");
                Host.Run(h =>
                {
                    var f = h.Open<FMCredenseForm>(32);
                    // The batch dialog ticks all rows, confirms and closes from its own message
                    // loop; the result box that follows is recorded and closed.
                    h.Then(d => d.BeginInvoke((Action)(() => { Host.Tool(d, "全选"); Host.Tool(d, "确定"); Host.Tool(d, "关闭"); })))
                        .Then(m => { message = Host.Message(m); Host.Press(m, "OK"); });
                    Host.Tool(f, "批审核");
                    Host.Tool(f, "关闭");
                });
                Assert.Equal(new object[] { 2, 2 }, Voucher(1));
                Assert.Equal(new object[] { 2, 2 }, Voucher(2));
                // Rows are ordered by logid, so the entries appear in the order they were written.
                log = FM.DAL.FMDAOFactory.GetFMBaseDAO().SelectDataBySQL("select operatelog from t_fmoperatelog where menuid=32 order by logid").Rows.Cast<System.Data.DataRow>().Select(r => r[0]).ToArray();
            });
            Assert.Equal("审核成功！", message);
            // Batch audit writes one log entry per voucher.
            Assert.Equal(new object[] { "批审核 凭证：收字第1号（" + Term + "）", "批审核 凭证：收字第2号（" + Term + "）" }, log);
        }

        /// <summary>批审核: after 确定 the reloaded list starts unticked, so a second 确定 audits nothing more.</summary>
        [Fact]
        public void BatchAuditReloadsUnticked()
        {
            WithData("活动", () =>
            {
                Save("05"); Save("06");
                Host.Run(h =>
                {
                    var f = h.Open<FMCredenseForm>(32);
                    h.Then(d => d.BeginInvoke((Action)(() =>
                    {
                        ((FMCredBatchDeal)d).grdCred.ActiveSheet.Cells[0, 0].Value = true;
                        // Only row 0 is ticked. After the first 确定 the list reloads unticked, so
                        // the second 确定 audits nothing more.
                        Host.Tool(d, "确定"); Host.Tool(d, "确定"); Host.Tool(d, "关闭");
                    }))).ThenClick("OK");
                    Host.Tool(f, "批审核");
                });
                Assert.Equal(new object[] { 2, 2 }, Voucher(1));
                // Voucher 2 was never ticked and keeps status 1.
                Assert.Equal(new object[] { 1, 2 }, Voucher(2));
            });
        }

        /// <summary>刷新 shows a voucher stored meanwhile; on 审核 the 已审核/未审核 options list by status and turn
        /// 批审核 into 批销审, which takes the ticked vouchers back to 未审核.</summary>
        [Fact]
        public void RefreshStatusOptionsAndBatchUnaudit()
        {
            var seen = new List<string>();
            WithData("活动", () =>
            {
                var first = Save("01");
                Host.Run(h =>
                {
                    var f = h.Open<FMCredenseForm>(31);
                    // The second voucher is stored through the service while the form is already
                    // open.
                    Save("02");
                    // 刷新 reloads, and the form then shows voucher 2.
                    Host.Tool(f, "刷新");
                    seen.Add(f.lblCredNo.Text.Trim());
                    string msg = "";
                    // Voucher 1 is audited through the service, so the audit screen lists only
                    // voucher 2 as unaudited.
                    Assert.True(FM.BLL.FMBOFactory.GetFMCredenseService().DealCred(1, Paras, first, 2, ref msg));
                    var a = h.Open<FMCredenseForm>(32);
                    seen.Add(a.lblCredNo.Text.Trim());
                    // The done option lists the audited voucher, number 1.
                    a.rdbDoneOpt.PerformClick();
                    seen.Add(a.lblCredNo.Text.Trim());
                    h.Then(d => d.BeginInvoke((Action)(() => { Host.Tool(d, "全选"); Host.Tool(d, "确定"); Host.Tool(d, "关闭"); }))).ThenClick("OK");
                    // With the done option on, the button acts as 批销审 and takes the ticked voucher
                    // back to status 1.
                    Host.Tool(a, "批销审");
                    a.rdbUndoOpt.PerformClick();
                    // The item keeps the key 批审核; switching back to the undo option restores its
                    // text.
                    seen.Add(a.tsToolStrip.Items["批审核"].Text);
                });
                Assert.Equal(new object[] { 1, 2 }, Voucher(1));
            });
            // Expected sequence: the refreshed voucher, the unaudited list, the audited list, and
            // the restored button text.
            Assert.Equal(new[] { "2", "2", "1", "批审核" }, seen);
        }

        /// <summary>凭证规则 (menu 34): 允许插入凭证 set to 否 in its open combo and saved makes the voucher screen refuse an earlier-dated voucher.</summary>
        [Fact]
        public void RuleScreenSavesAndTheVoucherScreenFollowsIt()
        {
            var messages = new List<string>();
            Action<Form> ok = m => { messages.Add(Host.Message(m)); Host.Press(m, "OK"); };
            try
            {
                WithData("活动", () =>
                {
                    // The day-28 voucher lets the later new voucher, dated the first of the month,
                    // fall before it.
                    Save("28");
                    Host.Run(h =>
                    {
                        var r = h.Open<FM.UI.Credense.CredRule.Forms.CredRuleForm>(34);
                        var sheet = r.grdCredRule.ActiveSheet;
                        // The rule row is found by its code in column 0; column 2 holds its value,
                        // which starts as 是.
                        int row = Enumerable.Range(0, sheet.RowCount).First(i => sheet.Cells[i, 0].Text == "ISALLOWINSERT");
                        Assert.Equal("是", sheet.Cells[row, 2].Text);
                        sheet.SetActiveCell(row, 2);
                        r.grdCredRule.EditMode = true;
                        // The editor has to be open for the combo to exist; index 1 is the 否
                        // value.
                        Host.All<ComboBox>(r.grdCredRule).Single().SelectedIndex = 1;
                        // The save message of the rule screen is recorded.
                        h.Then(ok);
                        Host.Tool(r, "保存");
                        Host.Tool(r, "关闭");

                        var f = h.Open<FMCredenseForm>(31);
                        Host.Tool(f, "新建");
                        // The first day of the current month is earlier than day 28, so saving
                        // would insert the voucher before voucher 1.
                        f.dtDate.Value = DateTime.Now.Date.AddDays(1 - DateTime.Now.Day);
                        f.grdCred.ActiveSheet.Cells[0, 0].Text = "插入";
                        Type(f.grdCred, 0, 1, "9901");
                        f.grdCred.ActiveSheet.Cells[0, 2].Value = 1m;
                        Host.Tool(f, "增行");
                        Type(f.grdCred, 1, 1, "9902");
                        f.grdCred.ActiveSheet.Cells[1, 3].Value = 1m;
                        // The refusal box is recorded, and the box after it is answered OK.
                        h.Then(ok).ThenClick("OK");
                        Host.Tool(f, "保存");
                        Host.Tool(f, "关闭");
                    });
                    // The refused voucher was not stored as number 2.
                    Assert.Null(Voucher(2));
                });
            }
            finally
            {
                // The rule is set back to 1 whatever the outcome, since WithData does not touch
                // the rule table.
                Host.Scalar("update t_fmcredrule set intvalue=1 where acctid=1 and rulecode='ISALLOWINSERT'");
            }
            // Expected order: the rule save message, then the refusal.
            Assert.Equal(new[] { "数据保存成功！", "系统不允许插入凭证！" }, messages);
        }
    }
}
