/*
 * Drives a book-report query form whose report grid has two columns (code and name) for each
 * element in a saved query template, plus six fixed columns. On load it fills the date range, then
 * sizes and titles those element columns from the template. The toolbar refreshes data, exports to
 * Excel, or opens the base class's template dialogs, each of which rebuilds the columns
 * afterwards. Refresh turns the template into an element list and passes it with the date range
 * and checkbox options to the report service. The grid's data source is the table the service
 * returns. Two checkboxes are kept mutually exclusive.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using Raltetec.Tools.Controls.DateTimeEx;
using LANDANEX.Framework;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.BLL.SubjElement;
using LANDANEX.FM.BLL.BookReport;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.UI.BookReport.Forms;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.BookReport.UIC
{
    /// <summary>
    /// Form controller that keeps the report grid's columns in step with the selected template and
    /// runs the query.
    /// </summary>
    internal class BPCdtAutoQueryUIC : QueryReportBaseUIC
    {
        private BPCdtAutoQueryForm bpcdtautoqueryform;

        /// <summary>
        /// 窗体的控制器
        /// </summary>
        public BPCdtAutoQueryForm MBPCdtAutoQueryForm
        {
            get
            {
                return bpcdtautoqueryform;
            }
        }

        /// <summary>
        /// Handlers are wired once, here, so they are attached for as long as this controller and
        /// its form exist.
        /// </summary>
        public BPCdtAutoQueryUIC(BPCdtAutoQueryForm asssummary_form)
            : base(asssummary_form)
        {
            bpcdtautoqueryform = asssummary_form;
            
            MBPCdtAutoQueryForm.chkWithChildSubj.CheckedChanged += new EventHandler(chkWithChildSubj_CheckedChanged);
            MBPCdtAutoQueryForm.chkWithZero.CheckedChanged += new EventHandler(chkWithZero_CheckedChanged);
            MBPCdtAutoQueryForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tsToolStrip_ItemClicked);
        }

        /// <summary>
        /// The base load runs first, then the dates and columns are set; any failure is shown in a
        /// message box rather than stopping the form from opening.
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                base.OnFormLoad(e);

                this.InitformInfo();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MBPCdtAutoQueryForm, ex, "窗体加载出现异常！");
            }
        }

        /// <summary>
        /// Start date is the first day of the accounting start month and end date is the login day;
        /// the substring offsets expect a yyyy?MM prefix.
        /// </summary>
        private void InitformInfo()
        {
            string strCurrentBeginDate = ApplicationContext.BusinessParameters.AcctBeginDate;
            int Year = System.Convert.ToInt32(strCurrentBeginDate.Substring(0, 4));
            int Month = System.Convert.ToInt32(strCurrentBeginDate.Substring(5, 2));
            int Day = 1;
            MBPCdtAutoQueryForm.datStart.Value = new DateTimeEx(Year, Month, Day);
            MBPCdtAutoQueryForm.datEnd.Value = new DateTimeEx(ApplicationContext.BusinessParameters.UserLoginTime.Year, ApplicationContext.BusinessParameters.UserLoginTime.Month, ApplicationContext.BusinessParameters.UserLoginTime.Day);

            // Without a template the dates are still set, but the grid columns are left as they
            // were.
            if (MBPCdtAutoQueryForm.FmBpCdtConfigModel == null)
            {
                this.ShowInformationMsg("当前没有设置查询模版，请先设置好查询模版!");
                return;
            }

            InitSelecConfigInfo();
        }

        /// <summary>
        /// Rebuilds the title and the element columns from the template named by the form's CdtId;
        /// a null element list leaves the grid untouched.
        /// </summary>
        private void InitSelecConfigInfo()
        {
            MBPCdtAutoQueryForm.lblTitle.Text = MBPCdtAutoQueryForm.FmBpCdtConfigModel.RPNAME;
            string strMsg = "";
            List<LANDANEX.FM.Model.BookReport.FMBpCdtCfgEltModel> FmBpCdtCfgEltModelList = FMBpCdtConfigService.FindByCdtId(MBPCdtAutoQueryForm.CdtId, ref strMsg).FmBpCdtCfgEltModelList;
            if (FmBpCdtCfgEltModelList != null)
            {
                //设置列的数量
                if (MBPCdtAutoQueryForm.grdReport.ColumnCount - 6 > FmBpCdtCfgEltModelList.Count * 2)
                {
                    // Columns are removed or added at index 0, so the six trailing fixed columns
                    // keep their places. Example: 12 columns and 2 elements gives 12 - 6 = 6 > 4,
                    // so 2 columns are removed, leaving 10.
                    MBPCdtAutoQueryForm.grdReport.Columns.Remove(0, MBPCdtAutoQueryForm.grdReport.ColumnCount - 6 - FmBpCdtCfgEltModelList.Count * 2);
                    // Clearing rows whenever the layout changes stops old data sitting under new
                    // headings.
                    MBPCdtAutoQueryForm.grdReport.RowCount = 0;
                }
                if (MBPCdtAutoQueryForm.grdReport.ColumnCount - 6 < FmBpCdtCfgEltModelList.Count * 2)
                {
                    MBPCdtAutoQueryForm.grdReport.Columns.Add(0, FmBpCdtCfgEltModelList.Count * 2 - MBPCdtAutoQueryForm.grdReport.ColumnCount + 6);
                    MBPCdtAutoQueryForm.grdReport.RowCount = 0;
                }
                // Element i owns columns 2i (code, width 100) and 2i+1 (name, width 150), in
                // template order.
                for (int i = FmBpCdtCfgEltModelList.Count - 1; i >= 0; i--)
                {
                    MBPCdtAutoQueryForm.grdReport.Columns[i * 2].Width = 100f;
                    MBPCdtAutoQueryForm.grdReport.Columns[i * 2 + 1].Width = 150f;
                    //设置列标题
                    LANDANEX.FM.Model.BookReport.FMBpCdtCfgEltModel fmbpcfgeltmodel = FmBpCdtCfgEltModelList[i];
                    LANDANEX.FM.Model.SubjElement.FMElementModel fmelementmodel = null;
                    // The subject field is not an element record, so a local model supplies its
                    // heading name.
                    if (fmbpcfgeltmodel.FIELDCODE == "SUBJID")
                    {
                        fmelementmodel = new LANDANEX.FM.Model.SubjElement.FMElementModel();
                        fmelementmodel.ACCTELTNAME = "科目";
                    }
                    else
                    {
                        fmelementmodel = FMElementService.FindFMElement(MBPCdtAutoQueryForm.FmBpCdtConfigModel.ACCTID, fmbpcfgeltmodel.FIELDCODE);
                    }
                    // Headers are written, and rows cleared, only when the text differs, so an
                    // unchanged template keeps the current rows.
                    if (MBPCdtAutoQueryForm.grdReport.ColumnHeader.Cells.Get(0, i * 2).Text != fmelementmodel.ACCTELTNAME + "编码")
                    {
                        MBPCdtAutoQueryForm.grdReport.ColumnHeader.Cells.Get(0, i * 2).Value = fmelementmodel.ACCTELTNAME + "编码";
                        MBPCdtAutoQueryForm.grdReport.RowCount = 0;
                    }
                    if (MBPCdtAutoQueryForm.grdReport.ColumnHeader.Cells.Get(0, i * 2 + 1).Text != fmelementmodel.ACCTELTNAME + "名称")
                    {
                        MBPCdtAutoQueryForm.grdReport.ColumnHeader.Cells.Get(0, i * 2 + 1).Value = fmelementmodel.ACCTELTNAME + "名称";
                        MBPCdtAutoQueryForm.grdReport.RowCount = 0;
                    }
                }
            }
        }

        /// <summary>
        /// 菜单选择事件,关闭显示界面，刷新，导出Excel，设置模版，选择模版
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Dispatch is by the item's visible text, so renaming a toolbar button means
                // changing the matching case; unmatched items do nothing.
                switch (e.ClickedItem.Text)
                {
                    case "关闭":
                        MBPCdtAutoQueryForm.Close();
                        break;
                    case "刷新":
                        Refresh();
                        break;
                    case "导出":
                        Export();
                        break;
                    case "设置":
                        SetMould();
                        break;
                    case "模版":
                        SelectMould();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the chosen action is reported here instead of escaping the
                // event.
                ShowErrorMsg(ex.Message, ex);
            }
        }

        /// <summary>
        /// Asks for an .xls path, confirming before overwriting, and writes the balance grid with
        /// its custom headers and current filtering.
        /// </summary>
        private void Export()
        {
            SaveFileDialog save = new SaveFileDialog();
            save.CheckFileExists = false;
            save.Filter = "*.xls|*.xls";
            save.OverwritePrompt = true;
            save.Title = "导出Excel";
            if (save.ShowDialog() == DialogResult.OK)
            {
                string FilePath = save.FileName;
                // The bool returned by SaveExcel decides between the success and the warning
                // message.
                if (MBPCdtAutoQueryForm.grdBalance.SaveExcel(FilePath, FarPoint.Excel.ExcelSaveFlags.SaveCustomColumnHeaders | FarPoint.Excel.ExcelSaveFlags.SaveAsFiltered))
                {
                    ShowInformationMsg("导出成功！");
                }
                else
                {
                    ShowWarningMsg("导出失败！");
                }
            }
        }

        /// <summary>
        /// Opens the base class's template picker; columns are rebuilt only if a template is set
        /// afterwards.
        /// </summary>
        private void SelectMould()
        {
            UserElt userElt = UserElt.MultiElt;
            this.SelectMouldConfig(userElt);
            if (null != MBPCdtAutoQueryForm.FmBpCdtConfigModel)
            {
                this.InitSelecConfigInfo();
            }
        }

        /// <summary>
        /// Same flow as SelectMould, but through the base class's template setup dialog.
        /// </summary>
        private void SetMould()
        {
            UserElt userElt = UserElt.MultiElt;
            this.SetMouldSubjectList(userElt);
            if (null != MBPCdtAutoQueryForm.FmBpCdtConfigModel)
            {
                this.InitSelecConfigInfo();
            }
        }
        /// <summary>
        /// Runs the query for the current template, dates and options and binds the result to the
        /// report grid.
        /// </summary>
        private void Refresh()
        {
            int dicimalPlaces = this.GetBaseUnits();

            List<FMElementModel> eltModelList = this.GetEltModelList();
            // An empty list means no template, so nothing is queried and the grid keeps its rows.
            if (eltModelList == null || eltModelList.Count==0)
            {
                this.ShowInformationMsg("当前没有设置查询模版，请先设置好查询模版!");
                return;
            }

            string format = this.GetFormatString(dicimalPlaces);

            // Dates are sent as yyyy-MM-dd with zero padding, so month 3 and day 7 become "03" and
            // "07".
            this.dateStart = MBPCdtAutoQueryForm.datStart.Value.Year.ToString() + "-" + MBPCdtAutoQueryForm.datStart.Value.Month.ToString("00") + "-" + MBPCdtAutoQueryForm.datStart.Value.Day.ToString("00");
            this.dateEnd = MBPCdtAutoQueryForm.datEnd.Value.Year.ToString() + "-" + MBPCdtAutoQueryForm.datEnd.Value.Month.ToString("00") + "-" + MBPCdtAutoQueryForm.datEnd.Value.Day.ToString("00");

            MBPCdtAutoQueryForm.lblMoney.Text = "金额单位：" + GetMoneyUnits();

            LANDANEX.Framework.ApplicationContext.CurrencyEnum MoneyUnits = LANDANEX.Framework.ApplicationContext.BusinessParameters.MoneyUnits;
            // Numeric cell types are applied to the balance grid's last, third-, fourth- and
            // fifth-from-last columns; the second-from-last is not set.
            this.SetCellDicimalType(MBPCdtAutoQueryForm.grdBalance, MBPCdtAutoQueryForm.grdBalance.ActiveSheet.ColumnCount - 1, "-", 15, this.GetDicimalPlaces(MoneyUnits));
            this.SetCellDicimalType(MBPCdtAutoQueryForm.grdBalance, MBPCdtAutoQueryForm.grdBalance.ActiveSheet.ColumnCount - 3, "-", 15, this.GetDicimalPlaces(MoneyUnits));
            this.SetCellDicimalType(MBPCdtAutoQueryForm.grdBalance, MBPCdtAutoQueryForm.grdBalance.ActiveSheet.ColumnCount - 4, "-", 15, this.GetDicimalPlaces(MoneyUnits));
            this.SetCellDicimalType(MBPCdtAutoQueryForm.grdBalance, MBPCdtAutoQueryForm.grdBalance.ActiveSheet.ColumnCount - 5, "-", 15, this.GetDicimalPlaces(MoneyUnits));

            System.Data.DataTable dataTable = null;
            dataTable = FMReportService.GetElementAutoDefineData(this.AcctID, this.UserID, eltModelList, MBPCdtAutoQueryForm.chkWithChildSubj.Checked, MBPCdtAutoQueryForm.chkWithZero.Checked, this.dateStart, this.dateEnd,MBPCdtAutoQueryForm.chkCredence.Checked, MBPCdtAutoQueryForm.CdtId,GetBaseUnits());

            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // The last column must hold Decimal values; each is replaced by its text in the
                // chosen format before binding.
                dataTable.Rows[i][dataTable.Columns.Count - 1] = ((Decimal)(dataTable.Rows[i][dataTable.Columns.Count - 1])).ToString(format);
            }

            MBPCdtAutoQueryForm.grdReport.DataSource = dataTable;
        }

        /// <summary>
        /// 获取元素列表元素
        /// </summary>
        /// <returns></returns>
        private List<LANDANEX.FM.Model.SubjElement.FMElementModel> GetEltModelList()
        {
            List<LANDANEX.FM.Model.SubjElement.FMElementModel> eltModelList = new List<LANDANEX.FM.Model.SubjElement.FMElementModel>();

            if (FMRootForm.FmBpCdtConfigModel == null) return eltModelList;

            string strMsg = "";
            List<LANDANEX.FM.Model.BookReport.FMBpCdtCfgEltModel> FmBpCdtCfgEltModelList = FMBpCdtConfigService.FindByCdtId(MBPCdtAutoQueryForm.CdtId, ref strMsg).FmBpCdtCfgEltModelList;
            for (int i = 0; i < FmBpCdtCfgEltModelList.Count; i++)
            {
                FMElementModel eltModel = null;
                // The subject field gets a built-in model whose reference field is SUBJID instead
                // of a lookup by field code.
                if (FmBpCdtCfgEltModelList[i].FIELDCODE != "SUBJID")
                {
                    eltModel = FMElementService.FindFMElement(FMRootForm.FmBpCdtConfigModel.ACCTID,
                        FmBpCdtCfgEltModelList[i].FIELDCODE);
                }
                else
                {
                    eltModel = new LANDANEX.FM.Model.SubjElement.FMElementModel();
                    eltModel.ACCTELTCODE = "ACCTSUBJECT";
                    eltModel.ACCTELTNAME = "帐务科目";
                    eltModel.REFFIELDCODE = "SUBJID";
                    eltModel.REFFIELDNAME = "帐务科目";
                }
                eltModelList.Add(eltModel);
            }

            return eltModelList;
        }

        /// <summary>
        /// Checking "with zero" clears "with child subjects". Clearing a box fires its handler with
        /// Checked false, which changes nothing, so the two handlers cannot loop.
        /// </summary>
        private void chkWithZero_CheckedChanged(object sender, EventArgs e)
        {
            if (MBPCdtAutoQueryForm.chkWithZero.Checked)
            {
                MBPCdtAutoQueryForm.chkWithChildSubj.Checked = false;
            }
        }
        /// <summary>
        /// Mirror of chkWithZero_CheckedChanged: checking this box clears the zero-value option.
        /// </summary>
        private void chkWithChildSubj_CheckedChanged(object sender, EventArgs e)
        {
            if (MBPCdtAutoQueryForm.chkWithChildSubj.Checked)
            {
                MBPCdtAutoQueryForm.chkWithZero.Checked = false;
            }
        }
    }
}
