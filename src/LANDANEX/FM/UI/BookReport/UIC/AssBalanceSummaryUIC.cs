/*
 * Specialises the shared summary report controller for the balance summary: on form load it sets
 * the window caption, the title label and one grid header text, then runs the base load.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using LANDANEX.FM.UI.BookReport.Forms;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;

namespace LANDANEX.FM.UI.BookReport.UIC
{
    class AssBalanceSummaryUIC : AssSummaryBaseUIC
    {

        public AssBalanceSummaryUIC(AssSummaryForm reportform) :
            base(reportform)
        {

        }

        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                this.AssSummaryform.Text = "结余汇总表";
                this.AssSummaryform.lblTitle.Text = "结余汇总表";
                // Header row 0, column 2 is relabelled before base.OnFormLoad runs, and an
                // exception in either step is shown in a message box instead of propagating.
                this.AssSummaryform.grdReport.ColumnHeader.Cells.Get(0, 2).Value = "结余金额";
                              
                base.OnFormLoad(e);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(AssSummaryform, ex, "窗体加载出现异常！");
            }
        }
    }
}
