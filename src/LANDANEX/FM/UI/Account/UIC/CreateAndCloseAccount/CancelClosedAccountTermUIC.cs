/*
 * Drives the form that reopens closed account terms. The constructor fetches the create-and-close
 * service and the term service from FMBOFactory and hooks up the toolbar. On load, each term
 * returned for the current account is written to one grid row, with its FMAcctTermModel kept in
 * that row's Tag. When the reopen button is clicked, the bottom-most row whose status equals the
 * service's closed state is passed to CancelMonthColseAccount. On success, both that model and its
 * status cell are set to the active state.
 */
using System;
using System.Windows.Forms;
using LANDANEX.FM.BLL;
using LANDANEX.FM.UI.Account.Forms.CreateAndCloseAccount;
using LANDANEX.Framework;
using LANDANEX.FM.BLL.Account;
using LANDANEX.FM.Model.Account;
using System.Collections.Generic;
using Infragistics.Win.UltraWinToolbars;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.Account.UIC.CreateAndCloseAccount
{
    class CancelClosedAccountTermUIC : AccountBaseUIC
    {
        #region 属性

        /// <summary>
        /// 取消月结窗体
        /// </summary>
        private CancelClosedAccountTermForm mCancelClosedAccountTermForm;

        /// <summary>
        /// 取消月结窗体
        /// </summary>
        internal CancelClosedAccountTermForm CancelClosedAccountTermForm
        {
            get
            {
                return this.mCancelClosedAccountTermForm;
            }
        }

        /// <summary>
        /// 账套创建取消服务
        /// </summary>
        private IFMAccountCreateAndCloseService mCreateAndCloseAccountService;

        /// <summary>
        /// 账套创建取消服务
        /// </summary>
        internal IFMAccountCreateAndCloseService CreateAndCloseAccountService
        {
            get
            {
                return this.mCreateAndCloseAccountService;
            }
        }

        /// <summary>
        /// 会计期间服务
        /// </summary>
        private IFMAccountTermService mAccountTermServise;
        
        #endregion

        /// <summary>
        ///  取消月结窗体UIC初始化
        /// </summary>
        /// <param name="businessForm">账套创建月结初始化窗体</param>
        public CancelClosedAccountTermUIC(CancelClosedAccountTermForm businessForm) : base(businessForm)
        {
            try
            {
                this.mCancelClosedAccountTermForm = businessForm;
                this.mCreateAndCloseAccountService = FMBOFactory.GetFMAccountCreateAndCloseService();
                this.mAccountTermServise = FMBOFactory.GetFMAccountTermService();
                // Without this subscription neither toolbar button does anything; the tool keys
                // are matched in tlmCancelCloseAccountTerm_ToolClick.
                this.CancelClosedAccountTermForm.tlmCancelCloseAccountTerm.ToolClick += new ToolClickEventHandler(tlmCancelCloseAccountTerm_ToolClick);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #region 事件

        /// <summary>
        /// 取消月结窗体加载器
        /// </summary>
        /// <param name="e">事件参数</param>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // Exceptions thrown while loading the list are caught here and shown as an error
                // message.
                LoadAccountTermList();
            }
            catch (Exception ex)
            {
                ShowErrorMsg("窗体加载出现异常！", ex);
            }
        }

        #endregion

        #region 私有方法

        private void tlmCancelCloseAccountTerm_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Tool keys other than these two are ignored.
            switch (e.Tool.Key)
            {
                case "btnCancelCloseAccountTerm":
                    CancelCloseAccountTerm();
                    break;
                case "btnCancel":
                    CancelClosedAccountTermForm.Close();
                    break;
            }
        }

        /// <summary>
        /// 取消月结
        /// </summary>
        private void CancelCloseAccountTerm()
        {
            try
            {
                int index = -1;
                FMAcctTermModel term = null;
                // Scans from the last row upward and stops at the first closed term, so each click
                // reopens only one term. Example: if rows 0, 1 and 2 are closed, closed and
                // active, index becomes 1.
                for (int i = this.CancelClosedAccountTermForm.grdCannelCloseAccountTerm.ActiveSheet.RowCount - 1; i >= 0; i--)
                {
                    term = (FMAcctTermModel)this.CancelClosedAccountTermForm.grdCannelCloseAccountTerm.ActiveSheet.Rows[i].Tag;
                    if (term.TERMSTATUS == CreateAndCloseAccountService.TermCloseState)
                    {
                        index = i;
                        break;
                    }
                    // Cleared on every non-matching row, so term is null after the loop exactly
                    // when no row is closed; an empty grid also leaves it null.
                    index = -1;
                    term = null;
                }
                if (term == null)
                {
                    ShowInformationMsg("当前账套的所有会计期间都处于活动状态。");
                    return;
                }

                string errMsg = "";
                // The service reports failure through errMsg, and in that case the grid and the
                // model stay unchanged.
                if (!this.CreateAndCloseAccountService.CancelMonthColseAccount(term,ref errMsg))
                {
                    ShowErrorMsg(errMsg);
                    return;
                }
                term.TERMSTATUS = this.CreateAndCloseAccountService.TermActiveState;
                // Column 4 is the status column filled by DisplayOneAccountInfoRow, so the model,
                // the cell text and the Tag stay in step without reloading.
                this.CancelClosedAccountTermForm.grdCannelCloseAccountTerm.ActiveSheet.Cells[index, 4].Text = this.CreateAndCloseAccountService.TermActiveState;
                this.CancelClosedAccountTermForm.grdCannelCloseAccountTerm.ActiveSheet.Rows[index].Tag = term;
                ShowInformationMsg("反月结成功！");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 加载账套会计月列表
        /// </summary>
        private void LoadAccountTermList()
        {
            try
            {
                // The terms are read through AccountTermService for the current account; an
                // exception here propagates up to OnFormLoad.
                List<FMAcctTermModel> termList = this.AccountTermService.FindAccountTermByAccountID(ApplicationContext.BusinessParameters.AcctID);

                // The row count is set before filling so that every row index written below
                // exists.
                this.CancelClosedAccountTermForm.grdCannelCloseAccountTerm.ActiveSheet.RowCount = termList.Count;
                for (int i = 0; i < termList.Count; i++)
                {
                    DisplayOneAccountInfoRow(i, termList[i]);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 显示一条会计月信息
        /// </summary>
        /// <param name="rowIndex">数据显示所在行号</param>
        /// <param name="accountTermList">会计月信息</param>
        private void DisplayOneAccountInfoRow(int rowIndex, FMAcctTermModel accountTermList)
        {
            try
            {
                // Column layout: 0 code, 1 name, 2 start date, 3 end date, 4 status.
                // CancelCloseAccountTerm writes to column 4 by index.
                this.CancelClosedAccountTermForm.grdCannelCloseAccountTerm.ActiveSheet.Cells[rowIndex, 0].Text = accountTermList.TERMCODE;
                this.CancelClosedAccountTermForm.grdCannelCloseAccountTerm.ActiveSheet.Cells[rowIndex, 1].Text = accountTermList.TERMNAME;
                this.CancelClosedAccountTermForm.grdCannelCloseAccountTerm.ActiveSheet.Cells[rowIndex, 2].Text = accountTermList.STARTDATE;
                this.CancelClosedAccountTermForm.grdCannelCloseAccountTerm.ActiveSheet.Cells[rowIndex, 3].Text = accountTermList.ENDDATE;
                this.CancelClosedAccountTermForm.grdCannelCloseAccountTerm.ActiveSheet.Cells[rowIndex, 4].Text = accountTermList.TERMSTATUS;

                // CancelCloseAccountTerm casts this Tag back to FMAcctTermModel, so every row must
                // carry one.
                this.CancelClosedAccountTermForm.grdCannelCloseAccountTerm.ActiveSheet.Rows[rowIndex].Tag = accountTermList;
                this.CancelClosedAccountTermForm.grdCannelCloseAccountTerm.ActiveSheet.Rows[rowIndex].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            }
            catch (Exception ex)
            {
                // Attaches the failing row index to the exception before it is rethrown.
                AddExceptionData(this, ex, "rowIndex", rowIndex);
                throw ex;
            }
        }

        #endregion
    }
}
