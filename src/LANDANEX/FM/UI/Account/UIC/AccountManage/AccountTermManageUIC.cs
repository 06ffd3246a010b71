/*
 * Drives the accounting-period management form. On load it fills the grid with the periods of the
 * current account, and toolbar clicks are dispatched by caption to add, rename, delete, close or
 * reopen periods. Each grid row keeps its period model in Tag and shows code, name, start, end and
 * status in columns 0 to 4; the later actions read the model back from that Tag. Every change goes
 * through the period service or the create-and-close service first, and the grid and model are
 * updated only after that call succeeds, with no reload of the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LANDANEX.FM.UI.Account;
using LANDANEX.FM.UI.Account.Forms.AccountTermManage;
using LANDANEX.FM.Model.Account;
using LANDANEX.FM.BLL;
using LANDANEX.FM.BLL.Account;

namespace LANDANEX.FM.UI.Account.UIC.AccountManage
{
    class AccountTermManageUIC : AccountBaseUIC
    {
        #region 私有成员
        AccountTermManageForm mAccountTermManageForm;//对话框
        IFMAccountTermService mAccountTermService;//服务
        #endregion
        #region 属性
        internal AccountTermManageForm AccountTermManageForm
        {
            get { return mAccountTermManageForm; }
        }
        #endregion
        public AccountTermManageUIC(AccountTermManageForm accountTermManageForm)
            : base(accountTermManageForm)
        {
            try
            {
                mAccountTermManageForm = accountTermManageForm;
                mAccountTermService = LANDANEX.FM.BLL.FMBOFactory.GetFMAccountTermService();

                // Subscribed in the constructor, so the toolbar handler is already wired when the
                // form loads.
                AccountTermManageForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tlmMainToolBar_ToolClick);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="e"></param>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // Load failures are rethrown by the loader and shown here as a message instead of
                // escaping the load event.
                LoadAccountTermInfoList();
            }
            catch (System.Exception ex)
            {
                ShowErrorMsg("窗体加载出现异常！", ex);
            }
        }
        /// <summary>
        /// 工具栏按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlmMainToolBar_ToolClick(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatch is by the button's display text, so changing a caption on the form breaks
            // the match; captions not listed here do nothing.
            switch (e.ClickedItem.Text)
            {
                case "添加":
                    AddAccountTerm();
                    break;
                case "更名":
                    RenameAccountTermName();
                    break;
                case "月结":
                    MonthClose();
                    break;
                case "反结":
                    CancelClose();
                    break;
                case "全结":
                    AllClose();
                    break;
                case "全反":
                    AllCancel();
                    break;
                case "帮助":
                    AccountTermManageForm.ShowHelp();
                    break;
                case "关闭":
                    AccountTermManageForm.Close();
                    break;
                case "删除":
                    DeleteAccountTerm();
                    break;
            }
        }
        /// <summary>
        /// 加载会计期间
        /// </summary>
        private void LoadAccountTermInfoList()
        {
            try
            {
                // Periods are fetched for the account id in the application-wide business
                // parameters, and the returned order becomes the grid order that delete and the
                // batch actions rely on.
                List<FMAcctTermModel> lstAcctTerm = AccountTermService.FindAccountTermByAccountID(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID);
                // Row count is set first so every index written in the loop exists; an empty list
                // leaves an empty grid.
                AccountTermManageForm.grdAccountTerm.ActiveSheet.RowCount = lstAcctTerm.Count;
                for (int i = 0; i < lstAcctTerm.Count; i++)
                {
                    DisplayOneAccountInfoRow(i, lstAcctTerm[i]);
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 重命名期间
        /// </summary>
        private void RenameAccountTermName()
        {
            try
            {
                // Checks run in order: empty grid, no selected row, then a row without a model;
                // each one shows a message and stops.
                if (AccountTermManageForm.grdAccountTerm.ActiveSheet.RowCount == 0)
                {
                    ShowExclamationMsg("没有会计期间信息！"); return;
                }
                if (AccountTermManageForm.grdAccountTerm.ActiveSheet.ActiveRow == null)
                {
                    ShowExclamationMsg("请选择要修改名称的会计期间！"); return;
                }
                FMAcctTermModel acctTerm = (FMAcctTermModel)AccountTermManageForm.grdAccountTerm.ActiveSheet.ActiveRow.Tag;
                if (acctTerm == null)
                {
                    ShowErrorMsg("无法取得会计期间信息！"); return;
                }
                LANDANEX.FM.UI.Account.Forms.AccountTermManage.ModifyTermNameForm modifyDlg = new LANDANEX.FM.UI.Account.Forms.AccountTermManage.ModifyTermNameForm(acctTerm.TERMNAME);
                string newName = "";
                // Cancel leaves the name, the grid and the stored data untouched.
                if (modifyDlg.GetNewAccountName(AccountTermManageForm, ref newName) == DialogResult.Cancel)
                    return;
                string errMsg = "";               
                // On refusal the service's errMsg is shown and the grid keeps the old name.
                if (!AccountTermService.UpdateAccountTerm(acctTerm.TERMID, newName, ref errMsg))
                {
                    ShowErrorMsg(errMsg); return;
                }
                // Column 1 holds the period name, matching DisplayOneAccountInfoRow; the model in
                // the row Tag gets the new name too.
                AccountTermManageForm.grdAccountTerm.ActiveSheet.Cells[AccountTermManageForm.grdAccountTerm.ActiveSheet.ActiveRowIndex, 1].Text = newName;
                acctTerm.TERMNAME = newName;
                ShowInformationMsg("会计期间名称修改成功！");
            }
            catch (System.Exception e)
            {
                ShowErrorMsg("更该期间名称时出现异常！",e);
            }
        }
        /// <summary>
        /// 删除期间
        /// </summary>
        private void DeleteAccountTerm()
        {
            try
            {
                if (AccountTermManageForm.grdAccountTerm.ActiveSheet.RowCount == 0)
                {
                    ShowExclamationMsg("没有会计期间信息！"); return;
                }
                // Deletion always targets the last row, not the selected one, so only the latest
                // period can be removed.
                FMAcctTermModel acctTerm = (FMAcctTermModel)AccountTermManageForm.grdAccountTerm.ActiveSheet.Rows[AccountTermManageForm.grdAccountTerm.ActiveSheet.RowCount - 1].Tag;
                // Passes Button2 as the default button; only a Cancel result stops the delete
                // here.
                if (ShowQuestionMsg( string.Format("会计期间只能删除最大会计期间，确认删除会计期间[{0}]吗？",acctTerm.TERMNAME), MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }
                // A false result means, per the message, that the period already has business, and
                // the user is told to remove that data first.
                if (!AccountTermService.CanDeleteAccountTerm(acctTerm.ACCTID,acctTerm.TERMID.ToString(), acctTerm.STARTDATE,acctTerm.ENDDATE))
                {
                    ShowExclamationMsg(string.Format("会计期间[{0}]已经发生业务，删除操作不能执行！\r\n继续删除前，请首先删除会计期间[{0}]的业务数据。",acctTerm.TERMNAME)); return;
                }
                string errMsg = "";
                if (!AccountTermService.DeleteAccountTerm(acctTerm.TERMID.ToString(), ref errMsg))
                {
                    ShowExclamationMsg(errMsg); return;
                }
                // The last row is removed only after the service delete has succeeded.
                AccountTermManageForm.grdAccountTerm.ActiveSheet.Rows.Remove(AccountTermManageForm.grdAccountTerm.ActiveSheet.RowCount - 1, 1);
                ShowInformationMsg("会计期间删除成功！");
            }
            catch (System.Exception e)
            {
                ShowErrorMsg("删除会计期间时出现异常！", e);
            }
        }
        /// <summary>
        /// 添加会计期间
        /// </summary>
        private void AddAccountTerm()
        {
            try
            {
                // Only ACCTID is set before creation; the new row is then filled from this same
                // model object after CreateAccountTerm returns.
                FMAcctTermModel fmAcctTerm = new FMAcctTermModel();
                fmAcctTerm.ACCTID = LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID;
                string errMsg = "";
                if (!AccountTermService.CreateAccountTerm(fmAcctTerm, ref errMsg))
                {
                    ShowExclamationMsg(errMsg); return;
                }
                // Appending one row and filling index RowCount-1 puts the new period at the end,
                // which is where delete looks for the latest period.
                AccountTermManageForm.grdAccountTerm.ActiveSheet.RowCount += 1;
                DisplayOneAccountInfoRow(AccountTermManageForm.grdAccountTerm.ActiveSheet.RowCount - 1, fmAcctTerm);
                ShowInformationMsg("会计期间添加成功！");
            }
            catch (System.Exception e)
            {
                ShowErrorMsg("添加会计期间时出现异常！", e);
            }
        }

        /// <summary>
        /// 显示会计期间信息
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="accountTermList"></param>
        private void DisplayOneAccountInfoRow(int rowIndex, FMAcctTermModel  accountTermList)
        {
            try
            {
                AccountTermManageForm.grdAccountTerm.ActiveSheet.Cells[rowIndex, 0].Text = accountTermList.TERMCODE;
                AccountTermManageForm.grdAccountTerm.ActiveSheet.Cells[rowIndex, 1].Text = accountTermList.TERMNAME;
                AccountTermManageForm.grdAccountTerm.ActiveSheet.Cells[rowIndex, 2].Text = accountTermList.STARTDATE;
                AccountTermManageForm.grdAccountTerm.ActiveSheet.Cells[rowIndex, 3].Text = accountTermList.ENDDATE;
                AccountTermManageForm.grdAccountTerm.ActiveSheet.Cells[rowIndex, 4].Text = accountTermList.TERMSTATUS;

                // Tag keeps the model so rename, delete and the close actions can read it back
                // without parsing cell text.
                AccountTermManageForm.grdAccountTerm.ActiveSheet.Rows[rowIndex].Tag = accountTermList;
                AccountTermManageForm.grdAccountTerm.ActiveSheet.Rows[rowIndex].VerticalAlignment =FarPoint.Win.Spread.CellVerticalAlignment.Center ;
            }
            catch (System.Exception e)
            {
                // Attaches the failing row index to the exception data before rethrowing it to the
                // caller.
                AddExceptionData(this, e, "rowIndex", rowIndex);
                throw e;
            }
        }
        /// <summary>
        /// 月结
        /// </summary>
        private void MonthClose()
        {
           
            try
            {
                // Acts on the selected row; CloseTerm shows its own message on failure, so only
                // success is reported here.
                if (AccountTermManageForm.grdAccountTerm.ActiveSheet.ActiveRow != null)
                {
                    if (CloseTerm(AccountTermManageForm.grdAccountTerm.ActiveSheet.ActiveRowIndex, true))
                    {
                        ShowInformationMsg("月结成功！");
                    }
                }
                else
                {
                    ShowErrorMsg("请选定要月结的会计期间！");
                }
            }
            catch (Exception e)
            {
                ShowErrorMsg("月结时出现异常!", e);
            }

        }

        /// <summary>
        /// 反结
        /// </summary>
        private void CancelClose()
        {
            try
            {
                if (AccountTermManageForm.grdAccountTerm.ActiveSheet.ActiveRow != null)
                {
                    // Same flow as month close, with false selecting reopen.
                    if (CloseTerm(AccountTermManageForm.grdAccountTerm.ActiveSheet.ActiveRowIndex, false))
                    {
                        ShowInformationMsg("反结成功！");
                    }
                }
                else
                {
                    ShowErrorMsg("请选定要反结账的会计期间！");
                }
            }
            catch (Exception e)
            {
                ShowErrorMsg("反结账时出现异常!", e);
            }

        }

        /// <summary>
        /// 月结（close 为 true）或反结 rowIndex 行的期间；不成时提示并返回 false
        /// </summary>
        private bool CloseTerm(int rowIndex, bool close)
        {
            // Reads the model by row index rather than the active row, so the batch loop can pass
            // any row.
            FMAcctTermModel acctTerm = (FMAcctTermModel)AccountTermManageForm.grdAccountTerm.ActiveSheet.Rows[rowIndex].Tag;
            if (acctTerm == null)
            {
                ShowErrorMsg("无法取得会计期间信息！"); return false;
            }

            string errMsg = "";
            // The service may refuse and return the reason in errMsg, which is shown as
            // information instead of an error. Reopening uses the same create-and-close service.
            IFMAccountCreateAndCloseService service = FMBOFactory.GetFMAccountCreateAndCloseService();
            if (!(close ? service.MonthCloseAccount(acctTerm, ref errMsg) : service.CancelMonthColseAccount(acctTerm, ref errMsg)))
            {
                ShowInformationMsg(errMsg); return false;
            }
            // Model and cell are updated locally after success rather than by reloading
            // the grid: "结账" after closing, back to "活动" after reopening, in column 4.
            acctTerm.TERMSTATUS = close ? "结账" : "活动";
            AccountTermManageForm.grdAccountTerm.ActiveSheet.Cells[rowIndex, 4].Text = acctTerm.TERMSTATUS;
            return true;
        }

        /// <summary>
        /// 全结
        /// </summary>
        private void AllClose()
        {
            CloseAllTerms(true);
        }

        /// <summary>
        /// 全反
        /// </summary>
        private void AllCancel()
        {
            CloseAllTerms(false);
        }

        /// <summary>
        /// 全结（close 为 true）从第一个期间起逐个月结未结的期间，全反从最后一个期间起逐个反结已结的期间；遇到不成的期间即停
        /// </summary>
        private void CloseAllTerms(bool close)
        {
            // Caption reused in both the success message and the exception message.
            string job = close ? "全结" : "全反";
            try
            {
                // Row count is read once before the loop starts.
                int count = AccountTermManageForm.grdAccountTerm.ActiveSheet.RowCount;
                for (int n = 0; n < count; n++)
                {
                    // With 3 rows, closing visits 0, 1, 2 and reopening visits 2, 1, 0, so periods
                    // are closed oldest first and reopened newest first.
                    int i = close ? n : count - 1 - n;
                    FMAcctTermModel acctTerm = (FMAcctTermModel)AccountTermManageForm.grdAccountTerm.ActiveSheet.Rows[i].Tag;
                    // Skips rows already in the target state: when closing, rows marked 结账; when
                    // reopening, any row not marked 结账. A row without a model is not skipped and
                    // fails in CloseTerm.
                    if (acctTerm != null && (acctTerm.TERMSTATUS == "结账") == close)
                    {
                        continue;
                    }
                    // Stops at the first failure without the success message; periods handled
                    // before it stay changed.
                    if (!CloseTerm(i, close))
                    {
                        return;
                    }
                }
                ShowInformationMsg(job + "成功！");
            }
            catch (Exception e)
            {
                ShowErrorMsg(job + "时出现异常!", e);
            }
        }
    }
    #region 自定义事件参数
    /// <summary>
    /// 会计账套对话框返回添加账套对话框时使用的事件参数
    /// </summary>
    class AccountAddedArgs : EventArgs
    {
        /// <summary>
        /// Account model handed to AccountAddedEventHandle handlers; it is set only by the
        /// constructor and exposed read-only.
        /// </summary>
        private FMSysAcctModel mAccountInfo;//账套信息
        #region 属性
        internal FMSysAcctModel AccountInfo
        {
            get { return mAccountInfo; }
        }
        #endregion
        #region 构造函数
        public AccountAddedArgs(FMSysAcctModel accountInfo)
        {
            mAccountInfo = accountInfo;
        }
        #endregion
    }
    #endregion
}
