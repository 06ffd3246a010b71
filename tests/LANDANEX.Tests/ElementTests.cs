/*
 * Drives the 辅助核算 screen (menu 20) through the signed-in shell. Each test seeds or clears element,
 * subject and subject-element rows with SQL, then ticks grid rows and clicks toolbar items. Before
 * each click it queues the answers for the dialogs that click raises, and at the end it checks the
 * database and the grid. Column 0 of the grid holds the tick, and column 1 holds the field code
 * that Row searches for. The first two tests run Clean before their body and again in finally, so
 * rows for account 1 and subject 9901 do not outlive them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LANDANEX.FM.UI.SubjElement.SubjectManage.Forms;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>辅助核算 (menu 20): FMElementForm with SubElementUIC, the account set's auxiliary elements.</summary>
    public class ElementTests
    {
        /// <summary>
        /// Opens the screen through the main window's menu, lets DoEvents load it, and takes the
        /// newest FMElementForm among all open forms rather than only among MDI children.
        /// </summary>
        internal static FMElementForm Open(Host h)
        {
            h.Main.OpenScreen(20);
            Application.DoEvents();
            return Application.OpenForms.OfType<FMElementForm>().Last();
        }

        /// <summary>
        /// Returns the index of the first row whose column 1 value equals the code. First throws
        /// when no row matches, which fails the test.
        /// </summary>
        static int Row(FMElementForm f, string code)
        {
            var s = f.fpSpreadDicElement.ActiveSheet;
            return Enumerable.Range(0, s.RowCount).First(r => (string)s.Cells[r, 1].Value == code);
        }

        /// <summary>
        /// Link rows are deleted first because their subquery finds subject 9901 by its code. If
        /// the subject were deleted first, the subquery would match nothing and the links would
        /// stay.
        /// </summary>
        static void Clean()
        {
            Host.Scalar("delete from t_fmsubjelt where subjid in (select subjid from t_fmsubject where subjcode='9901')");
            Host.Scalar("delete from t_fmsubject where subjcode='9901'");
            Host.Scalar("delete from t_fmelement where acctid=1");
        }

        [Fact]
        public void SavesTheTickedElementsAndListsTheSubjectsUsingOne()
        {
            string[] subjects = null;
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    var f = Open(h);
                    // Ticks the EXPFUNC row. The OK queued next answers the message that 保存
                    // raises.
                    f.fpSpreadDicElement.ActiveSheet.Cells[Row(f, "EXPFUNC"), 0].Value = true;
                    h.ThenClick("OK");
                    Host.Tool(f, "保存");
                    Assert.Equal("功能科目", Host.Scalar("select accteltname from t_fmelement where acctid=1 and reffieldcode='EXPFUNC'"));

                    // Links subject 9901 to the element just saved, which puts that element in
                    // use.
                    Host.Scalar("insert into t_fmsubject (acctid, subjcode, subjname, subjtypeid) values (1, '9901', '测试科目', 5)");
                    Host.Scalar("insert into t_fmsubjelt select subjid, (select accteltid from t_fmelement where acctid=1 and reffieldcode='EXPFUNC') from t_fmsubject where subjcode='9901'");
                    Host.Tool(f, "取消");
                    int r = Row(f, "EXPFUNC");
                    // After 取消, the tick cell of an element in use is expected to be locked.
                    Assert.True(f.fpSpreadDicElement.ActiveSheet.Cells[r, 0].Locked);
                    f.fpSpreadDicElement.ActiveSheet.SetActiveCell(r, 1);
                    // Each 科目 click opens one dialog with a single list, and the answer keeps code
                    // plus name for every item before closing it. The second click, made with
                    // column 3 active, appends to the first list, so both runs must give 9901测试科目.
                    h.Then(d => { subjects = Host.All<ListView>(d).Single().Items.Cast<ListViewItem>().Select(i => i.Text + i.SubItems[1].Text).ToArray(); d.Close(); });
                    Host.Tool(f, "科目");
                    f.fpSpreadDicElement.ActiveSheet.SetActiveCell(r, 3);
                    h.Then(d => { subjects = subjects.Concat(Host.All<ListView>(d).Single().Items.Cast<ListViewItem>().Select(i => i.Text + i.SubItems[1].Text)).ToArray(); d.Close(); });
                    Host.Tool(f, "科目");
                    Host.Tool(f, "关闭");
                });
            }
            finally
            {
                Clean();
            }
            Assert.Equal(new[] { "9901测试科目", "9901测试科目" }, subjects);
        }

        [Fact]
        public void UntickingDropsAnUnusedElementButKeepsOneInUse()
        {
            string warning = null;
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    // Seeds two elements for account 1; only EXPFUNC is linked to subject 9901.
                    Host.Scalar("insert into t_fmelement (acctid, accteltcode, accteltname, reffieldcode, reffieldname) values (1, 'UNITINFO', '预算单位', 'BDGAGENCY', '预算单位'), (1, 'FUNCSUBJECT', '功能科目', 'EXPFUNC', '功能科目')");
                    Host.Scalar("insert into t_fmsubject (acctid, subjcode, subjname, subjtypeid) values (1, '9901', '测试科目', 5)");
                    Host.Scalar("insert into t_fmsubjelt select subjid, (select accteltid from t_fmelement where acctid=1 and reffieldcode='EXPFUNC') from t_fmsubject where subjcode='9901'");
                    var f = Open(h);
                    var s = f.fpSpreadDicElement.ActiveSheet;
                    s.SetActiveCell(Row(f, "BDGAGENCY"), 1);
                    // 科目 on the BDGAGENCY row, which no subject uses, raises a message box; its
                    // text is kept for the final check.
                    h.Then(d => { warning = Host.Message(d); Host.Press(d, "OK"); });
                    Host.Tool(f, "科目");
                    // Unticks every row before saving. EXPFUNC must survive because subject 9901
                    // still uses it, so string_agg returns that single code.
                    for (int r = 0; r < s.RowCount; r++) s.Cells[r, 0].Value = false;
                    h.ThenClick("OK");
                    Host.Tool(f, "保存");
                    Host.Tool(f, "关闭");
                });
                Assert.Equal("EXPFUNC", Host.Scalar("select string_agg(reffieldcode, ',') from t_fmelement where acctid=1"));
            }
            finally
            {
                Clean();
            }
            Assert.Contains("没有关联的科目信息", warning);
        }

        /// <summary>The list holds the system elements, without the custom FM_ ones, whatever their order.</summary>
        [Fact]
        public void ListsTheSystemElementsWithoutTheCustomOnes()
        {
            string[] codes = null;
            try
            {
                // Adds one extra system element. The grid must then list exactly BDGAGENCY,
                // EXPFUNC and PROJECT, in that order.
                Host.Scalar("insert into t_fmsyselement (eltfieldcode, eltfieldname, sourceelement, sourcetable, eltcodetype, eltlevel, isused) values ('PROJECT', '项目', 'PROJECT', 't_dicproject', 2, 0, 1)");
                Host.Run(h =>
                {
                    var f = Open(h);
                    var s = f.fpSpreadDicElement.ActiveSheet;
                    codes = Enumerable.Range(0, s.RowCount).Select(r => (string)s.Cells[r, 1].Value).ToArray();
                    Host.Tool(f, "关闭");
                });
            }
            finally { Host.Scalar("delete from t_fmsyselement where eltfieldcode='PROJECT'"); }
            Assert.Equal(new[] { "BDGAGENCY", "EXPFUNC", "PROJECT" }, codes);
        }
    }
}
