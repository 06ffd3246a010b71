using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LANDANEX.FM.BLL;
using LANDANEX.FM.Model.Account;
using LANDANEX.FM.UI.Account.Forms.AccountManage;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>账套管理 (menu 10): AccountManageForm with AccountManageUIC; 添加/修改 dialogs, 停用/启用, 删除, backup and restore.</summary>
    public class AccountManageTests
    {
        static AccountManageForm Open(Host h)
        {
            h.Main.OpenScreen(10);
            Application.DoEvents();
            return Application.OpenForms.OfType<AccountManageForm>().Last();
        }

        static string[] Row(AccountManageForm f, int r)
        {
            return Enumerable.Range(0, 9).Select(c => f.grdAccountInfo.ActiveSheet.Cells[r, c].Text).ToArray();
        }

        static void Clean()
        {
            Host.Scalar("delete from t_fmsubject where acctid in (select acctid from t_fmsysacct where acctcode like 'T9%');"
                + "delete from t_fmsysacct where acctcode like 'T9%'");
        }

        [Fact]
        public void AddsRenamesStopsStartsAndDeletesASet()
        {
            string[] added = null, renamed = null;
            string stopped = null, started = null;
            int before = 0;
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    var f = Open(h);
                    var sheet = f.grdAccountInfo.ActiveSheet;
                    before = sheet.RowCount;
                    h.Then(d =>
                    {
                        var a = (AccountAddForm)d;
                        a.txtAcctCode.Text = "T901";
                        a.txtAcctName.Text = "测试账套";
                        a.txtUnitCode.Text = "901";
                        a.txtUnitName.Text = "测试单位";
                        a.BeginInvoke((Action)(() => { Host.Press(a, "确  定(O)"); Host.Press(a, "取  消(C)"); }));
                    }).ThenClick("OK");
                    Host.Tool(f, "添加");
                    added = Row(f, sheet.RowCount - 1);
                    sheet.ActiveRowIndex = sheet.RowCount - 1;
                    h.Then(d =>
                    {
                        var r = (AccountRenameForm)d;
                        r.txtAcctName.Text = "改名账套";
                        r.BeginInvoke((Action)(() => Host.Press(r, "确  定(O)")));
                    }).ThenClick("OK");
                    Host.Tool(f, "修改");
                    renamed = Row(f, sheet.ActiveRowIndex);
                    h.ThenClick("OK").ThenClick("OK");
                    Host.Tool(f, "停用");
                    stopped = sheet.Cells[sheet.ActiveRowIndex, 8].Text + Host.Scalar("select acctstatus from t_fmsysacct where acctcode='T901'");
                    h.ThenClick("OK").ThenClick("OK");
                    Host.Tool(f, "启用");
                    started = sheet.Cells[sheet.ActiveRowIndex, 8].Text + Host.Scalar("select acctstatus from t_fmsysacct where acctcode='T901'");
                    h.ThenClick("OK").ThenClick("OK");
                    Host.Tool(f, "删除");
                    Assert.Equal(before, sheet.RowCount);
                    f.Close();
                });
            }
            finally
            {
                Clean();
            }
            Assert.Equal(new[] { "T901", "测试账套", "行政单位", "41000000", "901", "测试单位", DateTime.Now.ToString("yyyy") + "-01", "系统管理员", "启用" }, added);
            Assert.Equal("改名账套", renamed[1]);
            Assert.Equal("停用0", stopped);
            Assert.Equal("启用1", started);
            Assert.Null(Host.Scalar("select acctid from t_fmsysacct where acctcode='T901'"));
        }
    }
}
