/*
 * Drives the ten-day and monthly report form. It loads the template workbook matching the selected
 * radio button from the template service into the grdBalance spread, then attaches formula
 * definitions to each sheet. One FMQueryParameters instance is created in the constructor and
 * handed to AddFMFormulaDefine for every sheet; Refresh later writes the date range into that same
 * instance before recalculating all sheets. Saving serialises the whole workbook to Excel bytes
 * and copies rows of the second sheet into detail records, which go with the voucher to the report
 * data service.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.Model.TenMonth;
using LANDANEX.FM.BLL.TenMonth;
using LANDANEX.FM.BLL.Formula;
using FarPoint.Win.Spread;
using System.IO;
using FarPoint.Excel;
using System.Windows.Forms;
using LANDANEX.FM.UI.TenMonth.Forms;
using LANDANEX.FM.UI.BasicUIC;
namespace LANDANEX.FM.UI.TenMonth
{
    /// <summary>
    /// 描述：旬月报表UIC
    /// </summary>
    class TenMonthReportUIC:FMReportBaseUIC
    {
        /// <summary>
        /// 绑定的窗体
        /// </summary>
        private TenMonthReportForm mReportForm = null;
        /// <summary>
        /// 查询条件
        /// </summary>
        private FMQueryParameters bpqueryparameters;
        /// <summary>
        /// 注入的旬月报模板操作接口
        /// </summary>
        private ITMBaseModelService mTMBaseModelService;
        /// <summary>
        /// 注入的旬月报数据操作接口
        /// </summary>
        private ITMReportVoucherService mTMReportVoucherService;
        /// <summary>
        /// 获取窗体对象
        /// </summary>
        public TenMonthReportForm MReportForm
        {
            get { return mReportForm; }
        }
        /// <summary>
        /// 定义旬月报模板操作接口的属性
        /// </summary>
        public ITMBaseModelService TMBaseModelService
        {
            get { return mTMBaseModelService; }
            set
            {
                // Replaces the service the constructor took from FMBOFactory; LoadModelFile uses
                // whichever instance is set when it runs.
                mTMBaseModelService = value;
            }
        }
        /// <summary>
        /// 定义旬月报数据操作接口的属性
        /// </summary>
        public ITMReportVoucherService TMReportVoucherService
        {
            get { return mTMReportVoucherService; }
            set
            {
                mTMReportVoucherService = value;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="reportform">窗体对象</param>
        public TenMonthReportUIC(TenMonthReportForm reportform)
            : base(reportform)
        {
            mReportForm = reportform;
            // This object is later passed to every sheet's formula definitions and updated by
            // Refresh. Replacing it after the template has loaded would leave the sheets holding
            // the old instance.
            bpqueryparameters = new FMQueryParameters();
            mTMBaseModelService = LANDANEX.FM.BLL.FMBOFactory.GetTMBaseModelService();
            mTMReportVoucherService = LANDANEX.FM.BLL.FMBOFactory.GetTMReportVoucherService();
            // Only rbXun is wired. Switching to or from the monthly button changes rbXun's Checked
            // state either way, so this one handler reloads the template on each switch.
            mReportForm.rbXun.CheckedChanged += new EventHandler(rbXun_CheckedChanged);
            mReportForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tsToolStrip_ItemClicked);        
        }
        /// <summary>
        /// 窗体装载时触发
        /// </summary>
        /// <param name="e"></param>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // Base loading runs first, then the template for the checked report type is
                // loaded. An exception from either is shown as an error instead of propagating.
                base.OnFormLoad(e);


                LoadModelFile();//加载模板

            }
            catch (Exception ex)
            {
                ShowErrorMsg("初始化时发生异常！",ex);
            }
        }
        /// <summary>
        /// 工具栏事件触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // The action is chosen by the clicked item's display text, so renaming a toolbar
                // caption disconnects its action, and unknown captions do nothing. Exceptions from
                // any action end in the error message below.
                string itemname = e.ClickedItem.Text;
                switch (itemname)
                {
                    case "关闭":
                        mReportForm.Close();
                        break;
                    case "刷新":
                        Refresh();
                        break;
                    case "保存":
                        SaveTenMonthReport();
                        break;
                    case "导出":
                        ExportTenMonthReport();
                        break;
                    case "设置":
                        SetMould();
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message, ex);
            }
        }
        /// <summary>
        /// RadioButon选择时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void rbXun_CheckedChanged(object sender, EventArgs e)
        {
            LoadModelFile();
        }
        /// <summary>
        /// 设置模板
        /// </summary>
        private void SetMould()
        {
            try
            {
                // The configuration dialog is shown modally over the report form. The rethrow
                // below hands any exception to the toolbar handler, which reports it.
                TenMonthConfigForm form = new TenMonthConfigForm();
                form.ShowDialog(mReportForm);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 选择模板
        /// </summary>
        private void SelectMould()
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "*.xls|*.xls";
                openFileDialog.Title = "选择Excel";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string filename = openFileDialog.FileName;
                    //从文件中读取模板到数据库中
                    FileStream fs = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.Read);
                    byte[] data = new byte[fs.Length];
                    fs.Read(data, 0, Convert.ToInt32(fs.Length));
                    fs.Close();
                    TMBASEMODEL model = new TMBASEMODEL();
                    model.REPORT = data;
                    if (mReportForm.rbXun.Checked)//旬报                    
                    {
                        model.MODELID = 0;
                        model.MODELNAME = "旬报";
                        model.MODELCODE = "0";//报表类型：0是旬报，1是月报
                        model.REPORTTYPE = "0";//报表类型：0是旬报，1是月报

                    }
                    else//月报
                    {
                        model.MODELID = 1;
                        model.MODELNAME = "月报";
                        model.MODELCODE = "1";//报表类型：0是旬报，1是月报
                        model.REPORTTYPE = "1";//报表类型：0是旬报，1是月报
                    }

                    //查看是否存维护过旬月报模板，如果存在直接删除，然后再增加；否则直接增加模板
                    string msg = "";
                    if (TMBaseModelService.Exists(model.MODELCODE))
                    {
                        if (this.ShowQuestionMsg("同名的模板已经存在，是否进行覆盖？") == DialogResult.OK)
                        {
                            if (!TMBaseModelService.Delete(model.MODELID, ref msg))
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
                    if (TMBaseModelService.Add(model, ref msg))
                    {
                        LoadModelFile();//重新下载模板
                        ShowInformationMsg("模板添加成功！");
                    }
                    else
                    {
                        ShowErrorMsg(msg);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("增加模板时出现异常！",ex);
            }
        }
        /// <summary>
        /// 加载模板
        /// </summary>
        private void LoadModelFile()
        {
            // Model id 0 is the ten-day template and 1 the monthly one, chosen from the rbXun
            // radio button.
            int modelid=0;
            //读取旬月报模板数据
            if (this.MReportForm.rbXun.Checked)//旬报
            {
                modelid = 0;
            }
            else//月报
            {
                modelid = 1;
            }
            // If no template is stored, a message is shown and the grid keeps its current sheets.
            TMBASEMODEL model = mTMBaseModelService.GetModel(modelid);
            if (model != null)
            {
                MemoryStream ms = new MemoryStream(model.REPORT);
                // Opening the workbook replaces the grid's sheets, so formula definitions are
                // attached afresh to each new sheet, all sharing bpqueryparameters.
                mReportForm.grdBalance.OpenExcel(ms);

                //如果工作薄中存在模板定义，则初始化对应的公式定义
                foreach (SheetView sheetview in mReportForm.grdBalance.Sheets)
                {
                    AddFMFormulaDefine(sheetview, bpqueryparameters);
                }
            }
            else
            {
                ShowInformationMsg("未找到对应的模板文件！");
            }
        }
        /// <summary>
        /// 导出当前报表
        /// </summary>
        private void ExportTenMonthReport()
        {
            // Writes the grid, with custom row headers, to the chosen .xls path. OverwritePrompt
            // asks before replacing an existing file, and a false result from SaveExcel gives a
            // warning instead of the success message.
            SaveFileDialog savefielddlg = new SaveFileDialog();
            savefielddlg.CheckFileExists = false;
            savefielddlg.Filter = "*.xls|*.xls";
            savefielddlg.OverwritePrompt = true;
            savefielddlg.Title = "导出Excel";
            if (savefielddlg.ShowDialog() == DialogResult.OK)
            {
                string reportfile = savefielddlg.FileName;
                bool result = mReportForm.grdBalance.SaveExcel(reportfile, ExcelSaveFlags.SaveCustomRowHeaders);
                if (result)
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
        /// 保存当前报表
        /// </summary>
        private void SaveTenMonthReport()
        {
            try
            {
                //保存当前数据到数据库中
                string msg = "";
                if (this.ShowQuestionMsg("是否将当前的查询结果保存为旬月报数据到数据库中？") == DialogResult.OK)
                {
                    // The report code is built from the login time, not the current clock.
                    // "yyyy-MM-dd" cut to its first seven characters gives "yyyy-MM", and a suffix
                    // is then appended.
                    string reportCode = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.ToString("yyyy-MM-dd");
                    string tenday = "0";//旬号：1上旬，2中旬，3下旬
                    string reporttype = "0";
                    //计算报表编号 
                    reportCode = reportCode.Substring(0, 7);
                    // Monthly reports use tenday "0" and suffix "_0". Ten-day reports pick the
                    // third of the month from the login day: days 1 to 10 give "1", 11 to 20 give
                    // "2", and 21 onward give "3". Example: a login on day 15 yields reportCode
                    // "yyyy-MM_2", tenday "2" and reporttype "0".
                    if (this.MReportForm.rbYue.Checked)//月
                    {
                        tenday = "0";
                        reporttype = "1";
                        reportCode = reportCode + "_0";
                    }
                    else
                    {
                        reporttype = "0";
                        if (Convert.ToDateTime(LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime).Day <= 10)//上旬
                        {
                            tenday = "1";
                            reportCode = reportCode + "_1";
                        }
                        else if (Convert.ToDateTime(LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime).Day <= 20)//中旬
                        {
                            tenday = "2";
                            reportCode = reportCode + "_2";
                        }
                        else//下旬
                        {
                            tenday = "3";
                            reportCode = reportCode + "_3";
                        }
                    }
                    //明细数据
                    List<TMREPORTDATA> reportlist = new List<TMREPORTDATA>();

                    //主表数据
                    TMREPORTVOUCHER model = new TMREPORTVOUCHER();
                    model.REPORTCODE = reportCode;
                    model.REPORTNAME = "";
                    model.ISTENDAY = tenday;
                    model.REPORTTYPE = reporttype;
                    // YEARMONTH takes back the "yyyy-MM" part of the code, dropping the suffix.
                    model.YEARMONTH =reportCode.Substring(0,7);
                    model.CREATEDATE = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.ToString();
                    model.CREATEUSER = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserID;
                    MemoryStream ms = new MemoryStream();
                    // The full workbook, with all its sheets, is stored as Excel bytes alongside
                    // the detail rows.
                    mReportForm.grdBalance.SaveExcel(ms);
                    byte[] content = ms.ToArray();
                    ms.Close();
                    model.REPORTDATA = content;
                    //封装明细数据
                    for (int i = 0; i < this.MReportForm.grdBalance.Sheets[1].RowCount; i++)
                    {
                        TMREPORTDATA detail = new TMREPORTDATA();
                        detail.REPORTCODE = reportCode;
                        detail.ISTENDAY = tenday;
                        detail.REPORTTYPE = reporttype;
                        detail.ORDERID = (i + 1).ToString();
                        detail.YEARMONTH = reportCode.Substring(0,7);
                        // Monthly sheets hold two code, name and amount column triples in columns
                        // 0 to 5. Ten-day sheets hold only a name in column 0 and an amount in
                        // column 1; their code and second-side fields are left empty.
                        if (reporttype == "1")//月报
                        {
                            detail.SUBJCODE1 = this.MReportForm.grdBalance.Sheets[1].Cells[i, 0].Text;
                            detail.SUBJNAME1 = this.MReportForm.grdBalance.Sheets[1].Cells[i, 1].Text;
                            detail.FUNDS1 = this.MReportForm.grdBalance.Sheets[1].Cells[i, 2].Text;
                            detail.SUBJCODE2 = this.MReportForm.grdBalance.Sheets[1].Cells[i, 3].Text;
                            detail.SUBJNAME2 = this.MReportForm.grdBalance.Sheets[1].Cells[i, 4].Text;
                            detail.FUNDS2 = this.MReportForm.grdBalance.Sheets[1].Cells[i, 5].Text;
                        }
                        else//旬报
                        {
                            detail.SUBJCODE1 = "";
                            detail.SUBJNAME1 = this.MReportForm.grdBalance.Sheets[1].Cells[i, 0].Text;
                            detail.FUNDS1 = this.MReportForm.grdBalance.Sheets[1].Cells[i, 1].Text;
                            detail.SUBJCODE2 = "";
                            detail.SUBJNAME2 = "";
                            detail.FUNDS2 = "";
                        }
                        // The first five rows (indexes 0 to 4) are always kept, even when blank.
                        // From the sixth row on, the first row with both codes and both names
                        // empty ends the scan and is not added. In ten-day mode the codes and
                        // second name are always empty, so the scan stops at the first such row
                        // whose column 0 is empty.
                        if (i > 4)
                        {
                            if (detail.SUBJCODE1 == "" && detail.SUBJCODE2 == "" && detail.SUBJNAME1 == "" && detail.SUBJNAME2 == "")
                            {
                                break;
                            }

                        }
                        

                        reportlist.Add(detail);
                    }
                    model.ReportList = reportlist;
                    // Add receives the voucher and its detail list in one call. On failure, the
                    // service's message is appended to the text shown.
                    if (mTMReportVoucherService.Add(model, ref msg))
                    {
                        ShowInformationMsg("保存旬月报成功！");
                    }
                    else
                    {
                        ShowInformationMsg("保存旬月报失败！" + msg);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("保存月报时发生异常！", ex);
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void Refresh()
        {
            try
            {
                // An empty workbook only produces this message; the loop below then has no sheets
                // to recalculate.
                if (mReportForm.grdBalance.Sheets.Count == 0)
                {
                    ShowInformationMsg("未选择或是设置查询模板！"); 
                }
                //强制Refresh重算
                bpqueryparameters.AllCred = true;
                // The dates are stored as strings through ToString, so their format follows the
                // current culture settings.
                bpqueryparameters.RqBegin =this.mReportForm.datStart.Value.ToString();
                bpqueryparameters.RqEnd = this.mReportForm.datEnd.Value.ToString();
                foreach (SheetView sv in mReportForm.grdBalance.Sheets)
                {
                    // RecalculateAll re-evaluates each sheet's formulas after the query parameters
                    // above have been updated.
                    sv.RecalculateAll();
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("查询时出现异常！",ex);
            }
        }


    }
}
