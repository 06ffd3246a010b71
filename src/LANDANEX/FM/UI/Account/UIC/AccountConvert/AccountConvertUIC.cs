/*
 * Drives the account-set balance carry-forward screen. It lists account sets in a spreadsheet
 * grid, filtered by whichever of the form's three radio buttons is checked, and carries forward
 * the balances of the selected row when the toolbar's carry-forward item is clicked.
 * LoadAccountInfoList fetches the list through GetManagerAccountList and writes each entry with
 * DisplayOneAccountInfoRow. That method stores the model in the row's Tag, which ConvertAccount
 * later reads back. The list is loaded on form load and again whenever a radio button becomes
 * checked, while a successful carry-forward removes its row directly from the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LANDANEX.Framework;
using LANDANEX.FM.Model.Account;
using LANDANEX.FM.UI.Account.Forms.AccountConvert;
using LANDANEX.FM.Model.CAUser;
using System.Text.RegularExpressions;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;
namespace LANDANEX.FM.UI.Account.UIC.AccountConvert
{
    internal class AccountConvertUIC : AccountBaseUIC
    {
        private FM.UI.Account.Forms.AccountConvert.AccountConvertForm mAccountConvertForm;
        internal FM.UI.Account.Forms.AccountConvert.AccountConvertForm AccountConvertForm
        {
            get { return mAccountConvertForm; }
        }
        /// <summary>
        /// Keeps the form and subscribes the toolbar and all three radio buttons to shared
        /// handlers; those handlers read mAccountConvertForm, so the field is set before any
        /// subscription.
        /// </summary>
        public AccountConvertUIC(LANDANEX.FM.UI.Account.Forms.AccountConvert.AccountConvertForm bussnessForm)
            : base(bussnessForm)
        {
            try
            {
                mAccountConvertForm = bussnessForm;
                AccountConvertForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tlmMainToolBar_ToolClick);
                AccountConvertForm.radisconvert.CheckedChanged += new EventHandler(rad_CheckedChanged);
                AccountConvertForm.radunclosed.CheckedChanged += new EventHandler(rad_CheckedChanged);
                AccountConvertForm.radunconvert.CheckedChanged += new EventHandler(rad_CheckedChanged);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="e"></param>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                LoadAccountInfoList();
            }
            catch (Exception exception)
            {
                ShowErrorMsg("窗体加载出现异常！", exception);
            }
        }
        /// <summary>
        /// 单选按钮选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rad_CheckedChanged(object sender, EventArgs e)
        {
            // Switching buttons raises CheckedChanged on both the unchecked and the newly checked
            // button; reloading only for the checked one gives a single reload per switch.
            if (sender.GetType().Equals(mAccountConvertForm.radisconvert.GetType()))
            {
                RadioButton rad = (RadioButton)sender;
                if (rad.Checked)
                {
                    LoadAccountInfoList();
                }
            }
        }
        /// <summary>
        /// 工具条事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlmMainToolBar_ToolClick(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items are matched by their display text, so changing an item's text in the form
            // disconnects it here; the help item does nothing.
            switch (e.ClickedItem.Text)
            {
                case "帮助":
                    break;
                case "关闭":
                    AccountConvertForm.Close();
                    break;
                case "结转":
                    ConvertAccount();
                    break;
            }
        }
        /// <summary>
        /// 加载当前账套信息
        /// </summary>
        private void LoadAccountInfoList()
        {
            try
            {
                List<FMSysAcctModel> listAccountInfo = GetManagerAccountList();
                // Setting RowCount to the list size first drops rows left from a previous listing
                // and sizes the sheet so each index written below exists; an empty list leaves an
                // empty grid.
                AccountConvertForm.grdAccountInfo.ActiveSheet.RowCount = listAccountInfo.Count;
                for (int index = 0; index < listAccountInfo.Count; index++)
                {
                    DisplayOneAccountInfoRow(index, listAccountInfo[index]);
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// 取得当前账套信息
        /// </summary>
        /// <returns></returns>
        private List<FMSysAcctModel> GetManagerAccountList()
        {
            // Maps the checked radio button to the status code passed to FindAllAccount: unclosed
            // gives "0", unconvert "1", isconvert "2"; with none checked the code stays "0".
            string inUsed = "0";
            List<FMSysAcctModel> listAccountInfo = null;
            if (mAccountConvertForm.radunclosed.Checked)
                inUsed = "0";
            if (mAccountConvertForm.radunconvert.Checked)
                inUsed = "1";
            if (mAccountConvertForm.radisconvert.Checked)
                inUsed = "2";
            listAccountInfo = AccountConvertService.FindAllAccount(inUsed);
            //判断启动账套
            for (int i = listAccountInfo.Count; i > 0; i--)
            {
                if (ApplicationContext.BusinessParameters.AcctID == 0)
                {
                    break;
                }
                if (listAccountInfo[i - 1].ACCTID != ApplicationContext.BusinessParameters.AcctID)
                {
                    listAccountInfo.RemoveAt(i-1);
                }
            }
            return listAccountInfo;
        }
        /// <summary>
        /// 结转选择的账套
        /// </summary>
        private void ConvertAccount()
        {
            try
            {
                // Checks run in this order and each stops with a message: an empty grid, a filter
                // other than the unconvert button, no active row, a row without a model, then a
                // disabled account set.
                if (AccountConvertForm.grdAccountInfo.ActiveSheet.RowCount == 0)
                {
                    ShowExclamationMsg("没有账套信息！");
                    return;
                }
                if (!mAccountConvertForm.radunconvert.Checked)
                {
                    ShowExclamationMsg("只有已经结账的账套才可以结转余额信息！");
                    return;
                }
                if (AccountConvertForm.grdAccountInfo.ActiveSheet.ActiveRow == null)
                {
                    ShowExclamationMsg("请选择要结转的账套！");
                    return;
                }
                // The Tag holds the model stored by DisplayOneAccountInfoRow.
                FMSysAcctModel accountInfo = (FMSysAcctModel)AccountConvertForm.grdAccountInfo.ActiveSheet.ActiveRow.Tag;
                if (accountInfo == null)
                {
                    ShowExclamationMsg("无法取得账套信息！");
                    return;
                }
                if (accountInfo.ACCTSTATUS == 0)
                {
                    ShowInformationMsg(string.Format("[{0}]号账套已经处于停用状态。", accountInfo.ACCTCODE));
                    return;
                }
                string strInfo = string.Format("确定要结转[{0}]号账套余额信息吗？", accountInfo.ACCTCODE);
                // Any answer other than Cancel goes on to the carry-forward.
                if (ShowQuestionMsg(strInfo, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    return;
                string resultMessage = "";
                // On failure the service fills resultMessage, which is shown as it is, and the row
                // stays in the grid.
                if (AccountConvertService.ConvertAccount(accountInfo, ref resultMessage) == false)
                {
                    ShowExclamationMsg(resultMessage);
                    return;
                }
                ShowInformationMsg("账套余额信息结转成功！");
                // The carried-forward row is dropped from the grid without fetching the list
                // again.
                mAccountConvertForm.grdAccountInfo.ActiveSheet.RemoveRows(
                    mAccountConvertForm.grdAccountInfo.ActiveSheet.ActiveRowIndex,
                    1);
            }
            catch (Exception exception)
            {
                ShowErrorMsg("结转账套时出现异常！", exception);
            }
        }
        /// <summary>
        /// 显示一行账套信息
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="accountInfo"></param>
        private void DisplayOneAccountInfoRow(int rowIndex, FMSysAcctModel accountInfo)
        {
            try
            {
                // Columns are 0 code, 1 name, 2 account type name looked up from the ACCTTYPE
                // element items by ACCTPROP, 3 unit code, 4 unit name, 5 begin date, 6 creator, 7
                // status.
                string strAccoutType = FMPTElementService.GetSingleElementItemByItemID("ACCTTYPE", accountInfo.ACCTPROP).ElemnetItemName;
                AccountConvertForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 0].Text = accountInfo.ACCTCODE;
                AccountConvertForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 1].Text = accountInfo.ACCTNAME;
                AccountConvertForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 2].Text = strAccoutType;
                AccountConvertForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 3].Text = accountInfo.UNITCODE;
                AccountConvertForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 4].Text = accountInfo.UNITNAME;
                AccountConvertForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 5].Text = accountInfo.BEGINDATE;
                // CREATER may hold a numeric user ID or plain text: a value such as "12" or "-3"
                // is looked up and shown as that user's Name, while text that is not an optional
                // sign followed by digits, or an ID with no matching user, is shown unchanged.
                string reges = @"^[+-]?\d+$";
                if (Regex.IsMatch(accountInfo.CREATER,reges ))
                {
                    CAUserModel userone = CAService.FindUser(Convert.ToInt32(accountInfo.CREATER));
                    if (userone != null)
                    {
                        AccountConvertForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 6].Text = userone.Name;
                    }
                    else
                    {
                        AccountConvertForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 6].Text = accountInfo.CREATER;
                    }
                }
                else
                {
                    AccountConvertForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 6].Text = accountInfo.CREATER;
                }
                // Status values other than 0 and 1 leave column 7 untouched.
                if (accountInfo.ACCTSTATUS == 0)
                {
                    AccountConvertForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 7].Text = "停用";
                }
                else if (accountInfo.ACCTSTATUS == 1)
                {
                    AccountConvertForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 7].Text = "启用";
                }
                // ConvertAccount reads this Tag to know which account set the active row stands
                // for.
                AccountConvertForm.grdAccountInfo.ActiveSheet.Rows[rowIndex].Tag = accountInfo;
                AccountConvertForm.grdAccountInfo.ActiveSheet.Rows[rowIndex].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            }
            catch (Exception exception)
            {
                // Attaches the failing row index to the exception before rethrowing it to
                // LoadAccountInfoList.
                AddExceptionData(this, exception, "rowIndex", rowIndex);
                throw exception;
            }
        }
    }
}
