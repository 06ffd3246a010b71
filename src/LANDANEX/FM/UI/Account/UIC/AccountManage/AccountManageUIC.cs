/*
 * Drives the account-set management window. The constructor hooks the form's toolbar and the
 * grid's double-click, OnFormLoad fills the grid from the account service, and each toolbar
 * caption is sent to one handler. Every grid row keeps its FMSysAcctModel in Rows[i].Tag, so
 * handlers read the selected account from ActiveRow.Tag and, after the service succeeds, patch the
 * cells and the Tag in place instead of reloading. Column positions are fixed by
 * DisplayOneAccountInfoRow and reused by the rename and status handlers. Convert, rename, delete,
 * disable and enable first require the logged-in user to be the account's creator; service
 * failures are reported with the msg text the service returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FarPoint.Win.Spread;

using Raltetec.Tools;
using Raltetec.Tools.Controls.DateTimeEx;

using LANDANEX.Framework.ApplicationContext;

using LANDANEX.FM.Model.Account;
using LANDANEX.FM.Model.BaseInfo;
using LANDANEX.FM.Model.CAUser;
using LANDANEX.FM.Model.Common;
using LANDANEX.FM.Model.SubjElement;

using LANDANEX.FM.BLL.SubjElement;

using LANDANEX.FM.UI.Account.Forms.AccountManage;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.Account.UIC.AccountManage
{
    /// <summary>
    /// 账套管理控制类
    /// </summary>
    internal class AccountManageUIC : AccountBaseUIC
    {
        /// <summary>
        /// Assigned once in the constructor; the property below gives read-only access to it.
        /// </summary>
        private AccountManageForm mAccountManageForm;
        /// <summary>
        /// 账套管理窗体界面
        /// </summary>
        internal AccountManageForm AccountManageForm
        {
            get { return mAccountManageForm; }
           
        }

        /// <summary>
        /// The form is stored in the field before any subscription, because every access below goes
        /// through the AccountManageForm property; in the other order that property would still
        /// return null and the subscription would throw.
        /// </summary>
        public AccountManageUIC(AccountManageForm accountManageForm):base(accountManageForm)
        {
            try
            {
                this.mAccountManageForm = accountManageForm;
                // Toolbar clicks are dispatched by button caption in tlmMainToolBar_ToolClick, not
                // by item name or index.
                this.AccountManageForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tlmMainToolBar_ToolClick);
                
                // A double-click on a selected row opens the same rename flow as the "修改" button.
                this.AccountManageForm.grdAccountInfo.DoubleClick += new EventHandler(grdAccountInfo_DoubleClick);
            }
            catch (Exception ex)
            {
                throw ex;
            }
           
        }

        /// <summary>
        /// Any exception raised while loading, including those rethrown by LoadAccountInfoList and
        /// DisplayOneAccountInfoRow, ends here and is shown as an error message instead of
        /// propagating out of the load event.
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                //加载账套信息列表
                LoadAccountInfoList();
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg("窗体加载出现异常！", ex);
            }
        }

        private void tlmMainToolBar_ToolClick(object sender, ToolStripItemClickedEventArgs e)
        {
            // Matching is on the exact ClickedItem.Text, so a toolbar button whose caption changes
            // no longer reaches its handler; captions not listed fall to default and do nothing.
            switch (e.ClickedItem.Text)
            {
                case "添加": this.AddNewAccount();
                    break;
                case "导入": this.ImpYszxAccount();
                    break;
                case "修改": this.RenameAccountName();
                    break;
                case "帮助": this.AccountManageForm.ShowHelp();
                    break;
                case "关闭": this.AccountManageForm.Close();
                    break;
                case "删除": this.DeleteAccount();
                    break;
                case "停用": this.UnAllowUsingAccount();
                    break;
                case "启用": this.AllowUsingAccount();
                    break;
                case "结转": this.ConvertAccount();
                    break;
                case "备份": this.BackUpAccount();
                    break;
                case "全备": this.BackUpAllAccount();
                    break;
                    
                case "恢复": this.ReconveryAccount();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 备份所有账套
        /// </summary>
        private void BackUpAllAccount()
        {
            try
            {
                // Guard against an empty grid; the loop below would otherwise finish without
                // writing anything and still report success.
                if (this.AccountManageForm.grdAccountInfo.ActiveSheet.RowCount == 0)
                {
                    this.ShowExclamationMsg("没有账套信息！");
                    return;
                }


                string msg = "";
                string sFile = "";

                // The folder dialog opens on the desktop; nothing happens unless the user confirms
                // with OK.
                System.Windows.Forms.FolderBrowserDialog fDialog = new System.Windows.Forms.FolderBrowserDialog();

                fDialog.SelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);

                if (fDialog.ShowDialog() == DialogResult.OK)
                {
                    // Rows are backed up in grid order. If a row has no model in its Tag, or the
                    // service fails for a row, the method returns at once: files written for
                    // earlier rows stay on disk and no success message is shown.
                    for (int i = 0; i < this.AccountManageForm.grdAccountInfo.ActiveSheet.RowCount; i++)
                    {
                        FMSysAcctModel sysAcctInfo = (FMSysAcctModel)this.AccountManageForm.grdAccountInfo.ActiveSheet.Rows[i].Tag;
                        if (sysAcctInfo == null)
                        {
                            this.ShowExclamationMsg("无法取得账套信息！");
                            return;
                        }

                        // The date part comes from the user's login time, not the current clock,
                        // so every file written in one session carries the same date suffix.
                        DateTime dtDate = ApplicationContext.BusinessParameters.UserLoginTime;
                        string dateString = dtDate.ToString(DateTimeTypes.NoneSymbol_Date);
                        // File path is <folder>\<XZQHBM>_<ACCTCODE>_<ACCTNAME>_<date>.fm; for
                        // example, with folder D:\bak, XZQHBM "X", code "001" and name "N", this
                        // gives D:\bak\X_001_N_<date>.fm, where <date> is the login time formatted
                        // with DateTimeTypes.NoneSymbol_Date.
                        sFile = string.Format("{0}\\{1}_{2}_{3}_{4}.fm", fDialog.SelectedPath, sysAcctInfo.XZQHBM, sysAcctInfo.ACCTCODE, sysAcctInfo.ACCTNAME, dateString);


                        // msg is passed by reference so the service can return its own failure
                        // text, which is shown as is.
                        if (!this.AccountBackUpAndRecoveryService.BackUpAccount(sysAcctInfo, sFile, ref msg))
                        {
                            this.ShowExclamationMsg(msg);
                            return;
                        }
                    }
                    // Reached only after every row has been backed up without an early return.
                    this.ShowInformationMsg("账套信息备份成功！");
                 }
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg("备份账套时出现异常！", ex);
            }
        }

        /// <summary>
        /// 备份当前账套
        /// </summary>
        private void BackUpAccount()
        {
            try
            {
                if (this.AccountManageForm.grdAccountInfo.ActiveSheet.RowCount == 0)
                {
                    this.ShowExclamationMsg("没有账套信息！");
                    return;
                }

                // RowCount alone is not enough, because rows can exist while none is active; the
                // backup needs one specific account.
                if (this.AccountManageForm.grdAccountInfo.ActiveSheet.ActiveRow == null)
                {
                    this.ShowExclamationMsg("请选择要备份的账套！");
                    return;
                }

                // The row's Tag holds the model that DisplayOneAccountInfoRow or the rename
                // handler stored there.
                FMSysAcctModel sysAcctInfo = (FMSysAcctModel)this.AccountManageForm.grdAccountInfo.ActiveSheet.ActiveRow.Tag;
                if (sysAcctInfo == null)
                {
                    this.ShowExclamationMsg("无法取得账套信息！");
                    return;
                }

                string msg = "";
                string sFile="";
                
                System.Windows.Forms.FolderBrowserDialog fDialog = new System.Windows.Forms.FolderBrowserDialog();
                
                fDialog.SelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);

                if (fDialog.ShowDialog() == DialogResult.OK)
                {
                    // Same naming scheme as BackUpAllAccount, so backing up one account and then
                    // all accounts in the same session writes to the same path for that account.
                    DateTime dtDate = ApplicationContext.BusinessParameters.UserLoginTime;
                    string dateString=dtDate.ToString(DateTimeTypes.NoneSymbol_Date);
                
                    sFile = string.Format("{0}\\{1}_{2}_{3}_{4}.fm", fDialog.SelectedPath,sysAcctInfo.XZQHBM,sysAcctInfo.ACCTCODE,sysAcctInfo.ACCTNAME,dateString);
                
                
                    if (!this.AccountBackUpAndRecoveryService.BackUpAccount(sysAcctInfo, sFile, ref msg))
                    {
                        this.ShowExclamationMsg(msg);
                        return;
                    }
                	this.ShowInformationMsg("账套信息备份成功！");
                 }
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg("备份账套时出现异常！", ex);
            }
        }

        //恢复账套
        private void ReconveryAccount()
        {
            try
            {
                // The recovery dialog reuses the add-account event and handler, so a recovered
                // account is appended to the grid exactly as a newly created one would be.
                AccountRecoveryForm accountAddForm = new AccountRecoveryForm();
                // Para4 carries the fully qualified controller class name for the dialog and is
                // set before AccountAddUIC is read, the same order the add, import and rename
                // dialogs follow.
                accountAddForm.Para4 = "LANDANEX.FM.UI.Account.UIC.AccountManage.AccountRecoveryUIC";
                accountAddForm.AccountAddUIC.AccountAdded += new AccountAddedEventHandle(this.AccountAddUIC_AccountAdded);
                // Modal, owned by the management form; the AccountAdded handler can fire while the
                // dialog is still open.
                accountAddForm.ShowDialog(this.AccountManageForm);
             }
            catch (Exception ex)
            {
                this.ShowErrorMsg("恢复账套时出现异常！", ex);
            }
        }

        /// <summary>
        /// 结转账套
        /// </summary>
        private void ConvertAccount()
        {
            try
            {
                if (this.AccountManageForm.grdAccountInfo.ActiveSheet.RowCount == 0)
                {
                    this.ShowExclamationMsg("没有账套信息！");
                    return;
                }

                if (this.AccountManageForm.grdAccountInfo.ActiveSheet.ActiveRow == null)
                {
                    this.ShowExclamationMsg("请选择要结转的账套！");
                    return;
                }

                FMSysAcctModel sysAcctInfo = (FMSysAcctModel)this.AccountManageForm.grdAccountInfo.ActiveSheet.ActiveRow.Tag;
                if (sysAcctInfo == null)
                {
                    this.ShowExclamationMsg("无法取得账套信息！");
                    return;
                }

                
                //非创建者，给与提示
                CAUserModel creator;
                // Ownership is checked by comparing CREATER as a string with the current UserID
                // turned into a string, so CREATER must hold the numeric user id; the creator's
                // code and name are then looked up only to build the message.
                if (sysAcctInfo.CREATER != ApplicationContext.BusinessParameters.UserID.ToString())
                {
                    creator=CAService.FindUser(Convert.ToInt32(sysAcctInfo.CREATER));
                    this.ShowInformationMsg(string.Format("当前用户没有修改该账套的权限，请以账套创建者“[{0}]{1}”的身份登录后进行该操作！",
                                                            creator.Code, creator.Name));
                    return;
                }

                // 已经停用给提示并返回
                if (sysAcctInfo.ACCTSTATUS == 0)
                {
                    this.ShowInformationMsg(string.Format("[{0}]号账套已经处于停用状态。", sysAcctInfo.ACCTCODE));
                    return;
                }

                string infoMsg = string.Format("确定要结转[{0}]号账套结构(不包括余额信息)到下一年度数据库中吗？",
                                               sysAcctInfo.ACCTCODE);
                // Only an OK result goes ahead. This is stricter than delete, disable and enable,
                // which cancel only on a Cancel result.
                if (this.ShowQuestionMsg(infoMsg, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                {
                    return;
                }

                string msg = "";

                // Only the account structure is carried to the next year's database. The grid row
                // is left unchanged because this account stays as it was.
                if (!this.AccountConvertService.ConvertAccountNotWithBlc(sysAcctInfo, ref msg))
                {
                    this.ShowExclamationMsg(msg);
                    return;
                }
                this.ShowInformationMsg("账套结构(不包括余额信息)结转成功！");
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg("结转账套时出现异常！", ex);
            }
        }

        /// <summary>
        /// 添加账套
        /// </summary>
        private void AddNewAccount()
        {
            try
            {
                // Para4 names the add controller, and the new form's AccountAdded event is wired
                // to append the created account to this grid.
                AccountAddForm accountAddForm = new AccountAddForm();
                accountAddForm.Para4 = "LANDANEX.FM.UI.Account.UIC.AccountManage.AccountAddUIC";
                accountAddForm.AccountAddUIC.AccountAdded += new AccountAddedEventHandle(this.AccountAddUIC_AccountAdded);
                accountAddForm.ShowDialog(this.AccountManageForm);
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg("显示添加账套窗口时出现异常！", ex);
            }
        }
        
        /// <summary>
        /// 导入账套
        /// </summary>
        private void ImpYszxAccount()
        {
            try
            {
                // Import uses its own form and controller (AccountImpUIC) but raises the same
                // AccountAdded notification, so an imported account appears as a new grid row.
                AccountImpForm accountAddForm = new AccountImpForm();
                accountAddForm.Para4 = "LANDANEX.FM.UI.Account.UIC.AccountManage.AccountImpUIC";
                accountAddForm.AccountImpUIC.AccountAdded += new AccountAddedEventHandle(this.AccountAddUIC_AccountAdded);
                accountAddForm.ShowDialog(this.AccountManageForm);
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg("显示添加账套窗口时出现异常！", ex);
            }
        }

        /// <summary>
        /// 增加了一个账套
        /// </summary>
        /// <param name="e">通知参数</param>
        private void AccountAddUIC_AccountAdded(AccountAddedArgs e)
        {
            try
            {
                // Grows the sheet by one row and fills the new last index; for example, with 5
                // rows RowCount becomes 6 and DisplayOneAccountInfoRow writes row 5.
                this.AccountManageForm.grdAccountInfo.ActiveSheet.RowCount = this.AccountManageForm.grdAccountInfo.ActiveSheet.RowCount + 1;
                DisplayOneAccountInfoRow(this.AccountManageForm.grdAccountInfo.ActiveSheet.RowCount - 1, e.AccountInfo);
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg("显示账套信息时出现异常！", ex);
            }
        }

        /// <summary>
        /// 双击账套信息表格
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件参数</param>
        private void grdAccountInfo_DoubleClick(object sender, EventArgs e)
        {
            // Only acts when something is selected; RenameAccountName repeats its own empty-grid
            // and active-row checks.
            if (this.AccountManageForm.grdAccountInfo.ActiveSheet.SelectionCount > 0)
            {
                this.RenameAccountName();
            }
        }
        
        /// <summary>
        /// 加载账套信息列表
        /// </summary>
        private void LoadAccountInfoList()
        {
            try
            {
                //取得账套信息列表
                List<FMSysAcctModel> sysAcctList = GetManagerAccountList();
                
                //初始化行数目
                this.AccountManageForm.grdAccountInfo.ActiveSheet.RowCount = sysAcctList.Count;

                //设置信息
                for (int i = 0; i < sysAcctList.Count; i++)
                {
                    DisplayOneAccountInfoRow(i, sysAcctList[i]);
                }
            }
            catch (Exception ex)
            {
                // Rethrown to OnFormLoad, which shows the error message.
                throw ex;
            }
        }

        /// <summary>
        /// 取得账套管理人员能够看到的账套列表
        /// </summary>
        /// <returns></returns>
        private List<FMSysAcctModel> GetManagerAccountList()
        {
            // Returns every account from AccountService.FindAllAccount; no per-user filtering is
            // applied here.
            List<FMSysAcctModel> listAccount = AccountService.FindAllAccount();
            return listAccount;
        }

        /// <summary>
        /// 修改账套名称
        /// </summary>
        private void RenameAccountName()
        {
            try
            {
                if (this.AccountManageForm.grdAccountInfo.ActiveSheet.RowCount == 0)
                {
                    this.ShowExclamationMsg("没有账套信息！");
                    return;
                }

                if (this.AccountManageForm.grdAccountInfo.ActiveSheet.ActiveRow == null)
                {
                    this.ShowExclamationMsg("请选择要修改名称的账套！");
                    return;
                }

                FMSysAcctModel sysAcctInfo = ((FMSysAcctModel)this.AccountManageForm.grdAccountInfo.ActiveSheet.ActiveRow.Tag);
                
                //非创建者，给与提示
                CAUserModel creator;
                // Same creator-only rule as convert, delete, disable and enable; a non-creator
                // gets the creator's code and name and no dialog opens.
                if (sysAcctInfo.CREATER != ApplicationContext.BusinessParameters.UserID.ToString())
                {
                    creator = CAService.FindUser(Convert.ToInt32(sysAcctInfo.CREATER));
                    this.ShowInformationMsg(string.Format("当前用户没有修改该账套的权限，请以账套创建者“[{0}]{1}”的身份登录后进行该操作！",
                                                            creator.Code,creator.Name));
                    return;
                }

                // The dialog receives the current model; the grid changes only if it closes with
                // OK.
                AccountRenameForm accountRenameForm = new AccountRenameForm(sysAcctInfo);
                accountRenameForm.Para4 = "LANDANEX.FM.UI.Account.UIC.AccountManage.AccountRenameUIC";

                if (accountRenameForm.ShowDialog(this.AccountManageForm) == DialogResult.OK)
                {
                    // The replacement model comes from the dialog's controller after it closes.
                    FMSysAcctModel newSysAcctInfo = accountRenameForm.AccountRenameUIC.GetNewAccountInfo();

                    // Refreshes columns 0, 1, 4 and 5, using the column layout defined in
                    // DisplayOneAccountInfoRow, and keeps the row's Tag on the new model.
                    this.AccountManageForm.grdAccountInfo.ActiveSheet.Cells[this.AccountManageForm.grdAccountInfo.ActiveSheet.ActiveRowIndex, 0].Text = newSysAcctInfo.ACCTCODE;
                    this.AccountManageForm.grdAccountInfo.ActiveSheet.Cells[this.AccountManageForm.grdAccountInfo.ActiveSheet.ActiveRowIndex, 1].Text = newSysAcctInfo.ACCTNAME;
                    this.AccountManageForm.grdAccountInfo.ActiveSheet.Cells[this.AccountManageForm.grdAccountInfo.ActiveSheet.ActiveRowIndex, 4].Text = newSysAcctInfo.UNITCODE;
                    this.AccountManageForm.grdAccountInfo.ActiveSheet.Cells[this.AccountManageForm.grdAccountInfo.ActiveSheet.ActiveRowIndex, 5].Text = newSysAcctInfo.UNITNAME;
                    this.AccountManageForm.grdAccountInfo.ActiveSheet.ActiveRow.Tag = newSysAcctInfo;
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg("显示更改账套名称窗口时出现异常！", ex);
            }
        }

        /// <summary>
        /// 删除账套
        /// </summary>
        private void DeleteAccount()
        {
            try
            {
                if (this.AccountManageForm.grdAccountInfo.ActiveSheet.RowCount == 0)
                {
                    this.ShowExclamationMsg("没有账套信息！");
                    return;
                }

                if (this.AccountManageForm.grdAccountInfo.ActiveSheet.ActiveRow == null)
                {
                    this.ShowExclamationMsg("请选择要删除的的账套！");
                    return;
                }

                FMSysAcctModel sysAcctInfo = (FMSysAcctModel)this.AccountManageForm.grdAccountInfo.ActiveSheet.ActiveRow.Tag;
                if (sysAcctInfo == null)
                {
                    this.ShowExclamationMsg("无法取得账套信息！");
                    return;
                }

                
                //非创建者，给与提示
                CAUserModel creator;
                if (sysAcctInfo.CREATER != ApplicationContext.BusinessParameters.UserID.ToString())
                {
                    creator = CAService.FindUser(Convert.ToInt32(sysAcctInfo.CREATER));
                    this.ShowInformationMsg(string.Format("当前用户没有修改该账套的权限，请以账套创建者“[{0}]{1}”的身份登录后进行该操作！",
                                                            creator.Code, creator.Name));
                    return;
                }

                string infoMsg = string.Format("确定要删除[{0}]号账套吗？\r\n\r\n由于删除操作不可恢复，请谨慎使用该功能!",
                                               sysAcctInfo.ACCTCODE);
                // Here only an explicit Cancel result aborts; any other dialog result goes on to
                // the delete.
                if (this.ShowQuestionMsg(infoMsg, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }

                string msg = "";
                // Deletion is by ACCTID. The grid row is removed only after the service reports
                // success, so a failed delete leaves the row and its Tag as they were.
                if (!this.AccountService.DeleteAccount(sysAcctInfo.ACCTID,ref msg))
                {
                    this.ShowExclamationMsg(msg);
                    return;
                }
                this.ShowInformationMsg("账套删除成功！");
                // ActiveRowIndex still points at the deleted account, since no grid change
                // happened between the selection and this call.
                this.AccountManageForm.grdAccountInfo.ActiveSheet.RemoveRows(this.AccountManageForm.grdAccountInfo.ActiveSheet.ActiveRowIndex,1);
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg("删除账套时出现异常！", ex);
            }
        }
        /// <summary>
        /// 禁止使用账套
        /// </summary>
        private void UnAllowUsingAccount()
        {
            try
            {
                if (this.AccountManageForm.grdAccountInfo.ActiveSheet.RowCount == 0)
                {
                    this.ShowExclamationMsg("没有账套信息！");
                    return;
                }

                if (this.AccountManageForm.grdAccountInfo.ActiveSheet.ActiveRow == null)
                {
                    this.ShowExclamationMsg("请选择要停用的的账套！");
                    return;
                }

                FMSysAcctModel sysAcctInfo = (FMSysAcctModel)this.AccountManageForm.grdAccountInfo.ActiveSheet.ActiveRow.Tag;
                if (sysAcctInfo == null)
                {
                    this.ShowExclamationMsg("无法取得账套信息！");
                    return;
                }

                
                //非创建者，给与提示
                CAUserModel creator;
                if (sysAcctInfo.CREATER != ApplicationContext.BusinessParameters.UserID.ToString())
                {
                    creator = CAService.FindUser(Convert.ToInt32(sysAcctInfo.CREATER));
                    this.ShowInformationMsg(string.Format("当前用户没有修改该账套的权限，请以账套创建者“[{0}]{1}”的身份登录后进行该操作！",
                                                            creator.Code, creator.Name));
                    return;
                }

                // 已经停用给提示并返回
                if (sysAcctInfo.ACCTSTATUS == 0)
                {
                    this.ShowInformationMsg(string.Format("[{0}]号账套已经处于停用状态。", sysAcctInfo.ACCTCODE));
                    return;
                }

                string infoMsg = string.Format("确定要停用[{0}]号账套吗？",
                                               sysAcctInfo.ACCTCODE);
                if (this.ShowQuestionMsg(infoMsg, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }

                string msg = "";
                // Writes status 0 through the service. The cell text and the model's ACCTSTATUS
                // are updated below only on success.
                if (!this.AccountService.UpdateAccountStatus(sysAcctInfo.ACCTID, 0, ref msg))
                {
                    this.ShowExclamationMsg(msg);
                    return;
                }
                this.ShowInformationMsg("账套停用成功！");
                this.AccountManageForm.grdAccountInfo.ActiveSheet.Cells[this.AccountManageForm.grdAccountInfo.ActiveSheet.ActiveRowIndex, 8].Text = "停用";
                // Updating the model held in the row's Tag means later status checks on this row
                // see the new state without a reload.
                sysAcctInfo.ACCTSTATUS = 0;
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg("停用账套时出现异常！", ex);
            }
        }

        /// <summary>
        /// 允许使用账套
        /// </summary>
        private void AllowUsingAccount()
        {
            try
            {
                if (this.AccountManageForm.grdAccountInfo.ActiveSheet.RowCount == 0)
                {
                    this.ShowExclamationMsg("没有账套信息！");
                    return;
                }

                if (this.AccountManageForm.grdAccountInfo.ActiveSheet.ActiveRow == null)
                {
                    this.ShowExclamationMsg("请选择要启用的的账套！");
                    return;
                }

                FMSysAcctModel sysAcctInfo = (FMSysAcctModel)this.AccountManageForm.grdAccountInfo.ActiveSheet.ActiveRow.Tag;
                if (sysAcctInfo == null)
                {
                    this.ShowExclamationMsg("无法取得账套信息！");
                    return;
                }
                
                //非创建者，给与提示
                CAUserModel creator;
                if (sysAcctInfo.CREATER != ApplicationContext.BusinessParameters.UserID.ToString())
                {
                    creator = CAService.FindUser(Convert.ToInt32(sysAcctInfo.CREATER));
                    this.ShowInformationMsg(string.Format("当前用户没有修改该账套的权限，请以账套创建者“[{0}]{1}”的身份登录后进行该操作！",
                                                            creator.Code, creator.Name));
                    return;
                }

                // 已经启用给提示并返回
                if (sysAcctInfo.ACCTSTATUS == 1)
                {
                    this.ShowInformationMsg(string.Format("[{0}]号账套已经处于启用状态。", sysAcctInfo.ACCTCODE));
                    return;
                }
                string infoMsg = string.Format("确定要启用[{0}]号账套吗？",
                                               sysAcctInfo.ACCTCODE);
                if (this.ShowQuestionMsg(infoMsg, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }

                string msg = "";
                // Writes status 1; as with disabling, the grid and the Tag model change only after
                // the service succeeds.
                if (!this.AccountService.UpdateAccountStatus(sysAcctInfo.ACCTID, 1, ref msg))
                {
                    this.ShowExclamationMsg(msg);
                    return;
                }
                this.ShowInformationMsg("账套启用成功！");
                this.AccountManageForm.grdAccountInfo.ActiveSheet.Cells[this.AccountManageForm.grdAccountInfo.ActiveSheet.ActiveRowIndex, 8].Text = "启用";
                // Keeps the Tag model in step with column 8 so the ACCTSTATUS guards in both
                // status handlers stay correct.
                sysAcctInfo.ACCTSTATUS = 1;
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg("启用账套时出现异常！", ex);
            }
        }

        /// <summary>
        /// 显示一条账套信息
        /// </summary>
        /// <param name="rowIndex">行索引</param>
        /// <param name="accountInfo">账套信息</param>
        private void DisplayOneAccountInfoRow(int rowIndex, FMSysAcctModel accountInfo)
        {
            try
            {
                // Column 2 shows the display name of the ACCTPROP item in the "ACCTTYPE" element
                // list, not the stored value itself.
                string acctProp = this.FMPTElementService.GetSingleElementItemByItemID("ACCTTYPE", accountInfo.ACCTPROP).ElemnetItemName;

                this.AccountManageForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 0].Text = accountInfo.ACCTCODE;
                this.AccountManageForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 1].Text = accountInfo.ACCTNAME;
                this.AccountManageForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 2].Text = acctProp;
                this.AccountManageForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 3].Text = accountInfo.XZQHBM;
                this.AccountManageForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 4].Text = accountInfo.UNITCODE;
                this.AccountManageForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 5].Text = accountInfo.UNITNAME;
                this.AccountManageForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 6].Text = accountInfo.BEGINDATE;

                //判断是否为整数
                if (System.Text.RegularExpressions.Regex.IsMatch(accountInfo.CREATER, @"^[+-]?\d+$"))
                {
                    //查找用户对象
                    CAUserModel userInfo = CAService.FindUser(Convert.ToInt32(accountInfo.CREATER));
                    // If no user matches the id, the raw CREATER text is shown, so the column is
                    // never left blank for a numeric creator.
                    if (userInfo != null)
                    {
                        this.AccountManageForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 7].Text = userInfo.Name;
                    }
                    else
                    {
                        this.AccountManageForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 7].Text = accountInfo.CREATER;
                    }
                }
                else
                {
                    this.AccountManageForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 7].Text = accountInfo.CREATER;
                }

                // Only 0 and 1 are mapped; any other status leaves column 8 as it was. This is the
                // column the enable and disable handlers rewrite.
                if (accountInfo.ACCTSTATUS == 0)
                {
                    this.AccountManageForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 8].Text = "停用";
                }
                else if (accountInfo.ACCTSTATUS == 1)
                {
                    this.AccountManageForm.grdAccountInfo.ActiveSheet.Cells[rowIndex, 8].Text = "启用";
                }

                //设置行信息
                this.AccountManageForm.grdAccountInfo.ActiveSheet.Rows[rowIndex].Tag = accountInfo;
                this.AccountManageForm.grdAccountInfo.ActiveSheet.Rows[rowIndex].VerticalAlignment = CellVerticalAlignment.Center;
            }
            catch (Exception ex)
            {
                // The failing row index is attached to the exception before it is rethrown to the
                // caller.
                AddExceptionData(this, ex, "rowIndex", rowIndex);
                throw ex;
            }
        }

    }
}
