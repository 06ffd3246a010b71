/*
 * Sets up the payout variant of the shared element summary report. On load it puts payout wording
 * into the window caption, the title label and the third report column header, then runs the base
 * load. Errors are shown in a message box over the form.
 */
using System;
using System.Windows.Forms;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.UI.BookReport.Forms;
using LANDANEX.FM.UI.BasicForm;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using LANDANEX.FM.Model;
using LANDANEX.Framework;
using Infragistics.Win.UltraWinTree;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using Raltetec.Tools.Controls.DateTimeEx;
using LANDANEX.FM.UI.ReportPrint;

namespace LANDANEX.FM.UI.BookReport.UIC
{
    class AssPayOutSummaryUIC : AssSummaryBaseUIC
    {
        public AssPayOutSummaryUIC(AssSummaryForm reportform)
            : base(reportform)
        { }

        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                AssSummaryform.Text = "支出汇总表";
                AssSummaryform.lblTitle.Text = "支出汇总表";
                AssSummaryform.grdReport.ColumnHeader.Cells.Get(0, 2).Value = "支出金额";
                // This runs after the captions are set, so when a query template exists its name
                // replaces the title set above.
                base.OnFormLoad(e);
                

            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this.AssSummaryform, ex, "窗体加载出现异常！");
            }
        }

    }
}
