/*
 * Controls the dialog that edits an account's code and name. The constructor keeps the form and
 * wires its confirm and cancel buttons, and loading fills the text boxes from the form's
 * AccountInfo. Confirm checks the code and then the name through the account service before saving
 * code, name, unit code and unit name. GetNewAccountInfo reloads the record by ID so a caller can
 * pick up the stored values.
 */
using System;
using System.Windows.Forms;

using LANDANEX.FM.UI.Account.Forms.AccountManage;
using LANDANEX.FM.Model.Account;


namespace LANDANEX.FM.UI.Account.UIC.AccountManage
{
    /// <summary>
    /// 账务处理/账套管理/账套名称修改功能业务控制器
    /// </summary>
    internal class AccountRenameUIC : AccountBaseUIC
    {
        #region 属性

        /// <summary>
        /// Set once in the constructor; every handler reaches the form through the property that
        /// returns this field.
        /// </summary>
        private AccountRenameForm mAccountRenameForm;
        /// <summary>
        /// 账套名称修改功能窗口
        /// </summary>
        internal AccountRenameForm AccountRenameForm
        {
            get { return mAccountRenameForm; }
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="accountRenameForm">账套名称修改功能窗口</param>
        public AccountRenameUIC(AccountRenameForm accountRenameForm)
            : base(accountRenameForm)
        {
            try
            {
                this.mAccountRenameForm = accountRenameForm;
                // The property reads the field, so the field must be assigned on the line above
                // before these subscriptions run.
                this.AccountRenameForm.btnConfirm.Click += new EventHandler(btnConfirm_Click);
                this.AccountRenameForm.btnCancel.Click += new EventHandler(btnCancel_Click);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="e"></param>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // Relies on AccountInfo having been set on the form before it loads; any error
                // here is shown as a message rather than thrown.
                this.AccountRenameForm.txtAcctCode.Text = this.AccountRenameForm.AccountInfo.ACCTCODE;
                this.AccountRenameForm.txtAcctName.Text = this.AccountRenameForm.AccountInfo.ACCTNAME;
                this.AccountRenameForm.txtUnitCode.Text = this.AccountRenameForm.AccountInfo.UNITCODE;
                this.AccountRenameForm.txtUnitName.Text = this.AccountRenameForm.AccountInfo.UNITNAME;
                this.AccountRenameForm.txtCreater.Text = this.AccountRenameForm.AccountInfo.CREATER;
            }
            catch (Exception exc)
            {
                this.ShowErrorMsg("修改账套名称窗口加载出现异常！", exc);
            }
        }
        /// <summary>
        /// 获得修改后账套信息
        /// </summary>
        /// <returns></returns>
        internal FMSysAcctModel GetNewAccountInfo()
        {
            // Replaces the form's AccountInfo with a fresh lookup by the same ID, so the returned
            // model reflects what the service now holds rather than what was first loaded.
            this.AccountRenameForm.AccountInfo = this.AccountService.FindAccount(this.AccountRenameForm.AccountInfo.ACCTID);
            return this.AccountRenameForm.AccountInfo;

        }
        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                // Both are passed by ref; the service fills modelName with the text shown to the
                // user when a check or the update fails.
                string modelName = "";
                string iconType = "";

                // The code check receives the account's own ID alongside the new code; a failed
                // check shows a warning and returns, leaving the dialog open for correction.
                if (!this.AccountService.ValidateAccountCode(this.AccountRenameForm.AccountInfo.ACCTID, this.AccountRenameForm.txtAcctCode.Text, ref modelName, ref iconType))
                {
                   this.ShowExclamationMsg(modelName);
                   return;
                }

                // Runs only after the code check passes, so a single warning is shown per click.
                if (!this.AccountService.ValidateAccountName(this.AccountRenameForm.txtAcctName.Text, ref modelName, ref iconType))
                {
                    this.ShowExclamationMsg(modelName);                                         
                   return;
                }

                // A failed update shows an error and sets Cancel; in both outcomes the form then
                // closes below, unlike the validation failures above.
                if (!this.AccountService.UpdateAccountCodeAndName(this.AccountRenameForm.AccountInfo.ACCTID,
                    this.AccountRenameForm.txtAcctCode.Text, this.AccountRenameForm.txtAcctName.Text, 
                    this.AccountRenameForm.txtUnitCode.Text, this.AccountRenameForm.txtUnitName.Text,
                    ref modelName))
                {
                    this.ShowErrorMsg(modelName);
                    this.AccountRenameForm.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    this.AccountRenameForm.DialogResult = DialogResult.OK;
                    this.ShowInformationMsg("账套信息更新成功！");
                }
                this.AccountRenameForm.Close();
            }
            catch (Exception exc)
            {
                // Exceptions from validation or update are shown instead of propagating, and the
                // form stays open because Close is skipped.
                this.ShowErrorMsg("更新账套名称时出现异常！",exc);
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes with Cancel without calling the service.
            this.AccountRenameForm.DialogResult = DialogResult.Cancel;
            this.AccountRenameForm.Close();
        }
        #endregion

     
      
       
       
    }
}
