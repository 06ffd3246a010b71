/*
 * Controls the grid of subject opening balances for the current account. OnFormLoad reads the
 * account-created and account-status flags, sets up columns, and fills one row per balance record,
 * keeping the record in the row Tag; it can also jump to a given subject. Editing is steered by
 * the grid's edit-mode events. EditModeOn locks cells that must not be typed into, while
 * EditModeOff saves the row, or opens the element or adjustment dialog for column 7, and then
 * rewrites the ancestor rows from the service. Toolbar items and double-clicks on column 6 feed
 * the same save path, and hidden columns 8 to 10 carry the values those checks read.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.UI.BasicUIC;
using Infragistics.Win.UltraWinEditors;
using System.Windows.Forms;
using LANDANEX.FM.UI.SubjElement.SubjectManage.Forms;
using LANDANEX.FM.Model.SubjElement;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using LANDANEX.FM.Model;
using LANDANEX.FM.Model.Account;
using LANDANEX.FM.Model.CAUser;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Excel;

namespace LANDANEX.FM.UI.SubjElement.SubjectManage.UIC
{
   internal class InitValueFormUIC : FMSubjBaseUIC
    {
        #region 字段属性
        private FMInitValueForm mInitValueForm;
        /// <summary>
        /// Both flags are filled in OnFormLoad before any grid row exists and are read by the edit,
        /// dialog and double-click paths below. AcctCreatedFlag 1 sends column 7 edits of plain
        /// leaf rows to the adjustment dialog, and AcctEnabledFlag 0 blocks editing.
        /// </summary>
        private int mAcctCreatedFlag;
        private int mAcctEnabledFlag;
        public FMInitValueForm InitValueForm
        {
            get { return mInitValueForm; }
            set { mInitValueForm = value; }
        }


        /// <summary>
        /// 是否已建账标志（0未建账、1已建账）
        /// </summary>
        public int AcctCreatedFlag
        {
            get { return mAcctCreatedFlag; }
            set { mAcctCreatedFlag = value; }
        }

        /// <summary>
        /// 账套状态标志（0禁用，1在用）
        /// </summary>
        public int AcctEnabledFlag
        {
            get { return mAcctEnabledFlag; }
            set { mAcctEnabledFlag = value; }
        }


        #endregion

        /// <summary>
        /// 构造方法（初始化）
        /// </summary>
        /// <param name="initvalueform"></param>
        public InitValueFormUIC(FMInitValueForm initvalueform)
            : base(initvalueform)
        {
            try
            {
                this.mInitValueForm = initvalueform;
                this.SubjectID = initvalueform.SubjectID;

                // fps_CellDoubleClick refuses to toggle the direction when CanEdit is false, so
                // CanEdit is set true here before any handler can run.
                this.InitValueForm.CanEdit = true;
                this.InitValueForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(this.ultraToolbarsManager1_ToolClick);
                this.InitValueForm.fps.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(fps_CellDoubleClick);
                this.InitValueForm.fps.EditModeOff += new EventHandler(this.fps_EditModeOff);
                this.InitValueForm.fps.EditModeOn += new EventHandler(this.fps_EditModeOn);
                this.InitValueForm.FormClosing += new FormClosingEventHandler(InitValueForm_FormClosing);
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg(ex.Message, ex);
            }
        }

        /// <summary>
        /// 窗体卸载，回锁当前单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void InitValueForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // EditModeOff unlocks column 7 cells after the element or adjustment dialog. Closing
            // while such a cell is active locks it again.
            if (InitValueForm.fps.ActiveSheet.ActiveCell != null)
            {
                InitValueForm.fps.ActiveSheet.ActiveCell.Locked = true;
            }
        }

        /// <summary>
        /// 编辑开始,控制期初余额的编辑权限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void fps_EditModeOn(object sender, EventArgs e)
        {
            try
            {
                // A disabled account locks whichever cell is active. After that, only column 7 of
                // leaf rows (column 10 "1") is considered, because DisplayValueList has already
                // locked non-leaf rows.
                Cell cell = InitValueForm.fps.ActiveSheet.ActiveCell;

                if (this.AcctEnabledFlag == 0)
                {
                    InitValueForm.fps.ActiveSheet.Cells[cell.Row.Index, cell.Column.Index].Locked = true;
                }

                if (cell == null || cell.Column.Index != 7)
                {
                    return;
                }

                if (InitValueForm.fps.ActiveSheet.Cells[cell.Row.Index, 10].Value.ToString() != "1")
                {
                    return;
                }

                // A column 9 value other than "0" means the opening value comes from the element
                // dialog, and AcctCreatedFlag 1 means it comes from the adjustment dialog, so both
                // cases lock the cell. Only a leaf with column 9 "0" in an account not yet created
                // is left unlocked here.
                if (InitValueForm.fps.ActiveSheet.Cells[cell.Row.Index, 9].Value.ToString() != "0")
                {
                    InitValueForm.fps.ActiveSheet.Cells[cell.Row.Index, cell.Column.Index].Locked = true;
                    return;
                }
                else
                {
                    if (this.AcctCreatedFlag == 1)
                    {
                        InitValueForm.fps.ActiveSheet.Cells[cell.Row.Index, cell.Column.Index].Locked = true;
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mInitValueForm, ex, "填写数据时出现异常！");
            }
        }

        public void fps_EditModeOff(object sender, EventArgs e)
        {
            try
            {
                Cell cell = InitValueForm.fps.ActiveSheet.ActiveCell;

                // Column 8 is set to "1" for the edited row. DisplayValueList and RefreshParent
                // reset it to 0.
                InitValueForm.fps.ActiveSheet.Cells[cell.Row.Index, 8].Value = "1";

                if (cell == null)
                {
                    return;
                }

                if (InitValueForm.fps.ActiveSheet.Cells[cell.Row.Index, 10].Value.ToString() != "1")
                {
                    return;
                }

                // Column 7 of a leaf row branches three ways. If column 9 is not "0", the cell is
                // unlocked and the element dialog opens. If column 9 is "0" and the account is
                // created, the cell is unlocked and the adjustment dialog opens, saving on OK.
                // Otherwise the typed value is saved directly. Edits in other columns go to
                // SaveInitBlcInfo, which applies its own row filter.
                if (cell.Column.Index == 7)
                {
                    if (InitValueForm.fps.ActiveSheet.Cells[cell.Row.Index, 9].Value.ToString() != "0")
                    {
                        InitValueForm.fps.ActiveSheet.Cells[cell.Row.Index, cell.Column.Index].Locked = false;
                        DeploySubjEltInitBlc();
                    }
                    else
                    {
                        if (this.AcctCreatedFlag == 1)
                        {
                            InitValueForm.fps.ActiveSheet.Cells[cell.Row.Index, cell.Column.Index].Locked = false;
                            ChangeInitBlc();
                        }
                        else
                        {
                            SaveInitBlcInfo();
                        }
                    }
                }
                else
                {
                    SaveInitBlcInfo();
                }
                // Runs after every branch that gets this far, including a cancelled dialog, so the
                // ancestor rows are always reloaded from the service.
                this.RefreshParent();

            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mInitValueForm, ex, "保存数据时出现异常！");
            }
        }

        /// <summary>
        /// 刷新父级科目余额
        /// </summary>
        private void RefreshParent()
        {
            try
            {
                Cell cell = InitValueForm.fps.ActiveSheet.ActiveCell;
                if (cell == null)
                {
                    return;
                }
                int row = cell.Row.Index;

                // The active row's Tag holds the FMSubjectBlcModel that DisplayValueList stored.
                // Its SUBJID selects the ancestor records to fetch.
                FMSubjectBlcModel subject = (FMSubjectBlcModel)this.mInitValueForm.fps.ActiveSheet.ActiveRow.Tag;
                List<FMSubjectBlcModel> list = FMSubjectBlcService.FindParentFMSubjectBlc(subject.SUBJID);
                if (list != null && list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        FMSubjectBlcModel model = list[i];
                        // Each ancestor is searched for only at or above the active row, scanning
                        // upward. A match rewrites all eleven columns and the Tag as
                        // DisplayValueList does, resets column 8 to 0, relocks and shades a
                        // non-leaf row, and ends the scan. For example, starting from row 5, an
                        // ancestor at row 2 is compared at rows 5, 4, 3 and 2.
                        for (int j = row; j >= 0; j--)
                        {
                            FMSubjectBlcModel asset = (FMSubjectBlcModel)this.mInitValueForm.fps.ActiveSheet.Rows[j].Tag;
                            if (asset.SUBJID == model.SUBJID)
                            {
                                this.mInitValueForm.fps.Sheets[0].Cells[j, 0].Value = model.SUBJCODE;
                                this.mInitValueForm.fps.Sheets[0].Cells[j, 1].Value = model.SUBJNAME;
                                this.mInitValueForm.fps.Sheets[0].Cells[j, 2].Value = model.YEARDC;
                                this.mInitValueForm.fps.Sheets[0].Cells[j, 3].Value = model.YEARBLC;
                                this.mInitValueForm.fps.Sheets[0].Cells[j, 4].Value = model.JIETOTAL;
                                this.mInitValueForm.fps.Sheets[0].Cells[j, 5].Value = model.DAITOTAL;
                                this.mInitValueForm.fps.Sheets[0].Cells[j, 6].Value = model.INITDC;
                                this.mInitValueForm.fps.Sheets[0].Cells[j, 7].Value = model.INITVALUE;
                                this.mInitValueForm.fps.Sheets[0].Cells[j, 8].Value = 0;
                                this.mInitValueForm.fps.Sheets[0].Cells[j, 9].Value = model.HAVEJELT;
                                this.mInitValueForm.fps.Sheets[0].Cells[j, 10].Value = model.ISLEAF;
                                this.mInitValueForm.fps.Sheets[0].Rows[j].Tag = model;
                                if (model.ISLEAF != 0)
                                {
                                    break;
                                }
                                else
                                {
                                    this.mInitValueForm.fps.ActiveSheet.Rows[j].Locked = true;
                                    this.mInitValueForm.fps.ActiveSheet.Rows[j].BackColor = System.Drawing.Color.Wheat;
                                    break;
                                }
                            }
                            // This test runs after the match test, so a row with no SUPERITEMCODE
                            // is still compared but then ends the upward scan. Ancestors above
                            // such a row are not reached.
                            if(asset.SUPERITEMCODE == null||asset.SUPERITEMCODE.Length==0)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                throw;
            }

        }
       
        /// <summary>
        /// 保存科目期初余额
        /// </summary>
        private void SaveInitBlcInfo()
        {
            try
            {
                string info = "";
                Row row = mInitValueForm.fps.ActiveSheet.ActiveRow;

                if (row == null)
                {
                    return;
                }

                // Saves only leaf rows; a subject with elements takes its column 7 from the
                // element openings, so an edit there is not saved from the grid.
                if (InitValueForm.fps.ActiveSheet.Cells[row.Index, 10].Value.ToString() == "1" &&
                    InitValueForm.fps.ActiveSheet.Cells[row.Index, 9].Value.ToString() == "0"
                    || InitValueForm.fps.ActiveSheet.Cells[row.Index, 10].Value.ToString() == "1" &&
                    InitValueForm.fps.ActiveSheet.Cells[row.Index, 9].Value.ToString() != "0" &&
                    InitValueForm.fps.ActiveSheet.ActiveColumnIndex != 7)
                {
                    // Rows pass the filter above when they are leaves with column 9 "0", or leaves
                    // with other column 9 values edited outside column 7. The Tag model is updated
                    // in place from columns 7, 4, 5 and 6. An empty cell in any of them makes
                    // ToString or Convert.ToDecimal throw, and the caller's catch shows the
                    // message.
                    FMSubjectBlcModel model = (FMSubjectBlcModel)row.Tag;

                    model.INITVALUE = Convert.ToDecimal(InitValueForm.fps.ActiveSheet.Cells[row.Index, 7].Value.ToString());
                    model.JIETOTAL = Convert.ToDecimal(InitValueForm.fps.ActiveSheet.Cells[row.Index, 4].Value.ToString());
                    model.DAITOTAL = Convert.ToDecimal(InitValueForm.fps.ActiveSheet.Cells[row.Index, 5].Value.ToString());
                    model.INITDC = InitValueForm.fps.ActiveSheet.Cells[row.Index, 6].Value.ToString();

                    FMSubjectBlcService.UpdateFMSubjectBlcWithParent(model, ref info);
                   
                   
                    // After the service update, an operate log entry is written for this menu,
                    // naming the signed-in user taken from the application context's business
                    // parameters.
                    CAUserModel operater = new CAUserModel();
                    operater.UserID = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserID;
                    operater.Code = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserCode;
                    operater.Name = LANDANEX.Framework.ApplicationContext.BusinessParameters.UserName;

                    //保存当前操作日志
                    FMOperateLogService.SaveOperateInfo(this.AcctID, mInitValueForm.MenuID, operater, model);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// 科目余额调整,需要考虑到刷新的问题
        /// </summary>
        private void ChangeInitBlc()
        {
            try
            {
                Row row = mInitValueForm.fps.ActiveSheet.ActiveRow;
                if (row == null)
                {
                    return;
                }

                //账套的启用状态
                if (this.AcctEnabledFlag == 0)
                {
                    return;
                }

                // Only a leaf row with column 9 "0" can be adjusted through the dialog. The
                // toolbar path depends on these guards because it calls here for any active row.
                if (InitValueForm.fps.ActiveSheet.Cells[row.Index, 10].Value.ToString() != "1" ||
                    InitValueForm.fps.ActiveSheet.Cells[row.Index, 9].Value.ToString() != "0")
                {
                    return;
                }

                if (this.AcctCreatedFlag == 1)
                {
                    FMSubjectBlcModel model = (FMSubjectBlcModel)mInitValueForm.fps.ActiveSheet.Rows[row.Index].Tag;

                    // The dialog receives the active sheet as operatesheet, and ChangeInitBlcUIC
                    // writes the adjusted total into column 7 of that sheet's active row. Para4 is
                    // set to that controller's full type name. ShowDialog blocks until the dialog
                    // closes.
                    FMChangeInitBlcForm frm = new FMChangeInitBlcForm();
                    frm.AcctID = this.AcctID;
                    frm.SubjectID = model.SUBJID;
                    frm.Subject = model;
                    frm.Para4 = "LANDANEX.FM.UI.SubjElement.SubjectManage.UIC.ChangeInitBlcUIC";
                    frm.operatesheet = mInitValueForm.fps.ActiveSheet;
                    frm.ShowDialog(this.InitValueForm);


                    // Only an OK result saves, so SaveInitBlcInfo reads the value the dialog
                    // wrote; Cancel saves nothing.
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        SaveInitBlcInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 维护辅助核算初期余额信息
        /// </summary>
        private void DeploySubjEltInitBlc()
        {
            try
            {
                // Acts only on column 7 of an enabled account. EditModeOff calls it for leaf rows
                // whose column 9 is not "0".
                Cell cell = InitValueForm.fps.ActiveSheet.ActiveCell;
                if (cell == null || cell.Column.Index != 7)
                {
                    return;
                }

                //账套的启用状态
                if (this.AcctEnabledFlag == 0)
                {
                    return;
                }

                FMSubjectModel model = (FMSubjectModel)this.mInitValueForm.fps.ActiveSheet.ActiveRow.Tag;

                // Opens FMSubjEltInitBlcForm modally for the active row's SUBJID and this menu.
                // Nothing is saved here, and EditModeOff refreshes the ancestor rows after the
                // dialog closes.
                FMSubjEltInitBlcForm frm = new FMSubjEltInitBlcForm();
                frm.MenuID = mInitValueForm.MenuID;
                frm.SubjID = model.SUBJID;
                frm.Para4 = "LANDANEX.FM.UI.SubjElement.SubjectManage.UIC.SubjEltInitBlcUIC";

                frm.ShowDialog(mInitValueForm);
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// 初始化窗体内控件
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // The flags are read first because InitControl and the edit handlers depend on
                // them. A null account record makes the ACCTSTATUS read throw, and the catch
                // reports a load failure.
                this.AcctCreatedFlag = CreateAndCloseAccountService.FindAccountFlag(this.AcctID);

                FMSysAcctModel model = AccountService.FindAccount(this.AcctID);
                this.AcctEnabledFlag = model.ACCTSTATUS;

                InitControl();
                this.LoadValueInfoList();
                // A nonzero SubjectID handed in by the opening form selects that subject. This
                // happens after the rows and their Tags exist.
                if (this.mInitValueForm.SubjectID != 0)
                {
                    LocateRow(this.mInitValueForm.SubjectID, this.mInitValueForm.fps.ActiveSheet);
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mInitValueForm, ex, "窗体加载出现异常！");
            }
        }

        /// <summary>
        /// 初始化控件信息(建账后有调整余额的功能，按财务启用日期显示表格列)
        /// </summary>
        private void InitControl()
        {
            try
            {
                //账套信息
                FMSysAcctModel acctmodel = AccountService.FindAccount(this.AcctID);

                //已经建账
                if (this.AcctCreatedFlag == 1)
                {
                    //借贷方合计
                    this.InitValueForm.fps.Sheets[0].Columns[4].Locked = true;
                    this.InitValueForm.fps.Sheets[0].Columns[5].Locked = true;
                }
                else
                {
                    //调整余额
                    this.InitValueForm.tsbChange.Enabled = false;

                    // Before the account is created, the two total columns are typed directly, and
                    // the adjust button is turned off because ChangeInitBlc needs AcctCreatedFlag
                    // 1.
                    this.InitValueForm.fps.Sheets[0].Columns[4].Locked = false;
                    this.InitValueForm.fps.Sheets[0].Columns[5].Locked = false;
                }

                //按会计月初期余额时不显示借代方合计
                if (acctmodel != null && acctmodel.BEGINDATE.Substring(5, 2) == "01")
                {
                    // Characters 6 and 7 of BEGINDATE are read as the month, so a value shaped
                    // like yyyy-MM-dd with month 01 hides columns 4 and 5. A string shorter than
                    // seven characters throws here.
                    this.InitValueForm.fps.Sheets[0].Columns[4].Visible = false;
                    this.InitValueForm.fps.Sheets[0].Columns[5].Visible = false;
                }
                else
                {
                    this.InitValueForm.fps.Sheets[0].Columns[4].Visible = true;
                    this.InitValueForm.fps.Sheets[0].Columns[5].Visible = true;
                }
                // Columns 8 to 10 hold only the edit marker, HAVEJELT and ISLEAF for the handlers,
                // so they stay hidden.
                this.InitValueForm.fps.Sheets[0].Columns[8].Visible = false;
                this.InitValueForm.fps.Sheets[0].Columns[9].Visible = false;
                this.InitValueForm.fps.Sheets[0].Columns[10].Visible = false;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// 菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Leaving edit mode first ends any cell edit before the chosen action reads the
                // grid.
                InitValueForm.fps.EditMode = false;
                // Dispatch matches the clicked item's caption text, so a renamed toolbar item
                // falls through every case and does nothing. The adjust case refreshes the
                // ancestor rows after ChangeInitBlc returns.
                switch (e.ClickedItem.Text)
                {
                    case "保存": break;
                    case "调整":
                        ChangeInitBlc();
                        RefreshParent();
                        break;
                    case "试算":
                        CalInitBlc();
                        break;
                    case "刷新":
                        Refresh();
                        break;
                    case "查找":
                        FindOutInitBlc();
                        break;
                    case "帮助":
                        InitValueForm.ShowHelp();
                        break;
                    case "日志":
                        ShowOperateLogInfo();
                        break;
                    case "导出":
                        SaveToExcel();
                        break;
                    case "关闭":
                        InitValueForm.Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mInitValueForm, ex, "执行菜单事件时出现异常！");
            }
        }

        /// <summary>
        /// 将表格信息保存到Excel
        /// </summary>
        private void SaveToExcel()
        {
            try
            {
                //保存文档 
                SaveFileDialog sfdlg = new SaveFileDialog();
                //指定用户要指定不存在的文件名
                sfdlg.CheckFileExists = false;
                //筛选器只允许保存Excel文件
                sfdlg.Filter = "*.xls|*.xls";
                //当用户指定的文件存在的时候，是否提示
                sfdlg.OverwritePrompt = true;
                //指定对话框标题栏的文件
                sfdlg.Title = "导出Excel";
                if (sfdlg.ShowDialog() == DialogResult.OK)
                {
                    string strFllePath = sfdlg.FileName;
                    // A false return from SaveExcel selects the warning, and exceptions go to the
                    // catch. The flags ask for custom column headers and the SaveAsFiltered
                    // option.
                    if (mInitValueForm.fps.SaveExcel(strFllePath, ExcelSaveFlags.SaveCustomColumnHeaders 
                        | ExcelSaveFlags.SaveAsFiltered))
                    {
                        this.ShowInformationMsg("导出成功！");
                    }
                    else
                    {
                        this.ShowWarningMsg("导出失败！");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mInitValueForm, ex, "导出科目余额信息时出现异常！");
            }

        }

        /// <summary>
        /// 查找科目,用资产的方式获取定位
        /// </summary>
        private void FindOutInitBlc()
        {
            try
            {
                FMSelectSubjForm frmselectsubj = new FMSelectSubjForm();
                frmselectsubj.Para4 = "LANDANEX.FM.UI.SubjElement.SubjectManage.UIC.SelectSubjUIC";
                frmselectsubj.ShowDialog(mInitValueForm);

                if (frmselectsubj.DialogResult != DialogResult.OK)
                {
                    return;
                }

                // The picked SubjID only moves the selection. A subject with no grid row leaves
                // the selection where it was.
                int subjid = frmselectsubj.SubjID;

                FarPoint.Win.Spread.SheetView sheet = mInitValueForm.fps.ActiveSheet;

                LocateRow(subjid, sheet);

            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mInitValueForm, ex, "查找科目时出现异常！");
            }

        }

        /// <summary>
        /// 定位科目在表格中的行
        /// </summary>
        /// <param name="subjid"></param>
        /// <param name="sheet"></param>
        private void LocateRow(int subjid, SheetView sheet)
        {
            try
            {
                // A linear scan that stops at the first row whose Tag has the SUBJID, makes column
                // 0 of that row active and scrolls it to the top-left. No match changes nothing,
                // and a row with a null Tag throws.
                for (int i = 0; i < sheet.RowCount; i++)
                {
                    FMSubjectBlcModel subject = (FMSubjectBlcModel)sheet.Rows[i].Tag;
                    if (subject.SUBJID == subjid)
                    {
                        mInitValueForm.fps.ActiveSheet.SetActiveCell(i, 0, false);
                        InitValueForm.fps.ShowCell(0, 0, i, 0, VerticalPosition.Top, HorizontalPosition.Left);
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        private void Refresh()
        {
            // Reloads every row from the service and resets column 8 to 0.
            this.LoadValueInfoList();
        }

        /// <summary>
        /// 导入数据并显示
        /// </summary>
        private void LoadValueInfoList()
        {
            try
            {
                // The account id comes from the application context's business parameters.
                List<FMSubjectBlcModel> list = FMSubjectBlcService.FindAllFMSubjectBlc(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID);
                this.DisplayValueList(list);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mInitValueForm, ex, "初始化时出现异常！");
            }
        }

        /// <summary>
        /// 显示期初余额信息
        /// </summary>
        /// <param name="list"></param>
        private void DisplayValueList(List<FMSubjectBlcModel> list)
        {
            try
            {
                // RowCount is set to the list size first, so every row index written below exists;
                // an empty list leaves an empty grid. The columns are 0 SUBJCODE, 1 SUBJNAME, 2
                // YEARDC, 3 YEARBLC, 4 JIETOTAL, 5 DAITOTAL, 6 INITDC, 7 INITVALUE, 8 edit marker,
                // 9 HAVEJELT and 10 ISLEAF. The other methods address cells by these indexes.
                mInitValueForm.fps.Sheets[0].RowCount = list.Count;
                for (int i = 0; i < list.Count; i++)
                {
                    FMSubjectBlcModel model = list[i];
                    mInitValueForm.fps.Sheets[0].Cells[i, 0].Value = model.SUBJCODE;
                    mInitValueForm.fps.Sheets[0].Cells[i, 1].Value = model.SUBJNAME;
                    mInitValueForm.fps.Sheets[0].Cells[i, 2].Value = model.YEARDC;
                    mInitValueForm.fps.Sheets[0].Cells[i, 3].Value = model.YEARBLC;
                    mInitValueForm.fps.Sheets[0].Cells[i, 4].Value = model.JIETOTAL;
                    mInitValueForm.fps.Sheets[0].Cells[i, 5].Value = model.DAITOTAL;
                    mInitValueForm.fps.Sheets[0].Cells[i, 6].Value = model.INITDC;
                    mInitValueForm.fps.Sheets[0].Cells[i, 7].Value = model.INITVALUE;
                    mInitValueForm.fps.Sheets[0].Cells[i, 8].Value = 0;
                    mInitValueForm.fps.Sheets[0].Cells[i, 9].Value = model.HAVEJELT;
                    mInitValueForm.fps.Sheets[0].Cells[i, 10].Value = model.ISLEAF;
                    mInitValueForm.fps.Sheets[0].Rows[i].Tag = model;
                    // Rows with ISLEAF 0 are locked and shaded Wheat. RefreshParent applies the
                    // same rule when it rewrites an ancestor.
                    if (model.ISLEAF == 0)
                    {
                        mInitValueForm.fps.ActiveSheet.Rows[i].Locked = true;
                        mInitValueForm.fps.ActiveSheet.Rows[i].BackColor = System.Drawing.Color.Wheat;
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void fps_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                // Only leaf rows of an editable form in an enabled account get past these guards.
                if (mInitValueForm.fps.ActiveSheet.Cells[e.Row, 10].Value.ToString() != "1")
                {
                    return;
                }

                if (InitValueForm.CanEdit == false)
                {
                    return;
                }

                //账套的启用状态
                if (this.AcctEnabledFlag == 0)
                {
                    return;
                }

                if (e.Column == 6 || e.Column == 6)
                {
                    // Column 6 holds the balance direction. The ColumnCount check passes for this
                    // grid's eleven columns.
                    if (e.Column < InitValueForm.fps.ActiveSheet.ColumnCount - 1)
                    {
                        //如果有期初余额不能修改金额方向
                        if (mInitValueForm.fps.ActiveSheet.Cells[e.Row, 7].Value != null
                                && Convert.ToDecimal(mInitValueForm.fps.ActiveSheet.Cells[e.Row, 7].Value) != 0)
                        {
                            this.ShowExclamationMsg("已经有期初余额不能修改余额方向!");
                            return;
                        }
                        // The current text 贷 becomes 借, and any other text becomes 贷; for example
                        // 借 turns into 贷. Nothing changes unless the user confirms, after which
                        // column 8 is marked and the row is saved.
                        string stroldvalue = InitValueForm.fps.ActiveSheet.Cells[e.Row, e.Column].Value.ToString();
                        string strvalue = "";
                        //切换余额方向
                        if (stroldvalue == "贷")
                        {
                            strvalue = "借";
                        }
                        else
                        {
                            strvalue = "贷";
                        }
                        if (this.ShowQuestionMsg(string.Format("您确实要将余额方向从{0}变为{1}吗？", stroldvalue, strvalue)) != DialogResult.OK)
                        {
                            return;
                        }
                        InitValueForm.fps.ActiveSheet.Cells[e.Row, e.Column].Value = strvalue;
                        InitValueForm.fps.ActiveSheet.Cells[e.Row, 8].Value = "1";
                        SaveInitBlcInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mInitValueForm, ex, "执行双击函数时出现异常！");
            }
        }

        /// <summary>
        /// 试算科目余额
        /// </summary>
        private void CalInitBlc()
        {
            try
            {
                if (mInitValueForm.fps.ActiveSheet.ActiveRow == null)
                {
                    return;
                }
                // Needs an active row but passes nothing to the trial-calculation dialog. Para4
                // names SubjTryCalculateUIC.
                FMTryCalculate frmtrycalculate = new FMTryCalculate();
                frmtrycalculate.Para4 = "LANDANEX.FM.UI.SubjElement.SubjectManage.UIC.SubjTryCalculateUIC";
                frmtrycalculate.ShowDialog(mInitValueForm);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(mInitValueForm, ex, "窗体加载出现异常！");
            }
        }

    }
}
