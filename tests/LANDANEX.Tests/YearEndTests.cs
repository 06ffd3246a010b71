/*
 * Tests for the year-end transfer screen (menu 100) and the year-close screen (menu 101), run
 * against the database through Host. WithData seeds a period for the current month and four
 * subjects, runs the test body, and always removes everything it created. Voucher and Element add
 * vouchers and an aux element on top of that seed. Tests either drive the forms through Host.Run
 * or call the services directly. Each h.Then dialog handler is registered before the click that
 * raises the dialog it answers, and the handlers are consumed in the order they were registered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LANDANEX.FM.BLL;
using LANDANEX.FM.UI.Credense.TransCredense.Forms;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>年终转账 (menu 100) and 年结 (menu 101): FMTransCredenseForm/FMTransSubjSelForm and YearEndAcctForm.</summary>
    public class YearEndTests
    {
        /// <summary>
        /// The current month as yyyy-MM, e.g. "2024-05". It is the seeded period's termcode and
        /// every seeded voucher's acctterm, and cleanup keys on it, so seeding and deletion always
        /// agree.
        /// </summary>
        static readonly string Term = DateTime.Now.ToString("yyyy-MM");

        /// <summary>The login month's period, subjects 1901 (资产), 3901 (净资产), 4901/4902 (收入); body; then removes them with the vouchers.</summary>
        static void WithData(string status, Action body)
        {
            // Clears any period row left behind by an interrupted run, so the insert below cannot
            // collide with it.
            Host.Scalar("delete from t_fmacctterm where acctid=1 and termcode=@p0", Term);
            // Uses Term as both code and name. The status argument ("活动" or "结账") decides which
            // year-close checks a test can get past.
            Host.Scalar("insert into t_fmacctterm (acctid, termcode, termname, termstatus) values (1, @p0, @p0, @p1)", Term, status);
            // Four leaf subjects at level 1, typed 1, 3, 4 and 4. Tests refer to them by code and
            // resolve their ids later through Subj.
            Host.Scalar("insert into t_fmsubject (acctid, subjcode, subjname, isleaf, levelno, subjtypeid) values (1, '1901', '测试资产', 1, 1, 1),"
                + " (1, '3901', '测试结余', 1, 1, 3), (1, '4901', '测试收入甲', 1, 1, 4), (1, '4902', '测试收入乙', 1, 1, 4)");
            // The finally block runs even when an assertion throws, so a failing test leaves no
            // rows that would break the next test.
            try { body(); }
            finally
            {
                // Voucher lines are deleted before their headers because the subquery finds them
                // through the headers. Reversing the order would orphan the lines.
                Host.Scalar("delete from t_fmcreditem where credid in (select credid from t_fmcredense where acctid=1 and acctterm=@p0)", Term);
                Host.Scalar("delete from t_fmcredense where acctid=1 and acctterm=@p0", Term);
                // Subject-element links are removed before the subjects for the same reason: their
                // subjids are looked up through t_fmsubject.
                Host.Scalar("delete from t_fmsubjelt where subjid in (select subjid from t_fmsubject where acctid=1 and subjcode in ('1901', '3901', '4901', '4902'))");
                Host.Scalar("delete from t_fmelement where acctid=1 and accteltcode='FM_E01'");
                Host.Scalar("delete from t_fmenumitem where acctid=1 and elementcode='FM_E01' and itemcode='T01'");
                Host.Scalar("delete from t_fmsubject where acctid=1 and subjcode in ('1901', '3901', '4901', '4902')");
                Host.Scalar("delete from t_fmacctterm where acctid=1 and termcode=@p0", Term);
                // Clears the year-closed flag in case a test closed the year without reopening it.
                Host.Scalar("update t_fmsysacct set yearflag=0 where acctid=1");
            }
        }

        /// <summary>A voucher (no. 90) of the login month inserted by SQL: debit and credit subject, amount, status.</summary>
        static void Voucher(string debit, string credit, decimal amount, int status)
        {
            Host.Scalar("with c as (insert into t_fmcredense (credid, acctid, credtypeid, credno, credstatus, makedate, acctterm) values (nextval('s_fmcredense'), 1,"
                + " (select min(credtypeid) from t_fmcredtype where acctid=1), 90, @p0, @p1 || '-01', @p1) returning credid)"
                + " insert into t_fmcreditem (recoid, credid, recono, subjid, abstname, dc, funds) select nextval('s_fmcreditem'), c.credid, x.n, s.subjid, '测试', x.dc, @p4"
                + " from c, (values (1, '借', @p2), (2, '贷', @p3)) x(n, dc, code) join t_fmsubject s on s.acctid=1 and s.subjcode=x.code", status, Term, debit, credit, amount);
        }

        /// <summary>The custom element FM_E01 (accteltcode FM_E01) on the given subjects.</summary>
        static void Element(params string[] codes)
        {
            // Returns the new accteltid, which is then attached to each requested subject.
            int elt = Convert.ToInt32(Host.Scalar("insert into t_fmelement (acctid, accteltcode, accteltname, reffieldcode, reffieldname) values (1, 'FM_E01', '测试项', 'FM_E01', '测试项') returning accteltid"));
            // Passes the codes array as one parameter and matches it with any(), which links every
            // listed subject in a single insert.
            Host.Scalar("insert into t_fmsubjelt select subjid, @p0 from t_fmsubject where acctid=1 and subjcode=any(@p1)", elt, codes);
        }

        static int Subj(string code)
        {
            // Resolves a seeded subject code to its subjid in account 1.
            return Convert.ToInt32(Host.Scalar("select subjid from t_fmsubject where acctid=1 and subjcode=@p0", code));
        }

        /// <summary>Lines as "code DC amount", in line order.</summary>
        static string Lines(DataTable t)
        {
            var list = new List<string>();
            // Looks up each line's subject code and formats the amount with "0", so a funds value
            // of 150.00 becomes "3901贷150".
            foreach (DataRow r in t.Rows) list.Add(Host.Scalar("select subjcode from t_fmsubject where subjid=@p0", r["SUBJID"]) + r["DC"].ToString() + Convert.ToDecimal(r["FUNDS"]).ToString("0"));
            return string.Join(",", list);
        }

        static void PressEnter(Control c)
        {
            // Invokes the protected OnKeyPress with '\r', which simulates Enter in the control
            // without a real keyboard event.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new KeyPressEventArgs('\r') });
        }

        [Fact]
        public void TransferMakesAVoucherThatMovesTheYearsIncome()
        {
            WithData("活动", () => Host.Run(h =>
            {
                // One posted voucher (status 3, 100) and one unposted voucher (status 1, 50). The
                // expected result below shows that both are transferred.
                Voucher("1901", "4901", 100, 3);
                Voucher("1901", "4902", 50, 1);
                var f = h.Open<FMTransCredenseForm>(100);
                // The picker handler moves every offered subject with ">>" and confirms, which
                // fills the grid with both income subjects.
                h.Then(d => { Host.Press(d, ">>"); Host.Press(d, "确定"); });
                f.btnSelect.PerformClick();
                var sheet = f.fpSpread1.ActiveSheet;
                Assert.Equal(2, sheet.RowCount);
                Assert.Equal(new object[] { "4901", 100m, "贷", 100m }, new object[] { sheet.Cells[0, 1].Text, sheet.Cells[0, 6].Value, sheet.Cells[0, 7].Text, sheet.Cells[0, 8].Value });
                f.txtConvrtSubj.Text = "3901";
                // Enter on the target code selects 3901 as the subject the income is moved into.
                PressEnter(f.txtConvrtSubj);
                string msg = null;
                h.Then(m => { msg = Host.Message(m); Host.Press(m, "OK"); });
                Host.Tool(f, "制证");
                Assert.Equal("制证成功！", msg);
                // isauto=1 separates the generated voucher from the seeded ones. Each source gets
                // a debit line followed by its own credit line to 3901: 100 for 4901, then 50 for
                // 4902.
                Assert.Equal("4901借100.00,3901贷100.00,4902借50.00,3901贷50.00", Host.Scalar("select string_agg(s.subjcode || i.dc || i.funds, ',' order by i.recono)"
                    + " from t_fmcreditem i join t_fmcredense c on c.credid=i.credid join t_fmsubject s on s.subjid=i.subjid where c.isauto=1 and c.acctid=1"));
                // Grouping by makedate expects exactly one generated voucher, dated today and
                // carrying the 年终转账 abstract.
                Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd") + " 年终转账", Host.Scalar("select c.makedate || ' ' || min(i.abstname) from t_fmcredense c join t_fmcreditem i on i.credid=c.credid where c.isauto=1 and c.acctid=1 group by c.makedate"));
            }));
        }

        /// <summary>The source picker: a code and Enter moves its subject; a second pick offers only the subjects not yet
        /// in the grid, which &gt; and &lt; move across; the grid keeps the earlier rows. The target's button picks it from the list.</summary>
        [Fact]
        public void SourcePickerByCodeAndOneByOne()
        {
            var offered = new List<int>();
            string rows = null;
            WithData("活动", () => Host.Run(h =>
            {
                Voucher("1901", "4901", 100, 1);
                Voucher("1901", "4902", 50, 1);
                var f = h.Open<FMTransCredenseForm>(100);
                // First pick: typing 4902 and pressing Enter moves that subject, so the grid
                // starts with 4902.
                h.Then(d => { var p = (FMTransSubjSelForm)d; p.ulSubjectInfo.Text = "4902"; PressEnter(p.ulSubjectInfo); Host.Press(d, "确定"); });
                f.btnSelect.PerformClick();
                h.Then(d =>
                {
                    var p = (FMTransSubjSelForm)d;
                    // On the second pick only 4901 is still offered, because 4902 is already in
                    // the grid, so the list holds 1 item.
                    offered.Add(p.lbAllSubject.Items.Count);
                    p.lbAllSubject.SetSelected(0, true);
                    Host.Press(d, ">");
                    p.lbSelSubject.SetSelected(0, true);
                    Host.Press(d, "<");
                    // After ">" and then "<", the selected list is back to 0 items, which checks
                    // that "<" returns the subject.
                    offered.Add(p.lbSelSubject.Items.Count);
                    p.lbAllSubject.SetSelected(0, true);
                    Host.Press(d, ">");
                    Host.Press(d, "确定");
                });
                f.btnSelect.PerformClick();
                var sheet = f.fpSpread1.ActiveSheet;
                // Expected "4902,4901,2": the earlier row stays first and the new pick is appended
                // after it.
                rows = sheet.Cells[0, 1].Text + "," + sheet.Cells[1, 1].Text + "," + sheet.RowCount;
                // The first handler answers the list dialog raised by the target's button. The
                // second catches the message shown after 制证.
                h.Then(d => { ((FM.UI.Common.SelectElementItemListForm)d).ListView.Items.Cast<ListViewItem>().First(i => i.Text == "3901").Selected = true; d.DialogResult = DialogResult.OK; })
                    .Then(m => { rows += "," + Host.Message(m); Host.Press(m, "OK"); });
                // Clicks the last control in txtConvrtSubj's control tree, which the summary
                // describes as the target's button.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Host.All<Control>(f.txtConvrtSubj).Last(), new object[] { EventArgs.Empty });
                Host.Tool(f, "制证");
            }));
            // Asserted after Host.Run returns, using values collected inside the handlers.
            Assert.Equal(new[] { 1, 0 }, offered);
            Assert.Equal("4902,4901,2,制证成功！", rows);
        }

        [Fact]
        public void TransferRulesTargetAuxItemsAndLineStyles()
        {
            WithData("活动", () =>
            {
                Voucher("1901", "4901", 100, 1);
                Voucher("1901", "4902", 50, 1);
                var svc = FMBOFactory.GetFMCredenseService();
                var src = new List<int> { Subj("4901"), Subj("4902") };
                // The target's credit comes first and totals the sources (100 + 50 = 150),
                // followed by one debit line per source in list order.
                Assert.Equal("3901贷150,4901借100,4902借50", Lines(svc.GetCredRecoDtOfSubjList(1, src, Subj("3901"), "", true)));

                Host.Run(h =>
                {
                    var f = h.Open<FMTransCredenseForm>(100);
                    h.Then(d => { Host.Press(d, ">>"); Host.Press(d, "确定"); });
                    f.btnSelect.PerformClick();
                    string msg = null;
                    h.Then(m => { msg = Host.Message(m); Host.Press(m, "OK"); });
                    Host.Tool(f, "制证");
                    // Making a voucher with no target chosen is refused with this message.
                    Assert.Equal("请选择转入科目!", msg);
                });

                // The target keeps an aux item the sources lack; a source with it must have it filled on its vouchers.
                Element("3901", "4901");
                DataTable missing = svc.CheckEleOfSubject(1, src, Subj("3901"));
                // The target 3901 and source 4901 both carry FM_E01 but 4902 does not, so 4902 is
                // the only row reported.
                Assert.Equal("4902 测试项", missing.Rows[0]["subjcode"] + " " + missing.Rows[0]["reffieldname"]);
                Assert.Equal(1, missing.Rows.Count);
                var element = FMBOFactory.GetFMElementService().FindFMElement(1, "FM_E01");
                // Both vouchers are no. 90 in Term. Row 0 is a voucher of a source that has
                // FM_E01, with that field still empty.
                Assert.Equal(Term + " 90", svc.CheckEltNullOfCredense(1, src, element).Rows[0]["acctterm"] + " " + svc.CheckEltNullOfCredense(1, src, element).Rows[0]["credno"]);
            });
        }

        [Fact]
        public void SelectedSubjectShowsItsAuxBreakdownOnBothScreens()
        {
            WithData("活动", () =>
            {
                Element("1901", "4901");
                int item = Convert.ToInt32(Host.Scalar("insert into t_fmenumitem (acctid, elementcode, itemcode, itemname) values (1, 'FM_E01', 'T01', '甲项') returning itemid"));
                Voucher("1901", "4901", 100, 3);
                // Sets the enum item on every seeded line, since they all carry the abstract 测试.
                Host.Scalar("update t_fmcreditem set fm_e01=@p0 where abstname='测试'", item);
                Host.Run(h =>
                {
                    var f = h.Open<FMTransCredenseForm>(100);
                    h.Then(d => { Host.Press(d, ">>"); Host.Press(d, "确定"); });
                    f.btnSelect.PerformClick();
                    var lower = f.fpSpread2.ActiveSheet;
                    // The transfer screen's lower grid has 4 columns and one row for 4901, showing
                    // the item as "[T01]甲项" with amount 100 in column 3.
                    Assert.Equal(new object[] { 4, 1, "4901", "[T01]甲项", 100m }, new object[] { lower.ColumnCount, lower.RowCount, lower.Cells[0, 0].Text, lower.Cells[0, 1].Text, lower.Cells[0, 3].Value });

                    var y = h.Open<YearEndAcctForm>(101);
                    lower = y.fpSpread2.ActiveSheet;
                    // The year-close screen's lower grid has 3 columns: item, direction and
                    // amount.
                    Assert.Equal(new object[] { 3, 1, "[T01]甲项", "借", 100m }, new object[] { lower.ColumnCount, lower.RowCount, lower.Cells[0, 0].Text, lower.Cells[0, 1].Text, lower.Cells[0, 2].Value });
                });
            });
        }

        /// <summary>After 转账类型 changes, the subject picked for the new type shows its aux breakdown too.</summary>
        [Fact]
        public void AuxBreakdownFollowsATypeChange()
        {
            object[] shown = null;
            WithData("活动", () =>
            {
                // Only 3901 carries the element, so only its lines can produce an aux breakdown.
                Element("3901");
                int item = Convert.ToInt32(Host.Scalar("insert into t_fmenumitem (acctid, elementcode, itemcode, itemname) values (1, 'FM_E01', 'T01', '甲项') returning itemid"));
                Voucher("1901", "4901", 100, 3);
                Voucher("1901", "3901", 30, 3);
                Host.Scalar("update t_fmcreditem set fm_e01=@p0 where abstname='测试'", item);
                Host.Run(h =>
                {
                    var f = h.Open<FMTransCredenseForm>(100);
                    // Two picker handlers, one for each btnSelect press: the first is for the
                    // default type, the second after the type change.
                    h.Then(d => { Host.Press(d, ">>"); Host.Press(d, "确定"); }).Then(d => { Host.Press(d, ">>"); Host.Press(d, "确定"); });
                    f.btnSelect.PerformClick();
                    // Index 2 switches 转账类型. The following pick then offers subjects for the new
                    // type, and 3901 is the one that produces the breakdown.
                    f.cmbType.SelectedIndex = 2;
                    f.btnSelect.PerformClick();
                    var lower = f.fpSpread2.ActiveSheet;
                    shown = new object[] { lower.RowCount, lower.Cells[0, 0].Text, lower.Cells[0, 1].Text };
                });
            });
            Assert.Equal(new object[] { 1, "3901", "[T01]甲项" }, shown);
        }

        [Fact]
        public void YearCloseShowsBalancesClosesAndReopens()
        {
            WithData("结账", () => Host.Run(h =>
            {
                Voucher("1901", "4901", 100, 3);
                // Moves 4901's 100 into 3901, which leaves 4901 at zero. The grid below lists only
                // 1901 and 3901.
                Voucher("4901", "3901", 100, 3);
                // An unposted voucher for 7. It is left out of the 余额 figures (100 each) and
                // blocks the first 年结.
                Voucher("1901", "3901", 7, 1);
                var f = h.Open<YearEndAcctForm>(101);
                var sheet = f.fpSpread1.ActiveSheet;
                Assert.Equal("1901,3901", sheet.Cells[0, 1].Text + "," + sheet.Cells[1, 1].Text);
                Assert.Equal(2, sheet.RowCount);
                Host.Tool(f, "余额");
                // After 余额, 1901 shows 100 debit and 3901 shows 100 credit in the balance columns.
                Assert.Equal(new object[] { 100m, "借", 100m, "贷" }, new object[] { sheet.Cells[0, 5].Value, sheet.Cells[0, 7].Text, sheet.Cells[1, 8].Value, sheet.Cells[1, 7].Text });
                var messages = new List<string>();
                h.Then(m => { messages.Add(Host.Message(m)); Host.Press(m, "OK"); });
                Host.Tool(f, "年结");
                // Marks every voucher as posted, so the second 年结 succeeds and includes the 7: 100
                // + 7 = 107 on each side.
                Host.Scalar("update t_fmcredense set credstatus=3 where acctid=1");
                h.Then(m => { messages.Add(Host.Message(m)); Host.Press(m, "OK"); });
                Host.Tool(f, "年结");
                Assert.Equal("借107.00,贷107.00", Host.Scalar("select string_agg(enddc || endblc, ',' order by subjcode) from t_fmsubject where acctid=1 and subjcode in ('1901', '3901')"));
                h.Then(m => { messages.Add(Host.Message(m)); Host.Press(m, "OK"); });
                Host.Tool(f, "反结");
                Assert.Equal(new[] { "还有未记账的凭证，不能年结！", "年结成功！", "反结成功！" }, messages);
                // 反结 clears yearflag again.
                Assert.Equal(0, Host.Scalar("select yearflag from t_fmsysacct where acctid=1"));
            }));
        }

        [Fact]
        public void YearCloseRules()
        {
            WithData("活动", () =>
            {
                var svc = FMBOFactory.GetFMAccountCreateAndCloseService();
                // The expected message is built from the first four characters of the account's
                // begindate.
                string year = Host.Scalar("select substr(begindate, 1, 4) from t_fmsysacct where acctid=1").ToString(), msg = "";
                var all = new List<int> { Subj("1901"), Subj("3901") };
                // Resets msg before each call, so a returned message always comes from that call.
                Func<string> close = () => { msg = ""; return svc.YearCloseAccount(1, all, ref msg) ? "ok" : msg; };
                // Moving the only period to 1999-01 triggers the not-yet-December check.
                Host.Scalar("update t_fmacctterm set termcode='1999-01' where acctid=1 and termcode=@p0", Term);
                Assert.Equal("会计期间还没有到" + year + "年12月，不能年结！", close());
                Host.Scalar("update t_fmacctterm set termcode=@p0 where acctid=1 and termcode='1999-01'", Term);
                // Once the period is back but still 活动, the year close demands that it be
                // month-closed first.
                Assert.Equal("请先月结会计期间[" + Term + "]！", close());
                Host.Scalar("update t_fmacctterm set termstatus='结账' where acctid=1 and termcode=@p0", Term);
                Voucher("1901", "4901", 100, 3);
                // The posted voucher leaves 4901 with a 100 balance, so the close asks for the
                // year-end transfer.
                Assert.Equal("科目[4901]还有余额，请先年终转账！", close());
                Voucher("4901", "3901", 100, 3);
                Assert.Equal("ok", close());
                // A second close on an already-closed year is refused.
                Assert.Equal("账套已经年结！", close());
                var term = FMBOFactory.GetFMAccountTermService().FindAccountTermByAccountID(1).Find(t => t.TERMCODE == Term);
                // Reopening the month is blocked while the year is closed.
                Assert.False(svc.CancelMonthColseAccount(term, ref msg));
                Assert.Equal("账套已经年结，请先反结！", msg);
                Assert.True(svc.CancelYearCloseAccount(1, ref msg));
                // Reopening the year a second time fails, because the year is no longer closed.
                Assert.False(svc.CancelYearCloseAccount(1, ref msg));
                Assert.Equal("账套还没有年结！", msg);
            });
        }
    }
}
