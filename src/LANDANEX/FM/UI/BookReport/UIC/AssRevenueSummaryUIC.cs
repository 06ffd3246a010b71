/*
 * Sets up the shared summary form as a revenue summary report. On load it sets the window caption,
 * the heading label and one grid header cell, then runs the base load logic. Any exception raised
 * during load, including one from the base class, is caught and shown in a message box owned by
 * the form.
 */
using System;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.BookReport.Forms;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;

namespace LANDANEX.FM.UI.BookReport.UIC
{
    /// <summary>
    /// 收入汇总表UIC类
    /// </summary>
    class AssRevenueSummaryUIC : AssSummaryBaseUIC
    {
 

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="reportform">应用BookReport下的AssSummaryForm窗口</param>
        public AssRevenueSummaryUIC(AssSummaryForm reportform)
            : base(reportform)
        {
        }



        /// <summary>
        /// OnFormLoad 函数
        /// </summary>
        /// <param name="e">上传的EventArgs</param>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {              
                this.AssSummaryform.Text = "收入汇总表";
                this.AssSummaryform.lblTitle.Text = "收入汇总表";
                // Column 2 of header row 0 is relabelled before base.OnFormLoad runs.
                this.AssSummaryform.grdReport.ColumnHeader.Cells.Get(0, 2).Value = "收入金额";
                base.OnFormLoad(e);
                
            }
            catch (Exception ex)
            {

                MessageBoxEx.ShowEx(this.AssSummaryform, ex, "窗体加载出现异常！");
            }
        }

        
    }

}
