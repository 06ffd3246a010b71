/*
 * Runs a bank reconciliation screen: for the chosen subject, status and date range it loads
 * journal entries and bank statement rows into two Spread grids, matches them automatically or
 * lets the user mark rows by hand, and saves the new status through the reconciliation service.
 * Each grid row's Tag holds its DTO and each sheet's Tag holds the whole list, so totals,
 * matching, checks and saving all read their data back from the grids. EditState moves from View
 * to AutoCheck (toolbar item "对账") or HandCheck (item "手工") and back to View on save or cancel,
 * and SetButtonState must follow every change so the toolbar and filter combos match the state. A
 * marked row carries a trailing "*" in its row-header text, and the old header text sits in the
 * header cell's Tag so a cancel can restore it. The order-by and match-field settings read by
 * LoadControlFile decide the sort order and the matching rule.
 */
using System;

using System.Windows.Forms;

using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using Raltetec.Tools.UtilityLib.ApplicationContext;

using FarPoint.Win.Spread;

using LANDANEX.FM.UI.BasicUIC;

using LANDANEX.FM.UI.Credense.BankBill.Forms;

using System.Collections.Generic;

using LANDANEX.FM.Model.BankBill;

namespace LANDANEX.FM.UI.Credense.BankBill.UIC
{
    /// <summary>
    /// Controller for the reconciliation form; the constructor passes the form to FMBankBillBaseUIC
    /// and also keeps a typed reference to the grids, combos and toolbar that it drives.
    /// </summary>
    class FMBankBillReconciliationUIC:FMBankBillBaseUIC 
    {
        private FMBankBillReconciliationForm mFMBankBillReconciliationForm;

        internal FMBankBillReconciliationForm MFMBankBillReconciliationForm
        {
            get { return mFMBankBillReconciliationForm; }
            set { mFMBankBillReconciliationForm = value; }
        }
        /// <summary>
        /// Filled by LoadControlFile. Only the value "单据日期" selects sorting by date; any other
        /// value, null included, sorts both lists by signed amount.
        /// </summary>
        private string FM_BankBillOrderBy;
        /// <summary>
        /// Filled by LoadControlFile. "金额" matches on direction and amount, and "原始单据号+金额" also
        /// needs the certificate number to agree. An empty value stops auto-match with a prompt.
        /// Any other value, null included, gives zero match counts, so auto-match reports that
        /// nothing can be matched.
        /// </summary>
        private string FM_BankBillCheckField; 
        public FMBankBillReconciliationUIC(FMBankBillReconciliationForm fmBankBillConfigForm)
            : base(fmBankBillConfigForm)
        {
            mFMBankBillReconciliationForm = fmBankBillConfigForm;
            
            #region 绑定事件
            // The toolbar handler switches on each item's Name, so buttons whose Text changes at
            // run time still route to the same action.
            mFMBankBillReconciliationForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tsToolStrip_ItemClicked);
            mFMBankBillReconciliationForm.cboSubjectList.SelectedIndexChanged += new EventHandler(cboSubjectList_SelectedIndexChanged);
            mFMBankBillReconciliationForm.cboZt.SelectedIndexChanged += new EventHandler(cboZt_SelectedIndexChanged);
            mFMBankBillReconciliationForm.grdCredense.CellDoubleClick += new CellClickEventHandler(grdCredense_CellDoubleClick);
            


            #endregion
        }
        /// <summary>
        /// Returning false keeps the form open. Outside View mode the user picks Yes, No or Cancel:
        /// Cancel keeps the form, No closes and drops the marks, and Yes closes only when the save
        /// succeeds. Because of the short-circuit "||", the save runs only for Yes.
        /// </summary>
        protected override bool CloseForm()
        {
            try
            {
                if (EditState != EditStates.View)
                {
                    DialogResult sdr = ShowQuestionMsg("当前数据尚未保存，是否保存？", MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1);
                    if (sdr == DialogResult.Cancel)
                    {
                        return false;
                    }//取消
                    else if ((sdr == DialogResult.No) || SaveBankBillStateMent())
                    {
                        return true;
                    }//如果保存成功 运行关闭
                    else
                    {
                        return false;
                    }//保存出错不允许关闭
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // An exception while closing keeps the form open.
                MessageBoxEx.ShowEx(MFMBankBillReconciliationForm, ex, "关闭窗口出现异常！");
                return false;
            }
        }

        //框架初始化
        #region 窗台加载触发事件和画面初始化

        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // View is set before SetButtonState so the filters are enabled and the toolbar
                // shows its idle layout.
                EditState = EditStates.View;
                SetButtonState();

                // OnFormLoad itself queries nothing; the grids stay empty until "刷新" or a settings
                // change runs QueryAndShowCredAndBill.
                mFMBankBillReconciliationForm.grdCredense.ActiveSheet.RowCount = 0;


                InitComSubjectList(MFMBankBillReconciliationForm.cboSubjectList);//加载科目列表
                InitFormInfo();//初始化选项
                // Reads the sort and match settings so that "对账" can check them before the first
                // match.
                LoadControlFile();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMBankBillReconciliationForm, ex, "窗体加载出现异常！");

            }
        }
        /// <summary>
        /// Fills the status filter with three entries whose code equals their text, then selects
        /// "未达". SetButtonState, HandBankBillStateMent and SaveBankBillStateMent compare against
        /// these literal codes.
        /// </summary>
        private void InitFormInfo()
        {
            try
            {
                mFMBankBillReconciliationForm.cboZt.Items.Clear();
                mFMBankBillReconciliationForm.cboZt.Add("未达", "未达");
                mFMBankBillReconciliationForm.cboZt.Add("手工", "手工");
                mFMBankBillReconciliationForm.cboZt.Add("已达", "已达");
                mFMBankBillReconciliationForm.cboZt.SetSelectedBm("未达");
            }
            catch (Exception ex)
            {
                // Rethrown to OnFormLoad, which shows the load error.
                throw ex;
            }
        }

        #endregion
        #region 触发事件
        /// <summary>
        /// On a subject change, the grids are emptied (only in View mode), the subject record is
        /// looked up and the opening balances are shown again.
        /// </summary>
        private void cboSubjectList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearBankBillCredense();

            String bm = MFMBankBillReconciliationForm.cboSubjectList.GetBm();
            if (bm != "")
            {
                // The combo code must be numeric, because Convert.ToInt32 throws on any other text
                // and this handler has no catch.
                FmbankbillsubjectModel = FMBANKBILLSUBJECTService.FindById(Convert.ToInt32(bm));
            }
            else
            {
                // An empty code clears the model, so disBillAndBankInitValue blanks both balance
                // boxes.
                FmbankbillsubjectModel = null;
            }
            disBillAndBankInitValue();
        }
       

        #endregion
        #region 双击定位

        /// <summary>
        /// A double-click on a journal row scrolls the statement grid to a statement row with the
        /// same amount and direction. Exceptions from locating are caught and ignored here.
        /// </summary>
        private void grdCredense_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            try
            {
                if (MFMBankBillReconciliationForm.grdCredenseView.ActiveRow != null)
                {
                    LocateRow(MFMBankBillReconciliationForm.grdCredenseView.ActiveRowIndex);
                }
            }
            catch
            {
                
            }
        }
        #endregion

        #region 显示科目和日记账、对账单余额

        /// <summary>
        /// Both balances start at 0 and are filled through ref parameters by the service for the
        /// subject's BANKSUBJID. The bank figure goes to txtBankInitValue and the journal figure to
        /// txtBillInitValue.
        /// </summary>
        private void disBillAndBankInitValue()
        {
            FMBANKBILLSUBJECTDTO bankbillsubject = FmbankbillsubjectModel;

            decimal credInitValue = 0;
            decimal stateInitValue = 0;
            if (bankbillsubject != null)
            {

                FMBANKBILLRECONCILIATIONServices.GetBillLeftValue(bankbillsubject.BANKSUBJID, ref credInitValue);
                FMBANKBILLRECONCILIATIONServices.GetBankLeftValue(bankbillsubject.BANKSUBJID, ref stateInitValue);
                MFMBankBillReconciliationForm.txtBankInitValue.Text = stateInitValue.ToString();
                MFMBankBillReconciliationForm.txtBillInitValue.Text = credInitValue.ToString();
            }
            else
            {
                // With no subject both boxes are left empty rather than showing 0.
                MFMBankBillReconciliationForm.txtBankInitValue.Text = "";
                MFMBankBillReconciliationForm.txtBillInitValue.Text = "";
            }
        }

        #endregion
        #region 状态改变 发生触发
         /// <summary>
        /// 状态改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboZt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Grids are cleared first, so rows loaded under the old status never stay under the
            // new filter.
            ClearBankBillCredense();
            
            string bm = mFMBankBillReconciliationForm.cboZt.GetBm();
            switch (bm)
            {
                case "未达":
                    // Only the "未达" status allows automatic matching, and the hand button keeps
                    // its usual caption.
                    mFMBankBillReconciliationForm.tsToolStrip.Items["对账"].Enabled = true;
                    mFMBankBillReconciliationForm.tsToolStrip.Items["手工"].Text = "手工";
                    mFMBankBillReconciliationForm.tsToolStrip.Items["手工"].Enabled = true;
                    mFMBankBillReconciliationForm.tsToolStrip.Items["检查"].Enabled = false;
                    mFMBankBillReconciliationForm.tsToolStrip.Items["刷新"].Enabled = true;
                    mFMBankBillReconciliationForm.tsToolStrip.Items["保存"].Enabled = false;
                    mFMBankBillReconciliationForm.tsToolStrip.Items["取消"].Enabled = false;
                    break;
                default:
                    mFMBankBillReconciliationForm.tsToolStrip.Items["对账"].Enabled = false;
                    // For every other status the same "手工" item is relabelled "销账". Its Name does
                    // not change, so clicking it still runs HandBankBillStateMent, which then
                    // writes "未达" back.
                    mFMBankBillReconciliationForm.tsToolStrip.Items["手工"].Text = "销账";
                    mFMBankBillReconciliationForm.tsToolStrip.Items["手工"].Enabled = true;
                    mFMBankBillReconciliationForm.tsToolStrip.Items["检查"].Enabled = false;
                    mFMBankBillReconciliationForm.tsToolStrip.Items["刷新"].Enabled = true;
                    mFMBankBillReconciliationForm.tsToolStrip.Items["保存"].Enabled = false;
                    mFMBankBillReconciliationForm.tsToolStrip.Items["取消"].Enabled = false;
                    break;
            }
        }
        //清屏的函数
        private void ClearBankBillCredense()
        {
            //如果是编辑状态不进行清空
            if (EditState != EditStates.View)
            {
                // While rows are being marked the grids are kept, so no pending marks are lost.
                return;
            }
            mFMBankBillReconciliationForm.grdStateMent.ActiveSheet.RowCount = 0;

            mFMBankBillReconciliationForm.grdCredense.ActiveSheet.RowCount = 0;


            // Recomputed after clearing so the four total labels fall back to zero.
            disCredAndStateGrdSumValue();
        }
        /// <summary>
        /// Sums amounts by direction from each row's Tag DTO on both grids. Rows without a Tag are
        /// skipped, and a direction other than "借" or "贷" counts on neither side. Example: journal
        /// rows 借100, 贷40 and 借10 give "借方合计：110" and "贷方合计：40".
        /// </summary>
        private void disCredAndStateGrdSumValue()
        {
            // The four totals are reset first because they are fields that keep their values
            // between calls.
            bankjie = 0;
            bankdai = 0;
            credjie = 0;
            creddai = 0;
            SheetView sv = MFMBankBillReconciliationForm.grdCredense.ActiveSheet;
            SheetView bsv = MFMBankBillReconciliationForm.grdStateMent.ActiveSheet;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Rows[i].Tag != null)
                {
                    FMBANKBILLCREDENSEDTO dto = (FMBANKBILLCREDENSEDTO)sv.Rows[i].Tag;
                    credjie += dto.CREDDC == "借" ? dto.CREDFUNDS : 0;
                    creddai += dto.CREDDC == "贷" ? dto.CREDFUNDS : 0;
                }
            }
            for (int i = 0; i < bsv.RowCount; i++)
            {
                if (bsv.Rows[i].Tag != null)
                {
                    FMBANKBILLSTATEMENTDTO dto = (FMBANKBILLSTATEMENTDTO)bsv.Rows[i].Tag;
                    bankjie += dto.BANKDC == "借" ? dto.BANKFUNDS : 0;
                    bankdai += dto.BANKDC == "贷" ? dto.BANKFUNDS : 0;
                }
            }

            mFMBankBillReconciliationForm.lbCredJie.Text = "借方合计：" + credjie.ToString();
            mFMBankBillReconciliationForm.lbCredDai.Text = "贷方合计：" + creddai.ToString();
            mFMBankBillReconciliationForm.lbStateJie.Text = "借方合计：" + bankjie.ToString();
            mFMBankBillReconciliationForm.lbStateDai.Text = "贷方合计：" + bankdai.ToString();
        }
        #endregion 

        

        
        #region 工具栏点击事件
        /// <summary>
        /// 工具栏状态改变
        /// </summary>
        /// <param name="sender">工具条</param>
        /// <param name="e">要处理按钮与标识</param>
        private void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatch uses the item Name, not its Text.
            switch (e.ClickedItem.Name)
            {
                case "对账":
                    AutoBankBillStateMent();
                    break;
                case "检查":
                    CheckBankBillStateMent();
                    break;
                case "手工":
                    HandBankBillStateMent();
                    break;
                case "设置":
                    SetBankBillStateMent();
                    break;
                case "保存":
                    SaveBankBillStateMent();
                    break;
                case "取消":
                    ResetBankBillStateMent();
                    break;
                case "刷新":
                    QueryAndShowCredAndBill();
                    break;
                case "关闭":
                    // Closing goes through the form, so the unsaved-changes prompt in CloseForm
                    // can still apply.
                    this.mFMBankBillReconciliationForm.Close();
                    break;
                default:
                    break;
            }
        }

        #endregion
        #region 工具栏点击方法
        //设置的弹出处理页面 弹出对账设置对话框
        private void SetBankBillStateMent()
        {
            try
            {
                // The settings dialog is modal; whatever its result, the settings are read again
                // and the grids reloaded with the new sort order.
                FMBankBillReconConfigForm mFMBankBillReconConfigForm = new FMBankBillReconConfigForm();
                mFMBankBillReconConfigForm.ShowDialog(MFMBankBillReconciliationForm);

                // Settings must be reloaded before the query because QueryAndShowCredAndBill sorts
                // by FM_BankBillOrderBy.
                LoadControlFile();
                QueryAndShowCredAndBill();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMBankBillReconciliationForm, ex, "设置对账信息时出现异常！");
            }
        }
        /// <summary>
        /// 保存对账结果 
        /// </summary>
        /// <returns></returns>
        private bool SaveBankBillStateMent()
        {
            string errMsg = "";
            try
            {
                // In View mode there is nothing pending, and true lets CloseForm go ahead.
                if (EditState == EditStates.View)
                {
                    return true;
                }
                // Only ticked rows are saved; they include every row marked by auto-match or by
                // hand, since marking ticks the checkbox.
                List<FMBANKBILLCREDENSEDTO> credlist = GetSelectDtoList<FMBANKBILLCREDENSEDTO>(mFMBankBillReconciliationForm.grdCredense.ActiveSheet);
                List<FMBANKBILLSTATEMENTDTO> statelist = GetSelectDtoList<FMBANKBILLSTATEMENTDTO>(mFMBankBillReconciliationForm.grdStateMent.ActiveSheet);


                // Saving is refused unless the ticked journal and statement rows balance; the
                // balance summary is shown as a warning.
                if (!GetModelListCheckResult(credlist, statelist, ref errMsg))
                {
                    ShowExclamationMsg(errMsg);
                    return false;
                }
                // GetModelListCheckResult leaves its summary in errMsg even on success, so the
                // text is cleared before the service call.
                errMsg = "";
                string resultStatus = "";
                // Auto-match results become "已达". A hand pass under filter "未达" writes "手工", and a
                // hand pass under any other filter writes "未达", undoing earlier reconciliation.
                if (EditState == EditStates.AutoCheck)
                {
                    resultStatus = "已达";
                }
                else
                {
                    resultStatus = mFMBankBillReconciliationForm.cboZt.GetBm() == "未达"
                                        ? "手工"
                                        : "未达";
                }

                // If the update fails, the error is shown and the form stays in its edit state
                // with the marks kept, so the user can retry or cancel.
                if (!FMBANKBILLRECONCILIATIONServices.UpdateStatus(credlist, statelist, resultStatus, ref errMsg))
                {
                    ShowErrorMsg(errMsg);
                    return false;
                }

                // After a successful update the form returns to View and reloads the grids from
                // the services.
                EditState = EditStates.View;
                SetButtonState();
                QueryAndShowCredAndBill();
                return true;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMBankBillReconciliationForm, ex, "保存对账结果时出现异常！");
                return false;
            }
        }
        /// <summary>
        /// Collects the Tag DTO of every row whose checkbox in column 0 is true, in row order. Any
        /// ticked row counts, whether or not its header carries the "*" mark.
        /// </summary>
        private List<T> GetSelectDtoList<T>(SheetView sv) where T : new()
        {
            List<T> re = new List<T>();
            for (int i = 0; i < sv.RowCount; i++)
            {
                if ((bool)sv.Cells[i, 0].Value == true)
                {
                    re.Add((T)sv.Rows[i].Tag);
                }
            }
            return re;
        }

        /// <summary>
        /// //撤销的放弃本次编辑，恢复初始状态
        /// </summary>
        /// <returns></returns>
        private void ResetBankBillStateMent()
        {
            try
            {
                // Nothing to undo in View mode.
                if (EditState == EditStates.View)
                {
                    return;
                }
                // Restores every marked row from its Tag DTO and unticks every other row on both
                // grids, so the status column shows its loaded value again.
                SetFpNotSelectState(MFMBankBillReconciliationForm.grdCredense.ActiveSheet);
                SetFpNotSelectState(MFMBankBillReconciliationForm.grdStateMent.ActiveSheet);
                //设置为非修改状态
                EditState = EditStates.View;
                SetButtonState();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMBankBillReconciliationForm, ex, "取消操作出现异常！");
            }
        }
        /// <summary>
        /// 手工对账的处理过程 选中行的状态在未达和手工之间转换
        /// </summary>
        private void HandBankBillStateMent()
        {
            try
            {
                // The button is disabled in AutoCheck; the guard also stops hand marks from mixing
                // into an automatic result.
                if (EditState == EditStates.AutoCheck)
                {
                    return;
                }
                // With both grids empty there is nothing to mark.
                if (MFMBankBillReconciliationForm.grdCredense.ActiveSheet.RowCount + MFMBankBillReconciliationForm.grdStateMent.ActiveSheet.RowCount == 0)
                {
                    return;
                }

                // The status shown on marked rows: "手工" when the filter is "未达", otherwise "未达".
                string status = mFMBankBillReconciliationForm.cboZt.GetBm() == "未达" ? "手工" : "未达";

                // Only ticked rows that are not yet marked are changed, so pressing the button
                // again in HandCheck adds the newly ticked rows to those already marked.
                int credcount = SetFpSelectState(MFMBankBillReconciliationForm.grdCredense.ActiveSheet, status);
                int statecount = SetFpSelectState(MFMBankBillReconciliationForm.grdStateMent.ActiveSheet, status);
                // If no row was newly marked the state is left alone; for example, a click with
                // nothing ticked in View mode stays in View.
                if ((credcount + statecount) == 0)
                {
                    return;
                }
                EditState = EditStates.HandCheck;
                SetButtonState();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMBankBillReconciliationForm, ex, "手工对账时出现异常！");
            }
        }
        /// <summary>
        /// 在进入手工对账标记完成一部分对账信息之后想知道当前对账信息是否已经平衡可以检查当前对账情况
        /// </summary>
        private void CheckBankBillStateMent()
        {
            try
            {
                // The balance check only makes sense while rows are being marked.
                if (EditState == EditStates.View)
                {
                    return;
                }
                List<FMBANKBILLCREDENSEDTO> credlist = GetSelectDtoList<FMBANKBILLCREDENSEDTO>(mFMBankBillReconciliationForm.grdCredense.ActiveSheet);
                List<FMBANKBILLSTATEMENTDTO> statelist = GetSelectDtoList<FMBANKBILLSTATEMENTDTO>(mFMBankBillReconciliationForm.grdStateMent.ActiveSheet);

                string ResultMsg = "";
                // The returned flag is not needed here, because the message already says whether
                // the selection balances and gives both totals.
                GetModelListCheckResult(credlist, statelist, ref ResultMsg);
                ShowInformationMsg(ResultMsg);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMBankBillReconciliationForm, ex, "手工对账时出现异常！");
            }
        }
        /// <summary>
        /// Tests whether the net of the selected journal rows equals the net of the selected
        /// statement rows, each net being debit minus credit. Example: journal 借500 and 贷200 (net
        /// 300) against statement 借300 balances. One side may be empty: journal 借100 and 贷100 with
        /// no statement rows gives 0 on both sides and also balances.
        /// </summary>
        private bool GetModelListCheckResult(List<FMBANKBILLCREDENSEDTO> credlist, List<FMBANKBILLSTATEMENTDTO> statelist, ref string errMsg)
        {
            // Fails with a message when nothing at all is selected.
            if (credlist.Count == 0 && statelist.Count == 0)
            {
                errMsg = "没有选中任何对账信息！";
                return false;
            }

            decimal CredTotal_jie = 0;
            decimal CredTotal_dai = 0;
            decimal StateTotal_jie = 0;
            decimal StateTotal_dai = 0;

            // Any direction other than "借" is added to the credit total here, unlike the grid
            // totals, which ignore such rows.
            for (int i = 0; i < credlist.Count; i++)
            {
                if (credlist[i].CREDDC == "借") CredTotal_jie += credlist[i].CREDFUNDS;
                else CredTotal_dai += credlist[i].CREDFUNDS;
            }
            for (int i = 0; i < statelist.Count; i++)
            {
                if (statelist[i].BANKDC == "借") StateTotal_jie += statelist[i].BANKFUNDS;
                else StateTotal_dai += statelist[i].BANKFUNDS;
            }
            // errMsg always gets the balance verdict followed by both sides' totals, whether or
            // not the check passes.
            errMsg = (CredTotal_jie - CredTotal_dai) == (StateTotal_jie - StateTotal_dai) ? "日记账和对账单平衡！\r\n" : "日记账和对账单不平衡！\r\n";
            errMsg += string.Format("日记账：借方合计（{0}），贷方（{1}）！\r\n", CredTotal_jie, CredTotal_dai);
            errMsg += string.Format("对账单：借方合计（{0}），贷方（{1}）！\r\n", StateTotal_jie, StateTotal_dai);

            return (CredTotal_jie - CredTotal_dai) == (StateTotal_jie - StateTotal_dai);

        }


        private void AutoBankBillStateMent()
        {
            try
            {
                // Automatic matching starts only from View mode, so it never overwrites hand
                // marks.
                if (EditState != EditStates.View)
                {
                    return;
                }

                // An empty setting means the match rule has not been configured yet.
                if (FM_BankBillOrderBy == "" || FM_BankBillCheckField == "")
                {
                    ShowInformationMsg("请先设置对账方式后再进行对账！");
	                return;
                }
                
                
                SheetView csv = MFMBankBillReconciliationForm.grdCredense.ActiveSheet;
                SheetView bsv = MFMBankBillReconciliationForm.grdStateMent.ActiveSheet;

                //判断表格中是否有数据
                if ((csv.RowCount == 0) || (bsv.RowCount == 0))
                {
                    return;
                }

                // The sheet Tags hold the lists that disDtoModelListToGid displayed in row order,
                // so list index and grid row index agree.
                List<FMBANKBILLCREDENSEDTO> Credenselist = (List<FMBANKBILLCREDENSEDTO>)csv.Tag;
                List<FMBANKBILLSTATEMENTDTO> StateMentlist = (List<FMBANKBILLSTATEMENTDTO>)bsv.Tag;

                List<FMBANKBILLCREDENSEDTO> refCredenselist = new List<FMBANKBILLCREDENSEDTO>();
                List<FMBANKBILLSTATEMENTDTO> refStateMentlist = new List<FMBANKBILLSTATEMENTDTO>();

                AutoBankBillStateMent(Credenselist, StateMentlist, refCredenselist, refStateMentlist);
                // Both result lists grow together one pair at a time, so either both are empty or
                // both hold the same number of rows.
                if ((refCredenselist.Count > 0) && (refStateMentlist.Count > 0))
                {
                    // Earlier ticks are cleared first, so only the matched pairs are ticked when
                    // Save collects the selection.
                    SetFpNotSelectState(csv);
                    SetFpNotSelectState(bsv);
                    for (int i = 0; i < refCredenselist.Count; i++)
                    {
                        // CurRowIndex was set to the list index during matching, and that equals
                        // the grid row.
                        SetFpRowSelectState(csv, refCredenselist[i].CurRowIndex, "已达");
                    }
                    for (int i = 0; i < refStateMentlist.Count; i++)
                    {
                        SetFpRowSelectState(bsv, refStateMentlist[i].CurRowIndex, "已达");
                    }
                    // AutoCheck leaves only save and cancel available until the user decides.
                    EditState = EditStates.AutoCheck;
                    //设置按钮状态
                    SetButtonState();
                }
                else
                {
                    // No row had a single, unambiguous partner on the other side.
                    ShowInformationMsg("没有可以自动对账的数据，请手工对账！");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMBankBillReconciliationForm, ex, "自动对账时出现异常！");
            }
        }


        /// <summary>
        /// Scans the statement grid from the top and activates the first row whose amount and
        /// direction equal those of the journal row at rowid, scrolling it to the top left. When
        /// none matches, nothing moves.
        /// </summary>
        private void LocateRow(int rowid)
        {
            try
            {
                //取出当前的日记账信息
                FMBANKBILLCREDENSEDTO credldto = (FMBANKBILLCREDENSEDTO)MFMBankBillReconciliationForm.grdCredense.ActiveSheet.Rows[rowid].Tag;

                for (int i = 0; i < MFMBankBillReconciliationForm.grdStateMent.ActiveSheet.RowCount; i++)
                {
                    //查询对账单知道符合本条日记账本条信息
                    FMBANKBILLSTATEMENTDTO statedto = (FMBANKBILLSTATEMENTDTO)MFMBankBillReconciliationForm.grdStateMent.ActiveSheet.Rows[i].Tag;
                    if (statedto.BANKFUNDS == credldto.CREDFUNDS && statedto.BANKDC == credldto.CREDDC)
                    {
                        MFMBankBillReconciliationForm.grdStateMent.ActiveSheet.SetActiveCell(i, 0, false);
                        MFMBankBillReconciliationForm.grdStateMent.ShowCell(0, 0, i, 0, VerticalPosition.Top, HorizontalPosition.Left);
                        break;
                    }
                }
            }
            catch(Exception)
            {
                // Rethrown to the double-click handler, which ignores it.
                throw;
            }

        }

        #endregion
        #region 工具栏方法帮助函数
        //对Fp表格进行行状态的改变
        /// <summary>
        /// 设置spread行状态
        /// </summary>
        /// <param name="cv"></param>
        /// <param name="rowindex"></param>
        /// <param name="status"></param>
        private void SetFpRowSelectState(SheetView cv, int rowindex, string status)
        {
            // A row-header text ending in "*" is the marker for a row already changed in this edit
            // pass.
            try
            {
                //行标志 和状态的付值
                if (!cv.RowHeader.Cells.Get(rowindex, 0).Text.EndsWith("*"))
                {
                    // Column 1 shows the new status only on screen; the DTO in the row Tag keeps
                    // its loaded status until it is saved.
                    cv.Cells[rowindex, 1].Value = status;
                    //保存下当前的序号
                    cv.RowHeader.Cells.Get(rowindex, 0).Tag = cv.RowHeader.Cells.Get(rowindex, 0).Text;
                    // The header becomes the one-based row number plus "*"; for example, row index
                    // 4 shows "5*".
                    cv.RowHeader.Cells.Get(rowindex, 0).Text = (rowindex + 1).ToString() + "*";

                    // The checkbox is ticked and locked so the user cannot drop a marked row from
                    // the selection without cancelling.
                    cv.Cells[rowindex, 0].Locked = true;
                    cv.Cells[rowindex, 0].Value = true;
                }
                else
                {
                    // Marking the same row twice raises an error carrying the row index.
                    throw new Exception("重复的键值:" + rowindex);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only for rows marked by SetFpRowSelectState, whose header Tag holds the saved text. The
        /// checkbox is unlocked and every cell is rewritten from the row's DTO, which also unticks
        /// column 0 and restores the status column.
        /// </summary>
        private void SetFpRowNotSelectState(SheetView sv, int i)
        {
            sv.RowHeader.Cells.Get(i, 0).Text = sv.RowHeader.Cells.Get(i, 0).Tag.ToString();

            sv.Cells[i, 0].Locked = false;

            dispDtoModelToGid(sv, i, (FMBANKBILLBaseDTO)sv.Rows[i].Tag);
        }

        /// <summary>
        /// 设置表格的行为非选
        /// </summary>
        /// <param name="cv"></param>
        /// <returns></returns>
        private int SetFpNotSelectState(SheetView sv)
        {
            // Counts rows changed: marked rows are restored and rows that were only ticked are
            // unticked. Example: three rows, one marked and one ticked, return 2. The callers here
            // ignore the count.
            int change = 0;
            for (int i = sv.RowCount - 1; i >= 0; i--)
            {

                if (sv.RowHeader.Cells.Get(i, 0).Text.EndsWith("*"))
                {
                    change++;
                    SetFpRowNotSelectState(sv, i);
                }
                else if ((bool)sv.Cells[i, 0].Value == true)
                {
                    change++;
                    sv.Cells[i, 0].Value = false;
                }

            }
            return change;
        }
        /// <summary>
        /// 只有特定状态的
        /// </summary>
        /// <param name="cv"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        private int SetFpSelectState(SheetView sv, string status)
        {
            // Marks every ticked row without a "*" with the given status and returns how many were
            // marked; HandBankBillStateMent treats zero as nothing to do.
            int change = 0;
            for (int i = sv.RowCount - 1; i >= 0; i--)
            {
                if (!sv.RowHeader.Cells.Get(i, 0).Text.EndsWith("*"))//跳过已经被处理过的
                {
                    if ((bool)sv.Cells[i, 0].Value == true)
                    {
                        change++;
                        SetFpRowSelectState(sv, i, status);
                    }
                }
            }
            return change;
        }
        
        #endregion
        #region 工具类函数
        /// <summary>
        /// 加载对账设置的配置文件
        /// </summary>
        private void LoadControlFile()
        {

            try
            {
                //取出参数文件中设置对账排序方式
                FM_BankBillOrderBy = AppSetting.GetAppSetingByName("FM_BankBillReconConfig_OrderBy");
                FM_BankBillCheckField = AppSetting.GetAppSetingByName("FM_BankBillReconConfig_CheckField"); 
            }
            catch
            {
            }

        }
         #endregion

        #region 界面显示数据交互基础函数

        /// <summary>
        /// 根据科目、状态、时间查询日记账和对账单，排序后进行展示
        /// </summary>
        private void QueryAndShowCredAndBill()
        {
            try
            {
                // Both grids are emptied first, so if there is no subject the grids end up empty
                // and the totals show zero.
                mFMBankBillReconciliationForm.grdCredense.ActiveSheet.RowCount = 0;
                mFMBankBillReconciliationForm.grdStateMent.ActiveSheet.RowCount = 0;
                //查询并展示
                if (mFMBankBillReconciliationForm.cboSubjectList.Items.Count > 0)
                {
                    // The subject code must be numeric for Convert.ToInt32.
                    int subjectid = Convert.ToInt32(mFMBankBillReconciliationForm.cboSubjectList.GetBm());
                    string status = mFMBankBillReconciliationForm.cboZt.GetBm();
                    // The date filters are passed as the text of the pickers' values.
                    string starttime = mFMBankBillReconciliationForm.datStart.Value.ToString();
                    string endttime =  mFMBankBillReconciliationForm.datEnd.Value.ToString ();
                    List<FMBANKBILLSTATEMENTDTO> StateMentlist = FMBANKBILLSTATEMENTService.FindByBillSubjId(subjectid,status,starttime,endttime);
                    List<FMBANKBILLCREDENSEDTO> Credenselist = FMBANKBILLCREDENSEService.FindByBillSubjId(subjectid,status,starttime,endttime);
                    // This compound test comes down to FM_BankBillOrderBy equal to "单据日期";
                    // everything else sorts by signed amount.
                    if (FM_BankBillOrderBy != null && FM_BankBillOrderBy != "" && FM_BankBillOrderBy == "单据日期")
                    {

                        // List.Sort is not stable, so rows with equal dates or amounts may come
                        // out in any order.
                        Credenselist.Sort(CompareByDate);
                        StateMentlist.Sort(CompareByDate);
                    }
                    else
                    {
                        Credenselist.Sort(CompareByFunds);
                        StateMentlist.Sort(CompareByFunds);
                    }

                    // Sorting must happen before display, because the displayed row order fixes
                    // each DTO's CurRowIndex.
                    disDtoModelListToGid(Credenselist, StateMentlist);
                }
                // Totals are recomputed from the new rows.
                disCredAndStateGrdSumValue();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMBankBillReconciliationForm, ex, "查询数据时出现异常！");
            }

        }

        /// <summary>
        /// 把取出的日记账和对账单数据显示到表格中
        /// </summary>
        /// <param name="Credenselist"></param>
        /// <param name="StateMentlist"></param>

        private void disDtoModelListToGid(List<FMBANKBILLCREDENSEDTO> Credenselist, List<FMBANKBILLSTATEMENTDTO> StateMentlist)
        {
            try
            {
                // The row counts are set first so the cells written below exist.
                mFMBankBillReconciliationForm.grdCredense.ActiveSheet.RowCount = Credenselist.Count;
                mFMBankBillReconciliationForm.grdStateMent.ActiveSheet.RowCount = StateMentlist.Count;

                // The lists are stored on the sheets for AutoBankBillStateMent, which reads them
                // back in the same order as the rows.
                mFMBankBillReconciliationForm.grdCredense.ActiveSheet.Tag = Credenselist;
                mFMBankBillReconciliationForm.grdStateMent.ActiveSheet.Tag = StateMentlist;

                SheetView sv = mFMBankBillReconciliationForm.grdCredense.ActiveSheet;

                for (int i = 0; i < Credenselist.Count; i++)
                {
                    FMBANKBILLCREDENSEDTO model = Credenselist[i];
                    dispDtoModelToGid(sv, i, model);
                }

                sv = mFMBankBillReconciliationForm.grdStateMent.ActiveSheet;

                for (int i = 0; i < StateMentlist.Count; i++)
                {
                    FMBANKBILLSTATEMENTDTO model = StateMentlist[i];
                    dispDtoModelToGid(sv, i, model);
                }
            }
            catch (Exception ex)
            {
                // The error is wrapped and passed up to QueryAndShowCredAndBill, which shows it.
                throw new Exception("显示数据时出现异常！",ex);
            }
        }
        /// <summary>
        /// 转换模型数据为画面需要的数据【扩展性不强】
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="row"></param>
        /// <param name="dto"></param>
        private void dispDtoModelToGid(SheetView sv, int row, FMBANKBILLBaseDTO dto)
        {
            // Column layout on both grids: 0 the checkbox, 1 status, 2 date, 3 name or bank bill
            // number, 4 abstract, 5 debit amount, 6 credit amount, 7 voucher or certificate
            // number. Any type other than exactly FMBANKBILLCREDENSEDTO takes the statement
            // branch.
            if (dto.GetType().Equals(typeof(FMBANKBILLCREDENSEDTO)))
            {
                //如果类型是日记账
                FMBANKBILLCREDENSEDTO dtocred = (FMBANKBILLCREDENSEDTO)dto;

                sv.Cells[row, 0].Value = false;
                sv.Cells[row, 1].Value = dtocred.STATUS;
                sv.Cells[row, 2].Value = dtocred.MAKEDATE;
                sv.Cells[row, 3].Value = dtocred.CREDNAME;
                sv.Cells[row, 4].Value = dtocred.ABSTNAME;
                sv.Cells[row, 7].Value = dtocred.VOUCHERNO;

                // Only "借" goes to the debit column; every other direction shows the amount in the
                // credit column and blanks the other one.
                if (dtocred.CREDDC == "借")
                {
                    sv.Cells[row, 5].Value = dtocred.CREDFUNDS;
                    sv.Cells[row, 6].Text = "";
                }
                else
                {
                    sv.Cells[row, 6].Value = dtocred.CREDFUNDS;
                    sv.Cells[row, 5].Text = "";
                }
                // The DTO is tied back to its row so matching, locating and restoring can find the
                // grid row from the DTO and the DTO from the row.
                dtocred.CurRowIndex = row;
                sv.Rows[row].Tag = dtocred;
            }
            else
            {
                FMBANKBILLSTATEMENTDTO dtostat = (FMBANKBILLSTATEMENTDTO)dto;

                sv.Cells[row, 0].Value = false;
                sv.Cells[row, 1].Value = dtostat.STATUS;
                sv.Cells[row, 2].Value = dtostat.BANKMAKEDATE;
                sv.Cells[row, 3].Value = dtostat.BANKBILLNO;
                sv.Cells[row, 4].Value = dtostat.BANKABSTNAME;
                sv.Cells[row, 7].Value = dtostat.CERTIFICATENO;

                if (dtostat.BANKDC == "借")
                {
                    sv.Cells[row, 5].Value = dtostat.BANKFUNDS;
                    sv.Cells[row, 6].Text = "";
                }
                else
                {
                    sv.Cells[row, 6].Value = dtostat.BANKFUNDS;
                    sv.Cells[row, 5].Text = "";
                }
                dtostat.CurRowIndex = row;
                sv.Rows[row].Tag = dtostat;
            }
        }
        #endregion

        #region 界面刷新处理界面

        //刷新按钮状态
        private void SetButtonState()
        {

            // Must run after every EditState change, because the toolbar and filter combos only
            // follow the state here.
            switch (EditState)
            {
                //自动对账
                case EditStates.AutoCheck :
                    // During AutoCheck only save and cancel stay enabled.
                    mFMBankBillReconciliationForm.tsToolStrip.Items["对账"].Enabled = false;
                    mFMBankBillReconciliationForm.tsToolStrip.Items["手工"].Enabled = false;
                    mFMBankBillReconciliationForm.tsToolStrip.Items["检查"].Enabled = false;
                    mFMBankBillReconciliationForm.tsToolStrip.Items["刷新"].Enabled = false;
                    mFMBankBillReconciliationForm.tsToolStrip.Items["设置"].Enabled = false;


                    mFMBankBillReconciliationForm.tsToolStrip.Items["保存"].Enabled = true;
                    mFMBankBillReconciliationForm.tsToolStrip.Items["取消"].Enabled = true;

                    //改变fp为单选
                    mFMBankBillReconciliationForm.grdStateMent.ActiveSheet.OperationMode = OperationMode.SingleSelect;
                    mFMBankBillReconciliationForm.grdCredense.ActiveSheet.OperationMode = OperationMode.SingleSelect;
                    //设置筛选条件不可编辑
                    mFMBankBillReconciliationForm.cboZt.Enabled = false;
                    mFMBankBillReconciliationForm.cboSubjectList .Enabled = false;
                    
                    break;
                //手工对账状态
                case EditStates.HandCheck :
                    mFMBankBillReconciliationForm.tsToolStrip.Items["对账"].Enabled = false;
                    // HandCheck keeps "手工" and "检查" enabled so the user can mark more rows and
                    // test the balance before saving.
                    mFMBankBillReconciliationForm.tsToolStrip.Items["手工"].Enabled = true;
                    mFMBankBillReconciliationForm.tsToolStrip.Items["检查"].Enabled = true;
                    mFMBankBillReconciliationForm.tsToolStrip.Items["刷新"].Enabled = false;
                    mFMBankBillReconciliationForm.tsToolStrip.Items["设置"].Enabled = false;


                    mFMBankBillReconciliationForm.tsToolStrip.Items["保存"].Enabled = true;
                    mFMBankBillReconciliationForm.tsToolStrip.Items["取消"].Enabled = true;

                    //改变fp为行模式
                    mFMBankBillReconciliationForm.grdStateMent.ActiveSheet.OperationMode = OperationMode.RowMode;
                    mFMBankBillReconciliationForm.grdCredense.ActiveSheet.OperationMode = OperationMode.RowMode;
                    //设置筛选条件不可编辑
                    mFMBankBillReconciliationForm.cboZt.Enabled = false;
                    mFMBankBillReconciliationForm.cboSubjectList.Enabled = false;
                    break;
                    //不处于编辑状态
                case EditStates.View :
                    // In View, automatic matching is offered only for the "未达" status.
                    mFMBankBillReconciliationForm.tsToolStrip.Items["对账"].Enabled = mFMBankBillReconciliationForm.cboZt.GetBm() == "未达";
                    mFMBankBillReconciliationForm.tsToolStrip.Items["手工"].Enabled = true;
                    mFMBankBillReconciliationForm.tsToolStrip.Items["检查"].Enabled = false;
                    mFMBankBillReconciliationForm.tsToolStrip.Items["刷新"].Enabled = true;
                    mFMBankBillReconciliationForm.tsToolStrip.Items["设置"].Enabled = true;


                    mFMBankBillReconciliationForm.tsToolStrip.Items["保存"].Enabled = false;
                    mFMBankBillReconciliationForm.tsToolStrip.Items["取消"].Enabled = false;

                    //改变fp为行模式
                    mFMBankBillReconciliationForm.grdStateMent.ActiveSheet.OperationMode = OperationMode.RowMode;
                    mFMBankBillReconciliationForm.grdCredense.ActiveSheet.OperationMode = OperationMode.RowMode;
                    //设置筛选条件可编辑
                    mFMBankBillReconciliationForm.cboZt.Enabled = true;
                    mFMBankBillReconciliationForm.cboSubjectList.Enabled = true;
                    break;
            }
        }
        #endregion



        #region 对账的辅助函数

        /// <summary>
        /// 自动对账的填写
        /// </summary>
        /// <param name="Credenselist"></param>
        /// <param name="StateMentlist"></param>
        /// <param name="refClist"></param>
        /// <param name="refSlist"></param>
        private void AutoBankBillStateMent(
                        List<FMBANKBILLCREDENSEDTO> Credenselist,
                        List<FMBANKBILLSTATEMENTDTO> StateMentlist,
                         List<FMBANKBILLCREDENSEDTO> refCredenselist,
                        List<FMBANKBILLSTATEMENTDTO> refStateMentlist)
        {
            // For each statement row two counts are taken: Scount, the statement rows with the
            // same key, and cindex, the journal rows that match it, with sindex set to the last
            // matching journal row. A pair is recorded only when both counts are 1, so no
            // ambiguous match is made. Example with "金额": statements 借100, 借100 and 贷50 against
            // journal 借100 and 贷50 pair only 贷50, since 借100 appears twice among the statements.
            int sindex = 0;
            
            for (int i = 0; i < StateMentlist.Count; i++)
            {
                int Scount = GetCompareCountFromList(StateMentlist, 0, StateMentlist[i]);
                int cindex = GetCompareCountFromList(Credenselist, ref sindex, StateMentlist[i]);
                //如果当前判断只出现在一行结果中  同时一行也只满足一次
                if (cindex == 1 && Scount == 1)
                {
                    // The list index is recorded as the row to mark; it equals the grid row
                    // because the grids show the lists in order.
                    StateMentlist[i].CurRowIndex = i;
                    refStateMentlist.Add(StateMentlist[i]);
                    Credenselist[sindex].CurRowIndex = sindex;
                    refCredenselist.Add(Credenselist[sindex]);
                }
                // sindex is reset before the next statement row.
                sindex = 0;
            }
        }
        /// <summary>
        /// Counts journal rows with the same direction and amount as statement m; under "原始单据号+金额"
        /// the journal VOUCHERNO must also end with m's trimmed CERTIFICATENO, so voucher "记-0012"
        /// matches certificate "0012 ". startindex ends at the last matching index. Any other
        /// setting counts nothing.
        /// </summary>
        private int GetCompareCountFromList(List<FMBANKBILLCREDENSEDTO> Credenselist, ref int startindex, FMBANKBILLSTATEMENTDTO m)
        {
            int count = 0;
            if (0 < Credenselist.Count)
            {
                for (int j = 0; j < Credenselist.Count; j++)
                {
                    if (Credenselist[j].CREDDC == m.BANKDC && Credenselist[j].CREDFUNDS == m.BANKFUNDS)
                    {
                        if (FM_BankBillCheckField == "金额")
                        {
                            count++;
                            startindex = j;
                        }
                        else if (FM_BankBillCheckField == "原始单据号+金额" && Credenselist[j].VOUCHERNO.EndsWith(m.CERTIFICATENO.Trim()))
                        {
                            count++;
                            startindex = j;
                        }
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// DTO数据方式
        /// </summary>
        /// <param name="StateMentlist"></param>
        /// <param name="m"></param>
        /// <returns></returns>
        private int GetCompareCountFromList(List<FMBANKBILLSTATEMENTDTO> StateMentlist, int startindex, FMBANKBILLSTATEMENTDTO m)
        {

            int count = 0;
            if (0 < StateMentlist.Count)
            {
                for (int j = 0; j < StateMentlist.Count; j++)
                {

                    if (StateMentlist[j].BANKDC == m.BANKDC && StateMentlist[j].BANKFUNDS == m.BANKFUNDS)
                    {
                        if (FM_BankBillCheckField == "金额")
                        {
                            count++;
                            startindex = j;
                        }
                        else if (FM_BankBillCheckField == "原始单据号+金额")
                        {
                            // Both certificate numbers are compared trimmed, so trailing spaces
                            // do not affect the match.
                            if (m.CERTIFICATENO.Trim().Equals(StateMentlist[j].CERTIFICATENO.Trim()))
                            {
                                count++;
                                startindex = j;
                            }
                        }
                    }
                }
            }
            return count;
        }
        #endregion
        /// <summary>
        /// 自动对账的排序函数
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private int CompareByFunds(FMBANKBILLCREDENSEDTO x, FMBANKBILLCREDENSEDTO y)
        {
            // Orders by signed amount, debits positive and credits negative. Example: 贷30 (-30)
            // sorts before 借10 (10), and equal signed amounts return 0.
            decimal value = (x.CREDDC == "借" ? x.CREDFUNDS : -x.CREDFUNDS) - (y.CREDDC == "借" ? y.CREDFUNDS : -y.CREDFUNDS);
            if (value > 0) return 1;
            else if (value < 0) return -1;
            return 0;
        }
        /// <summary>
        /// DTO类型数据
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private int CompareByFunds(FMBANKBILLSTATEMENTDTO x, FMBANKBILLSTATEMENTDTO y)
        {
            // The same signed ordering for statement rows, using BANKDC and BANKFUNDS.
            decimal value = (x.BANKDC == "借" ? x.BANKFUNDS : -x.BANKFUNDS) - (y.BANKDC == "借" ? y.BANKFUNDS : -y.BANKFUNDS);
            if (value > 0) return 1;
            else if (value < 0) return -1;
            return 0;
        }
        private int CompareByDate(FMBANKBILLCREDENSEDTO x, FMBANKBILLCREDENSEDTO y)
        {
            // Orders journal rows by MAKEDATE ascending.
            return x.MAKEDATE.CompareTo(y.MAKEDATE);
        }
        private int CompareByDate(FMBANKBILLSTATEMENTDTO x, FMBANKBILLSTATEMENTDTO y)
        {
            // Orders statement rows by BANKMAKEDATE ascending.
            return x.BANKMAKEDATE.CompareTo(y.BANKMAKEDATE);
        }
    }
}
