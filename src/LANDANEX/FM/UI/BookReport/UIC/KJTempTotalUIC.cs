/*
 * Drives the accounting-books window. The constructor wires the form's menus, toolbars, buttons
 * and grid events. On load it fills default dates and a first subject, and later loads three
 * Spread grids from AcctBookService: grdTotalBalance through LoadSubjectTotalInfo, grdDetail
 * through LoadSubjectDetailInfo and grdTlBalance through LoadTotalBalanceInfo. The main query row
 * (txtSubject, datStart, datEnd, chkCredence) is copied into the balance and detail docking panels
 * by Refresh before all three grids reload, while each panel can also requery on its own
 * conditions. After each load, zero amounts and out-of-range values in the first two columns are
 * blanked, and printing hands the grid's bound DataTable plus the shared isA4 page-size flag to
 * the base print routines.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Raltetec.Tools.Controls.DateTimeEx;
using Infragistics.Win.UltraWinToolbars;
using System.Data;
using System.Drawing.Printing;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using LANDANEX.FM.UI.BookReport.Forms;
using LANDANEX.FM.UI.Credense.Credense.UIC;

namespace LANDANEX.FM.UI.BookReport.UIC
{
    /// <summary>
    /// 会计账簿
    /// </summary>
    class KJTempTotalUIC : BookReportBaseUIC
    {
        #region 变量定义

        // 窗体对象
        private KJTempTotalForm mKJTempTotalForm;
        /// <summary>
        /// Holds the last subject text set by OnFormLoad or btnSelect_Click, in the same
        /// "[code]name" form as txtSubject.
        /// </summary>
        private string oldSubjCode;

        // 设置报表打印样式
        private bool isA4;

        #endregion 变量定义

        /// <summary>
        /// 构造器
        /// </summary>
        public KJTempTotalUIC(KJTempTotalForm kjtemptotalform)
            : base(kjtemptotalform)
        {
            // The form reference is stored before any handler is attached, because every handler
            // reaches the controls through mKJTempTotalForm or the KJTempTotalForm property that
            // returns it.
            mKJTempTotalForm = kjtemptotalform;
            // Page size starts as A4; the A4 and B5 menu handlers overwrite it, and the 全打 dialog
            // and every print call read it.
            isA4 = true; ;

            // 改变报表打印
            mKJTempTotalForm.a4ToolStripMenuItem.Click += new EventHandler(a4ToolStripMenuItem_Click);
            mKJTempTotalForm.b5ToolStripMenuItem.Click += new EventHandler(b5ToolStripMenuItem_Click);

            // 操作按钮
            mKJTempTotalForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tsToolStrip_ItemClicked);

            // 查询按钮
            mKJTempTotalForm.tsmTotalDetail.Click += new EventHandler(tsmTotalDetail_Click);
            // Both query menu items load their panel's grid and then show its docking pane,
            // because they pass true as ShowPanel.
            mKJTempTotalForm.tsmTotalBalance.Click += new EventHandler(tsmTotalBalance_Click);
            mKJTempTotalForm.btnSelect.Click += new EventHandler(btnSelect_Click);
            // Toggling this check box empties grdTotalBalance and shows or hides its columns 1 and
            // 2; the same flag is passed as IsFirst to GetGeneralBookData and to the summary
            // print.
            mKJTempTotalForm.chkTotalSubject.Click += new EventHandler(chkTotalSubject_Click);

            // 总账余额表查询面板
            mKJTempTotalForm.tlmTotalBalance.ToolClick += new ToolClickEventHandler(tlmTotalBalance_ToolClick);
            // Each docking panel has its own subject button and toolbar, so the balance and detail
            // queries can differ from the main query until Refresh overwrites them.
            mKJTempTotalForm.btnSelectBalance.Click += new EventHandler(btnSelectBalance_Click);

            // 科目明细账查询面板
            mKJTempTotalForm.btnSelectDetail.Click += new EventHandler(btnSelectDetail_Click);
            mKJTempTotalForm.tlmDetail.ToolClick += new ToolClickEventHandler(tlmDetail_ToolClick);
            // Double-clicking a detail row passes that row's column 0 and column 2 text to
            // CredenseBaseUIC.ShowOneCredense.
            mKJTempTotalForm.grdDetail.CellDoubleClick += new CellClickEventHandler(grdDetail_CellDoubleClick);
        }

        #region 事件
        
        /// <summary>
        /// 窗体加载数据
        /// </summary>
        /// <param name="e"></param>
        internal override void OnFormLoad(EventArgs e)
        {
            // Any exception during load is shown in a message box owned by the form, and the
            // remaining setup steps after the failing one are skipped.
            try
            {
                // 设置查询日期
                int m_Year;
                int m_Month;
                int day;
                string begin_Date = LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctBeginDate;
                // AcctBeginDate is read by position: characters 0 to 3 as the year and 5 to 6 as
                // the month, so it needs at least seven characters with a one-character separator
                // at index 4; a value shaped "YYYY-03-…" gives month 3.
                m_Year = Convert.ToInt32(begin_Date.Substring(0, 4));
                m_Month = Convert.ToInt32(begin_Date.Substring(5, 2));
                // The day is forced to 1, so the default range starts on the first day of the
                // account's begin month even when the begin date falls later in that month.
                day = 1;

                mKJTempTotalForm.datStart.Value = new DateTimeEx(m_Year, m_Month, day);
                // The default end is the login date; passing only year, month and day drops the
                // time of day.
                mKJTempTotalForm.datEnd.Value = new DateTimeEx(LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Year,
                                                            LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Month,
                                                            LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Day);

                mKJTempTotalForm.stbMoney.Text = "金额单位：元";

                // 设置金额格式
                SetCellDicimalType(this.KJTempTotalForm.grdTotalBalance, 4, "-", 15, 2);
                // Columns 4, 5 and 7 formatted here are the same columns LoadSubjectTotalInfo sets
                // to null when their value is zero.
                SetCellDicimalType(this.KJTempTotalForm.grdTotalBalance, 5, "-", 15, 2);
                SetCellDicimalType(this.KJTempTotalForm.grdTotalBalance, 7, "-", 15, 2);

                // grdDetail uses the same three amount columns as grdTotalBalance, and
                // LoadSubjectDetailInfo blanks them the same way.
                SetCellDicimalType(this.KJTempTotalForm.grdDetail, 4, "-", 15, 2);
                SetCellDicimalType(this.KJTempTotalForm.grdDetail, 5, "-", 15, 2);
                SetCellDicimalType(this.KJTempTotalForm.grdDetail, 7, "-", 15, 2);

                // grdTlBalance has six amount columns, 3 through 7 and 9; column 8 is neither
                // formatted here nor blanked by LoadTotalBalanceInfo.
                SetCellDicimalType(this.KJTempTotalForm.grdTlBalance, 3, "-", 15, 2);
                SetCellDicimalType(this.KJTempTotalForm.grdTlBalance, 4, "-", 15, 2);
                SetCellDicimalType(this.KJTempTotalForm.grdTlBalance, 5, "-", 15, 2);
                SetCellDicimalType(this.KJTempTotalForm.grdTlBalance, 6, "-", 15, 2);
                SetCellDicimalType(this.KJTempTotalForm.grdTlBalance, 7, "-", 15, 2);
                SetCellDicimalType(this.KJTempTotalForm.grdTlBalance, 9, "-", 15, 2);

                // 获取默认会计科目
                List<LANDANEX.FM.Model.SubjElement.FMSubjectModel> mListSubject = new List<LANDANEX.FM.Model.SubjElement.FMSubjectModel>();
                // The first subject returned for the current account becomes the default; an empty
                // list makes index 0 throw, and the catch below reports it.
                mListSubject = FMSubjectService.FindAllFMSubject(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID);

                // Only txtSubject is filled here; the panel subject boxes keep their own text
                // until btnSelect_Click or Refresh copies this value into them. The "[code]name"
                // text is what GetStrCode later receives when a load or print needs the code.
                mKJTempTotalForm.txtSubject.Text = "[" + mListSubject[0].SUBJCODE + "]" + mListSubject[0].SUBJNAME;
                oldSubjCode = mKJTempTotalForm.txtSubject.Text;


                // 关闭面板
                mKJTempTotalForm.ultraDockManager1.PaneFromControl(mKJTempTotalForm.pnlTotalBalance).Close();
                // Both docking panes start closed, so only the main grid is visible until a query
                // shows one.
                mKJTempTotalForm.ultraDockManager1.PaneFromControl(mKJTempTotalForm.pnlDetail).Close();


                // 屏蔽往来部门、现金流量代码分配金额栏
                this.KJTempTotalForm.grdTotalBalance.ActiveSheet.Columns[1].Visible = false;
                // Columns 1 and 2 start hidden; chkTotalSubject_Click shows them again when the
                // box is checked.
                this.KJTempTotalForm.grdTotalBalance.ActiveSheet.Columns[2].Visible = false;
            }
            catch (Exception ex)
            {
                // Errors are reported with the form as owner, and the window stays open with
                // whatever setup finished before the failure.
                Raltetec.Tools.UtilityLib.UI.ExceptionHandling.MessageBoxEx.ShowEx(mKJTempTotalForm, ex, "窗体加载出现异常！");
            }
        }

        /// <summary>
        /// 总账余额表查询
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        private void tsmTotalBalance_Click(object sender, EventArgs e)
        {
            // Passing true shows the balance pane after loading; the pane's own refresh passes
            // false because the pane is already open.
            this.LoadTotalBalanceInfo(true);
        }

        /// <summary>
        /// 科目明细账查询
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        private void tsmTotalDetail_Click(object sender, EventArgs e)
        {
            // Passing true shows the detail pane after loading, as the toolbar's 科目明细账 item does.
            this.LoadSubjectDetailInfo(true);
        }
        
        /// <summary>
        /// 会计科目明细账双击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        private void grdDetail_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            // The row index comes from the clicked cell, and columns 0 and 2 are fixed, so
            // reordering grdDetail's columns changes what gets passed. Column 0 is also blanked by
            // LoadSubjectDetailInfo when its value is 0 or above 13, and an empty text is then
            // passed.
            CredenseBaseUIC.ShowOneCredense(mKJTempTotalForm.grdDetail.ActiveSheet.Cells[e.Row, 0].Text,
                                                 this.mKJTempTotalForm.grdDetail.ActiveSheet.Cells[e.Row, 2].Text);

        }

        /// <summary>
        /// 转换成A4或B5
        /// </summary>
        private void PrintByA4OrB5()
        {
            // Both the A4 and the B5 menu items set isA4 to the size clicked and call this; the
            // check marks follow the flag.
            if (isA4 == true)
            {
                this.KJTempTotalForm.b5ToolStripMenuItem.Checked = false;
                this.KJTempTotalForm.a4ToolStripMenuItem.Checked = true;
            }
            else
            {
                this.KJTempTotalForm.b5ToolStripMenuItem.Checked = true;
                this.KJTempTotalForm.a4ToolStripMenuItem.Checked = false;
            }

        }

        /// <summary>
        /// 设置打印格式为A4
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        private void a4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flag must be set before PrintByA4OrB5 runs, because that method reads it to set
            // the check marks.
            isA4 = true;
            PrintByA4OrB5();
        }

        /// <summary>
        /// 设置打印格式为B5
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        private void b5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same order as the A4 handler: set the flag, then update the check marks from it.
            isA4 = false;
            PrintByA4OrB5();
        }

        /// <summary>
        /// 工具条的按钮操作
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        private void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Items are matched by their display Text, so changing a button's caption
                // disconnects it from its action; texts not listed fall through and do nothing.
                switch (e.ClickedItem.Text)
                {
                    case "关闭":
                        this.KJTempTotalForm.Close();
                        break;
                    case "刷新":
                        // Copies the main conditions into both panels and reloads all three grids
                        // without showing either pane.
                        this.Refresh();
                        break;
                    case "科目明细账":
                        this.LoadSubjectDetailInfo(true);
                        break;
                    case "总账余额表":
                        this.LoadTotalBalanceInfo(true);
                        break;
                    case "预览":
                        // Preview (true) and print (false) both work only on grdTotalBalance's
                        // data; the panels have their own print buttons.
                        this.PrintSubjectTotal(true);
                        break;
                    case "打印":
                        this.PrintSubjectTotal(false);
                        break;
                    case "全打":
                        // The full-print dialog receives the current page size and, in Para4, a
                        // fully qualified class name as a plain string.
                        KJBookPrintForm kjprint = new KJBookPrintForm();
                        kjprint.ByA4 = isA4;
                        kjprint.Para4 = "LANDANEX.FM.UI.BookReport.UIC.KJTempTotalPrintUIC";
                        kjprint.ShowDialog(this.mKJTempTotalForm);
                        break;
                    case "导出":
                        this.Export();
                        break;
                    // The A4 and B5 captions are matched but take no action here; page size
                    // changes only through the menu items' Click handlers.
                    case "A4":                     
                        break;
                    case "B5":                      
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the chosen action is shown through ShowErrorMsg, and the
                // window stays open.
                ShowErrorMsg(ex.Message, ex);
            }
        }

        /// <summary>
        /// excel导出
        /// </summary>
        private void Export()
        {
            SaveFileDialog dialog = new SaveFileDialog();

            dialog.CheckFileExists = false;
            // The filter lists only .xls files; the chosen name is passed unchanged to SaveExcel.
            dialog.Filter = "*.xls|*.xls";

            // With CheckFileExists off and OverwritePrompt on, a new name is accepted, and an
            // existing file is replaced only after the user confirms.
            dialog.OverwritePrompt = true;
            dialog.Title = "导出Excel";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                String FileName = dialog.FileName;
                // Only grdTotalBalance is exported, whichever pane is open. The flags keep the
                // custom column headers and save the grid as filtered, and SaveExcel's bool result
                // chooses between the success and failure messages.
                if (this.KJTempTotalForm.grdTotalBalance.SaveExcel(FileName, FarPoint.Excel.ExcelSaveFlags.SaveCustomColumnHeaders | FarPoint.Excel.ExcelSaveFlags.SaveAsFiltered))
                    ShowInformationMsg("导出成功！");
                else
                    ShowWarningMsg("导出失败！");

            }
        }

        /// <summary>
        /// 总账余额表工具栏操作
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        private void tlmTotalBalance_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                // Panel toolbars are matched by Tool.Key, not by caption as on the main tool
                // strip.
                switch (e.Tool.Key)
                {
                    case "关闭":
                        // Setting Closed hides the pane only; its grid and conditions are kept,
                        // and the next 总账余额表 query shows it again.
                        this.KJTempTotalForm.ultraDockManager1.PaneFromControl(this.KJTempTotalForm.pnlTotalBalance).Closed = true;
                        break;
                    case "预览":
                        this.PrintTotalBalance(true);
                        break;
                    case "打印":
                        this.PrintTotalBalance(false);
                        break;
                    case "刷新":
                        // Requeries with this panel's own conditions and passes false because the
                        // pane is already visible.
                        this.LoadTotalBalanceInfo(false);
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message, ex);
            }
        }

        /// <summary>
        /// 科目明细账工具栏操作
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        private void tlmDetail_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                switch (e.Tool.Key)
                {
                    case "关闭":
                        // Hides the detail pane and keeps its rows; the 科目明细账 query shows it
                        // again.
                        this.KJTempTotalForm.ultraDockManager1.PaneFromControl(this.KJTempTotalForm.pnlDetail).Closed = true;
                        break;
                    case "预览":
                        this.PrintSubjectDetail(true);
                        break;
                    case "打印":
                        this.PrintSubjectDetail(false);
                        break;
                    case "刷新":
                        // Reloads with the detail panel's own subject and dates, leaving the pane
                        // as it is.
                        this.LoadSubjectDetailInfo(false);
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message, ex);
            }
        }
        
        /// <summary>
        /// 科目汇总查询时是否要屏蔽往来部门和现金流量项目分配金额
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        private void chkTotalSubject_Click(object sender, EventArgs e)
        {
            // The grid is emptied first, so rows loaded under the other setting never show with
            // the wrong columns; the user has to query again.
            this.KJTempTotalForm.grdTotalBalance.ActiveSheet.RowCount = 0;
            if (this.KJTempTotalForm.chkTotalSubject.Checked == true)
            {
                this.KJTempTotalForm.grdTotalBalance.ActiveSheet.Columns[1].Visible = true;
                this.KJTempTotalForm.grdTotalBalance.ActiveSheet.Columns[2].Visible = true;
            }
            else
            {
                this.KJTempTotalForm.grdTotalBalance.ActiveSheet.Columns[1].Visible = false;
                this.KJTempTotalForm.grdTotalBalance.ActiveSheet.Columns[2].Visible = false;
            }
        }

        /// <summary>
        /// 科目汇总查询时选择查询科目
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            //有科目窗体才会弹出选择科目窗口
            LANDANEX.DC.ElementItem select_Subj = FMPTElementService.GetSingleSubjItemByForm(AcctID);

            // A null code means the picker returned no subject, and all three subject boxes keep
            // their text.
            if (select_Subj.ElementItemCode != null)
            {
                mKJTempTotalForm.txtSubject.Text = "[" + select_Subj.ElementItemCode + "]" + select_Subj.ElemnetItemName;
                oldSubjCode = mKJTempTotalForm.txtSubject.Text;

                // The chosen subject is also copied to both panel boxes, so a panel query uses it
                // without Refresh.
                mKJTempTotalForm.txtSubjectTotal.Text = mKJTempTotalForm.txtSubject.Text;
                mKJTempTotalForm.txtSubjectDetail.Text = mKJTempTotalForm.txtSubject.Text;
            }            
        }

        /// <summary>
        /// 科目汇总查询时选择查询科目
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        private void btnSelectDetail_Click(object sender, EventArgs e)
        {
            //有科目窗体才会弹出选择科目窗口
            LANDANEX.DC.ElementItem select_Subj = FMPTElementService.GetSingleSubjItemByForm(AcctID);
            // Only the detail panel's subject changes; the main query and the balance panel keep
            // theirs.
            if (select_Subj.ElementItemCode != null)
            {
                mKJTempTotalForm.txtSubjectDetail.Text = "[" + select_Subj.ElementItemCode + "]" + select_Subj.ElemnetItemName;
            }
        }

        /// <summary>
        /// 总账余额表选择查询科目事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件</param>
        private void btnSelectBalance_Click(object sender, EventArgs e)
        {
            //有科目窗体才会弹出选择科目窗口
            LANDANEX.DC.ElementItem select_Subj = FMPTElementService.GetSingleSubjItemByForm(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID);

            // This picker passes the account id from ApplicationContext, while the other two pass
            // the inherited AcctID; a null code leaves txtSubjectTotal unchanged.
            if (select_Subj.ElementItemCode != null)
            {
                mKJTempTotalForm.txtSubjectTotal.Text = "[" + select_Subj.ElementItemCode + "]" + select_Subj.ElemnetItemName;
            }
        }

        #endregion //事件

        #region 方法

        /// <summary>
        /// 会计科目汇总表
        /// </summary>
        public void LoadSubjectTotalInfo(bool ShowPanel)
        {
            int AcctID = LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID;
            int SubjID = 0;
            // When the subject box is empty or reads 全部, no query runs and grdTotalBalance is
            // emptied. Otherwise the "[code]name" text is reduced to a code and looked up for its
            // SUBJID.
            if (KJTempTotalForm.txtSubject.Text != "全部" && KJTempTotalForm.txtSubject.Text != "")
            {
                string SubjCode = KJTempTotalBalanceUIC.GetStrCode(KJTempTotalForm.txtSubject.Text);
                // FindFMSubject's result is used at once, so a code with no matching subject
                // throws here, and the exception reaches the toolbar handler's catch.
                SubjID = FMSubjectService.FindFMSubject(AcctID, SubjCode).SUBJID;

                DateTimeEx B_Date = this.KJTempTotalForm.datStart.Value;
                DateTimeEx E_Date = this.KJTempTotalForm.datEnd.Value;
                // Dates are sent as text with zero-padded month and day: year Y, month 3, day 5
                // becomes "Y-03-05"; the year is written with its own digits.
                string Begin_Date = B_Date.Year + "-" + B_Date.Month.ToString("00") + "-" + B_Date.Day.ToString("00");
                string End_Date = E_Date.Year + "-" + E_Date.Month.ToString("00") + "-" + E_Date.Day.ToString("00");
                // chkTotalSubject goes in as IsFirst and chkCredence as IncludeCredence; Refresh
                // copies only chkCredence to the panels.
                bool IsFirst = this.KJTempTotalForm.chkTotalSubject.Checked;
                bool IncludeCredence = this.KJTempTotalForm.chkCredence.Checked;
                // The table is bound to the active sheet, and PrintSubjectTotal later reads it
                // back from ActiveSheet.DataSource, so both must use the same binding point.
                this.KJTempTotalForm.grdTotalBalance.ActiveSheet.DataSource = AcctBookService.GetGeneralBookData(AcctID, SubjID, Begin_Date, End_Date, IncludeCredence, IsFirst);

                for (int i = this.KJTempTotalForm.grdTotalBalance.ActiveSheet.RowCount - 1; i >= 0; i--)
                {
                    // Column 0 is cleared when its value is 0 or above 13, and column 1 when it is
                    // 0 or above 31. For example, 14 in column 0 or 32 in column 1 is blanked,
                    // while 12 and 31 stay. A null cell converts to 0 and simply stays empty.
                    if (Convert.ToInt32(KJTempTotalForm.grdTotalBalance.ActiveSheet.Cells[i, 0].Value) == 0 || Convert.ToInt32(KJTempTotalForm.grdTotalBalance.ActiveSheet.Cells[i, 0].Value) > 13)
                        KJTempTotalForm.grdTotalBalance.ActiveSheet.Cells[i, 0].Value = null;
                    if (Convert.ToInt32(KJTempTotalForm.grdTotalBalance.ActiveSheet.Cells[i, 1].Value) == 0 || Convert.ToInt32(KJTempTotalForm.grdTotalBalance.ActiveSheet.Cells[i, 1].Value) > 31)
                        KJTempTotalForm.grdTotalBalance.ActiveSheet.Cells[i, 1].Value = null;

                    // Zero amounts in columns 4, 5 and 7 become null so they show blank. Each cell
                    // must hold a value Convert.ToDecimal accepts, or the loop throws partway
                    // through and leaves earlier rows already blanked.
                    if (Convert.ToDecimal(KJTempTotalForm.grdTotalBalance.ActiveSheet.Cells[i, 4].Value) == 0)
                        KJTempTotalForm.grdTotalBalance.ActiveSheet.Cells[i, 4].Value = null;
                    if (Convert.ToDecimal(KJTempTotalForm.grdTotalBalance.ActiveSheet.Cells[i, 5].Value) == 0)
                        KJTempTotalForm.grdTotalBalance.ActiveSheet.Cells[i, 5].Value = null;
                    if (Convert.ToDecimal(KJTempTotalForm.grdTotalBalance.ActiveSheet.Cells[i, 7].Value) == 0)
                        KJTempTotalForm.grdTotalBalance.ActiveSheet.Cells[i, 7].Value = null;
                }
            }
            else
            {
                this.KJTempTotalForm.grdTotalBalance.ActiveSheet.RowCount = 0;
            }
        }

        /// <summary>
        /// 加载总账余额表
        /// </summary>
        private void LoadTotalBalanceInfo(bool ShowPanel)
        {
            int AcctID = LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID;
            int SubjID = 0;
            // Unlike the other two loads, an empty or 全部 subject still runs the query, with SubjID
            // 0.
            if (mKJTempTotalForm.txtSubjectTotal.Text != "全部" && mKJTempTotalForm.txtSubjectTotal.Text != "")
            {
                String SubjCode = KJTempTotalBalanceUIC.GetStrCode(mKJTempTotalForm.txtSubjectTotal.Text);
                SubjID = FMSubjectService.FindFMSubject(AcctID, SubjCode).SUBJID;
            }

            // The balance query reads this panel's own date pickers, which Refresh overwrites with
            // the main range.
            DateTimeEx B_Date = this.mKJTempTotalForm.datStartBalance.Value;
            DateTimeEx E_Date = this.mKJTempTotalForm.datEndBalance.Value;
            string Begin_Date = B_Date.Year + "-" + B_Date.Month.ToString("00") + "-" + B_Date.Day.ToString("00");
            string End_Date = E_Date.Year + "-" + E_Date.Month.ToString("00") + "-" + E_Date.Day.ToString("00");

            // chkTotal (sent as IsFirst) and chkAllBalance belong only to this panel and are never
            // copied by Refresh; chkCredenceBalance is.
            bool IsFirst = mKJTempTotalForm.chkTotal.Checked;
            bool IncludeCredence = mKJTempTotalForm.chkCredenceBalance.Checked;
            Boolean blnAllBalance = mKJTempTotalForm.chkAllBalance.Checked;
            // The DataSource is set on the spread itself here, while PrintTotalBalance reads
            // ActiveSheet.DataSource and casts it to DataTable.
            mKJTempTotalForm.grdTlBalance.DataSource = AcctBookService.GetGeneralBalanceData(AcctID, SubjID, Begin_Date, End_Date, IncludeCredence, blnAllBalance, IsFirst);

            for (int i = mKJTempTotalForm.grdTlBalance.ActiveSheet.RowCount - 1; i >= 0; i--)
            {                
                // Amounts in columns 3 to 7 and 9 are blanked when zero; no period columns are
                // checked in this grid.
                if (Convert.ToDecimal(mKJTempTotalForm.grdTlBalance.ActiveSheet.Cells[i, 3].Value) == 0)
                    mKJTempTotalForm.grdTlBalance.ActiveSheet.Cells[i, 3].Value = null;
                if (Convert.ToDecimal(mKJTempTotalForm.grdTlBalance.ActiveSheet.Cells[i, 4].Value) == 0)
                    mKJTempTotalForm.grdTlBalance.ActiveSheet.Cells[i, 4].Value = null;
                if (Convert.ToDecimal(mKJTempTotalForm.grdTlBalance.ActiveSheet.Cells[i, 5].Value) == 0)
                    mKJTempTotalForm.grdTlBalance.ActiveSheet.Cells[i, 5].Value = null;
                if (Convert.ToDecimal(mKJTempTotalForm.grdTlBalance.ActiveSheet.Cells[i, 6].Value) == 0)
                    mKJTempTotalForm.grdTlBalance.ActiveSheet.Cells[i, 6].Value = null;
                if (Convert.ToDecimal(mKJTempTotalForm.grdTlBalance.ActiveSheet.Cells[i, 7].Value) == 0)
                    mKJTempTotalForm.grdTlBalance.ActiveSheet.Cells[i, 7].Value = null;
                if (Convert.ToDecimal(mKJTempTotalForm.grdTlBalance.ActiveSheet.Cells[i, 9].Value) == 0)
                    mKJTempTotalForm.grdTlBalance.ActiveSheet.Cells[i, 9].Value = null;
            }

            // The pane is shown only after the grid is filled; callers whose pane is already open
            // pass false.
            if (ShowPanel)
            {
                this.mKJTempTotalForm.ultraDockManager1.PaneFromControl(this.mKJTempTotalForm.pnlTotalBalance).Show();
            }
        }

        /// <summary>
        /// 科目明细账
        /// </summary>
        private void LoadSubjectDetailInfo(bool ShowPanel)
        {
            int AcctID = LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID;
            int SubjID = 0;
            // An empty or 全部 subject empties grdDetail without a query, but the pane is still
            // shown when ShowPanel is true.
            if (KJTempTotalForm.txtSubjectDetail.Text != "全部" && KJTempTotalForm.txtSubjectDetail.Text != "")
            {
            String SubjCode = KJTempTotalBalanceUIC.GetStrCode(KJTempTotalForm.txtSubjectDetail.Text);
            SubjID = FMSubjectService.FindFMSubject(AcctID, SubjCode).SUBJID;

            // The detail query uses this panel's own dates, which Refresh overwrites with the main
            // range.
            DateTimeEx B_Date = mKJTempTotalForm.datStartDetail.Value;
            DateTimeEx E_Date = mKJTempTotalForm.datEndDetail.Value;
            string Begin_Date = B_Date.Year + "-" + B_Date.Month.ToString("00") + "-" + B_Date.Day.ToString("00");
            string End_Date = E_Date.Year + "-" + E_Date.Month.ToString("00") + "-" + E_Date.Day.ToString("00");

            bool bIsIncludeCre = mKJTempTotalForm.chkCredenceDetail.Checked;
            // GetSubsidiaryBookData takes no summary flag, only this panel's credence check box.
            KJTempTotalForm.grdDetail.DataSource = AcctBookService.GetSubsidiaryBookData(AcctID, SubjID, Begin_Date, End_Date, bIsIncludeCre);
            for (int i = KJTempTotalForm.grdDetail.ActiveSheet.RowCount - 1; i >= 0; i--)
            {
                // Same blanking as the summary grid: columns 0 and 1 outside 1–13 and 1–31, and
                // zero amounts in columns 4, 5 and 7.
                if (Convert.ToInt32(KJTempTotalForm.grdDetail.ActiveSheet.Cells[i, 0].Value) == 0 || Convert.ToInt32(KJTempTotalForm.grdDetail.ActiveSheet.Cells[i, 0].Value) > 13)
                    KJTempTotalForm.grdDetail.ActiveSheet.Cells[i, 0].Value = null;
                if (Convert.ToInt32(KJTempTotalForm.grdDetail.ActiveSheet.Cells[i, 1].Value) == 0 || Convert.ToInt32(KJTempTotalForm.grdDetail.ActiveSheet.Cells[i, 1].Value) > 31)
                    KJTempTotalForm.grdDetail.ActiveSheet.Cells[i, 1].Value = null;

                if (Convert.ToDecimal(KJTempTotalForm.grdDetail.ActiveSheet.Cells[i, 4].Value) == 0)
                    KJTempTotalForm.grdDetail.ActiveSheet.Cells[i, 4].Value = null;
                if (Convert.ToDecimal(KJTempTotalForm.grdDetail.ActiveSheet.Cells[i, 5].Value) == 0)
                    KJTempTotalForm.grdDetail.ActiveSheet.Cells[i, 5].Value = null;
                if (Convert.ToDecimal(KJTempTotalForm.grdDetail.ActiveSheet.Cells[i, 7].Value) == 0)
                    KJTempTotalForm.grdDetail.ActiveSheet.Cells[i, 7].Value = null;
            }
            }
            else
            {
                this.KJTempTotalForm.grdDetail.ActiveSheet.RowCount = 0;
            }

            if (ShowPanel)
            {
                this.KJTempTotalForm.ultraDockManager1.PaneFromControl(this.KJTempTotalForm.pnlDetail).Show();
            }
        }
                
        /// <summary>
        /// 刷新
        /// </summary>
        private void Refresh()
        {
            // The wait cursor is set, and Update forces a repaint so it appears before the three
            // blocking queries run on the UI thread.
            mKJTempTotalForm.Cursor = Cursors.WaitCursor;
            mKJTempTotalForm.Update();
            try
            {
                // 将科目汇总查询栏的条件赋给科目明细账、总账余额表
                this.mKJTempTotalForm.txtSubjectTotal.Text = mKJTempTotalForm.txtSubject.Text;
                this.mKJTempTotalForm.datStartBalance.Value = mKJTempTotalForm.datStart.Value;
                this.mKJTempTotalForm.datEndBalance.Value = mKJTempTotalForm.datEnd.Value;
                this.mKJTempTotalForm.chkCredenceBalance.Checked = mKJTempTotalForm.chkCredence.Checked;

                this.mKJTempTotalForm.txtSubjectDetail.Text = mKJTempTotalForm.txtSubject.Text;
                this.mKJTempTotalForm.datStartDetail.Value = mKJTempTotalForm.datStart.Value;
                this.mKJTempTotalForm.datEndDetail.Value = mKJTempTotalForm.datEnd.Value;
                this.mKJTempTotalForm.chkCredenceDetail.Checked = mKJTempTotalForm.chkCredence.Checked;

                // All three grids reload in this order without showing any pane. An exception in
                // one stops the later loads and is rethrown to the toolbar handler.
                this.LoadSubjectDetailInfo(false);
                this.LoadSubjectTotalInfo(false);
                this.LoadTotalBalanceInfo(false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The cursor is restored in finally, so a failed load does not leave the wait
                // cursor on.
                mKJTempTotalForm.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 打印会计账簿(科目汇总表)
        /// </summary>
        private void PrintSubjectTotal(bool preview)
        {
            DataTable printData = new DataTable();
            // The bound table is copied, so adding the two header columns does not change the
            // table grdTotalBalance displays. A source that is not a DataTable gives null and the
            // no-data warning.
            DataTable sourceData = this.KJTempTotalForm.grdTotalBalance.ActiveSheet.DataSource as DataTable;
            printData = sourceData == null ? null : sourceData.Copy();
            if (printData != null && this.KJTempTotalForm.grdTotalBalance.ActiveSheet.RowCount > 0)
            {
                string firstSubjCode = KJTempTotalBalanceUIC.GetStrCode(this.KJTempTotalForm.txtSubject.Text);
                string firstSubjName = KJTempTotalBalanceUIC.GetStrName(this.KJTempTotalForm.txtSubject.Text);
                printData.Columns.Add("subjCode", typeof(string));
                // The subject code and name are written only into the first row; the other rows
                // hold null in the new columns.
                printData.Rows[0]["subjCode"] = firstSubjCode;
                printData.Columns.Add("subjName", typeof(string));
                printData.Rows[0]["subjName"] = firstSubjName;
                DateTimeEx B_Date = this.KJTempTotalForm.datStart.Value;
                DateTimeEx E_Date = this.KJTempTotalForm.datEnd.Value;
                string Begin_Date = B_Date.Year + "-" + B_Date.Month.ToString("00") + "-" + B_Date.Day.ToString("00");
                string End_Date = E_Date.Year + "-" + E_Date.Month.ToString("00") + "-" + E_Date.Day.ToString("00");
                string strErr = "";
                // The base print routine returns false and puts its message in strErr, which is
                // shown as a warning; the page size and the chkTotalSubject flag go with the data.
                if (this.PrintSubjectTotal(printData, preview, isA4, this.KJTempTotalForm.chkTotalSubject.Checked, firstSubjName, firstSubjCode, Begin_Date, End_Date, ref strErr) == false)
                    this.ShowWarningMsg(strErr);
                // The two added columns are removed from the copy once printing returns.
                printData.Columns.Remove("subjCode");
                printData.Columns.Remove("subjName");
            }
            else
            {
                this.ShowWarningMsg("没有任何数据!");
            }
        }

        /// <summary>
        /// 打印会计账簿(科目明细账)
        /// </summary>
        private void PrintSubjectDetail(bool preview)
        {
            DataTable printData = (DataTable)this.KJTempTotalForm.grdDetail.ActiveSheet.DataSource;
            // Detail and balance printing need more than one row, while the summary print accepts
            // one. The cast throws if the bound source is not a DataTable.
            if (printData != null && this.KJTempTotalForm.grdDetail.ActiveSheet.RowCount > 1)
            {
                DateTimeEx B_Date = this.KJTempTotalForm.datStartDetail.Value;
                DateTimeEx E_Date = this.KJTempTotalForm.datEndDetail.Value;
                string Begin_Date = B_Date.Year + "-" + B_Date.Month.ToString("00") + "-" + B_Date.Day.ToString("00");
                string End_Date = E_Date.Year + "-" + E_Date.Month.ToString("00") + "-" + E_Date.Day.ToString("00");
                string strErr = "";
                // The subject code comes from the detail panel's box, not the main query, and the
                // bound table is passed directly rather than copied.
                if (this.PrintSubjectDetail(printData, preview, isA4, KJTempTotalBalanceUIC.GetStrCode(this.KJTempTotalForm.txtSubjectDetail.Text), Begin_Date, End_Date, ref strErr) == false)
                {
                    this.ShowWarningMsg(strErr);
                    return;
                }
            }
            else
            {
                this.ShowWarningMsg("没有任何数据!");
            }
        }

        /// <summary>
        /// 打印总账余额表
        /// </summary>
        private void PrintTotalBalance(bool preview)
        {
            DataTable printData = (DataTable)this.KJTempTotalForm.grdTlBalance.ActiveSheet.DataSource;
            // Only the table and the page size are passed; the balance print gets no subject or
            // dates.
            if (printData != null && this.KJTempTotalForm.grdTlBalance.ActiveSheet.RowCount > 1)
            {
                string strErr = "";
                if (this.PrintTotalBalance(printData, preview, isA4, ref strErr) == false)
                {
                    this.ShowWarningMsg(strErr);
                    return;
                }
            }
            else
            {
                this.ShowWarningMsg("没有任何数据!");
            }
        }

        #endregion //方法

        #region 属性

        /// <summary>
        /// 会计账簿主界面
        /// </summary>
        public KJTempTotalForm KJTempTotalForm
        {
            // Handlers use this property and mKJTempTotalForm interchangeably; both refer to the
            // same form set in the constructor.
            get
            {
                return mKJTempTotalForm;
            }
        }

        #endregion //属性
    }
}
