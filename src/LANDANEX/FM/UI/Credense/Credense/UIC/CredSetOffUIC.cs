/*
 * Drives the voucher write-off dialog. On load it fills the term and voucher-type controls from
 * the session's business parameters and shows the voucher held in the form's lsCredense. On OK it
 * turns a fresh copy of that voucher into a new one with new IDs, a new number and reset status,
 * and either negates each item's amount or swaps its debit/credit side. It then checks the
 * account's insertion rules, saves, tells the form and closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using Infragistics.Win.UltraWinEditors;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using LANDANEX.Framework;
using LANDANEX.FM.BLL;
using LANDANEX.FM.Model.Credense.Credense;
using LANDANEX.FM.Model.Credense.CredType;
using System.Resources;
using LANDANEX.FM.UI.BasicUIC;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.Credense.Credense.UIC
{
    class CredSetOffUIC : FMCredBaseUIC
    {


        #region 构造函数
        /// <summary>
        /// The form whose controls this class reads and writes; it also carries the voucher being
        /// written off in lsCredense.
        /// </summary>
        LANDANEX.FM.UI.Credense.Credense.Forms.FMCredSetOffForm frmCredFind;
        /// <summary>
        /// 凭证类型集合
        /// </summary>
        List<FMCredTypeModel> fmCredTypelist;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="credFindForm">冲销窗体</param>
        public CredSetOffUIC(LANDANEX.FM.UI.Credense.Credense.Forms.FMCredSetOffForm credFindForm)
            : base(credFindForm)
        {
            frmCredFind = credFindForm;
            frmCredFind.btnOK.Click += new System.EventHandler(btnOK_Click);
            frmCredFind.btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // Load triggers FillData and then ShowCredData, so the controls are filled before the
            // dialog is shown.
            frmCredFind.Load += new EventHandler(FMCredFindForm_Load);
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// 单元双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private delegate void ShowCredDataDelegate();
        private void grdCred_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            btnOK_Click(sender, null);
        }
        private void grdCred_DoubleClick(object sender, EventArgs e)
        {
            btnOK_Click(sender, e);
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            frmCredFind.Close();
        }
        /// <summary>
        /// 点击处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {

            // The new voucher's make date comes from the dialog's date picker in year-month-day
            // form and is read before the confirmation prompt.
            string dt = frmCredFind.dtDate.Value.ToString(Raltetec.Tools.Controls.DateTimeEx.DateTimeTypes.YMD);
            if (ShowQuestionMsg("您确实要冲销该凭证么？") == DialogResult.OK)
            {
                string sMessage = "";
                int SetoffType = 0;
                // Type 0 negates amounts; the second radio button selects 1, which keeps amounts
                // and swaps the debit and credit markers.
                if (frmCredFind.rabSetofftype2.Checked) { SetoffType = 1; }
               
                // The original voucher is reloaded by its ID and changed in place into the new
                // voucher, so every key field below is replaced before saving.
                LANDANEX.FM.Model.Credense.Credense.FMCredenseModel m_cm = this.CredenseService.SelectCred(frmCredFind.lsCredense.CREDID);
                m_cm.APPNUM = 0;
                m_cm.CREDSTATUS = 1;
                m_cm.ISAUTO = 0;
                m_cm.MAKEDATE = dt;
                m_cm.ACCTTERM = frmCredFind.txtAcctTerm.Text;
                m_cm.MAKER = ApplicationContext.BusinessParameters.UserID;
                m_cm.AUDITOR = 0;
                m_cm.CHARPER = 0;
                m_cm.MAKETIME = this.CredenseService.GetServerData().ToString("HH:mm:ss");
                // A new ID is taken before the number is requested, so GetCredNo receives the
                // model with its new term, date and ID already set.
                m_cm.CREDID = this.CredenseService.GetSno();
                m_cm.CREDNO = this.CredenseService.GetCredNo(m_cm);
                #region 冲销

                if (m_cm.CREDITEM != null && m_cm.CREDITEM.Count > 0)
                {
                    for (int i = 0; i < m_cm.CREDITEM.Count; i++)
                    {
                        // Each item gets a new record ID and points at the new voucher ID, and all
                        // items share the abstract text from the dialog.
                        m_cm.CREDITEM[i].RECOID =this.CredenseService.GetCredRecoID();
                        m_cm.CREDITEM[i].CREDID = m_cm.CREDID;
                        m_cm.CREDITEM[i].ABSTNAME = frmCredFind.txtABS.Text;
                        if (SetoffType == 0)
                        {
                            // Write-off type 0: an item of amount 100 becomes -100 on the same
                            // side.
                            m_cm.CREDITEM[i].FUNDS = -m_cm.CREDITEM[i].FUNDS;
                        }
                        else
                        {
                            // Write-off type 1: 借 (debit) items become 贷 (credit), and any other
                            // value is set to 借.
                            if (m_cm.CREDITEM[i].DC == "借") { m_cm.CREDITEM[i].DC = "贷"; }
                            else { m_cm.CREDITEM[i].DC = "借"; }
                        }
                    }
                }

                #endregion

                // IsLastCred tells whether the new voucher would be the last one; when it is not,
                // the account's voucher options decide what happens.
                bool ThisLast = this.CredenseService.IsLastCred(m_cm);
                CredOption = this.CredenseService.GetCredOption(ApplicationContext.BusinessParameters.AcctID);
                // If options exist and disallow insertion, the write-off stops. If there are no
                // options or insertion is allowed, the user is asked, and Cancel stops it.
                if (CredOption != null && !CredOption.ISALLOWINSERT)
                {
                    if (!ThisLast)
                    {
                        ShowInformationMsg("系统不允许插入凭证！");
                        return;
                    }
                }
                else
                {
                    if (!ThisLast)
                    {
                        DialogResult dll = ShowQuestionMsg("当前日期后已有凭证，是否在当前日期插入凭证？");
                        if (dll == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                }
                // SaveCred receives the write-off type and a message by reference and returns
                // whether the save succeeded.
                if (this.CredenseService.SaveCred(ApplicationContext.BusinessParameters.AcctID, FMBusinessParas, m_cm, ref SetoffType, ref sMessage))
                {
                    ShowInformationMsg("冲销凭证成功！");
                    // The form is told the original voucher's type together with the new voucher's
                    // number before it closes.
                    int CredType = frmCredFind.lsCredense.CREDTYPEID;
                    int CredNo = m_cm.CREDNO;
                    frmCredFind.SetOffed(CredType, CredNo);
                    frmCredFind.Close();
                }
            }
        }
        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
        }
        private void FMCredFindForm_Load(object sender, EventArgs e)
        {
            try
            {

                // FillData must run first because it loads fmCredTypelist, which ShowCredData
                // scans to select the matching type.
                FillData();
                ShowCredData(frmCredFind.lsCredense);
            }
            catch (Exception ex)
            {
                ShowErrorMsg("窗体加载时出现异常!", ex);
            }
        }
        #endregion
        internal override void  OnFormLoad(EventArgs e)
        {
        }

        #region 数据处理
        /// <summary>
        /// 初始化
        /// </summary>
        private void FillData()
        {
            int i = 0;
            // AcctTerm is split by position: the first four characters are the year and everything
            // from index 5 on is the month, so a seven-character term yields a two-character
            // month.
            decimal AcctTermYear = Convert.ToDecimal(ApplicationContext.BusinessParameters.AcctTerm.Substring(0, 4));
            decimal AcctTermMon = Convert.ToDecimal(ApplicationContext.BusinessParameters.AcctTerm.Substring(5, ApplicationContext.BusinessParameters.AcctTerm.Length - 5));
            // The year spinner is limited to one year either side of the current term year and the
            // month spinner to 1 through 12; both are made read-only after being set.
            frmCredFind.udcYear.Minimum = AcctTermYear - 1;
            frmCredFind.udcYear.Maximum = AcctTermYear + 1;
            frmCredFind.udcMonth.Minimum = 1;
            frmCredFind.udcMonth.Maximum = 12;
            frmCredFind.txtAcctTerm.Text = ApplicationContext.BusinessParameters.AcctTerm.ToString();
            frmCredFind.txtMaker.Text = ApplicationContext.BusinessParameters.UserName;
            frmCredFind.udcYear.Value = AcctTermYear;
            frmCredFind.udcMonth.Value = AcctTermMon;
            frmCredFind.udcYear.ReadOnly = true;
            frmCredFind.udcMonth.ReadOnly = true;
            // 加载缺省值
            List<FMCredTypeModel> fmCredTypelist = CredTypeService.Select(ApplicationContext.BusinessParameters.AcctID);
            this.fmCredTypelist = fmCredTypelist;
            for (i = 0; i < fmCredTypelist.Count; i++)
            {
                frmCredFind.cmbCredType.Items.Add(fmCredTypelist[i]);
            }
            // Selects the first type when any exist, which gives ShowCredData's abstract text a
            // selected item to read.
            if (frmCredFind.cmbCredType.Items.Count > 0)
            {
                frmCredFind.cmbCredType.SelectedIndex = 0;
            }
        }
        /// <summary>
        ///显示凭证
        /// </summary>
        /// <param name="lsCred"></param>
        private void ShowCredData(FMCredenseModel lsCred)
        {
            try
            {
                if (lsCred == null)
                {
                    frmCredFind.btnOK.Enabled = false;
                }
                else
                {
                    List<LANDANEX.FM.Model.Credense.CredType.FMCredTypeModel> chvalues = this.fmCredTypelist;
                    // Every match sets the selection, so if type IDs repeat, the last match wins.
                    for (int i = 0; i < chvalues.Count; i++)
                    {
                        if (lsCred.CREDTYPEID == chvalues[i].CREDTYPEID)
                        {
                            frmCredFind.cmbCredType.SelectedIndex = i;
                        }
                    }
                    string acct = lsCred.ACCTTERM;
                    frmCredFind.udcYear.Value = Convert.ToDecimal(acct.Substring(0, 4));
                    frmCredFind.udcMonth.Value = Convert.ToDecimal(acct.Substring(5, acct.Length - 5));
                    frmCredFind.txtCredNO.Text = lsCred.CREDNO.ToString();
                    decimal AcctTermYear = Convert.ToDecimal(ApplicationContext.BusinessParameters.AcctTerm.Substring(0, 4));
                    decimal AcctTermMon = Convert.ToDecimal(ApplicationContext.BusinessParameters.AcctTerm.Substring(5, ApplicationContext.BusinessParameters.AcctTerm.Length - 5));
                    frmCredFind.dtDate.Value = ApplicationContext.BusinessParameters.UserLoginTime;
                    // The abstract names the year, month, type and number of the voucher being
                    // written off; on OK it becomes each new item's ABSTNAME.
                    frmCredFind.txtABS.Text = string.Format("冲销{0}年{1}月{2}{3}号凭证", frmCredFind.udcYear.Value, frmCredFind.udcMonth.Value, frmCredFind.cmbCredType.SelectedItem.ToString(), lsCred.CREDNO.ToString());
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
