/*
 * Coordinates a three-part accounting-book form: a subject detail grid (grdTotalBalance), a docked
 * subject total pane (grdTotal) and a docked total balance pane (grdBalance). The constructor
 * subscribes every handler, and OnFormLoad sets the default period, the number formats and the
 * first subject, then closes both panes. Each loader builds "yyyy-MM-dd" strings from its own date
 * pickers and turns the "[code]name" subject text into an ID. It then binds the AcctBookService
 * result and blanks zero or out-of-range cells. Refresh copies the main criteria into both panes
 * before reloading all three grids, and the print methods hand the bound tables and the shared
 * isA4 flag to base-class print overloads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using LANDANEX.FM.UI.Credense.Credense.UIC;
using LANDANEX.FM.UI.BookReport.Forms;

using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;


using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.Framework;
using LANDANEX.FM.Model.SubjElement;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.BookReport.UIC
{
    /// <summary>
    /// 科目明细账控制器
    /// </summary>
    class KJTempDetailUIC : BookReportBaseUIC
    {
        // 科目明细账窗体
        LANDANEX.FM.UI.BookReport.Forms.KJTempDetailForm mKJTempDetailForm;
        public LANDANEX.FM.UI.BookReport.Forms.KJTempDetailForm KJTempDetailForm
        {
            get { return mKJTempDetailForm; }
        }

        /// <summary>
        /// 初始选择的科目
        /// </summary>
        private string oldSubjCode;

        /// <summary>
        /// 是否是A4
        /// </summary>
        private bool isA4 = true;

        /// <summary>
        /// 初始化控制器
        /// </summary>
        /// <param name="kjtempdetailform">科目明细账窗体</param>
        public KJTempDetailUIC(LANDANEX.FM.UI.BookReport.Forms.KJTempDetailForm kjtempdetailform) : base(kjtempdetailform)
        {
            // The form is stored before any subscription because every handler below reads it
            // through this field or the KJTempDetailForm property.
            mKJTempDetailForm = kjtempdetailform;

            // Paper defaults to A4 until a paper menu item is clicked; the flag is read only when
            // printing or when opening the print-all dialog.
            isA4 = true;
            //纸张选择菜单事件绑定
            mKJTempDetailForm.a4ToolStripMenuItem.Click += new EventHandler(a4ToolStripMenuItem_Click);
            // Both paper items only flip isA4 and the check marks; the tool strip's "A4"/"B5"
            // texts are ignored by tsToolStrip_ItemClicked so these Click handlers are the only
            // effect.
            mKJTempDetailForm.b5ToolStripMenuItem.Click += new EventHandler(b5ToolStripMenuItem_Click);

            //工具栏项目单击事件绑定
            mKJTempDetailForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tsToolStrip_ItemClicked);

            //科目明细账面板工具栏按钮单击事件绑定
            mKJTempDetailForm.tsmTotal.Click += new EventHandler(tsmTotal_Click);
            // The two menu items open their panes by loading with ShowPanel true, using whatever
            // criteria the pane's own controls hold.
            mKJTempDetailForm.tsmTotalBalance.Click += new EventHandler(tsmTotalBalance_Click);
            // The detail picker also overwrites both panes' subject boxes, while the two pane
            // pickers change only their own box.
            mKJTempDetailForm.btnSelect.Click += new EventHandler(btnSelect_Click);
            mKJTempDetailForm.btnSelectBalance.Click += new EventHandler(btnSelectBalance_Click);
            // The pane toolbars dispatch on Tool.Key, unlike the main tool strip which dispatches
            // on item text.
            mKJTempDetailForm.tlmBalance.ToolClick += new ToolClickEventHandler(tlmBalance_ToolClick);

            //科目总账表面板工具栏按钮单击事件绑定
            mKJTempDetailForm.chkDetailTotal.Click += new EventHandler(chkDetail_Click);
            // Toggling chkDetailTotal empties grdTotal and shows or hides its columns 1 and 2; the
            // grid is not requeried until its refresh runs.
            mKJTempDetailForm.tlmSubjectTotal.ToolClick += new ToolClickEventHandler(tlmSubjectTotal_ToolClick);
            // Selects a subject for the total pane only.
            mKJTempDetailForm.btnSelectTotal.Click += new EventHandler(btnSelectTotal_Click);

            //科目明细账双击事件
            mKJTempDetailForm.grdTotalBalance.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(grdTotalBalance_CellDoubleClick);

            
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="e">事件参数</param>
        internal override void OnFormLoad(EventArgs e)
        {
            // Any failure below, such as a malformed begin-date string or an empty subject list,
            // is caught and shown in a message box while the form stays open.
            try
            {
                //初始化日期
                int year, month, day;
                // AcctBeginDate is parsed by position: characters 0–3 must be the year and
                // characters 5–6 the month, so a string shorter than seven characters throws and
                // ends the load here.
                string i = ApplicationContext.BusinessParameters.AcctBeginDate;
                year = Convert.ToInt32(i.Substring(0, 4));
                month = Convert.ToInt32(i.Substring(5, 2));
                // The start is forced to day 1 of the account's begin month, whatever day the
                // stored begin date names.
                day = 1;
                mKJTempDetailForm.datStart.Value = new Raltetec.Tools.Controls.DateTimeEx.DateTimeEx(year, month, day);
                // The end defaults to the login day, so the initial range runs from the start of
                // the account's first month up to the login day.
                mKJTempDetailForm.datEnd.Value = new Raltetec.Tools.Controls.DateTimeEx.DateTimeEx(ApplicationContext.BusinessParameters.UserLoginTime.Year,
                    ApplicationContext.BusinessParameters.UserLoginTime.Month, ApplicationContext.BusinessParameters.UserLoginTime.Day);

                // Sets the amount-unit caption in the status bar.
                mKJTempDetailForm.stbMoney.Text = "金额单位：元";

                //金额列，控制显示方式
                SetCellDicimalType(this.mKJTempDetailForm.grdTotalBalance, 4, "-", 15, 2);
                SetCellDicimalType(this.mKJTempDetailForm.grdTotalBalance, 5, "-", 15, 2);
                SetCellDicimalType(this.mKJTempDetailForm.grdTotalBalance, 7, "-", 15, 2);

                // These column sets match the ones blanked when zero in LoadSubjectTotalInfo, as
                // the grdTotalBalance set matches LoadSubjectDetailInfo.
                SetCellDicimalType(this.mKJTempDetailForm.grdTotal, 4, "-", 15, 2);
                SetCellDicimalType(this.mKJTempDetailForm.grdTotal, 5, "-", 15, 2);
                SetCellDicimalType(this.mKJTempDetailForm.grdTotal, 7, "-", 15, 2);

                // grdBalance uses six amount columns, the same six that LoadTotalBalanceInfo
                // blanks when zero.
                SetCellDicimalType(this.mKJTempDetailForm.grdBalance, 3, "-", 15, 2);
                SetCellDicimalType(this.mKJTempDetailForm.grdBalance, 4, "-", 15, 2);
                SetCellDicimalType(this.mKJTempDetailForm.grdBalance, 5, "-", 15, 2);
                SetCellDicimalType(this.mKJTempDetailForm.grdBalance, 6, "-", 15, 2);
                SetCellDicimalType(this.mKJTempDetailForm.grdBalance, 7, "-", 15, 2);
                SetCellDicimalType(this.mKJTempDetailForm.grdBalance, 9, "-", 15, 2);

                System.Collections.Generic.List<FMSubjectModel> sublist = new List<FMSubjectModel>();
                // The empty list created above is discarded; only the service result is used.
                sublist = FMSubjectService.FindAllFMSubject(ApplicationContext.BusinessParameters.AcctID);

                // The first subject returned becomes the default; the "[code]name" shape is what
                // GetStrCode and GetStrName later split. An empty list throws here and is reported
                // by the catch.
                mKJTempDetailForm.txtSubject.Text = "[" + sublist[0].SUBJCODE + "]" + sublist[0].SUBJNAME;//科目下拉框选择的科目编码
                // Keeps the initial subject text in oldSubjCode.
                oldSubjCode = mKJTempDetailForm.txtSubject.Text;

                //关闭左侧的科目余额和科目总账
                mKJTempDetailForm.ultraDockManager1.PaneFromControl(mKJTempDetailForm.pnlBalance).Close();
                // Both panes start closed and reopen only through a load called with ShowPanel
                // true.
                mKJTempDetailForm.ultraDockManager1.PaneFromControl(mKJTempDetailForm.pnlTotal).Close();
                // Columns 1 and 2 of grdTotal start hidden to match an unchecked chkDetailTotal;
                // chkDetail_Click shows them again.
                mKJTempDetailForm.grdTotal.ActiveSheet.Columns[1].Visible = false;
                mKJTempDetailForm.grdTotal.ActiveSheet.Columns[2].Visible = false;
            }
            catch (Exception ex)
            {
                // Passing the form as owner keeps the message box modal to this window.
                MessageBoxEx.ShowEx((IWin32Window)(mKJTempDetailForm),ex, "窗体加载出现异常！");
            }
        }
        /// <summary>
        /// A double click on a detail row passes the text of that row's columns 0 and 2 to
        /// CredenseBaseUIC.ShowOneCredense. Column 0 may already be blank if LoadSubjectDetailInfo
        /// cleared it.
        /// </summary>
        void grdTotalBalance_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            CredenseBaseUIC.ShowOneCredense(this.mKJTempDetailForm.grdTotalBalance.ActiveSheet.Cells[e.Row, 0].Text,this.mKJTempDetailForm.grdTotalBalance.ActiveSheet.Cells[e.Row, 2].Text);
        }

        /// <summary>
        /// A4纸张菜单单击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void a4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isA4 = true;
            // Only the check marks change here; the new size takes effect at the next print,
            // preview or print-all.
            PrintByA4OrB5();
        }

        /// <summary>
        /// B5纸张菜单单击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void b5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isA4 = false;
            // Same as the A4 handler, with the flag cleared so later prints pass B5.
            PrintByA4OrB5();
        }

        /// <summary>
        /// 科目总账菜单单击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void tsmTotal_Click(object sender, EventArgs e)
        {
            try
            {
                // Loads from the pane's own subject, dates and credence box, then shows the pane;
                // the main criteria are not copied in first, unlike Refresh.
                LoadSubjectTotalInfo(true);
            }
            catch (Exception ex)
            {
                // The message and the exception both go to the base error display, so a failed
                // query does not close the form.
                ShowErrorMsg(ex.Message, ex);
            }
        }

        /// <summary>
        /// 总账余额表菜单单击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void tsmTotalBalance_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the total menu item but for the balance pane.
                LoadTotalBalanceInfo(true);
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message, ex);
            }
        }

        /// <summary>
        /// 工具栏项目单击事件提供
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Dispatch is on the visible caption, so renaming a tool strip item's text
                // silently disables its action.
                switch (e.ClickedItem.Text)
                {
                    case "关闭":
                        mKJTempDetailForm.Close();
                        break;
                    case "刷新":
                        // Reloads all three grids after copying the main criteria into both panes.
                        Refresh();
                        break;
                    case "科目总账":
                        // ShowPanel true reopens the total pane if the user closed it.
                        LoadSubjectTotalInfo(true);
                        break;
                    case "总账余额表":
                        LoadTotalBalanceInfo(true);
                        break;
                    case "预览":
                        // Preview and print share one path; only the preview flag differs.
                        PrintSubjectDetail(true);
                        break;
                    case "全打":
                        // A new modal print-all dialog is created each time and given the paper
                        // flag. Its detail checkbox is hidden and Para4 holds the fully qualified
                        // name of the print controller class as a string.
                        LANDANEX.FM.UI.BookReport.Forms.KJBookPrintForm formKJBookPrint = new KJBookPrintForm();
                        formKJBookPrint.txtTitle.Text = "科目明细账打印";
                        formKJBookPrint.chkDetail.Visible = false;
                        formKJBookPrint.ByA4 = isA4;
                        formKJBookPrint.Para4 = "LANDANEX.FM.UI.BookReport.UIC.KJTempDetailPrintUIC";
                        formKJBookPrint.ShowDialog(mKJTempDetailForm);
                        break;
                    case "导出":
                        Export();
                        break;
                    case "打印":
                        PrintSubjectDetail(false);
                        break;
                    case "A4":
                    case "B5":
                        // Paper selection is handled by the menu items' own Click handlers, so
                        // these captions need no action here.
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message,ex);
            }
        }
        /// <summary>
        /// Exports only the detail grid; cancelling the dialog leaves everything unchanged.
        /// </summary>
        void Export()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.CheckFileExists = false;
            // The filter allows only the .xls extension, and OverwritePrompt asks before replacing
            // an existing file.
            saveFileDialog.Filter = "*.xls|*.xls";
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.Title = "导出Excel";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string FilePath = saveFileDialog.FileName;
                // SaveExcel returns false on failure instead of throwing, so the result picks the
                // message; the flags save custom column headers with data only.
                if (KJTempDetailForm.grdTotalBalance.SaveExcel(FilePath, FarPoint.Excel.ExcelSaveFlags.SaveCustomColumnHeaders | FarPoint.Excel.ExcelSaveFlags.DataOnly))
                {
                    ShowInformationMsg("导出成功！");
                }
                else
                {
                    ShowWarningMsg("导出失败！");
                }
            }
        }

        /// <summary>
        /// 总账余额表面板工具栏单击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void tlmBalance_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                switch (e.Tool.Key)
                {
                    case "关闭":
                        // Setting Closed hides the pane without disposing it, so a later load with
                        // ShowPanel true can show it again.
                        KJTempDetailForm.ultraDockManager1.PaneFromControl(KJTempDetailForm.pnlBalance).Closed = true;
                        break;
                    case "预览":
                        PrintTotalBalance(true);
                        break;
                    case "打印":
                        PrintTotalBalance(false);
                        break;
                    case "刷新":
                        // ShowPanel false because the pane is already open when its own toolbar is
                        // clicked.
                        LoadTotalBalanceInfo(false);
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message, ex);
            }
        }
        /// <summary>
        /// 科目总账面板工具栏单击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void tlmSubjectTotal_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                switch (e.Tool.Key)
                {
                    case "关闭":
                        KJTempDetailForm.ultraDockManager1.PaneFromControl(KJTempDetailForm.pnlTotal).Closed = true;
                        break;
                    case "预览":
                        PrintSubjectTotal(true);
                        break;
                    case "打印":
                        PrintSubjectTotal(false);
                        break;
                    case "刷新":
                        // Refreshes only the total pane, using its own criteria rather than the
                        // main ones.
                        LoadSubjectTotalInfo(false);
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message, ex);
            }
        }

        /// <summary>
        /// 在明细账中进行科目工具单击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // GetSingleSubjItemByForm returns an item whose code is null when no subject was
                // chosen, and in that case every subject box keeps its old text.
                LANDANEX.DC.ElementItem elementItem = FMPTElementService.GetSingleSubjItemByForm(AcctID);
                if (elementItem.ElementItemCode != null)
                {
                    mKJTempDetailForm.txtSubject.Text = "[" + elementItem.ElementItemCode + "]"
                        + elementItem.ElemnetItemName;

                    // The main selection is pushed into both panes so a later Refresh or pane
                    // refresh uses the same subject.
                    mKJTempDetailForm.txtSubjectTotal.Text = mKJTempDetailForm.txtSubject.Text;
                    mKJTempDetailForm.txtSubjectBalance.Text = mKJTempDetailForm.txtSubject.Text;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message, ex);
            }
        }
        /// <summary>
        /// 在总账余额表面板中进科目工具栏单击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void btnSelectBalance_Click(object sender, EventArgs e)
        {
            // Unlike the detail picker this handler has no try/catch, and it changes only the
            // balance pane's subject box.
            LANDANEX.DC.ElementItem elementItem = FMPTElementService.GetSingleSubjItemByForm(AcctID);
            if (elementItem.ElementItemCode != null)
            {
                mKJTempDetailForm.txtSubjectBalance.Text = "[" + elementItem.ElementItemCode + "]"
                    + elementItem.ElemnetItemName;
            }
        }

        /// <summary>
        /// 在科目总账面板中进科目工具栏单击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void btnSelectTotal_Click(object sender, EventArgs e)
        {
            // Changes only the total pane's subject box; the grid keeps its old rows until that
            // pane is refreshed.
            LANDANEX.DC.ElementItem elementItem = FMPTElementService.GetSingleSubjItemByForm(AcctID);
            if (elementItem.ElementItemCode != null)
            {
                mKJTempDetailForm.txtSubjectTotal.Text = "[" + elementItem.ElementItemCode + "]"
                    + elementItem.ElemnetItemName;
            }
        }

        private void chkDetail_Click(object sender, EventArgs e)
        {
            // Rows are cleared because the data on screen was queried with the opposite detail
            // setting, which the next load passes to GetGeneralBookData.
            KJTempDetailForm.grdTotal.ActiveSheet.RowCount = 0;
            if (mKJTempDetailForm.chkDetailTotal.Checked)
            {
                mKJTempDetailForm.grdTotal.ActiveSheet.Columns[1].Visible = true;
                mKJTempDetailForm.grdTotal.ActiveSheet.Columns[2].Visible = true;
            }
            else
            {
                mKJTempDetailForm.grdTotal.ActiveSheet.Columns[1].Visible = false;
                mKJTempDetailForm.grdTotal.ActiveSheet.Columns[2].Visible = false;
            }

        }

        /// <summary>
        /// 刷新界明细账表数据
        /// </summary>
        private void Refresh()
        {
            // The wait cursor and the forced repaint appear before the three queries, which run
            // synchronously on the UI thread.
            this.mKJTempDetailForm.Cursor = Cursors.WaitCursor;
            KJTempDetailForm.Update();
            try
            {
                // Copying overwrites any subject, dates or credence choice the user made in either
                // pane, so after Refresh all three grids share the main criteria.
                mKJTempDetailForm.txtSubjectTotal.Text = mKJTempDetailForm.txtSubject.Text;
                mKJTempDetailForm.datStartTotal.Value = mKJTempDetailForm.datStart.Value;
                mKJTempDetailForm.datEndTotal.Value = mKJTempDetailForm.datEnd.Value;
                mKJTempDetailForm.chkCredenceTotal.Checked = mKJTempDetailForm.chkCredence.Checked;

                mKJTempDetailForm.txtSubjectBalance.Text = mKJTempDetailForm.txtSubject.Text;
                mKJTempDetailForm.datStartBalance.Value = mKJTempDetailForm.datStart.Value;
                mKJTempDetailForm.datEndBalance.Value = mKJTempDetailForm.datEnd.Value;
                mKJTempDetailForm.chkCredenceBalance.Checked = mKJTempDetailForm.chkCredence.Checked;

                // ShowPanel false loads closed panes' grids without reopening them; the detail
                // grid is loaded first.
                LoadSubjectDetailInfo(false);
                LoadSubjectTotalInfo(false);
                LoadTotalBalanceInfo(false);
            }
            catch (Exception e)
            {
                // Any load failure is passed on to the tool strip handler, which reports it.
                throw e;
            }
            finally
            {
                // Runs whether or not a load failed, so the cursor never stays as the wait cursor.
                this.mKJTempDetailForm.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 进行A4或B5打印
        /// </summary>
        private void PrintByA4OrB5()
        {
            // Both the A4 and the B5 menu items set isA4 to the size clicked and call this; the
            // check marks follow the flag.
            if (isA4)
            {
                mKJTempDetailForm.b5ToolStripMenuItem.Checked = false;
                mKJTempDetailForm.a4ToolStripMenuItem.Checked = true;
            }
            else
            {
                mKJTempDetailForm.b5ToolStripMenuItem.Checked = true;
                mKJTempDetailForm.a4ToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// 打印设计好的模板上总账余额
        /// </summary>
        /// <param name="preview">打印前是否预览</param>
        private void PrintTotalBalance(bool preview)
        {
            // The grid's bound table is printed directly; a grid with only one row counts as
            // having no data here.
            DataTable databaleSource = (DataTable)KJTempDetailForm.grdBalance.ActiveSheet.DataSource;
            if (databaleSource != null && KJTempDetailForm.grdBalance.ActiveSheet.RowCount > 1)
            {
                //调用打印
                string errMsg = "";
                // errMsg is filled by the base overload when it returns false and is shown as a
                // warning.
                if (!PrintTotalBalance(databaleSource, preview, isA4, ref errMsg))
                {
                    this.ShowWarningMsg(errMsg);
                }
            }
            else
            {
                //没有数据
                ShowWarningMsg("没有任何数据!");
            }
        }

        /// <summary>
        /// 打印设计好模板上的科目总账
        /// </summary>
        /// <param name="preview">打印前是否预览</param>
        private void PrintSubjectTotal(bool preview)
        {
            DataTable totalSource = (DataTable)KJTempDetailForm.grdTotal.ActiveSheet.DataSource;
            // DataTable.Copy gives a separate table, so the columns added below never appear in
            // the bound grid.
            DataTable databaleSource = totalSource == null ? null : totalSource.Copy();

            // As with the balance print, more than one row is required before printing.
            if (databaleSource != null && KJTempDetailForm.grdTotal.ActiveSheet.RowCount > 1)
            {
                // Code and name are split from the pane's "[code]name" text by the helper methods
                // of KJTempTotalBalanceUIC.
                string strSubjCode = KJTempTotalBalanceUIC.GetStrCode(KJTempDetailForm.txtSubjectTotal.Text);
                string strSubjName = KJTempTotalBalanceUIC.GetStrName(KJTempDetailForm.txtSubjectTotal.Text);
                
                databaleSource.Columns.Add("subjCode", typeof(System.String));
                // Only the first row gets the subject code and name; every other row leaves these
                // new columns null.
                databaleSource.Rows[0]["subjCode"] = strSubjCode;
                databaleSource.Columns.Add("subjName", typeof(System.String));
                databaleSource.Rows[0]["subjName"] = strSubjName;

                string strFromDate, strToDate;

                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx fromDate = KJTempDetailForm.datStartTotal.Value;
                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx toDate= KJTempDetailForm.datEndTotal.Value;
                // Month and day are zero-padded, so month 5 and day 7 give "-05-07" after the
                // year, matching the strings the loaders send to the services.
                strFromDate = fromDate.Year.ToString() + "-" + fromDate.Month.ToString("00") + "-" + fromDate.Day.ToString("00");
                strToDate = toDate.Year.ToString() + "-" + toDate.Month.ToString("00") + "-" + toDate.Day.ToString("00");

                string errMsg="";
                //调用打印
                if (!PrintSubjectTotal(databaleSource, preview, isA4, KJTempDetailForm.chkDetailTotal.Checked, strSubjName, strSubjCode, strFromDate, strToDate, ref errMsg))
                {
                    this.ShowWarningMsg(errMsg);
                }

                // The added columns are removed from the copy after printing.
                databaleSource.Columns.Remove("subjCode");
                databaleSource.Columns.Remove("subjName");
            }
            else
            {
                //没有数据
                ShowWarningMsg("没有任何数据!");
            }
        }

        /// <summary>
        /// 打印设计好的模板上的科目明细数据
        /// </summary>
        /// <param name="preview">打印前是否预览</param>
        private void PrintSubjectDetail(bool preview)
        {
            string errMsg = "";
            
            DataTable databaleSource = (DataTable)KJTempDetailForm.grdTotalBalance.ActiveSheet.DataSource;
            // The detail grid needs at least one row, unlike the two pane prints which need more
            // than one.
            if (databaleSource != null && KJTempDetailForm.grdTotalBalance.ActiveSheet.RowCount > 0)
            {
                // Only the subject code is passed to this print overload, not the name.
                string strSubjCode = KJTempTotalBalanceUIC.GetStrCode(mKJTempDetailForm.txtSubject.Text);
                string strFromDate, strToDate;

                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx fromDate = mKJTempDetailForm.datStart.Value;
                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx toDate = mKJTempDetailForm.datEnd.Value;
                strFromDate = fromDate.Year.ToString() + "-" + fromDate.Month.ToString("00") + "-" + fromDate.Day.ToString("00");
                strToDate = toDate.Year.ToString() + "-" + toDate.Month.ToString("00") + "-" + toDate.Day.ToString("00");

                //调用打印
                if (!PrintSubjectDetail(databaleSource, preview, isA4, strSubjCode, strFromDate, strToDate, ref errMsg))
                {
                    this.ShowWarningMsg(errMsg);
                }
            }
            else
            {
                //没有数据
                ShowWarningMsg("没有任何数据!");
            }
        }

        /// <summary>
        /// 科目明细账的数据加载和显示
        /// </summary>
        public void LoadSubjectDetailInfo(bool ShowPanel)
        {
            // Stays 0 only on the "全部"/empty branch, where the grid is cleared without a query.
            int SubjectID = 0;
            //科目明细账可以调出全部的科目
            if (mKJTempDetailForm.txtSubject.Text != "全部" && mKJTempDetailForm.txtSubject.Text != "")
            {
                //从科目文本框得到科目编码
                string SubjectCode = KJTempTotalBalanceUIC.GetStrCode(mKJTempDetailForm.txtSubject.Text);
                // The parsed code is resolved to its SUBJID for the current account through the
                // base AcctID.
                SubjectID = FMSubjectService.FindFMSubject(AcctID, SubjectCode).SUBJID;

                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx fromDate = mKJTempDetailForm.datStart.Value;
                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx toDate = mKJTempDetailForm.datEnd.Value;
                string strfromDate, strToDate;
                strfromDate = fromDate.Year.ToString() + "-" + fromDate.Month.ToString("00") + "-" + fromDate.Day.ToString("00");
                strToDate = toDate.Year.ToString() + "-" + toDate.Month.ToString("00") + "-" + toDate.Day.ToString("00");
                // The credence checkbox is sent to the service as a query flag.
                bool isCredence = mKJTempDetailForm.chkCredence.Checked;
                // Binding the service result fills ActiveSheet, whose rows the loop below then
                // adjusts.
                mKJTempDetailForm.grdTotalBalance.DataSource = AcctBookService.GetSubsidiaryBookData(AcctID, SubjectID, strfromDate, strToDate, isCredence);
                for (int i = this.mKJTempDetailForm.grdTotalBalance.ActiveSheet.RowCount - 1; i >= 0; i--)
                {
                    // Column 0 is kept only within 1–13 and column 1 only within 1–31; for example
                    // 14 in column 0 becomes blank while 12 stays. An empty cell reads as 0 and is
                    // blanked, but text that is not a number throws.
                    if (Convert.ToInt32(this.mKJTempDetailForm.grdTotalBalance.ActiveSheet.Cells[i, 0].Value) == 0 || Convert.ToInt32(this.mKJTempDetailForm.grdTotalBalance.ActiveSheet.Cells[i, 0].Value) > 13)
                    {
                        this.mKJTempDetailForm.grdTotalBalance.ActiveSheet.Cells[i, 0].Value = null;
                    }
                    if (Convert.ToInt32(this.mKJTempDetailForm.grdTotalBalance.ActiveSheet.Cells[i, 1].Value) == 0 || Convert.ToInt32(this.mKJTempDetailForm.grdTotalBalance.ActiveSheet.Cells[i, 1].Value) > 31)
                    {
                        this.mKJTempDetailForm.grdTotalBalance.ActiveSheet.Cells[i, 1].Value = null;
                    }

                    // Amounts equal to zero are shown as empty cells, and these are the same
                    // columns formatted in OnFormLoad.
                    if (Convert.ToDecimal(this.mKJTempDetailForm.grdTotalBalance.ActiveSheet.Cells[i, 4].Value) == 0)
                    {
                        this.mKJTempDetailForm.grdTotalBalance.ActiveSheet.Cells[i, 4].Value = null;
                    }
                    if (Convert.ToDecimal(this.mKJTempDetailForm.grdTotalBalance.ActiveSheet.Cells[i, 5].Value) == 0)
                    {
                        this.mKJTempDetailForm.grdTotalBalance.ActiveSheet.Cells[i, 5].Value = null;
                    }
                    if (Convert.ToDecimal(this.mKJTempDetailForm.grdTotalBalance.ActiveSheet.Cells[i, 7].Value) == 0)
                    {
                        this.mKJTempDetailForm.grdTotalBalance.ActiveSheet.Cells[i, 7].Value = null;
                    }
                }
            }
            else//如果科目为全部，则不显示任何数据。显示为空
            {
                // With no specific subject the grid is emptied rather than queried.
                mKJTempDetailForm.grdTotalBalance.ActiveSheet.RowCount = 0;
            }
        }

        /// <summary>
        /// 总账余额表的数据加载和显示
        /// </summary>
        private void LoadTotalBalanceInfo(bool ShowPanel)
        {
            // The account ID comes from ApplicationContext here, while the detail loader uses the
            // base AcctID property.
            int acctID = ApplicationContext.BusinessParameters.AcctID;
            // Unlike the other two loaders, the balance query still runs for "全部" or empty text
            // and then sends subject ID 0 to the service.
            int subjectID = 0;
            //科目明细账可以调出全部的科目
            if (mKJTempDetailForm.txtSubjectBalance.Text != "全部" && mKJTempDetailForm.txtSubjectBalance.Text != "")
            {
                //从科目文本框得到科目编码
                string subjectCode = KJTempTotalBalanceUIC.GetStrCode(mKJTempDetailForm.txtSubjectBalance.Text);
                subjectID = FMSubjectService.FindFMSubject(acctID, subjectCode).SUBJID;
            }

            Raltetec.Tools.Controls.DateTimeEx.DateTimeEx fromDate = mKJTempDetailForm.datStartBalance.Value;
            Raltetec.Tools.Controls.DateTimeEx.DateTimeEx toDate = mKJTempDetailForm.datEndBalance.Value;
            string strfromDate, strToDate;
            // Same zero-padded year-month-day strings as the other loaders, taken from the balance
            // pane's own pickers.
            strfromDate = fromDate.Year.ToString() + "-" + fromDate.Month.ToString("00") + "-" + fromDate.Day.ToString("00");
            strToDate = toDate.Year.ToString() + "-" + toDate.Month.ToString("00") + "-" + toDate.Day.ToString("00");

            bool isTotalSubject, isCredence, isAllSubject;
            // All three checkboxes of the balance pane are passed through unchanged as query
            // flags.
            isTotalSubject = mKJTempDetailForm.chkTotalSubject.Checked;
            isCredence = mKJTempDetailForm.chkCredenceBalance.Checked;
            isAllSubject = mKJTempDetailForm.chkAllSubject.Checked;

            // The service receives the total-subject, credence and all-subject flags together with
            // the range and subject.
            mKJTempDetailForm.grdBalance.DataSource = AcctBookService.GetGeneralBalanceData(acctID, subjectID, strfromDate, strToDate, isCredence, isAllSubject, isTotalSubject);
            
            // Only amount columns are cleaned here; this grid has no period columns to
            // range-check.
            for (int i = this.mKJTempDetailForm.grdBalance.ActiveSheet.RowCount - 1; i >= 0; i--)
            {
                if (Convert.ToDecimal(this.mKJTempDetailForm.grdBalance.ActiveSheet.Cells[i, 3].Value) == 0)
                {
                    this.mKJTempDetailForm.grdBalance.ActiveSheet.Cells[i, 3].Value = null;
                }
                if (Convert.ToDecimal(this.mKJTempDetailForm.grdBalance.ActiveSheet.Cells[i, 4].Value) == 0)
                {
                    this.mKJTempDetailForm.grdBalance.ActiveSheet.Cells[i, 4].Value = null;
                }
                if (Convert.ToDecimal(this.mKJTempDetailForm.grdBalance.ActiveSheet.Cells[i, 5].Value) == 0)
                {
                    this.mKJTempDetailForm.grdBalance.ActiveSheet.Cells[i, 5].Value = null;
                }
                if (Convert.ToDecimal(this.mKJTempDetailForm.grdBalance.ActiveSheet.Cells[i, 6].Value) == 0)
                {
                    this.mKJTempDetailForm.grdBalance.ActiveSheet.Cells[i, 6].Value = null;
                }
                if (Convert.ToDecimal(this.mKJTempDetailForm.grdBalance.ActiveSheet.Cells[i, 7].Value) == 0)
                {
                    this.mKJTempDetailForm.grdBalance.ActiveSheet.Cells[i, 7].Value = null;
                }
                if (Convert.ToDecimal(this.mKJTempDetailForm.grdBalance.ActiveSheet.Cells[i, 9].Value) == 0)
                {
                    this.mKJTempDetailForm.grdBalance.ActiveSheet.Cells[i, 9].Value = null;
                }
            }
            // The pane is shown only after the grid is filled, so opening it from a menu displays
            // current data.
            if (ShowPanel)
            {
                mKJTempDetailForm.ultraDockManager1.PaneFromControl(mKJTempDetailForm.pnlBalance).Show();
            }
        }

        /// <summary>
        /// 科目总账的数据加载和显示
        /// </summary>
        public void LoadSubjectTotalInfo(bool ShowPanel)
        {
            // subjectID stays 0 only on the "全部"/empty branch, which clears the grid instead of
            // querying.
            int acctID = ApplicationContext.BusinessParameters.AcctID;
            int subjectID = 0;
            //科目明细账可以调出全部的科目
            if (mKJTempDetailForm.txtSubjectTotal.Text != "全部" && mKJTempDetailForm.txtSubjectTotal.Text != "")
            {
                //从科目文本框得到科目编码
                string subjectCode = KJTempTotalBalanceUIC.GetStrCode(mKJTempDetailForm.txtSubjectTotal.Text);
                // The code comes from the total pane's subject box, which may differ from the
                // detail box until Refresh copies it over.
                subjectID = FMSubjectService.FindFMSubject(acctID, subjectCode).SUBJID;

                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx fromDate = mKJTempDetailForm.datStartTotal.Value;
                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx toDate = mKJTempDetailForm.datEndTotal.Value;
                string strfromDate, strToDate;
                strfromDate = fromDate.Year.ToString() + "-" + fromDate.Month.ToString("00") + "-" + fromDate.Day.ToString("00");
                strToDate = toDate.Year.ToString() + "-" + toDate.Month.ToString("00") + "-" + toDate.Day.ToString("00");

                bool isDetail, isCredence;
                // The detail flag changes what GetGeneralBookData returns and goes with columns 1
                // and 2, which are visible only while it is checked.
                isDetail = mKJTempDetailForm.chkDetailTotal.Checked;
                isCredence = mKJTempDetailForm.chkCredenceTotal.Checked;

                // Binding fills grdTotal's ActiveSheet, which the loop then cleans with the same
                // rules as the detail grid.
                mKJTempDetailForm.grdTotal.DataSource = AcctBookService.GetGeneralBookData(acctID, subjectID, strfromDate, strToDate, isCredence, isDetail);
                for (int i = this.mKJTempDetailForm.grdTotal.ActiveSheet.RowCount - 1; i >= 0; i--)
                {
                    // The same range checks as the detail grid: column 0 outside 1–13 and column 1
                    // outside 1–31 are shown blank.
                    if (Convert.ToInt32(this.mKJTempDetailForm.grdTotal.ActiveSheet.Cells[i, 0].Value) == 0 || Convert.ToInt32(this.mKJTempDetailForm.grdTotal.ActiveSheet.Cells[i, 0].Value) > 13)
                    {
                        this.mKJTempDetailForm.grdTotal.ActiveSheet.Cells[i, 0].Value = null;
                    }
                    if (Convert.ToInt32(this.mKJTempDetailForm.grdTotal.ActiveSheet.Cells[i, 1].Value) == 0 || Convert.ToInt32(this.mKJTempDetailForm.grdTotal.ActiveSheet.Cells[i, 1].Value) > 31)
                    {
                        this.mKJTempDetailForm.grdTotal.ActiveSheet.Cells[i, 1].Value = null;
                    }

                    // Zero amounts in columns 4, 5 and 7 are blanked, matching the formatted
                    // columns.
                    if (Convert.ToDecimal(this.mKJTempDetailForm.grdTotal.ActiveSheet.Cells[i, 4].Value) == 0)
                    {
                        this.mKJTempDetailForm.grdTotal.ActiveSheet.Cells[i, 4].Value = null;
                    }
                    if (Convert.ToDecimal(this.mKJTempDetailForm.grdTotal.ActiveSheet.Cells[i, 5].Value) == 0)
                    {
                        this.mKJTempDetailForm.grdTotal.ActiveSheet.Cells[i, 5].Value = null;
                    }
                    if (Convert.ToDecimal(this.mKJTempDetailForm.grdTotal.ActiveSheet.Cells[i, 7].Value) == 0)
                    {
                        this.mKJTempDetailForm.grdTotal.ActiveSheet.Cells[i, 7].Value = null;
                    }
                }
            }
            else//如果科目为全部，则不显示任何数据。显示为空
            {
                // Clearing rows leaves an empty pane when no specific subject is selected.
                mKJTempDetailForm.grdTotal.ActiveSheet.RowCount = 0;
            }
            // The pane is reopened even when the grid was just cleared, so a menu click always
            // shows it.
            if (ShowPanel)
            {
                mKJTempDetailForm.ultraDockManager1.PaneFromControl(mKJTempDetailForm.pnlTotal).Show();
            }
        }

    }
}
