/*
 * Controls the detail-ledger print dialog. The constructor reads the paper size from the form once
 * and wires the cancel, preview and print buttons. On load, the form gets default values. Preview
 * shows one subject's detail ledger: the start subject, or its first leaf when it is not a leaf.
 * Print builds a filtered subject list and passes it to PrintListOfSubjectDetail, which prints the
 * ledgers with a page directory. Both paths first print or preview a cover page through
 * PrintDirectory when the name box is not empty.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.Model;
using LANDANEX.FM.UI.Common;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.FM.BLL;
using LANDANEX.FM.BLL.Credense.Credense;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.ReportPrint;
using System.IO;
using Raltetec.Tools.Controls.DateTimeEx;
using LANDANEX.Framework;
using Infragistics.Win.UltraWinEditors;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.UI.BookReport.Forms;
using Infragistics.Win.UltraWinTree;
using LANDANEX.FM.Model.SubjElement;
using Infragistics.Win.UltraWinTabControl;
using FarPoint.Win.Spread;
using Infragistics.Win;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;





namespace LANDANEX.FM.UI.BookReport.UIC
{
    /// <summary>
    /// 科目明细账
    /// </summary>
    class KJTempDetailPrintUIC : BookReportBaseUIC
    {
        #region 变量

        /// <summary>
        /// 科目明细账设置窗体
        /// </summary>
        private KJBookPrintForm mKJTempTotalPrintForm = null;
        #endregion

        #region 属性
        /// <summary>
        /// 科目明细账设置窗体
        /// </summary>
        public KJBookPrintForm KJTempTotalPrintForm
        {
            get
            {
                return mKJTempTotalPrintForm;
            }
        }

        /// <summary>
        /// Captured once in the constructor, so a later change to the form's ByA4 is not seen by
        /// this controller.
        /// </summary>
        private bool isA4;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="kjtemptotalprintform">科目明细账设置窗体</param>
        public KJTempDetailPrintUIC(KJBookPrintForm kjtemptotalprintform)
            : base(kjtemptotalprintform)
        {
            mKJTempTotalPrintForm = kjtemptotalprintform;
            isA4 = KJTempTotalPrintForm.ByA4;
            mKJTempTotalPrintForm.btnCancle.Click += new EventHandler(btnCancle_Click);
            mKJTempTotalPrintForm.btnPreview.Click += new EventHandler(btnPreview_Click);
            mKJTempTotalPrintForm.btnPrint.Click += new EventHandler(btnPrint_Click);
        }
        #endregion

        #region 相关事件
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // The default start date is day 1 of the month in AcctBeginDate. Characters 0 to 3
                // are read as the year and characters 5 to 6 as the month, so the string must
                // follow the yyyy-MM- layout.
                string dateStart = ApplicationContext.BusinessParameters.AcctBeginDate;
                int year = Convert.ToInt32(dateStart.Substring(0, 4));
                int month = Convert.ToInt32(dateStart.Substring(5, 2));
                int day = 1;
                mKJTempTotalPrintForm.datStart.Value = new DateTimeEx(year, month, day);
                mKJTempTotalPrintForm.txtPageSatrt.Text = "1";
                mKJTempTotalPrintForm.cboSubjectLevel.Items.Clear();
                // The item order matters: btnPrint_Click passes SelectedIndex as levelno to
                // GetSubjectList, so reordering these entries changes the value the query
                // receives.
                mKJTempTotalPrintForm.cboSubjectLevel.Items.Add("只显示末级明细科目");
                mKJTempTotalPrintForm.cboSubjectLevel.Items.Add("只显示1级总账科目");
                mKJTempTotalPrintForm.cboSubjectLevel.Items.Add("只显示1、2级科目");
               mKJTempTotalPrintForm. cboSubjectLevel.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mKJTempTotalPrintForm, ex, "窗体加载出现异常！");
            }
        }
        /// <summary>
        /// 关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            mKJTempTotalPrintForm.Close();
        }
        /// <summary>
        /// 打印预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Both subject codes are required and are validated below before anything is printed.
            if (mKJTempTotalPrintForm.txtSubjectCodeStart.Text == "" || mKJTempTotalPrintForm.txtSubjectCodeEnd.Text == "")
            {
                ShowWarningMsg("科目信息不能为空！");
                return;
            }
            string Msg = "";
            if (FMSubjectService.ValidateFMSubject(AcctID, mKJTempTotalPrintForm.txtSubjectCodeStart.Text, ref Msg) &&
                   FMSubjectService.ValidateFMSubject(AcctID, mKJTempTotalPrintForm.txtSubjectCodeEnd.Text, ref Msg))
            {
                LANDANEX.FM.Model.SubjElement.FMSubjectModel model = new LANDANEX.FM.Model.SubjElement.FMSubjectModel();
                model = FMSubjectService.FindFMSubject(AcctID,
                    mKJTempTotalPrintForm.txtSubjectCodeStart.Text);
                // When the start subject is not a leaf, the first leaf returned by
                // FindAllIsLeafFMSubject is used instead.
                if (model.ISLEAF == 0)
                {
                    List<FMSubjectModel> lstModel = new List<FMSubjectModel>();
                    lstModel = FMSubjectService.FindAllIsLeafFMSubject(model.SUBJID);
                    model = lstModel[0];
                }
                DateTimeEx startDate = mKJTempTotalPrintForm.datStart.Value;
                DateTimeEx endDate = mKJTempTotalPrintForm.datEnd.Value;
                string dateStart = "", dateEnd = "";
                GetCurrentDate(startDate, endDate, ref dateStart, ref dateEnd);
                // A preview of the cover is shown before the ledger, and only if a cover name was
                // entered.
                PrintDirectory(true, isA4);
                DataTable dt = new DataTable();
                dt = AcctBookService.GetSubsidiaryBookData(AcctID, model.SUBJID, dateStart, dateEnd, mKJTempTotalPrintForm.chkAllCred.Checked);
                // Only a null result counts as no activity; an empty table still goes on to
                // PrintSubjectDetail.
                if (dt == null)
                {
                    ShowWarningMsg("此科目在此会计期间没有发生业务，不能出账！");
                    return;
                }
                if (!PrintSubjectDetail(dt, true, isA4, model.SUBJCODE, dateStart, dateEnd, ref Msg))
                {
                    ShowWarningMsg(Msg);
                    return;
                }
            }
            else
            {
                ShowErrorMsg(Msg);
            }
        }
        /// <summary>
        /// 打印事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    string pageSart = mKJTempTotalPrintForm.txtPageSatrt.Text;
                    int number;
                    // The start page must parse as an int; it becomes the basePage for the batch's
                    // directory numbering.
                    if (!int.TryParse(pageSart, out number))
                    {
                        ShowErrorMsg("请输入正确的起始页码！");
                        return;
                    }

                    // The wait cursor is reset in the outer finally on every exit, including the
                    // early returns below.
                    this.KJTempTotalPrintForm.Cursor = Cursors.WaitCursor;
                    if (mKJTempTotalPrintForm.txtSubjectCodeStart.Text == "" || mKJTempTotalPrintForm.txtSubjectCodeEnd.Text == "")
                    {
                        ShowWarningMsg("科目信息不能为空!");
                        return;
                    }
                    string Msg = "";
                    if (FMSubjectService.ValidateFMSubject(AcctID, mKJTempTotalPrintForm.txtSubjectCodeStart.Text, ref Msg) &&
                        FMSubjectService.ValidateFMSubject(AcctID, mKJTempTotalPrintForm.txtSubjectCodeEnd.Text, ref Msg))
                    {
                        List<FMSubjectModel> model = new List<FMSubjectModel>();
                        // SelectedIndex of the level combo is passed as the levelno filter, and
                        // chkNotZero decides whether the balance and voucher filter runs.
                        model = GetSubjectList(AcctID, mKJTempTotalPrintForm.txtSubjectCodeStart.Text,
                            mKJTempTotalPrintForm.txtSubjectCodeEnd.Text, mKJTempTotalPrintForm.chkNotZero.Checked, mKJTempTotalPrintForm.cboSubjectLevel.SelectedIndex);
                        DateTimeEx startDate = mKJTempTotalPrintForm.datStart.Value;
                        DateTimeEx endDate = mKJTempTotalPrintForm.datEnd.Value;
                        string dateStart = "", dateEnd = "";
                        GetCurrentDate(startDate, endDate, ref dateStart, ref dateEnd);
                        // The cover is sent to print, not preview, before the batch of ledgers.
                        PrintDirectory(false,isA4);
                        if (!PrintListOfSubjectDetail(number, model, isA4, dateStart,
                            dateEnd,mKJTempTotalPrintForm.chkAllCred.Checked, ref Msg))
                        {
                            ShowErrorMsg(Msg);
                        }
                    }
                    else
                    {
                        ShowErrorMsg(Msg);
                    }
                }
                catch (Exception ex)
                {
                    ShowErrorMsg(ex.Message, ex);
                }
            }
            finally
            {
                this.KJTempTotalPrintForm.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region 相关方法
        #region 总账账簿产生
        #region 封皮打印
        /// <summary>
        /// 打印封皮
        /// </summary>
        /// <param name="preview"></param>
        private void PrintDirectory(bool preview,bool isA4)
        {
            // An empty name skips the cover entirely without any message.
            if (mKJTempTotalPrintForm.txtName.Text == "")
            {
                return;
            }
            ArrayList parameterName = new ArrayList();
            ArrayList parameterValue = new ArrayList();
            string reportFile = "";
            if (isA4)
            {
                reportFile = Path.Combine(Application.StartupPath, "report\\ReportNameA4.frx");
            }
            else
            {
                reportFile = Path.Combine(Application.StartupPath, "report\\ReportName5.frx");
            }
            parameterName.Add("Name");
            parameterValue.Add(mKJTempTotalPrintForm.txtName.Text);
            if (!System.IO.File.Exists(reportFile))
            {
                // A missing cover template shows its own warning box and returns; the caller still
                // goes on to the ledger.
                System.Windows.Forms.MessageBox.Show("封皮模板文件不存在,不能进行预览", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The cover receives one parameter, Name, taken from the dialog's name box.
            LANDANEX.FM.UI.ReportPrint.Print.printBill(reportFile, parameterName, parameterValue, preview);
        }
        #endregion
        #endregion
        #endregion

    }
}
