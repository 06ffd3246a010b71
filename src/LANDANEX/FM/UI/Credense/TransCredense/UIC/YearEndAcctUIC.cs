/*
 * Drives a year-end closing form that lists account subjects in one grid and shows per-subject
 * auxiliary balances in a second grid. On load the subjects are read into the first grid, and a
 * selection there rebuilds the second grid's columns from the subject's element definitions before
 * filling its rows from a balance query. Toolbar buttons, matched by their text, recompute
 * balances, close the year, undo the close or close the form. Column 0 of the first grid holds the
 * subject ID that every later step reads back. The column Tags of the second grid carry element
 * models between InitCredItemGrid and the selection handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Infragistics.Win.UltraWinToolbars;
using LANDANEX.FM.UI.Credense.TransCredense.Forms;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.Model.Credense;
using LANDANEX.FM.Model.BookReport;
using LANDANEX.DC;

namespace LANDANEX.FM.UI.Credense.TransCredense.UIC
{
    /// <summary>
    /// Controller for YearEndAcctForm that keeps both grids and the toolbar in step.
    /// </summary>
    internal class YearEndAcctUIC : FMTranBaseUIC
    {
        private YearEndAcctForm _YearEndAcctForm;
        /// <summary>
        /// Row last handled by the selection handler; starting at -1 lets the first selection
        /// always load.
        /// </summary>
        private int oldRowIndex;
        /// <summary>
        /// Hooks the toolbar and first-grid selection events, so the form's controls must already
        /// exist here.
        /// </summary>
        public YearEndAcctUIC(YearEndAcctForm frmYearEndAcct)
            : base(frmYearEndAcct)
        {
            this._YearEndAcctForm = frmYearEndAcct;
            this.oldRowIndex = -1;
            this._YearEndAcctForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(this.tlbMain_ToolClick);
            this._YearEndAcctForm.fpSpread1.SelectionChanged += new SelectionChangedEventHandler(this.fpSpread1_SelectionChanged);

        }

        internal override void OnFormLoad( EventArgs e)
        {
            try
            {
                base.OnFormLoad(e);
                // Columns 4, 5, 6 and 8 receive values from the balance fields in CalValue; column
                // 7 holds a direction and is left unformatted.
                SetCellDicimalType(this._YearEndAcctForm.fpSpread1, 4, "-", 15, 2);
                SetCellDicimalType(this._YearEndAcctForm.fpSpread1, 5, "-", 15, 2);
                SetCellDicimalType(this._YearEndAcctForm.fpSpread1, 6, "-", 15, 2);

                SetCellDicimalType(this._YearEndAcctForm.fpSpread1, 8, "-", 15, 2);
                // Runs after the column formats are set; it fills rows and also triggers the first
                // load of the auxiliary grid.
                SetSubjectInfo();
            }
            catch (Exception ex)
            {
                // SetSubjectInfo has no catch of its own, so its exceptions are reported here.
                ShowErrorMsg("初始化时发生异常！", ex);
            }

        }

        #region 控件事件
        /// <summary>
        /// 选中行改变事件   显示科目余额信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                this._YearEndAcctForm.Cursor = Cursors.WaitCursor;
                // Repeated selection events on the same active row are ignored, so the auxiliary
                // grid is only rebuilt when the row changes.
                if (this.oldRowIndex != this._YearEndAcctForm.fpSpread1.ActiveSheet.ActiveRowIndex)
                {
                    this.oldRowIndex = this._YearEndAcctForm.fpSpread1.ActiveSheet.ActiveRowIndex;
                    // The subject ID comes from column 0 of the event's range row; int.Parse
                    // throws on empty or non-numeric text, and the catch below reports it.
                    int subjectID = int.Parse(this._YearEndAcctForm.fpSpread1.ActiveSheet.Cells[e.Range.Row,0].Text);

                    InitCredItemGrid(subjectID);
                    // Two columns means InitCredItemGrid found no elements for this subject, so
                    // the grid keeps just direction and balance with zero rows.
                    if (this._YearEndAcctForm.fpSpread2.ActiveSheet.ColumnCount == 2)
                    {
                        return;
                    }
                    // Element field codes are collected in column order; the query result is read
                    // by position, so its columns must follow the same order.
                    List<string> pParams = new List<string>();

                    int pColCount = this._YearEndAcctForm.fpSpread2.ActiveSheet.ColumnCount;
                    for (int i = 0; i <pColCount - 2; i++)
                    {
                        FMSubjeltModel objModel = (FMSubjeltModel)this._YearEndAcctForm.fpSpread2.ActiveSheet.Columns[i].Tag;
                        pParams.Add(objModel.REFFIELDCODE);
                    }

                 
                        // The close date is the first four characters of the account term followed
                        // by "-13-32".
                        DataTable dtSubj = AcctBookService.GetSubjectElementBalanceByCloseDate(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID,
                      subjectID, pParams, LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctTerm.Substring(0, 4) + "-13-32", true);
                        if (dtSubj != null)
                        {
                            int pRowCount = dtSubj.Rows.Count;
                            this._YearEndAcctForm.fpSpread2.ActiveSheet.RowCount = pRowCount;
                            // This initial instance is replaced on each lookup below.
                            ElementItem pElemAche = new ElementItem();
                            for (int i = 0; i < pRowCount; i++)
                            {

                                for (int j = 0; j < pColCount - 2; j++)
                                {
                                    FMSubjeltModel objModel = (FMSubjeltModel)this._YearEndAcctForm.fpSpread2.ActiveSheet.Columns[j].Tag;
                                    // Columns whose element has a code show the looked-up item;
                                    // other columns copy the raw query value.
                                    if (objModel.ACCTELTCODE != null && objModel.ACCTELTCODE != "")
                                    {
                                        // Convert.ToInt32 throws if the result cell is null or
                                        // non-numeric, which ends the fill through the outer
                                        // catch.
                                        pElemAche = FMPTElementService.GetSingleElementItemByEltCode(objModel.REFFIELDCODE, this.AcctID, Convert.ToInt32(dtSubj.Rows[i][j]));
                                        if (pElemAche.ElementItemCode != null)
                                        {
                                            //代码加名称显示
                                            this._YearEndAcctForm.fpSpread2.ActiveSheet.Cells[i, j].Value = "[" + pElemAche.ElementItemCode + "]" + pElemAche.ElemnetItemName;
                                        }
                                        else
                                        {
                                            this._YearEndAcctForm.fpSpread2.ActiveSheet.Cells[i, j].Value = pElemAche.ElemnetItemName;
                                        }
                                        // The tag keeps the item ID while the cell shows text.
                                        this._YearEndAcctForm.fpSpread2.ActiveSheet.Cells[i, j].Tag = pElemAche.ElementItemID;
                                    }
                                    else
                                    {
                                        this._YearEndAcctForm.fpSpread2.ActiveSheet.Cells[i, j].Value = dtSubj.Rows[i][j];
                                        this._YearEndAcctForm.fpSpread2.ActiveSheet.Cells[i, j].Tag = dtSubj.Rows[i][j];
                                    }
                                }
                                // The last two result columns are direction and balance, copied
                                // without lookup.
                                this._YearEndAcctForm.fpSpread2.ActiveSheet.Cells[i, pColCount - 2].Value = dtSubj.Rows[i][pColCount - 2];
                                this._YearEndAcctForm.fpSpread2.ActiveSheet.Cells[i, pColCount - 1].Value = dtSubj.Rows[i][pColCount - 1];

                            }
                            for (int i = 0; i < pColCount - 2; i++)
                            {
                                this._YearEndAcctForm.fpSpread2.ActiveSheet.Columns[i].Width =100;
                                // The final width is the preferred width measured from the
                                // contents just written.
                                this._YearEndAcctForm.fpSpread2.ActiveSheet.Columns[i].Width = this._YearEndAcctForm.fpSpread2.ActiveSheet.GetPreferredColumnWidth(i);                                
                            }

                        }

                
                }


            }
            catch (Exception ex)
            {
                ShowErrorMsg("显示科目余额信息时发生异常！", ex);
            }
            finally
            {
                this._YearEndAcctForm.Cursor = Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        /// 按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlbMain_ToolClick(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Buttons are matched by their visible text, so renaming a button stops its
                // action; unmatched texts do nothing.
                switch (e.ClickedItem.Text)
                {
                    case "余额":
                        CalValue();
                        break;
                    case "年结":
                  
                        YearClose();
                        break;
                     case "反结":
                        YearUnClose();
                        break;
                    case "关闭":
                        this._YearEndAcctForm.Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                // YearUnClose has no try block, so its exceptions reach this catch.
                ShowErrorMsg(ex.Message, ex);
            }
        }
        /// <summary>
        /// Undoes the year close for the current account; on failure the service fills errMsg,
        /// which is shown instead of the success message.
        /// </summary>
        private void YearUnClose()
        {


            string errMsg = "";

            if (!CreateAndCloseAccountService.CancelYearCloseAccount(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, ref errMsg))
            {
                this.ShowInformationMsg(errMsg);

                return;
            }
            this.ShowInformationMsg("反结成功！");

        }
        /// <summary>
        /// 年结
        /// </summary>
        private void YearClose()
        {
            try
            {
                this._YearEndAcctForm.Cursor = Cursors.WaitCursor;

                string errMsg = "";

                // Only subjects currently listed in the first grid are sent, so subjects skipped
                // by SetSubjectInfo are not included.
                List<int> pSubjectIDs =this.GetCurSubjectID();
                if (!CreateAndCloseAccountService.YearCloseAccount(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID, pSubjectIDs, ref errMsg))              
                {
                    // A false return shows the service's message and skips the success message.
                    this.ShowInformationMsg(errMsg);
                    return;
                }
                this.ShowInformationMsg("年结成功！");


            }
            catch (Exception ex)
            {
                ShowErrorMsg("年结时发生异常！", ex);
            }
            finally
            {
                this._YearEndAcctForm.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 算余额
        /// </summary>
        private void CalValue()
        {
            try
            {

                // Each row is queried by its column 0 ID and columns 3 to 8 are overwritten. An
                // exception stops the loop, so earlier rows keep the new values and later rows
                // keep the old ones.
                int rowCount = this._YearEndAcctForm.fpSpread1.ActiveSheet.RowCount;
                for (int i = 0; i < rowCount; i++)
                {
                    SubjBalance pSubBlc = AcctBookService.GetSubjectBalanceByCloseDate(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID,
                        Convert.ToInt32(this._YearEndAcctForm.fpSpread1.ActiveSheet.Cells[i, 0].Text),
                        LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctBeginDate.Substring(0, 5) + "13-32", false);

                    // Column mapping: 3 opening direction, 4 opening value, 5 debit total, 6
                    // credit total, 7 closing direction, 8 closing value.
                    this._YearEndAcctForm.fpSpread1.ActiveSheet.Cells[i, 3].Value = pSubBlc.OpenBlc.DC;
                    this._YearEndAcctForm.fpSpread1.ActiveSheet.Cells[i, 4].Value = pSubBlc.OpenBlc.BlcValue;
                    this._YearEndAcctForm.fpSpread1.ActiveSheet.Cells[i, 5].Value = pSubBlc.CloseBlc.DebtAddup;
                    this._YearEndAcctForm.fpSpread1.ActiveSheet.Cells[i, 6].Value = pSubBlc.CloseBlc.CrdtAddup;
                    this._YearEndAcctForm.fpSpread1.ActiveSheet.Cells[i, 7].Value = pSubBlc.CloseBlc.DC;
                    this._YearEndAcctForm.fpSpread1.ActiveSheet.Cells[i, 8].Value = pSubBlc.CloseBlc.BlcValue;



                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message, ex);
            }
        }

        /// <summary>
        /// 设置科目信息
        /// </summary>
        private void SetSubjectInfo()
        {
            try
            {
                this._YearEndAcctForm.Cursor = Cursors.WaitCursor;
                // A null or empty result leaves the first grid as it was.
                List<FMSubjectBlcModel> pSubjectList = FMSubjectBlcService.FindAllFMSubjectBlc(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID);
                if (pSubjectList != null && pSubjectList.Count > 0)
                {
                    int pRowCount = pSubjectList.Count;
                    // Rows are cleared and then added one at a time, so the grid row index matches
                    // the list index.
                    this._YearEndAcctForm.fpSpread1.ActiveSheet.RowCount = 0;


                    for (int i = 0; i < pRowCount; i++)
                    {
                        // The loop stops at the first code starting with "4" or "5" instead of
                        // skipping it. For codes 1001, 2001, 4001, 6001, only the first two rows
                        // are added, so the result depends on the list order.
                        if (pSubjectList[i].SUBJCODE.StartsWith("4") || pSubjectList[i].SUBJCODE.StartsWith("5"))
                        {
                            break;
                        }
                        this._YearEndAcctForm.fpSpread1.ActiveSheet.AddRows(i, 1);
                        this._YearEndAcctForm.fpSpread1.ActiveSheet.Cells[i, 0].Value = pSubjectList[i].SUBJID.ToString();
                        this._YearEndAcctForm.fpSpread1.ActiveSheet.Cells[i, 1].Value = pSubjectList[i].SUBJCODE;
                        this._YearEndAcctForm.fpSpread1.ActiveSheet.Cells[i, 2].Value = pSubjectList[i].SUBJNAME;
                        this._YearEndAcctForm.fpSpread1.ActiveSheet.Cells[i, 3].Value = pSubjectList[i].INITDC;
                        this._YearEndAcctForm.fpSpread1.ActiveSheet.Cells[i, 4].Value = pSubjectList[i].INITVALUE;
                        // Debit, credit and closing value start at zero until the balance button
                        // runs CalValue.
                        this._YearEndAcctForm.fpSpread1.ActiveSheet.Cells[i, 5].Value = 0;
                        this._YearEndAcctForm.fpSpread1.ActiveSheet.Cells[i, 6].Value = 0;
                        this._YearEndAcctForm.fpSpread1.ActiveSheet.Cells[i, 7].Value = pSubjectList[i].ENDDC;
                        this._YearEndAcctForm.fpSpread1.ActiveSheet.Cells[i, 8].Value = 0;

                    }
                    // A synthetic selection event with row 0 in its range loads the auxiliary grid
                    // for the first subject; the handler reads only the range row and the active
                    // row.
                    this.fpSpread1_SelectionChanged(this, new SelectionChangedEventArgs(new SpreadView(), new CellRange(0,1,1,1)));

                }
            }
            finally
            {
                this._YearEndAcctForm.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 初始化辅助核算面板
        /// </summary>
        private void InitCredItemGrid(int subjectID)
        {
            try
            {
                // Each element definition becomes one leading column of the auxiliary grid.
                List<FMSubjeltModel> pSubjEltModelList = FMSubjEltService.FindAllFMSubjelt(subjectID);

                // A null list leaves the auxiliary grid's current columns and rows untouched.
                if (pSubjEltModelList == null)
                {
                    return;
                }

                if (pSubjEltModelList.Count == 0)
                {

                    // With no elements, the grid is reduced to the direction and balance columns.
                    // The selection handler uses this count of two to skip the balance query.
                    this._YearEndAcctForm.fpSpread2.ActiveSheet.ColumnCount = 2;
                    this._YearEndAcctForm.fpSpread2.ActiveSheet.ColumnHeader.Cells[0, 0].Text = "方向";
                    this._YearEndAcctForm.fpSpread2.ActiveSheet.Columns[0].Width = 50;

                    this._YearEndAcctForm.fpSpread2.ActiveSheet.ColumnHeader.Cells[0, 1].Text = "余额";
                    this._YearEndAcctForm.fpSpread2.ActiveSheet.Columns[1].Width = 100;
                    this._YearEndAcctForm.fpSpread2.ActiveSheet.RowCount = 0;
                    return;

                }
                int pColumnCount = pSubjEltModelList.Count;
                // Element columns come first, then direction and balance. With three elements
                // there are five columns: direction at index 3 and balance at index 4.
                this._YearEndAcctForm.fpSpread2.ActiveSheet.ColumnCount = pColumnCount + 2;
                for (int i = 0; i < pColumnCount; i++)
                {
                   

                    this._YearEndAcctForm.fpSpread2.ActiveSheet.Columns[i].CellType = new TextCellType();                
                    this._YearEndAcctForm.fpSpread2.ActiveSheet.ColumnHeader.Cells[0, i].Value = pSubjEltModelList[i].ACCTELTNAME;
                    this._YearEndAcctForm.fpSpread2.ActiveSheet.ColumnHeader.Cells[0, i].Tag = pSubjEltModelList[i].ACCTELTCODE;
                    // The selection handler reads this model back to get the field codes and
                    // decide whether to look up an element item.
                    this._YearEndAcctForm.fpSpread2.ActiveSheet.Columns[i].Tag = pSubjEltModelList[i];
                }
                SetCellDicimalType(this._YearEndAcctForm.fpSpread2, pColumnCount + 1, "-", 15, 2);
                this._YearEndAcctForm.fpSpread2.ActiveSheet.ColumnHeader.Cells[0, pColumnCount].Text = "方向";
                this._YearEndAcctForm.fpSpread2.ActiveSheet.ColumnHeader.Columns[pColumnCount].Width = 40;
                this._YearEndAcctForm.fpSpread2.ActiveSheet.Columns[pColumnCount].HorizontalAlignment = CellHorizontalAlignment.Center;


                this._YearEndAcctForm.fpSpread2.ActiveSheet.ColumnHeader.Cells[0, pColumnCount + 1].Text = "余额";
                this._YearEndAcctForm.fpSpread2.ActiveSheet.ColumnHeader.Columns[pColumnCount + 1].Width = 100;
                // Rows are cleared here; the selection handler repopulates them after this
                // returns.
                this._YearEndAcctForm.fpSpread2.ActiveSheet.RowCount = 0;
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged so the calling handler reports it.
                throw;
            }
        }


        /// <summary>
        /// 获取所有行科目ID集合
        /// </summary>
        /// <returns></returns>
        private List<int> GetCurSubjectID()
        {
            // Collects the column 0 IDs of all rows, skipping empty cells; non-numeric text makes
            // Convert.ToInt32 throw into YearClose's catch.
            List<int> pSubjectIDs = new List<int>();
            for (int i = 0; i < this._YearEndAcctForm.fpSpread1.ActiveSheet.RowCount; i++)
            {
                if (!string.IsNullOrEmpty(this._YearEndAcctForm.fpSpread1.ActiveSheet.Cells[i, 0].Text))
                {
                    pSubjectIDs.Add(Convert.ToInt32(this._YearEndAcctForm.fpSpread1.ActiveSheet.Cells[i, 0].Text));
                }
            }
            return pSubjectIDs;
            
        }
    }
}
