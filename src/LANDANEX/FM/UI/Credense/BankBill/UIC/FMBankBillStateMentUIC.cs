/*-------------------------------------------------------------------
增加功能：
     1:全部删除
     2:导出和导入

--------------------------------------------------------------------*/
using System;
using System.IO;
using System.Windows.Forms;
using Raltetec.Tools.Controls;
using Raltetec.Tools.Controls.DateTimeEx;
using DateTimeEx = Raltetec.Tools.Controls.DateTimeEx;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using FarPoint.Win.Spread;
using FarPoint.Excel;
using System.Collections.Generic;
using LANDANEX.FM.UI.Credense.BankBill.Forms;
using LANDANEX.FM.Model;
using LANDANEX.FM.Model.BankBill;
using LANDANEX.FM.UI.BasicUIC;

namespace LANDANEX.FM.UI.Credense.BankBill.UIC
{
    /// <summary>
    /// Loads and maintains the bank statement lines shown in the grid. The user picks a bank
    /// subject, a status and a date range, and can add, edit, import, delete or export lines;
    /// additions and edits go back through FMBANKBILLSTATEMENTService. The inherited EditState
    /// (View, Add or Modify) gates each action, and SetButtonState mirrors it onto the toolbar and
    /// the filter combos. Rows being added or edited carry a row header ending in "*", with the
    /// earlier header text kept in the header cell's Tag; ValidData collects only those rows, and
    /// save or cancel restores the header from that Tag. Rows shown by a refresh or a save keep
    /// their FMBANKBILLSTATEMENTDTO in the row Tag, which the debit and credit totals and the
    /// deletions read, and grid columns are fixed by index: 0 serial, 1 bill number, 2 status, 3
    /// date, 4 BANKABSTNAME, 5 CERTIFICATENO, 6 debit amount, 7 credit amount.
    /// </summary>
    internal class FMBankBillStateMentUIC : FMBankBillBaseUIC
    {
        /// <summary>
        /// The form this controller drives; every handler reads its grid, combos and toolbar
        /// through this field or the property below.
        /// </summary>
        private FMBankBillStateMentForm mFMBankBillStatementForm;

        internal FMBankBillStateMentForm MFMBankBillStatementForm
        {
            get { return mFMBankBillStatementForm; }
            set { mFMBankBillStatementForm = value; }
        }

        /// <summary>
        /// Keeps the form and wires the toolbar, subject combo and status combo events; the base
        /// constructor receives the same form.
        /// </summary>
        public FMBankBillStateMentUIC(FMBankBillStateMentForm fmBankBillConfigForm)
            : base(fmBankBillConfigForm)
        {
            mFMBankBillStatementForm = fmBankBillConfigForm;
            MFMBankBillStatementForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tsToolStrip_ItemClicked);
            MFMBankBillStatementForm.cboSubjectList.SelectedIndexChanged+=new EventHandler(cboSubjectList_SelectedIndexChanged);
            MFMBankBillStatementForm.cboZt.SelectedIndexChanged +=new EventHandler(cboZt_SelectedIndexChanged);

        }

        /// <summary>
        /// Changing the status filter empties the grid (only in View) but does not reload it.
        /// SetButtonState first enables every View action, then the branch below narrows them: for
        /// 未达 all stay open, while for any other choice (全部, 手工, 已达) only refresh and export
        /// remain, so lines can't be added, edited, imported or cleared under those filters.
        /// </summary>
        private void cboZt_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearBankBillStateMent();
            switch (MFMBankBillStatementForm.cboZt.GetBm())
            {
                case "未达" :
                    EditState =EditStates.View;
                    SetButtonState();

                    mFMBankBillStatementForm.tsToolStrip.Items["新建"].Enabled = true;
                    mFMBankBillStatementForm.tsToolStrip.Items["修改"].Enabled = true;
                    mFMBankBillStatementForm.tsToolStrip.Items["删除"].Enabled = true;
                    mFMBankBillStatementForm.tsToolStrip.Items["刷新"].Enabled = true;
                    mFMBankBillStatementForm.tsToolStrip.Items["导入"].Enabled = true;
                    mFMBankBillStatementForm.tsToolStrip.Items["导出"].Enabled = true;
                    mFMBankBillStatementForm.tsToolStrip.Items["清空"].Enabled = true;
                    mFMBankBillStatementForm.tsToolStrip.Items["保存"].Enabled = false;
                    mFMBankBillStatementForm.tsToolStrip.Items["取消"].Enabled = false;
                    break;
                default:
                    EditState =EditStates.View;
                    SetButtonState();

                    mFMBankBillStatementForm.tsToolStrip.Items["新建"].Enabled = false;
                    mFMBankBillStatementForm.tsToolStrip.Items["修改"].Enabled = false;
                    mFMBankBillStatementForm.tsToolStrip.Items["删除"].Enabled = false;
                    mFMBankBillStatementForm.tsToolStrip.Items["刷新"].Enabled = true;
                    mFMBankBillStatementForm.tsToolStrip.Items["导入"].Enabled = false;
                    mFMBankBillStatementForm.tsToolStrip.Items["导出"].Enabled = true;
                    mFMBankBillStatementForm.tsToolStrip.Items["清空"].Enabled = false;
                    mFMBankBillStatementForm.tsToolStrip.Items["保存"].Enabled = false;
                    mFMBankBillStatementForm.tsToolStrip.Items["取消"].Enabled = false;
                    break;

            }
        }        

        /// <summary>
        /// Switching bank subject clears the grid and reloads the subject model that add, edit and
        /// import require. An empty code yields a null model, which makes those actions return at
        /// once; a non-empty code must be numeric for Convert.ToInt32. The opening balance box is
        /// then refreshed from the new model.
        /// </summary>
        private void cboSubjectList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearBankBillStateMent();
            string sub = mFMBankBillStatementForm.cboSubjectList.GetBm();
            if (sub != "")
            {
                FmbankbillsubjectModel = FMBANKBILLSUBJECTService.FindById(Convert.ToInt32(sub));
            }
            else
            {
                FmbankbillsubjectModel = null;
            }
            disBankInitValue();
        }

        /// <summary>
        /// Shows the bank opening balance of the current subject, filled into balan by
        /// GetBankLeftValue through the ref argument; with no subject the box is blanked.
        /// </summary>
        private void disBankInitValue()
        {
            decimal balan=0;
            if (FmbankbillsubjectModel != null)
            {
                FMBANKBILLRECONCILIATIONServices.GetBankLeftValue(FmbankbillsubjectModel.BANKSUBJID, ref balan);
                mFMBankBillStatementForm.txtBankInitValue.Text = balan.ToString();
            }
            else
            {
                mFMBankBillStatementForm.txtBankInitValue.Text = "";
            }
        }

        /// <summary>
        /// Recomputes the debit and credit totals from the DTOs stored in row Tags, so rows without
        /// a Tag (new or imported lines not yet saved) are left out until they are saved. For
        /// example, rows 借 100, 贷 30 and 借 20 give 借方合计：120 and 贷方合计：30.
        /// </summary>
        protected void disStateGrdSumValue()
        {
            bankjie =0;
            bankdai=0;
            SheetView sv = mFMBankBillStatementForm.grdStateMent.ActiveSheet;
            for (int i = 0; i < sv.RowCount;i++ )
            {
                if (sv.Rows[i].Tag!=null)
                {
                    FMBANKBILLSTATEMENTDTO dto=(FMBANKBILLSTATEMENTDTO)sv.Rows[i].Tag;
                    bankjie += dto.BANKDC == "借" ? dto.BANKFUNDS : 0 ;
                    bankdai += dto.BANKDC == "贷" ? dto.BANKFUNDS : 0;
                }
            }
            mFMBankBillStatementForm.lbJie.Text = "借方合计："+bankjie.ToString();
            mFMBankBillStatementForm.lbDai.Text = "贷方合计："+bankdai.ToString();
        }

        /// <summary>
        /// Starts in View with an empty grid, passes the subject combo to the base helper
        /// InitComSubjectList, then builds the status list. Any failure is shown in a message box
        /// rather than stopping the form.
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                EditState =EditStates.View;
                MFMBankBillStatementForm.grdStateMent.ActiveSheet.RowCount = 0;
                InitComSubjectList(MFMBankBillStatementForm.cboSubjectList);

                InitFormInfo();               

            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMBankBillStatementForm, ex, "窗体加载出现异常！");
            }
        }

        /// <summary>
        /// Rebuilds the status filter with its four choices and selects 未达 as the default;
        /// exceptions pass on to OnFormLoad, which reports them.
        /// </summary>
        private void InitFormInfo()
        {
            try
            {
                MFMBankBillStatementForm.cboZt.Items.Clear();
                MFMBankBillStatementForm.cboZt.Add("全部", "全部");
                MFMBankBillStatementForm.cboZt.Add("未达", "未达");
                MFMBankBillStatementForm.cboZt.Add("手工", "手工");
                MFMBankBillStatementForm.cboZt.Add("已达", "已达");
                MFMBankBillStatementForm.cboZt.SetSelectedBm("未达");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// 工具栏处理的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Leaving edit mode first closes any open cell editor, so actions such as save read
            // the text just typed.
            MFMBankBillStatementForm.grdStateMent.EditMode = false;
            // Dispatch uses the item's visible text, while SetButtonState looks items up by key; a
            // text that matches no case does nothing.
            switch (e.ClickedItem.Text)
            {
                case "新建":
                    AddBankBillStateMent();
                    break;
                case "修改":
                    UpdateBankBillStateMent(); ;
                    break;
                case "取消":
                    ResetBankBillStateMent();
                    break;
                case "保存":
                    SaveBankBillStateMent();
                    break;
                case "删除":
                    DeleteBankBillStateMent();
                    break;
                case "刷新":
                    QueryBankBillStateMent();
                    break;
                case "全删":
                    DeleteAllBankBillStateMent();
                    break;
                case "导出":
                    ExportBankBillStateMent();
                    break;
                case "导入":
                    ImportBankBillStateMent();
                    break;
                case "关闭":
                    mFMBankBillStatementForm.Close();
                    break;
            }
        }

        /// <summary>
        /// Empties the grid and zeroes the totals, but only in View, so a filter change can never
        /// throw away lines being added or edited.
        /// </summary>
        private void ClearBankBillStateMent()
        {
            if (EditState !=EditStates.View)
            {
                return ;
            }
            MFMBankBillStatementForm.grdStateMent.ActiveSheet.RowCount = 0;
            disStateGrdSumValue(); 
        }

        /// <summary>
        /// Returning true lets the form close. With pending edits the user chooses: Cancel keeps
        /// the form open, No closes and discards the pending rows, Yes closes only if the save
        /// succeeds. An exception also keeps the form open.
        /// </summary>
        protected override bool CloseForm()
        {
            try
            {
                if (EditState !=EditStates.View)
                {
                    DialogResult dr = ShowQuestionMsg("当前数据尚未保存，是否保存？", MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1);
                    if (dr == DialogResult.Cancel)
                    {
                        return false;
                    }
                    else if (dr == DialogResult.No)
                    {
                        return true;
                    }
                    else
                    {
                        if (!SaveBankBillStateMent())
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMBankBillStatementForm, ex, "关闭窗口出现异常！");
                return false;
            }
        }

        /// <summary>
        /// 刷新银行对账单信息
        /// </summary>
        private void QueryBankBillStateMent()
        {
            // Reloads lines for the chosen subject, status and date range. It does nothing while
            // editing, so pending rows are never overwritten; the balance and totals are refreshed
            // whether or not a query ran.
            try
            {
                if (EditState !=EditStates.View)
                {//说明正在进行编辑
                    return;
                }
                MFMBankBillStatementForm.grdStateMent.ActiveSheet.RowCount = 0;
                // With no subjects in the combo no query is made and the grid stays empty.
                if (mFMBankBillStatementForm.cboSubjectList.Items.Count > 0)
                {
                    int bankid = Convert.ToInt32(mFMBankBillStatementForm.cboSubjectList.GetBm());
                    // zt is passed as "0" on every refresh; the chosen status travels separately
                    // as vzt.
                    string zt = "0";
                    string vzt =MFMBankBillStatementForm.cboZt.GetBm();                      
                    // The range bounds are sent as DateTime.ToString() text, so their format
                    // follows the current culture settings.
                    string stdate =MFMBankBillStatementForm.datStart.Value.ToString() ;
                    string enddate =MFMBankBillStatementForm.datEnd.Value.ToString() ;
                    List<FMBANKBILLSTATEMENTDTO> list = FMBANKBILLSTATEMENTService.FindByBillSubjId(bankid, zt,vzt, stdate,enddate);
                    dispBankStateMentListToGid(list);
                }
                disBankInitValue();
                disStateGrdSumValue();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMBankBillStatementForm, ex, "查询数据时出现异常！");
            }
        }

        /// <summary>
        /// 导出数据
        /// </summary>
        private void ExportBankBillStateMent()
        {
            try
            {

                // Asks for an .xls path, prompting before an existing file is overwritten;
                // cancelling the dialog does nothing.
                SaveFileDialog saveFileDialog = null;
                saveFileDialog = new SaveFileDialog();
                saveFileDialog.CheckFileExists = false;
                saveFileDialog.Filter = "*.xls|*.xls";
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.Title = "导出Excel";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string exportPath = saveFileDialog.FileName;
                    // SaveAsViewed writes the grid as it is displayed, so the file holds the
                    // current filter's rows with debit and credit in separate columns. A false
                    // result shows a warning; an exception goes to the catch.
                    if (mFMBankBillStatementForm.grdStateMent.SaveExcel(exportPath, ExcelSaveFlags.SaveAsViewed))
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
                MessageBoxEx.ShowEx(mFMBankBillStatementForm, ex, "导出数据时出现异常！");
            }
        }

        /// <summary>
        /// 导入数据
        /// </summary>
        private void ImportBankBillStateMent()
        {
            try
            {
                // Import needs a selected subject and View state; otherwise it returns silently.
                if (FmbankbillsubjectModel == null)
                {
                    return ;
                }
                if (EditState!=EditStates.View)
                {
                    return;
                }
                // The selection dialog gets this new spread through fpImpFile; after OK its active
                // sheet is read as the source, with row 0 treated as a header and skipped.
                FpSpread fpfilePath = new FpSpread();
                FMBankBillStateMentSelectForm fPortalCheckSpecTypeFrom = new FMBankBillStateMentSelectForm();
                fPortalCheckSpecTypeFrom.fpImpFile = fpfilePath;
                if (fPortalCheckSpecTypeFrom.ShowDialog(mFMBankBillStatementForm) != DialogResult.OK)
                {
                    return;
                }
                // Only a sheet with at least one row below the header is imported; otherwise
                // nothing changes and the state stays View.
                if (fpfilePath.ActiveSheet.RowCount>1)
                {
                     SheetView sv = MFMBankBillStatementForm.grdStateMent.ActiveSheet;
                     // Each source row becomes a new starred row at the end of the grid, copied by
                     // the same column index as the grid, up to the grid's column count.
                     for (int i = 1; i < fpfilePath.ActiveSheet.RowCount; i++)
                    {
                        AddNewRow(sv);
                        for (int j = 0; j < sv.ColumnCount; j++)
                        {
                            // Status is forced to 未达 and locked, whatever the file holds.
                            if (j==2)
                            {
                                sv.Cells[sv.RowCount - 1, j].Text = "未达";
                                sv.Cells[sv.RowCount - 1, j].Locked = true;
                            }
                            else if (j==3)
                            {
                                // A date that parses is written as yyyy-MM-dd; any other text
                                // falls back to the user's login time, formatted as a date only.
                                DateTime dt = new DateTime();
                                if (DateTime.TryParse(fpfilePath.ActiveSheet.Cells[i, j].Text,out dt))
                                {
                                    sv.Cells[sv.RowCount - 1, j].Text = dt.ToString("yyyy-MM-dd");
                                }
                                else
                                {
                                    sv.Cells[sv.RowCount - 1, j].Text = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.ToString(DateTimeEx.DateTimeTypes.Date);
                                }
                                
                            }
                            else if (j==6)
                            {
                                // Column 6 may hold a direction word with the amount in column 7,
                                // or the two amounts directly. For example 贷 with 120 gives debit
                                // "" and credit "120"; 50 with an empty cell gives debit "50" and
                                // credit "". Amounts that GetDecimal rejects become empty.
                                if (fpfilePath.ActiveSheet.Cells[i, j].Text == "借" || fpfilePath.ActiveSheet.Cells[i, j].Text == "贷")
                                {
                                    sv.Cells[sv.RowCount - 1, j].Text = fpfilePath.ActiveSheet.Cells[i, j].Text == "借" ? GetDecimal(fpfilePath.ActiveSheet.Cells[i, j+1].Text):"";
                                    sv.Cells[sv.RowCount - 1, j+1].Text = fpfilePath.ActiveSheet.Cells[i, j].Text == "贷" ? GetDecimal(fpfilePath.ActiveSheet.Cells[i, j + 1].Text) : "";
                                }
                                else
                                {
                                    sv.Cells[sv.RowCount - 1, j].Text = GetDecimal(fpfilePath.ActiveSheet.Cells[i, j].Text);
                                    sv.Cells[sv.RowCount - 1, j +1].Text = GetDecimal(fpfilePath.ActiveSheet.Cells[i, j+1].Text);
                                }
                                // Columns 6 and 7 were both filled above, so the index skips
                                // column 7.
                                j++;
                            }
                            else
                            {
                                sv.Cells[sv.RowCount - 1, j].Text = fpfilePath.ActiveSheet.Cells[i, j].Text;
                            }
                        }

                    }
                    // Imported rows are left unsaved in Add state; save writes them and cancel
                    // drops them.
                    EditState=EditStates.Add;
                    SetButtonState();
                }           

            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMBankBillStatementForm, ex, "导入数据时出现异常！");
            }
        }



        /// <summary>
        /// 全部删除
        /// </summary>
        private bool DeleteAllBankBillStateMent()
        {
            // Deletes every line in the grid through the service after confirmation, only in View
            // with a non-empty grid and the 未达 filter. Guard exits return true; a No or Cancel
            // answer and any failure return false.
            string errMsg = "";
            try
            {
                SheetView sv = MFMBankBillStatementForm.grdStateMent.ActiveSheet;
                if (EditState != EditStates.View)
                {
                    return true;
                }
                if (sv.RowCount == 0)
                {
                    return true;
                }
                if (mFMBankBillStatementForm.cboZt.GetValue() != "未达")
                {
                    ShowInformationMsg("只有未达的对账单信息才能全部删除！");
                    return true;
                }
                if (ShowQuestionMsg("确实要删除所有未达的银行对账单信息么吗？", MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // Rows are deleted from last to first, so removing one never shifts the index
                    // of a row still to be visited. If the service refuses a line, the exception
                    // ends the loop: rows already handled are gone and the rest stay.
                    for (int i = sv.RowCount - 1; i >= 0; i--)
                    {
                        // The DTO in the row Tag supplies STATEMENTID, the key passed to the
                        // delete.
                        FMBANKBILLSTATEMENTDTO dto=(FMBANKBILLSTATEMENTDTO)sv.Rows[i].Tag;
                        if (!FMBANKBILLSTATEMENTService.Delete(dto.STATEMENTID, ref errMsg))
                        {
                            throw new Exception(errMsg);
                        }
                        sv.RemoveRows(i, 1);
                    }
                    disBankInitValue();
                    disStateGrdSumValue();
                    ShowInformationMsg("数据删除成功！");
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMBankBillStatementForm, ex, "删除银行对账单出现异常！");
                return false;
            }
        }

        /// <summary>
        /// 删除一条银行对账单信息
        /// </summary>
        private  bool DeleteBankBillStateMent()
        {
            // Deletes the active line after confirmation. Only a line whose status cell reads 未达
            // may go; others are refused with a message. The service runs before the grid row is
            // removed, so a refused delete leaves the row in place and shows the service message.
            string errMsg = "";
            try
            {
                SheetView sv = MFMBankBillStatementForm.grdStateMent.ActiveSheet;
                if (EditState !=EditStates.View)
                {
                    return true;
                }
                if (sv.RowCount == 0)
                {
                    return true;
                }
                if (sv.Cells[sv.ActiveRowIndex, 2].Text !="未达")
                {
                    ShowInformationMsg("已经对过账的对账单信息不能删除！");
                    return true;
                }

                if (mFMBankBillStatementForm.grdStateMent.ActiveSheet.ActiveRow != null)
                {
                    if (ShowQuestionMsg("确实要删除该条银行对账单信息么吗？", MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        FMBANKBILLSTATEMENTDTO dto = (FMBANKBILLSTATEMENTDTO)mFMBankBillStatementForm.grdStateMent.ActiveSheet.ActiveRow.Tag;
                        if (!FMBANKBILLSTATEMENTService.Delete(dto.STATEMENTID, ref errMsg))
                        {
                            throw new Exception(errMsg);
                        }
                        MFMBankBillStatementForm.grdStateMent.ActiveSheet.RemoveRows(mFMBankBillStatementForm.grdStateMent.ActiveSheet.ActiveRowIndex, 1);
                        // Balance and totals are recomputed because the removed row's amount no
                        // longer counts.
                        disBankInitValue();
                        disStateGrdSumValue();

                        ShowInformationMsg("数据删除成功！");
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMBankBillStatementForm, ex, "删除银行对账单出现异常！");
                return false;
            }
        }

        /// <summary>
        /// 保存修改或新建的银行对账单信息
        /// </summary>
        /// <returns></returns>
        private bool SaveBankBillStateMent()
        {
            // Writes the starred rows as one list: created in Add, updated in Modify. In View or
            // with an empty grid nothing is done and true is returned.
            string errMsg = "";
            try
            {
                if (EditState ==EditStates.View)
                {
                    return true;
                }
                if (mFMBankBillStatementForm.grdStateMent.ActiveSheet.RowCount == 0)
                {
                    return true;
                }
                bool ret = false;
                List<FMBANKBILLSTATEMENTDTO> list = new List<FMBANKBILLSTATEMENTDTO>();
                // A failed check shows the collected messages and returns false, keeping Add or
                // Modify so the user can correct the row.
                if (!ValidData(ref list, ref errMsg))
                {
                    ShowExclamationMsg(errMsg);
                    return false;
                }
                if (EditState ==EditStates.Add)
                {
                    ret = FMBANKBILLSTATEMENTService.Create(list, ref errMsg);
                }
                else if (EditState ==EditStates.Modify)
                {
                    ret = FMBANKBILLSTATEMENTService.Update(list, ref errMsg);
                }
                else
                {
                    ret = true;
                }
                // On success each saved row gets its header text back from the Tag, is redrawn
                // from its DTO (which also stores the DTO in the row Tag, so the row now counts in
                // the totals) and is locked again. A false result becomes an exception so the
                // service message shows in the catch, and false is returned.
                if (ret)
                {
                    EditState =EditStates.View;
                    SetButtonState();
                    for (int i = 0; i < list.Count; i++)
                    {
                        MFMBankBillStatementForm.grdStateMent.ActiveSheet.RowHeader.Cells.Get(list[i].CurRowIndex, 0).Text = MFMBankBillStatementForm.grdStateMent.ActiveSheet.RowHeader.Cells.Get(list[i].CurRowIndex, 0).Tag.ToString();
                        dispBankStateMentToGid(list[i], list[i].CurRowIndex);
                        MFMBankBillStatementForm.grdStateMent.ActiveSheet.Rows[list[i].CurRowIndex].Locked = true;
                    }
                    disBankInitValue();
                    disStateGrdSumValue();
                    ShowInformationMsg("数据保存成功！");
                }
                else
                {
                    throw new Exception(errMsg);
                }
                return ret;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMBankBillStatementForm, ex, "保存银行对账单出现异常！");
                return false;
            }
        }

        /// <summary>
        /// 验证数据是否合法
        /// </summary>
        /// <param name="list"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        private bool ValidData(ref List<FMBANKBILLSTATEMENTDTO> list, ref string errMsg)
        {
            try
            {
                // Builds a DTO for each row whose header ends in "*", after checking its cells.
                // Messages for one row accumulate; for example a third row with no date and no
                // amounts gets both "第3行日期不存在！" and "第3行借贷金额不存在！", and the loop stops at that row
                // returning false.
                bool ret = true;
                for (int i = 0; i < mFMBankBillStatementForm.grdStateMent.ActiveSheet.RowCount; i++)
                {
                    if (mFMBankBillStatementForm.grdStateMent.ActiveSheet.RowHeader.Cells.Get(i, 0).Text.EndsWith("*"))
                    {
                        FpSpread sv = mFMBankBillStatementForm.grdStateMent ;
                        string _TELLERWATERID = sv.ActiveSheet.Cells[i, 0].Text;
                        string _BANKBILLNO = sv.ActiveSheet.Cells[i, 1].Text;
                        string _STATUS = sv.ActiveSheet.Cells[i, 2].Text;
                        string _BANKMAKEDATE = sv.ActiveSheet.Cells[i, 3].Text;
                        string _BANKABSTNAME = sv.ActiveSheet.Cells[i, 4].Text;
                        string _CERTIFICATENO = sv.ActiveSheet.Cells[i, 5].Text;
                        string _BANKDC = sv.ActiveSheet.Cells[i, 6].Text;
                        string _BANKFUNDS = sv.ActiveSheet.Cells[i, 7].Text;
                        if (_TELLERWATERID == "")
                        {
                            errMsg = "第" + (i + 1).ToString() + "行对账序号不存在！\r\n";
                        }
                        if (_BANKBILLNO == "")
                        {
                            errMsg += "第" + (i + 1).ToString() + "行对账单号不存在！\r\n";
                        }
                        if (_STATUS == "")
                        {
                            errMsg += "第" + (i + 1).ToString() + "行状态不存在！\r\n";
                        }
                        if (_BANKMAKEDATE == "")
                        {
                            errMsg += "第" + (i + 1).ToString() + "行日期不存在！\r\n";
                        }

                        // Columns 6 and 7, read into _BANKDC and _BANKFUNDS, hold the debit and
                        // credit amounts: at least one must be filled, each filled one must pass
                        // IsDigit, and they may not both be non-zero.
                        if (_BANKDC == "" && _BANKFUNDS == "")
                        {
                            errMsg += "第" + (i + 1).ToString() + "行借贷金额不存在！\r\n";
                        }
                        if (_BANKDC !="" && !IsDigit(_BANKDC))
                        {
                            errMsg += "第" + (i + 1).ToString() + "行借方金额不是合法的金额数！\r\n";
                        }
                        if (_BANKFUNDS !="" &&  !IsDigit(_BANKFUNDS))
                        {
                            errMsg += "第" + (i + 1).ToString() + "行贷方金额不是合法的金额数！\r\n";
                        }
                        if (base.GetDecimal(_BANKDC) != 0 && base.GetDecimal(_BANKFUNDS) != 0)
                        {
                            errMsg += "第" + (i + 1).ToString() + "行借贷方不能同时有金额数！\r\n";
                        }

                        if (errMsg != "")
                        {
                            ret = false;
                            break;
                        }

                        FMBANKBILLSTATEMENTDTO dto = null;
                        // A row that already carries a DTO reuses it, so an edit changes that
                        // object in place and keeps its other fields such as STATEMENTID; a new
                        // row gets a fresh DTO.
                        if (sv.ActiveSheet.Rows[i].Tag != null)
                        {
                            dto = (FMBANKBILLSTATEMENTDTO)sv.ActiveSheet.Rows[i].Tag;
                        }
                        else
                        {
                           dto = new FMBANKBILLSTATEMENTDTO();
                        }
                        // The subject comes from the combo, which stays disabled while editing, so
                        // all rows in one save share the subject chosen before editing began.
                        dto.BANKSUBJID = Convert.ToInt32(mFMBankBillStatementForm.cboSubjectList.GetBm());
                        dto.TELLERWATERID = _TELLERWATERID;
                        dto.BANKBILLNO = _BANKBILLNO;
                        dto.STATUS = _STATUS;
                        dto.CERTIFICATENO = _CERTIFICATENO;
                        dto.BANKMAKEDATE = _BANKMAKEDATE;
                        dto.BANKABSTNAME = _BANKABSTNAME;
                        // The two grid columns become one direction and one amount. An empty debit
                        // means credit. For example, debit "" and credit "80" give 贷 80, and debit
                        // "80" gives 借 80. If the debit is "0" and the credit non-zero, the line
                        // is stored as 贷 with the credit amount.
                        bool _isCredit = _BANKDC == "" || (base.GetDecimal(_BANKDC) == 0 && base.GetDecimal(_BANKFUNDS) != 0);
                        dto.BANKDC = _isCredit ? "贷" : "借";
                        string _bankfunds = _isCredit ? _BANKFUNDS : _BANKDC;
                        dto.BANKFUNDS = Convert.ToDecimal(_bankfunds);
                        // CurRowIndex lets SaveBankBillStateMent find the grid row to redraw after
                        // the service call.
                        dto.CurRowIndex = i;
                        dto.DataState = DetailRowState.Added;
                        list.Add(dto);
                    }
                }
                return ret;
            }
            catch (Exception ex)
            {
                throw new Exception("检验数据是否合法时出现异常！", ex);
            }
        }

        /// <summary>
        /// 恢复银行对账单的显示
        /// </summary>
        private void ResetBankBillStateMent()
        {
            try
            {

                // Cancels the pending edit; in View there is nothing to undo.
                if (EditState ==EditStates.View)
                {
                    return;
                }
                SheetView sv = mFMBankBillStatementForm.grdStateMent.ActiveSheet;
                if (EditState ==EditStates.Add)
                {
                    // New rows sit at the end of the grid, so starred rows are dropped from the
                    // bottom, stopping at the first unstarred row.
                    for (int i = sv.RowCount-1; i >=0; i--)
                    {
                        if (sv.RowHeader.Cells.Get(i, 0).Text.EndsWith("*"))
                        {
                            sv.RowCount = sv.RowCount - 1;
                        }
                        else
                        {
                            break;
                        }
                        
                    }
                }
                else
                {
                    // In Modify each starred row gets its header back from the Tag, is locked, and
                    // is redrawn from the DTO in its row Tag, replacing the typed values.
                    for (int i = sv.RowCount-1; i >= 0; i--)
                    {
                        if (sv.RowHeader.Cells.Get(i, 0).Text.EndsWith("*"))
                        {
                            sv.RowHeader.Cells.Get(i, 0).Text = sv.RowHeader.Cells.Get(i, 0).Tag.ToString();
                            sv.Rows[i].Locked = true;
                            dispBankStateMentToGid( (FMBANKBILLSTATEMENTDTO)sv.Rows[i].Tag, i);
                        }
                    }

                }
                EditState =EditStates.View;
                SetButtonState();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMBankBillStatementForm, ex, "取消操作出现异常！");
                throw ex;
            }
        }


        /// <summary>
        /// 修改一条银行对账单信息
        /// </summary>
        private  void UpdateBankBillStateMent()
        {
            try
            {
                // Editing needs a selected subject, View state and a non-empty grid.
                if (FmbankbillsubjectModel == null)
                {
                    return;
                }
                SheetView sv = mFMBankBillStatementForm.grdStateMent.ActiveSheet;
                if (EditState !=EditStates.View)
                {
                    return;
                }
                if (sv.RowCount == 0)
                {
                    return;
                }
                // Only the active row is edited, and only while its status reads 未达.
                if (sv.Cells[sv.ActiveRowIndex,2].Text !="未达")
                {
                    ShowInformationMsg("已经对过账的对账单信息不能修改！");
                    return ;
                }

                // The header text is kept in the header Tag and replaced by the row number plus
                // "*", e.g. "3*" for the third row; save and cancel restore it. The status cell
                // stays locked while the rest of the row opens for typing.
                sv.RowHeader.Cells.Get(sv.ActiveRowIndex, 0).Tag = sv.RowHeader.Cells.Get(sv.ActiveRowIndex, 0).Text;
                sv.RowHeader.Cells.Get(sv.ActiveRowIndex, 0).Text = (sv.ActiveRowIndex + 1).ToString() + "*";
                sv.ActiveRow.Locked = false;
                sv.Cells[sv.ActiveRowIndex,2].Locked = true;
                EditState =EditStates.Modify;
                SetButtonState();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMBankBillStatementForm, ex, "增加银行科目出现异常！");
                throw ex;
            }
        }

        /// <summary>
        /// 增加一条银行对账单信息
        /// </summary>
        private  void AddBankBillStateMent()
        {
            try
            {
                if (FmbankbillsubjectModel == null)
                {
                    return;
                }
                if (EditState !=EditStates.View)
                {
                    return;
                }
                // Appends a starred row with status 未达 locked, makes its first cell active and
                // scrolls it into view before entering Add.
                SheetView sv = mFMBankBillStatementForm.grdStateMent.ActiveSheet;
                AddNewRow(sv);
                sv.Cells[sv.RowCount - 1, 2].Locked = true;
                sv.Cells[sv.RowCount - 1,2].Value = "未达";
                sv.SetActiveCell(sv.RowCount - 1, 0, false);
                mFMBankBillStatementForm.grdStateMent.ShowCell(0, 0, sv.RowCount - 1, 0, VerticalPosition.Top, HorizontalPosition.Left);
                EditState =EditStates.Add;
                SetButtonState();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mFMBankBillStatementForm, ex, "增加银行对账单出现异常！");
                throw ex;
            }
        }

        /// <summary>
        /// Grows the sheet by one row and marks it as pending: the old header text goes into the
        /// header Tag and the header shows the new row count plus "*", e.g. "5*" for the fifth row,
        /// and the row is unlocked. Add and import both rely on this marking.
        /// </summary>
        private void AddNewRow(SheetView sv)
        {
            sv.RowCount++;
            sv.RowHeader.Cells.Get(sv.RowCount - 1, 0).Tag = sv.RowHeader.Cells.Get(sv.RowCount - 1, 0).Text;
            sv.RowHeader.Cells.Get(sv.RowCount - 1, 0).Text = sv.RowCount.ToString() + "*";
            sv.Rows[sv.RowCount - 1].Locked = false;
        }

        /// <summary>
        /// 根据编辑状态 设置工具栏按扭状态
        /// </summary>
        private void SetButtonState()
        {
            // In Add and Modify only save and cancel stay enabled, the grid selects whole rows,
            // and the bill number, status and subject combos are disabled so the filters can't
            // change under pending rows; View turns all of these back.
            switch (EditState)
            {
                case EditStates.Add:
                    mFMBankBillStatementForm.tsToolStrip.Items["新建"].Enabled = false;
                    mFMBankBillStatementForm.tsToolStrip.Items["修改"].Enabled = false;
                    mFMBankBillStatementForm.tsToolStrip.Items["删除"].Enabled = false;
                    mFMBankBillStatementForm.tsToolStrip.Items["刷新"].Enabled = false;
                    mFMBankBillStatementForm.tsToolStrip.Items["导入"].Enabled = false;
                    mFMBankBillStatementForm.tsToolStrip.Items["导出"].Enabled = false;
                    mFMBankBillStatementForm.tsToolStrip.Items["清空"].Enabled = false;
                    mFMBankBillStatementForm.tsToolStrip.Items["保存"].Enabled = true;
                    mFMBankBillStatementForm.tsToolStrip.Items["取消"].Enabled = true;
                    mFMBankBillStatementForm.grdStateMent.ActiveSheet.OperationMode = OperationMode.RowMode;

                    mFMBankBillStatementForm.cboBankbillNo.Enabled = false;
                    MFMBankBillStatementForm.cboZt.Enabled = false;
                    MFMBankBillStatementForm.cboSubjectList.Enabled = false;
                    break;
                case EditStates.Modify:
                    mFMBankBillStatementForm.tsToolStrip.Items["新建"].Enabled = false;
                    mFMBankBillStatementForm.tsToolStrip.Items["修改"].Enabled = false;
                    mFMBankBillStatementForm.tsToolStrip.Items["删除"].Enabled = false;
                    mFMBankBillStatementForm.tsToolStrip.Items["刷新"].Enabled = false;
                    mFMBankBillStatementForm.tsToolStrip.Items["导入"].Enabled = false;
                    mFMBankBillStatementForm.tsToolStrip.Items["导出"].Enabled = false;
                    mFMBankBillStatementForm.tsToolStrip.Items["清空"].Enabled = false;
                    mFMBankBillStatementForm.tsToolStrip.Items["保存"].Enabled = true;
                    mFMBankBillStatementForm.tsToolStrip.Items["取消"].Enabled = true;
                    mFMBankBillStatementForm.grdStateMent.ActiveSheet.OperationMode = OperationMode.RowMode;
                    mFMBankBillStatementForm.cboBankbillNo.Enabled = false;
                    MFMBankBillStatementForm.cboZt.Enabled = false;
                    MFMBankBillStatementForm.cboSubjectList.Enabled = false;
                    break;
                case EditStates.View:
                    mFMBankBillStatementForm.tsToolStrip.Items["新建"].Enabled = true;
                    mFMBankBillStatementForm.tsToolStrip.Items["修改"].Enabled = true;
                    mFMBankBillStatementForm.tsToolStrip.Items["删除"].Enabled = true;
                    mFMBankBillStatementForm.tsToolStrip.Items["刷新"].Enabled = true;
                    mFMBankBillStatementForm.tsToolStrip.Items["导入"].Enabled = true;
                    mFMBankBillStatementForm.tsToolStrip.Items["导出"].Enabled = true;
                    mFMBankBillStatementForm.tsToolStrip.Items["清空"].Enabled = true;
                    mFMBankBillStatementForm.tsToolStrip.Items["保存"].Enabled = false;
                    mFMBankBillStatementForm.tsToolStrip.Items["取消"].Enabled = false;
                    mFMBankBillStatementForm.grdStateMent.ActiveSheet.OperationMode = OperationMode.SingleSelect;
                    mFMBankBillStatementForm.cboBankbillNo.Enabled = true;
                    MFMBankBillStatementForm.cboZt.Enabled = true;
                    MFMBankBillStatementForm.cboSubjectList.Enabled = true;
                    break;

            }
        }


        private bool OpenExcelBussData(ref FpSpread fp, ref string errMsg)
        {
            try
            {
                OpenFileDialog od = new OpenFileDialog();
                od.Filter = "*.xls|*.xls";
                if (od.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                if (!File.Exists(od.FileName))
                {
                    errMsg = "文件不存在！";
                    return false;
                }
                string tempPath = Application.StartupPath.ToString() + "\\temp.xls";
                File.Copy(od.FileName, tempPath, true);
                fp.OpenExcel(tempPath, ExcelOpenFlags.NoFlagsSet);
                if (fp.ActiveSheet.Cells[1, 0].Text == "")
                {
                    errMsg = "没有数据！";
                    return false;
                }
                int i = 1;
                do
                {
                    i++;
                } while (fp.ActiveSheet.Cells[i, 0].Text != "");
                {
                    fp.ActiveSheet.RowCount = i;
                }

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("导入excel出现异常！", ex);
            }
        }

        /// <summary>
        /// 显示数据到列表里
        /// </summary>
        /// <param name="list">数据集合</param>
        private void dispBankStateMentListToGid(List<FMBANKBILLSTATEMENTDTO> list)
        {
            // Sizes the grid to the list and writes each DTO into its row, locked against typing.
            // Because RowCount equals list.Count, currow works out to i. A null or empty list
            // leaves the grid unchanged.
            try
            {
                if (list == null || list.Count == 0)
                {
                    return;
                }
                mFMBankBillStatementForm.grdStateMent.ActiveSheet.RowCount = list.Count;
                SheetView sv = mFMBankBillStatementForm.grdStateMent.ActiveSheet;
                for (int i = 0; i < list.Count; i++)
                {
                    FMBANKBILLSTATEMENTDTO dto = list[i];
                    int currow = mFMBankBillStatementForm.grdStateMent.ActiveSheet.RowCount - list.Count + i;
                    dispBankStateMentToGid(dto, currow);
                    sv.Rows[currow].Locked = true;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("显示数据时出现异常！", ex);
            }
        }

        /// <summary>
        /// 显示一条数据到列表里
        /// </summary>
        /// <param name="m">数据</param>
        /// <param name="row">行号</param>
        private void dispBankStateMentToGid(FMBANKBILLSTATEMENTDTO m,int row)
        {
            try
            {
                // Writes one DTO into a row by column index and stores it in the row Tag, which
                // totals, deletions and later edits read. The amount goes to column 6 for 借 and
                // column 7 for 贷, e.g. 贷 80 shows "" and "80"; any other direction leaves both
                // empty.
                SheetView sv = mFMBankBillStatementForm.grdStateMent.ActiveSheet;
                sv.Cells[row, 0].Value = m.TELLERWATERID;
                sv.Cells[row, 1].Value = m.BANKBILLNO;
                sv.Cells[row, 2].Value = m.STATUS;
                sv.Cells[row, 3].Value = m.BANKMAKEDATE;
                sv.Cells[row, 4].Value = m.BANKABSTNAME;
                sv.Cells[row, 5].Value = m.CERTIFICATENO;
                sv.Cells[row, 6].Text = m.BANKDC == "借" ? m.BANKFUNDS.ToString() : "";
                sv.Cells[row, 7].Text = m.BANKDC == "贷" ? m.BANKFUNDS.ToString() : "";
                sv.Rows[row].Tag = m;
            }
            catch (Exception ex)
            {
                throw new Exception("显示数据时出现异常！", ex);
            }
        }

        /// <summary>
        /// Normalises amount text for import: text that IsDigit accepts is parsed and written back
        /// as a decimal string, e.g. "0050" becomes "50" if accepted; rejected text or a failed
        /// conversion yields "". ValidData uses base.GetDecimal for its numeric checks instead.
        /// </summary>
        private string GetDecimal(string value)
        {
            string ret = "";
            try
            {
                if (IsDigit(value))
                {
                    ret = Convert.ToDecimal(value).ToString();
                }
                else
                {
                    return "";
                }

            }
            catch 
            {
                return "";
            }

            return ret;
        }

    }
}
