/*
 * Runs the grid of a voucher template's item lines. It loads stored items into a FarPoint sheet
 * and lets the user fill the subject, summary, direction and element columns through pickers,
 * typing or a floating select button. It then writes the rows back through the item and template
 * services. Column 0 holds the item ID ("0" for a row not yet stored, blank for an unused row),
 * column 3 carries the subject ID in its Tag, and each column from 6 on carries an FMElementModel
 * in its column Tag. OnFormLoad calls FillData to build columns and rows, grid events edit cells
 * and call InitDataRow, and Save runs GetModels, SaveCredMouldItem, FillData and Tidy in that
 * order, with isNotSave and the deletion queue shared by all handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.Credense.CredMould.Forms;
using LANDANEX.FM.Model.Credense.CredMould;
using LANDANEX.DC;
using FarPoint.Win.Spread;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.UI.Credense.Credense.Forms;
using LANDANEX.Framework;
using LANDANEX.FM.Model.Credense.Credense;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.Credense.CredMould.UIC
{
    /// <summary>
    /// Controller bound to one FMCredMouldItemForm. The sheet is the working state:
    /// lstCredMouldItem is rebuilt from it by GetModels on each save.
    /// </summary>
    internal class FMCredMouldItemUIC:FMCredBaseUIC
    {
        #region 属性

        private FMCredMouldItemForm mFMCredMouldItemForm;
        /// <summary>
        /// 模板分录窗体
        /// </summary>
        internal FMCredMouldItemForm FMCredMouldItemForm
        {
            get { return mFMCredMouldItemForm; }
            set { mFMCredMouldItemForm = value; }
        }

        /// <summary>
        /// The template whose items are edited. Its CREDMOULDID is 0 until the template itself is
        /// stored, and that value decides whether saving adds a whole template or individual items.
        /// </summary>
        private FMCredMouldModel fmCredMouldModel;
        /// <summary>
        /// 凭证模板主数据
        /// </summary>
        internal FMCredMouldModel CredMouldModel
        {
            get { return fmCredMouldModel; }
            set { fmCredMouldModel = value; }
        }

        private FMCredMouldItemModel fmCredMouldItemModel;
        /// <summary>
        /// 凭证模板明细数据
        /// </summary>
        internal FMCredMouldItemModel CredMouldItemModel
        {
            get { return fmCredMouldItemModel; }
            set { fmCredMouldItemModel = value; }
        }

        /// <summary>
        /// Items as last loaded or as last built from the sheet. FillData may put the template's
        /// own FMCredMouldItems list object here, and GetModels clears and refills this same list.
        /// </summary>
        private List<FMCredMouldItemModel> lstCredMouldItem;
        /// <summary>
        /// 凭证模板明细数据集合
        /// </summary>
        internal List<FMCredMouldItemModel> CredMouldItems
        {
            get { return lstCredMouldItem; }
            set { lstCredMouldItem = value; }
        }

        /// <summary>
        /// Sheet of the form's grid; all cell reads and writes go through it.
        /// </summary>
        private FarPoint.Win.Spread.SheetView fpsCredMouldItem;
        /// <summary>
        /// IDs of rows removed with DeleteRow. They are deleted in the database only on the next
        /// successful save, and FillData empties the queue.
        /// </summary>
        private List<int> lstDeleteItems;
        /// <summary>
        /// Unsaved-changes flag. Edits and row deletions set it, a successful save or Clear clears
        /// it, and FormClosing checks it.
        /// </summary>
        private bool isNotSave;
        #endregion

        #region 方法
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="businessForm"></param>
        public FMCredMouldItemUIC(FMCredMouldItemForm businessForm):base(businessForm)
        {
            try
            {
                // FillData and saving read the template from the field set below, so the form's
                // CredMouldModel is expected to be set before this controller is built.
                this.mFMCredMouldItemForm = businessForm;
                this.fpsCredMouldItem = mFMCredMouldItemForm.drdCredMouldItem_Sheet1;
                this.fmCredMouldModel = mFMCredMouldItemForm.CredMouldModel;

                this.mFMCredMouldItemForm.btnSelect.Visible = false;
                // btnSelectHide is attached before the dispatcher, so a toolbar click first hides
                // the floating select button and then runs the command.
                this.mFMCredMouldItemForm.tsToolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(btnSelectHide);
                this.mFMCredMouldItemForm.tsToolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(tlmManager_ToolClick);
                // Change, EnterCell, CellClick and KeyPress drive editing. The scroll and resize
                // events only hide or move the floating button so that it stays over the active
                // cell.
                this.mFMCredMouldItemForm.drdCredMouldItem.Change += new ChangeEventHandler(drdCredMouldItem_Change);
                this.mFMCredMouldItemForm.drdCredMouldItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(drdCredMouldItem_KeyPress);
                this.mFMCredMouldItemForm.drdCredMouldItem.EnterCell += new EnterCellEventHandler(drdCredMouldItem_EnterCell);
                this.mFMCredMouldItemForm.drdCredMouldItem.ColumnWidthChanged += new ColumnWidthChangedEventHandler(drdCredMouldItem_ColumnWidthChanged);
                this.mFMCredMouldItemForm.drdCredMouldItem.RowHeightChanged += new RowHeightChangedEventHandler(drdCredMouldItem_RowHeightChanged);
                this.mFMCredMouldItemForm.drdCredMouldItem.LeftChange += new LeftChangeEventHandler(drdCredMouldItem_LeftChange);
                this.mFMCredMouldItemForm.drdCredMouldItem.TopChange += new TopChangeEventHandler(drdCredMouldItem_TopChange);
                this.mFMCredMouldItemForm.drdCredMouldItem.LeaveCell += new LeaveCellEventHandler(drdCredMouldItem_LeaveCell);
                this.mFMCredMouldItemForm.drdCredMouldItem.CellClick += new CellClickEventHandler(drdCredMouldItem_CellClick);
                this.mFMCredMouldItemForm.FormClosing += new System.Windows.Forms.FormClosingEventHandler(mFMCredMouldItemForm_FormClosing);
                this.mFMCredMouldItemForm.btnSelect.Click += new EventHandler(btnSelect_Click);
                this.mFMCredMouldItemForm.btnSelect.Leave += new EventHandler(btnSelect_Leave);

                this.lstDeleteItems = new List<int>();
                this.isNotSave = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // FillData(true) builds the element columns and their Tags, which GetElement and
                // GetModels read later, so it has to run before any editing.
                base.OnFormLoad(e);
                FillData(true);
                this.mFMCredMouldItemForm.drdCredMouldItem.Focus();
                // The cursor starts in the subject column (3) in edit mode, because the other rows
                // stay closed until row 0 has a subject.
                fpsCredMouldItem.ActiveColumnIndex = 3;
                mFMCredMouldItemForm.drdCredMouldItem.EditMode = true;
            }
            catch (Exception ex)
            {
                // A load error is shown as a message and not rethrown, so the form still opens
                // with whatever was filled.
                ShowErrorMsg("窗体加载时出现异常!", ex);
            }
        }

        #region 控件事件处理

        /// <summary>
        /// Handles the floating button over the active cell. It asks GetElement for a value for the
        /// active column and writes it back, with the chosen ID in the cell Tag. An empty code from
        /// GetElement means nothing was chosen; the button and edit mode are then kept so the user
        /// can try again.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            int colIndex = this.fpsCredMouldItem.ActiveColumnIndex;
            int rowIndex = this.fpsCredMouldItem.ActiveRowIndex;
            if (colIndex != 0)
            {
                ElementItem eltItem = GetElement(colIndex);
                if (eltItem.ElementItemCode != null && eltItem.ElementItemCode != "")
                {
                    if (colIndex == 3)
                    {
                        // Subject cells use GetSubjName's text, which includes parent subject
                        // names, rather than the picker's own name.
                        this.fpsCredMouldItem.Cells[rowIndex, 3].Value = GetSubjName(eltItem.ElementItemCode);
                    }
                    else if (colIndex == 4)
                    {
                        this.fpsCredMouldItem.Cells[rowIndex, 4].Text = eltItem.ElemnetItemName;
                    }
                    else
                    {
                        // Other columns show "[code]name". For example, code 01 and name Sales
                        // give "[01]Sales", which GetText strips back to "Sales" on save.
                        this.fpsCredMouldItem.Cells[rowIndex, colIndex].Value = "[" + eltItem.ElementItemCode + "]" + eltItem.ElemnetItemName;
                    }
                    // The Tag, not the text, is what GetModels saves for the subject and for
                    // integer element columns.
                    this.fpsCredMouldItem.Cells[rowIndex, colIndex].Tag = eltItem.ElementItemID;
                    this.mFMCredMouldItemForm.drdCredMouldItem.Focus();
                    // InitDataRow marks the row as new if it had no ID. The TAB sent after it
                    // moves the cursor to the next cell.
                    InitDataRow(rowIndex);
                    System.Windows.Forms.SendKeys.Send("{TAB}");
                }
                else
                {
                    this.mFMCredMouldItemForm.drdCredMouldItem.EditMode = true;
                    this.mFMCredMouldItemForm.btnSelect.Visible = true;
                }
            }
        }

        /// <summary>
        /// Hiding on Leave keeps the button from staying over a cell once focus goes elsewhere.
        /// </summary>
        private void btnSelect_Leave(object sender, EventArgs e)
        {
            this.mFMCredMouldItemForm.btnSelect.Visible = false;
        }

        /// <summary>
        /// Scrolling moves cells away from under the button, so it is hidden rather than moved.
        /// </summary>
        private void drdCredMouldItem_TopChange(object sender, TopChangeEventArgs e)
        {
            this.mFMCredMouldItemForm.btnSelect.Visible = false;
        }

        private void drdCredMouldItem_LeftChange(object sender, LeftChangeEventArgs e)
        {
            this.mFMCredMouldItemForm.btnSelect.Visible = false;
        }

        /// <summary>
        /// A resized row shifts the active cell, so a visible button is placed again by ShowButton
        /// and the grid stays in edit mode.
        /// </summary>
        private void drdCredMouldItem_RowHeightChanged(object sender, RowHeightChangedEventArgs e)
        {
            if (this.mFMCredMouldItemForm.btnSelect.Visible)
            {
                ShowButton();
                this.mFMCredMouldItemForm.drdCredMouldItem.EditMode = true;
            }
        }

        /// <summary>
        /// Same as for row height: a visible button follows the resized column.
        /// </summary>
        private void drdCredMouldItem_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            if (this.mFMCredMouldItemForm.btnSelect.Visible)
            {
                ShowButton();
                this.mFMCredMouldItemForm.drdCredMouldItem.EditMode = true;
            }
        }

        /// <summary>
        /// A row other than the first can be entered only once row 0 has subject text; otherwise
        /// the active row is forced back to 0. Entering the subject or summary column shows the
        /// select button over that cell.
        /// </summary>
        private void drdCredMouldItem_EnterCell(object sender, EnterCellEventArgs e)
        {
            if (e.Row != 0 && this.fpsCredMouldItem.Cells[0, 3].Text == "")
            {
                ShowErrorMsg("请填入第一行的科目信息!");
                this.fpsCredMouldItem.ActiveRowIndex = 0;
                return;
            }
            if (e.Column == 3 || e.Column == 4)//科目
            {
                if (!this.mFMCredMouldItemForm.btnSelect.Visible)
                {
                    ShowButton();
                }
                this.mFMCredMouldItemForm.drdCredMouldItem.EditMode = true;
            }
        }

        /// <summary>
        /// Leaving any cell hides the button; EnterCell shows it again for columns 3 and 4.
        /// </summary>
        private void drdCredMouldItem_LeaveCell(object sender, LeaveCellEventArgs e)
        {
            if (this.mFMCredMouldItemForm.btnSelect.Visible)
            {
                this.mFMCredMouldItemForm.btnSelect.Visible = false;
            }
        }

        /// <summary>
        /// Clicks on columns other than subject and summary open the value selection at once.
        /// Element columns from 6 on are locked by FillData, so a click, Enter or the button is how
        /// they get values. Row header clicks only hide the button, and column header clicks do
        /// nothing.
        /// </summary>
        private void drdCredMouldItem_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                if (e.RowHeader)
                {
                    if (this.mFMCredMouldItemForm.btnSelect.Visible)
                    {
                        this.mFMCredMouldItemForm.btnSelect.Visible = false;
                    }
                    return;
                }
                if (e.ColumnHeader)
                {
                    return;
                }
                if (e.Row != 0 && this.fpsCredMouldItem.Cells[0, 3].Text == "")
                {
                    ShowErrorMsg("请填入第一行的科目信息!");
                    this.fpsCredMouldItem.ActiveRowIndex = 0;
                    return;
                }
                if (e.Column != 3 && e.Column != 4)
                {
                    int rowIndex = e.Row;
                    int colIndex = e.Column;
                    ElementItem eltItem = GetElement(colIndex);
                    if (eltItem.ElementItemCode != null && eltItem.ElementItemCode != "")
                    {
                        if (colIndex == 4)
                        {
                            this.fpsCredMouldItem.Cells[rowIndex, colIndex].Value = eltItem.ElemnetItemName;
                        }
                        else
                        {
                            // A column whose element has an ACCTELTCODE gets its value from a list
                            // and shows "[code]name". A column without one gets it from the text
                            // dialog, where code and name are the same typed string, so that
                            // string is shown alone.
                            FMElementModel ffm = (FMElementModel)this.fpsCredMouldItem.Columns[colIndex].Tag;
                            if (ffm.ACCTELTCODE != null && ffm.ACCTELTCODE != "")
                            {
                                this.fpsCredMouldItem.Cells[rowIndex, colIndex].Value = "[" + eltItem.ElementItemCode + "]" + eltItem.ElemnetItemName;
                            }
                            else
                            {
                                this.fpsCredMouldItem.Cells[rowIndex, colIndex].Value = eltItem.ElementItemCode;
                            }
                        }
                        this.fpsCredMouldItem.Cells[rowIndex, colIndex].Tag = eltItem.ElementItemID;
                        InitDataRow(rowIndex);
                        System.Windows.Forms.SendKeys.Send("{TAB}");
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message);
            }
        }

        /// <summary>
        /// Typed subject text is reduced to a code by GetStrCode ("[1001]Cash" and "1001" both give
        /// "1001") and then checked to be a leaf subject. A non-leaf clears the cell. An entry of
        /// the FindParentFMSubject list with a matching code replaces the text with GetSubjName's
        /// form and puts the subject ID in the Tag. If no entry matches, the typed text stays and
        /// the Tag is not updated.
        /// </summary>
        private void drdCredMouldItem_Change(object sender, ChangeEventArgs e)
        {
            if (e.Column == 3)
            {
                string subjCode = this.fpsCredMouldItem.Cells[e.Row, e.Column].Text;
                if (subjCode != "")
                {
                    subjCode = GetStrCode(subjCode);
                    // ValidateIsLeafFmSubject shows its own message when the check fails.
                    if (!ValidateIsLeafFmSubject(0, subjCode))
                    {
                        this.fpsCredMouldItem.Cells[e.Row, e.Column].Text = "";
                        return;
                    }

                    List<LANDANEX.FM.Model.SubjElement.FMSubjectModel> lstFmsubject = FMSubjectService.FindParentFMSubject(ApplicationContext.BusinessParameters.AcctID, subjCode);
                    if (lstFmsubject != null && lstFmsubject.Count != 0)
                    {
                        for (int i = 0; i < lstFmsubject.Count; i++)
                        {
                            if (lstFmsubject[i].SUBJCODE == subjCode)
                            {
                                this.fpsCredMouldItem.Cells[e.Row, e.Column].Value = GetSubjName(lstFmsubject[i].SUBJCODE);
                                this.fpsCredMouldItem.Cells[e.Row, e.Column].Tag = lstFmsubject[i].SUBJID;
                            }
                        }
                    }
                }
            }
            // Any change, in any column, marks the row through InitDataRow and marks the form
            // unsaved.
            InitDataRow(e.Row);
            isNotSave = true;
        }

        /// <summary>
        /// Enter on an empty cell opens the same selection as the button, but here a subject cell
        /// gets the plain "[code]name" form instead of GetSubjName's. Enter on a filled cell moves
        /// one column right, and does nothing in the last column.
        /// </summary>
        private void drdCredMouldItem_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                int colIndex = this.fpsCredMouldItem.ActiveColumnIndex;
                int rowIndex = this.fpsCredMouldItem.ActiveRowIndex;
                if (this.FMCredMouldItemForm.drdCredMouldItem.ActiveSheet.Cells[rowIndex, colIndex].Text == "")
                {
                    ElementItem eltItem = GetElement(colIndex);
                    if (eltItem.ElementItemCode != null && eltItem.ElementItemCode != "")
                    {
                        if (colIndex == 4)
                        {
                            this.fpsCredMouldItem.Cells[rowIndex, colIndex].Value = eltItem.ElemnetItemName;
                        }
                        else
                        {
                            this.fpsCredMouldItem.Cells[rowIndex, colIndex].Value = "[" + eltItem.ElementItemCode + "]" + eltItem.ElemnetItemName;
                        }
                        this.fpsCredMouldItem.Cells[rowIndex, colIndex].Tag = eltItem.ElementItemID;
                        InitDataRow(rowIndex);
                        System.Windows.Forms.SendKeys.Send("{TAB}");
                    }
                }
                else if (colIndex < this.FMCredMouldItemForm.drdCredMouldItem.ActiveSheet.ColumnCount - 1)
                {
                    this.FMCredMouldItemForm.drdCredMouldItem.ActiveSheet.SetActiveCell(rowIndex, colIndex + 1);
                }
            }
        }

        /// <summary>
        /// Moving the active cell to column 0 first ends any edit in progress, so the unsaved flag
        /// covers it before the prompt. Cancel, the default button, keeps the form open. With no
        /// unsaved changes the form closes without asking.
        /// </summary>
        private void mFMCredMouldItemForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (this.fpsCredMouldItem.ActiveRow != null)
            {
                this.fpsCredMouldItem.SetActiveCell(this.fpsCredMouldItem.ActiveRowIndex, 0);
            }

            if (this.isNotSave && this.ShowQuestionMsg("确定放弃当前尚未保存的数据吗?", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Cancel)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Commands are chosen by the toolbar item's caption text, so a renamed caption no longer
        /// reaches its case. An exception from any command is shown as a message rather than passed
        /// on.
        /// </summary>
        private void tlmManager_ToolClick(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Text)
                {
                    case "清除"://清除数据
                        Clear();
                        break;
                    case "插入行"://新增数据
                        InsertRow();
                        break;
                    case "删除行"://删除数据
                        DeleteRow();
                        break;
                    case "保存"://保存
                        Save();
                        break;
                    case "整理"://整理
                        Tidy();
                        break;
                    case "帮助"://帮助
                        ShowHelp();
                        break;
                    case "关闭"://关闭窗体
                        Exit();
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message, ex);
            }
        }

        private void btnSelectHide(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            if (this.mFMCredMouldItemForm.btnSelect.Visible)
            {
                this.mFMCredMouldItemForm.btnSelect.Visible = false;
            }
        }
        #endregion

        #region 实现功能

        /// <summary>
        /// After confirmation, every stored item of the template is deleted right away, not on the
        /// next save. Each row is then reset to a new row holding the template ID and a sequence
        /// starting at 1, and the unsaved flag is cleared; without confirmation nothing changes.
        /// </summary>
        private void Clear()
        {
            if (fpsCredMouldItem.RowCount > 0)
            {
                if (ShowQuestionMsg("确定要清除当前所有的明细数据吗?") == System.Windows.Forms.DialogResult.OK)
                {
                    // DeleteAll deletes the stored items, writes "0" to column 0 and blanks every
                    // other cell, so every row, even a formerly empty one, counts as unstored. A
                    // later save then asks for a subject on each row. DeleteAll reports its own
                    // failures, so the loop below runs even when the database delete failed.
                    DeleteAll();
                    for (int i = 0; i < fpsCredMouldItem.RowCount; i++)
                    {
                        fpsCredMouldItem.Cells[i, 0].Text = "0";
                        fpsCredMouldItem.Cells[i, 1].Text = this.fmCredMouldModel.CREDMOULDID.ToString();
                        fpsCredMouldItem.Cells[i, 2].Text = (i + 1).ToString();//序号
                    }
                    isNotSave = false;
                }
            }
        }

        /// <summary>
        /// Appends one row at the end. Its sequence is the new row count (the 4th row gets "4") and
        /// its direction defaults to "借" (debit). Column 0 stays blank until an edit calls
        /// InitDataRow, so an untouched inserted row is skipped by GetModels and Tidy, which stop
        /// at the first blank ID. The cursor goes to the summary column.
        /// </summary>
        private void InsertRow()
        {
            fpsCredMouldItem.Rows.Add(fpsCredMouldItem.RowCount, 1);
            fpsCredMouldItem.Cells[fpsCredMouldItem.RowCount - 1, 1].Text = this.fmCredMouldModel.CREDMOULDID.ToString();
            fpsCredMouldItem.Cells[fpsCredMouldItem.RowCount - 1, 2].Text = fpsCredMouldItem.RowCount.ToString();//序号
            fpsCredMouldItem.Cells[fpsCredMouldItem.RowCount - 1, 5].Text = "借";
            this.fpsCredMouldItem.SetActiveCell(fpsCredMouldItem.RowCount - 1, 4);
        }

        /// <summary>
        /// A row with an ID is removed only after confirmation, and its ID is queued in
        /// lstDeleteItems for the next save. A row with a blank ID is removed at once. The unsaved
        /// flag is set whenever a row is active, even if the prompt is cancelled.
        /// </summary>
        private void DeleteRow()
        {
            if (fpsCredMouldItem.ActiveRow != null)
            {
                if (fpsCredMouldItem.Cells[fpsCredMouldItem.ActiveRowIndex, 0].Text != "" || (fpsCredMouldItem.Cells[fpsCredMouldItem.ActiveRowIndex, 0].Text == "0" && fpsCredMouldItem.Cells[fpsCredMouldItem.ActiveRowIndex, 3].Text != ""))
                {
                    if (ShowQuestionMsg("确定要删除当前行吗?") == System.Windows.Forms.DialogResult.OK)
                    {
                        int id = int.Parse(fpsCredMouldItem.Cells[fpsCredMouldItem.ActiveRowIndex, 0].Text);
                        this.lstDeleteItems.Add(id);
                        fpsCredMouldItem.RemoveRows(fpsCredMouldItem.ActiveRowIndex, 1);
                    }
                }
                else
                {
                    fpsCredMouldItem.RemoveRows(fpsCredMouldItem.ActiveRowIndex, 1);
                }
                isNotSave = true;
            }
        }

        /// <summary>
        /// The active cell is moved first so that a pending edit ends before GetModels reads the
        /// sheet. After a successful save the sheet is reloaded without rebuilding columns, which
        /// also empties the deletion queue, and the stored rows are sorted again.
        /// </summary>
        private void Save()
        {
            if (fpsCredMouldItem.ActiveRow != null)
            {
                fpsCredMouldItem.SetActiveCell(fpsCredMouldItem.ActiveRowIndex, 0);
            }
            if (SaveCredMouldItem())
            {
                ShowInformationMsg("保存成功!");
                FillData(false);
                this.Tidy();
            }
        }

        /// <summary>
        /// Sorts only the leading rows that have an ID, by subject text ascending and then by
        /// direction text descending; rows from the first blank ID down stay where they are. For
        /// example, with IDs "12", "0" and "" in rows 0 to 2, i ends at 2 and only rows 0 and 1 are
        /// sorted.
        /// </summary>
        private void Tidy()
        {
            int i = 0;
            for (; i < fpsCredMouldItem.RowCount; i++)
            {
                if (fpsCredMouldItem.Cells[i, 0].Text == "")
                {
                    break;
                }
            }
            SortInfo[] sort = new SortInfo[2];
            sort[0] = new SortInfo(3, true, Comparer.Default);
            sort[1] = new SortInfo(5, false, Comparer.Default);
            fpsCredMouldItem.SortRows(0, i, sort);
        }

        /// <summary>
        /// Ends a pending edit before Close. The prompt for unsaved data comes from the FormClosing
        /// handler.
        /// </summary>
        private void Exit()
        {
            if (fpsCredMouldItem.ActiveRow != null)
            {
                fpsCredMouldItem.SetActiveCell(fpsCredMouldItem.ActiveRowIndex, 0);
            }
            this.mFMCredMouldItemForm.Close();
        }

        /// <summary>
        /// Returns an item with ID 0 and empty code and name unless a value is chosen; callers
        /// treat an empty code as no choice. Column 3 asks the subject service, column 4 the
        /// summary service, and column 5 always gets the empty item. Other columns use the
        /// FMElementModel in the column Tag. With an ACCTELTCODE, the element service is asked by
        /// REFFIELDCODE. Without one, a text dialog given REFFIELDNAME puts the typed string in
        /// both code and name, and cancelling it leaves them empty.
        /// </summary>
        private ElementItem GetElement(int colIndex)
        {
            string eltCode = "";
            ElementItem eltItem = new ElementItem();
            eltItem.ElementItemID = 0;
            eltItem.ElementItemCode = "";
            eltItem.ElemnetItemName = "";
            FMElementModel ffm = new FMElementModel();
            switch (colIndex)
            {
                case 3:
                    eltCode = "ACCTSUBJECT";
                    break;
                case 4:
                    eltCode = "ACCTABST";
                    break;
                case 5:
                    break;
                default:
                    ffm = (FMElementModel)this.fpsCredMouldItem.Columns[colIndex].Tag;
                    break;
            }
            if (colIndex == 3)
            {
                if (eltCode != "")
                {
                    eltItem = FMPTElementService.GetSingleSubjItemByForm(ApplicationContext.BusinessParameters.AcctID);
                }
            }
            else if (colIndex == 4)
            {
                if (eltCode != "")
                {
                    eltItem = FMPTElementService.GetSingleAbstItemByForm(ApplicationContext.BusinessParameters.AcctID);
                }
            }
            else if (colIndex == 5)
            {

            }
            else
            {
                if (ffm.ACCTELTCODE != null && ffm.ACCTELTCODE != "")
                {
                    eltItem = FMPTElementService.GetSingleElementItemByFieldcodeForm(ffm.REFFIELDCODE,ApplicationContext.BusinessParameters.AcctID);
                }
                else
                {
                    FMCredTextEditForm f = new FMCredTextEditForm();
                    f.FieldName = ffm.REFFIELDNAME;
                    if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        eltItem.ElementItemCode = f.StrValue;
                        eltItem.ElemnetItemName = f.StrValue;
                    }
                }
            }
            return eltItem;
        }

        /// <summary>
        /// With onLoad true, the columns are rebuilt first. There are six fixed columns plus one
        /// per account element, each labelled by REFFIELDNAME, tagged with its FMElementModel, 100
        /// wide and locked. For example, 3 elements give 9 columns, with 6 to 8 being elements.
        /// </summary>
        private void FillData(bool onLoad)
        {
            int i = 0;
            int j = 0;
            ElementItem eltItem;
            Type type = typeof(FMCredMouldItemModel);
            PropertyInfo pInfo = null;
            int rn;
            if (onLoad)
            {
                List<FMElementModel> lstElement = FMElementService.FindAllEltFMElement(ApplicationContext.BusinessParameters.AcctID);
                fpsCredMouldItem.ColumnCount = 6 + lstElement.Count;
                j = 0;
                for (; j < lstElement.Count; j++)
                {
                    fpsCredMouldItem.ColumnHeader.Columns[6 + j].Label = lstElement[j].REFFIELDNAME;
                    fpsCredMouldItem.ColumnHeader.Columns[6 + j].Tag = lstElement[j];
                }
                fpsCredMouldItem.ColumnHeader.Columns[3].Label = "会计科目";
                fpsCredMouldItem.ColumnHeader.Columns[4].Label = "摘要";
                fpsCredMouldItem.ColumnHeader.Columns[5].Label = "借贷方向";
                j = 6;
                // Locking stops typing in element columns, so their values come only through
                // GetElement, with an ID in the Tag.
                for (; j < fpsCredMouldItem.ColumnCount; j++)
                {
                    fpsCredMouldItem.Columns[j].Width = 100f;
                    fpsCredMouldItem.Columns[j].Locked = true;
                }
            }
            // A template that already carries an item list is shown from that list with no
            // database read. After AddCredMould, a new template's items are shown this way,
            // because SaveCredMouldItem attached the list.
            if (this.fmCredMouldModel.FMCredMouldItems != null)
            {
                lstCredMouldItem = this.fmCredMouldModel.FMCredMouldItems;
            }
            else
            {
                lstCredMouldItem = CredMouldItemService.SelectAll(this.fmCredMouldModel.CREDMOULDID);
            }
            rn = lstCredMouldItem.Count;
            // Rows are only added, never removed, so a sheet with more rows than items keeps its
            // extra rows as they were.
            if (rn > fpsCredMouldItem.RowCount)
            {
                fpsCredMouldItem.Rows.Add(fpsCredMouldItem.RowCount, rn - fpsCredMouldItem.RowCount);
            }
            i = 0;
            for (; i < rn; i++)
            {
                fpsCredMouldItem.Cells[i, 0].Text = lstCredMouldItem[i].CREDITEMID.ToString();

                fpsCredMouldItem.Cells[i, 1].Text = lstCredMouldItem[i].CREDMOULDID.ToString();
                fpsCredMouldItem.Cells[i, 2].Text = lstCredMouldItem[i].RECONO.ToString();
                // The subject is looked up by its stored ID. When the lookup has no code, its name
                // is shown instead of the GetSubjName form, and the Tag still gets the lookup's
                // ID.
                eltItem = FMElementService.GetSingleElementItem("ACCTSUBJECT", lstCredMouldItem[i].SUBJID);
                if (eltItem.ElementItemCode != null)
                {
                    fpsCredMouldItem.Cells[i, 3].Text = GetSubjName(eltItem.ElementItemCode);
                }
                else
                {
                    fpsCredMouldItem.Cells[i, 3].Text = eltItem.ElemnetItemName;
                }
                fpsCredMouldItem.Cells[i, 3].Tag = eltItem.ElementItemID;
                fpsCredMouldItem.Cells[i, 4].Text = lstCredMouldItem[i].ABSTNAME;
                fpsCredMouldItem.Cells[i, 5].Text = lstCredMouldItem[i].DC;
            }
            j = 6;
            FMElementModel ffm;
            // Each element column is matched to the FMCredMouldItemModel property named by
            // REFFIELDCODE; a column with no such property stays empty. BDGYEAR and integer
            // properties hold element item IDs, shown as "[code]name" with the ID in the Tag. Any
            // other property is shown as its own text.
            for (; j < fpsCredMouldItem.ColumnCount; j++)
            {
                ffm = (FMElementModel)fpsCredMouldItem.Columns[j].Tag;
                pInfo = type.GetProperty(ffm.REFFIELDCODE);
                if (pInfo != null)
                {
                    if (ffm.REFFIELDCODE == "BDGYEAR")
                    {
                        i = 0;
                        for (; i < rn; i++)
                        {
                            // BDGYEAR is a string on the item. An empty value is set to "0" in the
                            // item itself, because Convert.ToInt32 throws on an empty string.
                            if (((LANDANEX.Framework.DTO.BaseDTO)lstCredMouldItem[i]).BDGYEAR == "")
                            {
                                ((LANDANEX.Framework.DTO.BaseDTO)lstCredMouldItem[i]).BDGYEAR = "0";
                            }
                            eltItem = FMPTElementService.GetSingleElementItemByEltCode(ffm.REFFIELDCODE, AcctID, Convert.ToInt32(pInfo.GetValue(lstCredMouldItem[i], null)));
                            if (eltItem.ElementItemCode != null)
                            {
                                fpsCredMouldItem.Cells[i, j].Value = "[" + eltItem.ElementItemCode + "]" + eltItem.ElemnetItemName;
                            }
                            else
                            {
                                fpsCredMouldItem.Cells[i, j].Value = eltItem.ElemnetItemName;
                            }
                            fpsCredMouldItem.Cells[i, j].Tag = eltItem.ElementItemID;
                        }
                    }
                    else if (pInfo.PropertyType.FullName == "System.Int32")
                    {
                        i = 0;
                        for (; i < rn; i++)
                        {
                            eltItem = FMPTElementService.GetSingleElementItemByEltCode(ffm.REFFIELDCODE, AcctID, Convert.ToInt32(pInfo.GetValue(lstCredMouldItem[i], null)));
                            if (eltItem.ElementItemCode != null)
                            {
                                fpsCredMouldItem.Cells[i, j].Value = "[" + eltItem.ElementItemCode + "]" + eltItem.ElemnetItemName;
                            }
                            else
                            {
                                fpsCredMouldItem.Cells[i, j].Value = eltItem.ElemnetItemName;
                            }
                            fpsCredMouldItem.Cells[i, j].Tag = eltItem.ElementItemID;
                        }
                    }
                    else
                    {
                        i = 0;
                        for (; i < rn; i++)
                        {
                            fpsCredMouldItem.Cells[i, j].Value = pInfo.GetValue(lstCredMouldItem[i], null).ToString();
                        }
                    }
                }
            }
            // Reloading drops queued deletions; after a save they have already been run.
            lstDeleteItems.Clear();
        }

        //删除所有数据
        private void DeleteAll()
        {
            try
            {
                // With template ID 0 nothing is stored yet, so only the sheet is cleared.
                if (this.fmCredMouldModel.CREDMOULDID != 0)
                {
                    CredMouldItemService.DeleteByCredMouldID(this.fmCredMouldModel.CREDMOULDID);
                }
                for (int i = 0; i < fpsCredMouldItem.RowCount; i++)
                {
                    this.fpsCredMouldItem.Cells[i, 0].Text = "0";
                    for (int j = 1; j < fpsCredMouldItem.ColumnCount; j++)
                    {
                        fpsCredMouldItem.Cells[i, j].Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("删除凭证模板明细数据时出现异常!", ex);
            }
        }

        /// <summary>
        /// Returns false without touching the database when GetModels finds a missing subject or
        /// direction, or no rows at all. Queued deletions run first. A new template (ID 0) is
        /// stored in one AddCredMould call with the items attached. Otherwise each item is added
        /// when its ID is 0 and updated when it has one. Any exception keeps the unsaved flag set
        /// and returns false.
        /// </summary>
        private bool SaveCredMouldItem()
        {
            try
            {
                if (this.GetModels())
                {
                    // The queue is not emptied here; Save's call to FillData does that after
                    // success.
                    foreach (int i in this.lstDeleteItems)
                    {
                        CredMouldItemService.Delete(i);
                    }
                    if (this.fmCredMouldModel.CREDMOULDID == 0)
                    {
                        this.fmCredMouldModel.FMCredMouldItems = this.lstCredMouldItem;
                        int moudID = CredMouldService.AddCredMould(fmCredMouldModel);
                        fmCredMouldModel.CREDMOULDID = moudID;
                        // Both the local template and the form's CredMouldModel get the new ID, so
                        // a later save takes the item-by-item path.
                        this.mFMCredMouldItemForm.CredMouldModel.CREDMOULDID = moudID;
                        this.mFMCredMouldItemForm.OnAllSaved(moudID);
                    }
                    else
                    {
                        foreach (FMCredMouldItemModel fmmoud in this.lstCredMouldItem)
                        {
                            if (fmmoud.CREDITEMID == 0)
                            {
                                CredMouldItemService.Add(fmmoud);
                            }
                            else
                            {
                                CredMouldItemService.Update(fmmoud);
                            }
                        }
                    }
                    isNotSave = false;
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                isNotSave = true;
                ShowErrorMsg("保存凭证模板明细数据时出现异常!", ex);
                return false;
            }
        }

        private void ShowHelp()
        {
        }
        #endregion
        #region 公共方法
        /// <summary>
        /// 显示按钮
        /// </summary>
        private void ShowButton()
        {
            // Places the button in the bottom-right corner of the active cell. It starts from the
            // grid's top-left plus the header sizes, adds the widths of visible columns from the
            // first shown column up to the active one and the heights of rows from the first shown
            // row, then adds the active cell's size less the button's. For example, Left 10, row
            // header 40, shown columns of 50 and 60 before the active one, active width 100 and
            // button width 20 give 10+40+50+60+100-20 = 240.
            float left = mFMCredMouldItemForm.drdCredMouldItem.Left + fpsCredMouldItem.RowHeader.Columns[0].Width;
            float top = mFMCredMouldItemForm.drdCredMouldItem.Top + fpsCredMouldItem.ColumnHeader.Rows[0].Height;
            // GetViewportTopRow and GetViewportLeftColumn give the first row and column shown in
            // viewport 0, so the offsets count only cells scrolled into view.
            int topR = mFMCredMouldItemForm.drdCredMouldItem.GetViewportTopRow(0);
            int yi = fpsCredMouldItem.ActiveRowIndex - topR;
            int lefC = mFMCredMouldItemForm.drdCredMouldItem.GetViewportLeftColumn(0);
            int xi = fpsCredMouldItem.ActiveColumnIndex - lefC;
            for (int i = 0; i < xi; i++)
            {
                if (fpsCredMouldItem.Columns[lefC + i].Visible)
                {
                    left = left + fpsCredMouldItem.Columns[lefC + i].Width;
                }
            }
            for (int j = 0; j < yi; j++)
            {
                top = top + fpsCredMouldItem.Rows[topR + j].Height;
            }
            left = left + fpsCredMouldItem.Columns[fpsCredMouldItem.ActiveColumnIndex].Width - mFMCredMouldItemForm.btnSelect.Width;
            top = top + fpsCredMouldItem.Rows[fpsCredMouldItem.ActiveRowIndex].Height - mFMCredMouldItemForm.btnSelect.Height;
            mFMCredMouldItemForm.btnSelect.Left = (int)left;
            mFMCredMouldItemForm.btnSelect.Top = (int)top;
            mFMCredMouldItemForm.btnSelect.Visible = true;
        }

        /// <summary>
        /// Rebuilds lstCredMouldItem from the sheet, reading rows from the top until the first
        /// blank ID cell; later rows are ignored. A row without subject text or subject Tag, or
        /// without a direction, stops with a warning naming its 1-based row and returns false,
        /// leaving the list filled only up to that row. A sheet whose first row has a blank ID
        /// returns false with no message.
        /// </summary>
        private bool GetModels()
        {
            lstCredMouldItem.Clear();
            int i;
            int j;
            Type type = typeof(FMCredMouldItemModel);
            PropertyInfo pInfo = null;
            for (i = 0; i < this.fpsCredMouldItem.RowCount; i++)
            {
                FMCredMouldItemModel fmCredMoudItem = new FMCredMouldItemModel();
                if (this.fpsCredMouldItem.Cells[i, 0].Text == "")
                {
                    break;
                }
                if (this.fpsCredMouldItem.Cells[i, 3].Text == "" || fpsCredMouldItem.Cells[i, 3].Tag == null)
                {
                    ShowWarningMsg("请选择第" + (i + 1).ToString() + "行的科目!");
                    return false;
                }
                if (this.fpsCredMouldItem.Cells[i, 5].Text == "")
                {
                    ShowWarningMsg("请选择第" + (i + 1).ToString() + "行的借贷方向!");
                    return false;
                }
                fmCredMoudItem.CREDITEMID = Convert.ToInt32(this.fpsCredMouldItem.Cells[i, 0].Text);
                fmCredMoudItem.CREDMOULDID = this.fmCredMouldModel.CREDMOULDID;
                // RECONO is the row's 1-based position on screen, as column 2 shows it and as
                // voucher lines number theirs; the text in column 2 is not read back.
                fmCredMoudItem.RECONO = i + 1;
                // The subject ID comes from the cell Tag, set by the pickers or the Change
                // handler, not from the shown text.
                fmCredMoudItem.SUBJID = Convert.ToInt32(this.fpsCredMouldItem.Cells[i, 3].Tag);
                fmCredMoudItem.ABSTNAME = this.fpsCredMouldItem.Cells[i, 4].Text;
                fmCredMoudItem.DC = this.fpsCredMouldItem.Cells[i, 5].Text;
                FMElementModel ffm1;
                // Element values go back through the property named by each column's REFFIELDCODE.
                // BDGYEAR and integer properties take the Tag ID, and a cell never picked gives 0,
                // since Convert.ToInt32 of null is 0. Other properties take the text after GetText
                // strips any "[code]" prefix.
                for (j = 6; j < fpsCredMouldItem.ColumnCount; j++)
                {
                    ffm1 = (FMElementModel)fpsCredMouldItem.Columns[j].Tag;
                    pInfo = type.GetProperty(ffm1.REFFIELDCODE);
                    if (pInfo != null)
                    {
                        if (ffm1.REFFIELDCODE == "BDGYEAR")
                        {
                            // BDGYEAR is stored as a string, so the ID is written as text; a Tag
                            // of 5 becomes "5".
                            pInfo.SetValue(fmCredMoudItem, Convert.ToInt32(fpsCredMouldItem.Cells[i, j].Tag).ToString(), null);
                        }
                        else if (pInfo.PropertyType.FullName == "System.Int32")
                        {
                            pInfo.SetValue(fmCredMoudItem, Convert.ToInt32(fpsCredMouldItem.Cells[i, j].Tag), null);
                        }
                        else
                        {
                            pInfo.SetValue(fmCredMoudItem, GetText(fpsCredMouldItem.Cells[i, j].Text), null);
                        }
                    }
                }
                lstCredMouldItem.Add(fmCredMoudItem);
            }
            if (i == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        #region 根据条件获取相应数据

        //通过科目编码得到带上级科目名称的科目显示文本
        private string GetSubjName(string subjCode)
        {
            try
            {
                // The subject list from FindParentFMSubject decides the text. With the account's
                // ISALLOWALLSUBJ option set, all names are joined by "/": names A, B and C for
                // code 100101 give "[100101]A/B/C". Otherwise only the first and last entries are
                // used, giving "[100101]A/C", or "[100101]A" when the list has a single entry.
                List<LANDANEX.FM.Model.SubjElement.FMSubjectModel> lstSubj = FMSubjectService.FindParentFMSubject(ApplicationContext.BusinessParameters.AcctID, subjCode);
                FMCredOptionModel fmcredoptionmodel = CredenseService.GetCredOption(ApplicationContext.BusinessParameters.AcctID);
                if (fmcredoptionmodel != null && fmcredoptionmodel.ISALLOWALLSUBJ)
                {
                    string subjName = "";
                    for (int i = 0; i < lstSubj.Count; i++)
                    {
                        if(i==0)
                        {
                            subjName = lstSubj[i].SUBJNAME;
                        }
                        else
                        {
                            subjName += "/"+lstSubj[i].SUBJNAME;
                        }
                    }
                    return "[" + subjCode + "]" + subjName;
                }
                else
                {
                    if (lstSubj.Count == 1)
                    {
                        return "[" + subjCode + "]" + lstSubj[0].SUBJNAME;
                    }
                    else
                    {
                        return "[" + subjCode + "]" + lstSubj[0].SUBJNAME + "/" + lstSubj[lstSubj.Count - 1].SUBJNAME;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private string GetText(string text)
        {
            // Drops a leading "[code]" label, so "[01]Sales" gives "Sales". Text without "[" is
            // returned as is, and text with "[" but no "]" gives an empty string. The search finds
            // the first "]" anywhere, so text before the bracket is dropped too: "x[01]y" gives
            // "y".
            int index = text.IndexOf("[");
            if (index == -1)
            {
                return text;
            }
            index = text.IndexOf("]");
            if (index == -1)
            {
                return "";
            }
            return text.Substring(index + 1);
        }

        #endregion

        #region 单元格获得焦点改变内容
        private string GetStrCode(string strCode)
        {
            try
            {
                // The empty check is what keeps the Substring(0, 1) below from throwing.
                if (strCode == "")
                {
                    return "";
                }
                // Full-width brackets are turned into ASCII ones first, so "［1001］Cash" is read
                // like "[1001]Cash" and gives "1001", and "[1001" with no closing bracket also
                // gives "1001". Text that does not start with a bracket comes back unchanged apart
                // from this replacement.
                strCode = strCode.Replace("［","[");
                if (strCode.Substring(0, 1) == "[")
                {
                    strCode = strCode.Replace("］","]");
                    if (strCode.IndexOf("]") != -1)
                    {
                        strCode = strCode.Substring(1, strCode.IndexOf("]") - 1);
                    }
                    else
                    {
                        strCode = strCode.Substring(1, strCode.Length - 1);
                    }
                }
                return strCode;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 验证科目是否是末级科目
        /// </summary>
        /// <param name="subjID"></param>
        /// <param name="subjCode"></param>
        /// <returns></returns>
        private bool ValidateIsLeafFmSubject(int subjID, string subjCode)
        {
            string msg = "";
            // A subject ID of 0 means the subject is known only by its code, so the
            // account-and-code check is used; otherwise the check runs by ID. Either way a failed
            // check shows the service's message and returns false. The Change handler always
            // passes 0 and the typed code.
            if (subjID == 0)
            {
                if (!LANDANEX.FM.BusinessLogic.FMISFacade.GetFMSubjectSvc().ValidateIsLeafFmSubject(ApplicationContext.BusinessParameters.AcctID, subjCode, ref msg))
                {
                    ShowInformationMsg(msg);
                    return false;
                }
            }
            else
            {
                if (!LANDANEX.FM.BusinessLogic.FMISFacade.GetFMSubjectSvc().ValidateIsLeafFmSubject(subjID, ref msg))
                {
                    ShowInformationMsg(msg);
                    return false;
                }
            }
            return true;
        }

        private void InitDataRow(int rowIndex)
        {
            if (fpsCredMouldItem.Cells[rowIndex, 0].Text == "0")
            {
                int i = 0;
                for (; i < fpsCredMouldItem.Columns.Count; i++)
                {
                    if (i != 5 && fpsCredMouldItem.Cells[rowIndex, i].Text != "")
                    {
                        break;
                    }
                }
                if (i == fpsCredMouldItem.Columns.Count)
                {
                    fpsCredMouldItem.Cells[rowIndex, 0].Text = "";
                }
            }
            // A blank ID becomes "0", marking the row as filled but not stored. GetModels and Tidy
            // use this to tell used rows from trailing empty ones, and SaveCredMouldItem uses it
            // to add the row rather than update it.
            if (fpsCredMouldItem.Cells[rowIndex, 0].Text == "")
            {
                fpsCredMouldItem.Cells[rowIndex, 0].Text = "0";
            }
            // The direction defaults to "借" (debit), so a row marked here passes GetModels'
            // direction check.
            if (fpsCredMouldItem.Cells[rowIndex, 5].Text == "")
            {
                fpsCredMouldItem.Cells[rowIndex, 5].Text = "借";
            }
            // Every picker and typed change reaches this line, which keeps the unsaved flag
            // current for FormClosing.
            isNotSave = true;
        }
        #endregion
        #endregion
        #endregion
    }
}
