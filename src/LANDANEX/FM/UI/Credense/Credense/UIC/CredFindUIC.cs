/*
 * Controls a voucher lookup dialog. The constructor wires the form's buttons, grid, combo and text
 * box to the handlers here. On Load, FillData fixes the accounting-period spinners and fills the
 * voucher-type combo, ShowCredData builds the grid from the form's lsCredense list, and the type
 * handler hides rows of other types. Typing a number selects matching visible rows, and selecting
 * a row writes its number back into the text box. OK checks the number, passes the chosen type id
 * and number to the form's OnFinded and closes the dialog, with the finded flag keeping that from
 * happening twice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using LANDANEX.FM.Model.Credense.Credense;
using LANDANEX.FM.Model.Credense.CredType;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.Credense.Credense.Forms;
using System.Text.RegularExpressions;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;

using LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.Credense.Credense.UIC
{
    class CredFindUIC : FMCredBaseUIC
    {
        private FMCredFindForm frmCredFind;

        private delegate void ShowCredDataDelegate();

        /// <summary>
        /// Stays null until FillData runs; while it is null or empty the type filter does nothing
        /// and ShowCredData adds no rows.
        /// </summary>
        private List<FMCredTypeModel> fmCredTypelist;

        /// <summary>
        /// Set once OK succeeds and never reset, so later OK calls on this instance return at once.
        /// </summary>
        private bool finded;

        public CredFindUIC(FMCredFindForm credFindForm)
            : base(credFindForm)
        {
            this.frmCredFind = credFindForm;

            this.frmCredFind.btnOK.Click += new EventHandler(btnOK_Click);
            this.frmCredFind.btnRefresh.Click += new EventHandler(btnRefresh_Click);
            this.frmCredFind.btnCancel.Click += new EventHandler(btnCancel_Click);
            this.frmCredFind.cmbCredType.SelectedValueChanged += new EventHandler(cmbCredType_SelectedValueChanged);
            this.frmCredFind.grdCred.SelectionChanged += new SelectionChangedEventHandler(grdCred_SelectionChanged);
            this.frmCredFind.grdCred.DoubleClick +=new EventHandler(grdCred_DoubleClick);
            this.frmCredFind.Load +=new EventHandler(FMCredFindForm_Load);
            this.frmCredFind.txtCredNO.TextChanged +=new EventHandler(txtCredNO_TextChanged);
            this.frmCredFind.grdCred.CellDoubleClick += new CellClickEventHandler(grdCred_CellDoubleClick);
        }


        /// <summary>
        /// Routes a cell double-click into the same OK path; e is not passed on because btnOK_Click
        /// does not read it.
        /// </summary>
        private void grdCred_CellDoubleClick(object sender, CellClickEventArgs e)
        { 
            btnOK_Click(sender,null);
        }



        /// <summary>
        /// 输入凭证号定位到凭证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txtCredNO_TextChanged(object sender, EventArgs e)

        {
            // Any exception while searching is caught and dropped, so typing never surfaces an
            // error; the search simply stops.
            try
            {
                // Empty text and "0" skip the search; setting Text to "" below raises this handler
                // again, and that call leaves here.
                if (this.frmCredFind.txtCredNO.Text == null 
                    || this.frmCredFind.txtCredNO.Text == ""
                    || this.frmCredFind.txtCredNO.Text == "0")
                {
                    return;
                }
                // With no vouchers on the form or no grid rows there is nothing to match, so the
                // typed number is cleared.
                if (this.frmCredFind.lsCredense == null
                    || this.frmCredFind.lsCredense.Count == 0)
                {
                    frmCredFind.txtCredNO.Text = "";
                    return;
                }
                if (frmCredFind.grdCred.ActiveSheet.RowCount == 0)
                {
                    frmCredFind.txtCredNO.Text = "";
                    return;
                }

                //查找凭证
                frmCredFind.grdCred.ActiveSheet.ClearSelection();

                // Only visible rows are compared, so a number matches within the type currently
                // shown; column 3 holds the voucher number in the bound table.
                for (int i = 0; i < frmCredFind.grdCred.ActiveSheet.RowCount; i++)
                {
                    if (frmCredFind.grdCred.ActiveSheet.Rows[i].Visible
                        && frmCredFind.grdCred.ActiveSheet.Cells[i, 3].Text == frmCredFind.txtCredNO.Text)
                    {
                        // The active row, active cell and scroll position move only when the match
                        // is not already active; in both cases the whole row is added to the
                        // selection, and every matching visible row gets selected, not just the
                        // first.
                        if (frmCredFind.grdCred.ActiveSheet.ActiveRowIndex != i)
                        {
                            frmCredFind.grdCred.ActiveSheet.ActiveRowIndex = i;
                            frmCredFind.grdCred.ActiveSheet.SetActiveCell(i, 2, false);
                            
                            
                            // Scrolls row i to the top-left of the first viewport.
                            frmCredFind.grdCred.ShowCell(0, 0, i, 2, VerticalPosition.Top, HorizontalPosition.Left);
                            frmCredFind.grdCred.ActiveSheet.AddSelection(i, 0, 1, frmCredFind.grdCred.ActiveSheet.ColumnCount);
                            
                            
                        }
                        else
                        {
                            frmCredFind.grdCred.ActiveSheet.AddSelection(i, 0, 1, frmCredFind.grdCred.ActiveSheet.ColumnCount);
                        }
                   
                    }
                }


             
            }
            catch (Exception)
            { 
            
            }
            
        
        
        
        
        }

        void grdCred_DoubleClick(object sender, EventArgs e)
        {
            btnOK_Click(sender,e);
        }

        void cmbCredType_SelectedValueChanged(object sender, EventArgs e)
        {

            try
            {


                // Changing the type first clears the typed number and any selection, because the
                // old selection may sit on rows that are about to be hidden.
                frmCredFind.txtCredNO.Text = "";
                frmCredFind.grdCred.ActiveSheet.ActiveRowIndex = -1;
                frmCredFind.grdCred.ActiveSheet.ClearSelection();

                List<FMCredTypeModel> lsCredType = fmCredTypelist;

                if (lsCredType != null && lsCredType.Count > 0)
                {
                    for (int i = 0; i < frmCredFind.grdCred.ActiveSheet.Rows.Count; i++)
                    {
                        // A row stays visible only when column 2, which ShowCredData fills with
                        // the type name, equals the combo's displayed text, so both must render
                        // the type name the same way.
                        if (frmCredFind.grdCred.ActiveSheet.Cells[i, 2].Text == frmCredFind.cmbCredType.Text)
                        {
                            frmCredFind.grdCred.ActiveSheet.Rows[i].Visible = true;
                        }
                        else
                        {
                            frmCredFind.grdCred.ActiveSheet.Rows[i].Visible = false;
                        }
                    }

                }

            }
            catch (Exception)
            {
            
            
            
            
            }
             
        
        
        }
        void grdCred_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A negative range row clears the number; otherwise the selected row's column-3 number
            // goes into the box, which runs the search in txtCredNO_TextChanged whenever the text
            // changes.
            if (e.Range.Row >= 0)
            {

                frmCredFind.txtCredNO.Text = frmCredFind.grdCred.ActiveSheet.Cells[e.Range.Row, 3].Text;
            }
            else
            {
                frmCredFind.txtCredNO.Text = "";

            }
        
        
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            frmCredFind.Close();
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            // A double-click on a cell raises both DoubleClick and CellDoubleClick; once the first
            // has found the voucher and closed the dialog, the second does nothing.
            if (finded)
            {
                return;
            }

            // Only strings of digits pass; an empty box, signs or spaces show the error and leave
            // the dialog open.
            Regex reg = new Regex(@"^[0-9]+$");
            if (!reg.Match(frmCredFind.txtCredNO.Text).Success)
            {
                ShowErrorMsg("凭证号填写有误或是未选择凭证!");
                return;
            }
            
            // The type comes from the combo, not from the grid row, so OnFinded gets the type
            // shown plus the typed number.
            int credTypeid = ((FMCredTypeModel)frmCredFind.cmbCredType.SelectedItem).CREDTYPEID;
            int credNo =Convert.ToInt32( frmCredFind.txtCredNO.Text);

            finded = true;
            frmCredFind.OnFinded(credTypeid, credNo);
            // Close follows OnFinded, so the form is still open while the result is handled.
            frmCredFind.Close();
        }

        void btnRefresh_Click(object sender, EventArgs e)
        {
            // Rebinds the grid from the form's same lsCredense list; the per-voucher queries run
            // again, but the type filter is not reapplied.
            ShowCredData(frmCredFind.lsCredense);
        }

        void FMCredFindForm_Load(object sender, EventArgs e)
        {
            try
            {

                // Order matters: FillData loads the types that ShowCredData needs to name each
                // voucher's type, and the filter runs last so it has rows to hide.
                this.FillData();
                this.ShowCredData(frmCredFind.lsCredense);
                cmbCredType_SelectedValueChanged(sender, e);
            }
            catch (Exception ex)
            {
                ShowErrorMsg("窗体加载时出现异常!", ex);
            }

        }

        /// <summary>
        /// Form loading is done in FMCredFindForm_Load, wired in the constructor, so this base hook
        /// stays empty.
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {

        }




        private void FillData()
        {

            int i = 0;
            #region 会计期间
            // AcctTerm is read as four year characters, then the month from index 5 to the end,
            // skipping index 4.
            decimal year = Convert.ToDecimal(BusinessParameters.AcctTerm.Substring(0, 4));
            decimal month = Convert.ToDecimal(BusinessParameters.AcctTerm.Substring(5, BusinessParameters.AcctTerm.Length - 5));
            // Both spinners are pinned to the current period: each range runs from the value to
            // value+1, the value is set and the control is made read-only.
            frmCredFind.udcYear.Minimum = year;
            frmCredFind.udcYear.Maximum = year + 1;
            frmCredFind.udcMonth.Minimum = month;
            frmCredFind.udcMonth.Maximum = month + 1;

            frmCredFind.udcYear.Value = year;
            frmCredFind.udcMonth.Value = month;
            frmCredFind.udcYear.ReadOnly = true;
            frmCredFind.udcMonth.ReadOnly = true;

            #endregion
            #region  填充凭证字
           // Types are added as model objects, so btnOK_Click can cast SelectedItem back to
           // FMCredTypeModel.
           List<FMCredTypeModel> lsCredType = CredTypeService.Select(BusinessParameters.AcctID);
            fmCredTypelist = lsCredType;
            for (i = 0; i < lsCredType.Count; i++)
            {
                frmCredFind.cmbCredType.Items.Add(lsCredType[i]);
            }
            if (frmCredFind.cmbCredType.Items.Count > 0)
            {
                // The first type is selected by default whenever any exist.
                frmCredFind.cmbCredType.SelectedIndex = 0;

            }
            #endregion

        }

        private void ShowCredData(List<FMCredenseModel> lsCred)
        {

            try
            {
                // A null list empties the grid instead of binding a table.
                if (lsCred == null)
                {
                    frmCredFind.grdCred.ActiveSheet.Rows.Count = 0;
                }
                else
                {
                    #region 处理数据
                    DataTable dtCredList = new DataTable();

                    // Column order fixes the grid indexes used elsewhere: column 2 holds the type
                    // name and column 3 the voucher number, while column 1, the accounting term,
                    // is hidden below with width 0.
                    dtCredList.Columns.Add("a");
                    dtCredList.Columns.Add("acctterm");
                    dtCredList.Columns.Add("credtypeid");
                    dtCredList.Columns.Add("credno");
                    dtCredList.Columns.Add("absname");
                    dtCredList.Columns.Add("funds");
                    dtCredList.Columns.Add("appnum");
                    dtCredList.Columns.Add("makedate");
                    dtCredList.Columns.Add("maker");

                    for (int i = 0; i < lsCred.Count; i++)
                    {

                        DataRow dr = dtCredList.NewRow();

                        //绑定业务名称

                        List<FMCredTypeModel> lsCredType = fmCredTypelist;
                        if (lsCredType != null && lsCredType.Count > 0)
                        {
                            for (int ictt = 0; ictt < lsCredType.Count; ictt++)
                            {
                                // A voucher gets a row only if its CREDTYPEID matches a cached
                                // type; the break stops at the first match, and unmatched vouchers
                                // are left out.
                                if (lsCredType[ictt].CREDTYPEID == lsCred[i].CREDTYPEID)
                                {

                                    string credId = ("" + lsCred[i].CREDID).Replace("'", "''");
                                    // Sums the funds of the voucher's items on the debit side,
                                    // with CREDID's quotes doubled for the literal.
                                    string fundsText = CredenseService.FindDataBySQL(string.Format("select  sum(t.funds) from t_fmcreditem t    where    t.credid='{1}' and t.dc='借' ", BusinessParameters.AcctID, credId)).Rows[0][0].ToString();
                                    // SUM over no rows yields a database null, whose ToString is
                                    // empty, so a voucher with no debit items shows 0.
                                    decimal funds = fundsText == "" ? 0 : Convert.ToDecimal(fundsText);
                                    // The abstract text is taken from the item with the lowest
                                    // recono, which is the voucher's first item; if there is no
                                    // such item the text stays empty.
                                    DataTable dtAbs = CredenseService.FindDataBySQL(string.Format("select  t.abstname from t_fmcreditem t    where  t.credid='{1}' and t.recono=(select min(i.recono) from t_fmcreditem i where i.credid='{1}' ) ", BusinessParameters.AcctID, credId));
                                    string absname = dtAbs.Rows.Count > 0 ? dtAbs.Rows[0][0].ToString() : "";

                                    dr["acctterm"] = lsCred[i].ACCTTERM;
                                    dr["credtypeid"] = lsCredType[ictt].CREDTYPENAME;
                                    dr["credno"] = Convert.ToString(lsCred[i].CREDNO);
                                    dr["absname"] = absname;
                                    dr["funds"] = funds;
                                    dr["appnum"] = Convert.ToString(lsCred[i].APPNUM);
                                    dr["makedate"] = lsCred[i].MAKEDATE;
                                    // The maker id is resolved to a user name through CAService.
                                    dr["maker"] = CAService.FindUser(lsCred[i].MAKER).Name;

                                    dtCredList.Rows.Add(dr);
                                    break;
                                }
                            }

                        }

                    }

                    frmCredFind.grdCred.DataSource = dtCredList;
                    // Widths are set after binding, because binding creates the columns; width 0
                    // hides column 1.
                    frmCredFind.grdCred.ActiveSheet.Columns[1].Width = 0;
                    frmCredFind.grdCred.ActiveSheet.Columns[2].Width = 60;
                    frmCredFind.grdCred.ActiveSheet.Columns[3].Width = 50;
                    frmCredFind.grdCred.ActiveSheet.Columns[4].Width = 130;
                    frmCredFind.grdCred.ActiveSheet.Columns[5].Width = 95;
                    frmCredFind.grdCred.ActiveSheet.Columns[6].Width = 45;
                    frmCredFind.grdCred.ActiveSheet.Columns[7].Width = 85;
                    frmCredFind.grdCred.ActiveSheet.Columns[8].Width = 85;

                    #endregion
                }
            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
