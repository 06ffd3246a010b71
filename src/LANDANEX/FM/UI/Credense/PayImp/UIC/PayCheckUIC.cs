/*
 * Reconciles approved business documents against accounting credentials for the current account
 * and the subjects the user has picked. Loading the form fills the document-type grid from the
 * import configurations. Selecting a document type builds the condition rows and the
 * accounting-element filter rows. The Query button then builds Oracle-syntax SQL from those rows
 * and full-joins document amounts with signed credential totals, either per document or grouped by
 * the unit column in elementfield, and writes a mismatch message into the rs column. Selecting a
 * result row loads that row's detail lines and credential lines. GetCredFilterwhere must run
 * before the credential SQL is built, because that SQL reads credfiltersql, which only
 * GetCredFilterwhere sets.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Collections;

using FarPoint.Win.Spread.CellType;

using Raltetec.Tools.UtilityLib;
using LANDANEX.FM.VMManager.Model;
using LANDANEX.FM.BLL;
using LANDANEX.PT.FpSpeadControl;
using LANDANEX.FM.Model;
using LANDANEX.DC;
using LANDANEX.FM.UI.Credense.PayImp.Forms;
using LANDANEX.DC.Model.Table;
using LANDANEX.DC.Model.Element;
using LANDANEX.PT.DC;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.Model.Credense.Credense;
using LANDANEX.FM.Model.Credense.ImpRule;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;
using UtilityApplicationContext = Raltetec.Tools.UtilityLib.ApplicationContext;

namespace LANDANEX.FM.UI.Credense.PayImp.UIC
{
    /// <summary>
    /// Controller for PayCheckForm. The services it uses (VMService, FMPayImpConfigService,
    /// FMElementService, CredenseService and others), AcctID and the ShowXxxMsg helpers are not
    /// declared here, so they are inherited from FMCredBaseUIC. Grid cell, row and row-header Tags
    /// carry the model objects that later handlers cast back, so the Tag layout set in one handler
    /// must match the casts in the others.
    /// </summary>
    internal class PayCheckUIC : FMCredBaseUIC
    {

        #region 私有变量

        /// <summary>
        /// 条件列类型：单据编号
        /// </summary>
        private const int CONDITION_DOCUMENT_BILLID = 1;

        /// <summary>
        /// 条件列类型：当前单据
        /// </summary>
        private const int CONDITION_CURRENT_VOUCHER = 2;

        /// <summary>
        /// 无效的列ID
        /// </summary>
        private const int INVALID_COLUMNID = -1;

        /// <summary>
        /// 预选中的行号
        /// </summary>
        private Int32 preSelectionRowIndex;

        /// <summary>
        /// 本界面
        /// </summary>
        private PayCheckForm mPayImpForm;

        /// <summary>
        /// 单据的UIC对象，默认为“出纳实拨资金支付”
        /// </summary>
        private FpSpreadStyle mVoucherGridUIC;

        /// <summary>
        /// 查询单据表的别名
        /// </summary>
        private String mTableAliase;

        /// <summary>
        /// 查询单据明细数据的别名
        /// </summary>
        private String mDTableAliase;

        /// <summary>
        /// 数据中心服务对象
        /// </summary>
        private IDCService dcService;
        
        /// <summary>
        /// 核算查询服务
        /// </summary>
        private LANDANEX.FM.BLL.Credense.CredQuery.IFMCredQueryService mCredQueryService;

        #region 私有变量
        /// <summary>
        /// Comma-separated subject codes, copied from txtSubjList.Tag when a per-document query
        /// runs, then placed inside the SQL "subjcode in (...)" list of the credential query.
        /// </summary>
        private string subjlist = "";
        /// <summary>
        /// Column name that element mode groups by and joins on. The same name is used in the "_mc"
        /// display column and in the detail and credential filters built when a result row is
        /// selected.
        /// </summary>
        private string  elementfield = "BDGAGENCY";//查询单据对账的全局单位
        /// <summary>
        /// Credential filter fragment rebuilt by GetCredFilterwhere on each query. It starts with
        /// the MAKEDATE range and then adds one equality per chosen element, and it is appended
        /// after "acctid=..." inside the credential subquery.
        /// </summary>
        private string credfiltersql = "";
        #endregion 
        #endregion

        #region 属性

        /// <summary>
        /// 数据中心服务对象，对象为单件
        /// </summary>
        public IDCService DCService
        {
            // Created on first read and then reused from the field for the rest of this
            // controller's life.
            get
            {
                if (null == dcService)
                {
                    dcService = LANDANEX.DC.DCServiceFactory.GetDCService();
                }
                return dcService;
            }
        }

        /// <summary>
        /// 核算查询服务
        /// </summary>
        internal LANDANEX.FM.BLL.Credense.CredQuery.IFMCredQueryService CredQueryService
        {
            // Same lazy pattern as DCService: the factory is called only when the field is still
            // null.
            get
            {
                if (null == mCredQueryService)
                {
                    mCredQueryService = FMBOFactory.GetFMCredQueryService();
                }
                return mCredQueryService;
            }
        }

        /// <summary>
        /// 数据导入界面
        /// </summary>
        internal PayCheckForm PayImpForm
        {
            // Set once in the constructor from the form that owns this controller.
            get { return mPayImpForm; }
        }

        /// <summary>
        /// 单据的UIC对象，默认为“出纳实拨资金支付”
        /// </summary>
        public FpSpreadStyle VoucherGridUIC
        {
            // Replaced by QueryDetailVouchers each time details are loaded, so it always describes
            // the document type queried last.
            get { return mVoucherGridUIC; }
            set { mVoucherGridUIC = value; }
        }

        /// <summary>
        /// 查询单据表的别名
        /// </summary>
        public String TableAliase
        {
            // Fixed to "x" by the constructor. Every main-table condition in GetVoucherSqlWhere is
            // prefixed with it, so each FROM clause that consumes that WHERE text must alias the
            // main table with this same value.
            get { return mTableAliase; }
        }

        /// <summary>
        /// 查询单据明细数据的别名
        /// </summary>
        public String DTableAliase
        {
            // Fixed to "xd" by the constructor. Detail filters built on row selection use it, and
            // it is passed to DynamicSqlDetail, so the generated detail SQL has to alias the
            // detail table the same way.
            get { return mDTableAliase; }
            set { mDTableAliase = value; }
        }

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public PayCheckUIC(PayCheckForm bussnessForm)
            : base(bussnessForm)
        {
            // Stored first because every wiring line below reaches the controls through
            // PayImpForm, which reads this field.
            mPayImpForm = bussnessForm;
            
            // The aliases are string literals that the SQL builders concatenate directly into
            // queries.
            mTableAliase = "x";
            mDTableAliase = "xd";

            // A change of row in the document-type grid rebuilds the condition rows; a change of
            // row in the result grid loads detail and credential lines for that row.
            PayImpForm.grdVoucher.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(grdVoucher_SelectionChanged);
            PayImpForm.grdResultVoucher.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(grdMainVoucher_SelectionChanged);

            // One handler serves the whole toolbar and dispatches on the caption of the clicked
            // item.
            PayImpForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(ultManage_ToolClick);
            PayImpForm.grdConditionList.ComboCloseUp += new FarPoint.Win.Spread.EditorNotifyEventHandler(grdConditionList_ComboCloseUp);
            PayImpForm.btnSelect.Click += new EventHandler(btnSelect_Click);
            PayImpForm.btnAdd.Click += new EventHandler(btnAdd_Click);
            PayImpForm.btnClear.Click += new EventHandler(btnClear_Click);
            // Both radio buttons share one handler, which reads rbElement.Checked. The result is
            // the same whichever button raised the event.
            PayImpForm.rbOnebyOne.CheckedChanged += new EventHandler(rbElement_CheckedChanged);
            PayImpForm.rbElement.CheckedChanged += new EventHandler(rbElement_CheckedChanged);
            // Gives the form a back reference to this controller.
            PayImpForm.PayImpUIC = this;
        }
        #endregion

        #region 事件处理

        /// <summary>
        /// 窗体加载时执行的操作，首先初始化导入状态表格，然后显示此账套对应的所有单据定义
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            // Every failure while loading is reported through ShowErrorMsg instead of propagating
            // out of the form's load.
            try
            {
                //遵照业务日期，初始起始和终止时间分别是当前登录日期所在月份的第一天和下个月的第一天
                PayImpForm.startdateText.DateTime = new DateTime(ApplicationContext.BusinessParameters.UserLoginTime.Year, ApplicationContext.BusinessParameters.UserLoginTime.Month, 1);
                // The document end date is the first day of the next month. The SQL later adds one
                // more day and uses an inclusive BETWEEN on midnight values, so the whole end day
                // is covered.
                PayImpForm.enddateText.DateTime = PayImpForm.startdateText.DateTime.AddMonths(1);
                PayImpForm.credstartdateText.DateTime = new DateTime(ApplicationContext.BusinessParameters.UserLoginTime.Year, ApplicationContext.BusinessParameters.UserLoginTime.Month, 1);
                // Gives the credential date range the same month bounds as the document range. The
                // two start values are equal at this point.
                PayImpForm.credenddateText.DateTime = PayImpForm.startdateText.DateTime.AddMonths(1);
                //查找导入配置列表数据
                List<FMPayImpConfigModel> impConfigList = FMPayImpConfigService.FindFMPayImpConfigByAcctid(ApplicationContext.BusinessParameters.AcctID);

                // With no configuration for this account, both grids are emptied and loading
                // stops. preSelectionRowIndex is left unchanged in that case.
                if (impConfigList.Count == 0)
                {
                    ShowInformationMsg("没有单据信息！\r\n\r\n请通过支付数据导入规则设置功能，指定单据信息。");
                    mPayImpForm.grdVoucher.ActiveSheet.RowCount = 0;
                    mPayImpForm.grdConditionList.ActiveSheet.RowCount = 0;
                    return;
                }

                // Reset to -1 so that the forced selection call at the end of loading is not
                // skipped by the same-row check in grdVoucher_SelectionChanged.
                preSelectionRowIndex = -1;

                //清空grdVoucher中原有的数据
                PayImpForm.grdVoucher.ActiveSheet.RowCount = 0;

                //往grdVoucher中添加的单据信息
                VmVoucherDefine voucher = null;
                // Several configurations can point to document definitions that share a
                // VoucherCode. Only the first such configuration gets a row, and later ones are
                // dropped.
                for (int i = 0; i < impConfigList.Count; i++)
                {
                    //通过配置中的VoucherID获取单据定义对象
                    voucher = VMService.GetSingleVoucherDefineByID(impConfigList[i].VOUCHERID);

                    // Linear scan of the rows already added, comparing the VmVoucherDefine kept in
                    // each row's first-cell Tag. For example, two configurations whose definitions
                    // share a code produce one row showing the first configuration's name.
                    bool b = false;
                    for (int rowindex = 0; rowindex < PayImpForm.grdVoucher.ActiveSheet.RowCount; rowindex++)
                    {
                        VmVoucherDefine vLoop = (VmVoucherDefine)PayImpForm.grdVoucher.ActiveSheet.Cells[rowindex, 0].Tag;
                        if (vLoop.VoucherCode == voucher.VoucherCode)
                        {
                            b = true;
                            break;
                        }
                    }

                    if (!b)
                    {
                        // RowCount is grown by one, and the new row index is RowCount - 1.
                        PayImpForm.grdVoucher.ActiveSheet.RowCount++;
                        int row = PayImpForm.grdVoucher.ActiveSheet.RowCount - 1;

                        //Cell中显示规则名称，单内容中包含了规则名称对象信息
                        PayImpForm.grdVoucher.ActiveSheet.Cells[row, 0].Text = impConfigList[i].CONFIGNAME;
                        // Column 0 shows the configuration name and column 1 shows the document
                        // name.
                        PayImpForm.grdVoucher.ActiveSheet.Cells[row, 1].Text = voucher.VoucherName;
                        // Cell Tag holds the VmVoucherDefine and row Tag holds the
                        // FMPayImpConfigModel. The selection, query and detail handlers cast these
                        // two Tags back.
                        PayImpForm.grdVoucher.ActiveSheet.Cells[row, 0].Tag = voucher;
                        PayImpForm.grdVoucher.ActiveSheet.Rows[row].Tag = impConfigList[i];
                    }
                }

                //现在初始化条件列表中的信息
                PayImpForm.grdConditionList.ActiveSheet.RowCount = 0;

                //如果单据列表中有数据，则调用选中行发生变化的事件，来初始化条件列表中的信息
                if (PayImpForm.grdVoucher.ActiveSheet.RowCount > 0)
                {
                    //模拟选中第一行，更新条件列表中的数据
                    PayImpForm.grdVoucher.ActiveSheet.SetActiveCell(0, 0);

                    // The handler is invoked directly with null event args, which it never reads,
                    // so the condition rows are built for row 0 without waiting for a UI event.
                    PayImpForm.grdVoucher.Focus();
                    grdVoucher_SelectionChanged(PayImpForm.grdVoucher, null);
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere in loading, such as a failed lookup of a document definition,
                // ends up here.
                ShowErrorMsg("窗体加载时出现异常！", ex);
            }
        }

        /// <summary>
        /// 选择单据数据交换规则
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Without document rows there is nothing to offer in the picker.
                if (PayImpForm.grdVoucher.ActiveSheet.RowCount == 0)
                {
                    ShowInformationMsg("无法取得当前单据的导入单据信息！请确认是否为当前单据设置了正确的数据导入规则。");
                    return;
                }

                // Turns each grid row's VmVoucherDefine into an ElementItem carrying ID, code and
                // name, so the generic element picker can list the document types.
                List<ElementItem> elementItems = new List<ElementItem>();
                int LoopRow;
                for (LoopRow = 0; LoopRow < PayImpForm.grdVoucher.ActiveSheet.RowCount; LoopRow++)
                {
                    VmVoucherDefine loopVM = (VmVoucherDefine)PayImpForm.grdVoucher.ActiveSheet.Cells[LoopRow, 0].Tag;

                    ElementItem loopItem = new ElementItem();
                    loopItem.ElementItemID = loopVM.VoucherID;
                    loopItem.ElementItemCode = loopVM.VoucherCode;
                    loopItem.ElemnetItemName = loopVM.VoucherName;

                    elementItems.Add(loopItem);
                }

                // The picker returns an item whose ElementItemID is 0 when nothing was chosen.
                // That case leaves the current selection unchanged.
                ElementItem returnItem = PTElement.GetSingleElementItemByFormWithList(elementItems);
                if (returnItem.ElementItemID != 0)
                {
                    // Finds the row whose definition has the chosen VoucherID, makes it active,
                    // and rebuilds the conditions by calling the handler directly. If that row was
                    // already selected, the same-row check makes the call do nothing.
                    for (Int32 i = 0; i < PayImpForm.grdVoucher.ActiveSheet.RowCount; i++)
                    {
                        VmVoucherDefine LoopModel = (VmVoucherDefine)PayImpForm.grdVoucher.ActiveSheet.Cells[i, 0].Tag;
                        if (LoopModel.VoucherID == returnItem.ElementItemID)
                        {
                            PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex = i;
                            grdVoucher_SelectionChanged(sender, null);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("选择单据时发生异常！", ex);
            }
        }

        /// <summary>
        /// 下拉框收起事件处理，主要是为了让点选下拉列表中的数据时，就自动选中该行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdConditionList_ComboCloseUp(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            try
            {
                // Moving the active cell to the cell whose dropdown just closed makes the chosen
                // value apply to that row and column, not to whichever cell was active before.
                Int32 row = e.Row;
                Int32 col = e.Column;

                if (mPayImpForm.grdConditionList.ActiveSheet.ActiveRowIndex != row)
                {
                    mPayImpForm.grdConditionList.ActiveSheet.ActiveRowIndex = row;
                }
                if (mPayImpForm.grdConditionList.ActiveSheet.ActiveColumnIndex != col)
                {
                    mPayImpForm.grdConditionList.ActiveSheet.ActiveColumnIndex = col;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("选择条件时出现异常！", ex);
            }
        }
       
        #endregion

        #region 内部方法

        /// <summary>
        /// 选中单据模板发生变化时，更新单据条件列表
        /// </summary>
        private void grdVoucher_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            try
            {
                // Selecting the same row again returns at once, so condition values already typed
                // for that document type are kept.
                if (mPayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex == preSelectionRowIndex)
                {
                    return;
                }
                // Recorded before the grids are cleared, so a repeated event for this row is
                // ignored even if the rest of this method fails.
                preSelectionRowIndex = mPayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex;

                // Clears the conditions and both result sheets (sheet 0 for per-document results,
                // sheet 1 for element results), so results from another document type never stay
                // on screen.
                PayImpForm.grdConditionList.ActiveSheet.RowCount = 0;
                PayImpForm.grdResultVoucher.Sheets[0].RowCount = 0;
                PayImpForm.grdResultVoucher.Sheets[1].RowCount = 0;
                //现在还没有行，不必执行以下操作
                if (PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex < 0)
                {
                    return;
                }

                //判断传过来的数据是否正确，如果没有设置关联，则提示然后返回
                if (null == PayImpForm.grdVoucher.ActiveSheet.ActiveRow.Tag)
                {
                    ShowErrorMsg("无法取得当前单据的导入规则信息！请确认是否为当前单据设置了正确的数据导入规则。");
                    return;
                }

                //获取到数据导入规则对象
                FMPayImpConfigModel payModel = (FMPayImpConfigModel)PayImpForm.grdVoucher.ActiveSheet.ActiveRow.Tag;
                
                // 为了带入交换类型编码（MEMO123），这里重新获取一次
                payModel = FMPayImpConfigService.FindFMPayImpConfig(payModel.CONFIGID);

                #region 更新grdConditionList中的编码条件列表

                //获取主单数据表对象
                object o = PayImpForm.grdVoucher.ActiveSheet.Cells[PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex,
                                                                   0].Tag;
                // The first-cell Tag is the VmVoucherDefine stored during form load.
                if (o == null)
                {
                    ShowInformationMsg("当前单据主单定义错误！没有找到对应的主单数据表定义！");
                    return;
                }
                VmVoucherDefine voucher = (VmVoucherDefine)o;

                // Shows the selected definition in the text box through its ToString result.
                PayImpForm.txtVmList.Text = voucher.ToString();

                //若未初始化过单据表头信息，则初始化并缓存到当前选中行中
                if (null == PayImpForm.grdVoucher.ActiveSheet.RowHeader.Cells[PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex, 0].Tag)
                {
                    PayImpForm.grdVoucher.ActiveSheet.RowHeader.Cells[PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex, 0].Tag = VMService.GetVoucherMainShow(voucher.VoucherID);
                }

                //获取单据主表的列表
                List<VmVoucherMainShow> voucherMainShow = (List<VmVoucherMainShow>)PayImpForm.grdVoucher.ActiveSheet.RowHeader.Cells[PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex, 0].Tag;
                //用来存储所有可用作查询条件的列对象
                List<DicTableColumn> conditionColumn = new List<DicTableColumn>();

                DicTableColumn column = null;
                // Only columns bound to a source element become condition rows, because their
                // values have to come from that element's item list.
                for (Int32 i = 0; i < voucherMainShow.Count; i++)
                {
                    column = DCService.GetSingleTableColumn(voucherMainShow[i].ColumnID);

                    if (!string.IsNullOrEmpty(column.SourceElement))
                    {
                        conditionColumn.Add(column);
                    }
                }
                
                // Row 0 is always the free-text document-number condition. Its header Tag is 0,
                // which matches neither condition constant, so GetVoucherSqlWhere reads it only
                // through its special case for row 0.
                PayImpForm.grdConditionList.ActiveSheet.RowCount = 1;
                //第一行加上单据编号
                PayImpForm.grdConditionList.ActiveSheet.Cells[0, 0].Text = "单据编号";
                PayImpForm.grdConditionList.ActiveSheet.Cells[0, 0].Tag = null;
                PayImpForm.grdConditionList.ActiveSheet.Cells[0, 0].Locked = true;
                PayImpForm.grdConditionList.ActiveSheet.Cells[0, 1].CellType = new TextCellType();
                PayImpForm.grdConditionList.ActiveSheet.RowHeader.Cells[0, 0].Tag = 0;
                PayImpForm.grdConditionList.ActiveSheet.Rows[0].Tag = null;
                // The element filter grid is rebuilt on every change of document type, so element
                // choices made earlier are lost.
                PayImpForm.grdFMElementList.ActiveSheet.RowCount = 0;
                //取核算要素
                List<FMElementModel> ms = FMElementService.FindAllEltFMElement(AcctID);
                // Each accounting element with a source element gets one filter row: the label in
                // column 0, the DicElement in the cell Tag, a dropdown of items for its field code
                // in column 1, CONDITION_CURRENT_VOUCHER in the header Tag, and the FMElementModel
                // in the row Tag, which GetCredFilterwhere reads.
                foreach (FMElementModel m in ms)
                {
                    if (!string.IsNullOrEmpty(m.SOURCEELEMENT))
                    {
                        // The post-increment returns the old count, which is the index of the new
                        // row. With 2 rows, newRow is 2 and RowCount becomes 3.
                        int newRow = PayImpForm.grdFMElementList.ActiveSheet.RowCount++;
                        DicElement elt = DCService.GetSingleElement(m.SOURCEELEMENT);
                        
                        PayImpForm.grdFMElementList.ActiveSheet.Cells[newRow, 0].Text =  m.REFFIELDNAME;
                        PayImpForm.grdFMElementList.ActiveSheet.Cells[newRow, 0].Tag = elt;
                        PayImpForm.grdFMElementList.ActiveSheet.Cells[newRow, 0].Locked = true;
                        PayImpForm.grdFMElementList.ActiveSheet.Cells[newRow, 1].CellType = GetConditionValueList(elt.ElementCode, m, FMPTElementService.GetElementItemsByFieldCode(m.REFFIELDCODE,AcctID));
                      
                        PayImpForm.grdFMElementList.ActiveSheet.RowHeader.Cells[newRow, 0].Tag = CONDITION_CURRENT_VOUCHER;
                        PayImpForm.grdFMElementList.ActiveSheet.Rows[newRow].Tag = m;
                    }
                }
                // Adds one condition row after the document-number row for each element-bound
                // column found above, filled the same way as the element filter rows except that
                // the row Tag holds the DicTableColumn.
                for (int i = 0; i < conditionColumn.Count; i++)
                {
                    DicElement elt = null;

                    //添加一行新行
                    int newRow = PayImpForm.grdConditionList.ActiveSheet.RowCount++;
                    elt = DCService.GetSingleElement(conditionColumn[i].SourceElement);

                    PayImpForm.grdConditionList.ActiveSheet.Cells[newRow, 0].Text = conditionColumn[i].ColumnName;
                    PayImpForm.grdConditionList.ActiveSheet.Cells[newRow, 0].Tag = elt;
                    PayImpForm.grdConditionList.ActiveSheet.Cells[newRow, 0].Locked = true;

                    // A UseLevel of 0 lists every item of the element; any other value lists only
                    // the items at that level.
                    if (conditionColumn[i].UseLevel == 0)
                    {
                        PayImpForm.grdConditionList.ActiveSheet.Cells[newRow, 1].CellType = GetConditionValueList(elt.ElementCode, conditionColumn[i], DCService.GetElementItemsByCode(elt.ElementCode));
                    }
                    else
                    {
                        PayImpForm.grdConditionList.ActiveSheet.Cells[newRow, 1].CellType =
                            GetConditionValueList(elt.ElementCode, conditionColumn[i],
                                                DCService.GetElementItemsByLevel(elt.ElementCode,
                                                                                conditionColumn[i].UseLevel));
                    }
                    // This header Tag is what GetVoucherSqlWhere checks before turning the row
                    // into an equality condition.
                    PayImpForm.grdConditionList.ActiveSheet.RowHeader.Cells[newRow, 0].Tag = CONDITION_CURRENT_VOUCHER;
                    PayImpForm.grdConditionList.ActiveSheet.Rows[newRow].Tag = conditionColumn[i];
                }
                #endregion
            }
            catch (Exception ex)
            {
                ShowErrorMsg("切换单据时，更新条件列表出现异常！", ex);
            }
        }

        /// <summary>
        /// 显示模式为逐笔显示，则详细单据定义列表中显示原始和对比信息
        /// 显示模式改为按单位核对，则详细单据定义列表中显示单位信息
        /// </summary>
        private void rbElement_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Sheet 1 holds results grouped by element and sheet 0 holds per-document results.
                // Both sheets are emptied so results from the other mode, whose columns differ,
                // are not shown.
                if (PayImpForm.rbElement.Checked)
                {
                    PayImpForm.grdResultVoucher.Sheets[0].Visible = false;
                    PayImpForm.grdResultVoucher.Sheets[1].Visible = true;
                    PayImpForm.grdResultVoucher.Sheets[0].RowCount = 0;
                    PayImpForm.grdResultVoucher.Sheets[1].RowCount = 0;
                }
                else
                {
                    PayImpForm.grdResultVoucher.Sheets[0].Visible = true;
                    PayImpForm.grdResultVoucher.Sheets[1].Visible = false;
                    PayImpForm.grdResultVoucher.Sheets[0].RowCount = 0;
                    PayImpForm.grdResultVoucher.Sheets[1].RowCount = 0;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("状态切换时发生异常！", ex);
            }
        }

        /// <summary>
        /// 工具栏项点击事件，实现工具栏中工具项的操作
        /// </summary>
        private void ultManage_ToolClick(object sender, ToolStripItemClickedEventArgs e)
        {
            // There is no try/catch here. The query and export methods catch their own errors.
            ToolStripItem item = e.ClickedItem;

            // Dispatch goes by caption text, so renaming a toolbar button breaks its action. Any
            // caption not listed falls through to the empty default case.
            switch (item.Text)
            {
                // The query mode follows the radio buttons: per document when rbOnebyOne is
                // checked, otherwise grouped by element.
                case "查询"://查询，使用界面显示条件查询相应单据
                    {
                        if (PayImpForm.rbOnebyOne.Checked)
                        {
                            QueryOneByOneVoucher();
                        }
                        else
                        {
                            QueryElementVoucher();
                        }
                    }
                    break;
                // Exports the result grid through SaveExcel.
                case "导出":
                    {
                        SaveExcel();
                    }
                    break;
                // Shows the operation log through ShowOperateLogInfo.
                case "日志":
                    {
                        ShowOperateLogInfo();
                    }
                    break;
                // Closes the form, which ends this page.
                case "关闭"://关闭，结束本页面
                    {
                        PayImpForm.Close();
                    }
                    break;
                default:
                    break;
            }
        }

        
        private void SaveExcel()
        {
            try
            {
                // The filter restricts the dialog to .xls, and OverwritePrompt asks before an
                // existing file is replaced.
                SaveFileDialog save = new SaveFileDialog();
                save.CheckFileExists = false;
                save.Filter = "*.xls|*.xls";
                save.OverwritePrompt = true;
                save.Title = "导出Excel";
                if (save.ShowDialog() == DialogResult.OK)
                {
                    string fileName = save.FileName;
                    // The spread control's SaveExcel reports success as a bool, which selects the
                    // success or the warning message.
                    if (PayImpForm.grdResultVoucher.SaveExcel(fileName))
                    {
                        ShowInformationMsg("导出成功！");
                    }
                    else
                    {
                        ShowWarningMsg("导出失败！");
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("导出文件时发生异常！", ex);
            }
        }

        void btnClear_Click(object sender, EventArgs e)
        {
            // The Tag is reset to an empty string, not to null. btnAdd_Click then splits "" into
            // one empty code, which its empty-string checks skip.
            PayImpForm.txtSubjList.Text = "";
            PayImpForm.txtSubjList.Tag = "";
        }

        void btnAdd_Click(object sender, EventArgs e)
        {
            // txtSubjList.Tag holds the selected subject codes joined by commas, kept next to the
            // display names in Text.
            String strSubjCodes = "";
            if (PayImpForm.txtSubjList.Tag != null)
            {
                strSubjCodes = PayImpForm.txtSubjList.Tag.ToString();
            }
            ElementItem item = new ElementItem();
            // The subject picker returns an item with a null ElementItemCode when nothing was
            // picked, and then the list is left unchanged.
            item = FMPTElementService.GetSingleSubjItemByForm(ApplicationContext.BusinessParameters.AcctID);
            if (item.ElementItemCode != null)
            {
                String[] subCodes = strSubjCodes.Split(',');

                for (int i = 0; i < subCodes.Length; i++)
                {
                    // Prefix matching on codes blocks overlapping picks in both directions. With
                    // "1001" already chosen, picking "100101" is refused here because its parent
                    // is selected. Picking the same code again is also refused here.
                    if (subCodes[i] != "" && item.ElementItemCode.StartsWith(subCodes[i]))
                    {
                        ShowInformationMsg("该科目的父级节点已经选择过！");
                        return;
                    }
                    // The reverse case: with "100101" already chosen, picking "1001" is refused
                    // because one of its children is selected.
                    if (subCodes[i] != "" && subCodes[i].StartsWith(item.ElementItemCode))
                    {
                        ShowInformationMsg("该科目的子级节点已经选择过！");
                        return;
                    }
                }
                // The first pick replaces the empty text; later picks append ",name" to Text and
                // ",code" to Tag, keeping both lists in the same order.
                if (string.IsNullOrEmpty(PayImpForm.txtSubjList.Text))
                {
                    PayImpForm.txtSubjList.Text = GetSubjName(item.ElementItemCode);
                    PayImpForm.txtSubjList.Tag = item.ElementItemCode;
                }
                else
                {
                    PayImpForm.txtSubjList.Text += "," + GetSubjName(item.ElementItemCode);
                    PayImpForm.txtSubjList.Tag += "," + item.ElementItemCode;
                }
            }
        }

        /// <summary>
        /// 得到名字
        /// </summary>
        /// <param name="subjCode"></param>
        /// <returns></returns>
        private string GetSubjName(string subjCode)
        {
            try
            {
                // Gets the chain of subjects for the code, used in the order the service returns
                // it.
                List<FMSubjectModel> objectModel = FMSubjectService.FindParentFMSubject(ApplicationContext.BusinessParameters.AcctID, subjCode);
                FMCredOptionModel optionModel = CredenseService.GetCredOption(ApplicationContext.BusinessParameters.AcctID);
                // When the account option allows all subjects, every name in the chain is joined
                // with "/". Chain names A, B, C give "[code]A/B/C".
                if (optionModel != null && optionModel.ISALLOWALLSUBJ == true)
                {
                    string fullName = "";
                    for (int i = 0; i < objectModel.Count; i++)
                    {
                        if (i == 0)
                        {
                            fullName = objectModel[i].SUBJNAME;
                        }
                        else
                        {
                            fullName += "/" + objectModel[i].SUBJNAME;
                        }
                    }
                    return "[" + subjCode + "]" + fullName;
                }
                // Otherwise only the first and last names are shown: a chain A, B, C gives
                // "[code]A/C", and a single-entry chain gives "[code]A".
                if (objectModel.Count != 1)
                {
                    return "[" + subjCode + "]" + objectModel[0].SUBJNAME + "/" + objectModel[objectModel.Count - 1].SUBJNAME;
                }
                else
                {
                    return "[" + subjCode + "]" + objectModel[0].SUBJNAME;
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        /// <summary>
        /// 获取条件值列表
        /// </summary>
        /// <param name="elementCode"></param>
        /// <param name="elementItemList"></param>
        /// <returns></returns>
        private ComboBoxCellType GetConditionValueList(string elementCode, DicTableColumn column, List<ElementItem> elementItemList)
        {
            // With EditorValue.ItemData, the cell's Value is the item data and its Text is the
            // display string. The SQL builders check Text for blank or "全部" (all) and write Value
            // into the SQL.
            ComboBoxCellType comboCellType = new ComboBoxCellType();
            comboCellType.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            comboCellType.EditorValue = EditorValue.ItemData;
            List<string> items = new List<string>();
            List<string> itemData = new List<string>();

            // The first entry is blank with blank data, meaning no condition on this row.
            items.Add("");
            itemData.Add("");
            // "全部" (all) is added only when the element has items; its data is a single space so
            // that it differs from the blank entry.
            if (elementItemList.Count > 0)
            {
                items.Add("全部");
                itemData.Add(" ");

                for (int i = 0; i < elementItemList.Count; i++)
                {
                    // The display is "[code]name". For the "####" code format the data is the item
                    // name; for any other format it is the item ID. An item with code 01, name X
                    // and ID 42 shows "[01]X" and yields either "X" or "42".
                    items.Add(string.Format("[{0}]{1}", elementItemList[i].ElementItemCode, elementItemList[i].ElemnetItemName));
                    if (column.CodeFormat == "####")
                    {
                        itemData.Add(elementItemList[i].ElemnetItemName);
                    }
                    else
                    {
                        itemData.Add(elementItemList[i].ElementItemID.ToString());
                    }
                }
            }

            // Items and ItemData get equally long arrays filled in the same order, so display
            // entries and data entries stay matched by index.
            comboCellType.Items = new string[items.Count];
            comboCellType.ItemData = new string[itemData.Count];

            items.CopyTo(comboCellType.Items);
            itemData.CopyTo(comboCellType.ItemData);

            return comboCellType;
        }

        //重载上面的方法
        private ComboBoxCellType GetConditionValueList(string elementCode, FMElementModel fm, List<ElementItem> elementItemList)
        {
            // Same dropdown construction as the DicTableColumn overload, except that the
            // name-versus-ID choice reads the element model's ELTCODEFORMAT.
            ComboBoxCellType comboCellType = new ComboBoxCellType();
            comboCellType.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            comboCellType.EditorValue = EditorValue.ItemData;
            List<string> items = new List<string>();
            List<string> itemData = new List<string>();

            items.Add("");
            itemData.Add("");
            if (elementItemList.Count > 0)
            {
                items.Add("全部");
                itemData.Add(" ");

                for (int i = 0; i < elementItemList.Count; i++)
                {
                    items.Add(string.Format("[{0}]{1}", elementItemList[i].ElementItemCode, elementItemList[i].ElemnetItemName));
                    if (fm.ELTCODEFORMAT == "####")
                    {
                        itemData.Add(elementItemList[i].ElemnetItemName);
                    }
                    else
                    {
                        itemData.Add(elementItemList[i].ElementItemID.ToString());
                    }
                }
            }

            comboCellType.Items = new string[items.Count];
            comboCellType.ItemData = new string[itemData.Count];

            items.CopyTo(comboCellType.Items);
            itemData.CopyTo(comboCellType.ItemData);

            return comboCellType;
        }

        /// <summary>
        /// 根据给定的单据对象得到对应的SQL查询语句
        /// </summary>
        public bool GetVoucherSqlWhere(DicTable table, VmVoucherDefine voucher, StringBuilder where)
        {
            //保证每个单据表都有范围列
            if (string.IsNullOrEmpty(table.ScopeColumn))
            {
                // The scope column is required because the approval subquery appended at the end
                // filters on it.
                ShowErrorMsg("该单据对应的数据库表定义有误，查询操作无法继续！请联系管理员！");
                return false;
            }
            //点击查询按钮的时候判断科目的条件
            if (string.IsNullOrEmpty(PayImpForm.txtSubjList.Text))
            {
                // The subject list is checked here so both query modes stop before any SQL is run
                // without subjects. The subjects themselves go into the credential SQL, not into
                // this WHERE text.
                ShowInformationMsg("请选择要对账的科目！");
                return false;
            }
            // A document number in row 0 becomes an unqualified prefix LIKE on the code column,
            // with quotes doubled. Typing AB'1 gives "CODE like'AB''1%' AND ".
            if (!string.IsNullOrEmpty(PayImpForm.grdConditionList.ActiveSheet.Cells[0, 1].Text))
            {
                where.Append(table.CodeColumn).Append(" like'").Append(PayImpForm.grdConditionList.ActiveSheet.Cells[0, 1].Text.Replace("'", "''")).Append("%' AND ");
            }

            //开始添加其他条件
            DicTableColumn col = null;
            // Condition rows start at 1. A row with blank text is skipped unless its header Tag
            // equals CONDITION_DOCUMENT_BILLID.
            for (int i = 1; i < PayImpForm.grdConditionList.ActiveSheet.RowCount; i++)
            {
                if (PayImpForm.grdConditionList.ActiveSheet.Cells[i, 1].Text == ""
                    && Convert.ToInt32(PayImpForm.grdConditionList.ActiveSheet.RowHeader.Cells[i, 0].Tag) != CONDITION_DOCUMENT_BILLID)
                {
                    continue;
                }

                // Rows tagged CONDITION_CURRENT_VOUCHER become "x.column=value". Type N writes the
                // raw value and type S quotes it with embedded quotes doubled. A numeric column
                // DEPT with data 42 gives "x.DEPT=42 AND ".
                if (Convert.ToInt32(PayImpForm.grdConditionList.ActiveSheet.RowHeader.Cells[i, 0].Tag) == CONDITION_CURRENT_VOUCHER)
                {
                    col = (DicTableColumn)PayImpForm.grdConditionList.ActiveSheet.Rows[i].Tag;

                    if (PayImpForm.grdConditionList.ActiveSheet.Cells[i, 1].Text == "全部")
                    {
                        continue;
                    }

                    if (col.DataType == "N")
                    {
                        where.Append(TableAliase).Append(".");
                        where.Append(col.ColumnCode).Append("=");
                        where.Append(PayImpForm.grdConditionList.ActiveSheet.Cells[i, 1].Value.ToString());
                    }
                    else if (col.DataType == "S")
                    {
                        where.Append(TableAliase).Append(".");
                        where.Append(col.ColumnCode).Append("='");
                        where.Append(PayImpForm.grdConditionList.ActiveSheet.Cells[i, 1].Value.ToString().Replace("'", "''"));
                        where.Append("'");
                    }
                    where.Append(" AND ");
                }
            }

            // When header and detail share one table, a bill has several rows. Keeping only the
            // row with the largest key per BILLID leaves one row per bill, so sums and joins are
            // not multiplied.
            if (voucher.VoucherDetailTable == voucher.VoucherMainTable)
            {
                // At this point the builder holds "cond AND cond AND ..." and possibly the MAX
                // clause. The code below prefixes " Where ", removes a trailing "AND " only when
                // the text ends with one, and adds " AND " before the approval clause when any
                // condition was present.
                string keyColumn = table.KeyColumn;

                where.Append(TableAliase).Append(".").Append(keyColumn);
                where.Append(" IN ");
                //最大ID
                where.Append("((SELECT MAX(").Append(keyColumn).Append(") ").Append(keyColumn).Append(" ");
                where.Append("FROM ").Append(UtilityApplicationContext.AppParameters.Schema).Append(table.TableCode).Append(" GROUP BY BILLID)) ");
            }

            //去掉末尾的AND
            if (where.Length > 0)
            {
                where.Insert(0, " Where ");
                where = where.Replace("AND ", "", where.Length - 4, 4);
                where.Append(" AND ");
            }
            else
            {
                where.Insert(0, " Where ");
                where = where.Replace("AND ", "", where.Length - 4, 4);
            }

            //把审核通过单据的SQL合并进来
            where.Append(TableAliase).Append(".").Append(table.ScopeColumn).Append(" IN (");
            where.Append("SELECT W.BILLID FROM T_WFDTO W  ");//获取审核完毕的数据
            where.Append(" , T_WFSTEP  WS ");
            where.Append("WHERE W.WFDESCID =(SELECT S.WFDESCID FROM T_WFSTEPDESC S WHERE ");
            where.Append("S.STEPDESCID = (SELECT MIN(M.STEPDESCID) FROM T_PUBMENU M WHERE (m.STEPDESCID is not null) and M.STEPDESCID>0 and  M.MAINBILLTYPEID");
            where.Append("=").Append(voucher.VoucherID).Append(")) ");
            where.Append(" AND W.WFID=WS.WFID    ");
            where.AppendFormat(" AND WS.STARTDATE BETWEEN TO_DATE('{0}','YYYY-MM-DD') ", this.PayImpForm.startdateText.DateTime.ToString("yyyy-MM-dd"));
            where.AppendFormat(" AND TO_DATE('{0}','YYYY-MM-DD')", this.PayImpForm.enddateText.DateTime.AddDays(1).ToString("yyyy-MM-dd"));
            where.Append(" AND W.STATUS=1 ");// 1:已经通过审核
            where.Append(" )");
            // The final clause keeps documents whose scope value is a BILLID in T_WFDTO with
            // STATUS 1, joined to T_WFSTEP, in the workflow of the smallest positive STEPDESCID in
            // T_PUBMENU for this voucher ID, and with a step start between the start date and the
            // day after the end date.
            return true;
        }

        public bool GetCredFilterwhere()
        {
            // Rebuilt from scratch on each call, so stale element filters from an earlier query
            // never carry over.
            credfiltersql = " ";
            // The MAKEDATE range uses the credential dates as yyyy-MM-dd literals, with one day
            // added to the end so the whole end day falls inside BETWEEN.
            credfiltersql += string.Format(" AND  MAKEDATE BETWEEN  '{0}'  ", this.PayImpForm.credstartdateText.DateTime.ToString("yyyy-MM-dd"));
            credfiltersql += string.Format(" AND  '{0}'  ", this.PayImpForm.credenddateText.DateTime.AddDays(1).ToString("yyyy-MM-dd"));
            // With no element rows, only the date range is applied.
            if(this.PayImpForm.grdFMElementList.ActiveSheet.RowCount==0)
            {
                return true;
            }
            
            // Rows whose text is blank or "全部" (all) add nothing. The others add an equality on
            // REFFIELDCODE using the cell's Value, which is the ItemData.
            for (int i = 0; i < PayImpForm.grdFMElementList.ActiveSheet.RowCount; i++)
            {
                if (Convert.ToInt32(PayImpForm.grdFMElementList.ActiveSheet.RowHeader.Cells[i, 0].Tag) == CONDITION_CURRENT_VOUCHER)
                {
                    FMElementModel col = (FMElementModel)PayImpForm.grdFMElementList.ActiveSheet.Rows[i].Tag;

                    if (PayImpForm.grdFMElementList.ActiveSheet.Cells[i, 1].Text == "全部" || PayImpForm.grdFMElementList.ActiveSheet.Cells[i, 1].Text == "")
                    {
                        continue;
                    }

                    // FIELDELTTYPE 1 writes the value unquoted; any other type quotes it with
                    // quotes doubled. Field DEPTID of type 1 with data 42 gives " and DEPTID=42".
                    if (col.FIELDELTTYPE == 1)
                    {
                        credfiltersql += string.Format(" and {0}=",col.REFFIELDCODE);
                        credfiltersql += PayImpForm.grdFMElementList.ActiveSheet.Cells[i, 1].Value.ToString();
                    }
                    else
                    {
                        credfiltersql += string.Format(" and {0}='", col.REFFIELDCODE);
                        credfiltersql += PayImpForm.grdFMElementList.ActiveSheet.Cells[i, 1].Value.ToString().Replace("'", "''") + "' ";
                    }
                }
            }
            // Always returns true; the result only reports that credfiltersql is ready.
            return true;
        }

        /// <summary>
        /// 逐笔查询单据
        /// </summary>
        private void QueryOneByOneVoucher()
        {
            try
            {
                // Does nothing when there are no document types.
                if (mPayImpForm.grdVoucher.ActiveSheet.RowCount > 0)
                {
                StringBuilder construction = new StringBuilder();
                // Uses the definition of the active document-type row. An empty grid never reaches
                // this line because of the row-count check above.
                VmVoucherDefine voucher = (VmVoucherDefine)PayImpForm.grdVoucher.ActiveSheet.Cells[PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex, 0].Tag;
                    DicTable table = DCService.GetSingleTable(voucher.VoucherMainTable);
                    // A false result means a message has already been shown, so the query stops
                    // without running any SQL.
                    if (!GetVoucherSqlWhere(table, voucher, construction))
                    {
                        return;
                    }
                    subjlist = PayImpForm.txtSubjList.Tag.ToString();
                    
                // pamt becomes the main table's AMT column if the main display includes a column
                // coded AMT; otherwise it is the literal -1, meaning no header amount.
                List<VmVoucherMainShow> vmMain = VMService.GetVoucherMainShow(voucher.VoucherID);
                bool f = false;
                string pamt = "";
                for (int i = 0; i < vmMain.Count; i++)
                {
                    //得到单据字段
                    VmVoucherMainShow vmshow = vmMain[i];
                    if (vmshow.ColumnID != INVALID_COLUMNID)
                    {
                        DicTableColumn col = DCService.GetSingleTableColumn(vmshow.ColumnID);
                        if (col.ColumnCode == "AMT")
                        {
                            f = true;
                            break;
                        }
                    }
                }
                if (f)
                {
                    pamt = "AMT";
                }
                else
                {
                    pamt = "-1";
                }
                // damt is a correlated subquery summing detail amt per document, or the literal -1
                // when the detail configuration has no AMT column.
                List<VmVoucherDetailCfg> det = VMService.GetVoucherDetailConfig(voucher.VoucherID);
                f = false;
                string damt = "";
                for (int i = 0; i < det.Count; i++)
                {
                    //得到单据字段
                    VmVoucherDetailCfg vmdetail = det[i];
                    if (vmdetail.ColumnID != INVALID_COLUMNID)
                    {
                        DicTableColumn col = DCService.GetSingleTableColumn(vmdetail.ColumnID);
                        if (col.ColumnCode == "AMT")
                        {
                            f = true;
                            break;
                        }
                    }
                }
                
                if (f)
                {
                   string tablename= DCService.GetSingleTable(voucher.VoucherDetailTable).TableCode;
                   // A shared table is summed per BILLID; separate tables are linked through the
                   // main table's scope column.
                   if (voucher.VoucherMainTable == voucher.VoucherDetailTable)
                   {
                       damt = string.Format(" (select sum(amt) from  {0}{1} WHERE BILLID = {2}.BILLID) ", UtilityApplicationContext.AppParameters.Schema, tablename, TableAliase);
                   }
                   else
                   {
                       damt = string.Format(" (select sum(amt) from  {0}{1} WHERE {3} = {2}.{3}) ", UtilityApplicationContext.AppParameters.Schema, tablename, TableAliase,table.ScopeColumn);
                   }
                }
                else
                {
                    damt = "-1";
                }
              
                // The document side selects key as vmid, code as vmbm, pamt and damt from the
                // aliased main table, followed by the WHERE text built above.
                string vm = string.Format("select  {1} as vmid,{2} as vmbm,{3} as pamt,{4} as damt from {0}{5} {6}  ", UtilityApplicationContext.AppParameters.Schema,table.KeyColumn, table.CodeColumn, pamt, damt, table.TableCode, TableAliase); 
                string sqlstr = vm + construction.ToString();

                // Must run before the credential SQL is formatted, because that SQL reads
                // credfiltersql. The credential query sums funds per credential, with debit (借)
                // rows counted positive and all others negative, over rows whose subject code
                // starts with any selected code. It then outer-joins t_fmpayimpreco with (+) to
                // get voucherno. Debit 100 and credit 30 give funds 70.
                GetCredFilterwhere();

                //对凭证进行过滤
                string sqlcred = string.Format("select  cd.credid,cd.credtypename||' '||cd.credno as credno,'{3}' as dc, cd.funds,cp.voucherno,'' as rs\r\n                      from \r\n                      (select credid,max(c.credtypename) credtypename,max(c.credno) credno,\r\n                      sum(case when c.dc='{3}' then c.funds else -c.funds end) funds\r\n                      from \r\n                              (select * from {0}v_fmcredense where acctid={1} {4}) c,                             \r\n                              (select subjcode from {0}t_fmsubject where acctid={1} and subjcode in ({2})) s\r\n                      where  c.subjcode like s.subjcode||'%'\r\n                           group by  c.credid) cd,                          \r\n                       (select * from  {0}t_fmpayimpreco where acctid={1}) cp\r\n                      where cd.credid=cp.credid(+) ", UtilityApplicationContext.AppParameters.Schema, AcctID, subjlist,"借",credfiltersql);
                //对两个区分重复键的值
                string sqlstr1 = string.Format("select * from \r\n                                                     ({0}) t_vm full join\r\n                                                    ({1}) t_cd on t_vm.vmbm=t_cd.voucherno ",sqlstr,sqlcred);

                // The full join on vmbm = voucherno keeps documents without a credential and
                // credentials without a document, with nulls on the missing side. The rs column is
                // an empty placeholder filled below.
                DataTable dataTable = ((IFMManageService)FMPayImpConfigService).FindDataBySQL(sqlstr1);
                // When no rows come back, the result grid is emptied and a hint is shown.
                if (dataTable.Rows.Count == 0)
                {
                    PayImpForm.grdResultVoucher.ActiveSheet.Rows.Count = 0;
                    ShowInformationMsg("没有查询到数据。\r\n\r\n以下几种情况可能导致查询不到数据：\t\t\r\n  1、没有业务数据；\r\n  2、查询条件过于严格。");
                    return;
                }
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // A document with no credential, and a credential with no document, each get
                    // their own message. The amount check runs only when both sides are present.
                    if (dataTable.Rows[i]["vmid"].ToString() != "" && dataTable.Rows[i]["credid"].ToString() == "")
                    {
                        dataTable.Rows[i]["rs"] = "未找到与原始单据对应的凭证信息！";
                    }
                    else if (dataTable.Rows[i]["vmid"].ToString() == "" && dataTable.Rows[i]["credid"].ToString() != "")
                    {
                        dataTable.Rows[i]["rs"] = "未找到与凭证信息对应的原始单据！";
                    }
                    else
                    {//执行到此处说明原始表的vmid和凭证数据存放的表中的id都存在
   
                        // Null amounts arrive as empty strings and count as 0.
                        decimal amtp = 0;
                        if(dataTable.Rows[i]["pamt"].ToString()!="")
                        {
                            amtp = Convert.ToDecimal(dataTable.Rows[i]["pamt"].ToString());
                        }
                        decimal amtd = 0;
                        if(dataTable.Rows[i]["damt"].ToString()!="")
                        {
                            amtd = Convert.ToDecimal(dataTable.Rows[i]["damt"].ToString());
                        }
                        decimal  amtc=0;
                        if(dataTable.Rows[i]["funds"].ToString()!="")
                        {
                             amtc = Convert.ToDecimal(dataTable.Rows[i]["funds"].ToString());
                        }
                        // The header amount is compared unless pamt is the literal -1, in which
                        // case the detail sum is used. With pamt -1, damt 150 and funds 120, the
                        // row is marked as an amount mismatch; with funds 150, rs stays empty.
                        if ((pamt == "-1" ? amtd : amtp) != amtc)
                        {
                            
                            dataTable.Rows[i]["rs"] = "原始单据金额和凭证金额不一致！";
                        }
                    }
                    
                }
                // The DataTable is written into the active sheet of the result grid, shifted one
                // column to the right.
                QueryAndShowVoucher(PayImpForm.grdResultVoucher, dataTable);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("查询单据数据时出现异常！", ex);
            }
        }
        
        /// <summary>
        /// 核算要素查询
        /// </summary>
        private void QueryElementVoucher()
        {
            try
            {
                // Element mode uses the same active-row guard and the same WHERE builder as the
                // per-document query.
                if (mPayImpForm.grdVoucher.ActiveSheet.RowCount > 0)
                {
                    StringBuilder construction = new StringBuilder();
                    VmVoucherDefine voucher = (VmVoucherDefine)PayImpForm.grdVoucher.ActiveSheet.Cells[PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex, 0].Tag;

                    DicTable table = DCService.GetSingleTable(voucher.VoucherMainTable);
                    if (!GetVoucherSqlWhere(table, voucher, construction))
                    {
                        return;
                    }

                    string swhere = PayImpForm.txtSubjList.Tag.ToString();
                    string vm = "";
                    // With a separate detail table, detail amounts are grouped by the element
                    // column for documents whose scope value passes the main filter. The "_mc"
                    // column shows "[itemcode]itemname" looked up in t_dicbaseunit.
                    if (voucher.VoucherDetailTable > 0 && voucher.VoucherDetailTable != voucher.VoucherMainTable)
                    {
                        string tablecode = DCService.GetSingleTable(voucher.VoucherDetailTable).TableCode;
                        vm = string.Format(" select {6},(select '['||itemcode||']'||itemname from {0}t_dicbaseunit where itemid={6}) {6}_mc ,\r\n                                   sum(amt) amt from  {0}{1} \r\n                                     WHERE {2} in (select {2} from {0}{3} {4} {5})\r\n                                           group by {6}", UtilityApplicationContext.AppParameters.Schema, tablecode, table.ScopeColumn, table.TableCode, TableAliase, construction.ToString(),elementfield);
                    }
                    else
                    {
                        // With a single table or no detail table, the filtered main table itself
                        // is grouped by the element column.
                        vm= string.Format("select {4}, (select '['||itemcode||']'||itemname from {0}t_dicbaseunit where itemid={4}) {4}_mc ,\r\n                                     sum(amt) amt  \r\n                               from {0}{1} {2}\r\n                               {3}\r\n                              group by {4}",UtilityApplicationContext.AppParameters.Schema, table.TableCode, TableAliase, construction.ToString(),elementfield);
                    }
                    // Again must come before the credential SQL is built, because that SQL
                    // includes credfiltersql.
                    GetCredFilterwhere();
                    // Credentials are grouped by the element column using the same signed debit
                    // sum, and rows whose element value is null are excluded.
                    string sqlcred = string.Format("select {5},(select '['||itemcode||']'||itemname from {0}t_dicbaseunit where itemid=cd.{5}) {5}_mc,\r\n                             '{3}' as dc, cd.funds,'' as rs\r\n                      from \r\n                      (select {5}, sum(case when c.dc='{3}' then c.funds else -c.funds end) funds\r\n                      from \r\n                              (select * from {0}v_fmcredense where acctid={1} {6}) c,                             \r\n                              (select subjcode from {0}t_fmsubject where acctid={1} and subjcode in ({2})) s\r\n                      where  c.subjcode like s.subjcode||'%' and (c.{5} is not null)\r\n                           group by  {5} ) cd  ", UtilityApplicationContext.AppParameters.Schema, AcctID,swhere,"借","",elementfield,credfiltersql);
                    // The full join on the element column pairs document and credential totals per
                    // unit; a unit present on one side only gets nulls on the other.
                    string sqlstr1 = string.Format("select * from \r\n                        ({0}) t_vm full join\r\n                    ({1}) t_cd on t_vm.{2}=t_cd.{2} ",vm,sqlcred,elementfield);

                     DataTable dataTable = ((IFMManageService)FMPayImpConfigService).FindDataBySQL(sqlstr1);
                    if (dataTable.Rows.Count == 0)
                    {
                        PayImpForm.grdResultVoucher.ActiveSheet.Rows.Count = 0;
                        ShowInformationMsg("没有查询到数据。\r\n\r\n以下几种情况可能导致查询不到数据：\t\t\r\n  1、没有业务数据；\r\n  2、查询条件过于严格。");
                        return;
                    }
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        // Exactly one side missing counts as a mismatch. Both missing gives an
                        // empty message. Both present compares the totals: amt 200 with funds 200
                        // clears rs, and amt 200 with funds 180 marks a mismatch.
                        if ((dataTable.Rows[i]["amt"].ToString() == "" && dataTable.Rows[i]["funds"].ToString()!="")
                            ||(dataTable.Rows[i]["amt"].ToString()!="" && dataTable.Rows[i]["funds"].ToString()==""))
                        {
                            dataTable.Rows[i]["rs"] = "原始单据金额和凭证金额不一致！";
                        }
                        if (dataTable.Rows[i]["amt"].ToString() == "" && dataTable.Rows[i]["funds"].ToString()=="")
                        {
                            dataTable.Rows[i]["rs"] = "";
                            continue;
                        }
                        if (dataTable.Rows[i]["amt"].ToString() != "" && dataTable.Rows[i]["funds"].ToString() != "")
                        { 
                           

                            decimal amtp = Convert.ToDecimal(dataTable.Rows[i]["amt"].ToString());
                            decimal amtc = Convert.ToDecimal(dataTable.Rows[i]["funds"].ToString());
                            if (amtp != amtc)
                            {
                                dataTable.Rows[i]["rs"] = "原始单据金额和凭证金额不一致！";
                            }
                            else
                            {
                                dataTable.Rows[i]["rs"] = "";
                            }
                        }
                    }
                    //把结果绑定到界面上
                    QueryAndShowVoucher(PayImpForm.grdResultVoucher, dataTable);

                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("查询单据数据时出现异常！", ex);
            }
        }
        /// <summary>
        /// 根据得到的数据实体拼接成查询语句
        /// </summary>
        /// <param name="payrulemodel"></param>
        /// <returns></returns>
        public string GetWhereSQl(FMPayImpRuleModel payrulemodel)
        {
            try
            {
                // Joins each rule's WHERESQL with " and ", with the first one preceded only by a
                // space. Rules "A=1" and "B=2" give " A=1 and B=2"; an empty rule list gives "".
                StringBuilder construction = new StringBuilder();
                IList<FMPayImpRuleEltModel> rules = payrulemodel.FMPAYIMPRULEELTLIST;
                for (int i = 0; i < rules.Count; i++)
                {
                    if (i > 0)
                    {
                        construction.Append(string.Format(" and {0}", rules[i].WHERESQL));
                    }
                    else
                    {
                        construction.Append(string.Format(" {0}", rules[i].WHERESQL));
                    }
                }
                return construction.ToString();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 依据制定的单据对象，切换原始单据查询时的UIC，从而能够实现不同类型单据的原始单据不一致问题
        /// </summary>
        /// <param name="voucher"></param>
        internal void QueryDetailVouchers(VmVoucherDefine voucher,StringBuilder where)
        {
            try
            {
                // The wait cursor is restored in the finally block, even when the query fails.
                PayImpForm.Cursor = Cursors.WaitCursor;
                PayImpForm.grdDetailVoucher.ContextMenuStrip = null;

                //初始化封装类
                VoucherGridUIC = GetFpSpreadStyle(PayImpForm.grdMainVoucher, PayImpForm.grdDetailVoucher, voucher.VoucherMainTable, voucher.VoucherID, PayImpForm.MenuID);
                //动态产生查询语句
                string detailSql = VoucherGridUIC.DynamicSqlDetail(voucher.VoucherID, mDTableAliase, where.ToString());

                //查询数据
                DataTable dataTable = ((IFMManageService)FMPayImpConfigService).FindDataBySQL(detailSql);

                //显示数据
                QueryAndShowVoucher(PayImpForm.grdDetailVoucher, dataTable);

                // The sum row is added after the data has been written, so it covers the loaded
                // rows.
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

        /// <summary>
        /// 实现数据查询和单据中显示数据
        /// </summary>
        /// <param name="dataGrid"></param>
        /// <param name="data"></param>
        protected void QueryAndShowVoucher(FarPoint.Win.Spread.FpSpread dataGrid, DataTable data)
        {
            try
            {
                // Resetting RowCount to 0 before setting the new count clears any values left from
                // the previous result.
                dataGrid.ActiveSheet.RowCount = 0;
                dataGrid.ActiveSheet.RowCount = data.Rows.Count;

                string value = "";
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    for (int j = 0; j < data.Columns.Count; j++)
                    {
                        // DataTable column j is written to grid column j + 1. "[]", which the
                        // bracketed code-and-name concatenation gives when both parts are empty,
                        // is left blank.
                        value = data.Rows[i][j].ToString();
                        if (!value.Equals("[]"))
                        {
                            dataGrid.ActiveSheet.Cells[i, j + 1].Text = value;
                        }
                        dataGrid.ActiveSheet.Cells[i, j + 1].Locked = true;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 得到FpSpeadControl.FpSpreadStyle对象，将数据初始化为空，必须重写此方法
        /// </summary>
        /// <param name="mainVoucherCtrl">主单FarPoint.Win.Spread.FpSpread对象</param>
        /// <param name="detailVoucherCtrl">明细FarPoint.Win.Spread.FpSpread对象</param>
        /// <param name="mainTableID">主表ID</param>
        /// <param name="voucherID">单据ID</param>
        /// <param name="menuID">菜单ID</param>
        /// <returns>返回FpSpeadControl.FpSpreadStyle</returns>
        protected FpSpreadStyle GetFpSpreadStyle(FarPoint.Win.Spread.FpSpread mainVoucherCtrl, FarPoint.Win.Spread.FpSpread detailVoucherCtrl, int mainTableID, int voucherID, int menuID)
        {
            // Wraps the main and detail grids with the main table, voucher and menu IDs; the third
            // argument is passed as null.
            return new FpSpreadStyle(mainVoucherCtrl, detailVoucherCtrl, null, mainTableID, voucherID, menuID);
        }

        /// <summary>
        /// grdDetailVoucher中选中行发生变化时调用此方法，默认为查询明细单据操作，可根据特定情况重写该方法
        /// </summary>
        protected void grdMainVoucher_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            try
            {           //获取科目项列表，准备查询
                // The selected subject codes restrict the credential lines shown below.
                string swhere = PayImpForm.txtSubjList.Tag.ToString();
                // Both lower grids are cleared first, so a result row with nothing to show leaves
                // them empty.
                PayImpForm.grdDetailVoucher.ActiveSheet.RowCount = 0;
                PayImpForm.grdCredResult.ActiveSheet.RowCount = 0;

                VmVoucherDefine voucher = (VmVoucherDefine)PayImpForm.grdVoucher.ActiveSheet.Cells[PayImpForm.grdVoucher.ActiveSheet.ActiveRowIndex, 0].Tag;
                if (PayImpForm.rbOnebyOne.Checked)
                {
                    // Grid column 1 is DataTable column 0, which is vmid in per-document mode. It
                    // is empty for a credential with no matching document, and then no detail
                    // lines are loaded.
                    String mainValue = PayImpForm.grdResultVoucher.ActiveSheet.Cells[PayImpForm.grdResultVoucher.ActiveSheet.ActiveRowIndex, 1].Text;
                    StringBuilder whereD = new StringBuilder();

                    DicTable table;
                    if (!string.IsNullOrEmpty(mainValue))
                    {
                        if (voucher.VoucherMainTable == voucher.VoucherDetailTable)
                        {
                            //单据主表明细使用统一表存储，则条件应该修改为 xd.BILLID
                            whereD.AppendFormat(" WHERE {0}.BILLID = {1}", mDTableAliase, mainValue);
                        }
                        else
                        {
                            table = DCService.GetSingleTable(voucher.VoucherDetailTable);
                            whereD.AppendFormat(" WHERE {0}.{1} = {2}", mDTableAliase, table.ScopeColumn, mainValue);
                        }
                        QueryDetailVouchers(voucher, whereD);
                    }
                    //显示凭证信息
                    whereD.Length = 0;
                    // Grid column 5 is credid, the first column of the credential half of the
                    // join. The filter keeps that credential's lines whose subject lies under any
                    // selected code, found through a self-join of t_fmsubject on code prefix.
                    string credID = PayImpForm.grdResultVoucher.ActiveSheet.Cells[PayImpForm.grdResultVoucher.ActiveSheet.ActiveRowIndex, 5].Text;
                    if(!string.IsNullOrEmpty(credID))
                    {
                    
                        whereD.AppendFormat(" credid={0}  and subjcode in \r\n                         (select s1.subjcode from t_fmsubject s1,t_fmsubject s2 \r\n                            where s1.acctid={1} and s2.acctid={1}\r\n                                  and s1.subjcode like s2.subjcode||'%'  and s2.subjcode in({2}))", credID,AcctID,swhere);
                            QueryAndShownCredInfo(whereD); 
                    }
                }
                else
                {
                    //通过核算要素查询
                    string mainValue = "";

                    // In element mode, grid column 1 holds the document-side value of the element
                    // column.
                    mainValue = PayImpForm.grdResultVoucher.ActiveSheet.Cells[PayImpForm.grdResultVoucher.ActiveSheet.ActiveRowIndex, 1].Text;

                    StringBuilder where = new StringBuilder();
                    if (!string.IsNullOrEmpty(mainValue))
                    {
                        string wheresql="";
                        // The main filter is rebuilt and wrapped as a subquery returning key
                        // values, so the detail lines are limited to documents that pass the
                        // current conditions. Any validation message is shown again here.
                        DicTable table = DCService.GetSingleTable(voucher.VoucherMainTable);
                        if (!GetVoucherSqlWhere(table, voucher, where))
                        {
                            return;
                        }
                        wheresql = string.Format("select {2} from {0}{1} {3} {4} ", UtilityApplicationContext.AppParameters.Schema, table.TableCode, table.KeyColumn, TableAliase, where.ToString());
                        where.Length = 0;
                        // A shared table filters detail rows by BILLID; separate tables filter by
                        // the detail table's scope column. Both also require the element column to
                        // equal the selected value.
                        if (voucher.VoucherMainTable == voucher.VoucherDetailTable)
                        {
                            where.AppendFormat("  where {0}.{2}={3} and  {0}.BILLID in({1})", mDTableAliase, wheresql, elementfield, mainValue);
                        }
                        else
                        {
                            //单据的主表和明细表不同的时候，
                            //比如出差补助申请和出差长尾的对比
                            DicTable dmDtable = DCService.GetSingleTable(voucher.VoucherDetailTable);
                            where.AppendFormat(" where {0}.{3}={4} and {0}.{1} in ({2})", mDTableAliase, dmDtable.ScopeColumn, wheresql,elementfield,mainValue);
                        }
                        QueryDetailVouchers(voucher, where);
                        
                    }

                    //显示凭证信息
                    where.Length = 0;
                    // Grid column 4 is the credential side's element value, the first column after
                    // the four document-side columns. It filters credential lines by that unit and
                    // by the selected subjects.
                    string credID = PayImpForm.grdResultVoucher.ActiveSheet.Cells[PayImpForm.grdResultVoucher.ActiveSheet.ActiveRowIndex, 4].Text;
                      
                   if(!string.IsNullOrEmpty(credID))
                   {
                       where.AppendFormat(" {3}={0}  and subjcode in \r\n                         (select s1.subjcode from t_fmsubject s1,t_fmsubject s2 \r\n                            where s1.acctid={1} and s2.acctid={1}\r\n                                  and s1.subjcode like s2.subjcode||'%'  and s2.subjcode in({2}))", credID, AcctID, swhere, elementfield);
                       QueryAndShownCredInfo(where); 
                   }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("显示详细信息时发生异常！", ex);
            }
        }

      
        #region 私有方法
        /// <summary>
        /// 查询凭证数据，并把它显示起来
        /// </summary>
        /// <param name="where"></param>
        private void QueryAndShownCredInfo(StringBuilder where)
        {
            List<FMElementModel> credelements;
            // The element list is passed to FindData and decides whether the grid gets seven
            // columns.
            credelements=  credelements = FMElementService.FindAllEltFMElement(ApplicationContext.BusinessParameters.AcctID);
            DataTable dt = CredQueryService.FindData(ApplicationContext.BusinessParameters.AcctID, where.ToString(), credelements);
           
            if (credelements != null && credelements.Count > 0)
            {
                PayImpForm.grdCredResult.ActiveSheet.ColumnCount = 7 ;
            }
            // The grid is bound to the returned table, not filled cell by cell as the other grids
            // are.
            PayImpForm.grdCredResult.DataSource = dt;
        }

        #endregion
  
    }
        #endregion
}
