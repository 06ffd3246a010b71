/*
 * Tests the 支付数据对账 screen up to the check before its query. With seeds two subjects, config R1,
 * vouchers 9001 to 9003 and payment records, then opens menu 92 with subject 9901 chosen. It runs
 * the body and deletes the seeded rows in a finally. DocumentSubjectsViewAndExport adds voucher
 * definition 2 and configs R2 and R3 before it calls With.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using LANDANEX.FM.Model.Credense.ImpRule;
using LANDANEX.FM.UI.Credense.PayImp.Forms;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>
    /// 支付数据对账 (menu 92). Its 查询 runs given SQL with Oracle's outer join (+) and numbers compared with
    /// subject codes, which PostgreSQL refuses; given SQL stays as it is, so only the check before the query is tested.
    /// The data: the host's documents ZF001 (unit 2, 100), ZF002 (unit 3, 250), ZF003 (unit 2, 80) and
    /// vouchers on subject 9901: 转1 100 from ZF001, 转2 200 from ZF002, 转3 80 (unit 2) from no document.
    /// </summary>
    public class PayCheckTests
    {
        static void With(Action<Host, PayCheckForm> body)
        {
            // The vouchers are dated on the first day of the current month.
            string day = DateTime.Now.ToString("yyyy-MM-01");
            try
            {
                Host.Scalar("insert into t_fmsubject (acctid, subjcode, subjname, isleaf, levelno) values (1, '9901', '测试借', 1, 1), (1, '9902', '测试贷', 1, 1)");
                // R1 points at voucher 1 and has a query rule with an empty element list.
                var config = new FMPayImpConfigModel { ACCTID = 1, CONFIGCODE = "R1", CONFIGNAME = "直接支付", VOUCHERID = 1,
                    FMPAYIMPQUERYRULE = new FMPayImpRuleModel { RULECODE = "R1", FMPAYIMPRULEELTLIST = new System.Collections.Generic.List<FMPayImpRuleEltModel>() } };
                string msg = "";
                Assert.True(FM.BLL.FMBOFactory.GetFMPayImpConfigService().CreateFMPayImpConfig(config, ref msg), msg);
                Host.Scalar("insert into t_fmcredense (credid, acctid, credtypeid, credno, makedate) select 9000 + n, 1, 3, n, @p0 from generate_series(1, 3) n;"
                    + " insert into t_fmcreditem (recoid, credid, recono, subjid, dc, funds, bdgagency) select 9000 + n, 9000 + n, 1, s.subjid, '借', a, u"
                    + " from (values (1, 100, 2), (2, 200, 3), (3, 80, 2)) v(n, a, u), t_fmsubject s where s.acctid=1 and s.subjcode='9901';"
                    + " insert into t_fmcreditem (recoid, credid, recono, subjid, dc, funds, bdgagency) select 9004, 9001, 2, subjid, '贷', 100, 2 from t_fmsubject where acctid=1 and subjcode='9902';"
                    + " insert into t_fmpayimpreco (acctid, credid, voucherid, voucherno) values (1, 9001, 1, 'ZF001'), (1, 9002, 1, 'ZF002')", day);
                Host.Run(h =>
                {
                    var f = h.Open<PayCheckForm>(92);
                    f.startdateText.DateTime = new DateTime(2026, 1, 1);
                    f.enddateText.DateTime = new DateTime(2026, 1, 31);
                    // Text holds the display form and Tag holds the codes, comma-joined after 增加
                    // as in "9901,9902".
                    f.txtSubjList.Text = "[9901]测试借";
                    f.txtSubjList.Tag = "9901";
                    body(h, f);
                });
            }
            finally
            {
                // Empties t_fmpayimpreco, t_fmpayimprule and t_fmpayimpconfig completely, so the
                // configs created inside tests are removed too.
                Host.Scalar("delete from t_fmpayimpreco; delete from t_fmcreditem where credid between 9001 and 9003; delete from t_fmcredense where credid between 9001 and 9003;"
                    + " delete from t_fmpayimprule; delete from t_fmpayimpconfig; delete from t_fmsubject where acctid=1 and subjcode in ('9901', '9902')");
            }
        }

        /// <summary>
        /// Rules of one document show once; 选择 switches to another document; 增加 refuses a subject already
        /// chosen and adds another, 清空 clears; 按单据对账 shows its sheet; 导出 saves the result as .xls.
        /// </summary>
        [Fact]
        public void DocumentSubjectsViewAndExport()
        {
            string file = Path.Combine(Path.GetTempPath(), "paycheck" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".xls");
            Host.Scalar("insert into t_vmvoucherdefine values (2, 1, '030102', '授权支付申请书', 2, 9, 10)");
            try
            {
                string msg = "";
                // Each entry is "code:voucherid", giving R2 on voucher 2 and R3 on voucher 1.
                foreach (var c in new[] { "R2:2", "R3:1" })
                    Assert.True(FM.BLL.FMBOFactory.GetFMPayImpConfigService().CreateFMPayImpConfig(new FMPayImpConfigModel { ACCTID = 1, CONFIGCODE = c.Split(':')[0], VOUCHERID = int.Parse(c.Split(':')[1]),
                        FMPAYIMPQUERYRULE = new FMPayImpRuleModel { FMPAYIMPRULEELTLIST = new System.Collections.Generic.List<FMPayImpRuleEltModel>() } }, ref msg), msg);
                With((h, f) =>
                {
                    // R1 and R3 share voucher 1 and R2 uses voucher 2, so the grid shows two rows.
                    Assert.Equal(2, f.grdVoucher.ActiveSheet.RowCount);
                    // Picking the second list entry gives [030102]授权支付申请书.
                    h.Then(d => { Host.All<ListBox>(d).Single().SelectedIndex = 1; Host.Press(d, "确定"); });
                    f.btnSelect.PerformClick();
                    Assert.Equal("[030102]授权支付申请书", f.txtVmList.Text);
                    var said = new System.Collections.Generic.List<string>();
                    // Each pass queues the item-list handler that picks the code. For 9901, which
                    // is already in the Tag, a message handler is queued after it as well.
                    foreach (var code in new[] { "9901", "9902" })
                    {
                        h.Then(d =>
                        {
                            ((FM.UI.Common.SelectElementItemListForm)d).ListView.Items.Cast<ListViewItem>().First(i => i.Text == code).Selected = true;
                            d.DialogResult = DialogResult.OK;
                        });
                        if (code == "9901") h.Then(m => { said.Add(Host.Message(m)); Host.Press(m, "OK"); });
                        f.btnAdd.PerformClick();
                    }
                    // Only 9901 is refused, and 9902 is appended to both Text and Tag.
                    Assert.Equal(new[] { "该科目的父级节点已经选择过！" }, said);
                    Assert.Equal("[9901]测试借,[9902]测试贷 9901,9902", f.txtSubjList.Text + " " + f.txtSubjList.Tag);
                    f.btnClear.PerformClick();
                    Assert.Equal("", f.txtSubjList.Text);
                    f.rbOnebyOne.Checked = true;
                    // Choosing 按单据对账 shows sheet 0 and hides sheet 1.
                    Assert.True(f.grdResultVoucher.Sheets[0].Visible && !f.grdResultVoucher.Sheets[1].Visible);
                    h.Then(d => { Host.All<ComboBox>(d).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file; Host.Press(d, "Save"); })
                        .Then(m => { said.Add(Host.Message(m)); Host.Press(m, "OK"); });
                    Host.Tool(f, "导出");
                    Assert.Equal("导出成功！", said.Last());
                });
                Assert.True(new FileInfo(file).Length > 0);
            }
            finally
            {
                File.Delete(file);
                Host.Scalar("delete from t_vmvoucherdefine where voucherid=2");
            }
        }

        [Fact]
        public void SubjectIsRequired()
        {
            string said = null;
            With((h, f) =>
            {
                // Only Text is cleared and Tag still holds "9901", yet 查询 is refused.
                f.txtSubjList.Text = "";
                h.Then(m => { said = Host.Message(m); Host.Press(m, "OK"); });
                Host.Tool(f, "查询");
            });
            Assert.Equal("请选择要对账的科目！", said);
        }
    }
}
