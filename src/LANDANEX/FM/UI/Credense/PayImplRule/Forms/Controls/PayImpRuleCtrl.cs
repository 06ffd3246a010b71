/*
 * Hosts a row of rule-domain child controls for payment import rules, each docked left and
 * followed by its own Splitter, and marks one of them as current through its border colour.
 * Initialize must run first, since it creates the child list and loads match types from the rule
 * service. Adding and removing keep the control collection, the list and the current index in
 * step, and a child's Enter event makes it current. GetPayImpRule and SetPayImpRule convert
 * between the children and a model with one element per child, in list order.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using System;
using System.Collections.Generic;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.BLL.Rule;
using LANDANEX.FM.Model.Rule;
using LANDANEX.FM.Model.Credense.ImpRule;
namespace LANDANEX.FM.UI.Credense.PayImplRule.Forms.Controls
{
    public class PayImpRuleCtrl : FMRootControl
    {
        #region "成员变量"

        /// <summary>
        /// 规则类型0 增加 1删除2修改
        /// </summary>
        private int ruletype;

        /// <summary>
        /// 规则域集合
        /// </summary>
        private List<PayImpRuleDomainCtrl> payImpRuleDomainCtrls;
        /// <summary>
        /// 服务
        /// </summary>
        private IRuleManageService ruleManageService;
        /// <summary>
        /// 比较运算符集合
        /// </summary>
        private List<RUMatchType> ruMatchTypes;
        /// <summary>
        /// Border colours applied to a child when it becomes current or stops being current.
        /// </summary>
        private Color focusdFourColor;
        private Color unFocusFourColor;
        /// <summary>
        /// 当前选中的数据权限域
        /// </summary>
        private int curPayImpRuleDomainCtrlIndex;
        /// <summary>
        /// 当前选中的DataRightDomain将其设置为当前的DataRightDomain
        /// </summary>
        private EventHandler payImpRuleDomainEnterEvent;

        /// <summary>
        /// 凭证ID
        /// </summary>
        private int voucherID;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region  "公共属性"

        /// <summary>
        /// 规则类型0 增加 1删除2修改
        /// </summary>
        public int RuleType
        {
            get { return ruletype; }
            set { ruletype = value; }
        }

        /// <summary>
        /// 服务
        /// </summary>
        public IRuleManageService RuleManageService
        {
            get { return ruleManageService; }
            set { ruleManageService = value; }
        }
        /// <summary>
        /// 规则域集合
        /// </summary>
        public List<PayImpRuleDomainCtrl> PayImpRuleDomainCtrls
        {
            get { return payImpRuleDomainCtrls; }
            set { payImpRuleDomainCtrls = value; }
        }
        /// <summary>
        /// 比较运算符集合
        /// </summary>
        private List<RUMatchType> RuMatchTypes
        {
            get { return ruMatchTypes; }
            set { ruMatchTypes = value; }
        }
        /// <summary>
        /// 当前数据权限域的四周边框颜色
        /// </summary>
        [Description("规则获得焦点时四周边框的颜色。")]
        public Color FocusdFourColor
        {
            get { return focusdFourColor; }
            set { focusdFourColor = value; }
        }
        /// <summary>
        /// 数据权限域失去焦点时的四周边框颜色。
        /// </summary>
        [Description("数据权限域失去焦点时四周边框的颜色。")]
        public Color UnFocusFourColor
        {
            get { return unFocusFourColor; }
            set { unFocusFourColor = value; }
        }

        /// <summary>
        /// 凭证ID
        /// </summary>
        public int VoucherID
        {
            get { return voucherID; }
            set { voucherID = value; }
        }
        #endregion
        #region "构造函数"
        /// <summary>
        /// 构造函数
        /// </summary>
        public PayImpRuleCtrl()
        {
            InitializeComponent();

            // -1 means no current child; the add, remove and enter paths rely on this value.
            curPayImpRuleDomainCtrlIndex = -1;

            // One shared handler instance, later given to every child that has none, so all
            // children report Enter to the same method.
            payImpRuleDomainEnterEvent = new EventHandler(payImpRuleDomainEnterEvent_Enter);
        }
        #endregion
        #region "方法"
        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            try
            {
                RuleManageService = BLL.FMBOFactory.GetRuleManageService();
                RuMatchTypes = RuleManageService.FindRUMatchTypes();
                // The list starts empty; Add and Remove index into it, so they fail until this has
                // run.
                PayImpRuleDomainCtrls = new List<PayImpRuleDomainCtrl>();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        ///  增加导入规则域
        /// </summary>
        ///<returns>新增的数据导入规则域序号</returns>
        public int AddPayImpRuleDomain()
        {
            try
            {
                //新建的DataRightDomain的序号
                int payImpRuleDomainIndex = PayImpRuleDomainCtrls.Count;

                // The new child's index is the list count before adding, which is also its
                // position once added; with two children, the new one gets 2.
                PayImpRuleDomainCtrl payImpRuleDmCtrl = new PayImpRuleDomainCtrl(payImpRuleDomainIndex);
                payImpRuleDmCtrl.Dock = DockStyle.Left;
                payImpRuleDmCtrl.Name = "PayImpRuleDomainCtrl_" + payImpRuleDomainIndex.ToString();
                payImpRuleDmCtrl.TabIndex = payImpRuleDomainIndex;
                // VoucherID and RuleType are copied once, at creation; children already added keep
                // the values they got.
                payImpRuleDmCtrl.VoucherID = VoucherID;
                payImpRuleDmCtrl.RuleType = RuleType;
                this.Controls.Add(payImpRuleDmCtrl);
                // Bringing each new control to the front makes it dock after the existing ones, so
                // the child and then its splitter line up to the right of earlier children.
                payImpRuleDmCtrl.BringToFront();

                Splitter splitter = new Splitter();
                splitter.Name = "splitter_" + payImpRuleDomainIndex.ToString();
                splitter.TabStop = false;

                // Tag keeps the splitter so RemoveCurrentPayImpRuleDomain can remove the pair
                // together.
                payImpRuleDmCtrl.Tag = splitter;
                this.Controls.Add(splitter);
                splitter.BringToFront();

                // The previous current child loses its highlight before the new one is added and
                // made current.
                ClearCurrentDataRightDomain();

                PayImpRuleDomainCtrls.Add(payImpRuleDmCtrl);

                SetCurrentPayImpRuleDomain(payImpRuleDomainCtrls.Count - 1);

                //把Focus给新创建的DataRightDomain
                payImpRuleDmCtrl.Focus();
                return payImpRuleDomainIndex;
            }
            catch (Exception ex)
            {

                MessageBoxEx.Show(ex, "添加导入规则域时出现异常!");
                // Errors are shown to the user here rather than thrown, and -1 is returned instead
                // of an index.
                return -1;
            }
        }

        /// <summary>
        /// 移除当前的数据导入规则域
        /// </summary>
        public void RemoveCurrentPayImpRuleDomain()
        {
            try
            {
                if (PayImpRuleDomainCtrls.Count == 0)
                {
                    return;
                }

                // Works on the current child, so it relies on Add or the Enter handler having set
                // a valid current index.
                int oldIndex = curPayImpRuleDomainCtrlIndex;
                //设置当前Index
                int newIndex = -1;
                // Removing index 0 keeps 0 as current when another child will slide into that
                // slot, or -1 when none remains. Otherwise the previous child becomes current; for
                // example, removing index 2 of 3 makes index 1 current.
                if (oldIndex == 0)
                {
                    if (payImpRuleDomainCtrls.Count >= 2)
                    {
                        //如果是第一个，则新Index为0
                        newIndex = 0;
                    }
                    else
                    {
                        newIndex = -1;
                    }
                }
                else
                {
                    // 如果不是第一个，则新的Index为当前Index的前一个
                    newIndex = oldIndex - 1;
                }

                ////移除DataRigth并将当前的DataRigth的Index设置为-1
                ClearCurrentDataRightDomain();

                ////获得数据权限域
                PayImpRuleDomainCtrl payImpRuleDomainCtrl = PayImpRuleDomainCtrls[oldIndex];
                // The splitter and child leave the form before the child leaves the list; the
                // current index is already -1 at this point.
                if (payImpRuleDomainCtrl != null)
                {
                    //DataRigth后面的Splitter
                    Splitter temSolitter = (Splitter)payImpRuleDomainCtrl.Tag;

                    //移除DataRightDomain和它后面的Splitter
                    this.Controls.Remove(temSolitter);
                    this.Controls.Remove(payImpRuleDomainCtrl);

                    //移除DataRigth
                    PayImpRuleDomainCtrls.Remove(payImpRuleDomainCtrl);
                }

                //如果移除后还有相关规则
                if (newIndex != -1)
                {
                    //设置当前的规则的为当前的Index
                    SetCurrentPayImpRuleDomain(newIndex);

                    //设置焦点
                    PayImpRuleDomainCtrls[newIndex].Focus();
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        ///  获取当前的数据权限域集合。
        /// </summary>
        internal FMPayImpRuleModel GetPayImpRule()
        {
            try
            {
                FMPayImpRuleModel fmPayImpRule = new FMPayImpRuleModel();
                fmPayImpRule.FMPAYIMPRULEELTLIST = new List<FMPayImpRuleEltModel>();
                // One element per child, taken in list order, which is also the left-to-right
                // order on screen.
                for (int i = 0; i < payImpRuleDomainCtrls.Count; i++)
                {
                    fmPayImpRule.FMPAYIMPRULEELTLIST.Add(
                     payImpRuleDomainCtrls[i].GetFMPayImpRuleElt());
                }
                return fmPayImpRule;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// 从设置导入规则付款属性
        /// </summary>
        /// <param name="fmPayImpRule"></param>
        internal void SetPayImpRule(FMPayImpRuleModel fmPayImpRule)
        {
            try
            {
                // Existing children are removed one by one through the current-child path; then
                // one child is added and filled for each element, in the model's order.
                while (PayImpRuleDomainCtrls.Count > 0)
                {
                    RemoveCurrentPayImpRuleDomain();
                }
                int index = -1;
                for (int i = 0; i < fmPayImpRule.FMPAYIMPRULEELTLIST.Count; i++)
                {
                    index = AddPayImpRuleDomain();
                    // Add returns the new child's list position, so the element goes into the
                    // child just created.
                    PayImpRuleDomainCtrls[index].SetRuleEltItem(fmPayImpRule.FMPAYIMPRULEELTLIST[i]);
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        ///  清除全部的数据权限域集合。
        /// </summary>
        public void ClearAllPayImpRule()
        {
            try
            {
                // Each call removes the current child and selects a neighbour, so the loop ends
                // when the list is empty.
                while (PayImpRuleDomainCtrls.Count > 0)
                {
                    RemoveCurrentPayImpRuleDomain();
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// 数据权限域的Enter事件处理（设置当前的数据权限域）
        /// </summary>
        private void payImpRuleDomainEnterEvent_Enter(object sender, EventArgs e)
        {
            try
            {
                //清除当前的DataRightDomain
                ClearCurrentDataRightDomain();

                // The sender is matched by reference against the list; a sender not in the list
                // leaves no current child, and any exception is swallowed.
                PayImpRuleDomainCtrl settingDataRightDomain = (PayImpRuleDomainCtrl)sender;

                // 设置当前的DataRigthdomain
                for (int i = 0; i < PayImpRuleDomainCtrls.Count; i++)
                {
                    if (PayImpRuleDomainCtrls[i] == settingDataRightDomain)
                    {
                        SetCurrentPayImpRuleDomain(i);
                        break;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        ///  将当前的数据权限域设为不选择状态
        /// </summary>
        private void ClearCurrentDataRightDomain()
        {
            try
            {
                // The bounds check skips recolouring for an index that is -1 or past the list; the
                // index is reset to -1 either way.
                if (curPayImpRuleDomainCtrlIndex > -1
                    && curPayImpRuleDomainCtrlIndex < PayImpRuleDomainCtrls.Count)
                {
                    //设置当前的DataRigthdomain的四周的边框颜色
                    PayImpRuleDomainCtrls[curPayImpRuleDomainCtrlIndex].FourBorderColor = unFocusFourColor;
                }
                curPayImpRuleDomainCtrlIndex = -1;
            }
            catch { }
        }
        /// <summary>
        /// 将当前的数据权限域设置为所指定的数据权限域
        /// </summary>
        /// <param name="index">要设置为当前数据权限域的数据权限域的索引。</param>
        private void SetCurrentPayImpRuleDomain(int index)
        {
            try
            {
                //设置当前的DataRigthdomain的特定的边框颜色
                curPayImpRuleDomainCtrlIndex = index;
                // Highlights the chosen child, then hooks the shared Enter handler onto any child
                // still without one, so each child is hooked once. Exceptions, such as one from an
                // index outside the list, are swallowed.
                PayImpRuleDomainCtrls[index].FourBorderColor = FocusdFourColor;
                for (int i = 0; i < PayImpRuleDomainCtrls.Count; i++)
                {
                    if (PayImpRuleDomainCtrls[i].EnterEventDelegate == null)
                    {
                        PayImpRuleDomainCtrls[i].EnterEventDelegate = payImpRuleDomainEnterEvent;
                    }
                }
            }
            catch { }
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: font-based scaling and AutoScroll, so a row of children wider than the
        /// control can be scrolled.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ForeColor = SystemColors.ControlText;
            this.Name = "PayImpRuleCtrl";
            this.Size = new Size(431, 404);
            this.ResumeLayout(false);
        }
    }
}
