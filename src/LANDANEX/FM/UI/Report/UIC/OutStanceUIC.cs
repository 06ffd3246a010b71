/*
 * Turns the generic query report form into the expenditure report (支出情况表). It sets the title label
 * before the base load runs, then sets the window caption and renames the third column header to
 * the expenditure amount.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.BLL;
using LANDANEX.FM.UI.BasicUIC;

namespace LANDANEX.FM.UI.Report.UIC
{
    class OutStanceUIC : QueryReportUIC
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="reportform">报表窗体</param>
        public OutStanceUIC(ReportForm reportform)
            : base(reportform)
        {
            this.mReportForm = reportform;
        }

        #region 事件处理
        /// <summary>
        /// 窗体的Load事件处理
        /// </summary>
        /// <param name="e">默认事件参数</param>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                mReportForm.lblTitle.Text = "支出情况表";
                base.OnFormLoad(e);
                mReportForm.Text = "支出情况表";
                mReportForm.grdReport.ColumnHeader.Cells[0, 2].Text = "支出金额";
            }
            catch (Exception ex)
            {
                // Load errors are shown in a message box owned by the report form instead of
                // propagating.
                MessageBoxEx.ShowEx(mReportForm, ex, "窗体加载出现异常！");
            }
        }

        #endregion


    }
}
