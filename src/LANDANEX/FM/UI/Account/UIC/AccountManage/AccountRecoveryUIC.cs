/*
 * Restores an account set from a `.fm` backup file through the recovery dialog. Choosing a file
 * extracts `T_FMSYSACCT.xml` from the archive into `fm_temp` under the startup folder, fills the
 * form from its first row and reserves a new account id. Confirm validates the inputs and the
 * auxiliary accounting state, calls `AccountBackUpAndRecoveryService.RecoveryAccount`, reloads the
 * stored account and raises `AccountAdded`. `OnFormLoad` must fill the account type combo before a
 * file is chosen, because loading a file selects the type by matching those items. Enter key
 * handlers move focus from field to field.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;

using System.Collections.Generic;
using LANDANEX.FM.UI.Account.Forms.AccountManage;
using LANDANEX.FM.DAL;
using LANDANEX.FM.DAL.Account;
using LANDANEX.FM.Model.Account;
using LANDANEX.DC;
using System.IO;


namespace LANDANEX.FM.UI.Account.UIC.AccountManage
{
    /// <summary>
    /// 功能：账套恢复控制类
    /// 描述：负责账套恢复的相关后台逻辑功能
    /// </summary>
    internal class AccountRecoveryUIC : AccountBaseUIC
    {
        /// <summary>
        /// Set on each file selection from the DAO's `GetSNO("s_fmsysacct")`. It becomes the
        /// restored account's `ACCTID` and is passed to `FmElementSelectForm`. It stays 0 until a
        /// file has loaded.
        /// </summary>
        private int recovery_acctid;

        private AccountRecoveryForm mAccountAddForm;
        /// <summary>
        /// 获取账套恢复窗体
        /// </summary>
        internal AccountRecoveryForm AccountAddForm
        {
            get
            {
                return mAccountAddForm;
            }
        }

        private Dictionary<string, Control> mFieldAndTextBoxMapping;
        /// <summary>
        /// 获取列信息和文本框的对照关系
        /// </summary>
        internal Dictionary<string, Control> FieldAndTextBoxMapping
        {
            get
            {
                // Built once on first access from the form given to the constructor. Keys are
                // column names of the account row.
                if (mFieldAndTextBoxMapping == null)
                {
                    mFieldAndTextBoxMapping = new Dictionary<string, Control>();
                    mFieldAndTextBoxMapping.Add("ACCTCODE", AccountAddForm.txtAcctCode);
                    mFieldAndTextBoxMapping.Add("ACCTNAME", AccountAddForm.txtAcctName);
                    mFieldAndTextBoxMapping.Add("ACCTPROP", AccountAddForm.cboAcctType);
                    mFieldAndTextBoxMapping.Add("UNITCODE", AccountAddForm.txtUnitCode);
                    mFieldAndTextBoxMapping.Add("UNITNAME", AccountAddForm.txtUnitName);
                }

                return mFieldAndTextBoxMapping;
            }
        }

        /// <summary>
        /// Stays null while nothing subscribes, so `btnConfirm_Click` checks it before invoking.
        /// </summary>
        private AccountAddedEventHandle mAccountAdded;
        /// <summary>
        /// 账套恢复成功后发生
        /// </summary>
        internal event AccountAddedEventHandle AccountAdded
        {
            add { mAccountAdded += value; }
            remove { mAccountAdded -= value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="accountAddForm">账套恢复窗体</param>
        public AccountRecoveryUIC(AccountRecoveryForm accountAddForm)
            : base(accountAddForm)
        {
            try
            {
                // Must come before the wiring below, since the `AccountAddForm` property reads
                // this field.
                this.mAccountAddForm = accountAddForm;

                //绑定窗体事件
                AccountAddForm.btnConfirm.Click += new EventHandler(btnConfirm_Click);
                AccountAddForm.btnCancel.Click += new EventHandler(btnCancel_Click);

                AccountAddForm.btselect.Click += new EventHandler(btselect_Click);

                AccountAddForm.txtAcctCode.KeyPress += new KeyPressEventHandler(txtAcctCode_KeyPress);
                AccountAddForm.txtAcctName.KeyPress += new KeyPressEventHandler(txtAcctName_KeyPress);
                AccountAddForm.cboAcctType.KeyPress += new KeyPressEventHandler(cboAcctType_KeyPress);
                AccountAddForm.txtUnitCode.KeyPress += new KeyPressEventHandler(txtUnitCode_KeyPress);
                AccountAddForm.btnFmelementSelect.Click += new EventHandler(btnFmelementSelect_Click);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //选择其他账套备份文件，并加载到界面
        private void btselect_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs before the dialog opens, so the fields stay empty if the user cancels.
                ClearDataControl();
                OpenFileDialog file = new OpenFileDialog();
                // With existence checking off, the dialog can return a typed name that does not
                // exist, so `File.Exists` below rejects it and clears the path.
                file.CheckFileExists = false;
                file.Filter = "*.fm|*.fm";
                file.Title = "恢复账套信息";
                if (file.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    AccountAddForm.txtFilePath.Text = file.FileName;
                    if (!File.Exists(file.FileName))
                    {
                        AccountAddForm.txtFilePath.Text = "";
                        return;
                    }

                    IAccountDAO dao = FMDAOFactory.GetAccountDAO();
                    // A new id is drawn on every selection, even if the restore is never
                    // confirmed.
                    recovery_acctid = dao.GetSNO("s_fmsysacct");

                    string dataPath = string.Format("{0}\\{1}", Application.StartupPath, "fm_temp");
                    string fileName = string.Format("{0}\\T_FMSYSACCT.xml", dataPath);
                    // Only the `data\T_FMSYSACCT.xml` entry is extracted. The next lines read it
                    // from `fm_temp\T_FMSYSACCT.xml`.
                    Raltetec.AppUtilities.IO.ZipfileMan.ExtractZip(file.FileName, dataPath, "data\\T_FMSYSACCT.xml", "LANDANEX");

                    DataSet ds = new DataSet();
                    ds.ReadXml(fileName);
                    // Only the first row of the first table is used. An empty table is treated as
                    // an unreadable backup.
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        DataTable dt = ds.Tables[0];
                        AccountAddForm.txtAcctCode.Text = dt.Rows[0]["ACCTCODE"].ToString();
                        AccountAddForm.txtAcctName.Text = dt.Rows[0]["ACCTNAME"].ToString();
                        AccountAddForm.txtUnitCode.Text = dt.Rows[0]["UNITCODE"].ToString();
                        AccountAddForm.txtUnitName.Text = dt.Rows[0]["UNITNAME"].ToString();

                        string acctype = dt.Rows[0]["ACCTPROP"].ToString();
                        // The region combo gets its text set directly rather than having an item
                        // selected.
                        AccountAddForm.cboXzqh.Text = dt.Rows[0]["XZQHBM"].ToString();
                        // Items are the `ElementItem`s added in `OnFormLoad`, compared by
                        // `ElementItemID` as a string. For example, `ACCTPROP` "2" selects the
                        // item whose id is 2. The loop does not stop early, so the last match
                        // wins. With no match, the combo keeps the state `ClearDataControl` left.
                        for (int i = 0; i < AccountAddForm.cboAcctType.Items.Count; i++)
                        {
                            ElementItem item = (ElementItem)AccountAddForm.cboAcctType.Items[i];
                            if (item.ElementItemID.ToString() == acctype)
                            {
                                AccountAddForm.cboAcctType.SelectedIndex = i;
                            }
                        }
                    }
                    else
                    {
                        AccountAddForm.txtFilePath.Text = "";
                        ShowErrorMsg("打开账套备份文件信息时出现错误！");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Clearing the path makes `ValidateData` refuse a later confirm.
                AccountAddForm.txtFilePath.Text = "";
                ShowErrorMsg("打开账套备份文件信息时出现错误！", ex);
            }
        }

        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // Account types are appended without clearing the combo first, unlike the region
                // combo below.
                List<ElementItem> items = FMPTElementService.GetElementItemsByCode("ACCTTYPE");
                for (int index = 0; index < items.Count; index++)
                {
                    AccountAddForm.cboAcctType.Items.Add(items[index]);
                }
                AccountAddForm.cboXzqh.Items.Clear();
                DataTable dtTable = AccountService.GetXzqhList();
                for (int i = 0; i < dtTable.Rows.Count; i++)
                {
                    ElementItem ItemInfo = new ElementItem();
                    // The region item's id is its row index. The region code and name are held in
                    // the code and name fields.
                    ItemInfo.ElementItemID = i;
                    ItemInfo.ElementItemCode = dtTable.Rows[i]["XZQHBM"].ToString();
                    ItemInfo.ElemnetItemName = dtTable.Rows[i]["XZQHMC"].ToString();
                    AccountAddForm.cboXzqh.Items.Add(ItemInfo);
                }
            }
            catch (Exception ex) { ShowErrorMsg("窗体加载时出现异常！", ex); }
        }

        private void btnFmelementSelect_Click(object sender, EventArgs e)
        {
            // Without an existing backup file the path is cleared and no selection dialog opens.
            if (!File.Exists(AccountAddForm.txtFilePath.Text))
            {
                AccountAddForm.txtFilePath.Text = "";
                return;
            }
            FmElementSelectForm fmsetform = new FmElementSelectForm();
            fmsetform.Sourcefile = AccountAddForm.txtFilePath.Text;
            fmsetform.ZtCode = AccountAddForm.txtAcctCode.Text;
            // Passes the id reserved when the file was loaded, so this dialog and the restore use
            // the same id.
            fmsetform.Recovery_acctid = recovery_acctid;
            fmsetform.ShowDialog(AccountAddForm);
        }

        //账套恢复
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                // The model carries only `ACCTID` and `ACCTCODE`. The name, type, unit and region
                // fields shown on the form are not copied into it.
                FMSysAcctModel account = GetAccountInfo();

                if (!ValidateData(account))
                {
                    return;
                }

                string errMsg = "";
                string backFilepath = AccountAddForm.txtFilePath.Text;

                // On failure the service puts its message into `errMsg`, which is shown as is.
                if (!AccountBackUpAndRecoveryService.RecoveryAccount(account, backFilepath, ref errMsg))
                {
                    ShowExclamationMsg(errMsg);
                    return;
                }
                // Reloads by the reserved id, so subscribers receive the stored record rather than
                // the two-field model.
                account = AccountService.FindAccount(account.ACCTID);

                ShowInformationMsg("账套信息恢复成功！");

                if (mAccountAdded != null)
                {
                    mAccountAdded(new AccountAddedArgs(account));
                }
            }
            catch (Exception ex) { ShowErrorMsg("账套恢复时出现异常！", ex); }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            AccountAddForm.Close();
        }

        //设置焦点(起始日期)
        void txtBeginDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                AccountAddForm.btnConfirm.Focus();
            }
        }

        //设置焦点(账套单位类型)
        void txtUnitCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                AccountAddForm.txtUnitName.Focus();
            }
        }

        //设置焦点（账套类型）
        void cboAcctType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                AccountAddForm.txtUnitCode.Focus();
            }
        }

        //设置焦点（账套名称）
        void txtAcctName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                AccountAddForm.cboAcctType.Focus();
            }
        }

        //设置焦点（账套代码）
        void txtAcctCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter. These handlers move focus in order: code, name, type, unit
            // code, unit name.
            if (e.KeyChar == 13)
            {
                AccountAddForm.txtAcctName.Focus();
            }
        }

        /// <summary>
        /// 获取账套的信息
        /// </summary>
        /// <returns></returns>
        private FMSysAcctModel GetAccountInfo()
        {
            try
            {
                FMSysAcctModel account = new FMSysAcctModel();
                account.ACCTID = recovery_acctid;
                account.ACCTCODE = AccountAddForm.txtAcctCode.Text;
                return account;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// 验证需要恢复的账套数据
        /// </summary>
        /// <param name="accountInfo"></param>
        /// <returns></returns>
        private bool ValidateData(FMSysAcctModel accountInfo)
        {
            try
            {
                string errMsg = "";
                // Checks run in order: the path is not empty, the account code is not empty, the
                // file exists, then the auxiliary accounting state. The first failure shows a
                // message and returns false.
                if (AccountAddForm.txtFilePath.Text == null || AccountAddForm.txtFilePath.Text == "")
                {
                    errMsg = "请选择要恢复的账套备份文件！";
                    ShowExclamationMsg(errMsg);
                    return false;
                }
                if (AccountAddForm.txtAcctCode.Text == null || AccountAddForm.txtAcctCode.Text == "")
                {
                    errMsg = "请输入账套号！";
                    ShowExclamationMsg(errMsg);
                    return false;
                }
                if (!File.Exists(AccountAddForm.txtFilePath.Text))
                {
                    AccountAddForm.txtFilePath.Text = "";
                    errMsg = "恢复文件不存在！";
                    ShowExclamationMsg(errMsg);
                    return false;
                }
                //验证必须现有辅助核算类型
                FmElementSelectForm fmsetform = new FmElementSelectForm();
                fmsetform.Sourcefile = AccountAddForm.txtFilePath.Text;
                fmsetform.ZtCode = AccountAddForm.txtAcctCode.Text;
                fmsetform.Recovery_acctid = recovery_acctid;
                if (!fmsetform.CheckEltstate(fmsetform.ZtCode, ref errMsg))
                {
                    errMsg = "请先维护好辅助核算信息后再进行恢复操作！";
                    ShowExclamationMsg(errMsg);
                    return false;
                }
                return true;
            }
            catch (Exception ex) { throw ex; }
        }

        //清空数据
        private void ClearDataControl()
        {
            try
            {
                AccountAddForm.txtAcctCode.Text = "";
                AccountAddForm.txtAcctName.Text = "";
                AccountAddForm.cboXzqh.Text = "";
                // The count check matters because setting `SelectedIndex` to 0 on an empty combo
                // throws. Selecting item 0 and then clearing `Text` leaves the combo showing
                // nothing.
                if (AccountAddForm.cboAcctType.Items.Count > 0)
                {
                    AccountAddForm.cboAcctType.SelectedIndex = 0;
                    AccountAddForm.cboAcctType.Text = "";
                }
                if (AccountAddForm.cboXzqh.Items.Count > 0)
                {
                    AccountAddForm.cboXzqh.SelectedIndex = 0;
                    AccountAddForm.cboXzqh.Text = "";
                }
                AccountAddForm.txtUnitCode.Text = "";
                AccountAddForm.txtUnitName.Text = "";
            }
            catch (Exception ex)
            { throw ex; }

        }

    }
}
