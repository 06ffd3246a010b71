/*
 * Drives a WinForms screen that imports bank daily reports from Excel sheets and turns them into
 * accounting vouchers. An import checks the sheet, saves a report holding one item per row whose
 * column 1 value is non-zero, and adds it to the report list. Selecting a report fills a detail
 * grid and a leaf-subject grid; the subject grid's first row receives the report total and its
 * last row sums the rows above it. Making vouchers builds debit lines, taken from that subject
 * grid or from the report total, and one credit line per report item, asking for auxiliary
 * elements on each credit line. It does this per checked report or for all of them merged, then
 * saves the voucher, logs it and flags the reports. State shared across handlers lives in the
 * form's controls, the running totalFunds field and the remember flag blnByDefault.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.DC;
using LANDANEX.DC.Model.Table;
using LANDANEX.Framework.ApplicationContext;
using LANDANEX.FM.BLL;
using LANDANEX.FM.BLL.Credense.BankImp;
using LANDANEX.FM.Model.Credense.BankImp;
using LANDANEX.FM.Model.BaseInfo;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.UI.Credense.BankRepImp.Forms;
using LANDANEX.FM.Model.Credense.CredType;
using LANDANEX.FM.Model.Credense.Credense;
using LANDANEX.FM.UI.Common;
using System.Text.RegularExpressions;
using System.IO;
using LANDANEX.FM.Model.CAUser;
using System.Reflection;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.Credense.BankRepImp.UIC
{
    /// <summary>
    /// 银行日报导入制证界面控制类
    /// </summary>
    class FMBankRepImpUIC : FMCredBaseUIC
    {
        /// <summary>
        /// Form whose controls hold all working state; every handler reads and writes it directly,
        /// and the constructor dereferences its controls at once, so it must be fully built when
        /// passed in.
        /// </summary>
        private FMBankRepImpForm mFMBankRepImpForm;
        internal FMBankRepImpForm MFMBankRepImpForm
        {
            get { return mFMBankRepImpForm; }
            set { mFMBankRepImpForm = value; }
        }
         //银行日报导入制证服务接口
        private IFMBankRepImpService fmBankRepImpService;
        /// <summary>
        /// Report service used to save, find, update and delete bank reports; the constructor sets
        /// it once from the factory before any handler can run.
        /// </summary>
        internal IFMBankRepImpService FmBankRepImpService
        {
            get { return fmBankRepImpService; }
            set { fmBankRepImpService = value; }
        }
        //资金合计
        private double totalFunds;
        /// <summary>
        /// Running sum of column 1 amounts for the rows read in the current import. ImportBussData
        /// resets it to 0, CreateFMBankRepImpItem adds each row to it, and the detail grid's 合计
        /// line shows it.
        /// </summary>
        public double TotalFunds
        {
            get { return totalFunds; }
            set { totalFunds = value; }
        }
        //是否修改辅助核算项！
        private Boolean blnByDefault = false;
        //构造函数
        public FMBankRepImpUIC(FMBankRepImpForm fmBankRepImpForm):base(fmBankRepImpForm)
        {
            // The form and the report service are stored before any event is wired, since every
            // handler wired below depends on both.
            MFMBankRepImpForm = fmBankRepImpForm;
            FmBankRepImpService = FMBOFactory.GetFMBankRepImpService();
            //帮定“关闭”、“导入”事件
            MFMBankRepImpForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tlbMain_ToolClick);
            //绑定科目Speadsheet的值改变
            MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.CellChanged += new SheetViewEventHandler(FpsSubject_Changed);
            // Changing the selected report redraws the detail grid and the leaf-subject grid
            // through DisplayCredenseToGrid.
            MFMBankRepImpForm.lsvReportNo.SelectedIndexChanged += new EventHandler(lsvReportNo_SelectedIndexChanged);
            //绑定右键菜单“已制证”
            MFMBankRepImpForm.cmsItemIsCre.Click += new EventHandler(cmsItemIsCre_Click);
            //绑定右键菜单“未制证”
            MFMBankRepImpForm.cmdItemIsNotCre.Click += new EventHandler(cmdItemIsNotCre_Click);
            //绑定摘要按钮
            MFMBankRepImpForm.txtAbst.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(txtAbst_EditorButtonClick);
            // The abstract-template box starts disabled and stays editable only while the
            // special-abstract check box is ticked; CreateAbstName also ignores the template
            // whenever that box is unticked.
            mFMBankRepImpForm.chkUseSpecialAbst.CheckStateChanged += new EventHandler(chkUseSpecialAbst_CheckStateChanged);
            mFMBankRepImpForm.txtAbst.Enabled = false;
        }

        private void chkUseSpecialAbst_CheckStateChanged(object sender, System.EventArgs e)
        {
            // Mirrors the check box state onto txtAbst.Enabled, so a template can only be picked
            // while the box is ticked.
            if (mFMBankRepImpForm.chkUseSpecialAbst.Checked)
            {
                mFMBankRepImpForm.txtAbst.Enabled = true;
            }
            else
            {
                mFMBankRepImpForm.txtAbst.Enabled = false;
            }
        }
        /// <summary>
        /// Form load fills the combos, the subject grid and the report list through InitFormInfo,
        /// which shows its own errors; this catch covers anything raised outside it.
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                //初始化数据
                InitFormInfo();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMBankRepImpForm, ex, "窗体加载出现异常！");
            }
        }

        private void txtAbst_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            ElementItem elt = new ElementItem();
            // Opens the abstract picker for the current account. When a choice is made, the item's
            // name is shown and the Tag ends up holding the FMAcctAbstModel found by its ID, which
            // CreateAbstName casts back.
            elt = FMPTElementService.GetSingleAbstItemByForm(ApplicationContext.BusinessParameters.AcctID);
            // A null code means nothing was picked, so the text and Tag keep whatever they held
            // before.
            if (elt.ElementItemCode!=null)
            {
                MFMBankRepImpForm.txtAbst.Tag = elt.ElementItemID;
                MFMBankRepImpForm.txtAbst.Text = elt.ElemnetItemName;        
                MFMBankRepImpForm.txtAbst.Tag = AcctAbstService.FindByAbstID(elt.ElementItemID);
            }
        }

        /// <summary>
        /// 工具栏按钮点击事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlbMain_ToolClick(object sender, ToolStripItemClickedEventArgs e)
        {
            // Branches on the clicked item's caption text, so changing a toolbar item's text
            // disconnects it from its branch here.
            switch (e.ClickedItem.Text)
            {
                // Import path: account, term and period checks must all pass before the file
                // dialog opens.
                case "导入": //excel导入
                    try
                    {
                        string errMsg = "";
                        // Import is refused unless the credential service accepts a new voucher
                        // for this account and business parameters; its message is shown as given.
                        if (!CredenseService.ValidateNewCred(ApplicationContext.BusinessParameters.AcctID, FMBusinessParas, ref errMsg))
                        {
                            ShowInformationMsg(errMsg);
                            return;
                        }
                        #region "增加关账的限制"
                        // The accounting term found for the login time must still have status
                        // "活动"; any other status blocks the import.
                        if (LANDANEX.FM.BLL.FMBOFactory.GetFMAccountTermService().FindAccountTerm(ApplicationContext.BusinessParameters.AcctID, ApplicationContext.BusinessParameters.UserLoginTime).TERMSTATUS != "活动")
                        {
                            ShowInformationMsg("当前登录月份已经月结，不能再导入数据！");
                            return;
                        }
                        // The picker date formatted as year-month must begin with AcctTerm, so
                        // only dates inside the current accounting term can be imported.
                        if (!MFMBankRepImpForm.dtpImportDate.Value.ToString("yyyy-MM").StartsWith(ApplicationContext.BusinessParameters.AcctTerm))
                        {
                            ShowInformationMsg("不是当前会计期间，不能导入数据！");
                            return;
                        }
                        #endregion
                        // The file is imported only when the dialog returns OK; afterwards the
                        // currently selected report is redisplayed, which is not necessarily the
                        // one just appended.
                        if (MFMBankRepImpForm.dlgFileOpen.ShowDialog() == DialogResult.OK)
                        {
                            ImportBussData(ref errMsg);
                            if (errMsg != "")
                            {
                                ShowInformationMsg(errMsg);
                            }
                            if (MFMBankRepImpForm.lsvReportNo.SelectedItem != null)
                            {
                                DisplayCredenseToGrid((FMBankRepImpModel)MFMBankRepImpForm.lsvReportNo.SelectedItem);
                            }
                            
                        }
                        // Re-attaches the subject total handler that InitFormInfo detached during
                        // setup.
                        MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.CellChanged += new SheetViewEventHandler(FpsSubject_Changed);
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.ShowEx(MFMBankRepImpForm, ex, "关闭窗口出现异常！");
                        throw ex;
                    }
                    break;
                // Voucher path: repeats the import checks, then validates the attachment count
                // before building vouchers from the checked reports.
                case "制证": //制证
                    try
                    {
                        // flag carries the result of the last CreateCredense call and decides
                        // whether the success message appears.
                        bool flag = true;
                        string errMsg = "";
                        if (!CredenseService.ValidateNewCred(ApplicationContext.BusinessParameters.AcctID, FMBusinessParas, ref errMsg))
                        {
                            ShowInformationMsg(errMsg);
                            return;
                        }
                        #region "增加关账的限制"
                        // Same term and period checks as the import path, so vouchers are only
                        // made while the term is open and the picker date lies in it.
                        if (LANDANEX.FM.BLL.FMBOFactory.GetFMAccountTermService().FindAccountTerm(AcctID, ApplicationContext.BusinessParameters.UserLoginTime).TERMSTATUS != "活动")
                        {
                            ShowInformationMsg("当前登录月份已经月结，不能再导入数据！");
                            return;
                        }
                        if (!MFMBankRepImpForm.dtpImportDate.Value.ToString("yyyy-MM").StartsWith(ApplicationContext.BusinessParameters.AcctTerm))
                        {
                            ShowInformationMsg("不是当前会计期间，不能导入数据！");
                            return;
                        }
                        #endregion
                        //验证附件数量
                        if (!IsValidAppendCount())
                        {
                            ShowInformationMsg("附件数量输入不合法！");
                            return;
                        }
                        // Nothing happens when no report is checked; the checked items, not the
                        // selected one, are what get turned into vouchers.
                        if (MFMBankRepImpForm.lsvReportNo.CheckedItems.Count == 0)
                            return;
                        //创建银行实体
                        List<FMBankRepImpModel> fmBankRepImpList = new List<FMBankRepImpModel>();

                        ///如果选择多个，判断是否合并生成一张凭证
                        bool isCredenseCreated = false;

                        // The merge question is asked only for two or more checked reports; a
                        // single checked report always gets its own voucher.
                        if (MFMBankRepImpForm.lsvReportNo.CheckedItems.Count > 1)
                        {
                            if (ShowQuestionMsg("是否合并生成一张凭证？", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                isCredenseCreated = true;
                            }
                            else
                            {
                                isCredenseCreated = false;
                            }
                        }

                        foreach (var citem in MFMBankRepImpForm.lsvReportNo.CheckedItems)
                        {
                            FMBankRepImpModel curFmBankRepImp = (FMBankRepImpModel)citem;
                            // Only the checked report that is also the selected one is marked
                            // CREADFROMJM. That makes CreateCredense take its debits from the
                            // editable leaf-subject grid, which is the grid currently showing that
                            // report.
                            if (citem == MFMBankRepImpForm.lsvReportNo.SelectedItem)
                            {
                                curFmBankRepImp.CREADFROMJM = true;
                            }
                            else
                            {
                                curFmBankRepImp.CREADFROMJM = false;
                            }
                            // Unmerged: the list is cleared and reused with one report per call,
                            // so each report gets its own voucher, and the loop stops at the first
                            // report whose voucher fails.
                            if (isCredenseCreated == false)
                            {
                                fmBankRepImpList.Clear();
                                fmBankRepImpList.Add(curFmBankRepImp);
                                flag = CreateCredense(fmBankRepImpList);
                                if (!flag)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                // Merged: reports are only collected here and saved together as
                                // one voucher after the loop.
                                fmBankRepImpList.Add(curFmBankRepImp);
                            }
                        }

                        if (fmBankRepImpList.Count > 0)
                        {
                            if (isCredenseCreated == true)
                            {
                                flag = CreateCredense(fmBankRepImpList);
                            }
                        }
                        else
                        {
                            return;
                        }
                        // Reloads the list in mode 0 whether or not the last voucher succeeded;
                        // the success message depends on flag.
                        InitReportList(0);
                        if (flag)
                        {
                            ShowInformationMsg("凭证制证成功！");
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.ShowEx(MFMBankRepImpForm, ex, "制证出现异常！");
                    }
                    break;
                // Delete path: each checked report is deleted by its REPORTID through the report
                // service.
                case "删除"://删除
                    try
                    {
                        string errMsg = "";
                        bool isDeleted = false;
                        // isDeleted keeps only the result of the last delete call, and that value
                        // alone decides the list refresh and the success message.
                        foreach (var citem in MFMBankRepImpForm.lsvReportNo.CheckedItems)
                        {
                            FMBankRepImpModel curFmBankRepImp = (FMBankRepImpModel)citem;
                            isDeleted=FmBankRepImpService.DeleteFMBankRepImp(curFmBankRepImp.REPORTID, ref errMsg);
                        }
                        if (isDeleted)
                        {
                            InitReportList(0);
                            ShowInformationMsg("删除日报成功！");
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    break;
                // Shows the operation log through the base class.
                case "日志": //日志查看
                    ShowOperateLogInfo();
                    break;
                // Close path: closes the form; an error is shown and then passed on.
                case "关闭":
                    try
                    {
                        //关闭窗口
                        MFMBankRepImpForm.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.ShowEx(MFMBankRepImpForm, ex, "关闭窗口出现异常！");
                        throw ex;
                    }
                    break;
            }
        }
        /// <summary>
        /// 银行日报列表选择改变事件响应
        /// </summary>
        private void lsvReportNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null selection, such as after the list's Items are cleared, is skipped so no
                // grid is redrawn.
                FMBankRepImpModel fmReportRepImp = (FMBankRepImpModel)MFMBankRepImpForm.lsvReportNo.SelectedItem;
                if (fmReportRepImp != null)
                {
                    DisplayCredenseToGrid(fmReportRepImp);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 科目的合计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FpsSubject_Changed(object sender, SheetViewEventArgs e)
        {
            try
            {
                // Recomputes the total row: every row except the last is parsed and summed into
                // the last row's column 2, and text that does not parse counts as 0. With three
                // rows holding 100, "x" and an old total, row 2 becomes 100.
                Double sum = 0;
                // iRowCount includes the total row, which is why the loop stops one row short of
                // it.
                int iRowCount = MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.RowCount;
                string subj = MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[1, 2].Text;
                for (int i = 0; i < iRowCount - 1; i++)
                {
                    double cellValue;
                    double.TryParse(MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[i, 2].Text, out cellValue);
                    sum += cellValue;
                }
                MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[iRowCount - 1, 2].Text = Convert.ToString(sum);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 已制证右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsItemIsCre_Click(object sender, EventArgs e)
        {
            try
            {
                // Made view: import, delete and voucher buttons are disabled and the list is
                // reloaded in mode 1.
                MFMBankRepImpForm.tsbImp.Enabled = false;
                MFMBankRepImpForm.tsbDelete.Enabled = false;
                mFMBankRepImpForm.tsbMakeCred.Enabled = false;
                InitReportList(1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 未制证右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdItemIsNotCre_Click(object sender, EventArgs e)
        {
            try
            {
                // Unmade view: the three buttons are enabled again and the list is reloaded in
                // mode 0.
                MFMBankRepImpForm.tsbImp.Enabled = true;
                MFMBankRepImpForm.tsbDelete.Enabled = true;
                mFMBankRepImpForm.tsbMakeCred.Enabled = true;
                InitReportList(0);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 窗口数据初始化
        /// </summary>
        private void InitFormInfo()
        {
            // The subject total handler is detached first, so that building the subject grid does
            // not run it; the import branch of tlbMain_ToolClick attaches it again after each
            // import.
            try
            {
                //取消科目值改变事件绑定
                MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.CellChanged -= new SheetViewEventHandler(FpsSubject_Changed);
                RLevelModel rLevelModel = null;
                //初始化级次数据
                rLevelModel = new RLevelModel(1, "中央");
                // Level IDs run from 1 to 4; index 3, selected below, is the "县、区" entry, whose
                // name CreateAbstName puts at the start of the default abstract.
                MFMBankRepImpForm.cmbRLevel.Items.Add(rLevelModel);
                rLevelModel = new RLevelModel(2, "省");
                MFMBankRepImpForm.cmbRLevel.Items.Add(rLevelModel);
                rLevelModel = new RLevelModel(3, "市");
                MFMBankRepImpForm.cmbRLevel.Items.Add(rLevelModel);
                rLevelModel = new RLevelModel(4, "县、区");
                MFMBankRepImpForm.cmbRLevel.Items.Add(rLevelModel);
                //设置默认级次：县级
                MFMBankRepImpForm.cmbRLevel.SelectedIndex = 3;
                //初始化填报口径数据
                RPartModel rPartModel = null;
                // Report scope IDs 1 and 2; index 0, "本级", is preselected and its ID is stored as
                // RPART on each import.
                rPartModel = new RPartModel(1, "本级");
                MFMBankRepImpForm.cmbRPart.Items.Add(rPartModel);
                rPartModel = new RPartModel(2, "全辖");
                MFMBankRepImpForm.cmbRPart.Items.Add(rPartModel);
                //设置默认值
                MFMBankRepImpForm.cmbRPart.SelectedIndex = 0;
                //初始化科目FPS
                InitLeafSubjectGrid();
                //初始化凭证类型
                List<FMCredTypeModel> fmCredTypes = CredTypeService.Select(ApplicationContext.BusinessParameters.AcctID);
                // Voucher types of the account fill the combo; with an empty list, setting index 0
                // throws, the catch shows the error and the report list is left unloaded.
                foreach (FMCredTypeModel item in fmCredTypes)
                {
                    MFMBankRepImpForm.cmbCredenseType.Items.Add(item);
                }
                MFMBankRepImpForm.cmbCredenseType.SelectedIndex = 0;
                // The report list is loaded last because DisplayCredenseToGrid writes into the
                // subject grid built just above.
                InitReportList(0);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMBankRepImpForm, ex, "InitFormInfo出现异常！");
            }
        }
        /// <summary>
        /// 初始化银行日报List及右键菜单
        /// </summary>
        /// <param name="isCreate"></param>
        private void InitReportList(int isCreate)
        {
            try
            {
                // The list is cleared first so reloads do not duplicate items; isCreate 0 loads
                // with FindFMBankRepImpAll, and any other value loads with
                // FindFMBankRepImpCreateAll.
                MFMBankRepImpForm.lsvReportNo.Items.Clear();
                //读取全部数据
                List<FMBankRepImpModel> fmBankRepImpList = new List<FMBankRepImpModel>();
                if (isCreate == 0)
                {
                    fmBankRepImpList = FmBankRepImpService.FindFMBankRepImpAll(ApplicationContext.BusinessParameters.AcctID);
                }
                else
                {
                    fmBankRepImpList = FmBankRepImpService.FindFMBankRepImpCreateAll(ApplicationContext.BusinessParameters.AcctID);
                }
                for (int i = 0; i < fmBankRepImpList.Count; i++)
                {
                    MFMBankRepImpForm.lsvReportNo.Items.Add(fmBankRepImpList[i]);
                }
                //显示日报数据
                if (fmBankRepImpList.Count != 0)
                {
                    // The first report's figures are drawn even though no list item is selected
                    // here.
                    DisplayCredenseToGrid(fmBankRepImpList[0]);
                }
                else
                {
                    // With no reports, the subject grid is rebuilt with zeros and the detail grid
                    // is emptied, so no earlier figures remain visible.
                    InitLeafSubjectGrid();
                    //清空日报的grid
                    MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Rows.Count = 0;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 初始化科目Grid
        /// </summary>
        private void InitLeafSubjectGrid()
        {
            try
            {
                // Leaf subjects found for the account with the argument "101" become one row each,
                // followed by one extra row for the total.
                List<FMSubjectModel> subjectList = FMSubjectService.FindAllIsLeafFMSubject(AcctID, "101");
                CurrencyCellType curencyType = new CurrencyCellType();
                TextCellType textType = new TextCellType();
                NumberCellType numType = new NumberCellType();
                // Number cells in both grids accept values from -9999999999.99 to 9999999999.99.
                numType.MaximumValue = 9999999999.99;
                numType.MinimumValue = -9999999999.99;
                //根据收入科目计算行数
                MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.RowCount = subjectList.Count + 1;
                MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[subjectList.Count, 0].Text = "总计";
                MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[subjectList.Count, 2].CellType = numType;
                MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[subjectList.Count, 2].Text = Convert.ToString(0);
                MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[subjectList.Count, 0].Locked = true;
                MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[subjectList.Count, 1].Locked = true;
                MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[subjectList.Count, 2].Locked = true;
                // Code and name columns are locked, leaving only the amount column editable. Each
                // row's code cell Tag holds the subject model, which CreateCredense reads back to
                // get SUBJID.
                for (int i = 0; i < subjectList.Count; i++)
                {
                    MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[i, 0].CellType = textType;
                    MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[i, 2].CellType = numType;
                    MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[i, 0].Locked = true;
                    MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[i, 1].Locked = true;
                    MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[i, 0].Text = subjectList[i].SUBJCODE;
                    MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[i, 1].Text = subjectList[i].SUBJNAME;
                    MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[i, 2].Text = Convert.ToString(0);
                    MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[i, 0].Tag = subjectList[i];
                    MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[i, 2].CellType = numType;
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMBankRepImpForm, ex, "初始化时出现异常！");
            }
        }

        /// <summary>
        /// 导入业务数据
        /// </summary>
        /// <param name="errMsg">错误消息</param>
        private void ImportBussData(ref string errMsg)
        {
            try
            {
                // A missing file ends the import with a message left in errMsg for the caller to
                // show.
                if (!File.Exists(MFMBankRepImpForm.dlgFileOpen.FileName))
                {
                    errMsg = "文件不存在！";
                    return;
                }
                // Sheet 0 of the workbook is loaded into fpsBankRepDetail, which all later reads
                // use; the results are drawn into fpsBankRepDetail1.
                MFMBankRepImpForm.fpsBankRepDetail.ActiveSheet.OpenExcel(MFMBankRepImpForm.dlgFileOpen.FileName, 0);
                // Nothing is saved unless the sheet passes validation; IsValidExcel leaves its
                // message in errMsg.
                if (!IsValidExcel(ref errMsg))
                {
                    return;
                }
                //创建银行日报实体；
                FMBankRepImpModel fmBankRepImp = new FMBankRepImpModel();

                // The custom format fixes the picker text as yyyy-MM-dd, which becomes REPORTDATE
                // and is the layout CreateAbstName's substrings expect.
                MFMBankRepImpForm.dtpImportDate.Format = DateTimePickerFormat.Custom;
                MFMBankRepImpForm.dtpImportDate.CustomFormat = "yyyy-MM-dd";

                fmBankRepImp.REPORTDATE = MFMBankRepImpForm.dtpImportDate.Text;
                // Level and scope IDs come from the combos that InitFormInfo fills and preselects.
                fmBankRepImp.RLEVEL = ((RLevelModel)MFMBankRepImpForm.cmbRLevel.SelectedItem).RLevelId;
                fmBankRepImp.RPART = ((RPartModel)MFMBankRepImpForm.cmbRPart.SelectedItem).RPartId;
                fmBankRepImp.MAKER = ApplicationContext.BusinessParameters.UserID;
                
                //重置合计
                totalFunds = 0;
                //读取excel数据,创建银行日报明细实体
                int rowIndex = 1;
                List<FMBankRepImpItemModel> fmBankRepImpItemList = new List<FMBankRepImpItemModel>();
                FMBankRepImpItemModel fmBankRepImpItem = null;
                // Reading starts at row 1, past the header row 0, and stops at the first row whose
                // column 0 is empty, the same rule IsValidExcel uses.
                while (true)
                {
                    //读到最后一行退出读取
                    if (MFMBankRepImpForm.fpsBankRepDetail.ActiveSheet.Cells[rowIndex, 0].Text == "")
                    {
                        break;
                    }
                    // Rows whose column 1 value is zero still pass through CreateFMBankRepImpItem,
                    // so they appear in the detail grid and add 0 to totalFunds, but they are not
                    // added to the saved item list.
                    if (Convert.ToDecimal(mFMBankRepImpForm.fpsBankRepDetail.ActiveSheet.Cells[rowIndex, 1].Value) == 0)
                    {
                        fmBankRepImpItem = CreateFMBankRepImpItem(rowIndex);
                        rowIndex++;
                    }
                    else
                    {
                        //创建银行日报明细实体
                        fmBankRepImpItem = CreateFMBankRepImpItem(rowIndex);

                        fmBankRepImpItemList.Add(fmBankRepImpItem);
                        rowIndex++;
                    }
                }
                fmBankRepImp.FmBankRepImpItemList = fmBankRepImpItemList;
                //保存FMBankRepImpModel,同时获取银行日报Id
                FmBankRepImpService.CreateFMBankRepImp(ApplicationContext.BusinessParameters.AcctID, fmBankRepImp, ref errMsg);
                //添加到List
                fmBankRepImp = null;
                // The saved report is read back as the one with the highest ID for the account and
                // appended to the list, so the list item carries its stored ID and items.
                fmBankRepImp = FmBankRepImpService.FindMaxIdFMBankRepImp(ApplicationContext.BusinessParameters.AcctID);
                if (fmBankRepImp != null)
                {
                    MFMBankRepImpForm.lsvReportNo.Items.Add(fmBankRepImp);
                }
            }
            catch (Exception ex)
            {
                // Failures during import are shown here and not passed to the caller, so errMsg
                // may stay empty after a failed import.
                MessageBoxEx.ShowEx(MFMBankRepImpForm, ex, "ImportBussData出现异常！");
            }
        }
        /// <summary>
        /// Excel合法性验证
        /// </summary>
        /// <returns>验证结果</returns>
        private bool IsValidExcel(ref string errMsg)
        {
            try
            {
                bool flag = true;
                // Row i starts at 1 to skip the header and moves down until column 0 is empty.
                int i = 1;
                while (true)
                {
                    if (MFMBankRepImpForm.fpsBankRepDetail.ActiveSheet.Cells[i, 0].Text == "")
                        break;
                    // Columns 1 and 2 are converted only to test their format; a FormatException
                    // from either ends the scan with the amount-format message.
                    string subjectCode = MFMBankRepImpForm.fpsBankRepDetail.ActiveSheet.Cells[i, 0].Text;
                    FMSubjectModel subject = FMSubjectService.FindFMSubject(AcctID, subjectCode);
                    // An unknown subject marks the sheet invalid but the scan goes on, so errMsg
                    // ends up naming the last unknown subject; i + 1 gives the 1-based sheet row,
                    // so i = 1 is reported as 第2行.
                    if (subject == null)
                    {
                        errMsg = "第" + (i + 1) + "行导入科目“" + subjectCode + "”不存在！";
                        flag = false;
                    }

                    //科目明细科目
                    Convert.ToDouble(MFMBankRepImpForm.fpsBankRepDetail.ActiveSheet.Cells[i, 1].Text);
                    //科目明细金额
                    Convert.ToDouble(MFMBankRepImpForm.fpsBankRepDetail.ActiveSheet.Cells[i, 2].Text);
                    i = i + 1;
                }
                // i still at 1 means row 1 was already empty, so the sheet holds no data rows.
                if (i == 1)
                {
                    errMsg = "Excel没有数据！";
                    flag = false;
                }
                return flag;
            }
            catch (FormatException)
            {
                // Only FormatException is turned into a false result with a message; any other
                // exception goes to the caller.
                errMsg = "Excel金额格式不正确！";
                return false;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 创建银行日报明细实体
        /// </summary>
        /// <param name="rowIndex">Grid行索引</param>
        /// <returns>银行日报明细实体</returns>
        public FMBankRepImpItemModel CreateFMBankRepImpItem(int rowIndex)
        {
            try
            {
                // Reads one sheet row: column 0 holds the subject code, column 1 is stored as
                // FUNDS and column 2 as AMOUNT.
                string subjectCode = MFMBankRepImpForm.fpsBankRepDetail.ActiveSheet.Cells[rowIndex, 0].Text;
                // Unlike the validation, these conversions are not guarded. IsValidExcel must have
                // passed for the same rows first.
                double subAmount = Convert.ToDouble(MFMBankRepImpForm.fpsBankRepDetail.ActiveSheet.Cells[rowIndex, 1].Text);
                double cashAmount = Convert.ToDouble(MFMBankRepImpForm.fpsBankRepDetail.ActiveSheet.Cells[rowIndex, 2].Text);
                // The lookup is not null-checked. The subject must exist, which IsValidExcel
                // guarantees for rows it has checked.
                FMSubjectModel subject = FMSubjectService.FindFMSubject(AcctID, subjectCode);

                FMBankRepImpItemModel fmBankRepImpItem = new FMBankRepImpItemModel();
                fmBankRepImpItem.SUBJID = subject.SUBJID;
                fmBankRepImpItem.FUNDS = subAmount;
                fmBankRepImpItem.AMOUNT = cashAmount;
                // ITEMNO is the sheet row index, so rows left out for a zero amount leave gaps in
                // the numbering.
                fmBankRepImpItem.ITEMNO = rowIndex;
                //计算合计
                totalFunds += subAmount;

                #region 添加日报明细Grid
                // Each call grows the detail grid to rowIndex + 1 rows and writes this row at
                // rowIndex - 1 and the 合计 line at rowIndex; the next call overwrites that line
                // with its own data. After rowIndex 1 and 2, rows 0-1 hold data and row 2 holds
                // 合计.
                MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.RowCount = rowIndex + 1;
                CurrencyCellType cType = new CurrencyCellType();
                TextCellType tType = new TextCellType();
                NumberCellType numType = new NumberCellType();
                numType.MaximumValue = 9999999999.99;
                numType.MinimumValue = -9999999999.99;
                //锁定设置
                MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowIndex - 1, 0].Locked = true;
                MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowIndex - 1, 1].Locked = true;
                MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowIndex - 1, 2].Locked = true;
                MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowIndex - 1, 3].Locked = true;
                MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowIndex, 2].Locked = true;
                MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowIndex, 0].Locked = true;
                //设置类型
                MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowIndex - 1, 0].CellType = tType;
                MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowIndex - 1, 1].CellType = tType;
                MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowIndex - 1, 2].CellType = numType;
                MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowIndex - 1, 3].CellType = numType;
                MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowIndex, 2].CellType = numType;

                MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowIndex - 1, 0].Text = Convert.ToString(subject.SUBJCODE);
                MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowIndex - 1, 1].Text = Convert.ToString(subject.SUBJNAME);
                MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowIndex - 1, 2].Text = Convert.ToString(subAmount);
                MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowIndex - 1, 3].Text = Convert.ToString(cashAmount);
                MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowIndex, 0].Text = "合计";
                // TotalFunds reads the field updated just above, so the 合计 line shows the sum of
                // all rows read so far.
                MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowIndex, 2].Text = Convert.ToString(TotalFunds);
                #endregion
                #region 计算科目合计
                // The subject grid gets the running total in row 0, zeros in the rows between and
                // the total again in its last row, replacing any split typed there earlier.
                mFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[0, 2].Text = Convert.ToString(totalFunds);
                for (int i = 1; i < MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.RowCount - 1; i++)
                {
                    mFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[i, 2].Text = Convert.ToString(0);
                }
                mFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.RowCount - 1, 2].Text = Convert.ToString(TotalFunds);
                #endregion
                return fmBankRepImpItem;
            }
            catch (Exception ex)
            {
                // Errors are shown here and a new, unfilled item is returned instead of a result.
                MessageBoxEx.ShowEx(MFMBankRepImpForm, ex, "CreateFMBankRepImpItem出现异常！");
                return new FMBankRepImpItemModel();
            }
        }

        /// <summary>
        /// 创建凭证
        /// </summary>
        /// <param name="fmBankRepImpList">日报实体集合</param>
        /// <returns>创建结果</returns>
        private bool CreateCredense(List<FMBankRepImpModel> fmBankRepImpList)
        {
            // blnIsTrue becomes true only after saving, logging and flagging every report have all
            // completed.
            bool blnIsTrue = false;
            try
            {
                // The picker format is fixed first so MAKEDATE and the abstract substrings read
                // yyyy-MM-dd text.
                MFMBankRepImpForm.dtpImportDate.Format = DateTimePickerFormat.Custom;
                MFMBankRepImpForm.dtpImportDate.CustomFormat = "yyyy-MM-dd";
                //创建凭证实体
                FMCredenseModel credense = new FMCredenseModel();
                // The voucher ID comes from GetSno before any line is built, because every line
                // copies it into CREDID.
                credense.CREDID = CredenseService.GetSno();
                credense.MAKEDATE = MFMBankRepImpForm.dtpImportDate.Text;
                credense.MAKETIME = CredenseService.GetServerData().ToString("HH:mm:ss");
                credense.MAKER = ApplicationContext.BusinessParameters.UserID;
                credense.ACCTID = ApplicationContext.BusinessParameters.AcctID;
                credense.ACCTTERM = ApplicationContext.BusinessParameters.AcctTerm;
                credense.CREDTYPEID = GetCredenseTypeId();
                // The voucher number is requested only after account, term and type are on the
                // model, so all of them are visible to GetCredNo.
                credense.CREDNO = CredenseService.GetCredNo(credense);
                credense.CREDSTATUS = 1;
                credense.ISAUTO = 1;
                //创建凭证明细集合
                List<FMCredItemModel> fmItemList = new List<FMCredItemModel>();
                // itemReconNo numbers lines across all reports in one voucher: two reports of two
                // items each, taking the total path, give debit 1, credits 2-3, debit 4 and
                // credits 5-6.
                int itemReconNo = 0;
                if (fmBankRepImpList.Count > 0)
                {
                    foreach (FMBankRepImpModel fmBankRepImp in fmBankRepImpList)
                    {
                        // A per-report local that hides the field of the same name; it sums only
                        // this report's stored FUNDS.
                        double totalFunds = 0;

                        FMCredItemModel fmItemModel = new FMCredItemModel();
                        //创建借贷方
                        if (fmBankRepImp.CREADFROMJM)
                        {
                            // JM path: one debit line for each subject row with a non-zero amount,
                            // skipping the last total row, so a split typed into the grid becomes
                            // several debit lines.
                            for (int i = 0; i < MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Rows.Count - 1; i++)
                            {
                                fmItemModel = new FMCredItemModel();
                                // Grid text is parsed with Convert.ToDecimal; InitLeafSubjectGrid
                                // and DisplayCredenseToGrid fill these cells with numeric text.
                                fmItemModel.FUNDS = Convert.ToDecimal(MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[i, 2].Text);
                                if (fmItemModel.FUNDS != 0)
                                {
                                    fmItemModel.CREDID = credense.CREDID;
                                    FMSubjectModel fmSubjectModel = (FMSubjectModel)(MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[i, 0].Tag);
                                    fmItemModel.SUBJID = fmSubjectModel.SUBJID;
                                    fmItemModel.RECOID = CredenseService.GetCredRecoID();
                                    fmItemModel.DC = "借";
                                    //获取凭证摘要
                                    fmItemModel.ABSTNAME = CreateAbstName(credense,fmItemModel);
                                    fmItemModel.RECONO = itemReconNo + 1;
                                    itemReconNo++;
                                    fmItemList.Add(fmItemModel);
                                }
                            }
                        }
                        else
                        {
                            //统计汇总金额
                            for (int i = 0; i < fmBankRepImp.FmBankRepImpItemList.Count; i++)
                            {
                                // Total path: the debit is the sum of the stored item FUNDS,
                                // posted to the subject tagged on subject grid row 0.
                                totalFunds += fmBankRepImp.FmBankRepImpItemList[i].FUNDS;
                            }
                            fmItemModel.FUNDS = Convert.ToDecimal(totalFunds);
                            // A zero total adds no debit line, but the credit lines below are
                            // still added.
                            if (fmItemModel.FUNDS != 0)
                            {
                                fmItemModel.CREDID = credense.CREDID;
                                FMSubjectModel fmSubjectModel = (FMSubjectModel)(MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[0, 0].Tag);
                                fmItemModel.SUBJID = fmSubjectModel.SUBJID;
                                fmItemModel.RECOID = CredenseService.GetCredRecoID();
                                fmItemModel.DC = "借";
                                //获取凭证摘要
                                fmItemModel.ABSTNAME = CreateAbstName(credense,fmItemModel);
                                fmItemModel.RECONO = itemReconNo + 1;
                                itemReconNo++;
                                fmItemList.Add(fmItemModel);
                            }
                        }
                        //定义辅助核算预填以及借贷方辅助核算值
                        Dictionary<string, string> dicPreElement = new Dictionary<string, string>();
                        // One credit line per stored item; dicPreElement is created anew for each
                        // report, so remembered element values carry over only between items of
                        // the same report.
                        for (int i = 0; i < fmBankRepImp.FmBankRepImpItemList.Count; i++)
                        {
                            //创建贷方
                            fmItemModel = new FMCredItemModel();
                            fmItemModel.RECOID = CredenseService.GetCredRecoID();
                            fmItemModel.CREDID = credense.CREDID;
                            fmItemModel.SUBJID = fmBankRepImp.FmBankRepImpItemList[i].SUBJID;
                            //添加辅助核算项
                            AddCredItemElement(fmBankRepImp.REPORTCODE, fmItemModel,dicPreElement);
                            fmItemModel.DC = "贷";
                            //获取凭证摘要
                            fmItemModel.ABSTNAME = CreateAbstName(credense, fmItemModel);
                            fmItemModel.FUNDS = Convert.ToDecimal(fmBankRepImp.FmBankRepImpItemList[i].FUNDS);
                            fmItemModel.RECONO = itemReconNo + 1;
                            itemReconNo++;
                            fmItemList.Add(fmItemModel);
                        }
                    }
                }
                credense.CREDITEM = fmItemList;
                //更新凭证
                int updateCount = 0;
                string errMsg = "";
                // If saving fails, its message is shown and false is returned before anything is
                // logged or any report is flagged.
                if (!CredenseService.SaveCred(ApplicationContext.BusinessParameters.AcctID, FMBusinessParas, credense, ref updateCount, ref errMsg))
                {
                    ShowInformationMsg(errMsg);
                    return false;
                }
                // SaveCred reports its success text ("保存凭证成功！") in errMsg; it is cleared so
                // the check below sees only a failure of flagging a report.
                errMsg = "";

                //保存操作信息
                CAUserModel user = new CAUserModel();
                user.UserID = ApplicationContext.BusinessParameters.UserID;
                user.Code = ApplicationContext.BusinessParameters.UserCode;
                user.Name = ApplicationContext.BusinessParameters.UserName;
                // The operation log records the voucher under this form's menu with the action
                // text "导入".
                FMOperateLogService.SaveOperateInfo(ApplicationContext.BusinessParameters.AcctID, mFMBankRepImpForm.MenuID, user, "导入", credense);
                //修改银行日报状态
                foreach (FMBankRepImpModel fmBankRepImp in fmBankRepImpList)
                {
                    // Every report in the list is flagged as made and linked to this voucher ID;
                    // the first update error stops the loop and returns false, with the voucher
                    // already saved.
                    fmBankRepImp.ISCRED = 1;
                    fmBankRepImp.CREDID = credense.CREDID;
                    FmBankRepImpService.UpdateFMBankRepImp(fmBankRepImp, ref errMsg);
                    if (errMsg != "")
                    {
                        ShowInformationMsg(errMsg);
                        return false;
                    }
                }
                blnIsTrue = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return blnIsTrue;
        }

        /// <summary>
        /// 创建凭证摘要
        /// </summary>
        /// <param name="credense">凭证</param>
        /// <returns>摘要</returns>
        public string CreateAbstName(FMCredenseModel credense, FMCredItemModel fmBaseModel)
        {
            try
            {
                //获取级别名称
                RLevelModel rLevelModel = (RLevelModel)MFMBankRepImpForm.cmbRLevel.SelectedItem;
                // The level name plus "级", so "省" becomes "省级".
                string strLevelName = rLevelModel.RLevelName + "级";
                //获取年月日，格式：xx年xx月xx日
                string strDate = MFMBankRepImpForm.dtpImportDate.Text;
                // Fixed offsets on yyyy-MM-dd text: characters 2-3 give the two-digit year, 5-6
                // the month and 8-9 the day. A different picker format would break these
                // substrings.
                string strYear = strDate.Substring(2, 2) + "年";
                string strMonth = strDate.Substring(5, 2) + "月";
                // The default abstract joins level, year, month, day and "收入", in the form
                // 县、区级YY年MM月DD日收入, and is used when the box is unticked or the Tag is null.
                string strDay = strDate.Substring(8, 2) + "日";
                //判断是否使用摘要模板
                if (!MFMBankRepImpForm.chkUseSpecialAbst.Checked||MFMBankRepImpForm.txtAbst.Tag==null)
                {
                    //组装摘要：xx级xx年xx月xx日收入
                    return strLevelName + strYear + strMonth + strDay + "收入";
                }
                // Reaching here means the box is ticked and the Tag holds the FMAcctAbstModel
                // stored by txtAbst_EditorButtonClick.
                FMAcctAbstModel fmAcctAbstModel = (FMAcctAbstModel)MFMBankRepImpForm.txtAbst.Tag;
                string abstName = "";

                string newAbstName = "";

                // A non-zero ISUSEABST builds head + optional element name + optional month +
                // optional day + tail; zero returns the template's fixed ABSTNAME.
                if (fmAcctAbstModel.ISUSEABST != 0)
                {
                    //根据“//”分隔符获取模板前部和模板后部的值
                    string headText = fmAcctAbstModel.ABSTHEAD;
                    string endText = fmAcctAbstModel.ABSTTAIL;
                    //取“横利要素列代码
                    string pzDimCode = "";
                    //获取列数，“从0开始” 
                    int dimColNum = fmAcctAbstModel.ABSTINUNIT;
                    //是否添加日期“月”
                    int dimIsMonth = fmAcctAbstModel.ABSTINMONTH;
                    //是否添加日期“日”
                    int dimIsDay = fmAcctAbstModel.ABSTINDAY;
                    //日期“月”
                    string strSetMonth = credense.MAKEDATE.Substring(5, 2) + "月";
                    //日期“日”
                    string strSetDay = credense.MAKEDATE.Substring(8, 2) + "日";
                    //获取列信息
                    List<DicTableColumn> fmColumnsList = DCServiceFactory.GetDCService().GetTableColumns("T_FMCREDITEM");
                    //获取列代码
                    foreach (var citem in fmColumnsList)
                    {
                        // Takes the SourceElement of the first BDGAGENCY or BDGSECTOR column whose
                        // value on this line is non-zero; columns whose value is zero are passed
                        // over and the scan continues.
                        if (citem.ColumnCode.ToUpper() == "BDGAGENCY")
                        {
                            if (fmBaseModel.BDGAGENCY == 0)
                            {
                                continue;
                            }
                            else
                            {
                                pzDimCode = citem.SourceElement;
                                break;
                            }
                        }
                        else if (citem.ColumnCode.ToUpper() == "BDGSECTOR")
                        {
                            if (fmBaseModel.BDGSECTOR == 0)
                            {
                                continue;
                            }
                            else
                            {
                                pzDimCode = citem.SourceElement;
                                break;
                            }
                        }
                    }
                    // The template head always starts the abstract.
                    abstName = headText;
                    //根据此列名获取此列维度值描述
                    if (dimColNum != 0)
                    {
                        ElementItem dcItemChild = new ElementItem();
                        // When dimColNum is non-zero, the element name is looked up with the
                        // agency value first, then the sector value, and appended only when the
                        // name is non-null.
                        if (fmBaseModel.BDGAGENCY != 0)
                        {
                            dcItemChild = DCServiceFactory.GetDCService().GetSingleElementItem(pzDimCode, fmBaseModel.BDGAGENCY);
                        }
                        else if (fmBaseModel.BDGSECTOR != 0)
                        {
                            dcItemChild = DCServiceFactory.GetDCService().GetSingleElementItem(pzDimCode, fmBaseModel.BDGSECTOR);
                        }
                        if (dcItemChild.ElemnetItemName != null)
                        {
                            abstName += dcItemChild.ElemnetItemName;
                        }
                    }
                    //拼接月
                    if (dimIsMonth != 0)
                    {
                        // Month and day come from the voucher's MAKEDATE, which CreateCredense
                        // copies from the picker text.
                        abstName += strSetMonth;
                    }
                    //拼接日
                    if (dimIsDay != 0)
                    {
                        abstName += strSetDay;
                    }
                    abstName += endText;
                }
                else
                {
                    abstName = fmAcctAbstModel.ABSTNAME;
                }
                if (!string.IsNullOrEmpty(newAbstName))
                {
                    return newAbstName;
                }
                return abstName;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 获取凭证类型ID
        /// </summary>
        /// <returns>凭证类型ID</returns>
        public int GetCredenseTypeId()
        {
            try
            {
                // Returns the ID of the voucher type selected in the combo, which InitFormInfo
                // preselects to the first type.
                FMCredTypeModel credenseType = (FMCredTypeModel)MFMBankRepImpForm.cmbCredenseType.SelectedItem;
                return credenseType.CREDTYPEID;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// “附件数量”验证
        /// </summary>
        /// <returns></returns>
        public bool IsValidAppendCount()
        {
            try
            {
                string txtText = MFMBankRepImpForm.txtAppendCount.Text;
                // Accepts digits only, including the empty string: "" and "12" pass, "1.5" and
                // "-3" fail.
                return Regex.IsMatch(txtText, "^[0-9]*$");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 显示日报
        /// </summary>
        /// <param name="fmBankRepImp">银行日报实体</param>
        private void DisplayCredenseToGrid(FMBankRepImpModel fmBankRepImp)
        {
            try
            {
                CurrencyCellType cType = new CurrencyCellType();
                TextCellType tType = new TextCellType();
                NumberCellType numType = new NumberCellType();
                // rowCount items plus one total row: three items give rows 0-2 for data and row 3
                // for 合计.
                int rowCount = fmBankRepImp.FmBankRepImpItemList.Count;
                //添加行数
                MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.RowCount = rowCount + 1;
                int i, j;
                // Columns 0-2 are locked on every row, including the total row; column 3 only gets
                // its cell type.
                for (i = 0; i < MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Rows.Count; i++)
                {
                    for (j = 0; j < 3; j++)
                    {
                        MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[i, j].Locked = true;
                    }
                    MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[i, 0].CellType = tType;
                    MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[i, 1].CellType = tType;
                    MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[i, 2].CellType = numType;
                    MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[i, 3].CellType = numType;
                }
                MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowCount, 2].CellType = numType;
                double totalFunds = 0;
                double totalRealFunds = 0;
                for (int rowIndex = 0; rowIndex < fmBankRepImp.FmBankRepImpItemList.Count; rowIndex++)
                {
                    // Each item's subject is looked up by its stored ID to show code and name.
                    FMSubjectModel fmSubject = FMSubjectService.FindFMSubject(fmBankRepImp.FmBankRepImpItemList[rowIndex].SUBJID);
                    MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowIndex, 0].Text = fmSubject.SUBJCODE;
                    MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowIndex, 1].Text = fmSubject.SUBJNAME;
                    MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowIndex, 2].Text = Convert.ToString(fmBankRepImp.FmBankRepImpItemList[rowIndex].FUNDS);
                    MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowIndex, 3].Text = Convert.ToString(fmBankRepImp.FmBankRepImpItemList[rowIndex].AMOUNT);
                    totalFunds += fmBankRepImp.FmBankRepImpItemList[rowIndex].FUNDS;
                    totalRealFunds += fmBankRepImp.FmBankRepImpItemList[rowIndex].AMOUNT;
                }
                MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowCount, 0].Text = "合计";
                MFMBankRepImpForm.fpsBankRepDetail1.ActiveSheet.Cells[rowCount, 2].Text = Convert.ToString(totalFunds);
                #region
                //重新计算科目
                MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[0, 2].Text = Convert.ToString(totalFunds);
                for (int k = 1; k < MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.RowCount - 1; k++)
                {
                    MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[k, 2].Text = Convert.ToString(0);
                }
                MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.Cells[MFMBankRepImpForm.fpsLeafSubject.ActiveSheet.RowCount - 1, 2].Text = Convert.ToString(totalFunds);
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 添加辅助核算项
        /// </summary>
        /// <param name="ImpReportTitle">银行日报号</param>
        /// <param name="fmItemModel">凭证明细实体</param>
        /// <param name="dicPreElement">预填辅助核算项</param>
        private void AddCredItemElement(string ImpReportTitle, FMCredItemModel fmItemModel, Dictionary<string, string> dicPreElement)
        {
            try
            {
                // Asks for, or reuses, the auxiliary element values required by the line's subject
                // and writes them into the line properties named by each REFFIELDCODE.
                int subjectID = fmItemModel.SUBJID;
                FMSubjectModel fmSubjectModel = FMSubjectService.FindFMSubject(subjectID);
                string subjectName = fmSubjectModel.SUBJNAME;
                string subjectCode = fmSubjectModel.SUBJCODE;
                // The dialog title joins the report code, the subject code and name, and then the
                // element name.
                string strPrompt = "第" + ImpReportTitle + "号报表中科目：[" + subjectCode + "]" + subjectName + "的";
                //如果未选择记住辅助核算项，则弹出辅助核算组件
                if (!blnByDefault)
                {
                    // Without remember, every element of the subject is asked for, even when
                    // dicPreElement already holds a value for it.
                    List<FMSubjeltModel> subjectElementList = FMSubjEltService.FindAllFMSubjelt(subjectID);
                    if (subjectElementList != null)
                    {
                        if (subjectElementList.Count != 0)
                        {
                            Type type = typeof(FMCredItemModel);
                            PropertyInfo aPropertyInfo = null;
                            //逐个去获取辅助核算的“字段名称”与“辅助核算值”
                            for (int elementNo = 0; elementNo < subjectElementList.Count; elementNo++)
                            {
                                //弹出辅助核算组件
                                ElementItem element = ShowElementInfo(subjectElementList[elementNo].ACCTELTCODE, subjectElementList[elementNo].ELTLEVEL, strPrompt + subjectElementList[elementNo].ACCTELTNAME);
                                // An empty choice aborts with an exception, which CreateCredense
                                // rethrows and the 制证 branch shows, so the current voucher is not
                                // saved.
                                if (element.ElementItemCode == null || element.ElementItemCode == "")
                                {
                                    throw new Exception("未设置辅助核算项！");
                                }
                                //根据“字段名称”设置相应的值
                                aPropertyInfo = type.GetProperty(subjectElementList[elementNo].REFFIELDCODE);
                                // A REFFIELDCODE with no matching property on FMCredItemModel is
                                // skipped without a value.
                                if (aPropertyInfo != null)
                                {
                                    // Int32 properties take the element ID and any other type the
                                    // element name; the same value is kept as text in
                                    // dicPreElement for later items.
                                    if (aPropertyInfo.PropertyType.FullName == "System.Int32")
                                    {
                                        aPropertyInfo.SetValue(fmItemModel, element.ElementItemID, null);
                                        if (dicPreElement.ContainsKey(subjectElementList[elementNo].REFFIELDCODE))
                                        {
                                            dicPreElement[subjectElementList[elementNo].REFFIELDCODE] = element.ElementItemID.ToString();
                                        }
                                        else
                                        {
                                            dicPreElement.Add(subjectElementList[elementNo].REFFIELDCODE, element.ElementItemID.ToString());
                                        }
                                    }
                                    else
                                    {
                                        aPropertyInfo.SetValue(fmItemModel, element.ElemnetItemName, null);
                                        if (dicPreElement.ContainsKey(subjectElementList[elementNo].REFFIELDCODE))
                                        {
                                            dicPreElement[subjectElementList[elementNo].REFFIELDCODE] = element.ElemnetItemName.ToString();
                                        }
                                        else
                                        {
                                            dicPreElement.Add(subjectElementList[elementNo].REFFIELDCODE, element.ElemnetItemName);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    List<FMSubjeltModel> subjectElementList = FMSubjEltService.FindAllFMSubjelt(subjectID);
                    if (subjectElementList != null)
                    {
                        if (subjectElementList.Count != 0)
                        {
                            Type type = typeof(FMCredItemModel);
                            PropertyInfo aPropertyInfo = null;
                            //逐个去获取辅助核算的“字段名称”与“辅助核算值”
                            for (int elementNo = 0; elementNo < subjectElementList.Count; elementNo++)
                            {
                                // Remember on: a field already in dicPreElement is converted back
                                // to the property's type with Convert.ChangeType and set without a
                                // prompt, so stored text "12" becomes int 12 for an Int32
                                // property.
                                if (dicPreElement.ContainsKey(subjectElementList[elementNo].REFFIELDCODE))
                                {
                                    aPropertyInfo = type.GetProperty(subjectElementList[elementNo].REFFIELDCODE);
                                    if (aPropertyInfo != null)
                                    {
                                       object der= Convert.ChangeType(dicPreElement[subjectElementList[elementNo].REFFIELDCODE], aPropertyInfo.PropertyType);
                                       aPropertyInfo.SetValue(fmItemModel, der, null);
                                    }

                                }
                                else
                                {
                                    //弹出辅助核算组件
                                    ElementItem element = ShowElementInfo(subjectElementList[elementNo].ACCTELTCODE, subjectElementList[elementNo].ELTLEVEL, strPrompt + subjectElementList[elementNo].ACCTELTNAME);

                                    // Here an empty choice leaves the field unset and unremembered
                                    // without an exception, unlike the branch above.
                                    if (element.ElementItemCode != null && element.ElementItemCode != "")
                                    {
                                        //根据“字段名称”设置相应的值
                                        aPropertyInfo = type.GetProperty(subjectElementList[elementNo].REFFIELDCODE);
                                        if (aPropertyInfo != null)
                                        {
                                            if (aPropertyInfo.PropertyType.FullName == "System.Int32")
                                            {
                                                aPropertyInfo.SetValue(fmItemModel, element.ElementItemID, null);
                                                // Add meets no duplicate here because this branch
                                                // runs only when the key is absent from
                                                // dicPreElement.
                                                dicPreElement.Add(subjectElementList[elementNo].REFFIELDCODE, element.ElementItemID.ToString());
                                            }
                                            else
                                            {
                                                aPropertyInfo.SetValue(fmItemModel, element.ElemnetItemName, null);
                                                dicPreElement.Add(subjectElementList[elementNo].REFFIELDCODE, element.ElemnetItemName);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 弹出辅助核算项对话框
        /// </summary>
        /// <param name="elementCode">辅助核算项代码</param>
        /// <param name="useLevel">使用级次</param>
        /// <param name="title">提示信息</param>
        /// <returns>辅助核算项</returns>
        private ElementItem ShowElementInfo(string elementCode, int useLevel, string title)
        {
            try
            {
                ElementItem element = new ElementItem();
                // A positive useLevel opens the picker restricted by that level, otherwise the
                // plain picker; both pass -1 as user and menu IDs.
                if (useLevel > 0)
                {
                    element = GetSingleElementItemByFormWithLevel(elementCode, useLevel, -1, -1, title);
                }
                else
                {
                    element = GetSingleElementItemByForm(elementCode, -1, -1, title);
                }
                return element;
            }
            catch (Exception)
            {
                throw;
            }
        }
        //弹出一级辅助核算项
        private ElementItem GetSingleElementItemByFormWithLevel(string elementCode, int useLevel, int userID, int menuID, string title)
        {
            // A null code throws ArgumentNullException and a blank one throws ArgumentException
            // before any dialog opens.
            if (elementCode == null)
            {
                throw new ArgumentNullException();
            }
            if (elementCode.Trim().Length == 0)
            {
                throw new ArgumentException();
            }

            // Uses the level overload of SelectElementWithOption; the form title carries the
            // prompt built in AddCredItemElement.
            SelectElementWithOption seiForm = new SelectElementWithOption(elementCode, useLevel, userID, menuID, -1);
            seiForm.Text = title;
            ElementItem element = SelectElementItem(seiForm);
            return element;
        }
        private ElementItem GetSingleElementItemByForm(string elementCode, int userID, int menuID, string title)
        {
            if (elementCode == null)
            {
                throw new ArgumentNullException();
            }
            if (elementCode.Trim().Length == 0)
            {
                throw new ArgumentException();
            }

            // Same as the level variant but built without a level argument.
            SelectElementWithOption seiForm = new SelectElementWithOption(elementCode, userID, menuID, -1);
            seiForm.Text = title;
            ElementItem element = SelectElementItem(seiForm);
            return element;
        }
        private ElementItem SelectElementItem(SelectElementWithOption seiForm)
        {
            ElementItem element = new ElementItem();
            // The dialog's remember box starts from blnByDefault, and its state is copied back
            // only when the dialog closes with OK, so a cancel keeps the old setting.
            seiForm.Remeber = blnByDefault;
            if (seiForm.ShowDialog() == DialogResult.OK)
            {
                blnByDefault = seiForm.Remeber;
                // Exactly one selected item is returned through its Tag; none or several give an
                // item with code "", which AddCredItemElement treats as no choice.
                if (seiForm.ListView.SelectedItems.Count == 1)
                {
                    ListViewItem curItem = seiForm.ListView.SelectedItems[0];
                    element = (ElementItem)curItem.Tag;
                }
                else
                {
                    element.ElementItemCode ="";
                }
            }
            return element;
        }
    }
}
