/*
 * Dialog form whose designer half lays out a read-only file path, a code text box, disabled
 * drop-down lists and Confirm/Cancel buttons; Cancel closes with DialogResult.Cancel.
 */
using System.Windows.Forms;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.UI.Account.UIC.AccountManage;

namespace LANDANEX.FM.UI.Account.Forms.AccountManage
{
    /// <summary>
    /// 恢复账套窗体
    /// </summary>
    internal partial class AccountRecoveryForm : FMDialogRootForm
    {
        #region 内部属性
        /// <summary>
        /// 恢复账套UIC
        /// </summary>
        public AccountRecoveryUIC AccountAddUIC
        {
            get
            {
                // Explicit cast of the base form's UIC; a UIC of another type throws
                // InvalidCastException, while null passes through.
                return (AccountRecoveryUIC)this.FMRootUIC;

            }
        }
        #endregion

        #region 构造方法
        /// <summary>
        /// 恢复账套窗体构造方法
        /// </summary>
        internal AccountRecoveryForm()
        {
            
            // Creates every control field; they stay null until this runs.
            InitializeComponent();
        }
        #endregion
    }
}
