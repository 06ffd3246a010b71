/*
 * Drives a ledger report form with three grids: a balance table in the main area and two dockable
 * panels, one for a single subject's general ledger and one for its detail ledger. The constructor
 * wires the toolbar, button, checkbox and grid events to handlers here, and OnFormLoad closes both
 * panels and fills in default dates and a default subject. Refresh copies the main filters into
 * each panel's own filters, then reloads all three grids through AcctBookService. Each load blanks
 * zero cells and drops all-zero rows unless chkShowZero is checked. Selecting a balance row
 * retargets the panels, double-clicking opens the detail panel, and the shared isA4 flag picks the
 * page size for every print.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinDock;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using Raltetec.Tools.Controls.DateTimeEx;
using LANDANEX.DC;
using LANDANEX.Framework.ApplicationContext;
using LANDANEX.Framework;
using LANDANEX.FM.UI.BookReport.Forms;
using LANDANEX.FM.UI.Credense.Credense.UIC;
using LANDANEX.FM.Model;
using LANDANEX.FM.Model.SubjElement;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.BookReport.UIC
{
    /// <summary>
    /// Keeps no report data of its own beyond the form reference and two fields. Every handler
    /// reads its filters straight from the form's controls when it runs, so each grid shows
    /// whatever those controls held at its last load.
    /// </summary>
    class KJTempTotalBalanceUIC : BookReportBaseUIC
    {
        #region 属性
        /// <summary>
        /// Set once in the constructor. The KJTempTotalBalanceForm property returns it, and every
        /// handler reaches the controls through one or the other.
        /// </summary>
        private KJTempTotalBalanceForm mKJTempTotalBalanceForm;
        public KJTempTotalBalanceForm KJTempTotalBalanceForm
        {
            get { return mKJTempTotalBalanceForm; }
        }

        /// <summary>
        /// Holds the last specific subject text in txtSubject, so that unchecking chkAllSubject can
        /// put it back after "全部" replaced it. Only OnFormLoad and btnSelect_Click write it.
        /// </summary>
        private string oldSubjCode;

        /// <summary>
        /// Page size flag passed to all three print paths. It starts true, and only the A4 and B5
        /// menu handlers change it.
        /// </summary>
        private bool isA4;

        #endregion 属性

        #region 构造函数
        /// <summary>
	    /// 构造函数
	    /// </summary>
	    /// <param name="kjtemptotalbalanceform"></param>
        public KJTempTotalBalanceUIC(KJTempTotalBalanceForm kjtemptotalbalanceform) : base(kjtemptotalbalanceform) 
        {
            // Must be assigned before the subscriptions below. They go through the
            // KJTempTotalBalanceForm property, which returns this field and would otherwise still
            // be null.
            mKJTempTotalBalanceForm = kjtemptotalbalanceform;

            //A4
            isA4 = true;
            // Both size items set isA4 and then call PrintByA4OrB5, so the check marks and the
            // flag always change together.
            this.KJTempTotalBalanceForm.a4ToolStripMenuItem.Click += new System.EventHandler(this.a4ToolStripMenuItem_Click);
            this.KJTempTotalBalanceForm.b5ToolStripMenuItem.Click += new System.EventHandler(this.b5ToolStripMenuItem_Click);

            // The main toolstrip is dispatched by each item's Text in tsToolStrip_ItemClicked, so
            // renaming a caption on the form disconnects that button from its action.
            this.KJTempTotalBalanceForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tsToolStrip_ItemClicked);

            this.KJTempTotalBalanceForm.tsmTotal.Click += new System.EventHandler(this.tsmTotal_Click);
            this.KJTempTotalBalanceForm.tsmTotalDetail.Click += new System.EventHandler(this.tsmTotalDetail_Click);

            // The two panel toolbars are dispatched by tool Key instead, in
            // tlmSubjectTotal_ToolClick and tlmDetail_ToolClick.
            this.KJTempTotalBalanceForm.tlmSubjectTotal.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tlmSubjectTotal_ToolClick);

            // Each pick button fills a different subject box: btnSelect fills the main filter, and
            // btnSelectTotal and btnSelectDetail fill the two panels.
            this.KJTempTotalBalanceForm.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            this.KJTempTotalBalanceForm.btnSelectTotal.Click += new System.EventHandler(this.btnSelectTotal_Click);
            this.KJTempTotalBalanceForm.btnSelectDetail.Click += new System.EventHandler(this.btnSelectDetail_Click);

            this.KJTempTotalBalanceForm.tlmDetail.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tlmDetail_ToolClick);
            // Wired to Click rather than CheckedChanged, so only a user click clears grdTotal and
            // toggles its columns. Setting Checked in code, as Refresh does, skips both.
            this.KJTempTotalBalanceForm.chkDetailTotal.Click += new System.EventHandler(this.chkDetailTotal_Click);

            // SelectionChanged only copies the chosen row's subject and the main filters into the
            // panels. CellDoubleClick then loads and shows the detail panel.
            this.KJTempTotalBalanceForm.grdTotalBalance.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(grdTotalBalance_SelectionChanged);
            this.KJTempTotalBalanceForm.grdTotalBalance.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(grdTotalBalance_CellDoubleClick);

            this.KJTempTotalBalanceForm.chkAllSubject.CheckedChanged += new System.EventHandler(this.chkAllSubject_CheckedChanged);
            this.KJTempTotalBalanceForm.grdDetail.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(grdDetail_CellDoubleClick);
        }
        #endregion

        #region 重载方法 OnFormLoad
        /// <summary>
        /// 重载方法 OnFormLoad
        /// </summary>
        /// <param name="e"></param>
        internal override void OnFormLoad(EventArgs e)
        {
            // An exception in any step below stops the rest of the setup and is shown in one
            // message box. The form still opens with whatever had been set before the failure.
            try
            {
                //关闭明细表
                ((DockablePaneBase)(KJTempTotalBalanceForm.ultraDockManager1.PaneFromControl(KJTempTotalBalanceForm.pnlSubjectTotal))).Close();
                ((DockablePaneBase)(KJTempTotalBalanceForm.ultraDockManager1.PaneFromControl(KJTempTotalBalanceForm.pnlDetail))).Close();

                int iYear;
                int iMonth;
                int iDay;

                //科目余额表
                string strDate = ApplicationContext.BusinessParameters.AcctBeginDate;
                // AcctBeginDate is read as text, with the year in characters 0 to 3 and the month
                // in characters 5 and 6, so it must start in the form yyyy-MM. The start date is
                // pinned to day 1 of that month.
                iYear  = Convert.ToInt32(strDate.Substring(0, 4));
                iMonth = Convert.ToInt32(strDate.Substring(5, 2)); ;
                iDay   = 1;

                mKJTempTotalBalanceForm.datStart.Value = new Raltetec.Tools.Controls.DateTimeEx.DateTimeEx(iYear, iMonth, iDay);
                // The end date takes the date part of the login time, so the default range runs
                // from the first day of the account's starting month to the login day.
                mKJTempTotalBalanceForm.datEnd.Value = new Raltetec.Tools.Controls.DateTimeEx.DateTimeEx(ApplicationContext.BusinessParameters.UserLoginTime.Year, ApplicationContext.BusinessParameters.UserLoginTime.Month, ApplicationContext.BusinessParameters.UserLoginTime.Day);

                mKJTempTotalBalanceForm.stbMoney.Text = "金额单位：元";

                //明细账
                SetCellDicimalType(mKJTempTotalBalanceForm.grdDetail, 4, "-", 15, 2);
                // Columns 4, 5 and 7 are formatted here and again in grdTotal below. These are
                // exactly the money columns that LoadSubjectDetailInfo and LoadSubjectTotalInfo
                // test for zero, so a change to one list should follow the other.
                SetCellDicimalType(mKJTempTotalBalanceForm.grdDetail, 5, "-", 15, 2);
                SetCellDicimalType(mKJTempTotalBalanceForm.grdDetail, 7, "-", 15, 2);

                //总账
                SetCellDicimalType(mKJTempTotalBalanceForm.grdTotal, 4, "-", 15, 2);
                SetCellDicimalType(mKJTempTotalBalanceForm.grdTotal, 5, "-", 15, 2);
                SetCellDicimalType(mKJTempTotalBalanceForm.grdTotal, 7, "-", 15, 2);

                //总分类账
                SetCellDicimalType(mKJTempTotalBalanceForm.grdTotalBalance, 3, "-", 15, 2);
                SetCellDicimalType(mKJTempTotalBalanceForm.grdTotalBalance, 4, "-", 15, 2);
                SetCellDicimalType(mKJTempTotalBalanceForm.grdTotalBalance, 5, "-", 15, 2);
                SetCellDicimalType(mKJTempTotalBalanceForm.grdTotalBalance, 6, "-", 15, 2);
                SetCellDicimalType(mKJTempTotalBalanceForm.grdTotalBalance, 7, "-", 15, 2);
                // Column 8 of the balance grid gets no formatting here. It is also skipped by the
                // zero test in LoadTotalBalanceInfo, which checks the same six columns: 3 to 7,
                // and 9.
                SetCellDicimalType(mKJTempTotalBalanceForm.grdTotalBalance, 9, "-", 15, 2);

                List<FMSubjectModel> listSubject = new List<FMSubjectModel>();
                // Only the first subject returned becomes the default. An empty list makes the
                // index below throw, and the catch turns that into the load error message.
                listSubject = FMSubjectService.FindAllFMSubject(AcctID);
                mKJTempTotalBalanceForm.txtSubject.Text = "[" + listSubject[0].SUBJCODE + "]" + listSubject[0].SUBJNAME;
                // Remembered so that checking and then unchecking chkAllSubject returns to this
                // default subject.
                oldSubjCode = mKJTempTotalBalanceForm.txtSubject.Text;

                //总账
                mKJTempTotalBalanceForm.grdTotal.ActiveSheet.Columns[1].Visible = false;
                mKJTempTotalBalanceForm.grdTotal.ActiveSheet.Columns[2].Visible = false;
            }
            catch (Exception err)
            {
                MessageBoxEx.ShowEx(mKJTempTotalBalanceForm, err, "窗体加载出现异常！");
            }
        }

        //明细账
        private void grdDetail_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Opens one voucher from the clicked detail row, using the text of columns 0 and 2.
            // LoadSubjectDetailInfo blanks column 0 when its value is 0 or above 13, so such rows
            // pass empty text as the first argument.
            CredenseBaseUIC.ShowOneCredense(this.KJTempTotalBalanceForm.grdDetail.ActiveSheet.Cells[e.Row, 0].Text, this.KJTempTotalBalanceForm.grdDetail.ActiveSheet.Cells[e.Row, 2].Text);
        }

        #endregion 重载方法 OnFormLoad

        #region chkAllSubject_CheckedChanged
        private void chkAllSubject_CheckedChanged(object sender, EventArgs e)
        {
            // "全部" is the text the load methods treat as no single subject. Checking the box
            // therefore makes LoadTotalBalanceInfo query with subject id 0, and unchecking
            // restores oldSubjCode.
            if (this.KJTempTotalBalanceForm.chkAllSubject.Checked)
            {
                this.KJTempTotalBalanceForm.txtSubject.Text = "全部";
            }
            else
            {
                this.KJTempTotalBalanceForm.txtSubject.Text = oldSubjCode;
            }
        }
        #endregion

        #region A4、B5打印样式选择
        private void a4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // isA4 is only read at print time. Picking a size prints nothing by itself; it affects
            // the next preview or print.
            isA4 = true;
            this.PrintByA4OrB5();
        }

        private void b5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isA4 = false;
            this.PrintByA4OrB5();
        }

        private void tsmTotal_Click(object sender, EventArgs e)
        {
            try
            {
                // Loads the general ledger for whatever subject and dates the panel already holds,
                // then shows the pane. Errors are reported in a message instead of escaping the
                // event.
                this.LoadSubjectTotalInfo(true);
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message, ex);
            }
        }

        private void tsmTotalDetail_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as the general ledger item, but for the detail ledger panel and its own
                // filters.
                this.LoadSubjectDetailInfo(true);
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message, ex);
            }
        }

        private void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Items are matched by their displayed text, so these literals must equal the
                // captions on the form.
                switch (e.ClickedItem.Text)
                {
                    // Items captioned A4 or B5 do nothing here. The page size is set by the a4 and
                    // b5 menu items' own Click handlers, wired in the constructor.
                    case "A4":
                    case "B5":
                        break;
                    case "关闭":
                        ((Form)KJTempTotalBalanceForm).Close();
                        break;
                    case "刷新":
                        // Runs the full Refresh. That overwrites both panels' filters with the
                        // main ones before reloading all three grids.
                        this.Refresh();
                        break;
                    case "科目总账":
                        // Both ledger entries pass true, so the pane is shown after loading. The
                        // panels' own refresh tools pass false, because their pane is already
                        // open.
                        this.LoadSubjectTotalInfo(true);
                        break;
                    case "科目明细账":
                        this.LoadSubjectDetailInfo(true);
                        break;
                    case "预览":
                        // Preview and print here cover only the balance grid. The panels print
                        // from their own toolbars.
                        this.PrintTotalBalance(true);
                        break;
                    case "打印":
                        this.PrintTotalBalance(false);
                        break;
                    case "导出":
                        this.Export();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message, ex);
            }
        }

        private void PrintByA4OrB5()
        {
            // Both the A4 and the B5 menu items set isA4 to the size clicked and call this; the
            // check marks follow the flag.
            if (isA4)
            {
                KJTempTotalBalanceForm.b5ToolStripMenuItem.Checked = false;
                KJTempTotalBalanceForm.a4ToolStripMenuItem.Checked = true;
            }
            else
            {
                KJTempTotalBalanceForm.b5ToolStripMenuItem.Checked = true;
                KJTempTotalBalanceForm.a4ToolStripMenuItem.Checked = false;
            }
        }
        #endregion

        private void Export()
        {
            // Only grdTotalBalance is exported. The panels have no export path.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.CheckFileExists = false;
            sfd.Filter = "*.xls|*.xls";
            sfd.OverwritePrompt = true;
            sfd.Title = "导出Excel";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string strFile = sfd.FileName;

                // Writes the grid with its custom column headers and in its viewed form, and the
                // returned bool decides between the success and failure message. A cancelled
                // dialog writes nothing and shows no message.
                if (KJTempTotalBalanceForm.grdTotalBalance.SaveExcel(strFile, FarPoint.Excel.ExcelSaveFlags.SaveCustomColumnHeaders | FarPoint.Excel.ExcelSaveFlags.SaveAsViewed))
                {
                    ShowInformationMsg("导出成功！");
                }
                else
                {
                    ShowWarningMsg("导出失败！");
                }
            }
        }

        #region 科目总账

        private void tlmSubjectTotal_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // These keys belong to the general ledger panel's toolbar. "关闭" closes only this pane,
            // and "刷新" reloads with false because the pane is already visible.
            switch (e.Tool.Key)
            {
                case "关闭":
                    ((DockablePaneBase)(KJTempTotalBalanceForm.ultraDockManager1.PaneFromControl(KJTempTotalBalanceForm.pnlSubjectTotal))).Closed = true;
                    break;
                case "预览":
                    this.PrintSubjectTotal(true);
                    break;
                case "打印":
                    this.PrintSubjectTotal(false);
                    break;
                case "刷新":
                    this.LoadSubjectTotalInfo(false);
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region 科目明细账

        private void tlmDetail_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Mirrors the general ledger toolbar, acting on the detail pane, its print path and
            // LoadSubjectDetailInfo.
            switch (e.Tool.Key)
            {
                case "关闭":
                    ((DockablePaneBase)(KJTempTotalBalanceForm.ultraDockManager1.PaneFromControl(KJTempTotalBalanceForm.pnlDetail))).Closed = true;
                    break;
                case "预览":
                    this.PrintSubjectDetail(true);
                    break;
                case "打印":
                    this.PrintSubjectDetail(false);
                    break;
                case "刷新":
                    this.LoadSubjectDetailInfo(false);
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region 找科目

        private void btnSelectTotal_Click(object sender, EventArgs e)
        {
            ElementItem eiSubject = FMPTElementService.GetSingleSubjItemByForm(ApplicationContext.BusinessParameters.AcctID);

            // When the returned item has a null code, the box keeps its current text.
            if (eiSubject.ElementItemCode != null)
            {
                // Writes the "[code]name" form, which GetStrCode and GetStrName split apart again
                // when the panel loads or prints.
                mKJTempTotalBalanceForm.txtSubjectTotal.Text = "[" + eiSubject.ElementItemCode + "]" + eiSubject.ElemnetItemName;
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            ElementItem eiSubject = FMPTElementService.GetSingleSubjItemByForm(ApplicationContext.BusinessParameters.AcctID);

            if (eiSubject.ElementItemCode != null)
            {
                mKJTempTotalBalanceForm.txtSubject.Text = "[" + eiSubject.ElementItemCode + "]" + eiSubject.ElemnetItemName;
                // Unlike the panel pickers, this one also records the new text in oldSubjCode and
                // unchecks chkAllSubject. Unchecking fires chkAllSubject_CheckedChanged, which
                // writes oldSubjCode back into txtSubject, so this line must come first for the
                // new subject to survive.
                this.oldSubjCode = this.KJTempTotalBalanceForm.txtSubject.Text;
                this.KJTempTotalBalanceForm.chkAllSubject.Checked = false;
            }
        }

        private void btnSelectDetail_Click(object sender, EventArgs e)
        {
            ElementItem eiSubject = FMPTElementService.GetSingleSubjItemByForm(ApplicationContext.BusinessParameters.AcctID);

            if (eiSubject.ElementItemCode != null)
            {
                mKJTempTotalBalanceForm.txtSubjectDetail.Text = "[" + eiSubject.ElementItemCode + "]" + eiSubject.ElemnetItemName;
            }
        }

        #endregion

        #region 科目总账 打印时是否显示明细

        private void chkDetailTotal_Click(object sender, EventArgs e)
        {
            // Clears the ledger rows before changing the columns, because those rows were fetched
            // with the old bDetail value. The user must reload the panel after toggling.
            this.KJTempTotalBalanceForm.grdTotal.ActiveSheet.RowCount = 0;

            if (mKJTempTotalBalanceForm.chkDetailTotal.Checked)
            {
                // Columns 1 and 2 are shown only in detail mode. LoadSubjectTotalInfo passes this
                // same checkbox to GetGeneralBookData as bDetail.
                mKJTempTotalBalanceForm.grdTotal.ActiveSheet.Columns[1].Visible = true;
                mKJTempTotalBalanceForm.grdTotal.ActiveSheet.Columns[2].Visible = true;
            }
            else
            {
                mKJTempTotalBalanceForm.grdTotal.ActiveSheet.Columns[1].Visible = false;
                mKJTempTotalBalanceForm.grdTotal.ActiveSheet.Columns[2].Visible = false;
            }
        }

        #endregion

        #region 选择行改变事件
        private void grdTotalBalance_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            // Reads the sheet's active row rather than the range in e, so a selection spanning
            // several rows retargets to the active cell's row.
            int iRow = this.KJTempTotalBalanceForm.grdTotalBalance.ActiveSheet.ActiveRowIndex;

            int iAcct = ApplicationContext.BusinessParameters.AcctID;

            string strCode = this.KJTempTotalBalanceForm.grdTotalBalance.ActiveSheet.Cells[iRow, 0].Text;
            string strName = this.KJTempTotalBalanceForm.grdTotalBalance.ActiveSheet.Cells[iRow, 1].Text;

            // Rows whose code cell is empty leave every panel filter unchanged.
            if (!strCode.Equals(""))
            {
                this.KJTempTotalBalanceForm.txtSubjectTotal.Text = "[" + strCode + "]" + strName;
                this.KJTempTotalBalanceForm.txtSubjectDetail.Text = this.KJTempTotalBalanceForm.txtSubjectTotal.Text;

                // Both panels get the main date range and voucher option, so opening either panel
                // afterwards reports the same period as the balance grid.
                this.KJTempTotalBalanceForm.datStartTotal.Value = this.KJTempTotalBalanceForm.datStart.Value;
                this.KJTempTotalBalanceForm.datEndTotal.Value = this.KJTempTotalBalanceForm.datEnd.Value;

                this.KJTempTotalBalanceForm.datStartDetail.Value = this.KJTempTotalBalanceForm.datStart.Value;
                this.KJTempTotalBalanceForm.datEndDetail.Value = this.KJTempTotalBalanceForm.datEnd.Value;

                this.KJTempTotalBalanceForm.chkCredenceTotal.Checked  = mKJTempTotalBalanceForm.chkCredence.Checked;
                this.KJTempTotalBalanceForm.chkCredenceDetail.Checked = mKJTempTotalBalanceForm.chkCredence.Checked;
            }
        }
        #endregion

        #region CellDoubleClick双击，出现明细账
        private void grdTotalBalance_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Loads the detail ledger for txtSubjectDetail, which the selection change has just
            // set to the clicked row's subject, then shows the pane.
            LoadSubjectDetailInfo(true);
        }
        #endregion

        #region 打印 PrintTotalBalance
        private void PrintTotalBalance(bool preview)
        {
            // A direct cast: a data source that is not a DataTable throws InvalidCastException,
            // which the toolstrip handler's catch reports.
            DataTable dt = (DataTable)KJTempTotalBalanceForm.grdTotalBalance.ActiveSheet.DataSource;

            if (dt != null && KJTempTotalBalanceForm.grdTotalBalance.ActiveSheet.RowCount > 0)
            {
                string msg = "";

                // The base overload returns false and puts a reason in msg, which is shown as a
                // warning; true shows nothing further.
                if (PrintTotalBalance(dt, preview, isA4, ref msg) == false)
                {
                    ShowWarningMsg(msg);
                }
            }
            else
            {
                ShowWarningMsg("没有任何数据!");
            }
        }

        private void PrintSubjectTotal(bool preview)
        {
            DataTable dt = new DataTable();
            // Works on a copy when the source is a DataTable, so the two columns added below never
            // reach the table the grid is bound to. Any other source type yields null and leads to
            // the no-data warning.
            dt = KJTempTotalBalanceForm.grdTotal.ActiveSheet.DataSource is DataTable ? ((DataTable)KJTempTotalBalanceForm.grdTotal.ActiveSheet.DataSource).Copy() : null;

            // Requires more than one row, whereas the balance print accepts a single row.
            if (dt != null && KJTempTotalBalanceForm.grdTotal.ActiveSheet.RowCount > 1)
            {
                string subjCode = GetStrCode(KJTempTotalBalanceForm.txtSubjectTotal.Text);
                string subjName = GetStrName(KJTempTotalBalanceForm.txtSubjectTotal.Text);

                dt.Columns.Add("subjCode", typeof(System.String));
                // Subject code and name are written to the first row only; every other row leaves
                // them null.
                dt.Rows[0]["subjCode"] = subjCode;

                dt.Columns.Add("subjName", typeof(System.String));
                dt.Rows[0]["subjName"] = subjName;

                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx datSart = mKJTempTotalBalanceForm.datStartTotal.Value;
                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx datEnd  = mKJTempTotalBalanceForm.datEndTotal.Value;

                // Month and day are zero-padded, so month 3, day 7 of year Y becomes "Y-03-07".
                // This is the same layout the load methods send to AcctBookService.
                string strStart = datSart.Year.ToString() + "-" + datSart.Month.ToString("00") + "-" + datSart.Day.ToString("00");
                string strEnd = datEnd.Year.ToString() + "-" + datEnd.Month.ToString("00") + "-" + datEnd.Day.ToString("00");

                string msg = "";

                if (PrintSubjectTotal(dt, preview, isA4, KJTempTotalBalanceForm.chkDetailTotal.Checked, subjName, subjCode, strStart, strEnd, ref msg) == false)
                {
                    ShowWarningMsg(msg);
                }

                dt.Columns.Remove("subjCode");
                dt.Columns.Remove("subjName");
            }
            else
            {
                ShowWarningMsg("没有任何数据!");
            }
        }

        private void PrintSubjectDetail(bool preview)
        {
            DataTable dt = (DataTable)KJTempTotalBalanceForm.grdDetail.ActiveSheet.DataSource;

            if (dt != null && KJTempTotalBalanceForm.grdDetail.ActiveSheet.RowCount > 1)
            {
                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx datSart = mKJTempTotalBalanceForm.datStartDetail.Value;
                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx datEnd  = mKJTempTotalBalanceForm.datEndDetail.Value;

                string strStart = datSart.Year.ToString() + "-" + datSart.Month.ToString("00") + "-" + datSart.Day.ToString("00");
                string strEnd = datEnd.Year.ToString() + "-" + datEnd.Month.ToString("00") + "-" + datEnd.Day.ToString("00");

                string msg = "";
                // Only the subject code from txtSubjectDetail is passed; this report receives no
                // subject name.
                if (PrintSubjectDetail(dt, preview, isA4, GetStrCode(KJTempTotalBalanceForm.txtSubjectDetail.Text), strStart, strEnd, ref msg) == false)
                {
                    ShowWarningMsg(msg);
                }
            }
            else
            {
                ShowWarningMsg("没有任何数据!");
            }
        }
        #endregion

        #region 总账、总分类账 加载数据 LoadTotalBalanceInfo
        public void LoadTotalBalanceInfo(bool ShowPanel)
        {
            int iAcct = ApplicationContext.BusinessParameters.AcctID;
            int iSubj = 0;
            // The subject id is left at 0 when the box reads "全部" or is empty. Otherwise the code
            // inside the brackets is looked up in the current account.
            if (KJTempTotalBalanceForm.txtSubject.Text != "全部" && KJTempTotalBalanceForm.txtSubject.Text != "")
            {
                string strSubj = GetStrCode(KJTempTotalBalanceForm.txtSubject.Text);
                iSubj = FMSubjectService.FindFMSubject(iAcct, strSubj).SUBJID;
            }

            Raltetec.Tools.Controls.DateTimeEx.DateTimeEx datSart = mKJTempTotalBalanceForm.datStart.Value;
            Raltetec.Tools.Controls.DateTimeEx.DateTimeEx datEnd = mKJTempTotalBalanceForm.datEnd.Value;

            string strStart = datSart.Year.ToString() + "-" + datSart.Month.ToString("00") + "-" + datSart.Day.ToString("00");
            string strEnd = datEnd.Year.ToString() + "-" + datEnd.Month.ToString("00") + "-" + datEnd.Day.ToString("00");

            // These three checkbox values go straight to GetGeneralBalanceData, with
            // chkTotalSubject passed as bSumSubj.
            bool bSumSubj = mKJTempTotalBalanceForm.chkTotalSubject.Checked;
            bool bCre = mKJTempTotalBalanceForm.chkCredence.Checked;
            bool bAllSubj = mKJTempTotalBalanceForm.chkAllSubject.Checked;

            // Binding replaces every row, so the zero pass below always starts from fresh service
            // data.
            KJTempTotalBalanceForm.grdTotalBalance.DataSource = AcctBookService.GetGeneralBalanceData(iAcct, iSubj, strStart, strEnd, bCre, bAllSubj, bSumSubj);

            bool bShowZero = KJTempTotalBalanceForm.chkShowZero.Checked;

            int iZeroCount = 0;
            // Walks from the last row up, so RemoveRows(i, 1) never shifts a row that has not been
            // visited yet. Going downward would skip the row after each removal.
            for (int i = KJTempTotalBalanceForm.grdTotalBalance.ActiveSheet.RowCount - 1; i >= 0; i--)
            {
                iZeroCount = 0;
                // Each zero cell is set to null so it shows blank. Convert.ToDecimal of a null
                // cell gives 0, so a cell that was already empty also counts as zero.
                if (Convert.ToDecimal(KJTempTotalBalanceForm.grdTotalBalance.ActiveSheet.Cells[i, 3].Value) == 0)
                {
                    iZeroCount = iZeroCount + 1;
                    KJTempTotalBalanceForm.grdTotalBalance.ActiveSheet.Cells[i, 3].Value = null;
                }

                if (Convert.ToDecimal(KJTempTotalBalanceForm.grdTotalBalance.ActiveSheet.Cells[i, 4].Value) == 0)
                {
                    iZeroCount = iZeroCount + 1;
                    KJTempTotalBalanceForm.grdTotalBalance.ActiveSheet.Cells[i, 4].Value = null;
                }

                if (Convert.ToDecimal(KJTempTotalBalanceForm.grdTotalBalance.ActiveSheet.Cells[i, 5].Value) == 0)
                {
                    iZeroCount = iZeroCount + 1;
                    KJTempTotalBalanceForm.grdTotalBalance.ActiveSheet.Cells[i, 5].Value = null;
                }

                //借方
                if (Convert.ToDecimal(KJTempTotalBalanceForm.grdTotalBalance.ActiveSheet.Cells[i, 6].Value) == 0)
                {
                    iZeroCount = iZeroCount + 1;
                    KJTempTotalBalanceForm.grdTotalBalance.ActiveSheet.Cells[i, 6].Value = null;
                }

                //贷方
                if (Convert.ToDecimal(KJTempTotalBalanceForm.grdTotalBalance.ActiveSheet.Cells[i, 7].Value) == 0)
                {
                    iZeroCount = iZeroCount + 1;
                    KJTempTotalBalanceForm.grdTotalBalance.ActiveSheet.Cells[i, 7].Value = null;
                }

                if (Convert.ToDecimal(KJTempTotalBalanceForm.grdTotalBalance.ActiveSheet.Cells[i, 9].Value) == 0)
                {
                    iZeroCount = iZeroCount + 1;
                    KJTempTotalBalanceForm.grdTotalBalance.ActiveSheet.Cells[i, 9].Value = null;
                }

                // A row is dropped only when all six tested columns are zero and chkShowZero is
                // unchecked. For example, a row with 0 in columns 3 to 7 but 100 in column 9 has a
                // count of 5 and stays.
                if (iZeroCount == 6 && (!bShowZero))
                {
                    KJTempTotalBalanceForm.grdTotalBalance.ActiveSheet.RemoveRows(i, 1);
                }
            }
        }
        #endregion

        #region 科目总账程序加载数据 LoadSubjectTotalInfo
        public void LoadSubjectTotalInfo(bool ShowPanel)
        {
            int iAcct = ApplicationContext.BusinessParameters.AcctID;
            int iSubj = 0;

            // A blank or "全部" box clears the grid instead of querying, because this ledger is
            // built for a single subject.
            if (KJTempTotalBalanceForm.txtSubjectTotal.Text != "全部" && KJTempTotalBalanceForm.txtSubjectTotal.Text != "")
            {
                string strSubj = GetStrCode(KJTempTotalBalanceForm.txtSubjectTotal.Text);
                iSubj = FMSubjectService.FindFMSubject(iAcct, strSubj).SUBJID;

                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx datSart = mKJTempTotalBalanceForm.datStartTotal.Value;
                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx datEnd = mKJTempTotalBalanceForm.datEndTotal.Value;

                string strStart = datSart.Year.ToString() + "-" + datSart.Month.ToString("00") + "-" + datSart.Day.ToString("00");
                string strEnd = datEnd.Year.ToString() + "-" + datEnd.Month.ToString("00") + "-" + datEnd.Day.ToString("00");

                //明细
                bool bDetail = mKJTempTotalBalanceForm.chkDetailTotal.Checked;
                bool bCre = mKJTempTotalBalanceForm.chkCredenceTotal.Checked;

                // chkDetailTotal goes in as bDetail, the same box that shows columns 1 and 2, and
                // chkCredenceTotal goes in as bCre.
                KJTempTotalBalanceForm.grdTotal.DataSource = AcctBookService.GetGeneralBookData(iAcct, iSubj, strStart, strEnd, bCre, bDetail);

                bool bShowZero = KJTempTotalBalanceForm.chkShowZero.Checked;

                int iZeroCount = 0;
                for (int i = KJTempTotalBalanceForm.grdTotal.ActiveSheet.RowCount - 1; i >= 0; i--)
                {
                    try
                    {
                        iZeroCount = 0;
                        //月
                        if ((Convert.ToInt32(KJTempTotalBalanceForm.grdTotal.ActiveSheet.Cells[i, 0].Value) == 0) || (Convert.ToInt32(KJTempTotalBalanceForm.grdTotal.ActiveSheet.Cells[i, 0].Value) > 13))
                        {
                            KJTempTotalBalanceForm.grdTotal.ActiveSheet.Cells[i, 0].Value = null;
                        }
                        //日
                        if ((Convert.ToInt32(KJTempTotalBalanceForm.grdTotal.ActiveSheet.Cells[i, 1].Value) == 0) || (Convert.ToInt32(KJTempTotalBalanceForm.grdTotal.ActiveSheet.Cells[i, 1].Value) > 31))
                        {
                            KJTempTotalBalanceForm.grdTotal.ActiveSheet.Cells[i, 1].Value = null;
                        }


                        //借方
                        if (Convert.ToDouble(KJTempTotalBalanceForm.grdTotal.ActiveSheet.Cells[i, 4].Value) == 0)
                        {
                            iZeroCount++;
                            KJTempTotalBalanceForm.grdTotal.ActiveSheet.Cells[i, 4].Value = null;
                        }

                        //贷方
                        if (Convert.ToDouble(KJTempTotalBalanceForm.grdTotal.ActiveSheet.Cells[i, 5].Value) == 0)
                        {
                            iZeroCount = iZeroCount + 1;
                            KJTempTotalBalanceForm.grdTotal.ActiveSheet.Cells[i, 5].Value = null;
                        }

                        if (Convert.ToDouble(KJTempTotalBalanceForm.grdTotal.ActiveSheet.Cells[i, 7].Value) == 0)
                        {
                            iZeroCount = iZeroCount + 1;
                            KJTempTotalBalanceForm.grdTotal.ActiveSheet.Cells[i, 7].Value = null;
                        }

                        // Only the three money columns 4, 5 and 7 are counted; the month and day
                        // blanking has no effect on removal.
                        if (iZeroCount == 3 && (!bShowZero))
                        {
                            KJTempTotalBalanceForm.grdTotal.ActiveSheet.RemoveRows(i, 1);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            else
            {
                KJTempTotalBalanceForm.grdTotal.ActiveSheet.RowCount = 0;
            }

            // With ShowPanel false, the pane keeps its current open or closed state. This lets
            // Refresh reload data without popping panels open.
            if (ShowPanel)
            {
                ((DockablePaneBase)(KJTempTotalBalanceForm.ultraDockManager1.PaneFromControl(KJTempTotalBalanceForm.pnlSubjectTotal))).Show();
            }
        }
        #endregion

        #region 科目明细账程序加载数据 LoadSubjectDetailInfo
        private void LoadSubjectDetailInfo(bool ShowPanel)
        {
            int iAcct = ApplicationContext.BusinessParameters.AcctID;
            int iSubj = 0;

            // Same rule as the general ledger: "全部" or an empty box clears the grid instead of
            // querying.
            if (KJTempTotalBalanceForm.txtSubjectDetail.Text != "全部" && KJTempTotalBalanceForm.txtSubjectDetail.Text != "")
            {
                string strSubj = GetStrCode(KJTempTotalBalanceForm.txtSubjectDetail.Text);
                iSubj = FMSubjectService.FindFMSubject(iAcct, strSubj).SUBJID;

                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx datSart = mKJTempTotalBalanceForm.datStartDetail.Value;
                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx datEnd = mKJTempTotalBalanceForm.datEndDetail.Value;

                string strStart = datSart.Year.ToString() + "-" + datSart.Month.ToString("00") + "-" + datSart.Day.ToString("00");
                string strEnd = datEnd.Year.ToString() + "-" + datEnd.Month.ToString("00") + "-" + datEnd.Day.ToString("00");

                //凭证
                bool bCre = mKJTempTotalBalanceForm.chkCredenceDetail.Checked;

                // Only chkCredenceDetail shapes the query. chkShowZero, read next, is shared by
                // all three grids.
                KJTempTotalBalanceForm.grdDetail.DataSource = AcctBookService.GetSubsidiaryBookData(iAcct, iSubj, strStart, strEnd, bCre);
                bool bShowZero = KJTempTotalBalanceForm.chkShowZero.Checked;

                int iZeroCount = 0;
                // Same bottom-up pass as the general ledger, with the same month and day blanking
                // and the same three money columns deciding removal.
                for (int i = KJTempTotalBalanceForm.grdDetail.ActiveSheet.RowCount - 1; i >= 0; i--)
                {
                    iZeroCount = 0;
                    //月
                    if ((Convert.ToInt32(KJTempTotalBalanceForm.grdDetail.ActiveSheet.Cells[i, 0].Value) == 0) || (Convert.ToInt32(KJTempTotalBalanceForm.grdDetail.ActiveSheet.Cells[i, 0].Value) > 13))
                    {
                        KJTempTotalBalanceForm.grdDetail.ActiveSheet.Cells[i, 0].Value = null;
                    }
                    //日
                    if ((Convert.ToInt32(KJTempTotalBalanceForm.grdDetail.ActiveSheet.Cells[i, 1].Value) == 0) || (Convert.ToInt32(KJTempTotalBalanceForm.grdDetail.ActiveSheet.Cells[i, 1].Value) > 31))
                    {
                        KJTempTotalBalanceForm.grdDetail.ActiveSheet.Cells[i, 1].Value = null;
                    }


                    //借方
                    if (Convert.ToDecimal(KJTempTotalBalanceForm.grdDetail.ActiveSheet.Cells[i, 4].Value) == 0)
                    {
                        iZeroCount = iZeroCount + 1;
                        KJTempTotalBalanceForm.grdDetail.ActiveSheet.Cells[i, 4].Value = null;
                    }

                    //贷方
                    if (Convert.ToDecimal(KJTempTotalBalanceForm.grdDetail.ActiveSheet.Cells[i, 5].Value) == 0)
                    {
                        iZeroCount = iZeroCount + 1;
                        KJTempTotalBalanceForm.grdDetail.ActiveSheet.Cells[i, 5].Value = null;
                    }

                    if (Convert.ToDecimal(KJTempTotalBalanceForm.grdDetail.ActiveSheet.Cells[i, 7].Value) == 0)
                    {
                        iZeroCount = iZeroCount + 1;
                        KJTempTotalBalanceForm.grdDetail.ActiveSheet.Cells[i, 7].Value = null;
                    }

                    if (iZeroCount == 3 && (!bShowZero))
                    {
                        KJTempTotalBalanceForm.grdDetail.ActiveSheet.RemoveRows(i, 1);
                    }
                }
            }
            else
            {
                KJTempTotalBalanceForm.grdDetail.ActiveSheet.RowCount = 0;
            }

            if (ShowPanel)
            {
                ((DockablePaneBase)(KJTempTotalBalanceForm.ultraDockManager1.PaneFromControl(KJTempTotalBalanceForm.pnlDetail))).Show();
            }
        }
        #endregion

        #region 刷新 Refresh
        private void Refresh()
        {
            ((Control)mKJTempTotalBalanceForm).Cursor = System.Windows.Forms.Cursors.WaitCursor;
            ((Control)KJTempTotalBalanceForm).Update();

            // The finally block restores the default cursor whether the loads succeed or throw. An
            // exception still reaches the caller, which is the toolstrip handler.
            try
            {
                // Copies the main filters into both panels, so all three reports share one
                // subject, range and voucher option. chkTotalSubject also sets chkDetailTotal.
                this.KJTempTotalBalanceForm.txtSubjectTotal.Text = this.KJTempTotalBalanceForm.txtSubject.Text;

                this.KJTempTotalBalanceForm.datStartTotal.Value = this.KJTempTotalBalanceForm.datStart.Value;
                this.KJTempTotalBalanceForm.datEndTotal.Value = this.KJTempTotalBalanceForm.datEnd.Value;

                this.KJTempTotalBalanceForm.chkCredenceTotal.Checked = mKJTempTotalBalanceForm.chkCredence.Checked;
                // Assigning Checked in code does not raise Click, so chkDetailTotal_Click does not
                // run. grdTotal keeps its current visibility for columns 1 and 2.
                this.KJTempTotalBalanceForm.chkDetailTotal.Checked = mKJTempTotalBalanceForm.chkTotalSubject.Checked;

                this.KJTempTotalBalanceForm.txtSubjectDetail.Text = this.KJTempTotalBalanceForm.txtSubject.Text;
                this.KJTempTotalBalanceForm.datStartDetail.Value = this.KJTempTotalBalanceForm.datStart.Value;
                this.KJTempTotalBalanceForm.datEndDetail.Value = this.KJTempTotalBalanceForm.datEnd.Value;
                this.KJTempTotalBalanceForm.chkCredenceDetail.Checked = mKJTempTotalBalanceForm.chkCredence.Checked;

                //加载数据
                this.LoadSubjectDetailInfo(false);
                this.LoadSubjectTotalInfo(false);
                this.LoadTotalBalanceInfo(false);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                ((Control)KJTempTotalBalanceForm).Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        #region 获得传入字符串的代码部分
        ///<summary>
        ///获得传入字符串的代码部分
        ///</summary>
        ///<param name="strCode">含完整信息的字符串</param>
        ///<returns>代码</returns>
        public static string GetStrCode(string strCode)
        {
            // Example: in "[1001]Cash" the "]" sits at index 5, so Substring(1, 4) returns "1001".
            // A full-width "［" is normalized before the first-character test, and a full-width "］"
            // only once the text starts with "[".
            try
            {
                // Empty text returns "" at once. Null text fails in Replace below, and that
                // exception is passed on to the caller.
                if (strCode == "")
                {
                    return "";
                }

                //防止收到D的几种各式的"["
                strCode = strCode.Replace("［", "[");
                // Text that does not start with "[" comes back whole, so a bare "1001" returns
                // unchanged.
                if (strCode.Substring(0, 1) == "[")
                {
                    //防止收到D的几种各式的"]"
                    strCode = strCode.Replace("］", "]");

                    if (strCode.IndexOf("]") != -1)
                    {
                        strCode = strCode.Substring(1, strCode.IndexOf("]") - 1);
                    }
                    else
                    {
                        // With no closing bracket, everything after the "[" is returned: "[1001"
                        // gives "1001", and a lone "[" gives "".
                        strCode = strCode.Substring(1, strCode.Length - 1);
                    }
                }

                return strCode;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 获得传入字符串的名称部分
        ///<summary>
        ///获得传入字符串的名称部分
        ///</summary>
        ///<param name="text">含完整信息的字符串</param>
        ///<returns>名称</returns>
        public static string GetStrName(string text)
        {
            // Recognizes ASCII brackets only, without the full-width replacement GetStrCode does,
            // so "［1001］Cash" comes back whole. Text without "[" is returned as is, and text with
            // "[" but no "]" gives "". Otherwise everything after the first "]" is returned, so
            // "[1001]Cash" gives "Cash". Null text throws.
            int i = text.IndexOf("[");

            if (i == -1)
            {
                return text;
            }
            else
            {
                i = text.IndexOf("]");
                if (i == -1)
                {
                    return "";
                }
                else
                {
                    return text.Substring(i + 1);
                }
            }
        }
        #endregion
    }
}
