using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LANDANEX.FM.UI.Credense.PayImplRule.Forms;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>支付导入 (menus 90 导入规则, 91 支付数据导入) over the host's direct-payment documents ZF001-ZF003.</summary>
    public class PayImpTests
    {
        static void Cleanup()
        {
            Host.Scalar("delete from t_fmpayimpruleitem; delete from t_fmpayimpruleelt; delete from t_fmpayimprule; delete from t_fmpayimpconfig");
        }

        /// <summary>Clicks the "..." button of an editor.</summary>
        static void Pick(Control editor)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor.Controls[0], new object[] { EventArgs.Empty });
        }

        static void Choose(Infragistics.Win.UltraWinEditors.UltraComboEditor combo, string text)
        {
            var all = Enumerable.Range(0, combo.Items.Count).Select(i => combo.Items[i].DisplayText).ToList();
            Assert.True(all.Contains(text), combo.Name + ":" + string.Join(",", all));
            combo.SelectedIndex = all.IndexOf(text);
        }

        /// <summary>新增 a rule: code, name, document picked in the tree, one condition (预算单位, 全值匹配), subjects; 保存; then 删除.</summary>
        [Fact]
        public void RuleIsAddedAndDeleted()
        {
            try
            {
                Host.Run(h =>
                {
                    var f = h.Open<FMPayImpRuleManagerForm>(90);
                    Host.Tool(f, "新增");
                    f.txtRuleCode.Text = "R1";
                    f.txtRuleName.Text = "直接支付";
                    h.Then(d =>
                    {
                        var tree = Host.All<TreeView>(d).Single();
                        tree.SelectedNode = tree.Nodes.Find("VD1", true).Single();
                        Host.Press(d, "确定");
                    });
                    Pick(f.txtVoucherSel);
                    Assert.Equal("[1]直接支付申请书", f.txtVoucherSel.Text);
                    Host.Tool(f, "增加规则项");
                    var combos = Host.All<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f.payImpRule1).ToList();
                    Choose(combos[1], "BDGAGENCY-预算单位");
                    Choose(combos[0], "全值匹配");
                    f.txtDSubject.Tag = 1;
                    f.txtCSubject.Tag = 2;
                    h.ThenClick("OK");
                    Host.Tool(f, "保存");
                    Assert.Equal("x.BDGAGENCY is not null", Host.Scalar("select r.wheresql from t_fmpayimprule r join t_fmpayimpconfig c on c.configid=r.ruleid where c.configcode='R1' and c.voucherid=1 and r.dsubject=1"));
                    Assert.Equal(1, f.fpsPayImpRule.ActiveSheet.RowCount);
                    h.ThenClick("OK").ThenClick("OK");
                    Host.Tool(f, "删除");
                    Assert.Equal(0L, Host.Scalar("select count(*) from t_fmpayimprule"));
                });
            }
            finally
            {
                Cleanup();
            }
        }
    }
}
