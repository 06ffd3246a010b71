/*
 * Drives the accounting-period screens (期间管理, 反结账, 建账, 反建账) of account set 1 end to end, both
 * through the forms and through the period and close services. Every test first clears the set's
 * periods and sets its created flag with Reset, then works on fresh rows and resets the flag to 0
 * at the end. Dialog answers are queued on the host before the tool click that raises them, in the
 * order the dialogs are expected. Results are read back through Statuses or direct queries and are
 * mostly asserted after Host.Run returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LANDANEX.FM.BLL;
using LANDANEX.FM.Model.Account;
using LANDANEX.FM.UI.Account.Forms;
using LANDANEX.FM.UI.Account.Forms.AccountTermManage;
using LANDANEX.FM.UI.Account.Forms.CreateAndCloseAccount;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>会计期间 (menu 11), 反结账 (12), 建账 (13), 反建账 (14) on the signed-in set 1 (begins 2026-01).</summary>
    public class AccountTermTests
    {
        /// <summary>
        /// Removes every period of set 1 and writes flag into accountflag; 1 is the state that 建账
        /// leaves (see the last test), and 0 lets 建账 run again.
        /// </summary>
        static void Reset(int flag)
        {
            Host.Scalar("delete from t_fmacctterm where acctid=1; update t_fmsysacct set accountflag=@p0 where acctid=1", flag);
        }

        /// <summary>
        /// Pumps messages once so the screen opened by the menu exists, then takes the newest open
        /// form of type T, because earlier instances may still be listed.
        /// </summary>
        static T Open<T>(Host h, int menu) where T : Form
        {
            h.Main.OpenScreen(menu);
            Application.DoEvents();
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Lists the set's periods as code plus status in service order, e.g.
        /// "2026-01活动,2026-02活动", so one string checks both the rows and their states.
        /// </summary>
        static string Statuses()
        {
            return string.Join(",", FMBOFactory.GetFMAccountTermService().FindAccountTermByAccountID(1).Select(t => t.TERMCODE + t.TERMSTATUS));
        }

        [Fact]
        public void AddsRenamesClosesReopensAndDeletesPeriods()
        {
            // Filled inside Host.Run and asserted afterwards, so the form is closed and Reset(0)
            // has run before any comparison.
            string[] shown = null;
            string closed = null, reopened = null, renamed = null, prompt = null;
            Host.Run(h =>
            {
                Reset(1);
                var f = Open<AccountTermManageForm>(h, 11);
                var sheet = f.grdAccountTerm.ActiveSheet;
                // Each 添加 ends in an OK message box, so two answers are queued for the two clicks.
                h.ThenClick("OK").ThenClick("OK");
                Host.Tool(f, "添加");
                Host.Tool(f, "添加");
                // After two adds on an empty set, row 1 is the second period; its five cells are
                // code, name, start, end and status, and February 2026 ends on the 28th.
                shown = Enumerable.Range(0, 5).Select(c => sheet.Cells[1, c].Text).ToArray();
                sheet.ActiveRowIndex = 1;
                // The rename dialog takes the new name in txtNewName, and its confirmation is
                // followed by one more OK message.
                h.Then(d =>
                {
                    Host.All<TextBox>(d).First(t => t.Name == "txtNewName").Text = "二月";
                    Host.Press(d, "确  定(O)");
                }).ThenClick("OK");
                Host.Tool(f, "更名");
                // Joins the grid cell and the stored name, so "二月二月" proves that the screen and
                // the table both changed.
                renamed = sheet.Cells[1, 1].Text + Host.Scalar("select termname from t_fmacctterm where acctid=1 and termcode='2026-02'");
                sheet.ActiveRowIndex = 0;
                h.ThenClick("OK");
                Host.Tool(f, "月结");
                closed = sheet.Cells[0, 4].Text + Statuses();
                h.ThenClick("OK");
                Host.Tool(f, "反结");
                reopened = sheet.Cells[0, 4].Text + Statuses();
                // Deleting asks first and then reports; the question text is kept to check that it
                // names the period being deleted.
                h.Then(m => { prompt = Host.Message(m); Host.Press(m, "OK"); }).ThenClick("OK");
                Host.Tool(f, "删除");
                // Deletion takes the last period, leaving only 2026-01 active.
                Assert.Equal(1, sheet.RowCount);
                Assert.Equal("2026-01活动", Statuses());
                f.Close();
                Reset(0);
            });
            Assert.Equal(new[] { "2026-02", "2026年02月", "2026-02-01", "2026-02-28", "活动" }, shown);
            Assert.Equal("二月二月", renamed);
            Assert.Equal("会计期间只能删除最大会计期间，确认删除会计期间[二月]吗？", prompt);
            Assert.Equal("结账2026-01结账,2026-02活动", closed);
            Assert.Equal("活动2026-01活动,2026-02活动", reopened);
        }

        /// <summary>全结 closes the open periods from the first on (the closed first one is passed over), 全反 reopens them from the last back.</summary>
        [Fact]
        public void ClosesAndReopensAllPeriods()
        {
            string closed = null, reopened = null;
            Host.Run(h =>
            {
                Reset(1);
                string msg = "";
                var terms = FMBOFactory.GetFMAccountTermService();
                // The set begins at 2026-01, so three calls create 2026-01 to 2026-03, each
                // following the latest one.
                for (int m = 1; m <= 3; m++) terms.CreateAccountTerm(new FMAcctTermModel { ACCTID = 1 }, ref msg);
                // Closing the first period beforehand lets 全结 meet an already closed one as it
                // works from the first period onward.
                FMBOFactory.GetFMAccountCreateAndCloseService().MonthCloseAccount(terms.FindAccountTermByAccountID(1)[0], ref msg);
                var f = Open<AccountTermManageForm>(h, 11);
                // Reads the status column of the three grid rows and appends the stored statuses,
                // so a single string covers screen and table.
                Func<string> shown = () => string.Join(",", Enumerable.Range(0, 3).Select(r => f.grdAccountTerm.ActiveSheet.Cells[r, 4].Text)) + " " + Statuses();
                h.Then(m => { closed = Host.Message(m); Host.Press(m, "OK"); });
                Host.Tool(f, "全结");
                closed += shown();
                h.Then(m => { reopened = Host.Message(m); Host.Press(m, "OK"); });
                Host.Tool(f, "全反");
                reopened += shown();
                f.Close();
                Reset(0);
            });
            Assert.Equal("全结成功！结账,结账,结账 2026-01结账,2026-02结账,2026-03结账", closed);
            Assert.Equal("全反成功！活动,活动,活动 2026-01活动,2026-02活动,2026-03活动", reopened);
        }

        [Fact]
        public void PeriodsCloseInOrderAndOnlyTheLastOpenOneIsDeleted()
        {
            // This test calls the services directly, so Host.Run is used only for the reset;
            // try/finally guarantees the final reset even when an assertion fails.
            Host.Run(h => Reset(0));
            var terms = FMBOFactory.GetFMAccountTermService();
            var close = FMBOFactory.GetFMAccountCreateAndCloseService();
            string msg = "";
            try
            {
                // CreateAccountTerm fills TERMID on the model it is given, which is what the
                // delete calls below pass as the id.
                FMAcctTermModel jan = new FMAcctTermModel { ACCTID = 1 }, feb = new FMAcctTermModel { ACCTID = 1 };
                Assert.True(terms.CreateAccountTerm(jan, ref msg) && terms.CreateAccountTerm(feb, ref msg));
                Assert.False(close.MonthCloseAccount(jan, ref msg));
                Assert.Equal("账套尚未建账，不能月结！", msg);
                // The flag is set directly instead of through 建账, so only the two periods created
                // above exist.
                Host.Scalar("update t_fmsysacct set accountflag=1 where acctid=1");
                Assert.False(close.MonthCloseAccount(feb, ref msg));
                Assert.Equal("请先月结会计期间[2026年01月]！", msg);
                // Closing works only in order: January first, then February.
                Assert.True(close.MonthCloseAccount(jan, ref msg) && close.MonthCloseAccount(feb, ref msg));
                Assert.False(close.CancelMonthColseAccount(jan, ref msg));
                Assert.Equal("请先反结账会计期间[2026年02月]！", msg);
                Assert.False(terms.DeleteAccountTerm(jan.TERMID.ToString(), ref msg));
                Assert.Equal("只能删除最后一个会计期间！", msg);
                Assert.False(terms.DeleteAccountTerm(feb.TERMID.ToString(), ref msg));
                Assert.Equal("会计期间[2026年02月]已经结账，不能删除！", msg);
                // Cancelling the books is refused while any period of the set is closed.
                Assert.False(close.CancelCreateAccount(1, ref msg));
                Assert.Equal("账套已有结账的会计期间，请先反结账！", msg);
                // Periods 3 to 12 complete the year; the next create would go past December and is
                // refused.
                for (int m = 3; m <= 12; m++)
                {
                    Assert.True(terms.CreateAccountTerm(new FMAcctTermModel { ACCTID = 1 }, ref msg));
                }
                Assert.False(terms.CreateAccountTerm(new FMAcctTermModel { ACCTID = 1 }, ref msg));
                Assert.Equal("会计期间已到年末，下一年度请结转到新年度账套！", msg);
            }
            finally
            {
                Reset(0);
            }
        }

        [Fact]
        public void CreatesTheBooksReopensTheLastClosedPeriodAndCancelsTheBooks()
        {
            string created = null, reopened = null, wrong = null, cancelled = null;
            Host.Run(h =>
            {
                Reset(0);
                // Opening menu 13 runs 建账 immediately and shows its result message without a form
                // to click.
                h.Then(m => { created = Host.Message(m); Host.Press(m, "OK"); });
                h.Main.OpenScreen(13);
                Application.DoEvents();
                // Expects accountflag 1 and a single active first period, giving
                // "建账成功！12026-01活动".
                created += Host.Scalar("select accountflag from t_fmsysacct where acctid=1") + Statuses();
                var terms = FMBOFactory.GetFMAccountTermService().FindAccountTermByAccountID(1);
                string msg = "";
                FMAcctTermModel feb = new FMAcctTermModel { ACCTID = 1 };
                // A second period is added and both are closed, so that 反结账 has a choice and must
                // take the last closed one, February.
                FMBOFactory.GetFMAccountTermService().CreateAccountTerm(feb, ref msg);
                FMBOFactory.GetFMAccountCreateAndCloseService().MonthCloseAccount(terms[0], ref msg);
                FMBOFactory.GetFMAccountCreateAndCloseService().MonthCloseAccount(feb, ref msg);
                var c = Open<CancelClosedAccountTermForm>(h, 12);
                h.ThenClick("OK");
                // Reopens only the last closed period: row 1 turns 活动 while 2026-01 stays 结账.
                Host.Tool(c, "反结账");
                reopened = c.grdCannelCloseAccountTerm.ActiveSheet.Cells[1, 4].Text + Statuses();
                c.Close();
                var x = Open<CancelCreatedAccountForm>(h, 14);
                h.Then(m => { wrong = Host.Message(m); Host.Press(m, "OK"); });
                // A wrong password yields the message captured in wrong, and the set is left as it
                // was.
                x.txtPWD.Text = "bad";
                x.btnOK.PerformClick();
                h.Then(m => { cancelled = Host.Message(m); Host.Press(m, "OK"); });
                // 反建账 is refused while a period is closed, so January is reopened through the
                // service before the correct password is entered.
                FMBOFactory.GetFMAccountCreateAndCloseService().CancelMonthColseAccount(terms[0], ref msg);
                x.txtPWD.Text = "123456";
                x.btnOK.PerformClick();
                cancelled += Host.Scalar("select accountflag from t_fmsysacct where acctid=1");
                x.Close();
                Reset(0);
            });
            Assert.Equal("建账成功！12026-01活动", created);
            Assert.Equal("活动2026-01结账,2026-02活动", reopened);
            Assert.Equal("输入的口令不正确。", wrong);
            Assert.Equal("反建账成功！0", cancelled);
            // The stored password of user 1 must differ from the typed text, so it is not kept as
            // entered.
            Assert.NotEqual("123456", Host.Scalar("select password from t_causer where userid=1"));
        }
    }
}
