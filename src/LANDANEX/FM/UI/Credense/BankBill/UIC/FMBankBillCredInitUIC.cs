/*
 * Maintains the opening-balance ("期初") entries of a bank journal in a spreadsheet grid, driven by
 * toolbar buttons that are dispatched on their caption text. Rows are loaded from and saved to
 * FMBANKBILLCREDENSEService, and each displayed row keeps its FMBANKBILLCREDENSEDTO in the row's
 * Tag. An EditState of View, Add or Modify gates every action: query, delete, add, modify and
 * import start only from View, while save and cancel act only outside View. Rows under edit are
 * marked by a row header ending in "*", with the original header text kept in the header cell's
 * Tag. Validation, save and cancel find pending rows through that marker and then restore the
 * header from the Tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;

using LANDANEX.FM.Model;
using LANDANEX.FM.Model.BankBill;
using LANDANEX.FM.UI.Credense.BankBill.Forms;
using LANDANEX.FM.UI.BasicUIC;
namespace LANDANEX.FM.UI.Credense.BankBill.UIC
{
    /// <summary>
    /// 银行日记账期初控制类
    /// </summary>
    class FMBankBillCredInitUIC : FMBankBillCredBaseUIC
    {
        /// <summary>
        /// Subscribes to the form's toolbar clicks so that every button press on the shared form is
        /// routed through tsToolStrip_ItemClicked in this controller.
        /// </summary>
        public FMBankBillCredInitUIC(FMBankBillCredenseForm fmBankBillConfigForm)
            : base(fmBankBillConfigForm)
        {
            MFMBankBillCredenseForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tsToolStrip_ItemClicked);
        }

        #region 抽象方法

        /// <summary>
        /// 窗体载入
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // InitControl runs before the base load so the toolbar visibility and the trimmed
                // column layout are in place first. Any exception from either step is shown in a
                // message box and does not propagate.
                InitControl();
                base.OnFormLoad(e);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMBankBillCredenseForm, ex, "窗体加载出现异常！");
            }
        }
        #endregion

        #region 事件方法
        /// <summary>
        /// 工具条按钮单击事件
        /// </summary>
        private void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Leaving edit mode ends any cell edit in progress, so text the user is still typing
            // is in the cell before save or validation reads it.
            MFMBankBillCredenseForm.grdCredense.EditMode = false;
            // Dispatches on the caption text of the clicked item. A caption that matches none of
            // these cases does nothing in this handler.
            switch (e.ClickedItem.Text)
            {
                case "新建":
                    AddBankBillCredense();
                    break;
                case "修改":
                    UpdateBankBillCredense();
                    break;
                case "取消":
                    ResetBankBillCredense();
                    break;
                case "保存":
                    SaveBankBillCredense();
                    break;
                case "全删":
                    DeleteAllBankBillCredense();
                    break;
                case "删除":
                    DeleteBankBillCredense();
                    break;
                case "刷新":
                    QueryBankBillCredense();
                    break;
                case "装载":
                    ImportBankBillCredense();
                    break;
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 删除全部的银行账
        /// </summary>
        private bool DeleteAllBankBillCredense()
        {
            // The return value is true when the command is skipped before asking (not in View,
            // empty grid, or filter not "未达"). It is false after the user declines, after success,
            // or after an error.
            string strErr = "";
            try
            {
                SheetView sv = MFMBankBillCredenseForm.grdCredense.ActiveSheet;
                if (this.EditState != EditStates.View)
                {
                    return true;
                }
                if (sv.RowCount == 0)
                {
                    return true;
                }
                // The check is made against the status filter combo, not each row's status, so the
                // grid is expected to hold only unreconciled rows when the filter is "未达".
                if (MFMBankBillCredenseForm.cboZt.GetValue() != "未达")
                {
                    ShowInformationMsg("只有未达的日记账信息才能全部删除！");
                    return true;
                }

                // Only Yes proceeds; both No and Cancel fall through to the else branch and delete
                // nothing.
                if (ShowQuestionMsg("确实要删除全部未对账的银行日记账信息么吗？", MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    //删除所有行

                    for (int k = sv.RowCount-1; k >= 0; k--)
                    {
                        // Each row's Tag must hold the DTO set by dispBankCredenseToGid, whose
                        // BILLCREDID identifies the record to delete in the service.
                        FMBANKBILLCREDENSEDTO m=(FMBANKBILLCREDENSEDTO)sv.Rows[k].Tag;
                        if (FMBANKBILLCREDENSEService.Delete(m.BILLCREDID, ref strErr) == false)
                        {
                            // A failed delete stops the loop. Rows at higher indexes are already
                            // deleted and removed, while row k and the rows below it stay in both
                            // the grid and the service.
                            throw  new Exception(strErr);
                        }
                        // The loop runs from the last row down, so removing row k never shifts the
                        // index of a row still to be visited.
                        sv.RemoveRows(k, 1);
                    }
                    // The opening-value and grid-sum displays are recalculated after the rows are
                    // gone so they match the emptied grid.
                    disCredInitValue();
                    disCredGrdSumValue();
                    ShowInformationMsg("数据删除成功！");
                    return false;

                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMBankBillCredenseForm, ex, "删除银行日记账出现异常！");
                return false;
            }
        }


        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {
            // Sets the title and toolbar for the opening-balance screen: "装载" is hidden and the
            // other listed buttons are shown.
            MFMBankBillCredenseForm.lblTitle.Text = "期 初 银 行 日 记 账";
            MFMBankBillCredenseForm.tsToolStrip.Items["新建"].Visible = true;
            MFMBankBillCredenseForm.tsToolStrip.Items["修改"].Visible = true;
            MFMBankBillCredenseForm.tsToolStrip.Items["删除"].Visible = true;
            MFMBankBillCredenseForm.tsToolStrip.Items["刷新"].Visible = true;
            MFMBankBillCredenseForm.tsToolStrip.Items["装载"].Visible = false;
            MFMBankBillCredenseForm.tsToolStrip.Items["导出"].Visible = true;
            MFMBankBillCredenseForm.tsToolStrip.Items["全删"].Visible = true;
            MFMBankBillCredenseForm.tsToolStrip.Items["保存"].Visible = true;
            MFMBankBillCredenseForm.tsToolStrip.Items["取消"].Visible = true;

            // Column 5 is removed before column 3, so index 3 still points to the intended column.
            // After both removals, the code uses columns 0..6 as id, status, date, voucher number,
            // summary, debit and credit, and column 8 as the original document number.
            MFMBankBillCredenseForm.grdCredense.ActiveSheet.Columns.Remove(5, 1);
            MFMBankBillCredenseForm.grdCredense.ActiveSheet.Columns.Remove(3, 1);
        }


        /// <summary>
        /// 查询银行日记账列表
        /// </summary>
        private void QueryBankBillCredense()
        {
            try
            {
                // Refreshing is refused while an add or modify is pending, because clearing the
                // grid would discard the starred unsaved rows.
                if (this.EditState != EditStates.View)
                {
                    return ;
                }
                // The grid is cleared first. If the subject combo is empty, the grid stays empty
                // but the summary displays below are still recalculated.
                MFMBankBillCredenseForm.grdCredense.ActiveSheet.RowCount = 0;
                if (MFMBankBillCredenseForm.cboSubjectList.Items.Count>0)
                {
                    // The subject id is taken from the combo's code and converted to int, so a
                    // non-numeric code throws and is reported by the catch block.
                    int i_ICId = Convert.ToInt32(MFMBankBillCredenseForm.cboSubjectList.GetBm());
                    string i_status=MFMBankBillCredenseForm.cboZt.GetBm();
                    string i_beginTm = MFMBankBillCredenseForm.datStart.Value.ToString();
                    string i_endTm = MFMBankBillCredenseForm.datEnd.Value.ToString();
                    // Passing "期初" as the make type restricts the result to opening entries, the
                    // same value ValidData writes into saved DTOs.
                    string makeType = "期初";
                    List<FMBANKBILLCREDENSEDTO> list = FMBANKBILLCREDENSEService.FindByBillSubjId(i_ICId, i_status, i_beginTm, i_endTm, makeType);
                    dispBankCredenseListToGid(list);//显示到Grid
              }
                
                disCredInitValue();
                disCredGrdSumValue();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMBankBillCredenseForm, ex, "查询数据时出现异常！");
            }
        }


        /// <summary>
        /// 导入银行日记账数据
        /// </summary>
        private void ImportBankBillCredense()
        {
            try
            {
                // Import only starts from View. Afterwards the state becomes Add, so the next save
                // sends the imported rows to Create.
                if (this.EditState != EditStates.View)
                {
                    return;
                }
                string errMsg = "";
                // A throwaway spread is filled by OpenExcelBussData. When it returns false with an
                // empty errMsg, the user cancelled the dialog and no message is shown.
                FpSpread fpSpread = new FpSpread();
                if (!OpenExcelBussData(ref fpSpread, ref errMsg))
                {
                    if (errMsg!="")
                    {
                        ShowExclamationMsg(errMsg);
                    }
                    return;
                }
                // Row 0 of the sheet is treated as a header, so more than one row is needed for
                // any data.
                if (fpSpread.ActiveSheet.RowCount > 1)
                {
                    SheetView sv = MFMBankBillCredenseForm.grdCredense.ActiveSheet;
                    for (int i = 1; i < fpSpread.ActiveSheet.RowCount; i++)
                    {
                        // AddNewRow appends a starred row. Validation, save and cancel later treat
                        // it as pending exactly like a manually added row.
                        AddNewRow(sv);
                        for (int k = 0; k < sv.ColumnCount; k++)
                        {
                            // Cells are copied by matching column index from the sheet, except
                            // column 2, which is set to "未达" instead of copied.
                            if (k == 2)
                            {
                                sv.Cells[sv.RowCount - 1, k].Text = "未达";
                            }
                            else
                            {
                                sv.Cells[sv.RowCount - 1, k].Text = fpSpread.ActiveSheet.Cells[i, k].Text;
                            }
                        }
                    }
                    // Add state is set only when at least one row was imported. Otherwise the grid
                    // and state are left unchanged.
                    this.EditState = EditStates.Add;
                    SetButtonState();
                }


            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMBankBillCredenseForm, ex, "装载数据时出现异常！");
            }
        }

        /// <summary>
        /// 删除银行日记账
        /// </summary>
        private bool DeleteBankBillCredense()
        {
            // Returns true when skipped before confirmation (not in View, empty grid, reconciled
            // row, no active row) and false after the user answers or an error occurs.
            string strErr = "";
            try
            {
                SheetView sv = MFMBankBillCredenseForm.grdCredense.ActiveSheet;
                if (this.EditState != EditStates.View)
                {
                    return true;
                }
                if (sv.RowCount == 0)
                {
                    return true;
                }
                // Column 1 holds the status, so only rows still marked "未达" (unreconciled) may be
                // deleted.
                if (sv.Cells[sv.ActiveRowIndex, 1].Text != "未达")
                {
                    ShowInformationMsg("已经对过账的日记账信息不能删除！");
                    return true;
                }
                if (MFMBankBillCredenseForm.grdCredense.ActiveSheet.ActiveRow!=null)
                {
                    if (ShowQuestionMsg("确实要删除该条银行日记账信息么吗？", MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        //删除行操作
                        FMBANKBILLCREDENSEDTO m = (FMBANKBILLCREDENSEDTO)MFMBankBillCredenseForm.grdCredense.ActiveSheet.ActiveRow.Tag;
                        // The active row's Tag DTO supplies the id. A service failure is turned
                        // into an exception so the row stays in the grid and the catch block shows
                        // strErr.
                        if (FMBANKBILLCREDENSEService.Delete(m.BILLCREDID, ref strErr) == false)
                        {
                            throw new Exception(strErr);
                        }
                        // The grid row is removed only after the service delete succeeds, keeping
                        // grid and storage in step.
                        MFMBankBillCredenseForm.grdCredense.ActiveSheet.RemoveRows(MFMBankBillCredenseForm.grdCredense.ActiveSheet.ActiveRowIndex, 1);
                        disCredInitValue();
                        disCredGrdSumValue();
                        ShowInformationMsg("数据删除成功！");
                        return false;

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
                MessageBoxEx.ShowEx(MFMBankBillCredenseForm, ex, "删除银行日记账出现异常！");
                return false;
            }
        }


        /// <summary>
        /// 修改银行日记账
        /// </summary>
        private void UpdateBankBillCredense()
        {
            try
            {
                // Modify needs a selected bank subject model, the View state, at least one row,
                // and an active row whose status is "未达".
                if (this.FmbankbillsubjectModel==null)
                {
                    return;
                }

                SheetView sv = MFMBankBillCredenseForm.grdCredense.ActiveSheet;
                if (this.EditState != EditStates.View)
                {
                    return;
                }

                if (sv.RowCount == 0)
                {
                    return;
                }

                if (sv.Cells[sv.ActiveRowIndex,1].Text!="未达")
                {
                    ShowInformationMsg("已经对过账的日记账信息不能修改！");
                    return;
                }


                // The row header text is saved in its Tag and replaced with "n*". For example,
                // active row index 2 becomes "3*". ValidData and ResetBankBillCredense rely on
                // that star and Tag.
                sv.RowHeader.Cells.Get(sv.ActiveRowIndex, 0).Tag = sv.RowHeader.Cells.Get(sv.ActiveRowIndex, 0).Text;
                sv.RowHeader.Cells.Get(sv.ActiveRowIndex, 0).Text = (sv.ActiveRowIndex + 1).ToString() + "*";
                // The whole row is unlocked for editing, then the id and status cells are relocked
                // so only the journal fields can change.
                sv.ActiveRow.Locked = false;
                sv.Cells[sv.ActiveRowIndex, 0].Locked = true;
                sv.Cells[sv.ActiveRowIndex, 1].Locked = true;

                // Modify state makes the next save go through FMBANKBILLCREDENSEService.Update for
                // the starred rows.
                this.EditState = EditStates.Modify;
                SetButtonState();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMBankBillCredenseForm, ex, "增加银行日记账出现异常！");
                // After the message box, the exception is rethrown to the toolbar handler.
                throw ex;
            }
        }

        /// <summary>
        /// 装载excel数据
        /// </summary>
        /// <param name="fp"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        private bool OpenExcelBussData(ref FpSpread fp, ref string errMsg)
        {
            try
            {
                // Returns false with an empty errMsg when the dialog is cancelled, false with a
                // message when the file is missing or empty, and true once fp holds the data.
                OpenFileDialog od = new OpenFileDialog();
                od.Filter = "*.xls|*.xls";
                if (od.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                if (!System.IO.File.Exists(od.FileName))
                {
                    errMsg = "文件不存在！";
                    return false;
                }
                // The chosen file is copied over temp.xls in the application startup folder and
                // opened from that copy, leaving the selected file itself untouched.
                string fileName = Application.StartupPath.ToString() + "\\" + "temp.xls";
                System.IO.File.Copy(od.FileName, fileName, true);
                fp.OpenExcel(fileName, FarPoint.Excel.ExcelOpenFlags.NoFlagsSet);
                //判断第一行第一列是否为空
                if (fp.ActiveSheet.Cells[1, 0].Text == "")
                {
                    // Row 1, column 0 is the first data cell below the header row. An empty cell
                    // there means no data rows.
                    errMsg = "没有数据！";
                    return false;
                }
                //初始化行数
                int row = 1;
                //计算excel行数
                do
                {
                    // Counting stops at the first empty cell in column 0. For example, with data
                    // in rows 1 to 3 and row 4 empty, row goes 2, 3, 4, and RowCount becomes 4,
                    // keeping rows 0 to 3.
                    row += 1;
                }
                while (!(fp.ActiveSheet.Cells[row, 0].Text == ""));
                // Trimming RowCount keeps the import loop from copying trailing rows after the
                // first blank.
                fp.ActiveSheet.RowCount = row;
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including copy or open errors, is rewrapped with the original as
                // the inner exception.
                throw new Exception("装载excel出现异常！", ex);
            }

        }


        /// <summary>
        /// 增加银行日记账
        /// </summary>
        private void AddBankBillCredense()
        {
            try
            {
                // A new row is added only from View and only when a bank subject model is
                // selected.
                if (this.EditState != EditStates.View)
                {
                    return;
                }
                if (this.FmbankbillsubjectModel==null)
                {
                    return;
                }
                SheetView sv = MFMBankBillCredenseForm.grdCredense.ActiveSheet;
                // AddNewRow appends the row at the end. ResetBankBillCredense depends on unsaved
                // rows being last when it removes them.
                AddNewRow(sv);

                // Id and status are locked because the id comes from storage and every new entry
                // starts as "未达".
                sv.Cells[sv.RowCount - 1, 0].Locked = true;
                sv.Cells[sv.RowCount - 1, 1].Locked = true;
                sv.Cells[sv.RowCount - 1, 1].Value = "未达";
                // The cursor is placed on column 2, the date, as the first field to fill in.
                sv.SetActiveCell(sv.RowCount - 1, 2, false);
                // Scrolls so the new last row is visible at the top of the view.
                MFMBankBillCredenseForm.grdCredense.ShowCell(0, 0, sv.RowCount - 1, 0, VerticalPosition.Top, HorizontalPosition.Left);

                this.EditState = EditStates.Add;
                SetButtonState();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMBankBillCredenseForm, ex, "增加银行日记账出现异常！");
                throw ex;
            }
        }

        /// <summary>
        /// 向Grid追加一行
        /// </summary>
        /// <param name="sv"></param>
        private void AddNewRow(SheetView sv)
        {
            // Appends one row. Its header number is the new row count, so a grid with 3 rows gains
            // a row showing "4*".
            sv.RowCount += 1;
            // The unstarred header text is kept in the header cell's Tag so save or cancel can
            // restore it later.
            sv.RowHeader.Cells.Get(sv.RowCount - 1, 0).Tag = sv.RowHeader.Cells.Get(sv.RowCount - 1, 0).Text;
            sv.RowHeader.Cells.Get(sv.RowCount - 1, 0).Text = sv.RowCount.ToString() + "*";
            // The row is explicitly unlocked because saved rows are locked and new rows must be
            // editable.
            sv.Rows[sv.RowCount - 1].Locked = false;
        }


        /// <summary>
        /// 保存银行日记账信息
        /// </summary>
        private bool SaveBankBillCredense()
        {
            string strErr = "";
            try
            {
                // Returns true without doing anything when nothing is being edited or the grid is
                // empty. CloseForm then treats the save as successful.
                if (this.EditState == EditStates.View)
                {
                    return true;
                }
                if (MFMBankBillCredenseForm.grdCredense.ActiveSheet.RowCount == 0)
                {
                    return true;
                }
                bool flag = false;
                List<FMBANKBILLCREDENSEDTO> save_list = new List<FMBANKBILLCREDENSEDTO>();
                // ValidData fills save_list with a DTO for each starred row. It returns false with
                // a message for the first row that fails its checks.
                if (!ValidData(ref save_list, ref strErr))
                {
                    ShowExclamationMsg(strErr);
                    return false;
                }
                // The edit state picks the service call: Add creates all pending rows, Modify
                // updates them.
                if (this.EditState == EditStates.Add)
                {
                    flag = FMBANKBILLCREDENSEService.Create(save_list, ref strErr);
                }
                else if (this.EditState == EditStates.Modify)
                {
                    flag = FMBANKBILLCREDENSEService.Update(save_list, ref strErr);
                }
                else
                {
                    flag = true;
                }


                if (flag==true)
                {
                    // Each saved DTO carries CurRowIndex, so its grid row can be found again,
                    // unstarred, redisplayed and relocked.
                    for (int i=0;i<save_list.Count;i++)
                    {
                        // Restores the header text saved in the Tag by AddNewRow or
                        // UpdateBankBillCredense, which removes the "*" marker.
                        MFMBankBillCredenseForm.grdCredense.ActiveSheet.RowHeader.Cells.Get(save_list[i].CurRowIndex, 0).Text = (string)MFMBankBillCredenseForm.grdCredense.ActiveSheet.RowHeader.Cells.Get(save_list[i].CurRowIndex, 0).Tag;
                        dispBankCredenseToGid(save_list[i],save_list[i].CurRowIndex);
                        MFMBankBillCredenseForm.grdCredense.ActiveSheet.Rows[save_list[i].CurRowIndex].Locked = true;
                    }
                    disCredInitValue();
                    disCredGrdSumValue();
                    this.EditState = EditStates.View;
                    SetButtonState();
                    ShowInformationMsg("数据保存成功！");
                }
                else
                {
                    // A failed service call is raised as an exception so the catch block shows
                    // strErr and the method returns false while staying in the edit state.
                    throw new Exception(strErr);
                }

                return flag;

            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMBankBillCredenseForm, ex, "保存银行日记账出现异常！");
                return false;
            }
        }

        /// <summary>
        /// 检验数据是否合法
        /// </summary>
        /// <returns></returns>
        private bool ValidData(ref List<FMBANKBILLCREDENSEDTO> list, ref string errMsg)
        {
            try
            {
                // flag is never changed, so the method returns false only through the errMsg check
                // inside the loop.
                bool flag = true;
                for (int i = 0; i < MFMBankBillCredenseForm.grdCredense.ActiveSheet.RowCount; i++)
                {
                    // Only rows whose header ends in "*" are pending. Unchanged rows are skipped
                    // and not sent to the service.
                    if (MFMBankBillCredenseForm.grdCredense.ActiveSheet.RowHeader.Cells.Get(i, 0).Text.EndsWith("*"))
                    {
                        FpSpread dbfpSpread = MFMBankBillCredenseForm.grdCredense;
                        string credid = dbfpSpread.ActiveSheet.Cells[i, 0].Text;
                        string bankSubjId = MFMBankBillCredenseForm.cboSubjectList.GetBm();
                        // The reconciliation id is fixed at 0, and the accounting term and
                        // reconciliation number are empty for opening entries.
                        string recoId = "0";
                        string status = dbfpSpread.ActiveSheet.Cells[i, 1].Text;
                        string acctTerm = "";
                        string maketm = dbfpSpread.ActiveSheet.Cells[i, 2].Text;
                        string credName = dbfpSpread.ActiveSheet.Cells[i, 3].Text;
                        string recoNo = "";
                        string makeType = "期初";
                        string szyy = dbfpSpread.ActiveSheet.Cells[i, 4].Text;
                        string debitje = dbfpSpread.ActiveSheet.Cells[i, 5].Text;
                        string creditje = dbfpSpread.ActiveSheet.Cells[i, 6].Text;
                        string voucherNo = dbfpSpread.ActiveSheet.Cells[i, 8].Text;
                        // All checks for the current row are appended to errMsg, each naming the
                        // 1-based row number, before the row is judged.
                        if (status == "")
                        {
                            errMsg += "第" + (i + 1).ToString() + "行标志不存在！\r\n";
                        }
                        if (maketm == "")
                        {
                            errMsg += "第" + (i + 1).ToString() + "行日期不存在！\r\n";
                        }
                        if (credName == "")
                        {
                            errMsg += "第" + (i + 1).ToString() + "行凭证号不存在！\r\n";
                        }
                        if (debitje == "" && creditje == "")
                        {
                            errMsg += "第" + (i + 1).ToString() + "行借贷金额不存在！\r\n";
                        }
                        if (debitje != "" && !IsDigit(debitje))
                        {
                            errMsg += "第" + (i + 1).ToString() + "行借方金额不是合法的金额数！\r\n";
                        }
                        if (creditje != "" && !IsDigit(creditje))
                        {
                            errMsg += "第" + (i + 1).ToString() + "行贷方金额不是合法的金额数！\r\n";
                        }
                        // A row may carry a non-zero amount on only one side, debit or credit.
                        if (GetDecimal(debitje)!=0 && GetDecimal(creditje)!=0)
                        {
                            errMsg += "第" + (i + 1).ToString() + "行借贷方不能同时有金额数！\r\n";
                        }
                        // Validation stops at the first row with errors, so later rows are not
                        // checked or collected.
                        if (errMsg != "")
                        {
                            return false;
                        }
                        FMBANKBILLCREDENSEDTO m = null;
                        // An existing row reuses its Tag DTO, which is changed in place. A new or
                        // imported row with no Tag gets a fresh DTO.
                        if (dbfpSpread.ActiveSheet.Rows[i].Tag != null)
                        {
                            m = (FMBANKBILLCREDENSEDTO)dbfpSpread.ActiveSheet.Rows[i].Tag;
                        }
                        else
                        {
                            m = new FMBANKBILLCREDENSEDTO();
                        }
                        // The bank subject comes from the combo's code, not from the row, so all
                        // saved rows belong to the currently selected subject.
                        m.BANKSUBJID = Convert.ToInt32(bankSubjId);
                        m.RECOID = Convert.ToInt32(recoId);
                        m.ACCTTERM = acctTerm;
                        m.CREDNAME = credName;
                        m.MAKETYPE = makeType;
                        // A non-empty debit text wins unless it is 0 beside a non-zero credit. The
                        // entry is marked "借" with the debit amount; otherwise it is "贷" with the
                        // credit amount.
                        if (debitje!="" && !(GetDecimal(debitje) == 0 && GetDecimal(creditje) != 0))
                        {
                            // For example, debit "120" with credit "" stores 借 120, while debit
                            // "0" with credit "50" fails the condition and stores 贷 50.
                            m.CREDDC = "借";
                            m.CREDFUNDS = Convert.ToDecimal(debitje);
                        }
                        else
                        {
                            m.CREDDC = "贷";
                            m.CREDFUNDS = Convert.ToDecimal(creditje);
                        }
                        m.MAKEDATE = maketm;
                        m.ABSTNAME = szyy;
                        m.STATUS = status;
                        m.RECONO = recoNo;
                        m.VOUCHERNO = voucherNo;
                        
                        // CurRowIndex links the DTO back to its grid row for
                        // SaveBankBillCredense's redisplay loop.
                        m.CurRowIndex = i;
                        // Every collected DTO is marked Modified. Whether it is inserted or
                        // updated is decided by the edit state, not by this flag.
                        m.DataState = DetailRowState.Modified;
                        list.Add(m);

                    }
                }
                return flag;

            }
            catch (Exception ex)
            {
                throw new Exception("检验数据是否合法时出现异常！",ex);
            }
        }



        /// <summary>
        /// 取消操作
        /// </summary>
        private void ResetBankBillCredense()
        {
            try
            {
                // Cancel has nothing to undo in View.
                if (this.EditState==EditStates.View)
                {
                    return;
                }
                SheetView sv = MFMBankBillCredenseForm.grdCredense.ActiveSheet;
                if (this.EditState == EditStates.Add)
                {
                    //先删除最后面的未保存的行
                    for (int i = sv.RowCount - 1; i >= 0; i--)
                    {
                        // New rows are only ever appended, so removal walks up from the bottom and
                        // stops at the first row without a star.
                        if (!sv.RowHeader.Cells.Get(i, 0).Text.EndsWith("*"))
                        {
                            break;
                        }
                        // Shrinking RowCount drops the last row, which is the starred row i at
                        // that moment.
                        sv.RowCount -= 1;	//表格中最后行数减一操作，即减少一行
                    }
                }
                else
                {
                    // In Modify, starred rows stay in place and are restored instead of removed.
                    for (int i = sv.RowCount - 1; i >= 0; i--)
                    {
                        if (sv.RowHeader.Cells.Get(i, 0).Text.EndsWith("*"))
                        {
                            // The header text saved in the Tag replaces the starred text, and the
                            // row is locked again.
                            sv.RowHeader.Cells.Get(i, 0).Text = (string)sv.RowHeader.Cells.Get(i, 0).Tag;
                            sv.Rows[i].Locked = true;
                            // The cell values are rewritten from the row's Tag DTO, which puts
                            // back the edited cells.
                            dispBankCredenseToGid((FMBANKBILLCREDENSEDTO)sv.Rows[i].Tag, i);
                        }
                    }
                }
                

                // Both branches return to View and refresh the toolbar buttons.
                this.EditState = EditStates.View;
                SetButtonState();
                
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMBankBillCredenseForm, ex, "取消操作出现异常！");
                // After the message box, the exception is rethrown to the caller.
                throw ex;
            }
        }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <returns></returns>
        protected override bool CloseForm()
        {
            try
            {
                // Outside View, the user chooses: Cancel keeps the form open, No closes it without
                // saving, and Yes closes it only if the save succeeds.
                if (this.EditState!=EditStates.View)
                {
                    DialogResult dr = ShowQuestionMsg("当前数据尚未保存，是否保存？", MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button1);
                    if (dr == DialogResult.Cancel)
                    {
                        return false;
                    }
                    else
                    {
                        if (dr == DialogResult.No)
                        {
                            return true;
                        }
                        else
                        {
                            //保存，保存成功
                            if (SaveBankBillCredense())
                            {
                                // SaveBankBillCredense returns true on success, or when nothing
                                // needed saving.
                                return true;
                            }
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(MFMBankBillCredenseForm, ex, "关闭窗口出现异常！");
                return false;
            }

        }
        /// <summary>
        /// 显示日记账对象到Grid
        /// </summary>
        /// <param name="m"></param>
        /// <param name="row"></param>
        protected override void dispBankCredenseToGid(FMBANKBILLCREDENSEDTO m, int row)
        {
            try
            {
                // Writes the DTO into grid row `row`, using the layout left by InitControl: id,
                // status, date, voucher name and summary in columns 0 to 4, amount in 5 or 6, and
                // VOUCHERNO in 8.
                FarPoint.Win.Spread.SheetView sv = MFMBankBillCredenseForm.grdCredense.ActiveSheet;
                sv.Cells[row, 0].Value = m.BILLCREDID;
                sv.Cells[row, 1].Value = m.STATUS;
                sv.Cells[row, 2].Value = m.MAKEDATE;
                sv.Cells[row, 3].Value = m.CREDNAME;
                sv.Cells[row, 4].Value = m.ABSTNAME;
                // Only one amount column holds a value, depending on the debit/credit flag; the
                // other is cleared. The row's Tag is reset to this DTO so later edits and
                // deletes use it.
                if (m.CREDDC=="借")
                {
                    sv.Cells[row, 5].Value = m.CREDFUNDS;
                    sv.Cells[row, 6].Value = null;
                }
                else
                {
                    sv.Cells[row, 6].Value = m.CREDFUNDS;
                    sv.Cells[row, 5].Value = null;
                }
                sv.Cells[row, 8].Value = m.VOUCHERNO;
                sv.Rows[row].Tag = m;

            }
            catch (Exception ex)
            {
                throw new Exception("显示数据时出现异常！",ex);
            }
        }

        #endregion
    }
}
