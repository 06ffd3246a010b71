/*
 * Tests the voucher-type screen (menu 30), which opens as a modal dialog. Screen queues an answer
 * that runs the work inside that dialog and then presses 关闭. Each test queues answers for the
 * message boxes its steps raise and only then calls OpenScreen(30), which blocks until the screen
 * closes. Pick selects a grid row the way a click does. The asserts check the shown messages and
 * the rows left in t_fmcredtype.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LANDANEX.FM.UI.Credense.CredType.Forms;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>凭证类别 (menu 30): CredTypeForm with CredTypeUIC, shown modal by its ShowForm.</summary>
    public class CredTypeTests
    {
        /// <summary>
        /// The asserts expect null when no type uses the char ch.
        /// </summary>
        static object NameOf(string ch)
        {
            return Host.Scalar("select credtypename from t_fmcredtype where acctid=1 and credtypechar=@p0", ch);
        }

        /// <summary>Runs the screen; work runs inside the dialog and closes it.</summary>
        static void Screen(Host h, Action<CredTypeForm> work)
        {
            // Runs the work from a posted call so the tick that found the form returns first and
            // later message boxes can still be answered.
            h.Then(d => { var f = (CredTypeForm)d; f.BeginInvoke((Action)(() => { work(f); Host.Tool(f, "关闭"); })); });
        }

        /// <summary>Selects a row as a click does (the grid's MouseUp copies it into the boxes).</summary>
        static void Pick(CredTypeForm f, int row)
        {
            f.grdCredType.ActiveSheet.ActiveRowIndex = row;
            // Setting ActiveRowIndex alone does not fill the edit boxes. The protected OnMouseUp
            // is raised with a left-button event so the form's handler copies the row.
            typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(f.grdCredType, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        }

        [Fact]
        public void AddModifyMoveAndDeleteAType()
        {
            var messages = new List<string>();
            Action<Form> ok = m => { messages.Add(Host.Message(m)); Host.Press(m, "OK"); };
            string[] order = null;
            Host.Run(h =>
            {
                Screen(h, f =>
                {
                    var sheet = f.grdCredType.ActiveSheet;
                    Host.Tool(f, "增加");
                    // Three types exist, so 增加 proposes the next code, 04.
                    Assert.Equal("04", f.txtCredTypeCode.Text);
                    f.txtCredTypeName.Text = "测试凭证";
                    f.txtCredTypeChar.Text = "测";
                    Host.Tool(f, "保存");
                    // Row 3 is the new fourth row, picked again before each step that needs it.
                    Pick(f, 3);
                    Host.Tool(f, "修改");
                    f.txtCredTypeName.Text = "测试凭证二";
                    Host.Tool(f, "保存");
                    Pick(f, 3);
                    // Moving row 3 up swaps the codes: order reads 03测试凭证二 then 04转账凭证.
                    f.btnUP.PerformClick();
                    order = new[] { sheet.Cells[2, 0].Text + sheet.Cells[2, 1].Text, sheet.Cells[3, 0].Text + sheet.Cells[3, 1].Text };
                    Host.Tool(f, "删除");
                });
                // Queued in order: the add and modify messages, the delete confirmation (pressed
                // OK, not recorded), then the delete message.
                h.Then(ok).Then(ok).ThenClick("OK").Then(ok);
                h.Main.OpenScreen(30);
            });
            Assert.Equal(new[] { "增加成功！", "数据修改成功！", "删除\"测试凭证二\"成功！" }, messages);
            Assert.Equal(new[] { "03测试凭证二", "04转账凭证" }, order);
            Assert.Null(NameOf("测"));
            Assert.Equal("04", Host.Scalar("select credtypecode from t_fmcredtype where acctid=1 and credtypename='转账凭证'"));
            // The move left 转账凭证 at code 04 after the delete, so its code is set back to 03 for
            // later tests.
            Host.Scalar("update t_fmcredtype set credtypecode='03' where acctid=1 and credtypename='转账凭证'");
        }

        [Fact]
        public void SaveRefusesADuplicateCharAndDeleteRefusesAUsedType()
        {
            int typeId = Convert.ToInt32(Host.Scalar("select credtypeid from t_fmcredtype where acctid=1 and credtypecode='01'"));
            // A voucher with id -1 in an unused term makes type 01 in use. finally removes it
            // whatever happens.
            Host.Scalar("insert into t_fmcredense (credid, acctid, credtypeid, credno, acctterm) values (-1, 1, @p0, 1, '2000-01')", typeId);
            var messages = new List<string>();
            Action<Form> ok = m => { messages.Add(Host.Message(m)); Host.Press(m, "OK"); };
            try
            {
                Host.Run(h =>
                {
                    Screen(h, f =>
                    {
                        Host.Tool(f, "增加");
                        f.txtCredTypeName.Text = "重复";
                        // The char 收 is already in use, so 保存 is refused. 取消 abandons the new row
                        // before 删除 is tried on a type that is in use.
                        f.txtCredTypeChar.Text = "收";
                        Host.Tool(f, "保存");
                        Host.Tool(f, "取消");
                        Host.Tool(f, "删除");
                    });
                    // The duplicate message, the delete confirmation, then the refusal. Only the
                    // two messages are recorded.
                    h.Then(ok).ThenClick("OK").Then(ok);
                    h.Main.OpenScreen(30);
                });
            }
            finally
            {
                Host.Scalar("delete from t_fmcredense where credid=-1");
            }
            Assert.Equal(new[] { "凭证字不能重复！", "该凭证类别已被凭证使用，不能删除！" }, messages);
            Assert.Null(NameOf("重复"));
            // Both refusals leave the three types as they were.
            Assert.Equal(3L, Convert.ToInt64(Host.Scalar("select count(*) from t_fmcredtype where acctid=1")));
        }
    }
}
