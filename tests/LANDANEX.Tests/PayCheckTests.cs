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
    /// 支付数据对账 (menu 92) over the host's documents ZF001 (unit 2, 100), ZF002 (unit 3, 250), ZF003 (unit 2, 80) and
    /// vouchers on subject 9901: 转1 100 from ZF001, 转2 200 from ZF002, 转3 80 (unit 2) from no document.
    /// </summary>
    public class PayCheckTests
    {
        static void With(Action<Host, PayCheckForm> body)
        {
            string day = DateTime.Now.ToString("yyyy-MM-01");
            try
            {
                Host.Scalar("insert into t_fmsubject (acctid, subjcode, subjname, isleaf, levelno) values (1, '9901', '测试借', 1, 1), (1, '9902', '测试贷', 1, 1)");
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
                    f.txtSubjList.Text = "[9901]测试借";
                    f.txtSubjList.Tag = "9901";
                    body(h, f);
                });
            }
            finally
            {
                Host.Scalar("delete from t_fmpayimpreco; delete from t_fmcreditem where credid between 9001 and 9003; delete from t_fmcredense where credid between 9001 and 9003;"
                    + " delete from t_fmpayimprule; delete from t_fmpayimpconfig; delete from t_fmsubject where acctid=1 and subjcode in ('9901', '9902')");
            }
        }

        static string[] Rows(FpSpread g, params int[] cols)
        {
            var s = g.ActiveSheet;
            return Enumerable.Range(0, s.RowCount).Select(r => string.Join("|", cols.Select(c => s.Cells[r, c].Text))).OrderBy(x => x).ToArray();
        }

        /// <summary>Selects a row as a click does.</summary>
        static void Pick(FpSpread g, int row)
        {
            g.ActiveSheet.SetActiveCell(row, 1);
            typeof(FpSpread).GetMethod("Select", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SheetView), typeof(CellRange) }, null)
                .Invoke(g, new object[] { g.ActiveSheet, new CellRange(row, -1, 1, -1) });
        }

        /// <summary>按单据对账 查询 pairs documents with their vouchers; a row shows the voucher's 9901 line; 导出 writes the result.</summary>
        [Fact]
        public void DocumentsAreCheckedAgainstTheirVouchers()
        {
            string file = Path.Combine(Path.GetTempPath(), "paycheck.xls");
            With((h, f) =>
            {
                f.rbOnebyOne.Checked = true;
                Host.Tool(f, "查询");
                Assert.Equal(new[] { "|转账凭证 3|80.00|未找到与凭证信息对应的原始单据！", "ZF001|转账凭证 1|100.00|", "ZF002|转账凭证 2|200.00|原始单据金额和凭证金额不一致！", "ZF003|||未找到与原始单据对应的凭证信息！" },
                    Rows(f.grdResultVoucher, 2, 6, 8, 10));
                var s = f.grdResultVoucher.ActiveSheet;
                Pick(f.grdResultVoucher, Enumerable.Range(0, s.RowCount).First(r => s.Cells[r, 2].Text == "ZF001"));
                Assert.Equal(new[] { "[9901]测试借|100.00" }, Rows(f.grdCredResult, 4, 5));
                h.Then(save => { Host.All<ComboBox>(save).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file; Host.Press(save, "Save"); })
                    .Then(m => { Assert.Equal("导出成功！", Host.Message(m)); Host.Press(m, "OK"); });
                Host.Tool(f, "导出");
            });
            Assert.True(new FileInfo(file).Length > 0);
            File.Delete(file);
        }

        /// <summary>按单位对账 sums each unit's document lines against its vouchers' 9901 lines: unit 2 180 = 100 + 80, unit 3 250 against 200.</summary>
        [Fact]
        public void UnitsAreCheckedBySums()
        {
            With((h, f) =>
            {
                Host.Tool(f, "查询");
                Assert.Equal(new[] { "2|180.00|借|180.00|", "3|250.00|借|200.00|原始单据金额和凭证金额不一致！" }, Rows(f.grdResultVoucher, 1, 3, 6, 7, 8));
            });
        }

        /// <summary>查询 without a subject is refused.</summary>
        [Fact]
        public void SubjectIsRequired()
        {
            string said = null;
            With((h, f) =>
            {
                f.txtSubjList.Text = "";
                h.Then(m => { said = Host.Message(m); Host.Press(m, "OK"); });
                Host.Tool(f, "查询");
            });
            Assert.Equal("请选择要对账的科目！", said);
        }
    }
}
