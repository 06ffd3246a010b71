/*
 * Turns business documents found by a query into accounting credentials, or marks them as excluded
 * from credential making. OnFormLoad fills the document list from the account's import configs.
 * Selecting a document builds the condition grid and a FpSpreadStyle helper. The toolbar query
 * then fills the main grid, and the detail grid for the active main row. Ticking main rows copies
 * per-row settings into grdAddInfo, whose column 0 Tag holds the main-grid row index. ImportCred
 * and ExcludeCred read that index, so selection, query and tick must happen in that order. State
 * passes through grid Tags: the config, voucher definition, cached column list, DicTable
 * definitions and condition-row kinds.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;
using System.Globalization;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using Raltetec.Tools.UtilityLib;
using System.Data;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;

using LANDANEX.DC;
using LANDANEX.DC.Model.Table;
using LANDANEX.DC.Model.Element;
using LANDANEX.PT;
using LANDANEX.Framework;
using LANDANEX.PT.FpSpeadControl;
using LANDANEX.FM;

using LANDANEX.FM.BLL;
using LANDANEX.FM.Model;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.Credense.PayImp.Forms;
using LANDANEX.FM.VMManager;
using LANDANEX.FM.VMManager.Model;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.Model.Credense.Credense;
using LANDANEX.FM.Model.Credense.ImpRule;
using LANDANEX.FM.Model.Credense.CredType;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;



namespace LANDANEX.FM.UI.Credense.PayImp.UIC
{
    /// <summary>
    /// 自动生成凭证 逻辑类 
    /// </summary>
    internal class PayImpUIC : FMCredBaseUIC
    {
        #region 字段

       

        /// <summary>
        /// The owning form; every grid and control this class reads or rewrites is reached through
        /// it, either directly or via the PayImpForm property.
        /// </summary>
        private PayImpForm mPayImpForm;

        /// <summary>
        /// Replaced on every document switch in grdVoucher_SelectionChanged; QueryVoucher,
        /// QueryDetailVouchers, ImportCred and the tick handlers use it to build SQL and to map
        /// field codes to grid columns, so a document must be selected before any of them run.
        /// </summary>
        private LANDANEX.PT.FpSpeadControl.FpSpreadStyle mVoucherGridUIC;

        /// <summary>
        /// Set to "x" in the constructor and exposed as TableAliase; it prefixes every column in
        /// the generated WHERE text and is passed to DynamicSql, DynamicSqlDetail and GetWhereSQl,
        /// whose SQL must use the same alias.
        /// </summary>
        private string mTableAliase; //固定别名X
        /// <summary>
        /// True only after a query in a mode other than imported returned main rows;
        /// grdAddInfo_CellClick ignores clicks while it is false, and switching documents or a
        /// failed query sets it back to false.
        /// </summary>
        private bool mCanOperate;
        /// <summary>
        /// Main-grid row whose details were last loaded by grdMainVoucher_EnterCell; it is set to
        /// -1 after an import or exclusion so that the next row entered always reloads its details.
        /// </summary>
        private int preRowIndex;
        /// <summary>
        /// Last grdVoucher row handled by grdVoucher_SelectionChanged, which returns early while
        /// the active row equals it; OnFormLoad resets it to -1 so that its direct call for row 0
        /// is not skipped.
        /// </summary>
        private int preSelectionRowIndex;

        #endregion

        #region 与DC的绑定
        /// <summary>
        /// Backing field for DCService, filled on first use.
        /// </summary>
        private IDCService dcService;
        /// <summary>
        /// DC数据中心绑定
        /// </summary>
        public IDCService DCService
        {
            get
            {
                // Fetched from the factory on first access and reused for the lifetime of this
                // object.
                if (dcService == null)
                {
                    dcService = LANDANEX.DC.DCServiceFactory.GetDCService();
                }
                return dcService;
            }
        }
        #endregion

        #region 属性集

        /// <summary>
        /// Read-only access to the form; nearly every method goes through this property rather than
        /// the field.
        /// </summary>
        internal PayImpForm PayImpForm
        {
            get { return mPayImpForm; }
        }

        /// <summary>
        /// 用于存取FPSpreadStyle用户控件
        /// </summary>
        public LANDANEX.PT.FpSpeadControl.FpSpreadStyle VoucherGridUIC
        {
            get { return mVoucherGridUIC; }
            set { mVoucherGridUIC = value; }
        }


        /// <summary>
        /// Read-only access to the fixed alias used when building SQL conditions.
        /// </summary>
        public string TableAliase
        {
            get { return mTableAliase; }
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// 自动生成凭证 逻辑类
        /// </summary>
        public PayImpUIC(PayImpForm bussnessForm)
            : base(bussnessForm)
        {
            // Stored before anything else because every following statement reads the form through
            // the PayImpForm property.
            mPayImpForm = bussnessForm;
            PayImpForm.btnSelect.Visible = false;
            mTableAliase = "x";
            mCanOperate = false;
            preRowIndex = 0;

            // The handlers wired here are the screen's entry points: switching documents, toolbar
            // buttons, ticking main rows, moving between main rows, the make-one toggle,
            // grdAddInfo navigation and the three picker buttons.
            PayImpForm.grdVoucher.SelectionChanged += grdVoucher_SelectionChanged;

            // All toolbar buttons share one handler, which dispatches on the clicked item's text.
            PayImpForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(ultManage_ToolClick);

            // ButtonClicked fires for the check-box column of the main grid; ticking and unticking
            // keep grdAddInfo in step with the ticked rows.
            PayImpForm.grdMainVoucher.ButtonClicked += new EditorNotifyEventHandler(grdMainVoucher_ButtonClicked);
            PayImpForm.grdMainVoucher.EnterCell += grdMainVoucher_EnterCell;
            PayImpForm.chkMakeOne.CheckedChanged += new System.EventHandler(chkMakeOne_CheckedChanged);
            PayImpForm.grdAddInfo.CellClick += grdAddInfo_CellClick;
            PayImpForm.grdAddInfo.EditModeOff += new System.EventHandler(grdAddInfo_EditModeOff);
            PayImpForm.grdAddInfo.EditModeOn += new System.EventHandler(grdAddInfo_EditModeOn);
            PayImpForm.grdAddInfo.KeyPress += new KeyPressEventHandler(grdAddInfo_KeyPress);
            PayImpForm.grdConditionList.ComboCloseUp +=new EditorNotifyEventHandler(grdConditionList_ComboCloseUp);

            // The picker buttons set the default summary and subjects that are copied into each
            // new grdAddInfo row.
            PayImpForm.txtDebit.EditorButtonClick += txtDebit_EditorButtonClick;
            PayImpForm.txtCebit.EditorButtonClick += txtCebit_EditorButtonClick;
            PayImpForm.txtAbst.EditorButtonClick += txtAbst_EditorButtonClick;

            // The three radio buttons pick the not-imported, excluded or imported view; each
            // handler empties the main and add-info grids and reshapes main-grid column 0.
            PayImpForm.radNotImp.CheckedChanged += new System.EventHandler(this.radNotImp_CheckedChanged);
            PayImpForm.radExclude.CheckedChanged += new EventHandler(this.radExclude_CheckedChanged);
            PayImpForm.radImp.CheckedChanged += new EventHandler(this.radImp_CheckedChanged);
            
            // Back-reference so the form can reach this logic object.
            mPayImpForm.PayImpUIC = this;
            // FormClosing removes the subscription that RegisterEvent adds to the rule manager
            // form.
            mPayImpForm.FormClosing += new FormClosingEventHandler(PayImpForm_FormClosing);
            // Subscribes only if the import-rule manager form is already open among the MDI
            // children.
            RegisterEvent();
        }
        #endregion

        #region 绑定初始化

        /// <summary>
        /// 在窗体加载时响应此事件
        /// </summary>
        /// <param name="e"></param>
        internal override void OnFormLoad(EventArgs e)
        {
            // The whole load runs inside one try so a failing service call shows a message and
            // leaves the form open.
            try
            {
                //启用日期默认为月初
                PayImpForm.startdateText.DateTime = new DateTime(
                    ApplicationContext.BusinessParameters.UserLoginTime.Year,
                    ApplicationContext.BusinessParameters.UserLoginTime.Month,1) ;
                // The default query window runs from the first day of the login month to the first
                // day of the next month; a login on the 17th gives the 1st of that month and the
                // 1st of the following one. QueryVoucher later adds one more day to the end date.
                PayImpForm.enddateText.DateTime = PayImpForm.startdateText.DateTime.AddMonths(1);

                //此处加载所有的单据，显示在单据列表中
                List<FMPayImpConfigModel> lisconfigs = FMPayImpConfigService.FindFMPayImpConfigByAcctid(ApplicationContext.BusinessParameters.AcctID);

                // With no configs both lists are emptied and the rest of the load is skipped, so
                // the credential type and style controls are left unbound.
                if (lisconfigs.Count == 0)
                {
                    ShowInformationMsg("没有单据信息！\r\n\r\n请通过支付数据导入规则设置功能，指定单据信息。");
                    mPayImpForm.grdVoucher.ActiveSheet.RowCount = 0;
                    mPayImpForm.grdConditionList.ActiveSheet.RowCount = 0;
                    return;
                }

                // Reset so the direct call to grdVoucher_SelectionChanged below is not taken for a
                // repeat of the same row.
                preSelectionRowIndex = -1;
                PayImpForm.grdVoucher.ActiveSheet.RowCount = lisconfigs.Count;

                VmVoucherDefine vmvoucherdefine = null;
                for (int i = 0; i < lisconfigs.Count; i++)
                {
                    // Each row keeps its config in Rows[i].Tag and its voucher definition in
                    // Cells[i,0].Tag; later handlers read both from the active row instead of
                    // querying again.
                    vmvoucherdefine = VMService.GetSingleVoucherDefineByID(lisconfigs[i].VOUCHERID);
                    PayImpForm.grdVoucher.ActiveSheet.Cells[i, 0].Text = lisconfigs[i].CONFIGNAME;
                    PayImpForm.grdVoucher.ActiveSheet.Cells[i, 1].Text = vmvoucherdefine.VoucherName;
                    PayImpForm.grdVoucher.ActiveSheet.Cells[i, 0].Tag = vmvoucherdefine;
                    PayImpForm.grdVoucher.ActiveSheet.Rows[i].Tag = lisconfigs[i];
                }

                PayImpForm.grdConditionList.ActiveSheet.RowCount = 0;


                // Row 0 is made active and processed directly; the handler never reads its
                // arguments, so null is passed for them.
                if (PayImpForm.grdVoucher.ActiveSheet.RowCount > 0)
                {
                    //单据列表 选中第一行
                    PayImpForm.grdVoucher.ActiveSheet.SetActiveCell(0, 0);
                    PayImpForm.grdVoucher.Focus();


                    grdVoucher_SelectionChanged(PayImpForm.grdVoucher, null);
                }

                //绑定 凭证类别控件
                List<FMCredTypeModel> credTypeList = CredTypeService.Select(ApplicationContext.BusinessParameters.AcctID);
                // The same credential type list feeds two controls: the column 1 combo of
                // grdAddInfo and cmbCredType, whose SelectedValue becomes the default copied into
                // each new grdAddInfo row.
                ComboBoxCellType comboBoxCellType = new ComboBoxCellType();

                int itemsCount = credTypeList.Count;
                string[] itemData = new string[itemsCount];
                string[] names = new string[itemsCount];
                for (int j = 0; j < itemsCount; j++)
                {
                    // ItemData holds the type ID as text and Items the name at the same index, so
                    // the combo shows the name but yields the ID.
                    itemData[j] = credTypeList[j].CREDTYPEID.ToString();
                    names[j] = credTypeList[j].CREDTYPENAME;
                }

                comboBoxCellType.Items = names;
                comboBoxCellType.ItemData = itemData;

                PayImpForm.cmbCredType.DisplayMember = "CREDTYPENAME";
                PayImpForm.cmbCredType.ValueMember = "CREDTYPEID";
                PayImpForm.cmbCredType.DataSource = credTypeList;
                PayImpForm.cmbCredType.SelectedIndex = 0;

                // With EditorValue.ItemData the cell's Value is the ID string while its Text shows
                // the name; GenerateBaseData converts column 1 Value into CREDTYPEID.
                comboBoxCellType.EditorValue = EditorValue.ItemData;
                PayImpForm.grdAddInfo.ActiveSheet.Columns[1].CellType = comboBoxCellType;




                //绑定 凭证风格控件
                string[] NameData = new string[] { "一贷一借", "一贷多借", "多贷多借", "多贷一借" };
                // Style codes "0" to "3" pair by position with the four style names; the column 4
                // combo of grdAddInfo yields the code as its Value, which GenerateBaseData
                // converts to CREDSTYLE.
                string[] ValueData = new string[] { "0", "1", "2", "3" };

                ComboBoxCellType comboBoxStyle = new ComboBoxCellType();
                comboBoxStyle.Items = NameData;
                comboBoxStyle.ItemData = ValueData;

                comboBoxStyle.EditorValue = EditorValue.ItemData;
                PayImpForm.grdAddInfo.ActiveSheet.Columns[4].CellType = comboBoxStyle;

                PayImpForm.cmbCredStyle.SelectedIndex = 0;
                // The make date defaults to today, without a time part.
                PayImpForm.dtpMakeDate.Value = DateTime.Now.Date;
            }
            catch (Exception ex)
            {
                ShowErrorMsg("窗体加载时出现异常！", ex);
            }
        }
        #endregion







        /// <summary>
        /// 本地注册事件
        /// </summary>
        internal void RegisterEvent()
        {
            // Looks through the MDI parent's children for the import-rule manager form and
            // subscribes to its RuleUIC.DataIsSaved, so saving rules there reloads this screen; it
            // returns after the first match, so one call adds at most one subscription.
            Form mdiContainer = ((Form)mPayImpForm).MdiParent;
            foreach (Form f in mdiContainer.MdiChildren)
            {
                if (f as LANDANEX.FM.UI.Credense.PayImplRule.Forms.FMPayImpRuleManagerForm != null)
                {
                    (f as LANDANEX.FM.UI.Credense.PayImplRule.Forms.FMPayImpRuleManagerForm).RuleUIC.DataIsSaved += new System.EventHandler(PayImpUIC_DataIsSaved);
                    return;
                }
            }
        }

        #region FarPoint事件处理


        void grdConditionList_ComboCloseUp(object sender, EditorNotifyEventArgs e)
        {
            try
            {
                // Moves the condition grid's active row and column to the cell whose drop-down
                // just closed, changing each index only when it differs.
                int rowIndex = e.Row;
                int columnIndex = e.Column;
                if (mPayImpForm.grdConditionList.ActiveSheet.ActiveRowIndex != rowIndex)
                {
                    mPayImpForm.grdConditionList.ActiveSheet.ActiveRowIndex = rowIndex;
                }
                if (mPayImpForm.grdConditionList.ActiveSheet.ActiveColumnIndex != columnIndex)
                {
                    mPayImpForm.grdConditionList.ActiveSheet.ActiveColumnIndex = columnIndex;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("选择条件时出现异常！", ex);
            }
        }

        /// <summary>
        /// 主单、细单在切换单据时，发生控制单据变化的情况下
        /// 重新生成FpSpreadStyle用户控件要求实现的接口
        /// </summary>
        /// <param name="mainVoucherCtrl">主单Grid</param>
        /// <param name="detailVoucherCtrl">细单Grid</param>
        /// <param name="mainTableID">主表id</param>
        /// <param name="voucherID">单据id</param>
        /// <param name="menuID">菜单id</param>
        /// <returns>返回相应的FpSpreadStyle用户控件对象</returns>
        protected LANDANEX.PT.FpSpeadControl.FpSpreadStyle GetFpSpreadStyle(FpSpread mainVoucherCtrl, FpSpread detailVoucherCtrl,
            int mainTableID, int voucherID, int menuID)
        {
            // Builds a new grid helper bound to the main and detail grids for the given main
            // table, document and menu; null is passed for its third grid argument.
            LANDANEX.PT.FpSpeadControl.FpSpreadStyle fpSpreadStyle = new LANDANEX.PT.FpSpeadControl.FpSpreadStyle(
                    mainVoucherCtrl, detailVoucherCtrl, null, mainTableID, voucherID, menuID);

            return fpSpreadStyle;
        }
        #endregion


        /// <summary>
        /// 当窗体关闭时，取消事件的注册
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PayImpForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Counterpart of RegisterEvent: unsubscribes from the first rule manager form found.
            // Removing with a newly created delegate works because delegates to the same method
            // and target compare equal.
            Form mdiContainer = ((Form)mPayImpForm).MdiParent;
            foreach (Form f in mdiContainer.MdiChildren)
            {
                if (f as LANDANEX.FM.UI.Credense.PayImplRule.Forms.FMPayImpRuleManagerForm != null)
                {
                    (f as LANDANEX.FM.UI.Credense.PayImplRule.Forms.FMPayImpRuleManagerForm).RuleUIC.DataIsSaved -= new System.EventHandler(PayImpUIC_DataIsSaved);
                    return;
                }
            }
        }

        /// <summary>
        /// 对于导入规则中的“增减”操作，所引起的数据改变
        /// 需要重新绑定单据列表grdVoucher数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PayImpUIC_DataIsSaved(object sender, EventArgs e)
        {
            // A save in the rule manager reruns the whole form load, rebuilding the document list,
            // clearing the conditions and reselecting row 0.
            OnFormLoad(e);
        }

        /// <summary>
        /// 加载“导入规则”管理页面时，同时注册事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PayImpForm_RuleFormIsLoaded(object sender, EventArgs e)
        {
            //加载“导入规则”管理页面时，同时应该注册事件
            RegisterEvent();
        }

        /// <summary>
        /// FarpointGrid cell光标移动时，响应此事件(对应主单)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMainVoucher_EnterCell(object sender, EnterCellEventArgs e)
        {
            // EnterCell fires for every cell; comparing e.Row with preRowIndex avoids querying
            // details again when moving between cells of the same row.
            try
            {
                //防止在一行有多个单元格的情况下，光标在这一行的不同单元格间移动时，发生查询细单的情况
                if (preRowIndex != e.Row && PayImpForm.grdMainVoucher.ActiveSheet.ActiveRowIndex >= 0)
                {
                    //细单查询
                    QueryDetailVouchers((DataTable)PayImpForm.grdMainVoucher.ActiveSheet.DataSource, PayImpForm.grdMainVoucher.ActiveSheet.ActiveRowIndex);
                    // Recorded only after the detail query returns, so if that query throws,
                    // entering the same row again retries it.
                    preRowIndex = e.Row;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("查询细单时出现异常！", ex);
            }
        }

        /// <summary>
        /// 当cell光标移动时，响应此事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdVoucher_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The early return covers SelectionChanged events raised while the active row stays
            // the same.
            try
            {
                //如果不是由点击行发生的光标移动，则直接返回
                if (mPayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex == preSelectionRowIndex)
                {
                    return;
                }
                

                // Recorded before the checks below, so a row that fails them is not handled again
                // until the selection moves away and back.
                preSelectionRowIndex = mPayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex;

                //清除源条件列表
                PayImpForm.grdConditionList.ActiveSheet.RowCount = 0;

                // The undo flag and the receiving-account check box are reset on every switch; the
                // check box is shown again only for the three document codes tested below.
                PayImpForm.chkISUndoVm.Checked = false;
                PayImpForm.checkBox1.Visible = false;
                //当前选择的行无效
                if (PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex < 0)
                {
                    return;
                }
                // Rows filled by OnFormLoad always carry a config in their Tag; this guards rows
                // that have none.
                if (PayImpForm.grdVoucher.ActiveSheet.ActiveRow.Tag == null)
                {
                    ShowErrorMsg("无法取得当前单据的导入规则信息！请确认是否为当前单据设置了正确的数据导入规则。");
                    return;
                }
                //取得当前单据信息
                FMPayImpConfigModel pmModel = (FMPayImpConfigModel)PayImpForm.grdVoucher.ActiveSheet.ActiveRow.Tag;
                // The config is reloaded by CONFIGID, so rule changes saved after the list was
                // built are used.
                pmModel = FMPayImpConfigService.FindFMPayImpConfig(pmModel.CONFIGID);

                //借方科目：从导入规则中得到，查找科目名称
                ElementItem element = DCService.GetSingleElementItem("ACCTSUBJECT", pmModel.FMPAYIMPQUERYRULE.DSUBJECT);
                // The default debit subject is shown as "[code]name" with the subject ID in Tag;
                // if the lookup returns an item without a code, the box keeps its previous text
                // and Tag. The credit subject below follows the same rule.
                if (element.ElementItemCode != null)
                {
                    PayImpForm.txtDebit.Tag = pmModel.FMPAYIMPQUERYRULE.DSUBJECT;
                    PayImpForm.txtDebit.Text = "[" + element.ElementItemCode + "]" + element.ElemnetItemName;
                }
                //贷方科目:从导入规则中得到
                element = DCService.GetSingleElementItem("ACCTSUBJECT", pmModel.FMPAYIMPQUERYRULE.CSUBJECT);
                if (element.ElementItemCode != null)
                {
                    PayImpForm.txtCebit.Tag = pmModel.FMPAYIMPQUERYRULE.CSUBJECT;
                    PayImpForm.txtCebit.Text = "[" + element.ElementItemCode + "]" + element.ElemnetItemName;
                }

                //取得单据类型
                object tag = PayImpForm.grdVoucher.ActiveSheet.Cells[PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex, 0].Tag;

                // Cells[row,0].Tag holds the voucher definition set by OnFormLoad; without it
                // neither the conditions nor the grids can be built.
                if (tag == null)
                {
                    ShowInformationMsg("当前单据主单定义错误！没有找到对应的主单数据表定义！");
                    return;
                }
                VmVoucherDefine vd = (VmVoucherDefine)tag;
                // Only these three document codes offer the receiving-account filter; QueryVoucher
                // applies it only when the box is both visible and checked.
                if(vd.VoucherCode == "040101"|| vd.VoucherCode == "040201" || vd.VoucherCode == "070501")
                {
                    PayImpForm.checkBox1.Visible = true;
                    PayImpForm.checkBox1.Checked = false;
                }
                //缓存当前单据远程数据，volist
                if (PayImpForm.grdVoucher.ActiveSheet.RowHeader.Cells[PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex, 0].Tag == null)
                {
                    // The row header cell Tag caches this document's main-grid column list, so the
                    // service is called once per document per load; ImportCred and ExcludeCred
                    // read the same cache.
                    PayImpForm.grdVoucher.ActiveSheet.RowHeader.Cells[PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex, 0].Tag
                        = VMService.GetVoucherMainShow(vd.VoucherID); ;
                }
                List<VmVoucherMainShow> volist = (List<VmVoucherMainShow>)PayImpForm.grdVoucher.ActiveSheet.RowHeader.Cells[PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex, 0].Tag;

                //取得某单据对应条件列表
                List<DicTableColumn> voColumn = new List<DicTableColumn>();
                DicTableColumn didc = null;

                // Only columns with a SourceElement can become conditions, since their drop-downs
                // are built from that element's items.
                for (int i = 0; i < volist.Count; i++)
                {
                    didc = DCService.GetSingleTableColumn(volist[i].ColumnID);
                    if (!String.IsNullOrEmpty(didc.SourceElement))
                    {
                        voColumn.Add(didc);
                    }
                }

                //更新导入条件列表，导入规则的字段

                PayImpForm.grdConditionList.ActiveSheet.RowCount = 1 + pmModel.FMPAYIMPQUERYRULE.FMPAYIMPRULEELTLIST.Count;
                //给第一行(单据编码)赋初值
                this.PayImpForm.grdConditionList.ActiveSheet.Cells[0, 0].Text = "单据编号";
                PayImpForm.grdConditionList.ActiveSheet.Cells[0, 0].Tag = null;
                this.PayImpForm.grdConditionList.ActiveSheet.Cells[0, 0].Locked = true;
                this.PayImpForm.grdConditionList.ActiveSheet.Cells[0, 1].CellType = new TextCellType();
                // Layout of the condition grid: row 0 is the document-code filter with a text
                // cell, rows 1 to n are the rule's elements, and further rows come from document
                // columns whose element the rule does not cover. The row header Tag marks the kind
                // (0 code, 1 rule, 2 column) and Rows[].Tag holds the rule element or the
                // DicTableColumn; QueryVoucher relies on both.
                PayImpForm.grdConditionList.ActiveSheet.RowHeader.Cells[0, 0].Tag = 0;
                PayImpForm.grdConditionList.ActiveSheet.Rows[0].Tag = null;

                // Collects the element codes used by rule rows so that document columns on the
                // same element are skipped below; Hashtable.Add throws on a repeated code, and the
                // catch reports it.
                Hashtable sourceElement = new Hashtable();

                DicElement ele = null;
                //先将导入规则中的条件与主单的条件列表进行对应，完成导入规则中设置的条件初始化
                for (int j = 0; j < pmModel.FMPAYIMPQUERYRULE.FMPAYIMPRULEELTLIST.Count; j++)
                {
                    ele = DCService.GetSingleElement(pmModel.FMPAYIMPQUERYRULE.FMPAYIMPRULEELTLIST[j].ELEMENTCODE);
                    this.PayImpForm.grdConditionList.ActiveSheet.Cells[j + 1, 0].Text = ele.ElementName;
                    PayImpForm.grdConditionList.ActiveSheet.Cells[j + 1, 0].Tag = ele;
                    this.PayImpForm.grdConditionList.ActiveSheet.Cells[j + 1, 0].Locked = true;
                    // Rule rows offer only the items configured in the rule, not every item of the
                    // element.
                    this.PayImpForm.grdConditionList.ActiveSheet.Cells[j + 1, 1].CellType = GetConditionValueList(ele.ElementCode, pmModel.FMPAYIMPQUERYRULE.FMPAYIMPRULEELTLIST[j].COLUMNID, pmModel.FMPAYIMPQUERYRULE.FMPAYIMPRULEELTLIST[j].FMPAYIMPRULEITEMLIST);

                    PayImpForm.grdConditionList.ActiveSheet.RowHeader.Cells[j + 1, 0].Tag = 1;
                    PayImpForm.grdConditionList.ActiveSheet.Rows[j + 1].Tag = pmModel.FMPAYIMPQUERYRULE.FMPAYIMPRULEELTLIST[j];

                    sourceElement.Add(ele.ElementCode, "");
                }
                //再依据单据相对应的字段列表将设置的约束进行添加。
                int index = PayImpForm.grdConditionList.ActiveSheet.RowCount;
                // index starts at the first free row and RowCount grows by one for each added row,
                // so index always points at the new last row; a rule with two elements gives
                // RowCount 3, and the first extra row is index 3.
                for (int i = 0; i < voColumn.Count; i++)
                {
                    if (!sourceElement.ContainsKey(voColumn[i].SourceElement))
                    {
                        PayImpForm.grdConditionList.ActiveSheet.RowCount += 1;
                        ele = DCService.GetSingleElement(voColumn[i].SourceElement);

                        this.PayImpForm.grdConditionList.ActiveSheet.Cells[index, 0].Text = voColumn[i].ColumnName;
                        PayImpForm.grdConditionList.ActiveSheet.Cells[index, 0].Tag = ele;
                        this.PayImpForm.grdConditionList.ActiveSheet.Cells[index, 0].Locked = true;
                        // UseLevel 0 lists every item of the element; any other value limits the
                        // list to items of that level.
                        if (voColumn[i].UseLevel == 0)
                        {
                            this.PayImpForm.grdConditionList.ActiveSheet.Cells[index, 1].CellType = GetConditionValueList(ele.ElementCode, voColumn[i], DCService.GetElementItemsByCode(ele.ElementCode));
                        }
                        else
                        {
                            this.PayImpForm.grdConditionList.ActiveSheet.Cells[index, 1].CellType = GetConditionValueList(ele.ElementCode, voColumn[i], DCService.GetElementItemsByLevel(ele.ElementCode,voColumn[i].UseLevel));
                        }
                        PayImpForm.grdConditionList.ActiveSheet.RowHeader.Cells[index, 0].Tag = 2;
                        PayImpForm.grdConditionList.ActiveSheet.Rows[index].Tag = voColumn[i];
                        index++;
                    }
                }

                //动态创建VoucherGrid
                VoucherGridUIC = GetFpSpreadStyle(PayImpForm.grdMainVoucher, PayImpForm.grdDetailVoucher,
                    vd.VoucherMainTable, vd.VoucherID, PayImpForm.MenuID);

                //重新设置gridMainVoucher显示的参数
                PayImpForm.grdMainVoucher.ActiveSheet.OperationMode = OperationMode.RowMode;
                // Column 0 of the main grid holds either a check box or the credential number,
                // depending on the mode, so it is reshaped here for the new helper.
                PayImpForm.grdMainVoucher.ActiveSheet.Columns[0].Visible = true;
                this.PayImpForm.grpMainVoucher.Text = vd.VoucherName + "  主单";
                this.PayImpForm.grpDetailVoucher.Text = vd.VoucherName + "  明细单";
                // Making credentials stays disabled, and grdAddInfo clicks are ignored, until a
                // fresh query for the new document succeeds.
                PayImpForm.tsbMakeCred.Enabled = false;
                // In the not-imported and excluded views column 0 is a ticking check box; in the
                // imported view it is a locked text column that DisPlayCredNoToMainVoucher fills
                // with credential numbers.
                if (!PayImpForm.radImp.Checked)
                {
                    PayImpForm.grdMainVoucher.ActiveSheet.Columns[0].Width = 40;
                    PayImpForm.grdMainVoucher.ActiveSheet.ColumnHeader.Cells[0, 0].Text = "选择";
                    PayImpForm.grdMainVoucher.ActiveSheet.Columns[0].CellType = new CheckBoxCellType();
                    PayImpForm.grdMainVoucher.ActiveSheet.Columns[0].Locked = false;
                }
                else
                {
                    PayImpForm.grdMainVoucher.ActiveSheet.Columns[0].Width = 100;
                    PayImpForm.grdMainVoucher.ActiveSheet.ColumnHeader.Cells[0, 0].Text = "已制凭证号";
                    PayImpForm.grdMainVoucher.ActiveSheet.Columns[0].CellType = new TextCellType();
                    PayImpForm.grdMainVoucher.ActiveSheet.Columns[0].Locked = true;
                }
                mCanOperate = false;
            }
            catch (Exception ex)
            {
                ShowErrorMsg("切换单据时，更新条件列表出现异常！", ex);
            }


        }

        /// <summary>
        /// 主单在选择单据号时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMainVoucher_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            try
            {
                // In the imported view there is nothing to tick, so clicks are ignored.
                if (PayImpForm.radImp.Checked)
                {
                    return;
                }
                if (e.Column == 0)
                {
                    int Row;
                    // New rows are appended at the end, so grdAddInfo keeps the order in which
                    // rows were ticked.
                    Row = PayImpForm.grdAddInfo.ActiveSheet.RowCount;
                    // The cell text reads "TRUE" once the click has ticked the box; anything else
                    // is treated as an untick.
                    if (PayImpForm.grdMainVoucher.ActiveSheet.Cells[e.Row, 0].Text.ToUpper() == "TRUE")
                    {
                        VmVoucherDefine vd = (VmVoucherDefine)PayImpForm.grdVoucher.ActiveSheet.Cells[PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex, 0].Tag;
                        // The main table definition comes from grdMainVoucher.Tag, which
                        // QueryVoucher sets; it locates the document code column.
                        DicTable MainTable = (DicTable)PayImpForm.grdMainVoucher.Tag;
                        PayImpForm.grdAddInfo.ActiveSheet.Rows.Add(Row, 1);
                        Row = PayImpForm.grdAddInfo.ActiveSheet.RowCount;
                        // In make-one mode only the first row stays visible; hidden rows are still
                        // imported, and they only supply their document codes and main-row
                        // indexes.
                        if (PayImpForm.chkMakeOne.Checked
                             && Row > 1)
                        {
                            PayImpForm.grdAddInfo.ActiveSheet.Rows[Row - 1].Visible = false;
                        }
                        // Column 0 shows the document code read from the main grid's code column,
                        // and its Tag stores the main-grid row index that ImportCred and
                        // ExcludeCred use to find each document's key.
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 0].Text =
                            PayImpForm.grdMainVoucher.ActiveSheet.Cells[e.Row, VoucherGridUIC.GetFieldVColNo(1, MainTable.CodeColumn)].Text;
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 0].Tag = e.Row;
                        // The remaining columns copy the defaults from the controls above the
                        // grid: credential type ID, attachment count, make date, style, summary,
                        // debit and credit subjects, with the IDs in Tags; each row can then be
                        // edited on its own.
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 1].Value = PayImpForm.cmbCredType.SelectedValue;
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 2].Value = PayImpForm.udAppNum.Value;
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 3].Value = PayImpForm.dtpMakeDate.Value;
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 4].Text = PayImpForm.cmbCredStyle.SelectedItem.ToString();
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 5].Value = PayImpForm.txtAbst.Value;
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 5].Tag = PayImpForm.txtAbst.Tag;
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 6].Value = PayImpForm.txtDebit.Value;
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 6].Tag = PayImpForm.txtDebit.Tag;
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 7].Value = PayImpForm.txtCebit.Value;
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 7].Tag = PayImpForm.txtCebit.Tag;
                    }
                    else
                    {
                        // Finds the grdAddInfo row whose column 0 Tag equals the unticked
                        // main-grid row index.
                        for (int i = 0; i < Row; i++)
                        {
                            if (PayImpForm.grdAddInfo.ActiveSheet.Cells[i, 0].Tag.ToString() == e.Row.ToString())
                            {
                                // Removing row 0 in make-one mode would leave a hidden row in
                                // charge of the settings; instead row 1's code and index move into
                                // row 0 and row 1 is removed, so the visible row keeps its edited
                                // settings.
                                if (PayImpForm.chkMakeOne.Checked
                                    && i == 0
                                    && Row > 1)
                                {
                                    PayImpForm.grdAddInfo.ActiveSheet.Cells[0, 0].Text = PayImpForm.grdAddInfo.ActiveSheet.Cells[1, 0].Text;
                                    PayImpForm.grdAddInfo.ActiveSheet.Cells[0, 0].Tag = PayImpForm.grdAddInfo.ActiveSheet.Cells[1, 0].Tag;
                                    PayImpForm.grdAddInfo.ActiveSheet.Rows.Remove(1, 1);
                                    break;
                                }
                                else
                                {
                                    PayImpForm.grdAddInfo.ActiveSheet.Rows.Remove(i, 1);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message);
            }
        }

        private void grdAddInfo_EditModeOn(object sender, EventArgs e)
        {
            int col = PayImpForm.grdAddInfo.ActiveSheet.ActiveColumnIndex;
            int row = PayImpForm.grdAddInfo.ActiveSheet.ActiveRowIndex;
            // When editing starts in an empty make-date cell (column 3), today's date is filled in
            // as yyyy-MM-dd.
            if (col == 3 && PayImpForm.grdAddInfo.ActiveSheet.Cells[row, col].Text == "")
            {
                PayImpForm.grdAddInfo.ActiveSheet.Cells[row, col].Text =DateTime.Now.Date.ToString("yyyy-MM-dd");
            }

        }
        /// <summary>
        /// grdAddInfo的活动单元发生改变时发生此事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdAddInfo_EditModeOff(object sender, EventArgs e)
        {
            // Moves to the next column after each edit. Past the last column in per-row mode it
            // wraps to column 1 of the next row, or stays on the last row; with 8 columns, leaving
            // column 7 gives col 8 equal to ColumnCount, so the move is to the next row, column 1.
            int col = PayImpForm.grdAddInfo.ActiveSheet.ActiveColumnIndex + 1;
            int row = PayImpForm.grdAddInfo.ActiveSheet.ActiveRowIndex;
            if (col == PayImpForm.grdAddInfo.ActiveSheet.ColumnCount
                && PayImpForm.chkMakeOne.Checked==false)
            {
                row++;
                if (row == PayImpForm.grdAddInfo.ActiveSheet.RowCount)
                {
                    row = PayImpForm.grdAddInfo.ActiveSheet.ActiveRowIndex;
                }
                col = 1;
            }
            PayImpForm.grdAddInfo.Focus();
            PayImpForm.grdAddInfo.ActiveSheet.SetActiveCell(row, col);
            PayImpForm.grdAddInfo.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Nearest);
        }
        /// <summary>
        /// grdAddInfo窗口中按下回车时的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdAddInfo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                int col = mPayImpForm.grdAddInfo.ActiveSheet.ActiveColumnIndex;
                // Enter on the summary or subject columns opens the same picker as a click,
                // through CellClickEventArgs built for a left click on the active cell.
                if (col == 5 || col == 6 || col == 7)//常用摘要、借、贷方科目在按下回车时触发grdAddInfo_CellClick事件
                {
                    grdAddInfo_CellClick(sender, new CellClickEventArgs(new SpreadView(), mPayImpForm.grdAddInfo.ActiveSheet.ActiveRowIndex, col, 0, 0, MouseButtons.Left, false, false));
                }
            }
        }
        /// <summary>
        /// grdAddInfo单元被添击时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdAddInfo_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // 检查是不是点击的是表头
                if (e.ColumnHeader)
                {
                    return;
                }

                // Clicks do nothing until a query has enabled operation for the current document.
                if (mCanOperate)
                {
                    if (e.Column == 5 || e.Column == 6 || e.Column == 7)//常用摘要、主方科目、辅方科目。
                    {
                        // If the picker returns an item without a code, the cell is left unchanged
                        // and the active cell does not move.
                        if (!SetElement(e.Row, e.Column))
                        {
                            return;
                        }
                    }
                    // Advances like grdAddInfo_EditModeOff, but past the last column in per-row
                    // mode it wraps to column 3 of the next row.
                    int col = e.Column + 1;
                    int row = e.Row;
                    if (col == PayImpForm.grdAddInfo.ActiveSheet.ColumnCount
                        && PayImpForm.chkMakeOne.Checked == false)
                    {
                        row++;
                        if (row == PayImpForm.grdAddInfo.ActiveSheet.RowCount)
                        {
                            row = e.Row;
                        }
                        col = 3;
                    }
                    PayImpForm.grdAddInfo.Focus();
                    PayImpForm.grdAddInfo.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Nearest);
                    PayImpForm.grdAddInfo.ActiveSheet.SetActiveCell(row, col);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("获取常用摘要、主方科目时出现异常！", ex);
            }
        }
        /// <summary>
        /// 在多借多贷的情况下,勾选生成一张凭证时,隐藏除第一行外的其它行,去掉勾选,恢复全
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkMakeOne_CheckedChanged(object sender, System.EventArgs e)
        {
            int totalRow = PayImpForm.grdAddInfo.ActiveSheet.RowCount;
            // In make-one mode rows 1 and up are hidden, not removed, and ImportCred still takes
            // their document codes; unchecking shows every row again.
            if (PayImpForm.chkMakeOne.Checked)
            {
                if (totalRow > 1)
                {
                    for (int i = 1; i < totalRow; i++)
                    {
                        PayImpForm.grdAddInfo.ActiveSheet.Rows[i].Visible = false;
                    }
                }
            }
            else
            {
                for (int i = 0; i < totalRow; i++)
                {
                    PayImpForm.grdAddInfo.ActiveSheet.Rows[i].Visible = true;
                }
            }
        }
        #region 按钮事件
        /// <summary>
        /// 选择常用摘要
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txtAbst_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            ElementItem elementItem = new ElementItem();
            // The chosen summary's ID goes into Tag and its name into the text; new grdAddInfo
            // rows copy both, and ImportCred passes the ID to GetModeAbstInfo.
            elementItem = FMPTElementService.GetSingleAbstItemByForm(ApplicationContext.BusinessParameters.AcctID); ;
            if (elementItem.ElementItemCode != null)
            {
                PayImpForm.txtAbst.Tag = elementItem.ElementItemID;
                PayImpForm.txtAbst.Text = elementItem.ElemnetItemName;
            }
        }

        /// <summary>
        /// 辅方科目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txtCebit_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            ElementItem elementItem = new ElementItem();
            // The credit subject box shows the subject path built by GetSubjName and keeps the
            // subject ID in Tag.
            elementItem = FMPTElementService.GetSingleSubjItemByForm(ApplicationContext.BusinessParameters.AcctID); ;
            if (elementItem.ElementItemCode != null)
            {
                PayImpForm.txtCebit.Text = GetSubjName(elementItem.ElementItemCode);
                PayImpForm.txtCebit.Tag = elementItem.ElementItemID;
            }
        }

        /// <summary>
        /// 主方科目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txtDebit_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            ElementItem elementItem = new ElementItem();
            // Same as the credit picker, for the debit subject box.
            elementItem = FMPTElementService.GetSingleSubjItemByForm(ApplicationContext.BusinessParameters.AcctID); ;
            if (elementItem.ElementItemCode != null)
            {
                PayImpForm.txtDebit.Text = GetSubjName(elementItem.ElementItemCode);
                PayImpForm.txtDebit.Tag = elementItem.ElementItemID;
            }
        }
        #endregion

        #region toolbar按钮处理
        /// <summary>
        /// ToolbarButtonPressed相应方法，按钮有："查询","制证","全选","全清","排除","日志","关闭"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ultManage_ToolClick(object sender, ToolStripItemClickedEventArgs e)
        {
            // Ends any edit in the condition grid so a value still being typed is in its cell
            // before a query reads it.
            PayImpForm.grdConditionList.EditMode = false;
            // Dispatches on the button text, so each case label must match the toolbar item text
            // exactly.
            switch (e.ClickedItem.Text)
            {
                // Queries are refused unless the accounting period for the login time has status
                // "活动" (active); the same check guards making credentials.
                case "查询":
                    //检验会计是否已经轧帐
                    if (FMBOFactory.GetFMAccountTermService().FindAccountTerm(ApplicationContext.BusinessParameters.AcctID, ApplicationContext.BusinessParameters.UserLoginTime).TERMSTATUS != "活动")
                    {
                        ShowInformationMsg("当前登录月份已经月结，不能再导入数据！");
                        return;
                    }
                    //将grdAddInfo表中的内容全部删除
                    PayImpForm.grdAddInfo.ActiveSheet.RowCount = 0;
                    // grdAddInfo is emptied first because the query replaces the main rows that
                    // its Tags point to.
                    QueryVoucher();
                    // Operation is enabled only outside the imported view and only when the query
                    // returned main rows.
                    if (!PayImpForm.radImp.Checked
                        && PayImpForm.grdVoucher.ActiveSheet.RowCount > 0
                        && PayImpForm.grdMainVoucher.ActiveSheet.RowCount > 0)
                    {
                        PayImpForm.tsbMakeCred.Enabled = true;
                        mCanOperate = true;
                    }
                    else
                    {
                        PayImpForm.tsbMakeCred.Enabled = false;
                        mCanOperate = false;
                    }

                    break;
                case "制证":
                    // In the imported view credentials cannot be made a second time; an empty
                    // grdAddInfo ends the case without a message.
                    if (PayImpForm.radImp.Checked &&
                        PayImpForm.grdAddInfo.ActiveSheet.RowCount > 0)
                    {
                        ShowInformationMsg("已经制证的单据不能再重复制证!");
                        break;
                    }
                    if (PayImpForm.grdAddInfo.ActiveSheet.RowCount == 0)
                    {
                        break;
                    }
                    //检验会计是否已经轧帐
                    if (FMBOFactory.GetFMAccountTermService().FindAccountTerm(ApplicationContext.BusinessParameters.AcctID, ApplicationContext.BusinessParameters.UserLoginTime).TERMSTATUS != "活动")
                    {
                        ShowInformationMsg("当前登录月份已经月结，不能再导入数据！");
                        return;
                    }
                    // Credentials are made only after the user confirms with OK.
                    if (ShowQuestionMsg("确实要将所选的单据制成会计凭证么？") != DialogResult.OK)
                    {
                        return;
                    }
                    //制证处理
                    ImportCred();
                    break;
                case "排除":
                    // Exclusion works only in the not-imported view, after the user confirms.
                    if (!PayImpForm.radNotImp.Checked)
                    {
                        ShowInformationMsg("请在未导入状态下进行排除操作!");
                        break;
                    }
                    if (ShowQuestionMsg("确实要将所选的单据进行排除制证操作么?") != DialogResult.OK)
                    {
                        return;
                    }
                    //排除处理
                    ExcludeCred();
                    break;
                case "日志":
                    // The log, select-all and clear-all buttons delegate to methods shown
                    // elsewhere or below.
                    ShowOperateLogInfo();
                    break;

                case "全选":
                    SelectAllVoucher();
                    break;

                case "全清":
                    UnSelectAllVoucher();
                    break;

                // Closing the form raises FormClosing, which removes the rule manager
                // subscription.
                case "关闭":
                    ((Form)PayImpForm).Close();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 单选按钮"已导入单据"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void radImp_CheckedChanged(object sender, EventArgs e)
        {
            if (PayImpForm.radImp.Checked)
            {
                // Both grids are emptied because the rows ticked in the previous view no longer
                // apply; column 0 becomes a locked, wider text column for credential numbers.
                PayImpForm.grdMainVoucher.ActiveSheet.RowCount = 0;
                PayImpForm.grdAddInfo.ActiveSheet.RowCount = 0;

                TextCellType textType = new TextCellType();
                PayImpForm.grdMainVoucher.ActiveSheet.Columns[0].CellType = textType;
                PayImpForm.grdMainVoucher.ActiveSheet.Columns[0].Locked = true;
                PayImpForm.grdMainVoucher.ActiveSheet.Columns[0].Width = 100;
                PayImpForm.grdMainVoucher.ActiveSheet.ColumnHeader.Cells[0, 0].Text = "已制凭证号";
            }
        }
        /// <summary>
        /// 单选按钮"排除单据"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void radExclude_CheckedChanged(object sender, EventArgs e)
        {
            if (PayImpForm.radExclude.Checked)
            {
                // The excluded view uses the same tickable check-box column as the not-imported
                // view.
                PayImpForm.grdMainVoucher.ActiveSheet.RowCount = 0;
                PayImpForm.grdAddInfo.ActiveSheet.RowCount = 0;
                CheckBoxCellType checkBoxType = new CheckBoxCellType();
                PayImpForm.grdMainVoucher.ActiveSheet.Columns[0].CellType = checkBoxType;
                PayImpForm.grdMainVoucher.ActiveSheet.Columns[0].Locked = false;
                PayImpForm.grdMainVoucher.ActiveSheet.Columns[0].Width = 40; 
                PayImpForm.grdMainVoucher.ActiveSheet.ColumnHeader.Cells[0, 0].Text = "选择";
            }
        }
        /// <summary>
        /// 单选按钮"未导入单据"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radNotImp_CheckedChanged(object sender, EventArgs e)
        {
            if (PayImpForm.radNotImp.Checked)
            {
                // Not-imported view: grids emptied and column 0 restored to a narrow, editable
                // check box.
                PayImpForm.grdMainVoucher.ActiveSheet.RowCount = 0;
                PayImpForm.grdAddInfo.ActiveSheet.RowCount = 0;
                CheckBoxCellType checkBoxType = new CheckBoxCellType();
                PayImpForm.grdMainVoucher.ActiveSheet.Columns[0].CellType = checkBoxType;
                PayImpForm.grdMainVoucher.ActiveSheet.Columns[0].Locked = false;
                PayImpForm.grdMainVoucher.ActiveSheet.Columns[0].Width = 40;
                PayImpForm.grdMainVoucher.ActiveSheet.ColumnHeader.Cells[0, 0].Text = "选择";
            }
        }
        /// <summary>
        /// 全清的具体表现
        /// </summary>
        private void UnSelectAllVoucher()
        {
            try
            {
                // Clearing is disabled in the imported view, where column 0 is not a check box.
                if (PayImpForm.radImp.Checked)
                {
                    return;
                } 
                // grdAddInfo is emptied first, then every ticked main row is unticked by setting
                // both Value and Text, so later checks on either see it as unticked.
                PayImpForm.grdAddInfo.ActiveSheet.RowCount = 0;
                if (PayImpForm.grdMainVoucher.ActiveSheet.RowCount > 0)
                {
                    for (int i = 0; i < PayImpForm.grdMainVoucher.ActiveSheet.RowCount; i++)
                    {
                        int Row = PayImpForm.grdAddInfo.ActiveSheet.RowCount;

                        if (PayImpForm.grdMainVoucher.ActiveSheet.Cells[i, 0].Text.ToUpper() == "TRUE")
                        {
                            PayImpForm.grdMainVoucher.ActiveSheet.Cells[i, 0].Value = false;
                            PayImpForm.grdMainVoucher.ActiveSheet.Cells[i, 0].Text = "FALSE";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message);
            }
        }

        /// <summary>
        /// 全选的具体表现
        /// </summary>
        private void SelectAllVoucher()
        {
            try
            {
                // Select-all is disabled in the imported view.
                if (PayImpForm.radImp.Checked)
                {
                    return;
                }
                // Ends any pending edit in the main grid before the ticks are rewritten.
                PayImpForm.grdMainVoucher.EditMode = false;

                if (PayImpForm.grdMainVoucher.ActiveSheet.RowCount > 0)
                {
                    // grdAddInfo is rebuilt from scratch with one row per main row in main-grid
                    // order, so each row's Tag is its main index; the column layout matches
                    // grdMainVoucher_ButtonClicked.
                    PayImpForm.grdAddInfo.ActiveSheet.RowCount = 0;
                    for (int i = 0; i < PayImpForm.grdMainVoucher.ActiveSheet.RowCount; i++)
                    {
                        int Row = PayImpForm.grdAddInfo.ActiveSheet.RowCount;

                        PayImpForm.grdMainVoucher.ActiveSheet.Cells[i, 0].Value = true;
                        PayImpForm.grdMainVoucher.ActiveSheet.Cells[i, 0].Text = "TRUE";
                        VmVoucherDefine vd = (VmVoucherDefine)PayImpForm.grdVoucher.ActiveSheet.Cells[PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex, 0].Tag;
                        DicTable MainTable = (DicTable)PayImpForm.grdMainVoucher.Tag;
                        PayImpForm.grdAddInfo.ActiveSheet.Rows.Add(Row, 1);
                        Row = PayImpForm.grdAddInfo.ActiveSheet.RowCount;
                        if (PayImpForm.chkMakeOne.Checked
                             && Row > 1)
                        {
                            PayImpForm.grdAddInfo.ActiveSheet.Rows[Row - 1].Visible = false;
                        }
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 0].Text =
                            PayImpForm.grdMainVoucher.ActiveSheet.Cells[i, VoucherGridUIC.GetFieldVColNo(1, MainTable.CodeColumn)].Text;
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 0].Tag = i;
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 1].Value = PayImpForm.cmbCredType.SelectedValue;
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 2].Value = PayImpForm.udAppNum.Value;
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 3].Value = PayImpForm.dtpMakeDate.Value;
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 4].Text = PayImpForm.cmbCredStyle.SelectedItem.ToString();
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 5].Value = PayImpForm.txtAbst.Value;
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 5].Tag = PayImpForm.txtAbst.Tag;
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 6].Value = PayImpForm.txtDebit.Value;
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 6].Tag = PayImpForm.txtDebit.Tag;
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 7].Value = PayImpForm.txtCebit.Value;
                        PayImpForm.grdAddInfo.ActiveSheet.Cells[Row - 1, 7].Tag = PayImpForm.txtCebit.Tag;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message);
            }
        }
        /// <summary>
        /// 参照消息事件处理-用于grdAddInfo
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        private bool SetElement(int rowIndex, int colIndex)
        {
            #region 设置科目和摘要
            ElementItem elementItem = new ElementItem();
            // Column 5 opens the summary picker; columns 6 and 7 both open the subject picker.
            switch (colIndex)
            {
                case 5:
                    elementItem = FMPTElementService.GetSingleAbstItemByForm(ApplicationContext.BusinessParameters.AcctID);
                    break;
                case 6:
                    elementItem = FMPTElementService.GetSingleSubjItemByForm(ApplicationContext.BusinessParameters.AcctID);

                    break;
                case 7:
                    elementItem = FMPTElementService.GetSingleSubjItemByForm(ApplicationContext.BusinessParameters.AcctID);
                    break;
                default:
                    break;
            }
            // Column 5 shows the item name, columns 6 and 7 the subject path from GetSubjName; the
            // item ID goes into Tag, where ImportCred reads it.
            if (elementItem.ElementItemCode != null)
            {
                if (colIndex == 5)
                {
                    PayImpForm.grdAddInfo.ActiveSheet.Cells[rowIndex, colIndex].Text = elementItem.ElemnetItemName;
                }
                else
                {
                    PayImpForm.grdAddInfo.ActiveSheet.Cells[rowIndex, colIndex].Text = GetSubjName(elementItem.ElementItemCode);
                }
                PayImpForm.grdAddInfo.ActiveSheet.Cells[rowIndex, colIndex].Tag = elementItem.ElementItemID;
                return true;
            }
            // false tells grdAddInfo_CellClick not to move the active cell.
            return false;
            #endregion
        }
        #endregion
        #region 查询条件

       
        /// <summary>
        /// 根据导入规则实体和主表对应的字段列表生成相应的ComBox
        /// </summary>
        /// <param name="elementCode">元素编码</param>
        /// <param name="columnID">字段ID</param>
        /// <param name="payImpRuleItemList">过滤出界面显示的条件列表</param>
        /// <returns>返回的ComboBoxCellType对象</returns>
        private ComboBoxCellType GetConditionValueList(string elementCode, int columnID, List<FMPayImpRuleItemModel> payImpRuleItemList)
        {
            // Builds the drop-down for a rule row. Index 0 is a blank entry; when the rule lists
            // items, index 1 is "全部" (all), and each rule item follows as "[code]name".
            ComboBoxCellType cbct = new ComboBoxCellType();
            cbct.EditorValue = EditorValue.ItemData;
            //在这里将“下拉按钮的显示”显示在文字的右边
            cbct.ButtonAlign = FarPoint.Win.ButtonAlign.Right;

            List<string> items = new List<string>();
            List<string> itemdata = new List<string>();
            //添加空项,下拉列表的第一项为个空的项
            items.Add("");
            itemdata.Add("");

            if (payImpRuleItemList.Count > 0)
            {
                //"全部"选项的索引为1
                items.Add("全部");
                itemdata.Add("");

                ElementItem element;
                StringBuilder sb = new StringBuilder();
                DicTableColumn column = null;
                for (int i = 0; i < payImpRuleItemList.Count; i++)
                {
                    //每个单据的条件信息都设置在序列元素中，通过ID从数据库中读取相应的信息，并为控制ComBox赋值
                    element = DCService.GetSingleElementItem(elementCode, payImpRuleItemList[i].ITEMID);
                    items.Add(string.Format("[{0}]{1}", element.ElementItemCode, element.ElemnetItemName));

                    //字符型的Itemdata为元素项的名称，其他则为元素项的ID．
                    column = DCService.GetSingleTableColumn(columnID);
                    // When the column's CodeFormat is "####", the stored value is the item name;
                    // otherwise it is the item ID as text.
                    if (column.CodeFormat == "####")
                    {
                        itemdata.Add(element.ElemnetItemName);
                        sb.Append(element.ElemnetItemName).Append("#");
                    }
                    else
                    {
                        itemdata.Add(element.ElementItemID.ToString());
                        sb.Append(element.ElementItemID).Append("#");
                    }
                }
                // The "全部" entry's value becomes every item value joined with "#"; IDs 5 and 9
                // give "5#9#". QueryVoucher, however, handles "全部" by its text.
                itemdata[1] = sb.ToString();
            }


            // Copied into new arrays because the cell type takes string arrays while the entries
            // were collected in lists.
            cbct.Items = new string[items.Count];
            cbct.ItemData = new string[itemdata.Count];
            items.CopyTo(cbct.Items);
            itemdata.CopyTo(cbct.ItemData);

            return cbct;
        }

        /// <summary>
        /// 在导入规则条件列表中，未关联的部分加载相应的ComBox
        /// </summary>
        /// <param name="elementCode">元素编码</param>
        /// <param name="column">字段</param>
        /// <param name="elementItemList">相应元素项目的字段</param>
        /// <returns></returns>
        private ComboBoxCellType GetConditionValueList(string elementCode, DicTableColumn column, List<ElementItem> elementItemList)
        {
            // Same layout as the rule version, but it lists every item passed in, which is all
            // items of the element or of one level.
            ComboBoxCellType cbct = new ComboBoxCellType();
            cbct.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            cbct.EditorValue = EditorValue.ItemData;

            List<string> items = new List<string>();
            List<string> itemdata = new List<string>();
            //添加空项,下拉列表的第一项为个空的项
            items.Add("");
            itemdata.Add("");

            if (elementItemList.Count > 0)
            {
                //"全部"选项的索引为1
                items.Add("全部");
                // Here the "全部" entry carries a single space as its value rather than the joined
                // list.
                itemdata.Add(" ");
                StringBuilder sb = new StringBuilder();

                for (int i = 0; i < elementItemList.Count; i++)
                {
                    items.Add(string.Format("[{0}]{1}", elementItemList[i].ElementItemCode, elementItemList[i].ElemnetItemName));
                    //字符型的Itemdata为元素项的名称，其他则为元素项的ID．
                    if (column.CodeFormat == "####")
                    {
                        itemdata.Add(elementItemList[i].ElemnetItemName);
                    }
                    else
                    {
                        itemdata.Add(elementItemList[i].ElementItemID.ToString());
                    }
                }
            }
            cbct.Items = new string[items.Count];
            cbct.ItemData = new string[itemdata.Count];
            items.CopyTo(cbct.Items);
            itemdata.CopyTo(cbct.ItemData);
            return cbct;
        }
        
        #endregion

        #region 依据当前导入规则模型进行查询操作

        /// <summary>
        /// 依据当前的导入规则模型进行查询操作
        /// </summary>
        private void QueryVoucher()
        {
            try
            {
                //查询主单
                if (mPayImpForm.grdVoucher.ActiveSheet.RowCount > 0)
                {
                    //清除原主单与细单数据
                    VoucherGridUIC.ClearActiveSheetRow(PayImpForm.grdMainVoucher);
                    // The previous main and detail rows are cleared before the new query is built.
                    VoucherGridUIC.ClearActiveSheetRow(PayImpForm.grdDetailVoucher);
                    StringBuilder sb = new StringBuilder();
                    // The selected document's definition gives the main table to query and the
                    // document ID used in the workflow subquery.
                    VmVoucherDefine newmodel = (VmVoucherDefine)PayImpForm.grdVoucher.ActiveSheet.Cells[PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex, 0].Tag;

                    DicTable dictable = DCService.GetSingleTable(newmodel.VoucherMainTable);
                    // The scope column is required because the workflow filter below matches it
                    // against BILLIDs.
                    if (String.IsNullOrEmpty(dictable.ScopeColumn))
                    {
                        ShowErrorMsg("该单据对应的数据库表定义有误，查询操作无法继续！请联系管理员！");
                        return;
                    }
                    // Stored on the main grid so that the tick handlers, select-all and
                    // QueryDetailVouchers can locate the code and key columns.
                    this.PayImpForm.grdMainVoucher.Tag = dictable;

                    //1.先加入单据编号条件
                    if (!String.IsNullOrEmpty(PayImpForm.grdConditionList.ActiveSheet.Cells[0, 1].Text))
                    {   
                        // Document numbers match by prefix with quotes doubled: typing AB gives
                        // CODECOL like'AB%' AND, with CODECOL standing for the table's code
                        // column.
                        sb.Append(dictable.CodeColumn).Append(" like'").Append(PayImpForm.grdConditionList.ActiveSheet.Cells[0, 1].Text.Replace("'", "''")).Append("%' AND ");
                    }

                    //2.然后根据结构定义生成各种查询语句块(导入规则中定义的条件)
                    FMPayImpRuleEltModel elt = null;
                    DicTableColumn column = null;
                    for (int i = 1; i < PayImpForm.grdConditionList.ActiveSheet.RowCount; i++)
                    {
                        // Rule rows (tag 1) always add a condition, even when left blank;
                        // document-column rows (tag 2) add one only when a value other than "全部"
                        // is chosen.
                        if (PayImpForm.grdConditionList.ActiveSheet.Cells[i, 1].Text != "" || Convert.ToInt32(PayImpForm.grdConditionList.ActiveSheet.RowHeader.Cells[i, 0].Tag) == 1)
                        {
                            if (Convert.ToInt32(PayImpForm.grdConditionList.ActiveSheet.RowHeader.Cells[i, 0].Tag) == 1)
                            {//导入规则条件--按导入规则的定义设置条件。

                                elt = (FMPayImpRuleEltModel)PayImpForm.grdConditionList.ActiveSheet.Rows[i].Tag;
                                column = DCService.GetSingleTableColumn(elt.COLUMNID);
                                // For a rule row left blank or set to "全部", a numeric column uses
                                // the rule's own WHERESQL; any other type compares the column to
                                // the name of the rule's first item.
                                if (PayImpForm.grdConditionList.ActiveSheet.Cells[i, 1].Text == "全部" || PayImpForm.grdConditionList.ActiveSheet.Cells[i, 1].Text == "")
                                {
                                    if (column.DataType == "N")
                                    {
                                        //数值型的“全部”选项使用导入规则中的条件。
                                        sb.Append(elt.WHERESQL).Append(" AND ");
                                    }
                                    else
                                    {
                                        //字符型按规则第一项的名称匹配
                                        sb.Append(TableAliase).Append(".");
                                        sb.Append(column.ColumnCode).Append(" ='");
                                        sb.Append(DCService.GetSingleElementItem(column.SourceElement, elt.FMPAYIMPRULEITEMLIST[0].ITEMID).ElemnetItemName.Replace("'", "''"));
                                        sb.Append("'");
                                        sb.Append(" AND ");
                                    }
                                }
                                else
                                {
                                    //数值型为“=条件”，字符型为“='条件'”
                                    if (column.DataType == "N")
                                    {
                                        // A specific numeric value is normalised by
                                        // ToNumericLiteral, and a string value is quoted with
                                        // inner quotes doubled; for other data types only " AND "
                                        // is appended.
                                        sb.Append(TableAliase).Append(".");
                                        sb.Append(column.ColumnCode).Append("=");
                                        sb.Append(ToNumericLiteral(PayImpForm.grdConditionList.ActiveSheet.Cells[i, 1].Value));
                                    }
                                    else if (column.DataType == "S")
                                    {
                                        sb.Append(TableAliase).Append(".");
                                        sb.Append(column.ColumnCode).Append("='");
                                        sb.Append(PayImpForm.grdConditionList.ActiveSheet.Cells[i, 1].Value.ToString().Replace("'", "''"));
                                        sb.Append("'");
                                    }

                                    sb.Append(" AND ");
                                }

                            }
                            else if (Convert.ToInt32(PayImpForm.grdConditionList.ActiveSheet.RowHeader.Cells[i, 0].Tag) == 2)
                            {//导入规则条件-按单据定义的条件设置条件。

                                column = (DicTableColumn)PayImpForm.grdConditionList.ActiveSheet.Rows[i].Tag;

                                // Document-column rows use the same numeric and string forms, with
                                // no rule fallback.
                                if (PayImpForm.grdConditionList.ActiveSheet.Cells[i, 1].Text != "全部")
                                {
                                    if (column.DataType == "N")
                                    {
                                        sb.Append(TableAliase).Append(".");
                                        sb.Append(column.ColumnCode).Append("=");
                                        sb.Append(ToNumericLiteral(PayImpForm.grdConditionList.ActiveSheet.Cells[i, 1].Value));
                                    }
                                    else if (column.DataType == "S")
                                    {
                                        sb.Append(TableAliase).Append(".");
                                        sb.Append(column.ColumnCode).Append("='");
                                        sb.Append(PayImpForm.grdConditionList.ActiveSheet.Cells[i, 1].Value.ToString().Replace("'", "''"));
                                        sb.Append("'");
                                    }
                                    sb.Append(" AND ");
                                }
                            }
                        }
                    }

                    //3.主单细单为同一张表时，只取每张单据的最新记录
                    string keyColumn;
                    // When main and detail share a table, only the row with the largest key per
                    // BILLID is kept, so each document appears once in the main grid.
                    if (newmodel.VoucherDetailTable == newmodel.VoucherMainTable)
                    {
                        keyColumn = dictable.KeyColumn;
                        sb.Append(TableAliase).Append(".").Append(keyColumn);
                        sb.Append(" IN ");
                        sb.Append("((SELECT MAX(").Append(keyColumn).Append(") ").Append(keyColumn).Append(" FROM ");
                        sb.Append(Raltetec.Tools.UtilityLib.ApplicationContext.AppParameters.Schema).Append(dictable.TableCode).Append(" GROUP BY BILLID)) ");
                    }
                    // The ranged Replace removes "AND " only if it sits in the last four
                    // characters. "x.A=1 AND " becomes " Where x.A=1 " before " AND " is added.
                    // When the text ends with the GROUP BY clause, nothing is removed. An empty
                    // builder becomes " Where ", and the workflow condition follows it directly.
                    if (sb.Length > 0)
                    {
                        sb.Insert(0, " Where ");
                        sb = sb.Replace("AND ", "", sb.Length - 4, 4);
                        sb.Append(" AND ");
                    }
                    else
                    {
                        sb.Insert(0, " Where ");
                        sb = sb.Replace("AND ", "", sb.Length - 4, 4);
                    }

                    //4.工作流步骤，按界面所选时间查询送审的单据
                    sb.Append(TableAliase).Append(".").Append(dictable.ScopeColumn).Append(" IN (");
                    // The subquery keeps BILLIDs from workflows with STATUS 1 whose description
                    // owns the lowest positive step configured for this document in T_PUBMENU and
                    // whose step started in the date window.
                    sb.Append("SELECT W.BILLID FROM T_WFDTO W  ");
                    sb.Append(" , T_WFSTEP  WS ");
                    sb.Append("WHERE W.WFDESCID =(SELECT S.WFDESCID FROM T_WFSTEPDESC S WHERE ");
                    sb.Append("S.STEPDESCID = (SELECT MIN(M.STEPDESCID) FROM T_PUBMENU M WHERE (m.STEPDESCID is not null) and M.STEPDESCID>0 and  M.MAINBILLTYPEID");
                    sb.Append("=").Append(newmodel.VoucherID).Append(")) ");
                    sb.Append(" AND W.WFID=WS.WFID    ");
                    sb.AppendFormat(" AND WS.STARTDATE BETWEEN TO_DATE('{0}','YYYY-MM-DD') ", PayImpForm.startdateText.DateTime.ToString("yyyy-MM-dd"));
                    // The upper bound is the day after the chosen end date, so the whole end day
                    // is included.
                    sb.AppendFormat(" AND TO_DATE('{0}','YYYY-MM-DD')", PayImpForm.enddateText.DateTime.AddDays(1).ToString("yyyy-MM-dd"));
                    sb.Append(" AND W.STATUS=1 ");
                    sb.Append(" )");

                    //按当前用户的收款账户过滤
                    string sqlCheckBoxCa;

                    // The receiving-account filter is applied only when the box is visible and
                    // checked and the service returns non-empty SQL.
                    if (this.mPayImpForm.checkBox1.Visible && this.mPayImpForm.checkBox1.Checked)
                    {
                        sqlCheckBoxCa = CAService.FindCaAccountSql(ApplicationContext.BusinessParameters.UserID);

                        if (sqlCheckBoxCa != null && sqlCheckBoxCa != "")
                        {
                            sb.AppendFormat(" and {0}.RECIACCOUNT in ({1}) ", mTableAliase, sqlCheckBoxCa);
                        }
                    }
                    //5.根据结构定义生成动态SQL语句查询主单内容
                    string strSQL = VoucherGridUIC.DynamicSql(dictable, newmodel.VoucherID, TableAliase, sb.ToString());

                    //6.检索
                    DataTable dt = FMPayImpConfigService.FindDataBySQL(strSQL);
                    // DynamicSql wraps the WHERE text into the full SELECT for the main table; an
                    // empty result shows a hint and leaves the grids empty.
                    if (dt.Rows.Count == 0)
                    {
                        ShowInformationMsg("没有查询到数据。\r\n\r\n以下几种情况可能导致查询不到数据：\t\t\r\n  1、没有业务数据；\r\n  2、查询条件过于严格。");
                        return;
                    }
                    int idx, j, k;
                    // Each view trims the result in memory, looping backwards so that removing a
                    // row does not shift the rows still to be checked. Not imported: drop
                    // documents already in the credential table.
                    if (PayImpForm.radNotImp.Checked)
                    {
                        //未导入的判断凭证总表中如果含有这条记录，则移除这条记录。
                        for (idx = dt.Rows.Count - 1; idx >= 0; idx--)
                        {
                            if(CredenseService.IsExistByVoucher(ApplicationContext.BusinessParameters.AcctID, newmodel.VoucherTypeID, dt.Rows[idx][dictable.CodeColumn].ToString()))
                            {
                                dt.Rows.Remove(dt.Rows[idx]);
                                continue;
                            }
                        }
                    }
                    else if (PayImpForm.radExclude.Checked)
                    {
                        //排除状态下，移除未被排除的记录。
                        for (j = dt.Rows.Count - 1; j >= 0; j--)
                        {
                            // Excluded view: keep only documents marked as excluded.
                            if (!CredenseService.IsExcludeByVoucher(ApplicationContext.BusinessParameters.AcctID, newmodel.VoucherTypeID, dt.Rows[j][dictable.CodeColumn].ToString()))
                            {
                                dt.Rows.Remove(dt.Rows[j]);
                            }
                        }
                    }
                    else if (PayImpForm.radImp.Checked)
                    {
                        //判断如果凭证总表中不包含导出的记录或者该记录已被排除，则移除这条导出的记录。
                        for (k = dt.Rows.Count - 1; k >= 0; k--)
                        {
                            // Imported view: keep documents that exist in the credential table and
                            // are not marked excluded.
                            if (!CredenseService.IsExistByVoucher(ApplicationContext.BusinessParameters.AcctID, newmodel.VoucherTypeID, dt.Rows[k][dictable.CodeColumn].ToString()))
                            {
                                dt.Rows.Remove(dt.Rows[k]);
                                continue;
                            }
                            else if (CredenseService.IsExcludeByVoucher(ApplicationContext.BusinessParameters.AcctID, newmodel.VoucherTypeID, dt.Rows[k][dictable.CodeColumn].ToString()))
                            {
                                dt.Rows.Remove(dt.Rows[k]);
                                continue;
                            }
                        }
                    }

                    //7.将查询的表按结构定义显示，因为这张表只包含所需的查询结果字段

                    QueryAndShowVoucher(PayImpForm.grdMainVoucher, dt);
                    // In the imported view column 0 then shows each document's credential number.
                    if (PayImpForm.radImp.Checked)
                    {
                        //显示查询出的主单据的凭证号
                        DisPlayCredNoToMainVoucher(PayImpForm.grdMainVoucher, dt);
                    }
                    // The first row becomes active and its details are loaded straight away.
                    if (PayImpForm.grdMainVoucher.ActiveSheet.RowCount > 0)
                    {
                        //有查出主单据,给本控件获取焦点
                        PayImpForm.grdMainVoucher.Focus();
                        PayImpForm.grdMainVoucher.ActiveSheet.SetActiveCell(0, 0);

                        //显示相应的细单
                        QueryDetailVouchers(dt, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("查询单据数据时出现异常！", ex);
            }
        }

        /// <summary>
        /// 将条件值转换为数值文本
        /// </summary>
        /// <param name="value">条件值</param>
        /// <returns>数值文本</returns>
        private static string ToNumericLiteral(object value)
        {
            // Reads the value with the invariant culture and reformats it, so only a plain number
            // reaches the SQL text: " 12.50 " gives "12.50", and "1e3" gives "1000" because
            // NumberStyles.Float accepts exponents. Non-numeric text throws FormatException, which
            // QueryVoucher's catch reports.
            decimal number = decimal.Parse(Convert.ToString(value, CultureInfo.InvariantCulture).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
            return number.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 显示凭证号到主表单据上
        /// </summary>
        /// <param name="fpSpread"></param>
        /// <param name="data"></param>
        private void DisPlayCredNoToMainVoucher(FpSpread fpSpread, DataTable data)
        {
            try
            {
                if (data == null || data.Rows.Count == 0)
                {
                    return;
                }
                VmVoucherDefine vd = (VmVoucherDefine)PayImpForm.grdVoucher.ActiveSheet.Cells[PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex, 0].Tag;
                DicTable dictable = DCService.GetSingleTable(vd.VoucherMainTable);
                // Grid row i is taken to hold data row i, which QueryAndShowVoucher ensures by
                // writing rows in order.
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    string strCredName = CredenseService.GetCredNameByVoucher(ApplicationContext.BusinessParameters.AcctID, vd.VoucherTypeID, data.Rows[i][dictable.CodeColumn].ToString());
                    fpSpread.ActiveSheet.Cells[i, 0].Text = strCredName;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(" 显示凭证号到主单上时出现异常！", ex);
            }
        }

        #endregion

        #region 制证相关处理

        /// <summary>
        /// 制证
        /// </summary>
        private void ImportCred()
        {
            try
            {
                // The wait cursor is restored in the finally block, whatever path the method
                // takes.
                PayImpForm.Cursor = Cursors.WaitCursor;

                string errormsg = "";
                string serialsNo = "";
                List<int> lsIndex = new List<int>();
                List<FMCredBaseModel> lsfmbasemodel = new List<FMCredBaseModel>();
                List<int> lsError = new List<int>();
                bool isMakeOne = false;
                int showErr = 0;
                int z = 0;
                int gridRow = 0;

                // Month and day strings such as "03月" and "05日" for a make date of the 5th of
                // March; they fill the summary template in GetModeAbstInfo.
                string credDateStr = PayImpForm.dtpMakeDate.Value.ToString("MM") + "月";
                string credDayStr = PayImpForm.dtpMakeDate.Value.ToString("dd") + "日";

                gridRow = PayImpForm.grdAddInfo.ActiveSheet.RowCount;

                if (gridRow == 0)
                {
                    ShowWarningMsg("请选择要导入的单据!");
                    return;
                }

                if (PayImpForm.chkMakeOne.Checked)
                {
                    isMakeOne = true;
                }
                else
                {
                    isMakeOne = false;
                }

                FMMakeCredModel credm = new FMMakeCredModel();
                credm.Menuid = this.mPayImpForm.MenuID;


                #region 为科目要素赋值
                // The config is reloaded by ID so that detail rules and the MAKEBYDETAIL flag are
                // current.
                FMPayImpConfigModel pmModel = (FMPayImpConfigModel)PayImpForm.grdVoucher.ActiveSheet.ActiveRow.Tag;
                pmModel = FMPayImpConfigService.FindFMPayImpConfig(pmModel.CONFIGID);

                VmVoucherDefine vd = (VmVoucherDefine)PayImpForm.grdVoucher.ActiveSheet.Cells[PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex, 0].Tag;
                // Uses the main-grid column list cached by grdVoucher_SelectionChanged; the detail
                // table comes from the grid Tag set by QueryDetailVouchers.
                List<VmVoucherMainShow> vmshowlist = (List<VmVoucherMainShow>)PayImpForm.grdVoucher.ActiveSheet.RowHeader.Cells[PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex, 0].Tag;
                //附表
                List<VmVoucherDetailCfg> vdlist = VMService.GetVoucherDetailConfig(vd.VoucherID);
                DicTable dictable = DCService.GetSingleTable(vd.VoucherMainTable);
                DicTable detail = (DicTable)PayImpForm.grdDetailVoucher.Tag;
                DicTableColumn dcolumn = null;

                credm.ClearElt(ref errormsg);//清空前面做过原因标记
                #endregion
                // lsIndex maps each grdAddInfo row to its main-grid row; documents that already
                // have a credential are collected as errors.
                for (int i = 0; i < gridRow; i++)
                {
                    lsIndex.Add(Convert.ToInt32(PayImpForm.grdAddInfo.ActiveSheet.Cells[i, 0].Tag));
                    if (CredenseService.IsMakeCredByVoucher(ApplicationContext.BusinessParameters.AcctID, vd.VoucherTypeID, PayImpForm.grdAddInfo.ActiveSheet.Cells[i, 0].Text))
                    {
                        lsError.Add(lsIndex[i]);
                    }
                }
                lsError.Sort();//从小到大排序
                //写序号
                for (int i = 0; i < lsError.Count; i++)
                {
                    // Builds a 1-based list: main indexes 3 and 1 sort to 1 and 3 and give
                    // "第2行、第4行、", and the trailing separator is removed before the warning.
                    serialsNo = serialsNo + "第" + (lsError[i] + 1).ToString() + "行、";
                }

                if (serialsNo != "")
                {
                    serialsNo = serialsNo.Remove(serialsNo.Length - 1, 1);
                    ShowWarningMsg(serialsNo + "的单据已被导出过，请重新查询后再选择！");
                    return;
                }


                for (int i = 0; i < gridRow; i++)
                {
                    // In make-one mode only row 0 is validated, because only its settings feed the
                    // single credential.
                    if (isMakeOne && i > 0)
                        break;
                    #region 判断输入是否完整
                    if (PayImpForm.grdAddInfo.ActiveSheet.Cells[i, 1].Text == "")
                    {
                        ShowWarningMsg("请选择凭证类别!");
                        PayImpForm.grdAddInfo.ActiveSheet.SetActiveCell(i, 1);
                        PayImpForm.grdAddInfo.Focus();
                        return;
                    }
                    // The attachment count must parse as an integer above zero; text that does not
                    // parse throws and is reported by the outer catch.
                    if (PayImpForm.grdAddInfo.ActiveSheet.Cells[i, 2].Text == ""
                        || int.Parse(PayImpForm.grdAddInfo.ActiveSheet.Cells[i, 2].Text) <= 0)
                    {
                        ShowWarningMsg("请输入正确的附原始单据数!");
                        PayImpForm.grdAddInfo.ActiveSheet.SetActiveCell(i, 2);
                        PayImpForm.grdAddInfo.Focus();
                        return;
                    }
                    if (PayImpForm.grdAddInfo.ActiveSheet.Cells[i, 3].Text == "")
                    {
                        ShowWarningMsg("请输入制证日期!");
                        PayImpForm.grdAddInfo.ActiveSheet.SetActiveCell(i, 3);
                        PayImpForm.grdAddInfo.Focus();
                        return;
                    }
                    if (PayImpForm.grdAddInfo.ActiveSheet.Cells[i, 4].Text == "")
                    {
                        ShowWarningMsg("请选择凭证风格!");
                        PayImpForm.grdAddInfo.ActiveSheet.SetActiveCell(i, 4);
                        PayImpForm.grdAddInfo.Focus();
                        return;
                    }
                    // A summary is required only when the loaded credential options mark it as not
                    // allowed to be empty.
                    if ((PayImpForm.grdAddInfo.ActiveSheet.Cells[i, 5].Text == "" && CredOption != null && CredOption.IsNotAllowNULL == true))
                    {
                        ShowWarningMsg("请选择常用摘要!");
                        PayImpForm.grdAddInfo.ActiveSheet.SetActiveCell(i, 5);
                        PayImpForm.grdAddInfo.Focus();
                        return;
                    }
                    if (PayImpForm.grdAddInfo.ActiveSheet.Cells[i, 6].Text == "")
                    {
                        ShowWarningMsg("请选择借方科目!");
                        PayImpForm.grdAddInfo.ActiveSheet.SetActiveCell(i, 6);
                        PayImpForm.grdAddInfo.Focus();
                        PayImpForm.grdAddInfo.ShowColumn(0, 6, FarPoint.Win.Spread.HorizontalPosition.Nearest);
                        return;
                    }
                    if (PayImpForm.grdAddInfo.ActiveSheet.Cells[i, 7].Text == "")
                    {
                        ShowWarningMsg("请选择贷方科目!");
                        PayImpForm.grdAddInfo.ActiveSheet.SetActiveCell(i, 7);
                        PayImpForm.grdAddInfo.Focus();
                        PayImpForm.grdAddInfo.ShowColumn(0, 7, FarPoint.Win.Spread.HorizontalPosition.Nearest);
                        return;
                    }
                    #endregion
                }


                #region 制证操作
                DataTable mdt = null;
                string googleSql;//此处googleSql用来存取查询有共用元素的语句
                DataTable mdtDetail = new DataTable();

                StringBuilder sbSql = new StringBuilder();
                // Loads the account's credential options into the shared CredOption property.
                CredOption = CredenseService.GetCredOption(ApplicationContext.BusinessParameters.AcctID);

                string whereCondition = "";
                int mainRowid = 0;
                int detailRowId = 0;


                FMPayImpRecoModel fmpayimpreco;

                List<string> lsVoucherNo = new List<string>();
                List<FMPayImpRecoModel> lsImprecord;

                List<FMPayImpRecoItemModel> lsImprecoitem = new List<FMPayImpRecoItemModel>();

                // Per-row mode builds one import record and the base data from row i on every
                // pass. Make-one mode does this once, at i = 0: a record for every row, with base
                // data taken from row 0.
                for (int i = 0; i < gridRow; i++)
                {
                    if (!isMakeOne)
                    {
                        lsImprecord = new List<FMPayImpRecoModel>();
                        fmpayimpreco = new FMPayImpRecoModel();
                        lsImprecoitem = new List<FMPayImpRecoItemModel>();
                        fmpayimpreco.VoucherID = vd.VoucherID;
                        fmpayimpreco.VOUCHERNO = PayImpForm.grdAddInfo.ActiveSheet.Cells[i, 0].Text;
                        fmpayimpreco.VOUCHERTYPEID = vd.VoucherTypeID;
                        fmpayimpreco.VOUCHERNAME = vd.VoucherName;
                        lsImprecord.Add(fmpayimpreco);
                        GenerateBaseData(credm, lsImprecord, i);
                    }
                    else if (i == 0)
                    {
                        List<FMPayImpRecoModel> lsImprecordone = new List<FMPayImpRecoModel>();
                        FMPayImpRecoModel fmpay;
                        //判断如果是生成一张凭证，循环表格的所有行，取得相应的单据
                        for (z = 0; z < gridRow; z++)
                        {
                            fmpay = new FMPayImpRecoModel();
                            fmpay.VoucherID = vd.VoucherID;
                            fmpay.VOUCHERNO = PayImpForm.grdAddInfo.ActiveSheet.Cells[z, 0].Text;
                            fmpay.VOUCHERTYPEID = vd.VoucherTypeID;
                            fmpay.VOUCHERNAME = vd.VoucherName;
                            lsImprecordone.Add(fmpay);
                        }
                        GenerateBaseData(credm, lsImprecordone, 0);
                    }

                    sbSql.Length = 0;

                    #region 根据当前行,生成主单的相应信息。
                    //根据当前行,得到主单数据Id
                    mainRowid = Convert.ToInt32(PayImpForm.grdMainVoucher.ActiveSheet.Cells[lsIndex[i], VoucherGridUIC.GetFieldVColNo(1, dictable.KeyColumn)].Text);

                    //根据主单据Grid定义，拼写主单的SQL
                    sbSql.Append("SELECT ");
                    // The main row's key comes from the main grid at lsIndex[i]; the SELECT lists
                    // each configured main column except ColumnID -1, plus two zero placeholders
                    // for the debit and credit subjects.
                    for (z = 0; z < vmshowlist.Count; z++)
                    {

                        showErr = vmshowlist[z].ColumnID;
                        if (showErr != -1)
                        {
                            dcolumn = DCService.GetSingleTableColumn(showErr);
                            sbSql.Append(dcolumn.ColumnCode);
                            sbSql.Append(",");
                        }
                    }

                    //增加“主方科目”和“辅方科目”两个字段
                    sbSql.Append("0 as FM_DSUBJECT,0 as FM_CSUBJECT ,");
                    // Drops the trailing comma left after the placeholder columns.
                    sbSql = sbSql.Remove(sbSql.Length - 1, 1);//去除字段的最后一个","号
                    sbSql.Append(" From ");
                    sbSql.Append(dictable.TableCode);

                    whereCondition = string.Format(" WHERE {0} = {1}", dictable.KeyColumn, mainRowid);
                    sbSql.Append(whereCondition);

                    // For style 1 with MAKEBYDETAIL set, the detail rules are tried in order as
                    // extra conditions on the main row; the first that returns the row supplies
                    // its subjects. If none does, an error is shown and the method stops, after
                    // credentials for earlier rows in per-row mode have already been made.
                    if (vd.VoucherStyle == 1 && pmModel.MAKEBYDETAIL == 1)
                    {//逐条按明细规则查询主单数据，取到即退出循环，并使用该规则的科目。
                        for (z = 0; z < pmModel.FMPAYIMPDETAILRULELIST.Count; z++)
                        {
                            mdt = FMPayImpConfigService.FindDataBySQL(sbSql.ToString() + " and " + pmModel.FMPAYIMPDETAILRULELIST[z].WHERESQL);
                            if (mdt != null && mdt.Rows.Count > 0)
                            {
                                mdt.Rows[0]["FM_DSUBJECT"] = pmModel.FMPAYIMPDETAILRULELIST[z].DSUBJECT;
                                mdt.Rows[0]["FM_CSUBJECT"] = pmModel.FMPAYIMPDETAILRULELIST[z].CSUBJECT;
                                break;
                            }
                        }
                        if (mdt == null || mdt.Rows.Count == 0)
                        {
                            ShowErrorMsg("导入规则定义错误！查询到超出规则范围的主单记录！\r\n" + errormsg);
                            return;
                        }
                    }
                    else
                    {
                        // Otherwise the subjects are the IDs stored in the grdAddInfo row's Tags.
                        mdt = FMPayImpConfigService.FindDataBySQL(sbSql.ToString());
                        mdt.Rows[0]["FM_DSUBJECT"] = Convert.ToInt32(PayImpForm.grdAddInfo.ActiveSheet.Cells[i, 6].Tag);
                        mdt.Rows[0]["FM_CSUBJECT"] = Convert.ToInt32(PayImpForm.grdAddInfo.ActiveSheet.Cells[i, 7].Tag);
                    }
                    #endregion
                    // Styles other than 1 read detail lines; lines with AMT equal to 0 are left
                    // out.
                    if (vd.VoucherStyle != 1)//主、明细单一张单或分单处理
                    {

                        sbSql.Length = 0;

                        #region 根据当前行,生成细单的相应信息。
                        sbSql.Append("SELECT ");
                        for (z = 0; z < vdlist.Count; z++)
                        {
                            showErr = vdlist[z].ColumnID;
                            if (showErr != -1)
                            {
                                dcolumn = DCService.GetSingleTableColumn(showErr);
                                sbSql.Append(dcolumn.ColumnCode);
                                sbSql.Append(",");
                            }
                        }
                        //增加“主方科目”和“辅方科目”两个字段
                        sbSql.Append("0 as FM_DSUBJECT,0 as FM_CSUBJECT ,");
                        sbSql = sbSql.Remove(sbSql.Length - 1, 1);
                        sbSql.Append(" From ");
                        sbSql.Append(detail.TableCode);
                        // With a shared table, details are found by the main row's BILLID;
                        // otherwise by the detail table's scope column value read from the main
                        // row.
                        if (vd.VoucherMainTable == vd.VoucherDetailTable)
                        {
                            detailRowId = Convert.ToInt32(PayImpForm.grdMainVoucher.ActiveSheet.Cells[lsIndex[i], VoucherGridUIC.GetFieldVColNo(1, "BILLID")].Text);

                            whereCondition = string.Format(" WHERE BILLID = {0} AND AMT <>0 ", detailRowId);
                        }
                        else
                        {
                            detailRowId = Convert.ToInt32(PayImpForm.grdMainVoucher.ActiveSheet.Cells[lsIndex[i], VoucherGridUIC.GetFieldVColNo(1, detail.ScopeColumn)].Text);
                            whereCondition = String.Format(" WHERE {0} = {1} AND AMT<>0 ", detail.ScopeColumn, detailRowId);
                        }

                        sbSql.Append(whereCondition);

                        mdtDetail = FMPayImpConfigService.FindDataBySQL(sbSql.ToString());
                        sbSql.Length = 0;
                        if (mdtDetail != null && mdtDetail.Rows.Count > 0)
                        {
                            for (int d = 0; d < mdtDetail.Rows.Count; d++)
                            {
                                #region 插入科目信息

                                // For style 2 with MAKEBYDETAIL set, each detail line is checked
                                // against the detail rules by querying its key together with
                                // GetWhereSQl; the first matching rule gives the subjects, and a
                                // line no rule matches stops the method.
                                if (vd.VoucherStyle == 2 && pmModel.MAKEBYDETAIL == 1)
                                {//逐条按明细规则匹配细单记录，匹配到即退出循环，并使用该规则的科目。
                                    DataTable tempdt = null;
                                    for (int j = 0; j < pmModel.FMPAYIMPDETAILRULELIST.Count; j++)
                                    {
                                        // The subquery uses the alias x, which must equal
                                        // TableAliase passed to GetWhereSQl.
                                        googleSql = string.Format("SELECT {0} from {1} x where x.{0}={2} and {3}", detail.KeyColumn, detail.TableCode, mdtDetail.Rows[d][detail.KeyColumn], GetWhereSQl(pmModel.FMPAYIMPDETAILRULELIST[j], TableAliase));
                                        tempdt = FMPayImpConfigService.FindDataBySQL(googleSql);
                                        if (tempdt != null && tempdt.Rows.Count > 0)
                                        {
                                            mdtDetail.Rows[d]["FM_DSUBJECT"] = pmModel.FMPAYIMPDETAILRULELIST[j].DSUBJECT;
                                            mdtDetail.Rows[d]["FM_CSUBJECT"] = pmModel.FMPAYIMPDETAILRULELIST[j].CSUBJECT;
                                            break;
                                        }
                                    }
                                    if (tempdt == null || tempdt.Rows.Count == 0)
                                    {
                                        ShowErrorMsg("导入规则定义错误！查询到超出规则范围的细单记录！\r\n" + errormsg);
                                        return;
                                    }
                                }
                                else
                                {
                                    //默认为界面配置的科目
                                    mdtDetail.Rows[d]["FM_DSUBJECT"] = Convert.ToInt32(PayImpForm.grdAddInfo.ActiveSheet.Cells[i, 6].Tag);
                                    mdtDetail.Rows[d]["FM_CSUBJECT"] = Convert.ToInt32(PayImpForm.grdAddInfo.ActiveSheet.Cells[i, 7].Tag);
                                }
                                #endregion

                            }
                        }
                        #endregion
                    }


                    Type appTypes = typeof(FMCredBaseModel);

                    PropertyInfo propi = null;


                    // count is the number of detail lines and count0 the models already collected;
                    // count0 is non-zero only in make-one mode. With 3 lines for the first row and
                    // 2 for the next, models 0 to 2 come from the first and 3 to 4 from the
                    // second.
                    int count = mdtDetail.Rows.Count;
                    int count0 = lsfmbasemodel.Count;

                    if (count == 0)
                    {
                        #region 新建无明细的基本凭证信息。
                        // A document with no detail lines is allowed only for style 1 or the two
                        // listed detail tables, and then gets a single model; otherwise an
                        // exception ends the import.
                        if (vd.VoucherStyle == 1 || detail.TableCode == "T_RPTARGPAYDETAIL" || detail.TableCode == "T_RPDIREPAYDETAIL")
                        {
                            count = 1;
                        }
                        else
                        {
                            throw new Exception("第" + (lsIndex[i] + 1) + "行没有明细数据！");
                        }
                        #endregion
                    }

                    // One credential base model and one import record item are added per line.
                    for (z = 0; z < count; z++)
                    {
                        FMCredBaseModel bmodel = new FMCredBaseModel();
                        lsfmbasemodel.Add(bmodel);
                        FMPayImpRecoItemModel fmpayimpgetmodel = new FMPayImpRecoItemModel();
                        lsImprecoitem.Add(fmpayimpgetmodel);
                    }

                    // From here on count marks the end of the new models, so the loops below touch
                    // indexes count0 to count - 1.
                    count += count0;

                    //按选择的常用摘要生成摘要
                    for (z = count0; z < count; z++)
                    {
                        // With no summary chosen the new models keep a null summary; otherwise
                        // each gets the template built from the summary ID and the date strings.
                        if (PayImpForm.grdAddInfo.ActiveSheet.Cells[i, 5].Text == null
                              || PayImpForm.grdAddInfo.ActiveSheet.Cells[i, 5].Text == "")
                        {
                            break;
                        }
                        if (lsfmbasemodel[z].AbstInfo == null)
                        {
                            int absID = Convert.ToInt32(PayImpForm.grdAddInfo.ActiveSheet.Cells[i, 5].Tag);
                            lsfmbasemodel[z].AbstInfo = AutoMakeCredService.GetModeAbstInfo(absID, credDateStr, credDayStr, credm.ABSTNAME);
                        }
                    }

                    #region 将数据库结果集填入Model对象中

                    // Main-row columns whose names match a FMCredBaseModel property are copied
                    // into every new model through Convert.ChangeType; the two subject
                    // placeholders reach the model this way if such properties exist.
                    foreach (DataColumn dataColumn in mdt.Columns)
                    {
                        propi = appTypes.GetProperty(dataColumn.ColumnName);

                        //如果属性不为空则该字段可以对应Model中的属性，否则不对。
                        if (propi != null)
                        {
                            for (z = count0; z < count; z++)
                            {
                                propi.SetValue(lsfmbasemodel[z], Convert.ChangeType(mdt.Rows[0][dataColumn], propi.PropertyType), null);

                                // Each new record item gets its document number and name once:
                                // make-one mode uses record i, and per-row mode the single record
                                // 0.
                                if (lsImprecoitem[z].VOUCHERNO == null || lsImprecoitem[z].VOUCHERNO == "")
                                {
                                    FMPayImpRecoModel precordmodel =null;
                                    if (isMakeOne)
                                    {
                                        precordmodel = credm.LSPayImpRecord[i];
                                    }
                                    else
                                    {
                                        precordmodel = credm.LSPayImpRecord[0];
                                    }
                                    lsImprecoitem[z].VOUCHERNO = precordmodel.VOUCHERNO ;
                                    lsImprecoitem[z].VOUCHERNAME = precordmodel.VOUCHERNAME;
                                    lsfmbasemodel[z].VoucherNo = precordmodel.VOUCHERNO ;
                                }
                            }
                        }
                        else
                        {
                            // A column with no matching property replaces its placeholder in the
                            // summary: a template "Pay {PAYEE}" with PAYEE not a property becomes
                            // "Pay " followed by that row's value.
                            string substitute = "{" + dataColumn.ColumnName + "}";
                            for (z = count0; z < count; z++)
                            {
                                if (lsfmbasemodel[z].AbstInfo != null && lsfmbasemodel[z].AbstInfo.IndexOf(substitute) != -1)
                                {
                                    lsfmbasemodel[z].AbstInfo = lsfmbasemodel[z].AbstInfo.Replace(substitute, mdt.Rows[0][dataColumn].ToString());
                                }
                            }
                        }
                    }

                    #endregion


                    // Detail columns are copied per line, line z - count0 feeding model z, and
                    // they override main values for properties both share.
                    if (mdtDetail.Rows.Count > 0)
                    {
                        foreach (DataColumn dataColumn in mdtDetail.Columns)
                        {
                            propi = appTypes.GetProperty(dataColumn.ColumnName);

                            //如果属性不为空则该字段可以对应Model中的属性，否则不对。
                            if (propi != null)
                            {
                                for (z = count0; z < count; z++)
                                {
                                    propi.SetValue(lsfmbasemodel[z], Convert.ChangeType(mdtDetail.Rows[z - count0][dataColumn], propi.PropertyType), null);

                                    // The first CCID seen for a line is also stored on its import
                                    // record item.
                                    if (dataColumn.ColumnName == "CCID")
                                    {
                                        if (lsImprecoitem[z].CCID == 0)
                                        {
                                            if (!isMakeOne)
                                            {
                                             FMPayImpRecoModel   fmlsPayImpRecord = credm.LSPayImpRecord[0];
                                          
                                            }
                                            else
                                            {

                                                FMPayImpRecoModel fmlsPayImpRecord = credm.LSPayImpRecord[i];
                                            }
                                            lsImprecoitem[z].CCID = Convert.ToInt32(mdtDetail.Rows[z - count0][dataColumn]);
                                        }
                                    }

                                }
                            }
                            else
                            {
                                string substitute = "{" + dataColumn.ColumnName + "}";
                                for (z = count0; z < count; z++)
                                {
                                    if (lsfmbasemodel[z].AbstInfo != null && lsfmbasemodel[z].AbstInfo.IndexOf(substitute) != -1)
                                    {
                                        lsfmbasemodel[z].AbstInfo = lsfmbasemodel[z].AbstInfo.Replace(substitute, mdtDetail.Rows[z - count0][dataColumn].ToString());
                                    }
                                }
                            }
                        }
                    }

                    #region 逐张生成凭证
                    // Per-row mode submits a credential for each document immediately.
                    if (!isMakeOne)
                    {
                        credm.LSFMBASEMODEL = lsfmbasemodel;
                        //是否手动修改单据
                        credm.IsUndoVm = this.PayImpForm.chkISUndoVm.Checked;
                        credm.LSPayImpRecoItem = lsImprecoitem;

                        //排除状态下，先取消排除标记
                        if (PayImpForm.radExclude.Checked == true)
                        {
                            // In the excluded view the exclusion mark is removed before the
                            // credential is made.
                            errormsg = "";
                            if (!AutoMakeCredService.DeleteExcludeReco(FMBusinessParas, credm, ref errormsg))
                            {
                                ShowErrorMsg("第" + (lsIndex[i] + 1) + "行单据取消排除时发生错误\r\n" + errormsg);
                                return;
                            }
                        }
                        //制证
                        if (!AutoMakeCredService.AutoMakeOneCredence(FMBusinessParas, credm, ref errormsg))
                        {
                            ShowErrorMsg("第" + (lsIndex[i] + 1) + "行单据错误\r\n" + errormsg);
                            return;
                        }

                        //判断制证成功！清理对应记录 
                        lsfmbasemodel.Clear();
                        // The lists are emptied after success, so the next row starts again at
                        // count0 = 0.
                        lsImprecoitem.Clear();
                    }

                    #endregion
                }

                // Make-one mode submits every collected model as one credential after the loop.
                if (isMakeOne && lsfmbasemodel.Count > 0)
                {
                    #region  生成一张制证操作
                    credm.LSFMBASEMODEL = lsfmbasemodel;
                    //是否手动修改单据
                    credm.IsUndoVm = this.PayImpForm.chkISUndoVm.Checked;
                    credm.LSPayImpRecoItem = lsImprecoitem;

                    errormsg = string.Empty;
                    //排除状态下，先取消排除标记
                    if (PayImpForm.radExclude.Checked == true)
                    {
                        if (!AutoMakeCredService.DeleteExcludeReco(FMBusinessParas, credm, ref errormsg))
                        {
                            ShowErrorMsg("第" + (lsIndex[0] + 1) + "行单据取消排除时发生错误\r\n" + errormsg);
                            return;
                        }
                    }
                    if (!AutoMakeCredService.AutoMakeOneCredence(FMBusinessParas, credm, ref errormsg))
                    {
                        ShowErrorMsg(errormsg);
                        return;
                    }
                    #endregion
                }
                #endregion

                //=======================制证完成，清空当前页面其他数据========================
                int rowCount = 0;
                #region 清除addInfo中相应的记录
                // After success grdAddInfo is emptied, the detail grid cleared and every ticked
                // main row removed, looping backwards so that removals do not shift unvisited
                // rows.
                rowCount = PayImpForm.grdAddInfo.ActiveSheet.RowCount - 1;
                for (int i = rowCount; i >= 0; i--)
                {
                    PayImpForm.grdAddInfo.ActiveSheet.Rows[i].Remove();
                }
                #endregion

                //此处除明细只清行
                PayImpForm.grdDetailVoucher.ActiveSheet.RowCount = 0;

                #region 清除查询出来的主单中导入的记录
                rowCount = PayImpForm.grdMainVoucher.ActiveSheet.RowCount - 1;
                for (int i = rowCount; i >= 0; i--)
                {
                    // A row counts as ticked only when column 0 Value is a true bool.
                    if (PayImpForm.grdMainVoucher.ActiveSheet.Cells[i, 0].Value != null && (bool)PayImpForm.grdMainVoucher.ActiveSheet.Cells[i, 0].Value == true)
                    {
                        PayImpForm.grdMainVoucher.ActiveSheet.Cells[i, 0].Value = false;
                        PayImpForm.grdMainVoucher.ActiveSheet.Rows[i].Remove();
                    }
                }
                #endregion
                // Reset so that the next row entered in the main grid loads its details again.
                preRowIndex = -1;
                ShowInformationMsg("导入凭证成功！");
            }
            catch (Exception ex)
            {
                ShowErrorMsg("生成凭证时出现异常！\r\n", ex);
            }
            finally
            {
                PayImpForm.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 用sql语句方法重构
        /// </summary>
        /// <param name="payrulemodel"></param>
        /// <param name="tablealiase"></param>
        /// <returns></returns>
        public string GetWhereSQl(FMPayImpRuleModel payrulemodel, string tablealiase)
        {
            try
            {
                // Joins the rule's element conditions with " and ".
                StringBuilder whereSql = new StringBuilder();
                List<FMPayImpRuleEltModel> ruleEltLists = payrulemodel.FMPAYIMPRULEELTLIST;
                for (int i = 0; i < ruleEltLists.Count; i++)
                {
                    FMPayImpRuleEltModel ruleeltmodel = ruleEltLists[i];
                    if (i > 0)
                    {
                        whereSql.Append(string.Format(" and "));
                    }
                    DicTableColumn column = DCService.GetSingleTableColumn(ruleeltmodel.COLUMNID);
                    //匹配表中栏目
                    if (ruleeltmodel.MATCHTYPEID == 3 && column.DataType == "S")
                    {
                        // For match type 3 on a string column, the column must equal the name of
                        // some item listed for this rule element; the name column and key of the
                        // element's table come from the data dictionary.
                        DicTable subtable = DCService.GetSingleTableByElement(column.SourceElement);
                        whereSql.AppendFormat("EXISTS (SELECT 0 FROM T_FMPAYIMPRULEITEM t WHERE {0}.{1}=(select {3} from {4} where {5}=t.ITEMID) AND t.RULEELTID={2})", tablealiase, column.ColumnCode, ruleeltmodel.RULEELTID, subtable.NameColumn, subtable.TableCode, subtable.KeyColumn);
                    }
                    //其他情况直接使用规则条件
                    else
                    {
                        // Every other element uses its stored WHERESQL text as it is.
                        whereSql.Append(string.Format(" {0} ", ruleeltmodel.WHERESQL));
                    }
                }
                return whereSql.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 排除制证
        /// </summary>
        private void ExcludeCred()
        {
            try
            {
                // Shares the setup and clean-up pattern of ImportCred but sends only document
                // records, without credential lines.
                FMMakeCredModel credm = new FMMakeCredModel();
                credm.Menuid = this.mPayImpForm.MenuID;
                PayImpForm.Cursor = Cursors.WaitCursor;

                string errormsg = "";
                string serialsNo = "";//判断记录
                List<int> lsIndex = new List<int>();
                List<int> lsError = new List<int>();
                int gridRow = 0;//制证数量
                gridRow = PayImpForm.grdAddInfo.ActiveSheet.RowCount;

                if (gridRow == 0)
                {
                    ShowWarningMsg("请选择要导入的单据!");
                    return;
                }

                #region 为科目要素赋值
                VmVoucherDefine vd = (VmVoucherDefine)PayImpForm.grdVoucher.ActiveSheet.Cells[PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex, 0].Tag;
                List<VmVoucherMainShow> vmshowlist = (List<VmVoucherMainShow>)PayImpForm.grdVoucher.ActiveSheet.RowHeader.Cells[PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex, 0].Tag;
                //附表
                List<VmVoucherDetailCfg> vdlist = VMService.GetVoucherDetailConfig(vd.VoucherID);
                DicTable dictable = DCService.GetSingleTable(vd.VoucherMainTable);
                DicTable detail = (DicTable)PayImpForm.grdDetailVoucher.Tag;
                #endregion


                // Documents already present in the credential table are refused, listed by 1-based
                // main-grid row in the warning.
                for (int i = 0; i < gridRow; i++)
                {
                    lsIndex.Add(Convert.ToInt32(PayImpForm.grdAddInfo.ActiveSheet.Cells[i, 0].Tag));
                    if (CredenseService.IsExistByVoucher(ApplicationContext.BusinessParameters.AcctID, vd.VoucherTypeID, PayImpForm.grdAddInfo.ActiveSheet.Cells[i, 0].Text))
                    {
                        lsError.Add(lsIndex[i]);
                    }
                }
                lsError.Sort();//从小到大排序
                //写序号
                for (int i = 0; i < lsError.Count; i++)
                {
                    serialsNo = serialsNo + "第" + (lsError[i] + 1).ToString() + "行、";
                }

                if (serialsNo != "")
                {
                    serialsNo = serialsNo.Remove(serialsNo.Length - 1, 1);
                    ShowWarningMsg(serialsNo + "的单据已被导出过，请重新选择！");
                    return;
                }

                List<FMPayImpRecoModel> lstmpcredm = new List<FMPayImpRecoModel>();
                FMPayImpRecoModel fmpayimpreco;
                // One import record per grdAddInfo row, from the document code and the selected
                // definition.
                for (int i = 0; i < gridRow; i++)
                {
                    fmpayimpreco = new FMPayImpRecoModel();
                    fmpayimpreco.VoucherID = vd.VoucherID;
                    fmpayimpreco.VOUCHERNO = PayImpForm.grdAddInfo.ActiveSheet.Cells[i, 0].Text;
                    fmpayimpreco.VOUCHERTYPEID = vd.VoucherTypeID;
                    fmpayimpreco.VOUCHERNAME = vd.VoucherName;
                
                    lstmpcredm.Add(fmpayimpreco);
                }
                credm.LSPayImpRecord = lstmpcredm;

                // The service marks every record as excluded in one call; on failure the grids are
                // left untouched.
                if (!AutoMakeCredService.ExcludeMakeCredence(FMBusinessParas, credm, ref errormsg))
                {
                    ShowErrorMsg(errormsg);
                    return;
                }

                //=======================排除完成，清空当前页面其他数据========================
                int rowCount = 0;
                #region 清除addInfo中相应的记录
                rowCount = PayImpForm.grdAddInfo.ActiveSheet.RowCount - 1;
                for (int i = rowCount; i >= 0; i--)
                {
                    PayImpForm.grdAddInfo.ActiveSheet.Rows[i].Remove();
                }
                #endregion

                //此处除明细只清行
                PayImpForm.grdDetailVoucher.ActiveSheet.RowCount = 0;

                #region 清除查询出来的主单中排除的记录
                // As in ImportCred, ticked main rows are removed backwards and the details reload
                // on the next row entered.
                rowCount = PayImpForm.grdMainVoucher.ActiveSheet.RowCount - 1;
                for (int i = rowCount; i >= 0; i--)
                {
                    if (PayImpForm.grdMainVoucher.ActiveSheet.Cells[i, 0].Value != null && (bool)PayImpForm.grdMainVoucher.ActiveSheet.Cells[i, 0].Value == true)
                    {
                        PayImpForm.grdMainVoucher.ActiveSheet.Cells[i, 0].Value = false;
                        PayImpForm.grdMainVoucher.ActiveSheet.Rows[i].Remove();
                    }
                }
                #endregion

                preRowIndex = -1;
                ShowInformationMsg("排除成功！");
            }
            catch (Exception ex)
            {
                ShowErrorMsg("排除时出现异常！\r\n", ex);
            }
            finally
            {
                PayImpForm.Cursor = Cursors.Default;
            }
        }
        #endregion
        #region 细单查询相关

        /// <summary>
        /// 查询明细单
        /// </summary>
        internal void QueryDetailVouchers(DataTable MainTabledata, int mainVoucherRowIndex)
        {
            try
            {
                PayImpForm.Cursor = Cursors.WaitCursor;

                //依据单据ID查询对应的字段
                VmVoucherDefine model = (VmVoucherDefine)PayImpForm.grdVoucher.ActiveSheet.Cells[PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex, 0].Tag;
                // The main table definition comes from the Tag set by QueryVoucher.
                DicTable MainTable = (DicTable)PayImpForm.grdMainVoucher.Tag;
                DicTable detail = null;
                // Style 1 documents have no detail grid, so nothing is queried and no sum row is
                // added.
                if (model.VoucherStyle == 1)
                {
                    //单单
                    return;
                }
                // The detail table definition is cached in the detail grid's Tag and fetched again
                // only when the document's detail table changes.
                if (PayImpForm.grdDetailVoucher.Tag == null || ((DicTable)PayImpForm.grdDetailVoucher.Tag).TableID != model.VoucherDetailTable)
                {
                    detail = DCService.GetSingleTable(model.VoucherDetailTable);
                    PayImpForm.grdDetailVoucher.Tag = detail;
                }
                else
                {
                    detail = (DicTable)PayImpForm.grdDetailVoucher.Tag;
                }
                //根据结构定义生成动态SQL语句查询细单内容
                if (model.VoucherMainTable == model.VoucherDetailTable)
                {
                    //如果主单细单相等，就查询相同单据ID的；
                    int billID = Convert.ToInt32(PayImpForm.grdMainVoucher.ActiveSheet.Cells[mainVoucherRowIndex, VoucherGridUIC.GetFieldVColNo(1, "BILLID")].Text);
                    // Shared table: details are the rows with the same BILLID as the chosen main
                    // row.
                    StringBuilder sb = new StringBuilder();
                    sb.AppendFormat(" WHERE {0}.BILLID = {1}", TableAliase, billID);
                    string strSQL = VoucherGridUIC.DynamicSqlDetail(model.VoucherID, TableAliase, sb.ToString());


                    //执行SQL查出结果
                    DataTable dt = FMPayImpConfigService.FindDataBySQL(strSQL);

                    //刷新数据集
                    QueryAndShowVoucher(PayImpForm.grdDetailVoucher, dt);
                }
                else
                {
                    //如果主细单不相等的话，查询细单
                    int scopeID = Convert.ToInt32(PayImpForm.grdMainVoucher.ActiveSheet.Cells[mainVoucherRowIndex, VoucherGridUIC.GetFieldVColNo(1, detail.ScopeColumn)].Text);
                    // Separate tables: details are the rows whose scope column equals the main
                    // row's value in that column.
                    StringBuilder sb = new StringBuilder();
                    sb.AppendFormat(" WHERE {0}.{1} = {2}", TableAliase, detail.ScopeColumn, scopeID);

                    string strSQL = VoucherGridUIC.DynamicSqlDetail(model.VoucherID, TableAliase, sb.ToString());

                    //执行SQL查出结果
                    DataTable dt = FMPayImpConfigService.FindDataBySQL(strSQL);

                    //刷新数据集
                    QueryAndShowVoucher(PayImpForm.grdDetailVoucher, dt);
                }

                // A sum row is appended after every detail load.
                VoucherGridUIC.AddSumRow(PayImpForm.grdDetailVoucher);
            }
            catch (Exception ex)
            {
                ShowErrorMsg("查询单据明细时出现异常！", ex);
            }
            finally
            {
                PayImpForm.Cursor = Cursors.Default;

            }
        }

        #endregion

        #region 科目相关

        /// <summary>
        /// 根据科目代码返回科目的中文路径
        /// </summary>
        /// <param name="subjCode">科目编码</param>
        /// <returns>返回科目路径名称 [科目编码]科目路径</returns>
        private string GetSubjName(string subjCode)
        {
            try
            {
                // The parent chain of the subject is joined for display: with parents A, B and C
                // and non-leaf subjects allowed, the result is "[code]A/B/C".
                List<FMSubjectModel> SubInfoS = FMSubjectService.FindParentFMSubject(ApplicationContext.BusinessParameters.AcctID, subjCode);
                FMCredOptionModel opt = CredenseService.GetCredOption(ApplicationContext.BusinessParameters.AcctID);
                if (opt != null && opt.ISALLOWALLSUBJ == true)//允许使用非末级
                {
                    string allSubj = "";
                    for (int i = 0; i < SubInfoS.Count; i++)
                    {
                        if (i == 0)
                        {
                            allSubj = SubInfoS[i].SUBJNAME;
                        }
                        else
                        {
                            allSubj = allSubj + "/" + SubInfoS[i].SUBJNAME;
                        }
                    }
                    return "[" + subjCode + "]" + allSubj;
                }
                else
                {
                    // Otherwise only the first and last names show, "[code]A/C", or "[code]A" for
                    // a single entry.
                    if (SubInfoS.Count != 1)
                    {
                        //显示一级和末级
                        return "[" + subjCode + "]" + SubInfoS[0].SUBJNAME + "/" + SubInfoS[SubInfoS.Count - 1].SUBJNAME;
                    }
                    else
                    {
                        return "[" + subjCode + "]" + SubInfoS[0].SUBJNAME;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region 制证基本信息
        /// <summary>
        /// 获得制证基本信息
        /// </summary>
        /// <param name="credm">制证实体</param>
        /// <param name="payImp">导入记录列表</param>
        /// <param name="curRow">当前行</param>
        private void GenerateBaseData(FMMakeCredModel credm, List<FMPayImpRecoModel> payImp, int curRow)
        {
            // Copies one grdAddInfo row into the credential model: summary ID from the column 5
            // Tag, attachment count, style and type codes from the combo Values, and the make date
            // as text.
            credm.ABSTNAME = Convert.ToInt32(PayImpForm.grdAddInfo.ActiveSheet.Cells[curRow, 5].Tag);
            credm.APPNUM = int.Parse(PayImpForm.grdAddInfo.ActiveSheet.Cells[curRow, 2].Text);
            credm.CREDSTYLE = Convert.ToInt32(PayImpForm.grdAddInfo.ActiveSheet.Cells[curRow, 4].Value);
            credm.CREDTYPEID = Convert.ToInt32(PayImpForm.grdAddInfo.ActiveSheet.Cells[curRow, 1].Value);
            credm.MAKEDATE = PayImpForm.grdAddInfo.ActiveSheet.Cells[curRow, 3].Text;
            // The records list is stored as given; ImportCred later indexes it by row in make-one
            // mode and by 0 otherwise.
            credm.LSPayImpRecord = payImp;
        }
        #endregion

        /// <summary>
        /// 将数据集展示到数据网格中
        /// </summary>
        /// <param name="dataGrid"></param>
        /// <param name="data"></param>
        protected void QueryAndShowVoucher(FpSpread dataGrid, DataTable data)
        {
            // Rows are rebuilt from scratch, so earlier contents never mix with the new data.
            try
            {
                //先清空原数据
                dataGrid.ActiveSheet.RowCount = 0;
                //重新加载行数
                dataGrid.ActiveSheet.RowCount = data.Rows.Count;

                string strvalue = "";
                //遍历赋值
                for (int j = 0; j < data.Rows.Count; j++)
                {
                    for (int k = 0; k < data.Columns.Count; k++)
                    {
                        // Data column k goes to grid column k + 1, because grid column 0 is
                        // reserved for the check box or the credential number.
                        strvalue = data.Rows[j][k].ToString();
                        // A value whose text is "[]" is skipped, so that cell keeps any text it
                        // already had.
                        if (!strvalue.Equals("[]"))
                        {
                            dataGrid.ActiveSheet.Cells[j, k + 1].Text = strvalue;
                        }
                        // Every filled cell is locked so query results cannot be edited in place.
                        dataGrid.ActiveSheet.Cells[j, k + 1].Locked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
