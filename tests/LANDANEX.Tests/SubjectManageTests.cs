/*
 * Tests the chart-of-accounts screen (menu 21) by driving the subject tree form and its add/modify
 * dialog, then checking the t_fmsubject rows and the tree and grid it shows. Each test first
 * deletes subjects coded 99…, seeds rows straight into the database with Add, opens the form
 * through Host, and walks the tree to a node with Select. Dialog handlers are queued with
 * Host.Then before the toolbar button that opens the dialog is pressed, one handler for each
 * window in the order the windows appear. Clean runs again in finally, so a failed test leaves no
 * 99… subjects behind.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using LANDANEX.FM.UI.SubjElement.SubjectManage.Forms;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>会计科目 (menu 21): FMSubjectManageForm with SubjectManageUIC; FMSubjectAddForm with SubjectAddUIC / SubjectUpdateUIC.</summary>
    public class SubjectManageTests
    {
        static object Scalar(string sql, params object[] v) { return Host.Scalar(sql, v); }

        /// <summary>
        /// Only codes starting with 99 are touched, so seeded subjects with other codes are left
        /// alone by every test.
        /// </summary>
        static void Clean()
        {
            Scalar("delete from t_fmsubject where subjcode like '99%'");
        }

        /// <summary>
        /// Inserts a leaf subject with level number level under parent, then marks the parent as a
        /// non-leaf, the same state a dialog add produces. With parent "" for a first-level subject
        /// the update matches no row. Example: Add("990101", 2, "9901") inserts 990101 named
        /// 科目990101 and sets isleaf=0 on 9901.
        /// </summary>
        static void Add(string code, int level, string parent)
        {
            // The parameter order is code, level, parent, so @p2 fills superitemcode and @p1 fills
            // levelno.
            Scalar("insert into t_fmsubject (acctid, subjcode, subjname, superitemcode, isleaf, levelno, subjtypeid) values (1, @p0, '科目' || @p0, @p2, 1, @p1, 5)", code, level, parent);
            Scalar("update t_fmsubject set isleaf=0 where acctid=1 and subjcode=@p0", parent);
        }

        /// <summary>Selects the node of a type ("TP5") or subject code, opening its ancestors first.</summary>
        static void Select(FMSubjectManageForm f, params string[] path)
        {
            // Each key is looked up among the children of the previous node; the last node
            // selected is the one left for the toolbar command.
            TreeNodesCollection nodes = f.utSubject.Nodes;
            foreach (string key in path)
            {
                UltraTreeNode n = nodes[key];
                n.Selected = true;
                nodes = n.Nodes;
            }
        }

        /// <summary>Queues the add/modify dialog: types code and name, saves, answers the message and closes.</summary>
        static void Dialog(Host h, string code, string name, Action<string> message = null)
        {
            // The first handler fills the dialog and the second answers the message box that
            // saving raises. Passing a null code leaves the code box as the dialog filled it,
            // which the modify case relies on.
            h.Then(d =>
            {
                var a = (FMSubjectAddForm)d;
                if (code != null) a.txtSubjCode.Text = code;
                a.txtSubjName.Text = name;
                // BeginInvoke posts the save and close clicks to the dialog's message queue, so
                // they run after this handler returns rather than inside it.
                a.BeginInvoke((Action)(() => { a.btnSave.PerformClick(); a.btnShut.PerformClick(); }));
            }).Then(m => { message?.Invoke(Host.Message(m)); Host.Press(m, "OK"); });
        }

        [Fact]
        public void AddModifyAndDeleteSubjectsInTheTree()
        {
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    var f = h.Open<FMSubjectManageForm>(21);
                    // The subject grid must be wider than the tree; the message shows both widths
                    // when it is not.
                    Assert.True(f.fps.Width > f.utSubject.Width, f.fps.Width + " " + f.utSubject.Width);
                    Select(f, "TP5");
                    Dialog(h, "9901", "办公费");
                    Host.Tool(f, "增加");
                    Select(f, "TP5", "9901");
                    Dialog(h, "990101", "纸张");
                    Host.Tool(f, "增加");
                    // Adding 990101 under 9901 must clear 9901's leaf flag.
                    Assert.Equal(0, Scalar("select isleaf from t_fmsubject where subjcode='9901'"));
                    // The grid lists the selected subject's branch, here 9901 and its new child,
                    // with the code in column 1.
                    Assert.Equal(2, f.fps.ActiveSheet.RowCount);
                    Assert.Equal("990101", f.fps.ActiveSheet.Cells[1, 1].Value);

                    Select(f, "TP5", "9901", "990101");
                    // A null code keeps the existing code 990101, so only the name changes and the
                    // node text becomes [990101]打印纸.
                    Dialog(h, null, "打印纸");
                    Host.Tool(f, "修改");
                    Assert.Equal("[990101]打印纸", f.utSubject.SelectedNodes[0].Text);

                    // Deleting raises two message boxes, both answered OK; they are queued before
                    // the delete button is pressed.
                    h.ThenClick("OK").ThenClick("OK");
                    Host.Tool(f, "删除");
                    Assert.Null(Scalar("select subjid from t_fmsubject where subjcode='990101'"));
                    // Once its last child is gone, the parent becomes a leaf again.
                    Assert.Equal(1, Scalar("select isleaf from t_fmsubject where subjcode='9901'"));
                    Host.Tool(f, "关闭");
                });
            }
            finally
            {
                Clean();
            }
        }

        /// <summary>余额 opens the opening balances at the selected subject; 刷新 shows a subject added meanwhile.</summary>
        [Fact]
        public void BalancesOpenAtTheSubjectAndRefreshReloads()
        {
            // Values are captured inside Host.Run and asserted only after Clean has run in
            // finally.
            string located = null;
            bool shown = false;
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    Add("9901", 1, ""); Add("990101", 2, "9901"); Add("990102", 2, "9901");
                    var f = h.Open<FMSubjectManageForm>(21);
                    Select(f, "TP5", "9901", "990102");
                    // The balances form must open with the row of 990102 active; column 0 of that
                    // row holds the subject code.
                    h.Then(d => { var v = (FMInitValueForm)d; located = (string)v.fps.ActiveSheet.Cells[v.fps.ActiveSheet.ActiveRowIndex, 0].Value; d.Close(); });
                    Host.Tool(f, "余额");
                    // 9902 is inserted behind the form's back, so it only appears in the tree if
                    // 刷新 reloads from the database.
                    Add("9902", 1, "");
                    Host.Tool(f, "刷新");
                    shown = f.utSubject.Nodes["TP5"].Nodes.Exists("9902");
                });
            }
            finally
            {
                Clean();
            }
            Assert.Equal("990102", located);
            Assert.True(shown);
        }

        /// <summary>Save with 连续 ticked proposes the next code; a parent's elements, when asked, go down to its children.</summary>
        [Fact]
        public void SaveAndGoOnThenPushElementsDown()
        {
            string next = null, question = null;
            object links = null;
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    // Seeds exactly one element for account 1, so the element grid in the dialog
                    // has a single row, row 0.
                    Scalar("delete from t_fmelement where acctid=1; insert into t_fmelement (acctid, accteltcode, accteltname, reffieldcode) values (1, 'FUNCSUBJECT', '功能科目', 'EXPFUNC')");
                    Add("9901", 1, "");
                    var f = h.Open<FMSubjectManageForm>(21);
                    Select(f, "TP5", "9901");
                    h.Then(d =>
                    {
                        var a = (FMSubjectAddForm)d;
                        // With chkSave ticked the dialog stays open after saving and proposes the
                        // next code, read into next before the second save. Example: after saving
                        // 990101 the code box holds 990102, which the second save then uses with
                        // the name 乙.
                        a.chkSave.Checked = true;
                        a.txtSubjCode.Text = "990101";
                        a.txtSubjName.Text = "甲";
                        a.BeginInvoke((Action)(() =>
                        {
                            a.btnSave.PerformClick();
                            next = a.txtSubjCode.Text;
                            a.txtSubjName.Text = "乙";
                            a.btnSave.PerformClick();
                            a.btnShut.PerformClick();
                        }));
                    }).ThenClick("OK").ThenClick("OK");
                    Host.Tool(f, "增加");
                    Select(f, "TP5", "9901");
                    h.Then(d =>
                    {
                        var a = (FMSubjectAddForm)d;
                        // Ticks the only element for 9901; saving then asks whether the children
                        // get it too, and a further message follows.
                        a.fpSpreadDicElement.ActiveSheet.Cells[0, 0].Value = true;
                        a.BeginInvoke((Action)(() => a.btnSave.PerformClick()));
                    }).Then(m => { question = Host.Message(m); Host.Press(m, "OK"); }).ThenClick("OK");
                    Host.Tool(f, "修改");
                    // string_agg with an ORDER BY inside the call is PostgreSQL syntax; it lists
                    // every 99… subject that has an element link, sorted by code.
                    links = Scalar("select string_agg(s.subjcode, ',' order by s.subjcode) from t_fmsubjelt j join t_fmsubject s on s.subjid=j.subjid where s.subjcode like '99%'");
                });
            }
            finally
            {
                // Element links are deleted before the subjects and elements they refer to.
                Scalar("delete from t_fmsubjelt where subjid in (select subjid from t_fmsubject where subjcode like '99%'); delete from t_fmelement where acctid=1");
                Clean();
            }
            Assert.Equal("990102", next);
            Assert.Equal("是否同时设置科目[9901]所有下级科目的辅助核算项信息？", question);
            // Parent and both children carry the element, so the answer OK pushed it down to each
            // child.
            Assert.Equal("9901,990101,990102", links);
        }

        [Fact]
        public void CodesFollowTheLevelLengthsAndDigits()
        {
            string message = null, typed = null, cut = null;
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    var f = h.Open<FMSubjectManageForm>(21);
                    Select(f, "TP5");
                    h.Then(d =>
                    {
                        var a = (FMSubjectAddForm)d;
                        // A code with a non-digit is dropped entirely, and a code longer than a
                        // first-level code is cut to four characters. Example: typing 99a leaves
                        // "" and typing 990123 leaves 9901.
                        a.txtSubjCode.Text = "99a";
                        typed = a.txtSubjCode.Text;
                        a.txtSubjCode.Text = "990123";
                        cut = a.txtSubjCode.Text;
                        // 99 is too short for a first-level code, so save refuses it with a
                        // message and nothing is stored.
                        a.txtSubjCode.Text = "99";
                        a.txtSubjName.Text = "短";
                        a.BeginInvoke((Action)(() => { a.btnSave.PerformClick(); a.btnShut.PerformClick(); }));
                    }).Then(m => { message = Host.Message(m); Host.Press(m, "OK"); });
                    Host.Tool(f, "增加");
                });
                // count(*) comes back as a 64-bit value, hence the conversion before comparing
                // with 0L.
                Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from t_fmsubject where subjcode like '99%'")));
            }
            finally
            {
                Clean();
            }
            Assert.Equal("", typed);
            Assert.Equal("9901", cut);
            Assert.Contains("1级科目编码应为4位数字", message);
        }

        [Fact]
        public void ChildrenStopAtTheDeepestLevel()
        {
            string refused = null;
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    // The codes grow 4, 6, 8 and then 10 characters, so 9901010101 added below is
                    // at level 4.
                    Add("9901", 1, ""); Add("990101", 2, "9901"); Add("99010101", 3, "990101");
                    var f = h.Open<FMSubjectManageForm>(21);
                    Select(f, "TP5", "9901", "990101", "99010101");
                    Dialog(h, "9901010101", "四级");
                    Host.Tool(f, "增加");
                    Select(f, "TP5", "9901", "990101", "99010101", "9901010101");
                    // Only a message is queued for the second 增加, because adding under a level-4
                    // subject is refused before any dialog opens.
                    h.Then(m => { refused = Host.Message(m); Host.Press(m, "OK"); });
                    Host.Tool(f, "增加");
                });
                Assert.Equal(4, Scalar("select levelno from t_fmsubject where subjcode='9901010101'"));
            }
            finally
            {
                Clean();
            }
            Assert.Contains("已经达到最大科目级次", refused);
        }

        [Fact]
        public void ASubjectWithABalanceBelowItIsLockedAndNotDeleted()
        {
            string warning = null, refused = null;
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    Add("9901", 1, ""); Add("990101", 2, "9901");
                    // A balance on the child is enough to lock the parent: its modify dialog shows
                    // a warning, and delete is refused.
                    Scalar("update t_fmsubject set initvalue=100 where subjcode='990101'");
                    var f = h.Open<FMSubjectManageForm>(21);
                    Select(f, "TP5", "9901");
                    // The dialog is closed without saving; only the warning label is read.
                    h.Then(d => { warning = ((FMSubjectAddForm)d).lblWarning.Text; d.Close(); });
                    Host.Tool(f, "修改");
                    h.Then(m => { refused = Host.Message(m); Host.Press(m, "OK"); });
                    Host.Tool(f, "删除");
                });
                // Both subjects must survive the refused delete.
                Assert.Equal(2L, Convert.ToInt64(Scalar("select count(*) from t_fmsubject where subjcode like '99%'")));
            }
            finally
            {
                Clean();
            }
            Assert.Contains("已有余额信息", warning);
            Assert.Contains("已有余额信息，不能删除科目[9901]", refused);
        }

        /// <summary>A subject added under a credit type (负债) takes the type's direction, shown in 余额.</summary>
        [Fact]
        public void ANewSubjectTakesItsTypesDirection()
        {
            string dc = null;
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    var f = h.Open<FMSubjectManageForm>(21);
                    Select(f, "TP2");
                    Dialog(h, "9901", "应付款");
                    Host.Tool(f, "增加");
                    Select(f, "TP2", "9901");
                    // Column 6 of the balance row shows the debit/credit direction the new subject
                    // took from its type.
                    h.Then(d => { var v = (FMInitValueForm)d; dc = v.fps.ActiveSheet.Cells[v.fps.ActiveSheet.ActiveRowIndex, 6].Text; d.Close(); });
                    Host.Tool(f, "余额");
                });
            }
            finally
            {
                Clean();
            }
            Assert.Equal("贷", dc);
        }
    }
}
