/*
 * Drives a voucher-selection dialog: the constructor attaches handlers to the form's type combo
 * and its two buttons, and the form's load fills the subject, period and type lists through
 * FillData. Confirming checks the number range, then queries vouchers by account, the form's bank
 * subject, period, type, number range and user. If vouchers come back, it writes the criteria and
 * the list onto the form, sets OK and closes. Cancelling clears the list and closes with Cancel.
 * The form itself is the state the caller reads once the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using LANDANEX.FM.UI.Credense.BankBill.Forms;
using LANDANEX.FM.Model.Credense.CredType;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;
using LANDANEX.FM.UI.BasicUIC;

namespace LANDANEX.FM.UI.Credense.BankBill.UIC
{
    /// <summary>
    /// 凭证选择控制器
    /// </summary>
    class FMBankBillCredSelectUIC : FMCredBaseUIC
    {
        /// <summary>
        /// Typed reference to the same form handed to the base, so handlers can reach its specific
        /// controls and result properties.
        /// </summary>
        private FMBankBillCredSelectForm mFMCredSelectForm = null;
        #region 构造方法

        /// <summary>
        /// 构造方法，支持传递表单参数
        /// </summary>
        /// <param name="businessForm">表单</param>
        public FMBankBillCredSelectUIC(FMBankBillCredSelectForm businessForm)
            : base(businessForm)
        {
            // If attaching a handler throws, an error is shown and any handlers already attached
            // stay attached.
            try
            {
                mFMCredSelectForm = businessForm;
                this.mFMCredSelectForm.cmbCredType.SelectedIndexChanged += cmbCredType_SelectedIndexChanged;
                this.mFMCredSelectForm.btnSelect.Click += btnPrint_Click;
                this.mFMCredSelectForm.btnCancel.Click += btnCancel_Click;
            }
            catch (Exception)
            {
                ShowErrorMsg("初始化时出现异常!");
            }
        }

       
        #endregion

        #region 页面加载事件触发
        /// <summary>
        ///  页面加载事件
        /// </summary>
        /// <param name="e">对象</param>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // FillData runs after the base load, and exceptions from either one, including the
                // type-list query, are shown rather than rethrown.
                base.OnFormLoad(e);
                FillData();//页面初始化
            }
            catch (Exception eError)
            {
                ShowErrorMsg("窗体加载时出现异常!", eError);
            }
        }
        #endregion


        #region 控件触发事件
        //凭证类型改变时触发，如果凭证类型为全部，凭证范围不能修改
        void cmbCredType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the "所有" item that FillData inserts first, so picking it disables the
            // number boxes, though their values are still sent to the query.
            if (this.mFMCredSelectForm.cmbCredType.SelectedIndex == 0)
            {
                this.mFMCredSelectForm.udFrom.Enabled = false;//开始编号
                this.mFMCredSelectForm.udTo.Enabled = false;//结束编号
            }
            else
            {
                this.mFMCredSelectForm.udFrom.Enabled = true;
                this.mFMCredSelectForm.udTo.Enabled = true;
            }
        }
        //页面取消按钮时触发
        void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Credenses is set to null so the caller finds no vouchers after a cancel.
            this.mFMCredSelectForm.DialogResult = DialogResult.Cancel;
            //清空已经选中的凭证
            this.mFMCredSelectForm.Credenses = null;
            this.mFMCredSelectForm.Close();
        }
        //页面确定按钮时触发
        void btnPrint_Click(object sender, System.EventArgs e)
        {
            // Rejects a reversed range, such as 5 to 3, while equal bounds select a single number.
            if (this.mFMCredSelectForm.udFrom.Value > this.mFMCredSelectForm.udTo.Value)
            {
                ShowWarningMsg("凭证号范围输入有误!");
                return;
            }
            string sCredDate = this.mFMCredSelectForm.cmbDate.Text;//凭证日期
            // The cast holds because FillData adds only FMCredTypeModel items, and the synthetic
            // "all" item gives 0.
            int iCredType = ((FMCredTypeModel)this.mFMCredSelectForm.cmbCredType.SelectedItem).CREDTYPEID;//凭证类型
            int iFrom = Convert.ToInt32(this.mFMCredSelectForm.udFrom.Value);//编号开始
            int iTo = Convert.ToInt32(this.mFMCredSelectForm.udTo.Value);//编号结束
            // The "所有" period is passed to the query as an empty date string.
            if (sCredDate == "所有")
            {
                sCredDate = "";
            }
            //查询凭证
            List<LANDANEX.FM.Model.Credense.Credense.FMCredenseModel> listHeader = CredenseService.FindCredList(
                ApplicationContext.BusinessParameters.AcctID, this.mFMCredSelectForm.BankSubjModel.SUBJID, sCredDate, iCredType, iFrom, iTo, ApplicationContext.BusinessParameters.UserID);
            
            
            // Only null counts as no result, so an empty list still continues to OK.
            if (listHeader == null)
            {
                ShowInformationMsg("选定范围内没有供装载的凭证!");
                return;
            }
            // The criteria are copied onto the form for the caller, and the start and end dates
            // come from the date pickers, not from cmbDate.
            this.mFMCredSelectForm.CredTypeID = iCredType;
            this.mFMCredSelectForm.FromNo = iFrom;
            this.mFMCredSelectForm.ToNo = iTo;
            this.mFMCredSelectForm.CredSartDate = this.mFMCredSelectForm.datStart.Value.ToString();
            this.mFMCredSelectForm.CredEndDate = this.mFMCredSelectForm.datEnd.Value.ToString();
            this.mFMCredSelectForm.OverWrite = this.mFMCredSelectForm.chkOverWrite.Checked;
            this.mFMCredSelectForm.Credenses = listHeader;
            // OK is set before Close so the caller's result reflects the confirmed selection.
            this.mFMCredSelectForm.DialogResult = DialogResult.OK;
            this.mFMCredSelectForm.Close();
        }

        #endregion

        /// <summary>
        /// 页面初始化
        /// </summary>
        private void FillData()
        {
            //科目列表初始化
            this.mFMCredSelectForm.cboSubjectList.Items.Clear();
            var subject = this.mFMCredSelectForm.BankSubjModel;
            // With no bank subject on the form, the subject list stays empty.
            if (subject!=null)
            {
                this.mFMCredSelectForm.cboSubjectList.Add(subject.BANKSUBJID.ToString(), "[" + subject.BANKSUBJCODE + "]" + subject.BANKSUBJNAME);
                this.mFMCredSelectForm.cboSubjectList.SetSelectedBm(subject.BANKSUBJID.ToString());
            }
           
            // The login year is the prefix for every period entry.
            string sUser = ApplicationContext.BusinessParameters.UserLoginTime.Year.ToString();
            int iMonth = ApplicationContext.BusinessParameters.UserLoginTime.Month;
            this.mFMCredSelectForm.cmbDate.Items.Add("所有");
            // Adds 13 periods, from "Y-01" through "Y-13", with the month zero-padded by "00".
            for (int i = 1; i < 14; i++)
            {
                this.mFMCredSelectForm.cmbDate.Items.Add(sUser + "-" + i.ToString("00"));
            }
            //月份默认为当前登录月份
            this.mFMCredSelectForm.cmbDate.SelectedIndex = iMonth;
            //初始化凭证类型列表
            List<FMCredTypeModel> list = CredTypeService.Select(ApplicationContext.BusinessParameters.AcctID);
            // A synthetic type with id 0 is listed first, so index 0 means all types, and the
            // confirm handler sends 0 as the type id.
            FMCredTypeModel other= new FMCredTypeModel();
            other.CREDTYPEID = 0;
            other.CREDTYPENAME = "所有";
            this.mFMCredSelectForm.cmbCredType.Items.Add(other);
            for (int i = 0; i < list.Count; i++)
            {
                this.mFMCredSelectForm.cmbCredType.Items.Add(list[i]);
            }
            // When this changes the index, it raises the change handler, which starts the dialog
            // with the number boxes disabled.
            this.mFMCredSelectForm.cmbCredType.SelectedIndex = 0;
        }
    }
}
