/*
 * Runs the undo-account-creation window: the constructor keeps the form, gets the create-and-close
 * service from FMBOFactory and wires the OK, Close and Help buttons. Clicking OK checks the
 * entered password against the logged-in user, then asks the service to cancel account creation
 * for the current account set. Each outcome is shown as a message. Exceptions in that path are
 * caught and shown, while those in the constructor go to the caller.
 */
using System;
using System.Windows.Forms;

using LANDANEX.Framework.ApplicationContext;
using LANDANEX.FM.Model.CAUser;
using LANDANEX.FM.BLL.Account;
using LANDANEX.FM.UI.Account.Forms.CreateAndCloseAccount;
using LANDANEX.FM.BLL;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.Account.UIC.CreateAndCloseAccount
{
    /// <summary>
    /// 账务处理/建账与结账管理/反建账功能业务控制器
    /// </summary>
    internal class CancelCreatedAccountUIC : AccountBaseUIC
    {
        #region 属性

        /// <summary>
        /// Set once in the constructor. Every handler reaches the form's controls through the
        /// property below.
        /// </summary>
        private CancelCreatedAccountForm mCancelCreatedAccountForm;
        /// <summary>
        /// 反建账功能窗口
        /// </summary>
        internal CancelCreatedAccountForm CancelCreatedAccountForm
        {
            get { return mCancelCreatedAccountForm; }
        }

        /// <summary>
        /// Fetched from the factory in the constructor and used only when cancelling account
        /// creation.
        /// </summary>
        private IFMAccountCreateAndCloseService mCreateAndCloseAccountService;
        /// <summary>
        /// 账务处理/建账与结账管理服务操作对象
        /// </summary>
        internal IFMAccountCreateAndCloseService CreateAndCloseAccountService
        {
            get { return mCreateAndCloseAccountService; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="businessForm"></param>
        public CancelCreatedAccountUIC(CancelCreatedAccountForm businessForm)
            : base(businessForm)
        {
            try
            {
                this.mCancelCreatedAccountForm = businessForm;
                this.mCreateAndCloseAccountService = FMBOFactory.GetFMAccountCreateAndCloseService();
                // The buttons now hold delegates to this controller, so the form keeps it
                // reachable for as long as the form lives.
                this.CancelCreatedAccountForm.btnOK.Click += new EventHandler(btnOK_Click);
                this.CancelCreatedAccountForm.btnClose.Click += new EventHandler(btnClose_Click);
                this.CancelCreatedAccountForm.btnHelp.Click += new EventHandler(btnHelp_Click);
            }
            catch (Exception exc)
            {
                // A failure while getting the service or wiring the handlers goes to whoever
                // builds the controller.
                throw exc;
            }
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// 显示帮助
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        private void btnHelp_Click(object sender, EventArgs e)
        { }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.CancelCreatedAccountForm.Close();
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">事件参数</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // OK only delegates; all checks and messages happen in CancelCreatedAccount.
            this.CancelCreatedAccount();
        }

        #endregion

        #region 业务处理

        /// <summary>
        /// 反建账
        /// </summary>
        private void CancelCreatedAccount()
        {
            // The checks run in order, and each one shows a message and returns early: empty
            // password, wrong password, then service refusal. Success is reported only if all of
            // them pass.
            try
            {
                //验证口令是否为空
                if (String.IsNullOrEmpty(this.CancelCreatedAccountForm.txtPWD.Text))
                {
                    this.ShowInformationMsg("请输入口令。");
                    return;
                }

                // A user that cannot be found is treated like a wrong password, so the message
                // does not say which check failed.
                CAUserModel userModel = this.CAService.FindUser(ApplicationContext.BusinessParameters.UserID);
                if (userModel == null || !this.CAService.CheckPassword(userModel.UserID, this.CancelCreatedAccountForm.txtPWD.Text))
                {
                    this.ShowInformationMsg("输入的口令不正确。");
                    return;
                }

                // If the service refuses, it fills this through ref, and the text is shown as it
                // is.
                string errorMsg = "";
                // The target is the account set currently held in the application context's
                // AcctID.
                if (!this.CreateAndCloseAccountService.CancelCreateAccount(ApplicationContext.BusinessParameters.AcctID, ref errorMsg))
                {
                    this.ShowInformationMsg(errorMsg);
                    return;
                }
                this.ShowInformationMsg("反建账成功！");
            }
            catch (Exception exc)
            {
                // Exceptions from the lookup, the password check or the service are shown here
                // instead of reaching the click handler.
                this.ShowErrorMsg("反建账出现异常！", exc);
            }
        }

        #endregion
    }
}
