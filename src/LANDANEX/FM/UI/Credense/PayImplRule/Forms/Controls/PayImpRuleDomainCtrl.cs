/*
 * A WinForms control that edits one element condition of a payment register header-matching rule.
 * When it loads, it fills the field combo with voucher columns that have a source element, taken
 * through VmService and DcService. Picking a field reloads the match-type combo, and picking a
 * match type either loads a checkable element tree (multi-value) or clears it. GetFMPayImpRuleElt
 * reads the combos and checked nodes back into a model, and SetRuleEltItem pushes a saved model
 * into them. VoucherID and RuleType must be set before the Load event, and SetRuleEltItem only
 * works once the field list is loaded.
 */
using LANDANEX.DC;
using LANDANEX.DC.Model.Element;
using LANDANEX.DC.Model.Table;
using LANDANEX.DC.UI.Controls;
using LANDANEX.FM.BLL;
using LANDANEX.FM.BLL.Rule;
using LANDANEX.FM.Model.Credense.ImpRule;
using LANDANEX.FM.Model.Rule;
using LANDANEX.FM.UI.BasicForm;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LANDANEX.FM.VMManager;
using LANDANEX.FM.VMManager.Model;

namespace LANDANEX.FM.UI.Credense.PayImplRule.Forms.Controls
{
    /// <summary>
    /// 付款登记簿表头匹配规则定义要素条件设置页签控件
    /// </summary>
    public class PayImpRuleDomainCtrl : FMRootControl
    {
        #region 内部变量定义
        /// <summary>
        /// Match type IDs compared against RUMatchType.MatchTypeID to decide which combo items are
        /// offered and whether the element tree is shown.
        /// </summary>
        private const int MultiMatchType = 3;//多值匹配     
        private const int EndLevelMatchType = 4;//最末级匹配
        private const int AllMatchType = 5;//全值匹配


        /// <summary>
        /// 0 selects the voucher's main-show columns in LoadRuFields; any other value uses the
        /// detail config unless the voucher style is 1.
        /// </summary>
        private int ruletype = 0;
        private Color fourBorderColor;//控件四周边框的颜色
        private IRuleManageService ruleManageService;
        /// <summary>
        /// Stays -1 until the host sets VoucherID; LoadRuFields looks the voucher up by this ID
        /// when the control loads.
        /// </summary>
        private int voucherID = -1; //规则头对应的凭证ID
        /// <summary>
        /// Holds the single handler this control has attached to its own Enter event, so it can be
        /// detached later.
        /// </summary>
        private EventHandler enterEventDelegate = null;//进入事件委托
        /// <summary>
        /// Written into SEQNUM of the model built by GetFMPayImpRuleElt, giving this condition its
        /// position among sibling controls.
        /// </summary>
        private int index;//值标识
        private IDCService dcService = null;//DC服务

        /// <summary>
        /// Every match type from the rule service, loaded once in the constructor; LoadMatchTypes
        /// filters this list per element.
        /// </summary>
        private List<RUMatchType> ruMatchTypes = new List<RUMatchType>();
        #endregion

        #region Dispose

        /// <summary>
        /// 释放所使用的资源。
        /// </summary>
        /// <param name="disposing">如果释放托管资源和非托管资源，为 true；如果只释放非托管资源，则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet dataTreeColumnSet3 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.Override ultraTreeOverride6 = new Infragistics.Win.UltraWinTree.Override();
            this.txtBaseValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cboMatchRule = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cboRuFields = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.pnlDataRightContainer = new System.Windows.Forms.Panel();
            this.lbElementCode = new LANDANEX.DC.UI.Controls.ElementTreeControl(this.components);
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblTop = new System.Windows.Forms.Label();
            this.lblRight = new System.Windows.Forms.Label();
            this.lblBottom = new System.Windows.Forms.Label();
            this.lblLeft = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaseValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMatchRule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRuFields)).BeginInit();
            this.pnlDataRightContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbElementCode)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtBaseValue
            // 
            this.txtBaseValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.txtBaseValue.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.txtBaseValue.Location = new System.Drawing.Point(6, 97);
            this.txtBaseValue.Name = "txtBaseValue";
            this.txtBaseValue.Size = new System.Drawing.Size(213, 21);
            this.txtBaseValue.TabIndex = 4;
            this.txtBaseValue.Visible = false;
            // 
            // cboMatchRule
            // 
            this.cboMatchRule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.cboMatchRule.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cboMatchRule.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cboMatchRule.Location = new System.Drawing.Point(6, 32);
            this.cboMatchRule.Name = "cboMatchRule";
            this.cboMatchRule.Size = new System.Drawing.Size(213, 19);
            this.cboMatchRule.TabIndex = 3;
            this.cboMatchRule.ValueChanged += new System.EventHandler(this.cboMatchRule_ValueChanged);
            // 
            // cboRuFields
            // 
            this.cboRuFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.cboRuFields.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.cboRuFields.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cboRuFields.Location = new System.Drawing.Point(6, 6);
            this.cboRuFields.Name = "cboRuFields";
            this.cboRuFields.Size = new System.Drawing.Size(213, 21);
            this.cboRuFields.TabIndex = 3;
            this.cboRuFields.ValueChanged += new System.EventHandler(this.cboRuFields_ValueChanged);
            // 
            // pnlDataRightContainer
            // 
            this.pnlDataRightContainer.Controls.Add(this.lbElementCode);
            this.pnlDataRightContainer.Controls.Add(this.pnlTop);
            this.pnlDataRightContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDataRightContainer.Location = new System.Drawing.Point(4, 4);
            this.pnlDataRightContainer.Name = "pnlDataRightContainer";
            this.pnlDataRightContainer.Size = new System.Drawing.Size(225, 523);
            this.pnlDataRightContainer.TabIndex = 9;
            // 
            // lbElementCode
            // 
            this.lbElementCode.ColumnSettings.RootColumnSet = dataTreeColumnSet3;
            this.lbElementCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbElementCode.Location = new System.Drawing.Point(0, 57);
            this.lbElementCode.Name = "lbElementCode";
            ultraTreeOverride6.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.Standard;
            this.lbElementCode.Override = ultraTreeOverride6;
            this.lbElementCode.Size = new System.Drawing.Size(225, 466);
            this.lbElementCode.TabIndex = 5;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.txtBaseValue);
            this.pnlTop.Controls.Add(this.cboMatchRule);
            this.pnlTop.Controls.Add(this.cboRuFields);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(225, 57);
            this.pnlTop.TabIndex = 4;
            this.pnlTop.Click += new System.EventHandler(this.pnlTop_Click);
            // 
            // lblTop
            // 
            this.lblTop.BackColor = System.Drawing.Color.LightCyan;
            this.lblTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTop.Location = new System.Drawing.Point(4, 0);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(225, 4);
            this.lblTop.TabIndex = 8;
            // 
            // lblRight
            // 
            this.lblRight.BackColor = System.Drawing.Color.LightCyan;
            this.lblRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblRight.Location = new System.Drawing.Point(229, 0);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(4, 527);
            this.lblRight.TabIndex = 7;
            // 
            // lblBottom
            // 
            this.lblBottom.BackColor = System.Drawing.Color.LightCyan;
            this.lblBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblBottom.Location = new System.Drawing.Point(4, 527);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(229, 4);
            this.lblBottom.TabIndex = 6;
            // 
            // lblLeft
            // 
            this.lblLeft.BackColor = System.Drawing.Color.LightCyan;
            this.lblLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLeft.Location = new System.Drawing.Point(0, 0);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(4, 531);
            this.lblLeft.TabIndex = 5;
            // 
            // PayImpRuleDomainCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.pnlDataRightContainer);
            this.Controls.Add(this.lblTop);
            this.Controls.Add(this.lblRight);
            this.Controls.Add(this.lblBottom);
            this.Controls.Add(this.lblLeft);
            this.Name = "PayImpRuleDomainCtrl";
            this.Size = new System.Drawing.Size(233, 531);
            this.Load += new System.EventHandler(this.PayImpRuleDomainCtrl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtBaseValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMatchRule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRuFields)).EndInit();
            this.pnlDataRightContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbElementCode)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #region 变量申明
        private IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtBaseValue;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboMatchRule;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboRuFields;
        private Panel pnlDataRightContainer;
        /// <summary>
        /// Checkable tree of element items; it is filled only for multi-value matching, and its
        /// checked nodes become the rule's item list.
        /// </summary>
        private ElementTreeControl lbElementCode;
        private Panel pnlTop;
        /// <summary>
        /// The four 4-pixel labels docked to each edge draw the coloured border controlled by
        /// FourBorderColor.
        /// </summary>
        private Label lblTop;
        private Label lblRight;
        private Label lblBottom;
        private Label lblLeft; 
        #endregion

        #region 初始化
        /// <summary>
        /// DC服务
        /// </summary>
        public IDCService DcService
        {
            get
            {
                // Lazily created on first access and then reused for the life of the control.
                if (this.dcService == null)
                {
                    this.dcService = DCServiceFactory.GetDCService();
                }

                return this.dcService; }            
        }

        /// <summary>
        /// 规则类型
        /// </summary>
        public int RuleType
        {
            get { return ruletype; }
            set { ruletype = value; }
        }

        /// <summary>
        /// 四周边框的颜色
        /// </summary>
        public Color FourBorderColor
        {
            get { return fourBorderColor; }
            set
            {
                fourBorderColor = value;
                // Recolours all four edge labels at once; the designer default is LightCyan.
                this.lblBottom.BackColor = value;
                this.lblLeft.BackColor = value;
                this.lblRight.BackColor = value;
                this.lblTop.BackColor = value;
            }
        }

        /// <summary>
        /// 规则定义接口
        /// </summary>
        public IRuleManageService RuleManageService
        {
            get { return ruleManageService; }
            set { ruleManageService = value; }
        }

        /// <summary>
        /// 匹配类型集合
        /// </summary>
        private List<RUMatchType> RuMatchTypes
        {
            get { return ruMatchTypes; }
            set { ruMatchTypes = value; }
        }

        /// <summary>
        /// 凭证ID
        /// </summary>
        public int VoucherID
        {
            get { return voucherID; }
            set { voucherID = value; }
        }

      

        /// <summary>
        ///进入事件委托
        /// </summary>
        public EventHandler EnterEventDelegate
        {
            get { return enterEventDelegate; }
            set
            {
                // Null detaches the stored handler; a non-null value is attached only when none is
                // stored, so assigning a second handler while one is active is ignored.
                if (value == null)
                {
                    if (enterEventDelegate != null)
                    {
                        this.Enter -= enterEventDelegate;
                        enterEventDelegate = null;
                    }
                }
                else
                {
                    if (enterEventDelegate == null)
                    {
                        Console.WriteLine("%%%***" + this.Name);
                        enterEventDelegate = value;
                        this.Enter += value;
                    }
                }
            }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="index">值标识</param>
        public PayImpRuleDomainCtrl(int index)
        {
            // The designer controls must exist before anything else touches the combos.
            this.InitializeComponent();

            this.RuleManageService = FMBOFactory.GetRuleManageService();

            // Match types are fetched once here; the combo is later refilled from this cached list
            // without calling the service again.
            this.RuMatchTypes = this.RuleManageService.FindRUMatchTypes();

            this.index = index;
        } 
        #endregion

        #region 用户接口
        /// <summary>
        /// 获取当前对象
        /// </summary>
        /// <returns>当前对象</returns>
        internal  FMPayImpRuleEltModel  GetFMPayImpRuleElt()
        {
            try
            {
                FMPayImpRuleEltModel arahEltModel = null;

                // An incomplete condition yields null rather than a partial model, so callers must
                // handle null.
                if (this.cboRuFields.SelectedItem == null || this.cboMatchRule.SelectedItem==null)
                {
                    return null;
                }

                arahEltModel = new FMPayImpRuleEltModel();

                // The item list always starts empty; it is filled only for multi-value matching,
                // so other match types return it with no entries.
                arahEltModel.FMPAYIMPRULEITEMLIST = new List<FMPayImpRuleItemModel>();

                arahEltModel.MatchTypeID = ((RUMatchType)this.cboMatchRule.SelectedItem.DataValue).MatchTypeID;

                arahEltModel.ELEMENTCODE = ((DicElement)this.cboRuFields.SelectedItem.DataValue).ElementCode;

                arahEltModel.SEQNUM = this.index;

                // The column comes from the item's Tag, which LoadRuFields sets to the
                // DicTableColumn paired with the element in DataValue.
                arahEltModel.COLUMNID = ((DicTableColumn)this.cboRuFields.SelectedItem.Tag).ColumnID;

                if (arahEltModel.MatchTypeID == MultiMatchType)
                {
                    this.GetBaseValuesByCheckState(arahEltModel);
                }
                return arahEltModel;
            }
            catch (Exception error)
            {
                throw error;
            }
        }

        /// <summary>
        /// 根据规则项要素自动匹配设置控件值
        /// </summary>
        /// <param name="fmPayImpRuleElt">当前对象</param>
        /// <returns>结果</returns>
        internal  bool  SetRuleEltItem(FMPayImpRuleEltModel fmPayImpRuleElt)
        {
            try
            {
                //值域代码
                for (int i = 0; i < this.cboRuFields.Items.Count; i++)
                {
                    // The loop does not break, so if two columns share an element code the last
                    // one wins. Setting SelectedIndex raises ValueChanged, which reloads the match
                    // types for that element and clears the match-type selection.
                    if (((DicElement)this.cboRuFields.Items[i].DataValue).ElementCode == fmPayImpRuleElt.ELEMENTCODE )
                    {
                        this.cboRuFields.SelectedIndex  = i;
                    }
                }

                //匹配类型
                for (int i = 0; i < this.cboMatchRule.Items.Count; i++)
                {
                    // This must run after the field selection above, because the field change has
                    // just rebuilt this combo. Selecting here raises cboMatchRule_ValueChanged,
                    // which loads the element tree for multi-value matching.
                    if (((RUMatchType)this.cboMatchRule.Items[i].DataValue).MatchTypeID == fmPayImpRuleElt.MatchTypeID)
                    {
                        this.cboMatchRule.SelectedIndex = i;
                    }
                }

                switch (fmPayImpRuleElt.MATCHTYPEID)
                {
                    case MultiMatchType:
                        // Checks the saved items in the tree that the match-type change above has
                        // just loaded.
                        this.SetBaseValueTree(fmPayImpRuleElt);
                        break;
                    case EndLevelMatchType:
                        this.lbElementCode.Nodes.Clear();
                        break;
                    case AllMatchType:
                        //全值
                        this.lbElementCode.Nodes.Clear();
                        break;
                }
                return true;
            }
            catch (Exception error)
            {
                throw error;
            }
        } 
        #endregion

        #region 内部方法定义
        /// <summary>
        /// 加载要素定义
        /// </summary>
        private void PayImpRuleDomainCtrl_Load(object sender, EventArgs e)
        {
            try
            {
                // A failure while loading leaves the field combo empty instead of stopping the
                // host form.
                this.LoadRuFields();
            }catch{ }
        }

        /// <summary>
        /// 加载要素定义
        /// </summary>
        private void LoadRuFields()
        {
            try
            {
                ValueListItem item = null;
                List<DicElement> elmentLst = new List<DicElement>();//要素列表

                // Uses voucherID and ruletype as they stand at load time, so later changes to them
                // have no effect on the list.
                VmVoucherDefine voucher = this.VmService.GetSingleVoucherDefineByID(this.voucherID);

                List<DicTableColumn> columnLst = new List<DicTableColumn>();//列定义列表

                // Header rules (ruletype 0) and vouchers of style 1 take their columns from the
                // main-show config; all other cases use the detail config.
                if (this.ruletype == 0 || voucher.VoucherStyle == 1)//0是表头(1序时簿,2登记薄),单据式的凭证
                {
                    //获取凭证列显示配置信息
                    List<VmVoucherMainShow> columnCfgLst = this.VmService.GetVoucherMainShow(voucher.VoucherID);

                    for (int i = 0; i < columnCfgLst.Count; i++)
                    {
                        DicTableColumn column = this.DcService.GetSingleTableColumn(columnCfgLst[i].ColumnID);

                        // Only columns bound to a source element can be matched, so columns
                        // without one are skipped. Elements and columns are appended together so
                        // that equal indices stay paired.
                        if (!string.IsNullOrEmpty(column.SourceElement))
                        {
                            DicElement element = this.DcService.GetSingleElement(column.SourceElement);
                            elmentLst.Add(element);

                            columnLst.Add(column);
                        }
                    }
                }
                else
                {
                    //获取凭证列显示配置信息
                    List<VmVoucherDetailCfg> columnCfgLst = this.VmService.GetVoucherDetailConfig(voucher.VoucherID);

                    for (int i = 0; i < columnCfgLst.Count; i++)
                    {
                        // Detail config entries with ColumnID -1 have no table column and are
                        // skipped before any lookup.
                        if (columnCfgLst[i].ColumnID != -1)
                        {
                            DicTableColumn column = this.DcService.GetSingleTableColumn(columnCfgLst[i].ColumnID);

                            if (!string.IsNullOrEmpty(column.SourceElement))
                            {
                                DicElement element = this.DcService.GetSingleElement(column.SourceElement);
                                elmentLst.Add(element);

                                columnLst.Add(column);
                            }
                        }
                    }
                }
            
                for (int i = 0; i < elmentLst.Count; i++)
                {
                    item = new ValueListItem();
                    // For example, column code C01 named Amount shows as "C01-Amount". The element
                    // goes in DataValue and the column in Tag for later readback.
                    item.DisplayText = string.Format("{0}-{1}", columnLst[i].ColumnCode,columnLst[i].ColumnName);
                    item.DataValue = elmentLst[i];
                    item.Tag = columnLst[i];
                    this.cboRuFields.Items.Add(item);
                }
            }catch(Exception error)
            {
                // Shows the inner exception's message when there is one, otherwise the exception's
                // own message.
                MessageBox.Show((error.InnerException ?? error).Message);
            }
        }

        /// <summary>
        /// 要素定义值发生变化后自动加载匹配类型
        /// </summary>
        private void cboRuFields_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Any tree, base value or match type chosen for the previous field no longer
                // applies, so all are reset.
                this.lbElementCode.Nodes.Clear();
                this.txtBaseValue.Text = "";
                this.txtBaseValue.ReadOnly = true;

                if (this.cboRuFields.SelectedItem != null)
                {
                    this.LoadMatchTypes((DicElement)this.cboRuFields.SelectedItem.DataValue);
                }

                // Clearing the match type forces the user to pick one again for the new field, so
                // the tree is not loaded until then.
                this.cboMatchRule.SelectedIndex = -1;
            }catch{}
        }

        /// <summary>
        /// 加载匹配类别
        /// </summary>
        /// <param name="element">当前要素</param>
        private void LoadMatchTypes(DicElement element)
        {
            try
            {
                this.cboMatchRule.Items.Clear();

                // Fetches the element again to read its CodeType.
                DicElement curElement = DCServiceFactory.GetDCService().GetSingleElement(element.ElementCode);

                //要素编码为1为树层次
                if (curElement.CodeType == 1)
                {
                    ValueListItem item = null;

                    for (int i = 0; i < this.RuMatchTypes.Count; i++)
                    {
                        //只显示多值匹配和全值匹配
                        if (this.RuMatchTypes[i].MatchTypeID == MultiMatchType || this.RuMatchTypes[i].MatchTypeID == AllMatchType)
                        {
                            item = new ValueListItem();
                            item.DisplayText = this.RuMatchTypes[i].MatchTypeName;
                            item.DataValue = this.RuMatchTypes[i];
                            this.cboMatchRule.Items.Add(item);
                        }
                    }
                }
                else
                {
                    ValueListItem item = null;

                    for (int i = 0; i < this.RuMatchTypes.Count; i++)
                    {
                        item = new ValueListItem();
                        item.DisplayText = this.RuMatchTypes[i].MatchTypeName;
                        item.DataValue = this.RuMatchTypes[i];
                        this.cboMatchRule.Items.Add(item);
                    }
                }

                if (this.cboMatchRule.Items.Count > 0)
                {
                    // Rebuilding the list leaves no type selected, so nothing is loaded until the
                    // user chooses one.
                    this.cboMatchRule.SelectedIndex = -1;
                }
            }catch(Exception error)
            {
                Console.WriteLine(error.Message);
            }
        }

        /// <summary>
        /// 匹配类型改变后加根据类型提供设置
        /// </summary>
        private void cboMatchRule_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Both selections are required because multi-value matching needs the field's
                // element code to build the tree.
                if (this.cboMatchRule.SelectedItem != null && this.cboRuFields.SelectedItem != null)
                {

                    RUMatchType matchType = (RUMatchType)this.cboMatchRule.SelectedItem.DataValue;

                    switch (matchType.MatchTypeID)
                    {
                        // All-value and last-level matching need no chosen values, so the tree is
                        // emptied.
                        case AllMatchType:
                            //全值匹配
                            this.txtBaseValue.Text = "";
                            this.txtBaseValue.ReadOnly = true;
                            this.lbElementCode.Nodes.Clear();
                            break;
                        case MultiMatchType:
                            //多值匹配
                            this.txtBaseValue.Text = "";
                            this.txtBaseValue.ReadOnly = true;
                            string elementCode = ((DicElement)this.cboRuFields.SelectedItem.DataValue).ElementCode;
                            this.LoadElementCodeTree(elementCode);
                            break;
                        case EndLevelMatchType:
                            //最末级编码
                            this.txtBaseValue.Text = "";
                            this.txtBaseValue.ReadOnly = true;
                            this.lbElementCode.Nodes.Clear();
                            break;
                    }
                }
            }catch{}
        }

        /// <summary>
        /// 加载要素代码树结构
        /// </summary>
        /// <param name="elementCode">要素定义代码</param>
        private void LoadElementCodeTree(string elementCode)
        {
            try
            {
                // Builds the checkable tree from the element of the currently selected field.
                lbElementCode.DisplayElementCode(((DicElement)cboRuFields.SelectedItem.DataValue).ElementCode);
            }catch{}
        }

        /// <summary>
        /// 根据选定值域获取
        /// </summary>
        /// <param name="fmPayImpRuleElt">当前值域</param>
        private void GetBaseValuesByCheckState(FMPayImpRuleEltModel fmPayImpRuleElt)
        {
            try
            {
                // Reads the DicElement held in the tree's Tag; its CodeType decides how checked
                // nodes are collected.
                DicElement element = (DicElement)this.lbElementCode.Tag;

                FMPayImpRuleItemModel arahEltItem = null;

                switch (element.CodeType)
                {
                    // CodeType 1 looks only at top-level nodes and takes only those fully Checked.
                    case 1:
                        {
                            for (int i = 0; i < this.lbElementCode.Nodes.Count; i++)
                            {
                                if (this.lbElementCode.Nodes[i].CheckedState == CheckState.Checked)
                                {
                                    arahEltItem = new FMPayImpRuleItemModel();

                                    arahEltItem.ITEMID = ((ElementItem)this.lbElementCode.Nodes[i].Tag).ElementItemID;

                                    fmPayImpRuleElt.FMPAYIMPRULEITEMLIST.Add(arahEltItem);
                                }
                            }
                        }
                        break;
                    case 2:
                        // CodeType 2 walks the whole tree recursively, starting from the roots
                        // when no node is given.
                        this.GetLevelBaseValues(fmPayImpRuleElt, null);
                        break;
                }
            }
            catch (Exception error)
            {
                throw error;
            }
        }

        /// <summary>
        /// 层次类树的勾选
        /// </summary>
        /// <param name="fmPayImpRuleElt">规则要素</param>
        /// <param name="curNode">当前节点</param>
        private void GetLevelBaseValues(FMPayImpRuleEltModel fmPayImpRuleElt, UltraTreeNode curNode)
        {
            try
            {
                FMPayImpRuleItemModel arahEltItem = null;

                if (curNode == null)
                {
                    for (int i = 0; i < this.lbElementCode.Nodes.Count; i++)
                    {
                        // Indeterminate counts as selected here, so a parent with only some
                        // children checked is recorded together with those children. Example: root
                        // A is partly checked and its child A1 is checked, so the IDs of A and A1
                        // are both added, A first.
                        if (this.lbElementCode.Nodes[i].CheckedState != CheckState.Unchecked)
                        {
                            arahEltItem = new FMPayImpRuleItemModel();

                            arahEltItem.ITEMID = ((ElementItem)this.lbElementCode.Nodes[i].Tag).ElementItemID;

                            fmPayImpRuleElt.FMPAYIMPRULEITEMLIST.Add(arahEltItem);
                        }

                        // Children are visited whether or not their parent was added, so a checked
                        // node under an unchecked parent is still collected.
                        if (this.lbElementCode.Nodes[i].Nodes.Count > 0)
                        {
                            for (int j = 0; j < this.lbElementCode.Nodes[i].Nodes.Count; j++)
                            {
                                this.GetLevelBaseValues(fmPayImpRuleElt, this.lbElementCode.Nodes[i].Nodes[j]);
                            }
                        }
                    }
                }
                else
                {
                    // Same rule as for the roots: any node that is not Unchecked adds its
                    // ElementItemID, followed by its checked descendants in depth-first order.
                    if (curNode.CheckedState != CheckState.Unchecked)
                    {
                        arahEltItem = new FMPayImpRuleItemModel();

                        arahEltItem.ITEMID = ((ElementItem)curNode.Tag).ElementItemID;

                        fmPayImpRuleElt.FMPAYIMPRULEITEMLIST.Add(arahEltItem);
                    }

                    if (curNode.Nodes.Count > 0)
                    {
                        for (int i = 0; i < curNode.Nodes.Count; i++)
                        {
                            this.GetLevelBaseValues(fmPayImpRuleElt, curNode.Nodes[i]);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 按基本值域设置树分类中的选定值
        /// </summary>
        /// <param name="ruleElt">规则要素</param>
        private void SetBaseValueTree(FMPayImpRuleEltModel ruleElt)
        {
            try
            {
                UltraTreeNode curNode = null;
                // Each saved item is looked up across the roots in order; items with no matching
                // node are skipped without error.
                foreach (FMPayImpRuleItemModel arahItem in ruleElt.FMPAYIMPRULEITEMLIST)
                {
                    curNode = null;

                    for (int i = 0; i < this.lbElementCode.Nodes.Count; i++)
                    {
                        // The first root whose subtree contains the ID gets checked; the break
                        // stops other roots from being searched.
                        curNode = this.FindTreeNodeBySNO(arahItem.ITEMID, this.lbElementCode.Nodes[i]);

                        if (curNode != null)
                        {
                            curNode.CheckedState = CheckState.Checked;
                            // Expands the found node's subtree.
                            curNode.ExpandAll();

                            break;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 根据SNO值获取树节点
        /// </summary>
        /// <param name="sno">要素值</param>
        /// <param name="node">树结点</param>
        /// <returns>返回树节点</returns>
        private UltraTreeNode FindTreeNodeBySNO(int sno, UltraTreeNode node)
        {
            try
            {
                UltraTreeNode result = null;

                // Every node's Tag is expected to hold an ElementItem.
                ElementItem elmItem = (ElementItem)node.Tag;

                // A node matches only if it has a non-empty item code and its ID equals sno.
                if (!string.IsNullOrEmpty(elmItem.ElementItemCode)&&elmItem.ElementItemID==sno)
                {
                    return node;
                }
                else
                {
                    // Depth-first pre-order search: it returns the first match among the children
                    // in order, or null when the subtree has none.
                    if (node.Nodes.Count > 0)
                    {
                        for (int i = 0; i < node.Nodes.Count; i++)
                        {
                            result = this.FindTreeNodeBySNO(sno, node.Nodes[i]);

                            if (result != null)
                            {
                                return result;
                            }
                        }
                    }

                    return null;
                }
            }
            catch (Exception error)
            {
              throw error;
            }
        }
        #endregion

        /// <summary>
        /// pnlTop单击事件
        /// </summary>
        private void pnlTop_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicking empty space in the top panel moves focus into this control, which can
                // raise Enter and so reach any handler set through EnterEventDelegate.
                this.Select();
            }
            catch { }
        }
    }
}
