/*
 * Shows a balance sheet for the current account and accounting term. Assets fill grid columns 0 to
 * 3 and liabilities fill columns 4 to 7, each from its own DataTable whose last row holds the
 * totals. Toolbar clicks, matched by button text, refresh the grid, print or preview through a
 * report template, export to Excel, or close the form. Printing fetches both tables again rather
 * than reading the grid. It sends the total rows as named parameters and strips them from the
 * tables passed to the report.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using System.Data;
using Raltetec.Tools.Controls.DateTimeEx;
using LANDANEX.FM.UI.BookReport.Forms;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.ReportPrint;
using LANDANEX.Framework;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;


namespace LANDANEX.FM.UI.BookReport.UIC
{
    /// <summary>
    /// 资产负债表打印页面
    /// </summary>
    internal class AssetDebtUIC : FMReportBaseUIC
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="debtForm"></param>
        public AssetDebtUIC(AssetDebtForm debtForm)
            : base(debtForm)
        {
            // The form and its spread are cached here, and all later methods work through these
            // two fields.
            assetDebtForm = debtForm;
            fpsSpread = assetDebtForm.fpSpread1;
            this.assetDebtForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(ultToolbar_ToolClick);
        }

        #endregion

        # region 公用方法

        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="e"></param>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // The selector is hidden before the base load runs, and the grid is filled only
                // after the base load has finished.
                assetDebtForm.cboSubjEltSelect.Visible = false;
                base.OnFormLoad(e);
                FillData();
            }
            catch (Exception error)
            {
                this.ShowErrorMsg("初始化时发生异常！", error);
            }
        }
        #endregion

        #region 窗体内控件事件

        /// <summary>
        /// tool toolbar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultToolbar_ToolClick(Object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Buttons are matched by displayed text, so an item whose text matches none of
                // these five cases does nothing.
                switch (e.ClickedItem.Text)
                {
                    case "刷新":
                        FillData();
                        break;
                    case "打印":
                        Print(false);
                        break;
                    case "预览":
                        Print(true);
                        break;
                    case "导出":
                        Export();
                        break;
                    case "关闭":
                        Close();
                        break;
                }
            }
            catch (Exception error)
            {
                this.ShowErrorMsg("单击工具栏按钮时发生异常！", error);
            }
        }

        #endregion


        #region 私有方法

        /// <summary>
        /// 填充数据
        /// </summary>
        private void FillData()
        {
            try
            {
                DataTable rdatatable;
                DataTable rdatatableother;
                // The report service takes a list of account ids, and this screen passes just the
                // current one.
                List<int> iAcctID = new List<int>();
                iAcctID.Add(this.AcctID);
                rdatatable = FMReportService.GetBalanceSheetAssetsData(iAcctID, ApplicationContext.BusinessParameters.AcctTerm);
                rdatatableother = FMReportService.GetBalanceSheetLiabilitiesData(iAcctID, ApplicationContext.BusinessParameters.AcctTerm);
                assetDebtForm.lblDprtName.Text = AccountService.FindAccount(AcctID).UNITNAME;
                assetDebtForm.lblMoneyUnit.Text = "元";
                assetDebtForm.lblDate.Text = ApplicationContext.BusinessParameters.UserLoginTime.ToString(Raltetec.Tools.Controls.DateTimeEx.DateTimeTypes.Date);
                int j;
                int irdatatablei = rdatatable.Rows.Count;
                int irdatatableother = rdatatableother.Rows.Count;
                int ilist = 0;
                // The grid gets one row per row of the longer table, plus a totals row. For
                // example, 10 asset rows and 7 liability rows give ilist = 10, so there are 11
                // grid rows with totals in row 10.
                ilist = irdatatablei > irdatatableother ? irdatatablei : irdatatableother;
                fpsSpread.ActiveSheet.RowCount = ilist + 1;
                // On the totals row, each side's label spans its first two columns.
                fpsSpread.ActiveSheet.Cells[ilist, 0].ColumnSpan = 2;
                fpsSpread.ActiveSheet.Cells[ilist, 4].ColumnSpan = 2;
                // Stops one short of the row count, because each table's last row holds the totals
                // written to the bottom row below. With 10 asset rows, table rows 0 to 8 go to
                // grid rows 0 to 8.
                for (j = 0; j < irdatatablei - 1; j++)
                {
                    fpsSpread.ActiveSheet.Cells[j, 0].Text = rdatatable.Rows[j][0].ToString();
                    fpsSpread.ActiveSheet.Cells[j, 1].Text = rdatatable.Rows[j][1].ToString();
                    // An amount whose text is exactly "0" is shown blank; any other text is shown
                    // as returned.
                    fpsSpread.ActiveSheet.Cells[j, 2].Text = rdatatable.Rows[j][2].ToString() == "0" ? "" : rdatatable.Rows[j][2].ToString();
                    fpsSpread.ActiveSheet.Cells[j, 3].Text = rdatatable.Rows[j][3].ToString() == "0" ? "" : rdatatable.Rows[j][3].ToString();                  
                }
                for (j = 0; j < irdatatableother - 1; j++)
                {
                    fpsSpread.ActiveSheet.Cells[j, 4].Text = rdatatableother.Rows[j][0].ToString();
                    fpsSpread.ActiveSheet.Cells[j, 5].Text = rdatatableother.Rows[j][1].ToString();
                    fpsSpread.ActiveSheet.Cells[j, 6].Text = rdatatableother.Rows[j][2].ToString() == "0" ? "" : rdatatableother.Rows[j][2].ToString();
                    fpsSpread.ActiveSheet.Cells[j, 7].Text = rdatatableother.Rows[j][3].ToString() == "0" ? "" : rdatatableother.Rows[j][3].ToString();                  
                }
                fpsSpread.ActiveSheet.Cells[ilist, 0].Text = "资产部类合计";
                fpsSpread.ActiveSheet.Cells[ilist, 0].HorizontalAlignment = CellHorizontalAlignment.Center; 
                // Totals come from each table's last row. An empty table makes this index -1 and
                // throws, which the catch below reports.
                fpsSpread.ActiveSheet.Cells[ilist, 2].Text = rdatatable.Rows[irdatatablei-1][2].ToString();
                fpsSpread.ActiveSheet.Cells[ilist, 3].Text = rdatatable.Rows[irdatatablei-1][3].ToString();
                fpsSpread.ActiveSheet.Cells[ilist, 4].Text = "负债部类合计";
                fpsSpread.ActiveSheet.Cells[ilist, 4].HorizontalAlignment = CellHorizontalAlignment.Center; 
                fpsSpread.ActiveSheet.Cells[ilist, 6].Text = rdatatableother.Rows[irdatatableother-1][2].ToString();
                fpsSpread.ActiveSheet.Cells[ilist, 7].Text = rdatatableother.Rows[irdatatableother-1][3].ToString();
            }
            catch (Exception error)
            {
                this.ShowErrorMsg(error.Message, error);
            }
        }

        /// <summary>
        /// 导出方法
        /// </summary>
        private void Export()
        {
            // Cancelling the dialog does nothing, and choosing an existing file asks before
            // overwriting it.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.CheckFileExists = false;
            saveFileDialog.Filter = "*.xls|*.xls";
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.Title = "导出Excel";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string strFileName = saveFileDialog.FileName;
                // SaveExcel returns a bool, which picks the success or failure message. The file
                // is saved with the custom-header and filtered save flags.
                if (fpsSpread.SaveExcel(strFileName, FarPoint.Excel.ExcelSaveFlags.SaveCustomColumnHeaders | FarPoint.Excel.ExcelSaveFlags.SaveAsFiltered))
                {
                    this.ShowInformationMsg("导出成功！");
                }
                else
                {
                    this.ShowWarningMsg("导出失败！");
                }
            }
        }

        /// <summary>
        /// 打印和预览
        /// </summary>
        private void Print(bool preView)
        {
            try
            {
                DataTable rdatatable;
                DataTable rdatatableother;
                List<int> iAcctID = new List<int>();
                iAcctID.Add(this.AcctID);
                // Both tables are fetched again rather than read from the grid, so the report
                // reflects the service data at print time.
                rdatatable = FMReportService.GetBalanceSheetAssetsData(iAcctID, ApplicationContext.BusinessParameters.AcctTerm);
                rdatatableother = FMReportService.GetBalanceSheetLiabilitiesData(iAcctID, ApplicationContext.BusinessParameters.AcctTerm);
                // These names travel with the tables into printQuery.
                rdatatable.TableName = "dt";
                rdatatableother.TableName = "dd";
                // Trimming trailing backslashes from StartupPath avoids a doubled separator before
                // report\zcfzbA4.frx.
                string strreportPath = System.Windows.Forms.Application.StartupPath.TrimEnd("\\".ToCharArray()) + "\\report\\zcfzbA4.frx";
                if (System.IO.File.Exists(strreportPath))
                {
                    // Names and values are kept in two parallel lists. The value at each index
                    // belongs to the name at the same index, so they must always be added in
                    // pairs.
                    System.Collections.ArrayList arrParameter = new System.Collections.ArrayList();
                    System.Collections.ArrayList arrValue = new System.Collections.ArrayList();
                    arrParameter.Add("LoginDate");
                    arrValue.Add(ApplicationContext.BusinessParameters.UserLoginTime.ToString());
                    arrParameter.Add("DprtName");
                    arrValue.Add("单位：" + AccountService.FindAccount(AcctID).UNITNAME);
                    arrParameter.Add("ValueUnits");
                    arrValue.Add("金额单位：元"); 
                    arrParameter.Add("Year1");
                    // Each total is unboxed as decimal and formatted with two decimals, so 1234.5
                    // becomes "1234.50". A column of another type throws here and is reported by
                    // the catch.
                    arrValue.Add(((decimal)rdatatable.Rows[rdatatable.Rows.Count - 1][2]).ToString("#0.00"));
                    arrParameter.Add("End1");
                    arrValue.Add(((decimal)rdatatable.Rows[rdatatable.Rows.Count - 1][3]).ToString("#0.00"));
                    arrParameter.Add("Year2");
                    arrValue.Add(((decimal)rdatatableother.Rows[rdatatableother.Rows.Count - 1][2]).ToString("#0.00"));
                    arrParameter.Add("End2");
                    arrValue.Add(((decimal)rdatatableother.Rows[rdatatableother.Rows.Count - 1][3]).ToString("#0.00"));
                    // Once their totals are copied into parameters, the last rows are removed so
                    // only detail rows reach the report.
                    rdatatable.Rows.Remove(rdatatable.Rows[rdatatable.Rows.Count - 1]);                  
                    rdatatableother.Rows.Remove(rdatatableother.Rows[rdatatableother.Rows.Count - 1]);                                  
                    LANDANEX.FM.UI.ReportPrint.Print.printQuery(strreportPath, preView, rdatatable, rdatatableother, arrParameter, arrValue);
                }
                else
                {
                    // If the template file is absent, nothing is printed and only this message is
                    // shown.
                    System.Windows.Forms.MessageBox.Show("模板文件不存在！");
                }
            }
            catch (Exception error)
            {
                ShowErrorMsg(error.Message, error);
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void Close()
        {
            // Closes the form directly, with no confirmation.
            this.assetDebtForm.Close();
        }
        #endregion

        #region 字段
        /// <summary>
        /// 资产负债表窗体
        /// </summary>
        AssetDebtForm assetDebtForm;

        /// <summary>
        /// The form's fpSpread1, set in the constructor; FillData and Export both work on it.
        /// </summary>
        private FpSpread fpsSpread;

        #endregion
    }
}
