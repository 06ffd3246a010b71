/*
 * Backs a voucher print dialog. On load it fills a period combo and a voucher type combo, and it
 * enables the number range only when a specific type is chosen. Print and Preview both run
 * PrintCred, which checks the range and fetches the matching vouchers. On success they store the
 * filters and the voucher list on the form, set Preview, and close with DialogResult.OK so the
 * caller can read these values.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.Credense.Credense.Forms;
using LANDANEX.FM.Model.Credense;
using LANDANEX.FM.BLL;
using LANDANEX.FM.Model.Credense.CredType;
using LANDANEX.FM.Model.Credense.Credense;
using LANDANEX.Framework;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.Credense.Credense.UIC
{
    //FMCredPrint Window UIC
    class CredPrintUIC : FMCredBaseUIC
    {
        #region Class Members

        private FMCredPrintForm mFMCredPrintForm;

        #endregion

        #region Constructor
        /// <summary>
        /// UIC - FMCredPrintForm
        /// </summary>
        public CredPrintUIC(FMCredPrintForm businessForm)
            : base(businessForm)
        {
            try
            {
                mFMCredPrintForm = businessForm;
                // All button and combo handlers are attached here, before OnFormLoad fills the
                // combos.
                mFMCredPrintForm.cmbCredType.SelectedIndexChanged += new EventHandler(cmbCredType_SelectedIndexChanged);
                mFMCredPrintForm.btnPrint.Click += new EventHandler(btnPrint_Click);
                mFMCredPrintForm.btnPreview.Click += new EventHandler(btnPreview_Click);
                mFMCredPrintForm.btnCancel.Click += new EventHandler(btnCancel_Click);
            }
            catch (Exception)
            {
                ShowErrorMsg("初始化时出现异常!");
            }
        }
        #endregion Constructor

        #region Class Methods
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                base.OnFormLoad(e);
                FillData();


            }
            catch (Exception ex)
            {

                ShowErrorMsg("窗体加载时出现异常!", ex);
            }
        }

        private void cmbCredType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the "所有" placeholder added first in FillData, so choosing it disables
            // both number bounds.
            if (mFMCredPrintForm.cmbCredType.SelectedIndex == 0)
            {
                mFMCredPrintForm.udFrom.Enabled = false;
                mFMCredPrintForm.udTo.Enabled = false;
            }
            else
            {
                mFMCredPrintForm.udFrom.Enabled = true;
                mFMCredPrintForm.udTo.Enabled = true;
            }
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            mFMCredPrintForm.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            mFMCredPrintForm.Close();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (!PrintCred())
            {
                return;
            }
            mFMCredPrintForm.Preview = true;
            mFMCredPrintForm.DialogResult = System.Windows.Forms.DialogResult.OK;
            mFMCredPrintForm.Close();

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (!PrintCred())
            {
                return;
            }
            mFMCredPrintForm.Preview = false;
            mFMCredPrintForm.DialogResult = System.Windows.Forms.DialogResult.OK;
            mFMCredPrintForm.Close();
        }

        private bool PrintCred()
        {
            // An inverted range is rejected before any query, and the dialog stays open.
            if (mFMCredPrintForm.udFrom.Value > mFMCredPrintForm.udTo.Value)
            {
                ShowWarningMsg("凭证号范围输入有误!");
                return false;
            }

            string CredDate = mFMCredPrintForm.cmbDate.Text;
            int CredTypeID = ((FMCredTypeModel)(mFMCredPrintForm.cmbCredType.SelectedItem)).CREDTYPEID;
            int FromNo = Convert.ToInt32(mFMCredPrintForm.udFrom.Value);
            int ToNo = Convert.ToInt32(mFMCredPrintForm.udTo.Value);
            // The "所有" period entry becomes an empty date string, which is passed on both to the
            // query and to the form.
            if (CredDate == "所有")
            {
                CredDate = "";
            }
            List<FMCredenseModel> CredList = CredenseService.FindCredList(ApplicationContext.BusinessParameters.AcctID, CredDate, CredTypeID,
                FromNo, ToNo, ApplicationContext.BusinessParameters.UserID);
            // Only a null list is treated as "no vouchers". The filter values are written to the
            // form only after this check passes.
            if (CredList == null)
            {
                ShowInformationMsg("选定范围内没有可供打印的凭证!");
                return false;
            }

            mFMCredPrintForm.CredDate = CredDate;
            mFMCredPrintForm.CredTypeID = CredTypeID;
            mFMCredPrintForm.FromNo = FromNo;
            mFMCredPrintForm.ToNo = ToNo;
            mFMCredPrintForm.Credenses = CredList;
            return true;
        }

        private void FillData()
        {
            int i = 0;
            String sYear = ApplicationContext.BusinessParameters.UserLoginTime.Year.ToString();
            int sMonth = ApplicationContext.BusinessParameters.UserLoginTime.Month;
            mFMCredPrintForm.cmbDate.Items.Add("所有");

            // Thirteen entries are added, sYear-01 through sYear-13, after "所有" at index 0. Entry
            // n therefore sits at index n.
            for (i = 1; i < 14; i++)
            {
                mFMCredPrintForm.cmbDate.Items.Add(sYear + "-" + i.ToString("00"));
            }

            // Because of that layout, the login month m selects the entry sYear-m, for example
            // index 3 for month 3.
            mFMCredPrintForm.cmbDate.SelectedIndex = sMonth;

            List<FMCredTypeModel> allCredTypeModels = CredTypeService.Select(ApplicationContext.BusinessParameters.AcctID);
            // A placeholder type with ID 0 is inserted ahead of the account's voucher types to
            // mean all types.
            FMCredTypeModel allCredType = new FMCredTypeModel();
            allCredType.CREDTYPEID = 0;
            allCredType.CREDTYPENAME = "所有";
            mFMCredPrintForm.cmbCredType.Items.Add(allCredType);
            for (i = 0; i < allCredTypeModels.Count; i++)
            {
                mFMCredPrintForm.cmbCredType.Items.Add(allCredTypeModels[i]);
            }

            if (mFMCredPrintForm.cmbCredType.Items.Count > 0)
            {
                foreach (object item in mFMCredPrintForm.cmbCredType.Items)
                {
                    // The type whose ID matches the form's existing CredTypeID is preselected. If
                    // there is no match, this loop selects nothing.
                    if (((FMCredTypeModel)item).CREDTYPEID == mFMCredPrintForm.CredTypeID)
                    {
                        mFMCredPrintForm.cmbCredType.SelectedItem = item;
                        break;
                    }
                }
            }
        }
        #endregion Class Methods
    }
}
