/*
 * Runs the detail grid of an own-fund voucher form: it loads item rows into the grid, lets the
 * user add, delete, export and edit them, and turns rows back into FMOwnFundCardItemModel objects.
 * grdCred is paired with the hidden SheetView MFMSourceSheet, whose row i carries in its Tag the
 * model loaded for grid row i, so both sheets must grow and shrink at the same index.
 * SetFundTypeSheetColmn sets the fund type, which decides column visibility and which fields are
 * required. AddFundCardItem or UpdateFunCardItem then set the edit state and the default payer
 * model that new rows copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LANDANEX.FM.Model;
using LANDANEX.FM.Model.OwnFund;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.OwnFund.Forms;
using FarPoint.Win.Spread;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.Framework;
using FarPoint.Win.Spread.CellType;
namespace LANDANEX.FM.UI.OwnFund.UIC
{
    class OwnFundVoucherUIC : OwnFundBase
    {
        /// <summary>
        /// Hidden companion to grdCred's active sheet: it has no visible columns of its own, only
        /// rows whose Tag holds the model each grid row was loaded from. Its row count must track
        /// the grid's, because GetCurRowModel indexes it with the grid row number.
        /// </summary>
        FarPoint.Win.Spread.SheetView mFMSourceSheet;
        /// <summary>
        /// Payer template for new rows: AddFundCardItemRow copies its name, account, bank name and
        /// bank number into columns 10 to 13. AddFundCardItem and UpdateFunCardItem fill it, so one
        /// of them has to run before a row is added.
        /// </summary>
        LANDANEX.FM.Model.OwnFund.FMOwnFundCardItemModel mFMDefaultModel;
        /// <summary>
        /// Fund type set by SetFundTypeSheetColmn. It supplies the account and type ids for new
        /// rows, the default debit and credit subjects, and the ACCOUNTSHOW and SUBJSHOW switches
        /// that GetCurRowModel checks.
        /// </summary>
        LANDANEX.FM.Model.OwnFund.FMOwnFundTypeModel mFMOwnfundType;

        OwnFundVoucherForm mFMOwnFundVoucherForm;

        ///<summary>
        ///业务源对象表
        ///</summary>
        public FarPoint.Win.Spread.SheetView MFMSourceSheet
        {
            get { return mFMSourceSheet; }
            set { mFMSourceSheet = value; }
        }
        internal LANDANEX.FM.Model.OwnFund.FMOwnFundTypeModel MFMownFundType
        {
            get { return mFMOwnfundType; }
            set { mFMOwnfundType = value; }
        }
        internal OwnFundVoucherForm MFMOwnFundVoucherForm
        {
            get { return mFMOwnFundVoucherForm; }
            set { mFMOwnFundVoucherForm = value; }
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="fmfundvoucherform">凭证表单</param>
        public OwnFundVoucherUIC(OwnFundVoucherForm fmfundvoucherform)
            : base(fmfundvoucherform)
        {
            // The source sheet starts empty; rows are added to it only alongside grid rows.
            MFMSourceSheet = new FarPoint.Win.Spread.SheetView();
            MFMOwnFundVoucherForm = fmfundvoucherform;
            // The toolbar and the grid's edit-mode events are wired once, here, to this instance.
            MFMOwnFundVoucherForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tsToolStrip_ItemClicked);
            MFMOwnFundVoucherForm.grdCred.EditModeOn += new EventHandler(fps_EditModeOn);
            MFMOwnFundVoucherForm.grdCred.EditModeOff += new EventHandler(fps_EditModeOff);
        }
        #region 工具栏
        /// <summary>
        /// Toolbar items are told apart by their displayed text, so renaming a button's text in the
        /// form breaks its action here.
        /// </summary>
        private void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Text)
            {
                case "增行":
                    AddFundCardItemRow();
                    break;
                case "删行":
                    DeleteFundCardItemRow();
                    break;
                case "导出":
                    ExportFundCardItem();
                    break;
                case "导入":
                    break;
                default:
                    break;
            }
            
        }
        #region 导入功能暂时停用
        /// <summary>
        /// 导入自由凭证
        /// </summary>
        public void ImportFundCardItem()
        {
            try
            {
                // Without a fund type the import form has no type to work with, so nothing is
                // imported.
                if (MFMownFundType == null)
                    return;
                FarPoint.Win.Spread.FpSpread mfpimpfile = new FpSpread();
                OwnFundInputForm frm = new OwnFundInputForm { mFMownfundtype = MFMownFundType, fpImpFile = mfpimpfile };

                if (frm.ShowDialog(MFMOwnFundVoucherForm) != DialogResult.OK)
                    return;
                // Row 0 of the imported sheet is treated as a header; data starts at row 1, so a
                // sheet with only one row imports nothing.
                if (mfpimpfile.ActiveSheet.RowCount > 1)
                {
                    FarPoint.Win.Spread.SheetView sheet = MFMOwnFundVoucherForm.grdCred.ActiveSheet;
                    for (int i = 1; i < mfpimpfile.ActiveSheet.RowCount; i++)
                    {
                        // The first data row is written into the grid's current last row, which
                        // therefore has to exist already. Each later data row first appends a new
                        // row with the fund type and payer defaults.
                        if (i > 1)
                            AddFundCardItemRow();
                        // Column 19 is the fill date, taken from the login time rather than from
                        // the file.
                        sheet.Cells[sheet.RowCount - 1, 19].Value = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.ToString();
                        // The star in the row header marks the row as changed, so
                        // GetFundCardItemModelList will pick it up for saving.
                        if (!MFMOwnFundVoucherForm.grdCred.ActiveSheet.RowHeader.Cells.Get(sheet.RowCount - 1, 0).Text.EndsWith("*"))
                            MFMOwnFundVoucherForm.grdCred.ActiveSheet.RowHeader.Cells.Get(sheet.RowCount - 1, 0).Text = "*";
                        // Imported column j - 3 maps to grid column j for grid columns 3 to 18.
                        // For example, file column 0 goes to column 3 (item number) and file
                        // column 14 goes to column 17 (amount). Hidden grid columns are skipped,
                        // but their file columns are still consumed, so the file's layout is fixed
                        // whatever the fund type shows.
                        for (int j = 3; j < 19; j++)
                        {
                            if (sheet.Columns[j].Visible)
                            {
                                // Both Text and Tag are copied so id-bearing cells, such as unit
                                // and subject, keep the id that GetCurRowModel reads from the Tag.
                                sheet.Cells[sheet.RowCount - 1, j].Text = mfpimpfile.ActiveSheet.Cells[i, j - 3].Text;
                                sheet.Cells[sheet.RowCount - 1, j].Tag = mfpimpfile.ActiveSheet.Cells[i, j - 3].Tag;
                            }
                            else continue;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMOwnFundVoucherForm, ex, "导入数据时出现异常！");
            }
        }
        #endregion
        /// <summary>
        /// 导出自由凭证
        /// </summary>
        private void ExportFundCardItem()
        {
            try
            {
                SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
                SaveFileDialog1.CheckFileExists = false;
                SaveFileDialog1.Filter = "*.xls|*.xls";
                SaveFileDialog1.OverwritePrompt = true;
                SaveFileDialog1.Title = "导出Excel";
                if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string pstrFileName = SaveFileDialog1.FileName;
                    FpSpread fpSpread2 = new FpSpread();
                    // A clone is exported so that removing columns does not touch the grid the
                    // user sees.
                    fpSpread2.Sheets.Add(MFMOwnFundVoucherForm.grdCred.ActiveSheet.Clone());
                    // Columns are walked from the right because removing one shifts every column
                    // after it left. With 20 columns and 9 hidden, removing 9 first leaves indices
                    // 0 to 8 unchanged for the rest of the loop.
                    for (int i = fpSpread2.Sheets[0].ColumnCount - 1; i >= 0; i--)
                    {
                        if (!fpSpread2.Sheets[0].Columns[i].Visible)
                        {
                            fpSpread2.Sheets[0].Columns[i].Remove();
                        }
                    }
                    // NoFormulas writes cell values only. SaveExcel's false result is reported as
                    // a failure, separate from the exception path below.
                    if (fpSpread2.SaveExcel(pstrFileName, FarPoint.Excel.ExcelSaveFlags.NoFormulas))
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
                MessageBoxEx.ShowEx(MFMOwnFundVoucherForm, ex, "导出数据时出现异常！");
            }
        }
        /// <summary>
        /// 删除行
        /// </summary>
        private void DeleteFundCardItemRow()
        {
            try
            {
                if(MFMOwnFundVoucherForm.grdCred.ActiveSheet.ActiveRow != null)
                {
                    // The source sheet row is removed first, while ActiveRowIndex still points at
                    // the row being deleted. Removing the grid row first could move the active row
                    // before the second removal reads it.
                    MFMSourceSheet.Rows.Remove( MFMOwnFundVoucherForm.grdCred.ActiveSheet.ActiveRowIndex, 1);
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Rows.Remove(MFMOwnFundVoucherForm.grdCred.ActiveSheet.ActiveRowIndex, 1);
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMOwnFundVoucherForm, ex, "加行时出现异常！");
            }
        }
        /// <summary>
        /// 增加行
        /// </summary>
        private void AddFundCardItemRow()
        {
            try
            {
                FMOwnFundCardItemModel FMOwnFundCardItemModel = mFMDefaultModel;
                // rowid is the old row count, which is the index of the row about to be appended.
                // With 3 rows, rowid is 3, RowCount becomes 4, and RowCount - 1 is also 3, so both
                // ways of indexing below hit the same new row.
                int rowid = MFMOwnFundVoucherForm.grdCred.ActiveSheet.RowCount;
                MFMOwnFundVoucherForm.grdCred.ActiveSheet.RowCount += 1;
                // The source sheet grows too, keeping its row at the same index as the grid row.
                // Its Tag stays null, so GetCurRowModel builds a fresh model for this row.
                MFMSourceSheet.RowCount += 1;
                MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[MFMOwnFundVoucherForm.grdCred.ActiveSheet.RowCount - 1, 1].Text = MFMownFundType.ACCTID.ToString();
                MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[MFMOwnFundVoucherForm.grdCred.ActiveSheet.RowCount - 1, 2].Text = MFMownFundType.OWNFUNDTYPEID.ToString();
                // Payer columns 10 to 13 are copied from mFMDefaultModel. If no default model was
                // set, this throws and the add-row error message is shown after the row counts
                // have already been increased.
                MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[rowid, 10].Text = FMOwnFundCardItemModel.PAYNAME;
                MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[rowid, 11].Text = FMOwnFundCardItemModel.PAYACCOUNT;
                MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[rowid, 12].Text = FMOwnFundCardItemModel.PAYBANKNAME;
                MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[rowid, 13].Text = FMOwnFundCardItemModel.PAYBANKNO;
                // A default debit subject on the fund type pre-fills column 15 as "[code]name",
                // with the subject id kept in the Tag for GetCurRowModel.
                if (MFMownFundType.DSUBJID != null)
                {
                    FMSubjectModel mSubjModel = FMSubjectService.FindFMSubject(MFMownFundType.DSUBJID.Value);
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[rowid, 15].Text = "[" + mSubjModel.SUBJCODE + "]" + mSubjModel.SUBJNAME;
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[rowid, 15].Tag = mSubjModel.SUBJID;
                }
                // The same pre-fill is done for the credit subject in column 16.
                if (MFMownFundType.CSUBJID != null)
                {
                    FMSubjectModel mSubjModel = FMSubjectService.FindFMSubject(MFMownFundType.CSUBJID.Value);
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[rowid, 16].Text = "[" + mSubjModel.SUBJCODE + "]" + mSubjModel.SUBJNAME;
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[rowid, 16].Tag = mSubjModel.SUBJID;
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMOwnFundVoucherForm, ex, "加行时出现异常！");
            }
        }


        #endregion

        #region 事件
        /// <summary>
        /// 数据行进入编辑模式
        /// </summary>
        public void fps_EditModeOn(object sender, EventArgs e)
        {
            try
            {
                // Entering edit mode on any cell stars its row header; the star is what marks a
                // new, unsaved row as needing to be saved.
                Cell mCell = MFMOwnFundVoucherForm.grdCred.ActiveSheet.ActiveCell;
                if (mCell != null)
                {
                    //加星标示
                    if (!mFMOwnFundVoucherForm.grdCred.ActiveSheet.RowHeader.Cells.Get(mCell.Row.Index, 0).Text.EndsWith("*"))
                        mFMOwnFundVoucherForm.grdCred.ActiveSheet.RowHeader.Cells.Get(mCell.Row.Index, 0).Text = "*";
                }
                // Columns 4 and 9 hold the receiving and paying budget units. Their id goes into
                // the cell Tag and the item's text into the Value, the pair that GetCurRowModel
                // reads back.
                if (mCell.Column.Index == 4 || mCell.Column.Index == 9)
                {
                    LANDANEX.DC.ElementItem item = new LANDANEX.DC.ElementItem();
                    //点击4/9列时弹出预算单位选择窗口
                    int bdgAgencyID = 0;
                    string FElementObject = "UNITINFO";
                    // Agency id 0 and the element object "UNITINFO" are passed unchanged on every
                    // call, so the chooser is not narrowed by the current row.
                    item=FMPTElementService.GetSingleElementItemByForm( FElementObject, bdgAgencyID);

                    this.MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[mCell.Row.Index, mCell.Column.Index].Tag = item.ElementItemID;
                    this.MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[mCell.Row.Index, mCell.Column.Index].Value = item.ToString();
                    this.MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[mCell.Row.Index, mCell.Column.Index].Locked = true;
                    this.MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[mCell.Row.Index, mCell.Column.Index].Locked = false;
                }
                else if (mCell.Column.Index == 10)
                {
                    //点击10列时弹付款账户选择窗口
                    FMOwnFundCardItemModel payaccount = GetPayAccount();
                    if (payaccount != null)
                    {
                        MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[mCell.Row.Index, mCell.Column.Index].Text = payaccount.PAYNAME;
                        MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[mCell.Row.Index, mCell.Column.Index+1].Text = payaccount.PAYACCOUNT;
                        MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[mCell.Row.Index, mCell.Column.Index+2].Text = payaccount.PAYBANKNAME;
                        MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[mCell.Row.Index, mCell.Column.Index+3].Text = payaccount.PAYBANKNO;
                    }
                    this.MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[mCell.Row.Index, mCell.Column.Index].Locked = true;
                    this.MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[mCell.Row.Index, mCell.Column.Index].Locked = false;
                }
                else if (mCell.Column.Index == 15 || mCell.Column.Index == 16)
                {
                    LANDANEX.DC.ElementItem item = new LANDANEX.DC.ElementItem();
                    //点击15、16列时弹出会计科目选择窗口
                    item = FMPTElementService.GetSingleSubjItemByForm( LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID);

                    this.MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[mCell.Row.Index, mCell.Column.Index].Tag = item.ElementItemID;
                    this.MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[mCell.Row.Index, mCell.Column.Index].Value = item.ToString();
                    this.MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[mCell.Row.Index, mCell.Column.Index].Locked = true;
                    this.MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[mCell.Row.Index, mCell.Column.Index].Locked = false;
                }
                else if (mCell.Column.Index == 17)
                {
                    switch (MFMownFundType.DCCONTRAL)
                    {
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMOwnFundVoucherForm, ex, "填写数据时出现异常！");
            }
        }
        /// <summary>
        /// 数据行退出编辑模式
        /// </summary>
        public void fps_EditModeOff(object sender, EventArgs e)
        {
            try
            {
                // Leaving edit mode moves the active cell to the next visible column in the same
                // row, skipping columns that the fund type hid.
                Cell mCell = MFMOwnFundVoucherForm.grdCred.ActiveSheet.ActiveCell;
                if (mCell == null)
                    return;
                int nextColumn = mCell.Column.Index;
                // The bound is Count - 1, so nextColumn + 1 never passes the last column index.
                for (int i = nextColumn; i < MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns.Count - 1; i++)
                {
                    nextColumn = nextColumn + 1;
                    if (MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[nextColumn].Visible)
                    {
                        MFMOwnFundVoucherForm.grdCred.ActiveSheet.SetActiveCell(mCell.Row.Index, nextColumn);
                        break;
                    }
                    else
                        continue;
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMOwnFundVoucherForm, ex, "填写数据时出现异常！");
            }
        }

        #endregion


        #region 获取数据
        /// <summary>
        /// 获取当前行实体
        /// </summary>
        /// <param name="rowid">当前行id</param>
        /// <param name="errMsg">错误信息</param>
        /// <returns>实体</returns>
        private FMOwnFundCardItemModel GetCurRowModel(int rowid, ref string errMsg)
        {
            try
            {
                FMOwnFundCardItemModel mFMOwnFundCardItemModel = null;
                FarPoint.Win.Spread.SheetView sheet = MFMOwnFundVoucherForm.grdCred.ActiveSheet;
                // Cells are read by fixed column position. This layout must match
                // DisCurrentRowData, AddFundCardItemRow and the column indices in
                // SetFundTypeSheetColmn.
                string mItemid = sheet.Cells[rowid, 0].Text.ToString();
                string mAcctid = sheet.Cells[rowid, 1].Text.ToString();
                string mFundcardid = sheet.Cells[rowid, 2].Text.ToString();
                string mFundItemNo = sheet.Cells[rowid, 3].Text.ToString();
                string mBdgAgencyTxt = sheet.Cells[rowid, 4].Text.ToString();
                object mBdgAgencyId = sheet.Cells[rowid, 4].Tag;
                string mRecName = sheet.Cells[rowid, 5].Text.ToString();
                string mReciAccount = sheet.Cells[rowid, 6].Text.ToString();
                string mRecBankName = sheet.Cells[rowid, 7].Text.ToString();
                string mRecBankNo = sheet.Cells[rowid, 8].Text.ToString();
                string mPayBdgAgencyTxt = sheet.Cells[rowid, 9].Text.ToString();
                object mPayBdgAgencyId = sheet.Cells[rowid, 9].Tag;
                string mPayName = sheet.Cells[rowid, 10].Text.ToString();
                string mPayAccount = sheet.Cells[rowid, 11].Text.ToString();
                string mPayBankName = sheet.Cells[rowid, 12].Text.ToString();
                string mPayBankNo = sheet.Cells[rowid, 13].Text.ToString();
                string mDigest = sheet.Cells[rowid, 14].Text.ToString();
                string mDSubjIdTxt = sheet.Cells[rowid, 15].Text.ToString();
                object mDSubjIdVal = sheet.Cells[rowid, 15].Tag;
                string mCSubjIdTxt = sheet.Cells[rowid, 16].Text.ToString();
                object mCSubjIdVal = sheet.Cells[rowid, 16].Tag;
                string mAMT = sheet.Cells[rowid, 17].Text.ToString();
                // A non-empty amount is re-read from the cell's Value so that Convert.ToDecimal
                // below parses the stored number rather than the displayed text.
                if (mAMT != "")
                    mAMT = sheet.Cells[rowid, 17].Value.ToString();
                string mSettleType = sheet.Cells[rowid, 18].Text.ToString();
                string mFillDate = sheet.Cells[rowid, 19].Text.ToString();
                // Checks run in a fixed order and stop at the first failure. The failure sets
                // errMsg and returns null; the exception path is not used for this.
                if (mBdgAgencyTxt == null || mBdgAgencyTxt == "")
                {
                    errMsg = "请选择预算单位！\r\n";
                    return mFMOwnFundCardItemModel;
                }
                // ACCOUNTSHOW 1 or 3 makes the receiver name required, and 2 or 3 makes the payer
                // name required; 3 requires both. Any other value requires neither.
                if (MFMownFundType.ACCOUNTSHOW == 1 || MFMownFundType.ACCOUNTSHOW == 3)
                {
                    if (mRecName == null || mRecName == "")
                    {
                        errMsg = "请输入收款账户！\r\n";
                        return mFMOwnFundCardItemModel;
                    }
                }
                if (MFMownFundType.ACCOUNTSHOW == 2 || MFMownFundType.ACCOUNTSHOW == 3)
                {
                    if (mPayName == null || mPayName == "")
                    {
                        errMsg = "请输入付款账户！\r\n";
                        return mFMOwnFundCardItemModel;
                    }
                }
                // SUBJSHOW follows the same scheme: 1 or 3 needs a debit subject, 2 or 3 needs a
                // credit subject.
                if (MFMownFundType.SUBJSHOW == 1 || MFMownFundType.SUBJSHOW == 3)
                {
                    if (mDSubjIdTxt == null || mDSubjIdTxt == "")
                    {
                        errMsg = "请输入借方科目！\r\n";
                        return mFMOwnFundCardItemModel;
                    }
                }
                if (MFMownFundType.SUBJSHOW == 2 || MFMownFundType.SUBJSHOW == 3)
                {
                    if (mCSubjIdTxt == null || mCSubjIdTxt == "")
                    {
                        errMsg = "请输入贷方科目！\r\n";
                        return mFMOwnFundCardItemModel;
                    }
                }
                if (mAMT == null || mAMT == "")
                {
                    errMsg = "请输入金额！\r\n";
                    return mFMOwnFundCardItemModel;
                }
                // In Modify state a row loaded from the database reuses the model from the source
                // sheet's Tag and edits that same object. Fields left unset below, such as an
                // agency whose cell Tag is empty, keep their loaded values.
                if (EditState == EditStates.Add || MFMSourceSheet.Rows[rowid].Tag == null)
                {
                    mFMOwnFundCardItemModel = new FMOwnFundCardItemModel();
                    mFMOwnFundCardItemModel.FUNDITEMID = 0;
                }
                else
                    mFMOwnFundCardItemModel = (FMOwnFundCardItemModel)MFMSourceSheet.Rows[rowid].Tag;
                // Columns 1 and 2 are converted with Convert.ToInt32. Text that is not numeric
                // lands in the catch block and is rethrown wrapped.
                mFMOwnFundCardItemModel.ACCTID = System.Convert.ToInt32(mAcctid);
                mFMOwnFundCardItemModel.FUNDCARDID = System.Convert.ToInt32(mFundcardid);
                mFMOwnFundCardItemModel.FUNDITEMNO = mFundItemNo;
                mFMOwnFundCardItemModel.RECINAME = mRecName;
                mFMOwnFundCardItemModel.RECIACCOUNT = mReciAccount;
                mFMOwnFundCardItemModel.RECIBANKNAME = mRecBankName;
                mFMOwnFundCardItemModel.RECIBANKNO = mRecBankNo;
                mFMOwnFundCardItemModel.PAYNAME = mPayName;
                mFMOwnFundCardItemModel.PAYACCOUNT = mPayAccount;
                mFMOwnFundCardItemModel.PAYBANKNAME = mPayBankName;
                mFMOwnFundCardItemModel.PAYBANKNO = mPayBankNo;
                mFMOwnFundCardItemModel.DIGEST = mDigest;
                mFMOwnFundCardItemModel.AMT = System.Convert.ToDecimal(mAMT);
                // Ids are taken only when the cell has text and a Tag. The Tag is cast directly to
                // int, so it must hold a boxed int, as the choosers and AddFundCardItemRow store
                // it.
                if (mDSubjIdTxt != "" && mDSubjIdVal != null)
                {
                    mFMOwnFundCardItemModel.DSUBJID = (int)mDSubjIdVal;
                }
                if (mCSubjIdTxt != "" && mCSubjIdVal != null)
                {
                    mFMOwnFundCardItemModel.CSUBJID = (int)mCSubjIdVal;
                }
                if (mPayBdgAgencyTxt != "" && mPayBdgAgencyId != null)
                {
                    mFMOwnFundCardItemModel.PAYBDGAGENCY = (int)mPayBdgAgencyId;
                }
                if (mBdgAgencyTxt != "" && mBdgAgencyId != null)
                {
                    mFMOwnFundCardItemModel.BDGAGENCY = (int)mBdgAgencyId;
                }
                mFMOwnFundCardItemModel.FILLDATE = mFillDate;
                mFMOwnFundCardItemModel.SETTLETYPE = mSettleType;
                return mFMOwnFundCardItemModel;
            }
            catch (Exception ex)
            {
                // Failures are rethrown wrapped, with the original as the inner exception; only
                // validation problems come back through errMsg.
                throw new Exception("取得当前的实体对象时出现异常！", ex);
            }
        }
        /// <summary>
        /// 获取表单对象
        /// </summary>
        public List<FMOwnFundCardItemModel> GetFundCardItemModelList(ref string errMsg)
        {
            List<FMOwnFundCardItemModel> mFMOwnFundCardIteModelList = new List<FMOwnFundCardItemModel>();
            // A row is collected if its grid row Tag is set (loaded rows, tagged by
            // DisCurrentRowData) or its header is exactly "*" (edited or imported rows). A row
            // appended but never edited has neither and is skipped.
            for (int i = 0; i < MFMOwnFundVoucherForm.grdCred.ActiveSheet.RowCount; i++)
            {
                // 验证遇到新建或者修改的行则加入待操作集。
                if (mFMOwnFundVoucherForm.grdCred.ActiveSheet.Rows[i].Tag != null
                    || mFMOwnFundVoucherForm.grdCred.ActiveSheet.RowHeader.Cells.Get(i, 0).Text=="*")
                {
                    // A row that fails validation still adds a null entry and overwrites errMsg.
                    // Later valid rows do not clear errMsg, so it holds the message of the last
                    // failing row.
                    FMOwnFundCardItemModel mFMOwnFundCardItemModel = this.GetCurRowModel(i, ref errMsg);
                    mFMOwnFundCardIteModelList.Add(mFMOwnFundCardItemModel);
                }
            }
            return mFMOwnFundCardIteModelList;
        }
        #endregion



        #region 显示数据
        /// <summary>
        /// 显示资金凭证明细
        /// </summary>
        /// <param name="fm">资金凭证实体</param>
        internal void DisFundCardItemData(FMOwnFundCardModel fm)
        {
            // Both sheets are emptied even when fm is null, which leaves an empty grid.
            MFMOwnFundVoucherForm.grdCred.ActiveSheet.RowCount = 0;
            MFMSourceSheet.RowCount = 0;
            if (fm != null)
            {
                List<FMOwnFundCardItemModel> mFMOwnFundItemModelList = fm.OwnFundItemList;
                DataTable dtOwnFundItemData = fm.OwnFundItemData;
                if (mFMOwnFundItemModelList != null && mFMOwnFundItemModelList.Count > 0)
                {
                    // Both sheets are sized together before filling, so each source row exists
                    // when DisCurrentRowData tags it.
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.RowCount = mFMOwnFundItemModelList.Count;
                    MFMSourceSheet.RowCount = mFMOwnFundItemModelList.Count;
                    FarPoint.Win.Spread.SheetView sheet = MFMOwnFundVoucherForm.grdCred.ActiveSheet;
                    for (int i = 0; i < mFMOwnFundItemModelList.Count; i++)
                    {
                        FMOwnFundCardItemModel FMOwnFundCardItemModel = mFMOwnFundItemModelList[i];
                        // Model i is paired with DataRow i of OwnFundItemData. The table must list
                        // the same items in the same order, with at least as many rows as the
                        // list.
                        DataRow dr = dtOwnFundItemData.Rows[i];
                        DisCurrentRowData(i, FMOwnFundCardItemModel, dr);
                    }
                }
            }
        }
        /// <summary>
        /// 显示数据
        /// </summary>
        /// <param name="rowid">行号</param>
        /// <param name="m">实体</param>
        private void DisCurrentRowData(int rowid, FMOwnFundCardItemModel m, DataRow dr)
        {
            try
            {
                FarPoint.Win.Spread.SheetView sheet = MFMOwnFundVoucherForm.grdCred.ActiveSheet;
                // The grid row's Tag (the item id) marks the row as loaded for
                // GetFundCardItemModelList. The source row's Tag (the model) is what
                // GetCurRowModel edits in Modify state.
                sheet.Rows[rowid].Tag = m.FUNDITEMID;
                MFMSourceSheet.Rows[rowid].Tag = m;
                sheet.Cells[rowid, 0].Value = dr["FUNDITEMID"];
                sheet.Cells[rowid, 1].Value = dr["ACCTID"];
                sheet.Cells[rowid, 2].Value = dr["FUNDCARDID"];
                sheet.Cells[rowid, 3].Value = dr["FUNDITEMNO"];
                // The "_value" columns carry display text for id fields. The id cells' Tags are
                // not set here, so the loaded ids stay only in the model.
                sheet.Cells[rowid, 4].Value = dr["BDGAGENCY_value"];
                sheet.Cells[rowid, 5].Value = dr["RECINAME"];
                sheet.Cells[rowid, 6].Value = dr["RECIACCOUNT"];
                sheet.Cells[rowid, 7].Value = dr["RECIBANKNAME"];
                sheet.Cells[rowid, 8].Value = dr["RECIBANKNO"];
                sheet.Cells[rowid, 9].Value = dr["PAYBDGAGENCY_value"];
                sheet.Cells[rowid, 10].Value = dr["PAYNAME"];
                sheet.Cells[rowid, 11].Value = dr["PAYACCOUNT"];
                sheet.Cells[rowid, 12].Value = dr["PAYBANKNAME"];
                sheet.Cells[rowid, 13].Value = dr["PAYBANKNO"];
                sheet.Cells[rowid, 14].Value = dr["DIGEST"];
                sheet.Cells[rowid, 15].Value = dr["DSUBJID_value"];
                sheet.Cells[rowid, 16].Value = dr["CSUBJID_value"];
                sheet.Cells[rowid, 17].Value = dr["AMT"];
                sheet.Cells[rowid, 18].Value = dr["SETTLETYPE"];
                sheet.Cells[rowid, 19].Value = dr["FILLDATE"];
                // Loaded rows are read-only until UpdateFunCardItem unlocks them.
                sheet.Rows[rowid].Locked = true;
            }
            catch (Exception ex)
            {
                throw new Exception("显示数据时出现异常！", ex);
            }
        }
        #endregion


        #region 增加或修改
        /// <summary>
        ///  修改资金集中支付登记簿
        /// </summary>
        internal void UpdateFunCardItem()
        {
            try
            {
                // Modify state makes GetCurRowModel reuse loaded models rather than create new
                // ones.
                EditState = EditStates.Modify;
                if (MFMOwnFundVoucherForm.grdCred.ActiveSheet.RowCount == 0)
                {
                    // An empty grid still needs the default payer model so that rows added later
                    // get payer columns.
                    mFMDefaultModel = GetDefaultModel(MFMownFundType);
                    return;
                }
                for (int i = 0; i < MFMOwnFundVoucherForm.grdCred.ActiveSheet.RowCount; i++)
                {
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Rows[i].Locked = false;
                }
                mFMDefaultModel = GetDefaultModel(MFMownFundType);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 增加资金集中支付登记簿
        /// </summary>
        internal void AddFundCardItem()
        {
            try
            {
                // Add state makes GetCurRowModel build a new model with FUNDITEMID 0 for every
                // row.
                EditState = EditStates.Add;
                MFMOwnFundVoucherForm.grdCred.ActiveSheet.RowCount = 0;
                MFMSourceSheet.RowCount = 0;
                //获取默认的模版
                mFMDefaultModel = GetDefaultModel(MFMownFundType);
                AddFundCardItemRow();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 获取默认的模型
        /// </summary>
        private FMOwnFundCardItemModel GetDefaultModel(FMOwnFundTypeModel fMOwnFundTypeModel)
        {
            try
            {
                FMOwnFundCardItemModel mFMOwnFundCardItemModel;

                // The default payer comes from the account stored on the fund type, looked up
                // through the base class's GetPayAccount.
                mFMOwnFundCardItemModel = GetPayAccount(fMOwnFundTypeModel.PAYACCOUNT);
                return mFMOwnFundCardItemModel;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// 设置资金功能类型
        /// </summary>
        /// <param name="fm">功能类型实体</param>
        internal void SetFundTypeSheetColmn(FMOwnFundTypeModel fm)
        {
            try
            {
                // Both sheets are cleared together so they stay aligned.
                MFMOwnFundVoucherForm.grdCred.ActiveSheet.RowCount = 0;
                MFMSourceSheet.RowCount = 0;
                MFMownFundType = fm;
                // Column 9, the paying budget unit, is shown only for the statusno direction type;
                // column 18, the settle type, only for outstatus. Hidden columns are skipped by
                // edit navigation and import and left out of export.
                if (fm.DCTYPE == (int)OwnFunDCttype.statusno)
                {
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[9].Visible = true;
                }
                else
                {
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[9].Visible = false;
                }
                if (fm.DCTYPE == (int)OwnFunDCttype.outstatus)
                {
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[18].Visible = true;
                }
                else
                {
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[18].Visible = false;
                }

                // Debit subject column 15 and credit subject column 16 are each shown for their
                // own setting or for both.
                if (fm.SUBJSHOW == (int)FundItemSubjSHOW.Debit || fm.SUBJSHOW == (int)FundItemSubjSHOW.both)
                {
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[15].Visible = true;
                }
                else
                {
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[15].Visible = false;
                }
                if (fm.SUBJSHOW == (int)FundItemSubjSHOW.Credit || fm.SUBJSHOW == (int)FundItemSubjSHOW.both)
                {
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[16].Visible = true;
                }
                else
                {
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[16].Visible = false;
                }
                // Columns 5 to 8 are the receiver's name, account, bank name and bank number. They
                // are shown for the Debit or bot account setting; columns 10 to 13, the matching
                // payer fields, are shown for Credit or bot.
                if (fm.ACCOUNTSHOW == (int)FundItemAccountSHOW.Debit || fm.ACCOUNTSHOW == (int)FundItemAccountSHOW.bot)
                {
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[5].Visible = true;
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[6].Visible = true;
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[7].Visible = true;
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[8].Visible = true;
                }
                else
                {
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[5].Visible = false;
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[6].Visible = false;
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[7].Visible = false;
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[8].Visible = false;
                }
                if (fm.ACCOUNTSHOW == (int)FundItemAccountSHOW.Credit || fm.ACCOUNTSHOW == (int)FundItemAccountSHOW.bot)
                {
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[10].Visible = true;
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[11].Visible = true;
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[12].Visible = true;
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[13].Visible = true;
                }
                else
                {
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[10].Visible = false;
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[11].Visible = false;
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[12].Visible = false;
                    MFMOwnFundVoucherForm.grdCred.ActiveSheet.Columns[13].Visible = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 返回分单范围
        /// </summary>
        internal void GetFromAndToNo(ref string fromno,ref string tono)
        {
            try
            {
                // The range is the item number in column 3 of the first and last rows. With no
                // rows, fromno and tono are left as the caller passed them.
                if (MFMOwnFundVoucherForm.grdCred.ActiveSheet.RowCount > 0)
                {
                    fromno = MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[0, 3].Text;
                    tono = MFMOwnFundVoucherForm.grdCred.ActiveSheet.Cells[MFMOwnFundVoucherForm.grdCred.ActiveSheet.RowCount - 1, 3].Text;

                }
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed here, so the caller gets whatever the refs held at that
                // point.
                ex.Message.ToString();
            }
        }
    }
}
