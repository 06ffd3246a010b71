/*
 * Creates the controller for the rule-management form, connects the form's events to the handlers
 * in the other parts of this class, and sets up the form on load. The constructor stores the form,
 * gets the rule element service from FMBOFactory, gives the form a reference back through RuleUIC,
 * and subscribes each handler. It then calls RegisterEvent on the PayImpUIC of an open PayImpForm.
 * On load the controller enters View mode, initialises both rule editors, hides the detail area
 * and fills the configuration grid. RuleDetailCurrentRowIndex is state shared by the detail-row
 * handlers.
 */
using System;
using System.Windows.Forms;
using LANDANEX.FM.BLL;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.Credense.PayImplRule.Forms;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.FM.BLL.Credense.ImpRule;
using LANDANEX.Framework;
using LANDANEX.FM.UI.Credense.PayImp.Forms;

namespace LANDANEX.FM.UI.Credense.PayImplRule.UIC
{
    /// <summary>
    /// 会计方案管理主界面控制器
    /// </summary>
    internal partial class FMPayImpRuleManagerUIC : FMCredBaseUIC
    {
        #region 变量
        /// <summary>
        /// 会计方案主窗体对象
        /// </summary>
        private FMPayImpRuleManagerForm mFMPayImpRuleManagerForm;

        /// <summary>
        /// Set from FMBOFactory in the constructor and replaceable through the
        /// FMPayImpRuleEltService property.
        /// </summary>
        private IFMPayImpRuleEltService mFMPayImpRuleEltService;
            
        #endregion

        #region 属性

        internal FMPayImpRuleManagerForm FMPayImpRuleManagerForm
        {
            get { return mFMPayImpRuleManagerForm; }
        }

        internal IFMPayImpRuleEltService FMPayImpRuleEltService
        {
            get { return mFMPayImpRuleEltService; }
            set { mFMPayImpRuleEltService = value; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="fmPayImpRuleManagerForm"></param>
        public FMPayImpRuleManagerUIC(FMPayImpRuleManagerForm fmPayImpRuleManagerForm)
            : base(fmPayImpRuleManagerForm)
        {
            try
            {
                this.mFMPayImpRuleManagerForm = fmPayImpRuleManagerForm;
                mFMPayImpRuleEltService = FMBOFactory.GetFMPayImpRuleEltService();
                // The form keeps this controller in RuleUIC.
                this.mFMPayImpRuleManagerForm.RuleUIC = this;
                
                // Each handler is subscribed once per controller; the form's events then drive all
                // behaviour in the other parts of this class.
                this.mFMPayImpRuleManagerForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tlmMainToolBar_ToolClick);
                this.mFMPayImpRuleManagerForm.txtVoucherSel.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(txtVoucherSel_EditorButtonClick);
                this.mFMPayImpRuleManagerForm.txtDSubject.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(txtDSubject_EditorButtonClick);
                this.mFMPayImpRuleManagerForm.txtCSubject.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(txtCSubject_EditorButtonClick);
                this.mFMPayImpRuleManagerForm.fpsPayImpRule.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(fpsPayImpRule_SelectionChanged);
                this.mFMPayImpRuleManagerForm.btAdd.Click += new EventHandler(btAdd_Click);
                this.mFMPayImpRuleManagerForm.btDelete.Click += new EventHandler(btDelete_Click);
                this.mFMPayImpRuleManagerForm.cbUseDetail.CheckedChanged += new EventHandler(cbUseDetail_CheckedChanged);
                this.mFMPayImpRuleManagerForm.fpItemRule.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(fpItemRule_SelectionChanged);
                this.mFMPayImpRuleManagerForm.fpItemRule.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(fpItemRule_CellDoubleClick);
                //注册薪酬导入事件，用于打开薪酬导入窗口时规则配置发生修改时能通知并刷新薪酬导入窗口
                Form payImpForm = this.mFMPayImpRuleManagerForm.MdiParent;
                foreach (var pf in payImpForm.MdiChildren)
                {
                    if (pf is PayImpForm)
                    {
                        (pf as PayImpForm).PayImpUIC.RegisterEvent();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Construction failures are shown to the user and then rethrown to the caller.
                MessageBoxEx.ShowEx(mFMPayImpRuleManagerForm, ex, "创建规则控制器出现异常！");
                throw ex;
            }

        }
        #endregion

        #region 窗体加载
        /// <summary>
        /// Sets View mode and initialises both rule editors before initPayImpRuleGrid, whose
        /// selectCurrentRow loads rules into payImpRule1. The detail area starts hidden and
        /// collapsed. Exceptions are shown in a message box and not rethrown.
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                this.EditState = BasicUIC.EditStates.View;

                this.mFMPayImpRuleManagerForm.payImpRule1.Initialize();
                this.mFMPayImpRuleManagerForm.payImpRule2.Initialize();

                mFMPayImpRuleManagerForm.cbUseDetail.Visible = false;
                mFMPayImpRuleManagerForm.fpItemRule.Visible = false;
                mFMPayImpRuleManagerForm.payImpRule2.Visible = false;
                mFMPayImpRuleManagerForm.splitC.Panel2Collapsed = true;
                initPayImpRuleGrid();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMPayImpRuleManagerForm, ex, "窗体加载出现异常！");
            }
        }
        #endregion
        /// <summary>
        /// 记录细单规则设置界面当前行代码；
        /// 在细单规则设置界面内容改变时，以该行号为切换的判定依据，
        /// 然后再将改变的内容反映到正确的行中
        /// </summary>
        private int RuleDetailCurrentRowIndex = -1;
    }
}
