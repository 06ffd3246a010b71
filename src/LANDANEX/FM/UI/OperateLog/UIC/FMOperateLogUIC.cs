/*
 * Controls the operation-log dialog. It takes the log service from the BLL factory, wires the
 * form's toolbar, and lists the log entries recorded for one menu of the current account.
 * ShowOperateList stores the menu ID on the form, fills the grid and then opens the form modally.
 * The toolbar's query button refills the grid with the same account and the stored menu ID, its
 * save button exports the grid to an Excel file, and its close button closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using FarPoint.Excel;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.Model.OperateLog;
using LANDANEX.FM.BLL.OperateLog;
using LANDANEX.FM.UI.OperateLog.Forms;

namespace LANDANEX.FM.UI.OperateLog.UIC
{
    class FMOperateLogUIC:FMRootUIC
    {
        #region 成员变量
        /// <summary>
        /// 操作日志窗体
        /// </summary>
        FMOperateLogForm fmOperateLogForm;
        /// <summary>
        /// 操作日志服务接口
        /// </summary>
        IFMOperateLogService iFMOperateLogService;
        #endregion

        #region 公共属性定义
        /// <summary>
        /// 获得窗体
        /// </summary>
        public FMOperateLogForm MFMOperateLogForm
        {
            get { return fmOperateLogForm ; }
            set { fmOperateLogForm = value; }
        }
        /// <summary>
        /// 操作日志服务接口
        /// </summary>
        internal IFMOperateLogService MFMOperateLogService
        {
            get { return iFMOperateLogService; }
            set { iFMOperateLogService = value; }
        }
        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="businessForm">日志窗体</param>
        public FMOperateLogUIC(FMOperateLogForm businessForm):base(businessForm) 
        {
            try
            {
                MFMOperateLogForm = businessForm;
                // Any exception from the factory or the event wiring is rethrown to the caller
                // unchanged.
                MFMOperateLogService = LANDANEX.FM.BLL.FMBOFactory.GetFMOperateLogService();
                //绑定工具条事件
                MFMOperateLogForm.utlManager.ToolClick += new ToolClickEventHandler(utlManager_ToolClick);
            }
            catch (System.Exception )
            {
                throw;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 显示操作日志
        /// </summary>
        /// <param name="menuID">菜单ID</param>
        public void  ShowOperateList(int  menuID)
        {
            // The grid is filled before ShowDialog, which blocks until the form closes; the menu
            // ID stays on the form for later queries from the toolbar.
            try
            {
                //菜单ID
                MFMOperateLogForm.MenuID = menuID;
                //给表格赋值
                QueryOperateLog(Framework.ApplicationContext.BusinessParameters.AcctID, MFMOperateLogForm.MenuID);
                //显示窗体
                MFMOperateLogForm.ShowDialog();
            }
            catch (System.Exception )
            {
                throw ;
            }
        }
        #endregion

        #region 工具条
        /// <summary>
        /// 工具条按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void utlManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                // Tools are matched by their Chinese keys: 查询 re-queries, 另存 exports and 关闭
                // closes; any other key does nothing.
                switch (e.Tool.Key)
                {
                    case "查询":
                        QueryOperateLog(Framework.ApplicationContext.BusinessParameters.AcctID, MFMOperateLogForm.MenuID);
                        break;
                    case "另存":
                        ExportOperateLog();
                        break;
                    case "关闭":
                        MFMOperateLogForm.Close();
                        break;
                    default:  break;
                }
            }
            catch (System.Exception )
            {
                throw ;
            }
        }
        #endregion

        #region 数据查询
        /// <summary>
        /// 查询凭证操作日志
        /// </summary>
        /// <param name="acctid">账套ID</param>
        /// <param name="menuid">菜单ID</param>
        private void QueryOperateLog(int acctid,int menuid)
        {
            // Errors from the service or the grid are shown to the user and not rethrown.
            try
            {
                //查询操作日志
                List<FMOperateLogModel> loglist = MFMOperateLogService.FindOperateLogModelByMenuID(acctid, menuid);

                //给表赋值
                MFMOperateLogForm.grdOperate.ActiveSheet.RowCount = 0;
                // The grid was cleared just above, so a null or empty list leaves it empty instead
                // of showing the previous query's rows.
                if (loglist != null && loglist.Count > 0)
                {
                    //给表赋值
                    MFMOperateLogForm.grdOperate.ActiveSheet.RowCount = loglist.Count;
                    // One row per entry: column 0 holds the user ID as text, column 1 the
                    // operation date and column 2 the log text.
                    for (int i = 0; i < loglist.Count; i++)
                    {
                        MFMOperateLogForm.grdOperate.ActiveSheet.Cells[i, 0].Text = Convert.ToString( loglist[i].USERID);
                        MFMOperateLogForm.grdOperate.ActiveSheet.Cells[i, 1].Text = loglist[i].OPERATEDATE;
                        MFMOperateLogForm.grdOperate.ActiveSheet.Cells[i, 2].Text = loglist[i].OPERATELOG;
                    }
                }
            }
            catch (Exception ex)
            {

                ShowErrorMsg("查询日志记录时出现异常！", ex);
            }
        }
        #endregion

        #region   导出 Excel
        /// <summary>
        /// 导出 Excel
        /// </summary>
        private void ExportOperateLog()
        {
            try
            {
                // The file need not exist beforehand, and choosing an existing file asks for
                // confirmation before overwriting.
                SaveFileDialog win = new SaveFileDialog();
                win.CheckFileExists = false;
                win.Filter = "*.xls|*.xls";
                win.OverwritePrompt = true;
                win.Title = "导出Excel";
                if (win.ShowDialog() == DialogResult.OK)
                {
                    string tt = win.FileName;
                    FarPoint.Win.Spread.FpSpread view1 = MFMOperateLogForm.grdOperate;
                    // SaveExcel's boolean result picks the success or warning message; a cancelled
                    // dialog does nothing.
                    if (view1.SaveExcel(tt, ExcelSaveFlags.SaveAsFiltered))
                    {
                        ShowInformationMsg("导出成功！");
                    }
                    else
                    {
                        ShowWarningMsg("导出失败！");
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("导出数据时出现异常！", ex);
            }
        }
        #endregion
    }
}
