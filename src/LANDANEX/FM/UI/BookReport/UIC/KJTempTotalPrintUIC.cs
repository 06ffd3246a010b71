/*
 * Runs the print dialog for the subject balance report. The constructor copies the paper-size flag
 * from the form and wires the cancel, preview and print buttons; form load then fills in default
 * values. Preview checks the start and end subject codes, looks up only the start subject, fetches
 * its general-book data for the chosen dates and shows it on screen. Print parses the starting
 * page, builds a list of subjects over the code range, filtered by level and non-zero balance, and
 * sends them to the printer. Both paths first print an optional cover through PrintDirectory.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Data;

using LANDANEX.FM.UI.ReportPrint;
using LANDANEX.FM.Model.SubjElement;

namespace LANDANEX.FM.UI.BookReport.UIC
{
    /// <summary>
    /// 科目余额表打印控制器
    /// </summary>
    class KJTempTotalPrintUIC : BookReportBaseUIC
    {
        private LANDANEX.FM.UI.BookReport.Forms.KJBookPrintForm mKJTempTotalPrintForm;

        /// <summary>
        /// 科目余额表打印窗体
        /// </summary>
        public LANDANEX.FM.UI.BookReport.Forms.KJBookPrintForm KJTempTotalPrintForm
        {
            get { return mKJTempTotalPrintForm; }
        }

        /// <summary>
        /// Copied once in the constructor from the form's ByA4, so later changes to that form
        /// property are not seen by preview, print or cover selection.
        /// </summary>
        private bool isA4;
        /// <summary>
        /// 创建科目余额表打印控制器构造器
        /// </summary>
        /// <param name="kjtemptotalprintform"></param>
        public KJTempTotalPrintUIC(LANDANEX.FM.UI.BookReport.Forms.KJBookPrintForm kjtemptotalprintform)
            : base(kjtemptotalprintform)
        {
            this.mKJTempTotalPrintForm = kjtemptotalprintform;
            // Must follow the field assignment above, because the KJTempTotalPrintForm property
            // reads that field.
            this.isA4 = KJTempTotalPrintForm.ByA4;
            // 取消按钮单击事件
            this.mKJTempTotalPrintForm.btnCancle.Click += new EventHandler(btnCancle_Click);
            // 预览按钮单击事件
            this.mKJTempTotalPrintForm.btnPreview.Click += new EventHandler(btnPreview_Click);
            // 打印按钮单击事件
            this.mKJTempTotalPrintForm.btnPrint.Click += new EventHandler(btnPrint_Click);
        }


        #region 事件处理
        /// <summary>
        /// 窗体载入方法
        /// </summary>
        /// <param name="e"></param>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                //默认选中会计期初
                string strAcctStartDate = LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctBeginDate;
                // The year is taken from the first four characters and the month from the two
                // after the separator, so a value shaped like yyyy-MM-dd gives year yyyy and month
                // MM; a shorter string throws and is reported by the catch below.
                int year = Convert.ToInt32(strAcctStartDate.Substring(0, 4));
                int month = Convert.ToInt32(strAcctStartDate.Substring(5, 2));
                // The day is fixed at 1, so the start date defaults to the first day of the month
                // in which accounting begins.
                int day = 1;
                this.mKJTempTotalPrintForm.datStart.Value = new Raltetec.Tools.Controls.DateTimeEx.DateTimeEx(year, month, day);
                this.mKJTempTotalPrintForm.txtPageSatrt.Text = "1";
                this.mKJTempTotalPrintForm.cboSubjectLevel.Items.Clear();
                this.mKJTempTotalPrintForm.cboSubjectLevel.Items.Add("只显示末级明细科目");
                this.mKJTempTotalPrintForm.cboSubjectLevel.Items.Add("只显示1级总账科目");
                this.mKJTempTotalPrintForm.cboSubjectLevel.Items.Add("只显示1、2级科目");
                // Index 1 selects the first-level total subjects. Print passes this index to
                // GetSubjectList as the level filter, so the order of the three items added above
                // matters.
                this.mKJTempTotalPrintForm.cboSubjectLevel.SelectedIndex = 1;
            }
            catch (Exception ee)
            {
                // Defaults after the step that failed stay unset; the form remains open.
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(this.mKJTempTotalPrintForm, ee, "窗体加载出现异常！");
                return;
            }

        }

        void btnCancle_Click(object sender, EventArgs e)
        {
            this.mKJTempTotalPrintForm.Close();
        }

        /// <summary>
        /// 科目余额表预览方法
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        void btnPreview_Click(object sender, EventArgs e)
        {
            // Both codes are required here, even though preview only uses the start code.
            if (KJTempTotalPrintForm.txtSubjectCodeStart.Text == "" || KJTempTotalPrintForm.txtSubjectCodeEnd.Text == "")
            {
                this.ShowWarningMsg("科目信息不能为空！");
                return;
            }
            string msg = "";
            // Both checks share msg, and && stops at the first failure, so msg holds the message
            // of whichever code failed first.
            if (FMSubjectService.ValidateFMSubject(AcctID, KJTempTotalPrintForm.txtSubjectCodeStart.Text, ref msg)
                && FMSubjectService.ValidateFMSubject(AcctID, KJTempTotalPrintForm.txtSubjectCodeEnd.Text, ref msg))
            {

                FMSubjectModel item = new FMSubjectModel();
                // The empty model created above is replaced by the lookup result; only the start
                // subject is previewed.
                item = FMSubjectService.FindFMSubject(
                    AcctID,
                    KJTempTotalPrintForm.txtSubjectCodeStart.Text);
                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx start = this.mKJTempTotalPrintForm.datStart.Value;
                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx end = this.mKJTempTotalPrintForm.datEnd.Value;
                string strStartDate = "";
                string strEndDate = "";
                // Fills the two date strings from the date controls; the same strings drive both
                // the data query and the report header.
                GetCurrentDate(start, end, ref strStartDate, ref strEndDate);

                // The cover is previewed before the data is fetched, so it appears even when the
                // check below stops the preview.
                PrintDirectory(true, isA4);
                DataTable dtGeneralBook = new DataTable();
                dtGeneralBook = AcctBookService.GetGeneralBookData(
                    AcctID,
                    item.SUBJID,
                    strStartDate,
                    strEndDate,
                    KJTempTotalPrintForm.chkAllCred.Checked,
                    KJTempTotalPrintForm.chkDetail.Checked);
                // A null table is how the query reports that the subject had no entries in the
                // period.
                if (dtGeneralBook == null)
                {
                    ShowWarningMsg("此科目在此会计期间没有发生业务，不能出账！");
                    return;
                }

                // true selects on-screen preview; on failure the reason comes back through msg.
                if (!PrintSubjectTotal(dtGeneralBook,
                    true,
                    isA4,
                    KJTempTotalPrintForm.chkDetail.Checked,
                    item.SUBJNAME,
                    item.SUBJCODE,
                    strStartDate,
                    strEndDate,
                    ref msg))
                {
                    ShowWarningMsg(msg);
                    return;
                }
            }
            else
            {
                ShowWarningMsg(msg);
                return;
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string strStartPage = this.mKJTempTotalPrintForm.txtPageSatrt.Text;
                int startPage;
                // A non-numeric start page is rejected before any cursor change or printing.
                if (!int.TryParse(strStartPage, out startPage))
                {
                    this.ShowErrorMsg("请输入正确的起始页码！");
                    return;
                }

                // The finally block restores the cursor on every exit, including the early return
                // for empty subject codes below.
                this.mKJTempTotalPrintForm.Cursor = Cursors.WaitCursor;
                if (mKJTempTotalPrintForm.txtSubjectCodeStart.Text == "" || mKJTempTotalPrintForm.txtSubjectCodeEnd.Text == "")
                {
                    this.ShowWarningMsg("科目信息不能为空！");
                    return;
                }
                string msg = "";
                if (FMSubjectService.ValidateFMSubject(AcctID, mKJTempTotalPrintForm.txtSubjectCodeStart.Text, ref msg)
            && FMSubjectService.ValidateFMSubject(AcctID, mKJTempTotalPrintForm.txtSubjectCodeEnd.Text, ref msg))
                {

                    List<FMSubjectModel> subjectList = new List<FMSubjectModel>();
                    // The range runs from the start code to the end code; chkNotZero and the level
                    // index narrow which subjects are printed.
                    subjectList = GetSubjectList(
                        AcctID,
                        KJTempTotalPrintForm.txtSubjectCodeStart.Text,
                        KJTempTotalPrintForm.txtSubjectCodeEnd.Text,
                        KJTempTotalPrintForm.chkNotZero.Checked,
                        KJTempTotalPrintForm.cboSubjectLevel.SelectedIndex);
                    Raltetec.Tools.Controls.DateTimeEx.DateTimeEx start = this.mKJTempTotalPrintForm.datStart.Value;
                    Raltetec.Tools.Controls.DateTimeEx.DateTimeEx end = this.mKJTempTotalPrintForm.datEnd.Value;
                    string strStartDate = "";
                    string strEndDate = "";
                    GetCurrentDate(start, end, ref strStartDate, ref strEndDate);
                    // false sends the cover straight to the printer instead of previewing it.
                    PrintDirectory(false, isA4);
                    // startPage lets the printed pages continue numbering from the value the user
                    // entered.
                    if (!PrintListOfSubjectTotal(startPage, subjectList, isA4, strStartDate,
                        strEndDate, mKJTempTotalPrintForm.chkAllCred.Checked,
                        mKJTempTotalPrintForm.chkDetail.Checked, ref msg))
                    {
                        ShowErrorMsg(msg);
                    }
                }
                else
                {
                    ShowErrorMsg(msg);
                }
            }
            catch (System.Exception ex)
            {
                // Any exception during printing is reduced to its message; the finally block still
                // resets the cursor.
                ShowErrorMsg(ex.Message);
            }
            finally
            {
                this.mKJTempTotalPrintForm.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 科目汇总表打印封皮
        /// </summary>
        /// <param name="preview">是否预览</param>
        private void PrintDirectory(bool preview, bool isA4)
        {
            // An empty name means no cover page; the report itself still prints.
            if (mKJTempTotalPrintForm.txtName.Text == "")
            {
                return;
            }
            ArrayList par = new ArrayList();
            ArrayList value = new ArrayList();

            string SourcesUrl = "";
            // The template depends on the paper-size flag and is resolved relative to the
            // application's startup folder.
            if (isA4)
            {
                SourcesUrl = Path.Combine(Application.StartupPath, "report\\ReportNameA4.frx");
            }
            else
            {
                SourcesUrl = Path.Combine(Application.StartupPath, "report\\ReportName5.frx");
            }
            par.Add("Name");
            value.Add(this.mKJTempTotalPrintForm.txtName.Text);
            // When the template is missing, only the cover is skipped; the caller goes on to the
            // report because this method returns nothing.
            if (File.Exists(SourcesUrl) == false)
            {
                MessageBox.Show("封皮模板文件不存在,不能进行预览", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                // Parameter names and values are matched by position, so par and value must be
                // filled in the same order.
                Print.printBill(SourcesUrl, par, value, preview);
            }
        }
        #endregion
    }
}
