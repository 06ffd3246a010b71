/*
 * Controls the add-account dialog. The constructor wires the button clicks and the Enter-key
 * navigation, and OnFormLoad fills the type, region and parent-account lists and sets default
 * values. The confirm handler reads the controls into an FMSysAcctModel, has AccountService
 * validate and create it, then raises AccountAdded and clears the inputs. FieldAndTextBoxMapping
 * links a field name reported by validation to the control that should receive focus. The form
 * reference is stored once in the constructor and read by every handler.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.UI.Account.Forms.AccountManage;
using System.Windows.Forms;
using LANDANEX.FM.Model.Account;
using System.Data;
using LANDANEX.DC;
using LANDANEX.Framework;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.Account.UIC.AccountManage
{
    /// <summary>
    /// 说明：为AccountAddForm窗体提供控制器
    /// </summary>
    internal class AccountAddUIC : AccountBaseUIC
    {
        private AccountAddForm mAccountAddForm;
        private Dictionary<string, Control> mFieldAndTextBoxMapping;

        #region 公共属性
        /// <summary>
        /// 获取AccountAddForm窗体对象，它是一个 AccountAddForm 类型数据
        /// </summary>
        internal AccountAddForm AccountAddForm
        {
            get { return mAccountAddForm; }
        }

        /// <summary>
        /// 获取用于设置数据项名称与其对应输入框映射关系的集合。集合中键表示数据库账套数据表中的字段名称，
        /// 值表示数据字段对应的输入框控件对象
        /// </summary>
        internal Dictionary<string, Control> FieldAndTextBoxMapping
        {
            get
            {
                // Built on first use and reused on later calls. Its keys must match the field
                // names that AccountService.ValidateAccount reports, because ValidateData looks
                // them up here.
                if (mFieldAndTextBoxMapping == null)
                {
                    mFieldAndTextBoxMapping = new Dictionary<string, Control>();
                    mFieldAndTextBoxMapping.Add("ACCTCODE", AccountAddForm.txtAcctCode);
                    mFieldAndTextBoxMapping.Add("ACCTNAME", AccountAddForm.txtAcctName);
                    mFieldAndTextBoxMapping.Add("ACCTPROP", AccountAddForm.cboAcctType);
                    mFieldAndTextBoxMapping.Add("UNITCODE", AccountAddForm.txtUnitCode);
                    mFieldAndTextBoxMapping.Add("UNITNAME", AccountAddForm.txtUnitName);
                    mFieldAndTextBoxMapping.Add("BEGINDATE", AccountAddForm.txtBeginDate);
                    // CREATER maps to the box that shows the user name, although GetAccountInfo
                    // fills CREATER from the user ID. There is no entry for XZQHBM or PARENTACCT,
                    // so a validation failure on those fields moves focus nowhere.
                    mFieldAndTextBoxMapping.Add("CREATER", AccountAddForm.txtCreater);
                }

                return mFieldAndTextBoxMapping;
            }
        }
        
        #endregion

        #region 公共事件
        /// <summary>
        /// 账套数据添加完成后触发事件
        /// </summary>
        internal event AccountAddedEventHandle AccountAdded;
        #endregion

        #region 构造方法
        /// <summary>
        /// 构造方法，为 AccountAddForm 类的实例提供控制器
        /// </summary>
        /// <param name="accountAddForm">AccountAddForm 类的实例 </param>
        public AccountAddUIC(AccountAddForm accountAddForm)
            : base(accountAddForm)
        {
            try
            {
                // Assigned before any handler is attached, because every handler reaches the
                // controls through this field or the AccountAddForm property.
                mAccountAddForm = accountAddForm;
                AccountAddForm.btnConfirm.Click += new EventHandler(btnConfirm_Click);
                AccountAddForm.btnCancel.Click += new EventHandler(btnCancel_Click);

                // Enter moves focus along a fixed chain: code, name, type, unit code, unit name,
                // begin date, then the confirm button. The creator box and the region combo have
                // no handler.
                AccountAddForm.txtAcctCode.KeyPress += new KeyPressEventHandler(txtAcctCode_KeyPress);
                AccountAddForm.txtAcctName.KeyPress += new KeyPressEventHandler(txtAcctName_KeyPress);
                AccountAddForm.cboAcctType.KeyPress += new KeyPressEventHandler(cboAcctType_KeyPress);
                AccountAddForm.txtUnitCode.KeyPress += new KeyPressEventHandler(txtUnitCode_KeyPress);
                AccountAddForm.txtUnitName.KeyPress += new KeyPressEventHandler(txtUnitName_KeyPress);
                AccountAddForm.txtBeginDate.KeyPress += new KeyPressEventHandler(txtBeginDate_KeyPress);

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 窗体加载时触发
        /// </summary>
        /// <param name="e"></param>
        internal override void OnFormLoad(System.EventArgs e)
        {
            try
            {
                // Account type entries come from the ACCTTYPE element code. GetAccountInfo later
                // stores the selected item's ElementItemID as ACCTPROP.
                List<LANDANEX.DC.ElementItem> list = FMPTElementService.GetElementItemsByCode("ACCTTYPE");

                for (int i = 0; i < list.Count; i++)
                {
                    AccountAddForm.cboAcctType.Items.Add(list[i]);
                }

                //加载行政区划信息
                AccountAddForm.cboXzqh.Items.Clear();
                // Each region row becomes an ElementItem whose ID is only the row index, with its
                // code and name taken from the XZQHBM and XZQHMC columns.
                DataTable dtXzqh = this.AccountService.GetXzqhList();
                for (int i = 0; i < dtXzqh.Rows.Count; i++)
                {
                    ElementItem itemXzqh = new ElementItem();
                    itemXzqh.ElementItemID = i;
                    itemXzqh.ElementItemCode = dtXzqh.Rows[i]["XZQHBM"].ToString();
                    itemXzqh.ElemnetItemName = dtXzqh.Rows[i]["XZQHMC"].ToString();
                    AccountAddForm.cboXzqh.Items.Add(itemXzqh);
                }
                

                //获取服务器时间
                DateTime curTime = this.AccountService.GetServerData();
                // The begin date defaults to January 1 of the server's year, so a server date in
                // any month of year Y gives January 1 of Y.
                AccountAddForm.txtBeginDate.Value = new DateTime(curTime.Year, 1, 1);

                // Called after both combo boxes are filled, so selecting index 0 lands on the
                // first loaded entry instead of being skipped for an empty list.
                ClearDataControl();
                AccountAddForm.txtCreater.Text = ApplicationContext.BusinessParameters.UserName;

                this.FillAcctList();
            }
            catch (Exception ex)
            {
                // A failure during loading is shown as a message instead of propagating, so the
                // form still opens with whatever was filled before the failure.
                this.ShowErrorMsg("窗体加载时出现异常！", ex);
            }
        }

        #endregion

        #region 私有方法
        ///<summary>
        ///填充账套列表（加载）
        ///</summary>
        private void FillAcctList()
        {
            mAccountAddForm.cboParentAcct.Clear();
            // A blank entry goes first and is selected, so the parent-account value stays blank
            // unless the user picks an account.
            mAccountAddForm.cboParentAcct.Add("", "");
            mAccountAddForm.cboParentAcct.SetSelectedBm("");

            List<FMSysAcctModel> acctList = AccountService.FindAllAccount();
            if (acctList != null && acctList.Count > 0)
            {
                for (int i = 0; i < acctList.Count; i++)
                {
                    // Each entry pairs the account ID as text with a label made of the code in
                    // brackets followed by the name, so code 001 and name Cash give "[001]Cash".
                    mAccountAddForm.cboParentAcct.Add(acctList[i].ACCTID.ToString(), "[" + acctList[i].ACCTCODE + "]" + acctList[i].ACCTNAME);
                }
            }


        }

        /// <summary>
        /// 确定按钮点击触发
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">消息对象</param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                // The model is read from the controls and checked first, and only then passed to
                // CreateAccount, which reports its failure text through errMsg.
                FMSysAcctModel acctInfo = this.GetAccountInfo();
                if (!this.ValidateData(acctInfo)) return;

                string errMsg = "";
                if (AccountService.CreateAccount(acctInfo, ref errMsg))
                {
                    if (AccountAdded != null)
                    {
                        // Subscribers receive the saved model before the success message appears
                        // and before the inputs are cleared.
                        AccountAdded(new AccountAddedArgs(acctInfo));
                    }

                    this.ShowInformationMsg("账套信息保存成功！");
                    // The form stays open after saving. ClearDataControl does not reset the begin
                    // date or the creator, so consecutive accounts keep those values.
                    this.ClearDataControl();
                }
                else
                {
                    this.ShowExclamationMsg("账套信息保存失败！\r\n" + errMsg);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("添加账套时出现异常！", ex);
            }
        }

        /// <summary>
        /// 取消按钮点击时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the form only; nothing is saved and AccountAdded is not raised.
            this.AccountAddForm.Close();
        }

        #endregion

        #region 输入框回车事件
        /// <summary>
        /// 启用日期文本框回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBeginDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 13 is the carriage return that Enter produces.
            if (e.KeyChar == 13)
            {
                AccountAddForm.btnConfirm.Focus();
            }
        }

        /// <summary>
        /// 主管单位名称输入框回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtUnitName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                AccountAddForm.txtBeginDate.Focus();
            }
        }

        /// <summary>
        /// 主管单位编码输入框回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtUnitCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                AccountAddForm.txtUnitName.Focus();
            }
        }

        /// <summary>
        /// 账套性质组合框回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboAcctType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                AccountAddForm.txtUnitCode.Focus();
            }
        }

        /// <summary>
        /// 账套名称输入框回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAcctName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                AccountAddForm.cboAcctType.Focus();
            }
        }

        /// <summary>
        /// 账套编码输入框回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAcctCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                AccountAddForm.txtAcctName.Focus();
            }
        }

        #endregion

        #region 辅助方法
        /// <summary>
        /// 从录入界面中获取账套数据并将其封装成对象
        /// </summary>
        /// <returns>返回存储账套数据的对象</returns>
        private FMSysAcctModel GetAccountInfo()
        {
            try
            {
                FMSysAcctModel acctInfo = new FMSysAcctModel();
                acctInfo.ACCTCODE = AccountAddForm.txtAcctCode.Text;
                acctInfo.ACCTNAME = AccountAddForm.txtAcctName.Text;
                if (AccountAddForm.cboAcctType.SelectedItem != null)
                {
                    // The ElementItemID of the chosen type, not its code, becomes ACCTPROP. With
                    // no selection ACCTPROP is -1, and ValidateAccount judges that value.
                    acctInfo.ACCTPROP = Convert.ToInt32(((ElementItem)AccountAddForm.cboAcctType.SelectedItem).ElementItemID);
                }
                else
                {
                    acctInfo.ACCTPROP = -1;
                }
                // Takes eight characters starting at the second character of the region combo's
                // text. If the text is shorter than nine characters, Substring throws
                // ArgumentOutOfRangeException, which reaches the catch in btnConfirm_Click and
                // appears as an error message.
                acctInfo.XZQHBM = AccountAddForm.cboXzqh.Text.Substring(1, 8);
                acctInfo.UNITCODE = AccountAddForm.txtUnitCode.Text;
                acctInfo.UNITNAME = AccountAddForm.txtUnitName.Text;
                // Only the year and month are kept, so a picker value of March 1 of year Y becomes
                // "Y-03".
                acctInfo.BEGINDATE = AccountAddForm.txtBeginDate.Value.ToString("yyyy-MM");
                // The user ID is saved here, not the user name that txtCreater displays.
                acctInfo.CREATER = ApplicationContext.BusinessParameters.UserID.ToString();
                acctInfo.PARENTACCT = mAccountAddForm.cboParentAcct.GetBm();
                // Every account built here starts with status 1.
                acctInfo.ACCTSTATUS = 1;
                return acctInfo;
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// 校验数据的合法性，如果合法则返回为true，否则返回为false
        /// </summary>
        /// <param name="accountInfo">待校验的账户信息</param>
        /// <returns>如果校验成功则返回为true，否则返回为false</returns>
        private bool ValidateData(FMSysAcctModel accountInfo)
        {
            try
            {
                string message = "";
                string fieldName = "";
                if (!AccountService.ValidateAccount(accountInfo, ref message, ref fieldName))
                {
                    ShowExclamationMsg(message);

                    // The service names the offending field. If the mapping holds a control for
                    // that name, that control receives focus; otherwise only the message is shown.
                    if (FieldAndTextBoxMapping.ContainsKey(fieldName))
                    {
                        FieldAndTextBoxMapping[fieldName].Focus();
                    }

                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 清除数据界面控件中的数据，在数据添加成功后调用此方法
        /// </summary>
        private void ClearDataControl()
        {
            try
            {
                AccountAddForm.txtAcctCode.Text = "";
                AccountAddForm.txtAcctName.Text = "";
                // The region text is cleared, and then index 0 is selected when the list has
                // items, so the combo ends on its first entry rather than blank.
                AccountAddForm.cboXzqh.Text = "";
                if (AccountAddForm.cboAcctType.Items.Count > 0)
                {
                    AccountAddForm.cboAcctType.SelectedIndex = 0;
                }
                if (AccountAddForm.cboXzqh.Items.Count > 0)
                {
                    AccountAddForm.cboXzqh.SelectedIndex = 0;
                }
                AccountAddForm.txtUnitCode.Text = "";
                AccountAddForm.txtUnitName.Text = "";

            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }
}
