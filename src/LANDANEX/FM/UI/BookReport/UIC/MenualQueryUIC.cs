/*
 * Drives a query form whose content is an Excel workbook stored as a template record. On load, or
 * when a template is chosen or imported, the workbook bytes are opened into grdBalance and
 * AddFMFormulaDefine is run on every sheet with a shared parameter object holding the credence
 * flag and the date range. Refresh updates that same object and recalculates every sheet.
 * open_menualid tracks the template currently shown; saving writes the grid back under that
 * template's code by deleting the record and inserting it again.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.Model.SubjElement;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using LANDANEX.FM.BLL;
using LANDANEX.FM.BLL.Common;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using Infragistics.Win.UltraWinTree;
using LANDANEX.FM.UI.BookReport.Forms;
using LANDANEX.FM.Model.Common;
using System.IO;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.Model.Account;
using LANDANEX.Framework;
using LANDANEX.FM.BLL.Formula;

namespace LANDANEX.FM.UI.BookReport.UIC
{
    class MenualQueryUIC:QueryReportBaseUIC
    {
        /// <summary>
        /// Id of the template shown in the grid, kept as a string. An empty or null value makes
        /// SaveModel do nothing.
        /// </summary>
        string open_menualid;
        IFMMenualReportService mFMMenualReportService;


        private MenualQueryForm bpcdtautoqueryform;
        public MenualQueryForm MBPCdtAutoQueryForm
        {
            get
            {
                return bpcdtautoqueryform;
            }
        }

        internal IFMMenualReportService FMMenualReportService
        {
            get { return mFMMenualReportService; }
            set { mFMMenualReportService = value; }
        }

        /// <summary>
        /// One instance for the form's lifetime. The sheets are registered with it, and later steps
        /// change its fields instead of replacing it.
        /// </summary>
        FMQueryParameters bpqueryparameters;
        public MenualQueryUIC(MenualQueryForm asssummary_form)
            : base(asssummary_form)
        {
            this.bpcdtautoqueryform = asssummary_form;
            // The window caption comes from the form's Para1 value.
            bpcdtautoqueryform.Text = asssummary_form.Para1;
            bpqueryparameters = new FMQueryParameters();
            mFMMenualReportService = FMBOFactory.GetFMMenualReportService();
            MBPCdtAutoQueryForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tsToolStrip_ItemClicked);
        }

        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                MBPCdtAutoQueryForm.tsbSaveModel.Visible = true;
                // The sheets are cleared first, so the grid stays empty when the user has no
                // templates.
                bpcdtautoqueryform.grdBalance.Sheets.Clear();
                string msg = "";
                // The list is scoped by the business parameters, and the first entry is opened by
                // default.
                List<FMMenualReportModel> m_list = FMMenualReportService.FindMenulReportList(FMBusinessParas, ref msg);
                if (m_list.Count > 0)
                {
                    FMMenualReportModel m_menual = m_list[0];
                    if (m_menual != null)
                    {
                        // The template is fetched again by id, and its REPORT bytes are loaded
                        // into the grid.
                        m_menual = FMMenualReportService.FindMenulReport(m_menual.MENUALID);
                        open_menualid = m_menual.MENUALID.ToString();
                        MemoryStream ms = new MemoryStream(m_menual.REPORT);

                        // The parameters are filled before any sheet is registered with them, so
                        // the first registration sees the current checkbox and dates.
                        bpqueryparameters.AllCred=bpcdtautoqueryform.chkCredence.Checked;
                        bpqueryparameters.RqBegin =bpcdtautoqueryform.datStart.Value.ToString();
                        bpqueryparameters.RqEnd=bpcdtautoqueryform.datEnd.Value.ToString();
                        MBPCdtAutoQueryForm.grdBalance.OpenExcel(ms);
                        // Every sheet in the opened workbook gets the formula definitions, not
                        // just the active one.
                        foreach (SheetView sheetview1 in MBPCdtAutoQueryForm.grdBalance.Sheets)
                        {
                            AddFMFormulaDefine(sheetview1, bpqueryparameters);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this.MBPCdtAutoQueryForm, ex, "窗体加载出现异常！");
            }
        }

        void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {

            // As in the summary forms, dispatch is by caption. "设置" imports an Excel file as a new
            // template, and "模版" picks an existing one.
            switch (e.ClickedItem.Text)
            {
                case "关闭":
                    MBPCdtAutoQueryForm.Close();
                    break;
                case "刷新":
                   Refresh();
                    break;
                case "保存":
                    SaveModel();
                    break;
                case "导出":
                    Export();
                    break;
                case "设置":
                  this.AddQueryMoulde();
                    break;
                case "模版":
                    SelectMould();
                    break;
            }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message,ex);
            }
        }


        private void SaveModel()
        {
            try
            {

                string msg="";
                // Saving needs a template to be open. Without one it returns without a message.
                if (string.IsNullOrEmpty(open_menualid))
                {
                    return;
                }
                // Only an OK answer continues. Any other answer leaves the stored template
                // untouched.
                if (ShowQuestionMsg("确实要将改动保存到模板么？") != DialogResult.OK)
                {
                    return;
                }
                FMMenualReportModel m_menualModel = mFMMenualReportService.FindMenulReport(Convert.ToInt32(open_menualid));
             
                // The record is deleted by its code and then reinserted with the same model.
                // Between these calls no record with that code exists.
                if (!this.FMMenualReportService.DeleteFMMenualReport(FMBusinessParas ,m_menualModel.MENUALCODE,ref msg))
                {
                    ShowErrorMsg(msg);
                    return;
                }
                // The grid, including any edits and recalculated values, is serialised to Excel
                // bytes in memory to become the new REPORT content.
                MemoryStream MS = new MemoryStream();
                MBPCdtAutoQueryForm.grdBalance.SaveExcel(MS);
                byte[] b = MS.ToArray();
                MS.Close();

                m_menualModel.REPORT = b;
                if (this.FMMenualReportService.InsertFMMenualReport(m_menualModel, ref msg))
                {
                    ShowInformationMsg("保存模板成功！");
                }
                else
                {
                    ShowErrorMsg(msg);
                    return;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("增加模板时出现异常！", ex);
            }
        }
   
        private void Export()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.CheckFileExists = false;
            dialog.Filter = "*.xls|*.xls";
            dialog.OverwritePrompt = true;
            dialog.Title = "导出Excel";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = dialog.FileName;
                // Export saves custom row headers, unlike the summary form's export, which saves
                // custom column headers.
                if (MBPCdtAutoQueryForm.grdBalance.SaveExcel(fileName, FarPoint.Excel.ExcelSaveFlags.SaveCustomRowHeaders))
                {
                    ShowInformationMsg("导出成功！");

                }
                else
                    ShowWarningMsg("导出失败！");
            }
        }
        #region 刷新
        private void Refresh()
        {
            try
            {
                // With no sheets the message is shown, but the parameter update and the loop below
                // still run. The loop then has nothing to recalculate.
                if (MBPCdtAutoQueryForm.grdBalance.Sheets.Count == 0)
                {
                    ShowInformationMsg("未选择或是设置查询模板！");
                }
                // The shared parameter object is updated before recalculation, so the
                // recalculation runs after the new checkbox and date values are in place.
                bpqueryparameters.AllCred = bpcdtautoqueryform.chkCredence.Checked;
                bpqueryparameters.RqBegin = bpcdtautoqueryform.datStart.Value.ToString();
                bpqueryparameters.RqEnd = bpcdtautoqueryform.datEnd.Value.ToString();
                foreach (SheetView sheetview1 in MBPCdtAutoQueryForm.grdBalance.Sheets)
                {
                    sheetview1.RecalculateAll();
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("查询时出现异常！", ex);
            }
        }
        #endregion

        public void SelectMould()
        {
            FMBPCdtMouldListForm fMBPCdtMouldListForm = new FMBPCdtMouldListForm();
            // The list dialog gets this form's menu id and, through Para4, the name of the
            // controller class it should use.
            fMBPCdtMouldListForm.MenuID = BaseBussnessForm.MenuID;
            fMBPCdtMouldListForm.Para4=("LANDANEX.FM.UI.BookReport.UIC.FMMenualMouldListUIC");
            if (fMBPCdtMouldListForm.ShowDialog() == DialogResult.OK)
            {
                // The dialog returns the chosen template id in Para3. It is stored even when
                // empty, which leaves SaveModel with no template to save.
                string menualid = fMBPCdtMouldListForm.Para3;
                open_menualid = menualid;
                if (menualid != "")
                {
                    // The id must be numeric; otherwise Convert.ToInt32 throws. The template bytes
                    // are then opened the same way as on load.
                    FMMenualReportModel m_menualModel = FMMenualReportService.FindMenulReport(Convert.ToInt32(menualid));
                    MemoryStream ms = new MemoryStream(m_menualModel.REPORT);
                    
                    bpqueryparameters.AllCred = this.bpcdtautoqueryform.chkCredence.Checked;
                    bpqueryparameters.RqBegin = bpcdtautoqueryform.datStart.Value.ToString();
                    bpqueryparameters.RqEnd = bpcdtautoqueryform.datEnd.Value.ToString();
                    MBPCdtAutoQueryForm.grdBalance.OpenExcel(ms);
                    foreach (SheetView sheetview1 in MBPCdtAutoQueryForm.grdBalance.Sheets)
                    {
                        AddFMFormulaDefine(sheetview1, bpqueryparameters); 
                    }

                }


            }
        
        }
        /// <summary>
        /// 增加模板 自动添加
        /// </summary>
        private void AddQueryMoulde()
        {
           try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "*.xls|*.xls";
                dialog.Title = "选择Excel";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = dialog.FileName;
                    // The whole file is read into memory, and these bytes become the stored
                    // template content.
                    FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Read);
                    byte[] oPhoto = new byte[fs.Length];
                    fs.Read(oPhoto, 0, Convert.ToInt32(fs.Length));
                    fs.Close();



                    FMMenualReportModel menual = new FMMenualReportModel();
                    // The file name without its extension is used as both the template name and
                    // its code. Two files with the same base name therefore clash on the Exists
                    // check.
                    menual.MENUALNAME = System.IO.Path.GetFileNameWithoutExtension(fileName);
                    menual.ACCTID = AcctID;
                    menual.USERID = FMBusinessParas.UserID;
                    menual.MENUALCODE = menual.MENUALNAME;
                    menual.REPORT = oPhoto;
                    menual.MENUALTYPE = 1;

                    string msg = "";

                    // An existing code triggers an overwrite prompt. OK deletes the old record
                    // before the insert, and any other answer abandons the import.
                    if (this.FMMenualReportService.Exists(FMBusinessParas, menual.MENUALCODE))
                    {
                        if (this.ShowQuestionMsg("同名的模板已经存在，是否进行覆盖？") == DialogResult.OK)
                        {
                            if (!this.FMMenualReportService.DeleteFMMenualReport(FMBusinessParas, menual.MENUALCODE, ref msg))
                            {
                                ShowErrorMsg(msg);
                                return;
                            }

                        }
                        else
                        {
                            return;
                        }
                    }
                   
                    if (this.FMMenualReportService.InsertFMMenualReport(menual, ref msg))
                    {
                       ShowInformationMsg("自动添加该文件为查询模板成功！");
                       // open_menualid is taken from the model after the insert, so SaveModel
                       // later finds the record by this value.
                       open_menualid = menual.MENUALID.ToString();
                       bpqueryparameters.AllCred = this.bpcdtautoqueryform.chkCredence.Checked;
                       bpqueryparameters.RqBegin = bpcdtautoqueryform.datStart.Value.ToString();
                       bpqueryparameters.RqEnd = bpcdtautoqueryform.datEnd.Value.ToString();
                       MemoryStream ms = new MemoryStream(menual.REPORT);
                      // The grid is opened from the chosen file on disk, and its sheets are then
                      // registered with the parameters.
                      MBPCdtAutoQueryForm.grdBalance.OpenExcel(fileName);
                        foreach (SheetView sheetview1 in MBPCdtAutoQueryForm.grdBalance.Sheets)
                        {
                            AddFMFormulaDefine(sheetview1, bpqueryparameters);
                        }

                    }
                    else
                    {
                        ShowErrorMsg(msg);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("增加模板时出现异常！", ex);
            }

        }
    }
}
