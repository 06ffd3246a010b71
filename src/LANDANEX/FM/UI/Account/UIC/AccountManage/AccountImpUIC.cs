/*
 * Drives a dialog that converts an account set from an older external schema into a new account
 * record. The constructor stores the form and wires the buttons and Enter-key handlers. OnFormLoad
 * fills the account-type list and defaults. Choosing a schema sets the schema prefix on the
 * data-access object and reloads the list of source account sets. Confirm builds a model from the
 * form and validates it. It then runs two source checks and the conversion through the same
 * data-access object, and raises AccountAdded only when the conversion succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LANDANEX.FM.Model;
using LANDANEX.FM.Model.Account;
using LANDANEX.FM.UI.Account.Forms.AccountManage;
using LANDANEX.DC;
using LANDANEX.FM.DAL.Account;
using LANDANEX.Framework.ApplicationContext;
using System.Windows.Forms;
namespace LANDANEX.FM.UI.Account.UIC.AccountManage
{
    /// <summary>
    /// 账套转换控制类
    /// </summary>
    class AccountImpUIC : AccountBaseUIC
    {
        #region 成员变量

        /// <summary>
        /// Data-access object for the source schema; its YszxSchema is set in btnSelectDb_Click, so
        /// the checks and the conversion use whatever schema was picked last.
        /// </summary>
        private OraYszxAccountConvertDAO mOraYszxAccountConvertDAO;

        /// <summary>
        /// Holds the picked scheme with a "." appended, so it can serve as a schema prefix; it
        /// stays null until a scheme has been chosen.
        /// </summary>
        private string yszxscheme;

        private AccountImpForm mAccountAddForm;

        /// <summary>
        /// Built lazily by FieldAndTextBoxMapping; the value type is Control rather than TextBox
        /// because the account-type entry is a combo box.
        /// </summary>
        private Dictionary<string, Control> mFieldAndTextBoxMapping;

        #endregion

        #region 属性

        /// <summary>
        /// 账套转换窗体
        /// </summary>
        internal AccountImpForm AccountAddForm
        {
            get { return mAccountAddForm; }
        }

        //用于验证数据相应的textBox映射
        internal Dictionary<string, Control> FieldAndTextBoxMapping
        {
            get
            {
                // The mapping is built once, on first access, because the form's controls already
                // exist by then; later calls return the same dictionary.
                if (mFieldAndTextBoxMapping == null)
                {
                    mFieldAndTextBoxMapping = new Dictionary<string, Control>();
                    // The keys must match the field names that AccountService.ValidateAccount
                    // reports through strField, since ValidateData looks the failing field up here
                    // to move focus to it.
                    mFieldAndTextBoxMapping.Add("ACCTCODE", AccountAddForm.txtAcctCode);
                    mFieldAndTextBoxMapping.Add("ACCTNAME", AccountAddForm.txtAcctName);
                    mFieldAndTextBoxMapping.Add("ACCTPROP", AccountAddForm.cboAcctType);
                    mFieldAndTextBoxMapping.Add("UNITCODE", AccountAddForm.txtUnitCode);
                    mFieldAndTextBoxMapping.Add("UNITNAME", AccountAddForm.txtUnitName);
                    mFieldAndTextBoxMapping.Add("BEGINDATE", AccountAddForm.txtBeginDate);
                    mFieldAndTextBoxMapping.Add("CREATER", AccountAddForm.txtCreater);
                }
                return mFieldAndTextBoxMapping;
            }
        }

        #endregion

        #region 事件

        //账套变更事件
        internal event AccountAddedEventHandle AccountAdded;

        #endregion

        #region 构造函数

        /// <summary>
        /// 账套转换控制类构造函数
        /// </summary>
        public AccountImpUIC(AccountImpForm accountAddForm)
            : base(accountAddForm)
        {
            try
            {
                mAccountAddForm = accountAddForm;
                // The DAO is created before any handler can run, so btnSelectDb_Click can assign
                // its schema.
                mOraYszxAccountConvertDAO = new OraYszxAccountConvertDAO();
                //事件注册
                AccountAddForm.btnConfirm.Click += new System.EventHandler(btnConfirm_Click);
                AccountAddForm.btnCancel.Click += new System.EventHandler(btnCancel_Click);

                AccountAddForm.btnFmelementSelect.Click += new System.EventHandler(btnFmelementSelect_Click);
                AccountAddForm.btnSelectDb.Click += new System.EventHandler(btnSelectDb_Click);
                // Each Enter press moves focus along a fixed chain: code, name, type, unit code,
                // unit name, begin date, then the Confirm button.
                AccountAddForm.txtAcctCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtAcctCode_KeyPress);
                AccountAddForm.txtAcctName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtAcctName_KeyPress);
                AccountAddForm.cboAcctType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cboAcctType_KeyPress);
                AccountAddForm.txtUnitCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtUnitCode_KeyPress);
                AccountAddForm.txtUnitName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtUnitName_KeyPress);
                AccountAddForm.txtBeginDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtBeginDate_KeyPress);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region 方法

        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                //显示账套类型
                List<ElementItem> alElementItems = FMPTElementService.GetElementItemsByCode("ACCTTYPE");
                // Items are added as ElementItem objects, so GetAccountInfo can cast SelectedItem
                // back to read ElementItemID.
                for (int i = 0; i < alElementItems.Count; i++)
                {
                    AccountAddForm.cboAcctType.Items.Add(alElementItems[i]);
                }

                DateTime dtimeServer = AccountService.GetServerData();
                // The begin date defaults to January 1 of the server's current year, not the
                // client's, so a wrong local clock does not change the default.
                AccountAddForm.txtBeginDate.Value = new DateTime(dtimeServer.Year, 1, 1);

                // This runs after the type list is filled, so ClearDataControl has items to select
                // index 0 from.
                ClearDataControl();

                // The text box shows the user name, but GetAccountInfo stores
                // BusinessParameters.UserID as CREATER, so this field is only for display.
                AccountAddForm.txtCreater.Text = BusinessParameters.UserName;
            }
            catch (Exception ex)
            {
                ShowErrorMsg("窗体加载时出现异常！", ex);
            }
        }

        //预算支出科目定义
        private void btnFmelementSelect_Click(object sender, EventArgs e)
        {
            try
            {
                string ZTCODE = this.mAccountAddForm.cboParentAcct.GetBm();
                // GetBm returns "" when no source account set is selected, which happens until a
                // scheme has been chosen and FillAcctList has loaded rows.
                if (ZTCODE == "")
                {
                    ShowErrorMsg("请先配置好来源数据库！");
                    return;
                }
                FmYszxElementSelectForm FmYszxSubjectSelectForm = new FmYszxElementSelectForm();
                // The dialog receives the scheme with its trailing "." plus the selected source
                // account code.
                FmYszxSubjectSelectForm.YszxScheme = this.yszxscheme;
                FmYszxSubjectSelectForm.ZtCode = ZTCODE;

                FmYszxSubjectSelectForm.ShowDialog(this.mAccountAddForm);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //选择数据库
        private void btnSelectDb_Click(object sender, EventArgs e)
        {
            try
            {
                YszxSchemeSelectForm frmSubjectSelectTree = new YszxSchemeSelectForm();
                frmSubjectSelectTree.ShowDialog(this.mAccountAddForm);
                // The text box shows the raw scheme, while the field and the DAO get it with "."
                // appended.
                this.mAccountAddForm.textBox1.Text = frmSubjectSelectTree.YszxScheme;
                this.yszxscheme = frmSubjectSelectTree.YszxScheme + ".";

                // The schema must be set on the DAO before GetAllZtList, or the list would be read
                // from the previous schema.
                mOraYszxAccountConvertDAO.YszxSchema = yszxscheme;

                DataTable dt = mOraYszxAccountConvertDAO.GetAllZtList();
                FillAcctList(dt);
            }
            catch (Exception ex)
            {
                ShowErrorMsg("显示老版账套时出现错误！", ex);
            }
        }

        private void FillAcctList(DataTable dt)
        {
            // The combo is cleared first, so an empty or null result leaves no stale account sets
            // from an earlier scheme.
            this.mAccountAddForm.cboParentAcct.Clear();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    this.mAccountAddForm.cboParentAcct.Add(dt.Rows[i]["ZTCODE"].ToString(), dt.Rows[i]["ZTNAME"].ToString());
                }
                // The first row is selected automatically, so Confirm and element selection work
                // without the user opening the list.
                mAccountAddForm.cboParentAcct.SetSelectedBm(dt.Rows[0]["ZTCODE"].ToString());
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // One message buffer is shared by all three DAO calls below; each call that fails
            // leaves its reason here to be shown.
            string strResult = "";
            try
            {
                if (this.mAccountAddForm.cboParentAcct.GetBm() == "")
                {
                    ShowErrorMsg("请选择要转换的账套！");
                    return;
                }
                //数据验证
                FMSysAcctModel acctInfo = GetAccountInfo();
                if (!ValidateData(acctInfo))
                {
                    return;
                }

                // The order is fixed: form validation, then CheckEltstate, then CheckCredMaker,
                // then ConvertAccount; the first failure stops the rest.
                if (!this.mOraYszxAccountConvertDAO.CheckEltstate(this.mAccountAddForm.cboParentAcct.GetBm(), ref strResult))
                {
                    ShowErrorMsg(strResult);
                    return;
                }

                if (!this.mOraYszxAccountConvertDAO.CheckCredMaker(this.mAccountAddForm.cboParentAcct.GetBm(),ref strResult))
                {
                    ShowErrorMsg(strResult);
                    return;
                }
                
                //转换成功
                if (this.mOraYszxAccountConvertDAO.ConvertAccount(this.mAccountAddForm.cboParentAcct.GetBm(),acctInfo,ref strResult))
                {
                    // Listeners are told about the new account only after a successful conversion,
                    // before the success message is shown.
                    if (AccountAdded != null)
                    {
                        AccountAdded(new AccountAddedArgs(acctInfo));
                    }
                    ShowInformationMsg("账套信息转换成功！");
                }
                else
                {
                    ShowExclamationMsg("账套信息转换失败！\r\n" + strResult);
                }

            }
            catch (Exception ex)
            {
                ShowErrorMsg("转换账套时出现异常！", ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            AccountAddForm.Close();
        }

        private void txtBeginDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                AccountAddForm.btnConfirm.Focus();
            }
        }

        private void txtUnitName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                AccountAddForm.txtBeginDate.Focus();
            }
        }

        private void txtUnitCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                AccountAddForm.txtUnitName.Focus();
            }
        }

        private void cboAcctType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                AccountAddForm.txtUnitCode.Focus();
            }
        }

        private void txtAcctName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                AccountAddForm.cboAcctType.Focus();
            }
        }

        private void txtAcctCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                AccountAddForm.txtAcctName.Focus();
            }
        }

        #endregion

        #region 帮助函数

        //获取账套属性
        private FMSysAcctModel GetAccountInfo()
        {
            try
            {
                FMSysAcctModel acctInfo = new FMSysAcctModel();
                acctInfo.ACCTCODE = AccountAddForm.txtAcctCode.Text;
                acctInfo.ACCTNAME = AccountAddForm.txtAcctName.Text;
                if (AccountAddForm.cboAcctType.SelectedItem != null)
                {
                    // ElementItemID is converted with Convert.ToInt32, so a non-numeric ID raises
                    // an exception that reaches btnConfirm_Click's handler.
                    acctInfo.ACCTPROP = Convert.ToInt32(((ElementItem)AccountAddForm.cboAcctType.SelectedItem).ElementItemID);
                }
                else
                {
                    // -1 marks "no type selected", and validation can report it as ACCTPROP.
                    acctInfo.ACCTPROP = -1;
                }
                acctInfo.UNITCODE = AccountAddForm.txtUnitCode.Text;
                acctInfo.UNITNAME = AccountAddForm.txtUnitName.Text;
                // Only the year and zero-padded month are kept; for example, a date in March gives
                // a string ending in "-03", and the day is dropped.
                acctInfo.BEGINDATE = AccountAddForm.txtBeginDate.Value.ToString("yyyy-MM");
                acctInfo.CREATER = BusinessParameters.UserID.ToString();
                acctInfo.ACCTSTATUS = 1;//初始化状态
                // This needs the stored scheme to be at least 12 characters long. Characters at
                // indexes 4 through 11 become XZQHBM, and the appended "." counts toward that
                // length.
                acctInfo.XZQHBM = this.yszxscheme.Substring(4, 8);
                return acctInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //数据验证
        private bool ValidateData(FMSysAcctModel accountInfo)
        {
            try
            {
                string strInfo = "";
                string strField = "";
                // The service returns whether the account can be added; on failure strInfo holds
                // the message and strField the failing field name.
                bool bCanAdd = AccountService.ValidateAccount(accountInfo, ref strInfo, ref strField);
                if (!bCanAdd)
                {
                    ShowExclamationMsg(strInfo);
                    // A field name with no entry in the mapping, including an empty one, still
                    // shows the message but moves no focus.
                    if (FieldAndTextBoxMapping.ContainsKey(strField))
                    {
                        FieldAndTextBoxMapping[strField].Focus();
                    }
                }
                return bCanAdd;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //清空界面
        private void ClearDataControl()
        {
            try
            {
                AccountAddForm.txtAcctCode.Text = "";
                AccountAddForm.txtAcctName.Text = "";
                // The type is reset only when the list has items; the begin date and creator are
                // left as they are.
                if (AccountAddForm.cboAcctType.Items.Count > 0)
                {
                    AccountAddForm.cboAcctType.SelectedIndex = 0;
                }
                AccountAddForm.txtUnitCode.Text = "";
                AccountAddForm.txtUnitName.Text = "";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion 帮助函数

    }
}
