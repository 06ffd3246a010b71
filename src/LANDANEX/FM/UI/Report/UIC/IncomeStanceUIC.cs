/*
 * Gives the income report form a fixed title and window caption, on top of the shared query-report
 * behaviour.
 */
using System;
using System.Windows.Forms;
using LANDANEX.FM.UI.BasicUIC;
using Raltetec.Tools.Controls.DateTimeEx;
using LANDANEX.Framework;

namespace LANDANEX.FM.UI.Report.UIC
{
    class IncomeStanceUIC : QueryReportUIC
    {
        public IncomeStanceUIC(ReportForm reportform) : base(reportform) {
            this.mReportForm = reportform;
        }
        internal override void OnFormLoad(EventArgs e)
        {
            // Set before the base load, so the label keeps this text only when no query template
            // is configured.
            mReportForm.lblTitle.Text = "收入情况表";
            base.OnFormLoad(e);
            mReportForm.Text = "收入情况表";
        }
    }
}
