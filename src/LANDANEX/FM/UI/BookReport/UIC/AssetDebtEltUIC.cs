/*
 * Shows a balance sheet of assets and liabilities for one budget unit, using the BDGAGENCY
 * auxiliary accounting element of the current account set. On form load the unit list is filled
 * into the form's combo, and FillData then fetches the asset and liability tables for the selected
 * unit and lays them side by side in the spread. Toolbar clicks are routed by item text to
 * refresh, print or preview, Excel export, or close. Print and FillData each query the report
 * service again, and both treat the last row of each returned table as the total row.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data ;
using Raltetec.Tools.Controls.DateTimeEx;
using System.Windows.Forms;
using LANDANEX.FM.UI.BookReport.Forms;
using FarPoint.Win.Spread ;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.Framework;
using LANDANEX.FM.UI.ReportPrint;
using LANDANEX.DC;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.BookReport.UIC
{
    /// <summary>
    /// Drives an AssetDebtForm; the constructor keeps the form and its spread and subscribes to the
    /// toolbar, so it must be built before the form raises any toolbar clicks.
    /// </summary>
    internal class AssetDebtEltUIC : FMReportBaseUIC
    {
        private AssetDebtForm assetDebtForm;
        private FpSpread fpsSpread;
        public AssetDebtEltUIC(AssetDebtForm debtForm)
            : base(debtForm)
        {
            assetDebtForm = debtForm;
            fpsSpread = assetDebtForm.fpSpread1;
            this.assetDebtForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(ultToolbar_ToolClick);
        }

        /// <summary>
        /// Fills the unit combo and then loads the first unit's data; if the BDGAGENCY element is
        /// missing or unused, it shows a notice and returns before FillData.
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                base.OnFormLoad(e);
                assetDebtForm.lblTitle.Text = "单位资产负债表";
                assetDebtForm.Text = assetDebtForm.lblTitle.Text;
                FMElementModel unitElementModel = FMElementService.FindFMElement(this.AcctID, "BDGAGENCY");
                if (unitElementModel == null || unitElementModel.ISUSED == 0)
                {
                    this.ShowInformationMsg(@"当前账套未设置预算单位辅助核算，无法按单位查询资产负债表！");
                    return;
                }
                else
                {
                    List<ElementItem> elementItemList = FMPTElementService.GetElementItemsByFieldCode("BDGAGENCY", this.AcctID);
                    for (int i = 0; i < elementItemList.Count; i++)
                    {
                        // Each combo entry is keyed by the item ID as a string, which FillData and
                        // Print later turn back into an int with Convert.ToInt32, and shows "code
                        // | name".
                        assetDebtForm.cboSubjEltSelect.Add(elementItemList[i].ElementItemID.ToString(), elementItemList[i].ElementItemCode + " | " + elementItemList[i].ElemnetItemName);
                    }
                    if (elementItemList.Count > 0)
                    {
                        // Selecting the first unit gives FillData a key to read; with an empty
                        // list nothing is selected.
                        assetDebtForm.cboSubjEltSelect.SetSelectedBm(elementItemList[0].ElementItemID.ToString());
                    }
                }
                this.FillData();
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg("初始化时发生异常！", ex);
            }
        }

        /// <summary>
        /// Dispatch is by the visible text of the clicked item, so renaming a toolbar button
        /// without changing its case label makes that button do nothing.
        /// </summary>
        private void ultToolbar_ToolClick(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Text)
                {
                    case "刷新":
                        this.FillData();
                        break;
                    case "打印":
                        this.Print(false);
                        break;
                    case "预览":
                        Print(true);
                        break;
                    case "导出":
                        this.Export();
                        break;
                    case "关闭":
                        this.Close();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg("单击工具栏按钮时发生异常！", ex);
            }
        }

        /// <summary>
        /// Queries the asset and liability tables for the selected unit and current accounting
        /// term, then writes assets to columns 0-3 and liabilities to columns 4-7 of the spread.
        /// </summary>
        private void FillData()
        {
            try
            {
                DataTable dtAssets = new DataTable();//资产部类数据
                DataTable dtLiabilities = new DataTable();//负债部类数据

                FMElementModel elementModel = FMElementService.FindFMElement(this.AcctID, "BDGAGENCY");
                // Repeats the load-time check because refresh can run on its own from the toolbar.
                if (elementModel == null || elementModel.ISUSED == 0)
                {
                    this.ShowInformationMsg("当前账套未设置预算单位辅助核算，无法按单位查询资产负债表！");
                    return;
                }

                ElementItem elementItem = FMPTElementService.GetSingleElementItemByEltCode("BDGAGENCY", this.AcctID, Convert.ToInt32(assetDebtForm.cboSubjEltSelect.GetBm()));
                dtAssets = FMReportService.GetElementBalanceSheetAssetsData(this.AcctID, ApplicationContext.BusinessParameters.AcctTerm, elementModel, elementItem.ElementItemID);
                dtLiabilities = FMReportService.GetElementBalanceSheetLiabilitiesData(this.AcctID, ApplicationContext.BusinessParameters.AcctTerm, elementModel, elementItem.ElementItemID);
                assetDebtForm.lblDprtName.Text = AccountService.FindAccount(AcctID).UNITNAME;
                assetDebtForm.lblMoneyUnit.Text = "元";
                assetDebtForm.lblDate.Text = ApplicationContext.BusinessParameters.UserLoginTime.ToString(Raltetec.Tools.Controls.DateTimeEx.DateTimeTypes.SHORT);

                int assetRows = dtAssets.Rows.Count;
                int debtRows = dtLiabilities.Rows.Count;
                int totalRow = 0;
                // The longer table sets the height, and one extra row is added for totals; for
                // example, 5 asset rows and 3 liability rows give totalRow 5 and RowCount 6.
                totalRow = assetRows > debtRows ? assetRows : debtRows;
                this.fpsSpread.ActiveSheet.RowCount = totalRow + 1;
                // The total labels span two columns each, covering columns 0-1 and 4-5 of the
                // total row.
                this.fpsSpread.ActiveSheet.Cells[totalRow, 0].ColumnSpan = 2;
                this.fpsSpread.ActiveSheet.Cells[totalRow, 4].ColumnSpan = 2;

                // Stops before the last table row, which is the total; with 5 asset rows, rows 0-3
                // are filled here and the total goes to spread row 5.
                for (int i = 0; i < assetRows - 1; i++)//资产
                {
                    this.fpsSpread.ActiveSheet.Cells[i, 0].Text = dtAssets.Rows[i][0].ToString();
                    this.fpsSpread.ActiveSheet.Cells[i, 1].Text = dtAssets.Rows[i][1].ToString();
                    // Amounts whose text is "0" are shown blank; the total row below keeps its raw
                    // text, zero included.
                    this.fpsSpread.ActiveSheet.Cells[i, 2].Text = dtAssets.Rows[i][2].ToString() == "0" ? "" : dtAssets.Rows[i][2].ToString();
                    this.fpsSpread.ActiveSheet.Cells[i, 3].Text = dtAssets.Rows[i][3].ToString() == "0" ? "" : dtAssets.Rows[i][3].ToString();
                }
                for (int i = 0; i < debtRows - 1; i++)//负债
                {
                    this.fpsSpread.ActiveSheet.Cells[i, 4].Text = dtLiabilities.Rows[i][0].ToString();
                    this.fpsSpread.ActiveSheet.Cells[i, 5].Text = dtLiabilities.Rows[i][1].ToString();
                    this.fpsSpread.ActiveSheet.Cells[i, 6].Text = dtLiabilities.Rows[i][2].ToString() == "0" ? "" : dtLiabilities.Rows[i][2].ToString();
                    this.fpsSpread.ActiveSheet.Cells[i, 7].Text = dtLiabilities.Rows[i][3].ToString() == "0" ? "" : dtLiabilities.Rows[i][3].ToString();
                }
                this.fpsSpread.ActiveSheet.Cells[totalRow, 0].Text = "资产部类合计";
                this.fpsSpread.ActiveSheet.Cells[totalRow, 0].HorizontalAlignment = CellHorizontalAlignment.Center;
                // Asset totals come from the last asset row, columns 2 and 3.
                this.fpsSpread.ActiveSheet.Cells[totalRow, 2].Text = dtAssets.Rows[assetRows - 1][2].ToString();
                this.fpsSpread.ActiveSheet.Cells[totalRow, 3].Text = dtAssets.Rows[assetRows - 1][3].ToString();
                this.fpsSpread.ActiveSheet.Cells[totalRow, 4].Text = "负债部类合计";
                this.fpsSpread.ActiveSheet.Cells[totalRow, 4].HorizontalAlignment = CellHorizontalAlignment.Center;
                this.fpsSpread.ActiveSheet.Cells[totalRow, 6].Text = dtLiabilities.Rows[debtRows - 1][2].ToString();
                this.fpsSpread.ActiveSheet.Cells[totalRow, 7].Text = dtLiabilities.Rows[debtRows - 1][3].ToString();
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg(ex.Message, ex);
            }
        }

        /// <summary>
        /// 导出EXCEL
        /// </summary>
        private void Export()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.CheckFileExists = false;
            saveFileDialog.Filter = "*.xls|*.xls";
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.Title = "导出Excel";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string path = saveFileDialog.FileName;
                // SaveExcel reports success as a bool, so a failed write reaches the warning
                // instead of throwing.
                if (fpsSpread.SaveExcel(path, FarPoint.Excel.ExcelSaveFlags.SaveCustomColumnHeaders | FarPoint.Excel.ExcelSaveFlags.SaveAsFiltered))
                {
                    this.ShowInformationMsg("导出成功！");
                    return;
                }
                this.ShowWarningMsg("导出失败！");
            }
        }

        /// <summary>
        /// 打印报表
        /// </summary>
        private void Print(bool preView)
        {
            try
            {
                DataTable dtAssets = new DataTable();//资产部类数据
                DataTable dtLiabilities = new DataTable();//负债部类数据

                FMElementModel elementModel = FMElementService.FindFMElement(this.AcctID, "BDGAGENCY");
                if (elementModel == null || elementModel.ISUSED == 0)
                {
                    this.ShowInformationMsg("当前账套未设置预算单位辅助核算，无法按单位查询资产负债表！");
                    return;
                }
                ElementItem elementItem = FMPTElementService.GetSingleElementItemByEltCode("BDGAGENCY", this.AcctID, Convert.ToInt32(assetDebtForm.cboSubjEltSelect.GetBm()));

                dtAssets = FMReportService.GetElementBalanceSheetAssetsData(this.AcctID, ApplicationContext.BusinessParameters.AcctTerm, elementModel, elementItem.ElementItemID);
                dtLiabilities = FMReportService.GetElementBalanceSheetLiabilitiesData(this.AcctID, ApplicationContext.BusinessParameters.AcctTerm, elementModel, elementItem.ElementItemID);

                // The two tables are given fixed names before they are handed to the print routine
                // together with the template.
                dtAssets.TableName = "dt";
                dtLiabilities.TableName = "dd";
                // TrimEnd removes any trailing backslash from the startup path, so the path never
                // has a doubled separator.
                string path = System.Windows.Forms.Application.StartupPath.TrimEnd("\\".ToCharArray()) + "\\report\\zcfzbA4.frx";
                if (File.Exists(path))
                {
                    // param_name and param_value are parallel lists, so each name must be added in
                    // the same order as its value.
                    System.Collections.ArrayList param_name = new System.Collections.ArrayList();
                    System.Collections.ArrayList param_value = new System.Collections.ArrayList();
                    param_name.Add("LoginDate");
                    param_value.Add(((object)ApplicationContext.BusinessParameters.UserLoginTime).ToString());
                    param_name.Add("DprtName");
                    param_value.Add("单位：" + elementItem.ElemnetItemName);
                    param_name.Add("ValueUnits");
                    param_value.Add("金额单位：元");

                    param_name.Add("Year1");
                    // The total cells are cast straight to decimal, so columns 2 and 3 of the
                    // total row must hold decimal values; for example, 1234.5 is formatted as
                    // "1234.50".
                    param_value.Add(((decimal)dtAssets.Rows[dtAssets.Rows.Count - 1][2]).ToString("#0.00"));
                    param_name.Add("End1");
                    param_value.Add(((decimal)dtAssets.Rows[dtAssets.Rows.Count - 1][3]).ToString("#0.00"));

                    param_name.Add("Year2");
                    param_value.Add(((decimal)dtLiabilities.Rows[dtLiabilities.Rows.Count - 1][2]).ToString("#0.00"));
                    param_name.Add("End2");
                    param_value.Add(((decimal)dtLiabilities.Rows[dtLiabilities.Rows.Count - 1][3]).ToString("#0.00"));
                    // The total rows are removed after their values are copied into the
                    // parameters, so the template receives only the detail rows.
                    dtAssets.Rows.Remove(dtAssets.Rows[dtAssets.Rows.Count - 1]);
                    dtLiabilities.Rows.Remove(dtLiabilities.Rows[dtLiabilities.Rows.Count - 1]);
                    LANDANEX.FM.UI.ReportPrint.Print.printQuery(path, preView, dtAssets, dtLiabilities, param_name, param_value);
                }
                else
                    MessageBox.Show("模板文件不存在！");
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg(ex.Message, ex);
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void Close()
        {
            this.assetDebtForm.Close();
        }
    }
}
