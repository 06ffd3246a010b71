/*
 * A toolbar-hosting user control that wraps the embedded rule editor, payImpRuleControl. The host
 * sets VoucherID and RuleType, then calls Initialize once before use. Toolbar clicks either add a
 * rule item or remove the current one. SetPayImpRule, GetPayImpRule and ClearAllPayImpRule pass
 * straight through to the inner control, with the two IDs copied into it before adding or loading
 * a rule.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using Infragistics.Win.UltraWinToolbars;
using LANDANEX.FM.Model.Credense.ImpRule;
using LANDANEX.FM.UI.Credense.PayImplRule.Forms.Controls;

namespace LANDANEX.FM.UI.Credense.ImpRule.Forms.Controls
{
    public partial class PayImpRule : UserControl
    {
        private int voucherid;
        private int ruletype;
        public int RuleType
        {
            get { return ruletype; }
            set { ruletype = value; }
        }

        public int VoucherID
        {
            get { return voucherid; }
            set { voucherid = value; }
        }


        public PayImpRule()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each call attaches the click handler again, so calling this twice would run every click
        /// twice.
        /// </summary>
        public void Initialize()
        {
            payImpRuleControl.Initialize();
            ultraToolbarsManager1.ToolClick += new ToolClickEventHandler(tlbRuleManager_ToolClick);
        }

        /// <summary>
        /// The keys match the ButtonTool keys set in InitializeComponent; any other key does
        /// nothing.
        /// </summary>
        void tlbRuleManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "btnNew":
                    try
                    {
                        // A VoucherID of 0 counts as no voucher chosen. The break leaves the
                        // switch after the message, so no rule is added.
                        if (VoucherID == 0)
                        {
                            MessageBox.Show("请选择单据定义！");
                            break;
                        }
                        payImpRuleControl.VoucherID = VoucherID;
                        payImpRuleControl.RuleType = RuleType;
                        payImpRuleControl.AddPayImpRuleDomain();
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.ShowEx(this, ex, "添加规则出现异常！");
                    }
                    break;
                case "btnDelete":
                    try
                    {
                        payImpRuleControl.RemoveCurrentPayImpRuleDomain();
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.ShowEx(this, ex, "关闭窗口出现异常！");
                        // After showing the message, the exception is rethrown out of the click
                        // handler.
                        throw ex;
                    }
                    break;
            }
        }

        internal void ClearAllPayImpRule()
        {
            payImpRuleControl.ClearAllPayImpRule();
        }

        internal void SetPayImpRule(FMPayImpRuleModel fmPayImpRule)
        {
            // The current IDs are copied in first so the inner control loads the rule under this
            // voucher and rule type.
            payImpRuleControl.VoucherID = VoucherID;
            payImpRuleControl.RuleType = RuleType;
            payImpRuleControl.SetPayImpRule(fmPayImpRule);
        }

        internal FMPayImpRuleModel GetPayImpRule()
        {
            return payImpRuleControl.GetPayImpRule();
        }

       
    }
}
