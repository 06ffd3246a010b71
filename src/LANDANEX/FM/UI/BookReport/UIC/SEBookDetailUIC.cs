/*
 * Sets up the shared book report form as a detail ledger view. On load it titles the form, inserts
 * a subject column after the first four report columns, and in onlyshow mode shrinks the form and
 * hides the query controls. Double-clicking the balance grid opens a single record through
 * CredenseBaseUIC, using the text of columns 0 and 2 of the report grid at the clicked row.
 */
using System;
using LANDANEX.DC;
using LANDANEX.DC.Model.Element;

using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using LANDANEX.FM.UI.BookReport.Forms;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.UI.Credense.Credense.UIC;


namespace LANDANEX.FM.UI.BookReport.UIC
{
    /// <summary>
    /// Adds the detail-ledger layout and the double-click drill-down to the handling that
    /// SEBookBaseUIC already provides for the SEBookForm passed to the constructor.
    /// </summary>
    class SEBookDetailUIC : SEBookBaseUIC
    {
        public SEBookDetailUIC(SEBookForm reportform)
            : base(reportform)
        {
            // Subscribed in the constructor so the drill-down works from the form's first display.
            // The handler uses only the clicked row index, and it reads that row from grdReport.
            this.mSEQueryForm.grdBalance.CellDoubleClick += new CellClickEventHandler(grdTotalBalance_CellDoubleClick);
        }

        #region overrides of ReportUIChandler
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // The base load runs first. The width copy below reads Columns[3], so the report
                // grid must already have at least four columns by this point.
                base.OnFormLoad(e);
                this.mSEQueryForm.Text = "明细账";
                mSEQueryForm.lblTitle.Text = "明细账";
                #region arranges the columns in the report grid
                // Inserts one column at index 4. Its header is set in row 0 of the column header.
                this.mSEQueryForm.grdReport.Columns.Add(4, 1);
                this.mSEQueryForm.grdReport.ColumnHeader.Cells.Get(0, 4).Value = "科目";
                this.mSEQueryForm.grdReport.Columns[4].Width = mSEQueryForm.grdReport.Columns[3].Width;
                #endregion
                // In onlyshow mode the form only displays results: subject, element, date and
                // option controls are hidden so the query cannot be changed.
                if (this.mSEQueryForm.onlyshow == true)
                {
                    // Scales the form to 80%, rounded by Convert.ToInt32; for example, a width of
                    // 1000 becomes 800.
                    this.mSEQueryForm.Width = Convert.ToInt32(this.mSEQueryForm.Width * 0.8);
                    this.mSEQueryForm.Height = Convert.ToInt32(this.mSEQueryForm.Height * 0.8);
                    this.mSEQueryForm.cboSubjectList.Visible = false;
                    this.mSEQueryForm.cboSubjEltSelect.Visible = false;
                    this.mSEQueryForm.chkCredence.Visible = false;
                    this.mSEQueryForm.chkValue.Visible = false;
                    this.mSEQueryForm.lblSubject.Visible = false;
                    this.mSEQueryForm.lbSelectEltName.Visible = false;
                    this.mSEQueryForm.lblDate.Visible = false;
                    this.mSEQueryForm.label3.Visible = false;
                    this.mSEQueryForm.datStart.Visible = false;
                    this.mSEQueryForm.datEnd.Visible = false;
                    this.Refresh();
                }
            }
            catch (Exception exc)
            {
                // Load errors are shown to the user with the form as owner and are not rethrown,
                // so the form stays open even if the layout steps did not finish.
                MessageBoxEx.ShowEx(this.mSEQueryForm, exc, "窗体加载出现异常！");
            }
        }
        #endregion

        private void grdTotalBalance_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            // Row e.Row is looked up in grdReport, and the texts of columns 0 and 2 are passed as
            // the two arguments.
            CredenseBaseUIC.ShowOneCredense(mSEQueryForm.grdReport.Cells[e.Row, 0].Text,
                mSEQueryForm.grdReport.Cells[e.Row,2].Text);
        }
    }
}
