/*
 * Drives a bank balance form: picking a subject in the combo box loads its subject record and
 * shows the starting values, Refresh queries the report rows, totals four amount columns and shows
 * end values, and the toolbar also previews, prints or exports the grid. The four running sums
 * bankjie, bankdai, credjie and creddai link the query, the end-value display and printing; they
 * are reset on subject change and before each query. End values are only correct after a Refresh,
 * because a subject change zeroes the sums and empties the grid.
 */
using LANDANEX.FM.BLL;
using LANDANEX.FM.Model.BankBill;
using LANDANEX.FM.UI.BasicUIC;
using System;
using LANDANEX.FM.UI.Credense.BankBill.Forms;
using System.Windows.Forms;
using System.Data;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;

using FastReport;
using FastReport.Data;
using System.IO;
using LANDANEX.FM.UI.ReportPrint;

namespace LANDANEX.FM.UI.Credense.BankBill.UIC
{
    class FMBankBillBalanceUIC : FMBankBillBaseUIC
    {
        private FMBankBillBalanceForm mFMBankBillBalanceForm;

        internal FMBankBillBalanceForm MFMBankBillBalanceForm
        {
            get { return mFMBankBillBalanceForm; }
            set { mFMBankBillBalanceForm = value; }
        }

        public FMBankBillBalanceUIC(FMBankBillBalanceForm fmBankBillConfigForm)  : base(fmBankBillConfigForm)
        {
            mFMBankBillBalanceForm = fmBankBillConfigForm;

            // Wiring is done in the constructor, so form events reach this class for as long as
            // the form exists.
            MFMBankBillBalanceForm.cboSubjectList.SelectedIndexChanged += new System.EventHandler(this.cboSubjectList_SelectedIndexChanged);
            MFMBankBillBalanceForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tsToolStrip_ItemClicked);
        }

        private void cboSubjectList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first means the end values shown below equal the start values until Refresh
            // fills the sums again.
            ClearBankBillCredense();

            string subjid = MFMBankBillBalanceForm.cboSubjectList.GetBm();

            if (subjid != "")
            {
                // The selected code must parse as an integer subject id; an empty code leaves no
                // subject, and the value text boxes are blanked.
                FmbankbillsubjectModel = FMBANKBILLSUBJECTService.FindById(Convert.ToInt32(subjid));
            }
            else
            {
                FmbankbillsubjectModel = null ;
            }

            disBillAndBankInitValue();
        }
        
        private void ClearBankBillCredense()
        {
            MFMBankBillBalanceForm.grdBalance.ActiveSheet.RowCount = 0;

            bankjie = 0;
            bankdai = 0;
            credjie = 0;
            creddai = 0;
        }
        private void disBillAndBankInitValue()
        {
            FMBANKBILLSUBJECTDTO subjmodel = FmbankbillsubjectModel;
            decimal billInitValue = 0;
            decimal bankInitValue = 0;

            if (subjmodel != null)
            {
                // Both start values are filled through ref and stay 0 if the services leave them
                // untouched.
                FMBANKBILLRECONCILIATIONServices.GetBillLeftValue(subjmodel.BANKSUBJID,ref billInitValue);
                FMBANKBILLRECONCILIATIONServices.GetBankLeftValue(subjmodel.BANKSUBJID, ref bankInitValue);

                MFMBankBillBalanceForm.txtBankInitValue.Text = bankInitValue.ToString();
                MFMBankBillBalanceForm.txtBillInitValue.Text = billInitValue.ToString();

                // The bill end value uses the bank sums and the bank end value uses the cred sums;
                // for example, a bill start of 1000 with bankjie 200 and bankdai 50 shows 1150.
                MFMBankBillBalanceForm.txtBillEndValue.Text = (billInitValue + bankjie - bankdai).ToString();
                MFMBankBillBalanceForm.txtBankEndValue.Text = (bankInitValue + credjie - creddai).ToString();

            }
            else
            { 
                MFMBankBillBalanceForm.txtBankInitValue.Text ="";
                MFMBankBillBalanceForm.txtBillInitValue.Text = "";

                MFMBankBillBalanceForm.txtBankEndValue.Text = "";
                MFMBankBillBalanceForm.txtBillEndValue.Text = "";
            }
        }

        internal override void OnFormLoad(System.EventArgs e)
        {
            try
            {
                MFMBankBillBalanceForm.grdBalance.ActiveSheet.RowCount = 0;

                // The grid is emptied before the subject list is filled.
                InitComSubjectList(MFMBankBillBalanceForm.cboSubjectList);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMBankBillBalanceForm, ex, "窗体加载出现异常！");
            }
        }

        private void tsToolStrip_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            // Dispatch is by button caption, so changing a button's Text breaks its action; the
            // settings case does nothing.
            switch (e.ClickedItem.Text)
            {
                case "预览":
                    ViewBillBalance();
                    break;
                case "打印":
                    PrintBillBalance();
                    break;
                case "刷新":
                    QueryAndShowBalance();
                    break;
                case "设置":
                    break;
                case "导出":
                    ExportExcelFile(MFMBankBillBalanceForm.grdBalance);
                    break;
                case "关闭":
                    this.MFMBankBillBalanceForm.Close();
                    break;
            }
        }

        private void ViewBillBalance()
        {
            try
            {
                string errmsg = "";

                // The grid's current data source is used as it stands, including the total row
                // added by SumData.
                DataTable dt = (DataTable)MFMBankBillBalanceForm.grdBalance.ActiveSheet.DataSource;

                // Preview and print differ only in the preview flag.
                PrintSubjectDetail(dt, true, true, "101", ref errmsg);
            }
            catch (Exception ex) 
            {
                MessageBoxEx.ShowEx(mFMBankBillBalanceForm, ex, "预览出现异常！");
            }
        }
        private void PrintBillBalance()
        {
            try
            {
                string errmsg = "";

                DataTable dt = (DataTable)MFMBankBillBalanceForm.grdBalance.ActiveSheet.DataSource;

                PrintSubjectDetail(dt, false, true, "101", ref errmsg);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMBankBillBalanceForm, ex, "打印出现异常！");
            }

        }

        private void QueryAndShowBalance()
        {
            try
            {
                MFMBankBillBalanceForm.grdBalance.ActiveSheet.RowCount = 0;
                // With no subjects loaded, only the grid is cleared.
                if (mFMBankBillBalanceForm.cboSubjectList.Items.Count > 0)
                {
                    bankjie = 0;
                    bankdai = 0;
                    credjie = 0;
                    creddai = 0;

                    // An empty code makes Convert.ToInt32 throw, which ends in the message box
                    // below.
                    int subjid = Convert.ToInt32(mFMBankBillBalanceForm.cboSubjectList.GetBm());

                    DataTable dt = FMBANKBILLBALANCEService.QueryDataReport(subjid);

                    // Totalling has to happen before binding so the total row is displayed, and
                    // before disBillAndBankInitValue, which reads the sums.
                    SumData(dt,ref credjie , ref creddai, ref bankjie, ref bankdai);

                    MFMBankBillBalanceForm.grdBalance.DataSource = (DataTable)dt;

                    disBillAndBankInitValue();
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMBankBillBalanceForm, ex, "查询数据时出现异常！");
            }
        }

        /// <summary>
        /// The sums are passed by ref and added to, so callers reset them to 0 first.
        /// </summary>
        private void SumData(DataTable dt,ref decimal credjie, ref decimal creddai,ref decimal bankjie, ref  decimal bankdai)
        {
            if (dt == null || dt.Rows.Count == 0)
            { return; }
            int i = 0;
            while (i < dt.Rows.Count)
            {
                // Columns 9 and 10 feed the cred sums and columns 4 and 5 feed the bank sums; an
                // empty cell is passed to GetDecimal as "".
                credjie += GetDecimal(dt.Rows[i][9].ToString());
                creddai += GetDecimal(dt.Rows[i][10].ToString());

                bankjie += GetDecimal(dt.Rows[i][4].ToString());
                bankdai += GetDecimal(dt.Rows[i][5].ToString());

                i++;

            }

            // A total row with a caption in columns 2 and 8 is appended to the queried table
            // itself, so a second pass over the same table would count it again.
            DataRow dr = dt.NewRow();

            dr[2] = "合计";
            dr[4] = bankjie.ToString();
            dr[5] = bankdai.ToString();

            dr[8] = "合计";
            dr[9] = credjie.ToString();
            dr[10] = creddai.ToString();

            dt.Rows.Add(dr);

        }

       
        /// <summary>
        /// 预览打印
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="preview"></param>
        /// <param name="byA4"></param>
        /// <param name="subjCode"></param>
        /// <returns></returns>
        public  bool PrintSubjectDetail(DataTable dt, bool preview, bool byA4, string subjCode, ref string errMsg)
        {
            try
            {
               String filename = ""; 
                if (byA4)
                {
                    // Both branches point to the same template file.
                    filename = Path.Combine(Application.StartupPath, "report\\BillBalanceA4.frx"); 
                }
                else
                {
                   filename = Path.Combine(Application.StartupPath, "report\\BillBalanceA4.frx"); 
                }

                string acctid = LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID.ToString();
             
                if (!File.Exists(filename))
                {
                    errMsg = "模板文件不存在!";
                    return false;
                }

                string billname = "余额调节表";

                string subjcode = MFMBankBillBalanceForm.cboSubjectList.GetValue();

                // The two lists are paired by position: the name at index k goes with the value at
                // index k.
                System.Collections.ArrayList p = new System.Collections.ArrayList();//参数
                System.Collections.ArrayList pv = new System.Collections.ArrayList();//参数值

                p.Add("DprtName");
                pv.Add((LANDANEX.FM.BLL.FMBOFactory.GetFMAccountService().FindAccount(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID)).UNITNAME);//单位名称

                p.Add("UserName");
                pv.Add(LANDANEX.Framework.ApplicationContext.BusinessParameters.UserName);

                p.Add("subjname");
                pv.Add(billname);

                p.Add("subjcode");
                pv.Add(subjcode);

                p.Add("billbegin");
                pv.Add("单位调整前：" + MFMBankBillBalanceForm.txtBillInitValue.Text);

                p.Add("billend");
                // End values are recomputed from the start text boxes; text that is not a number
                // throws, so the catch returns false.
                pv.Add("单位调整后：" + (Convert.ToDecimal(MFMBankBillBalanceForm.txtBillInitValue.Text) + bankjie - bankdai).ToString());

                p.Add("bankbegin");
                pv.Add("银行调整前：" + MFMBankBillBalanceForm.txtBankInitValue.Text);

                p.Add("bankend");
                pv.Add("银行调整后：" + (Convert.ToDecimal(MFMBankBillBalanceForm.txtBankInitValue.Text) + credjie - creddai).ToString());


                // The table name is set before the table is handed to Print.printQuery.
                dt.TableName = "dt";

                int reportParaRowCnt = 0;

                Print.printQuery(filename, preview, dt, p, pv, reportParaRowCnt, "余额调节表");
                
                return true;

            }
            catch (Exception)
            {
                // Any failure, including a missing account or a null table, gives this one message
                // and false.
                errMsg = "请检查打印设置!";
                return false;
            }
        }


    }
}
