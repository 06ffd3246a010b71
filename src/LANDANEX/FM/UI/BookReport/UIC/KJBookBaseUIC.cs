/*
 * Runs a ledger report form that has three dockable panes: a subject ledger (grdTotal), a detail
 * ledger (grdDetail) and a balance table (grdTlBalance). The constructor wires the form's menus,
 * toolstrips, buttons and checkboxes to handlers in this class. OnFormLoad presets each pane's
 * date range, running from the first day of the account's opening month to the login date, and
 * formats the money columns. Each load method turns the subject text box into a subject id through
 * FMSubjectService and formats both dates as yyyy-MM-dd. It then binds the grid to an
 * AcctBookService result and blanks zero or out-of-range cells. Print and preview pass the bound
 * DataTable to the base class's print routines, together with the shared isA4 paper flag that the
 * A4/B5 menu items set.
 */
#region using
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Drawing.Drawing2D;
using FastReport;
using FastReport.Utils;
using Infragistics.Win.UltraWinDock;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using Raltetec.Tools.UtilityLib;
using LANDANEX.FM.UI.Credense.Credense.UIC;
using LANDANEX.FM.UI.BookReport.AcctBook.Forms;
using LANDANEX.FM.UI.BookReport.Forms;
using LANDANEX.DC;
using LANDANEX.Framework;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;
#endregion

namespace LANDANEX.FM.UI.BookReport.UIC
{
    /// <summary>
    /// 科目汇总管理UIC
    /// </summary>
    internal class KJBookBaseUIC : BookReportBaseUIC
    {
        #region attribute

        /// <summary>
        /// Paper-size flag read by every print, preview and 全打 path. The constructor sets it to
        /// true, and only the A4 and B5 menu handlers change it afterwards.
        /// </summary>
        private bool isA4;
        /// <summary>
        /// Last subject picked for the balance pane, in the "[code]name" text form.
        /// chkAllSubject_CheckedChanged writes it back into txtSubjectBalance when 全部 is unchecked.
        /// </summary>
        private string oldSubjCode;
        /// <summary>
        /// The form passed to the constructor. Every handler and load method in this class reads or
        /// writes its controls.
        /// </summary>
        private KJBookForm mKJTempForm;// 科目总表单

        /// <summary>
        /// 先前选择的科目 
        /// </summary>
        public string OldSubjCode
        {
            get { return oldSubjCode; }
            set { oldSubjCode = value; }
        }

        /// <summary>
        /// 通用科目表单
        /// </summary>
        public KJBookForm KJTempForm
        {
            get { return mKJTempForm; }
        }

        /// <summary>
        /// Grid written by Export. Nothing in this class assigns it, so it must be set through
        /// OnShowfpSheet before 导出 is clicked.
        /// </summary>
        private FpSpread onShowfpSheet;

        /// <summary>
        /// 打印明细表
        /// </summary>
        public FpSpread OnShowfpSheet
        {
            get { return onShowfpSheet; }
            set { onShowfpSheet = value; }
        }

        #endregion

        #region constructor
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="kjtemptotalform"></param>
        public KJBookBaseUIC(KJBookForm kjtemptotalform)
            : base(kjtemptotalform)
        {
            // A4 is the default paper until a size is chosen from the menu.
            isA4 = true;
            mKJTempForm = kjtemptotalform;
            // Each toolstrip handler wired below switches on the clicked item's Text. The button
            // captions (关闭, 预览, 打印, 全打, 刷新, 导出) therefore decide which branch runs, and a caption
            // not listed does nothing.
            mKJTempForm.a4ToolStripMenuItem.Click += new EventHandler(a4ToolStripMenuItem_Click);
            mKJTempForm.b5ToolStripMenuItem.Click += new EventHandler(b5ToolStripMenuItem_Click);
            mKJTempForm.tsTotal.ItemClicked += new ToolStripItemClickedEventHandler(tlmTotal_ItemClicked);
            mKJTempForm.tsDetail.ItemClicked += new ToolStripItemClickedEventHandler(tlmDetail_ItemClicked);
            mKJTempForm.tsBalance.ItemClicked += new ToolStripItemClickedEventHandler(tlmBalance_ItemClicked);
            mKJTempForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tsToolStrip_ItemClicked);
             mKJTempForm.tsmSubjectDetail.Click +=new EventHandler(tsmSubjectDetail_Click);
            mKJTempForm.tsmTotalBalance.Click+=new EventHandler(tsmTotalBalance_Click);
            mKJTempForm.tsmSubjectTotal.Click+=new EventHandler(tsmSubjectTotal_Click);
            mKJTempForm.btnSelectBalance.Click += new EventHandler(btnSelect_Click);
            mKJTempForm.btnSelectTotal.Click += new EventHandler(btnSelectTotal_Click);
            mKJTempForm.btnSelectDetail.Click += new EventHandler(btnSelectDetail_Click);
            // Swaps the balance subject box between 全部 and the remembered subject.
            mKJTempForm.chkAllSubject.CheckedChanged+=new EventHandler(chkAllSubject_CheckedChanged);
            mKJTempForm.grdDetail.CellDoubleClick += new CellClickEventHandler(grdDetail_CellDoubleClick);
            // Toggling this box shows or hides ledger columns 1 and 2 and empties the ledger grid.
            mKJTempForm.chkDetailTotal.CheckedChanged+=new EventHandler(chkTotalSubject_Click);
        }

        #endregion

        #region public function

        /// <summary>
        /// 表单加载方法
        /// </summary>
        /// <param name="e">事件参数</param>
        internal override void OnFormLoad(EventArgs e)
        {
            // A failure anywhere in this block, such as a badly shaped AcctBeginDate, is shown in
            // a message box, and the remaining setup steps are skipped.
            try
            {
                int iYear;
                int iMonth;
                int iDay;
                string beginDate = ApplicationContext.BusinessParameters.AcctBeginDate;
                // The start date is read by position. Characters 0–3 give the year and characters
                // 5–6 give the month, so a yyyy-MM-dd value works, while a string shorter than 7
                // characters throws. The day is fixed at 1, so every start date is the first of
                // the opening month.
                iYear =Convert.ToInt32( beginDate.Substring(0,4) );
                iMonth = Convert.ToInt32(beginDate.Substring(5,2));
                iDay = 1;
                mKJTempForm.datStartBalance.Value = new Raltetec.Tools.Controls.DateTimeEx.DateTimeEx(iYear,iMonth,iDay);
                // End dates take only the year, month and day of the login time, so any time of
                // day is dropped.
                mKJTempForm.datEndBalance.Value =new Raltetec.Tools.Controls.DateTimeEx.DateTimeEx( LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Year,
                                            LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Month,
                                            LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Day);
                mKJTempForm.datStartTotal.Value = new Raltetec.Tools.Controls.DateTimeEx.DateTimeEx(iYear, iMonth, iDay);
                mKJTempForm.datEndTotal.Value = new Raltetec.Tools.Controls.DateTimeEx.DateTimeEx(LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Year,
                                            LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Month,
                                            LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Day);
                mKJTempForm.datStartDetail.Value = new Raltetec.Tools.Controls.DateTimeEx.DateTimeEx(iYear, iMonth, iDay);
                mKJTempForm.datEndDetail.Value = new Raltetec.Tools.Controls.DateTimeEx.DateTimeEx(LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Year,
                                            LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Month,
                                            LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Day);

               
                // These are the money columns: 4, 5 and 7 in both ledger grids, and 3 to 7 plus 9
                // in the balance grid. They are the same columns the load methods blank when they
                // hold zero.
                SetCellDicimalType(KJTempForm.grdTotal, 4, "-", 15, 2);
                SetCellDicimalType(KJTempForm.grdTotal, 5, "-", 15, 2);
                SetCellDicimalType(KJTempForm.grdTotal, 7, "-", 15, 2);

                SetCellDicimalType(KJTempForm.grdDetail, 4, "-", 15, 2);
                SetCellDicimalType(KJTempForm.grdDetail, 5, "-", 15, 2);
                SetCellDicimalType(KJTempForm.grdDetail, 7, "-", 15, 2);

                SetCellDicimalType(KJTempForm.grdTlBalance, 3, "-", 15, 2);
                SetCellDicimalType(KJTempForm.grdTlBalance, 4, "-", 15, 2);
                SetCellDicimalType(KJTempForm.grdTlBalance, 5, "-", 15, 2);
                SetCellDicimalType(KJTempForm.grdTlBalance, 6, "-", 15, 2);
                SetCellDicimalType(KJTempForm.grdTlBalance, 7, "-", 15, 2);
                SetCellDicimalType(KJTempForm.grdTlBalance, 9, "-", 15, 2);
                // Columns 1 and 2 of the ledger grid start hidden. chkTotalSubject_Click shows
                // them only while chkDetailTotal is checked.
                KJTempForm.grdTotal.ActiveSheet.Columns[1].Visible = false;
                KJTempForm.grdTotal.ActiveSheet.Columns[2].Visible = false;
            }
            catch (Exception exc)
            {
                // The form is passed as owner so the message box stays in front of it.
                MessageBoxEx.ShowEx(mKJTempForm, exc, "窗体加载出现异常！");
            }
        }
        #endregion

        #region Event

        /// <summary>
        /// 月度科目余额表菜单点击
        /// </summary>
        private void tsmTotalBalance_Click(object sender, EventArgs e)
        {
            // Menu entries pass true so the pane is loaded and also brought into view. The pane's
            // own 刷新 button passes false and only reloads the data.
            LoadTotalBalanceInfo(true);
        }

        /// <summary>
        /// 科目明细表菜单点击
        /// </summary>
        private void tsmSubjectDetail_Click(object sender, EventArgs e)
        {
            // Loads the detail ledger and shows its pane.
            LoadSubjectDetailInfo(true);
        }   
        private void tsmSubjectTotal_Click(object sender, EventArgs e)
        {
            // Loads the subject ledger and shows its pane.
            LoadSubjectTotalInfo(true);
        }



        /// <summary>
        /// 单元格双击事件
        /// </summary>
        private void grdDetail_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            // Opens the voucher for the double-clicked row, using the text of columns 0 and 2. If
            // the load loop blanked column 0 on that row, the first argument is an empty string.
            CredenseBaseUIC.ShowOneCredense(
                mKJTempForm.grdDetail.ActiveSheet.Cells[e.Row, 0].Text,
                mKJTempForm.grdDetail.ActiveSheet.Cells[e.Row, 2].Text);

        }

        /// <summary>
        /// 科目余额表全部科目查询
        /// </summary>
        void chkAllSubject_CheckedChanged(object sender, EventArgs e)
        {
            // When unchecked, the box gets oldSubjCode back. If no subject has been picked yet
            // that value is null, the box becomes empty, and LoadTotalBalanceInfo treats empty the
            // same as 全部.
            if (mKJTempForm.chkAllSubject.Checked)
            {
                mKJTempForm.txtSubjectBalance.Text = "全部";
            }
            else
            {
                mKJTempForm.txtSubjectBalance.Text = oldSubjCode;
            }
        }



        /// <summary>
        /// A4纸打印
        /// </summary>
        private void a4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the flag and the check marks change here. The next print, preview or 全打 reads
            // isA4.
            isA4 = true;
            PrintByA4OrB5();
        }

        /// <summary>
        /// B5纸打印
        /// </summary>
        private void b5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the A4 handler, but selects B5.
            isA4 = false;
            PrintByA4OrB5();
        }


        #region tool按钮事件

        /// <summary>
        /// 科目总表toolstrip事件
        /// </summary>
        protected void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Text comparison, so renaming a toolstrip item disables its action.
                switch (e.ClickedItem.Text)
                {
                    case "关闭":
                        {
                            // Closes the whole form, not just one pane.
                            KJTempForm.Close();
                            break;
                        }
                    case "导出":
                        {
                            Export();
                            break;
                        }
                }
            }
            catch (Exception exp)
            {
                ShowErrorMsg(exp.Message, exp);
            }
        }

        /// <summary>
        /// 科目余额表toolstrip事件
        /// </summary>
        protected void tlmBalance_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                DockableControlPane pane;
                switch (e.ClickedItem.Text)
                {
                    case "关闭":			//关闭按钮
                        {
                            // Closes only the dock pane holding the balance panel; the form stays
                            // open. The menu item reopens the pane, because
                            // LoadTotalBalanceInfo(true) calls Show on it.
                            pane = KJTempForm.ultraDockManager1.PaneFromControl(KJTempForm.pnlTotalBalance);
                            if (pane != null) pane.Closed = true;
                            break;
                        }
                    case "预览":			//预览按钮
                        {
                            // True opens a preview; the 打印 case passes false and prints directly.
                            PrintTotalBalance(true);
                            break;
                        }
                    case "打印":			//打印按钮
                        {
                            PrintTotalBalance(false);
                            break;
                        }
                    case "刷新":			//刷新按钮
                        {
                            // Reloads with the current filters but does not call Show on the pane.
                            LoadTotalBalanceInfo(false);
                            break;
                        }
                }
            }
            catch (Exception exp)
            {
                ShowErrorMsg(exp.Message, exp);
                return;
            }
        }

        /// <summary>
        /// 科目总账toolstrip事件
        /// </summary>
        protected void tlmTotal_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                DockableControlPane pane;
                switch (e.ClickedItem.Text)
                {
                    case "关闭":			//关闭按钮
                        {
                            // Same pane-close pattern as the balance toolstrip, applied to the
                            // subject ledger panel.
                            pane = KJTempForm.ultraDockManager1.PaneFromControl(KJTempForm.pnlSubjectTotal);
                            if (pane != null) pane.Closed = true;
                            break;
                        }
                    case "预览":			//预览按钮
                        {
                            PrintSubjectTotal(true);
                            break;
                        }
                    case "打印":			//打印按钮
                        {

                            PrintSubjectTotal(false);
                            break;
                        }
                    case "全打":
                        {
                            // Print-all is handed to a modal dialog. This form passes only the
                            // paper flag and, in Para4, the name of the UIC class the dialog is
                            // given.
                            KJBookPrintForm frmPrint = new KJBookPrintForm();
                            frmPrint.ByA4 = isA4;
                            frmPrint.Para4 = "LANDANEX.FM.UI.BookReport.UIC.KJTempTotalPrintUIC";
                            frmPrint.ShowDialog(KJTempForm);
                            break;
                        }
                    case "刷新":			//刷新按钮
                        {
                            LoadSubjectTotalInfo(false);
                            break;
                        }
                }
            }
            catch (Exception exp)
            {
                ShowErrorMsg(exp.Message, exp);
                return;
            }
        }

        /// <summary>
        /// 科目明细表toolstrip事件
        /// </summary>
        protected void tlmDetail_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                DockableControlPane pane;
                switch (e.ClickedItem.Text)
                {
                    case "关闭":			//关闭按钮
                        {
                            pane = KJTempForm.ultraDockManager1.PaneFromControl(KJTempForm.pnlSubjectDetail);
                            if (pane != null) pane.Closed = true;
                            break;
                        }
                    case "预览":			//预览按钮
                        {
                            PrintSubjectDetail(true);
                            break;
                        }
                    case "打印":			//打印按钮
                        {
                            PrintSubjectDetail(false);
                            break;
                        }
                    case "全打":
                        {
                            KJBookPrintForm frmPrint = new KJBookPrintForm();
                            // The detail variant also relabels the dialog title, hides its
                            // chkDetail box and passes a different UIC class name.
                            frmPrint.txtTitle.Text = "科目明细账打印";
                            frmPrint.chkDetail.Visible = false;
                            frmPrint.ByA4 = isA4;
                            frmPrint.Para4 = "LANDANEX.FM.UI.BookReport.UIC.KJTempDetailPrintUIC";
                            frmPrint.ShowDialog(KJTempForm);
                            break;
                        }
                    case "刷新":			//刷新按钮
                        {
                            LoadSubjectDetailInfo(false);
                            break;
                        }
                }
            }
            catch (Exception exp)
            {
                ShowErrorMsg(exp.Message, exp);
            }
        }

        /// <summary>
        /// 汇总半勾选选择框
        /// </summary>
        private void chkTotalSubject_Click(object sender, EventArgs e)
        {
            // The rows on screen were loaded with the previous chkDetailTotal value, which is
            // passed to GetGeneralBookData. They are cleared so the user has to refresh with the
            // new setting.
            this.mKJTempForm.grdTotal.ActiveSheet.RowCount = 0;
            if (this.mKJTempForm.chkDetailTotal.Checked)
            {
                this.mKJTempForm.grdTotal.ActiveSheet.Columns[1].Visible = true;
                this.mKJTempForm.grdTotal.ActiveSheet.Columns[2].Visible = true;
            }
            else
            {
                this.mKJTempForm.grdTotal.ActiveSheet.Columns[1].Visible = false;
                this.mKJTempForm.grdTotal.ActiveSheet.Columns[2].Visible = false;
            }
        }

        /// <summary>
        /// 科目选择
        /// </summary>
        void btnSelectTotal_Click(object sender, EventArgs e)
        {
            //
            // 必须先得到选择那张表的id
            //
            ElementItem subjectElement = FMPTElementService.GetSingleSubjItemByForm(ApplicationContext.BusinessParameters.AcctID);
            // A null ElementItemCode is treated as no selection, and the text box is left
            // unchanged. The "[code]name" text written here is what GetStrCode and GetStrName
            // split apart later.
            if (subjectElement.ElementItemCode != null)
            {
                mKJTempForm.txtSubjectTotal.Text = "[" + subjectElement.ElementItemCode + "]" + subjectElement.ElemnetItemName;
            }
        }

        /// <summary>
        /// 科目选择
        /// </summary>
        void btnSelect_Click(object sender, EventArgs e)
        {
            //
            // 必须先得到选择那张表的id
            //
            ElementItem subjectElement = FMPTElementService.GetSingleSubjItemByForm(ApplicationContext.BusinessParameters.AcctID);
            if (subjectElement.ElementItemCode != null)
            {
                mKJTempForm.txtSubjectBalance.Text = "[" + subjectElement.ElementItemCode + "]" + subjectElement.ElemnetItemName;
                // oldSubjCode must be saved before chkAllSubject is unchecked. Unchecking fires
                // chkAllSubject_CheckedChanged, which copies oldSubjCode back into the box; if the
                // order were reversed, the previous subject would overwrite the new one.
                oldSubjCode = mKJTempForm.txtSubjectBalance.Text;
                mKJTempForm.chkAllSubject.Checked = false;
            }
        }

        /// <summary>
        /// 科目选择
        /// </summary>
        void btnSelectDetail_Click(object sender, EventArgs e)
        {
            //
            // 必须先得到选择那张表的id
            //
            ElementItem subjectElement = FMPTElementService.GetSingleSubjItemByForm(ApplicationContext.BusinessParameters.AcctID);
            if (subjectElement.ElementItemCode != null)
            {
                // Unlike the balance pane, the detail pane keeps no remembered subject.
                mKJTempForm.txtSubjectDetail.Text = "[" + subjectElement.ElementItemCode + "]" + subjectElement.ElemnetItemName;
            }
        }

        #endregion
        #endregion

        #region private function
        /// <summary>
        /// 装载科目总账信息
        /// </summary>
        /// <param name="ShowPanel">是否呈现</param>
        private void LoadSubjectTotalInfo(bool ShowPanel)
        {
            // The account set id is used as the form id for both the subject lookup and the ledger
            // query.
            int iFormID = ApplicationContext.BusinessParameters.AcctID;
            int iSubjID = 0;
            // The ledger needs one specific subject. With 全部 or an empty box the grid is emptied
            // instead of being queried, which differs from the balance pane.
            if (mKJTempForm.txtSubjectTotal.Text != "全部" && mKJTempForm.txtSubjectTotal.Text != "")
            {
                // GetStrCode takes the code out of the "[code]name" text. The SUBJID of
                // FindFMSubject's result is then read directly as the subject id.
                string code= KJTempTotalBalanceUIC.GetStrCode(mKJTempForm.txtSubjectTotal.Text);
                //
                // 获取当前id
                //
                iSubjID = FMSubjectService.FindFMSubject( iFormID,code).SUBJID;

                #region Datetime

                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx vStartGeneral;
                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx vEndGeneral;

                string strStartGeneral;
                string strEndGeneral;

                vStartGeneral = mKJTempForm.datStartTotal.Value;
                vEndGeneral = mKJTempForm.datEndTotal.Value;
                // Month and day are zero-padded with "00". For example, month 3 and day 7 become
                // "-03-07", giving a yyyy-MM-dd string for the query.
                strStartGeneral = vStartGeneral.Year + "-" + vStartGeneral.Month.ToString("00") + "-" + vStartGeneral.Day.ToString("00");
                strEndGeneral = vEndGeneral.Year.ToString() + "-" + vEndGeneral.Month.ToString("00") + "-" + vEndGeneral.Day.ToString("00");
                #endregion

                //
                // 汇总
                //
                bool DetailTotal =this.mKJTempForm.chkDetailTotal.Checked;
                bool chkCredenceTotal = mKJTempForm.chkCredenceTotal.Checked;
                // The query also receives the voucher-total checkbox and the detail-total
                // checkbox. The detail-total setting is why toggling that box clears the grid.
                this.mKJTempForm.grdTotal.DataSource = AcctBookService.GetGeneralBookData(iFormID, iSubjID,strStartGeneral,strEndGeneral,chkCredenceTotal, DetailTotal);
                
                #region 格式化空数据显示

                // This loop only blanks values and never removes rows, so its direction does not
                // matter. Column 0 is cleared when it is 0 or greater than 13, and column 1 when
                // it is 0 or greater than 31. For example, a 0 or 99 in column 0 shows as blank.
                for (int i = this.mKJTempForm.grdTotal.ActiveSheet.RowCount - 1; i >= 0; i--)
                {
                    if (Convert.ToInt32(this.mKJTempForm.grdTotal.ActiveSheet.Cells[i, 0].Value) == 0||
                        Convert.ToInt32(this.mKJTempForm.grdTotal.ActiveSheet.Cells[i, 0].Value)>13
                        )
                    {
                        this.mKJTempForm.grdTotal.ActiveSheet.Cells[i, 0].Value = null;
                    }
                    if (Convert.ToInt32(this.mKJTempForm.grdTotal.ActiveSheet.Cells[i, 1].Value) == 0 ||
                        Convert.ToInt32(this.mKJTempForm.grdTotal.ActiveSheet.Cells[i, 1].Value) > 31
                        )
                    {
                        this.mKJTempForm.grdTotal.ActiveSheet.Cells[i, 1].Value = null;
                    }
                    // Zero amounts in the money columns are shown as empty cells rather than 0.00.
                    // An already empty cell converts to 0 and is set to null again.
                    if (Convert.ToDecimal(this.mKJTempForm.grdTotal.ActiveSheet.Cells[i, 4].Value) == 0)
                    {
                        this.mKJTempForm.grdTotal.ActiveSheet.Cells[i, 4].Value = null;
                    }
                    if (Convert.ToDecimal(this.mKJTempForm.grdTotal.ActiveSheet.Cells[i, 5].Value) == 0)
                    {
                        this.mKJTempForm.grdTotal.ActiveSheet.Cells[i, 5].Value = null;
                    }
                    if (Convert.ToDecimal(this.mKJTempForm.grdTotal.ActiveSheet.Cells[i, 7].Value) == 0)
                    {
                        this.mKJTempForm.grdTotal.ActiveSheet.Cells[i, 7].Value = null;
                    }
                }
                #endregion

            }
            else
            {
                // With no subject chosen, the ledger is emptied rather than filled with every
                // subject.
                this.mKJTempForm.grdTotal.ActiveSheet.RowCount = 0;
            }
            // ShowPanel is true only from the menu. The pane is looked up by its panel control and
            // then shown.
            if (ShowPanel) ((DockablePaneBase)mKJTempForm.ultraDockManager1.PaneFromControl(mKJTempForm.pnlSubjectTotal)).Show();
        }

        /// <summary>
        /// 装载总账余额信息
        /// </summary>
        /// <param name="ShowPanel">是否呈现</param>
        private void LoadTotalBalanceInfo(bool ShowPanel)
        {
            int iFormID = ApplicationContext.BusinessParameters.AcctID;		//账套ID
            int iSubjID = 0;			//科目ID
            string strSubject;			//科目
            // Here 全部 or an empty box leaves iSubjID at 0, and the query still runs, unlike the
            // two ledger loads.
            if (mKJTempForm.txtSubjectBalance.Text != "全部" && mKJTempForm.txtSubjectBalance.Text != "")
            {
                
                strSubject = KJTempTotalBalanceUIC.GetStrCode(mKJTempForm.txtSubjectBalance.Text);
                iSubjID = FMSubjectService.FindFMSubject(iFormID, strSubject).SUBJID;
            }

            #region Datetime
            Raltetec.Tools.Controls.DateTimeEx.DateTimeEx vStartData;
            Raltetec.Tools.Controls.DateTimeEx.DateTimeEx vEndData;
            string strStartData;
            string strEndData;

            vStartData = mKJTempForm.datStartBalance.Value;
            vEndData = mKJTempForm.datEndBalance.Value;
            // Uses the same zero-padded yyyy-MM-dd formatting as the ledger, taken from the
            // balance pane's own date pickers.
            strStartData = vStartData.Year + "-" + vStartData.Month.ToString("00") + "-" + vStartData.Day.ToString("00");
            strEndData = vEndData.Year.ToString() + "-" + vEndData.Month.ToString("00") + "-" + vEndData.Day.ToString("00");
            #endregion

            //
            // 装载数据
            //
            bool chkSum =  mKJTempForm.chkTotal.Checked;
            bool chkCredenceBalance = this.mKJTempForm.chkCredenceBalance.Checked;
            // The 全部 checkbox is passed as the cascade argument. 全部 therefore both leaves the
            // subject id at 0 and sets this flag.
            bool isCascadePrint = mKJTempForm.chkAllSubject.Checked;
            mKJTempForm.grdTlBalance.DataSource = AcctBookService.GetGeneralBalanceData(iFormID,iSubjID, strStartData, strEndData, chkCredenceBalance, isCascadePrint, chkSum);
            #region 格式化空间数据

            // Only zero amounts are blanked here. The balance grid has no column-0/column-1 range
            // check like the ledgers.
            for (int i = this.mKJTempForm.grdTlBalance.ActiveSheet.RowCount - 1; i >= 0; i--)
            {
                if (Convert.ToDecimal(this.mKJTempForm.grdTlBalance.ActiveSheet.Cells[i, 3].Value) == 0)
                {
                    this.mKJTempForm.grdTlBalance.ActiveSheet.Cells[i, 3].Value = null;
                }
                if (Convert.ToDecimal(this.mKJTempForm.grdTlBalance.ActiveSheet.Cells[i, 4].Value) == 0)
                {
                    this.mKJTempForm.grdTlBalance.ActiveSheet.Cells[i, 4].Value = null;
                }
                if (Convert.ToDecimal(this.mKJTempForm.grdTlBalance.ActiveSheet.Cells[i, 5].Value) == 0)
                {
                    this.mKJTempForm.grdTlBalance.ActiveSheet.Cells[i, 5].Value = null;
                }
                if (Convert.ToDecimal(this.mKJTempForm.grdTlBalance.ActiveSheet.Cells[i, 6].Value) == 0)
                {
                    this.mKJTempForm.grdTlBalance.ActiveSheet.Cells[i, 6].Value = null;
                }
                if (Convert.ToDecimal(this.mKJTempForm.grdTlBalance.ActiveSheet.Cells[i, 7].Value) == 0)
                {
                    this.mKJTempForm.grdTlBalance.ActiveSheet.Cells[i, 7].Value = null;
                }
                if (Convert.ToDecimal(this.mKJTempForm.grdTlBalance.ActiveSheet.Cells[i, 9].Value) == 0)
                {
                    this.mKJTempForm.grdTlBalance.ActiveSheet.Cells[i, 9].Value = null;
                }
            }
            #endregion

            // Shows the balance pane only when loaded from the menu.
            if (ShowPanel) ((DockablePaneBase)mKJTempForm.ultraDockManager1.PaneFromControl(mKJTempForm.pnlTotalBalance)).Show();
        }

        /// <summary>
        /// 装载科目明细信息
        /// </summary>
        /// <param name="ShowPanel">是否呈现</param>
        private void LoadSubjectDetailInfo(bool ShowPanel)
        {
            int iFormID = ApplicationContext.BusinessParameters.AcctID;		//账套ID
            int iSubjID = 0;			//科目ID
            // As with the subject ledger, 全部 or an empty box empties the grid instead of querying.
            if (KJTempForm.txtSubjectDetail.Text != "全部" && KJTempForm.txtSubjectDetail.Text != "")
            {
                // Turns "[code]name" into the code, then resolves the subject id through
                // FindFMSubject.
                string code= KJTempTotalBalanceUIC.GetStrCode(KJTempForm.txtSubjectDetail.Text);
                //
                // 获取当前id
                //
                iSubjID = FMSubjectService.FindFMSubject(iFormID, code).SUBJID;

                #region Datetime

                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx vStartDetail;
                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx vEndDetail;

                string strStartDetail;
                string strEndDetail;
                vStartDetail = mKJTempForm.datStartDetail.Value;
                vEndDetail = mKJTempForm.datEndDetail.Value;
                // Uses the detail pane's own date pickers, formatted as yyyy-MM-dd.
                strStartDetail = vStartDetail.Year + "-" + vStartDetail.Month.ToString("00") + "-" + vStartDetail.Day.ToString("00");
                strEndDetail = vEndDetail.Year.ToString() + "-" + vEndDetail.Month.ToString("00") + "-" + vEndDetail.Day.ToString("00");
                #endregion

                //
                // 明细
                //
                bool chkCredenceDetail = mKJTempForm.chkCredenceDetail.Checked;
                // Only the voucher checkbox is passed. The detail query has no detail-total
                // option.
                KJTempForm.grdDetail.DataSource = AcctBookService.GetSubsidiaryBookData(iFormID, iSubjID, strStartDetail, strEndDetail,chkCredenceDetail);
                #region 格式化空间数据

                // Applies the same blanking rules as the subject ledger: columns 0 and 1 by range,
                // and columns 4, 5 and 7 when zero.
                for (int i = KJTempForm.grdDetail.ActiveSheet.RowCount - 1; i >= 0; i--)
                {
                    if (Convert.ToInt32(KJTempForm.grdDetail.ActiveSheet.Cells[i, 0].Value) == 0||
                        Convert.ToInt32(KJTempForm.grdDetail.ActiveSheet.Cells[i, 0].Value)>13
                        )
                    {
                        KJTempForm.grdDetail.ActiveSheet.Cells[i, 0].Value = null;
                    }
                    if (Convert.ToInt32(KJTempForm.grdDetail.ActiveSheet.Cells[i, 1].Value) == 0 ||
                        Convert.ToInt32(KJTempForm.grdDetail.ActiveSheet.Cells[i, 1].Value) > 31
                        )
                    {
                        KJTempForm.grdDetail.ActiveSheet.Cells[i, 1].Value = null;
                    }
                    if (Convert.ToDecimal(KJTempForm.grdDetail.ActiveSheet.Cells[i, 4].Value) == 0)
                    {
                        KJTempForm.grdDetail.ActiveSheet.Cells[i, 4].Value = null;
                    }
                    if (Convert.ToDecimal(KJTempForm.grdDetail.ActiveSheet.Cells[i, 5].Value) == 0)
                    {
                        KJTempForm.grdDetail.ActiveSheet.Cells[i, 5].Value = null;
                    }
                    if (Convert.ToDecimal(KJTempForm.grdDetail.ActiveSheet.Cells[i, 7].Value) == 0)
                    {
                        KJTempForm.grdDetail.ActiveSheet.Cells[i, 7].Value = null;
                    }
                }
                #endregion

            }
            else
            {
                // With no subject chosen, the detail grid is emptied.
                KJTempForm.grdDetail.ActiveSheet.RowCount = 0;
            }
            // Shows the detail pane only when loaded from the menu.
            if (ShowPanel) ((DockablePaneBase)KJTempForm.ultraDockManager1.PaneFromControl(KJTempForm.pnlSubjectDetail)).Show();
        }

        /// <summary>
        /// 打印科目总表
        /// </summary>
        /// <param name="preview">是否预览</param>
        private void PrintSubjectTotal(bool preview)
        {
            DataTable m_dateTable = new DataTable();
            // A grid never loaded has no data source, so a warning is shown and nothing is
            // printed.
            if (KJTempForm.grdTotal.ActiveSheet.DataSource == null)
            {
                ShowWarningMsg("没有任何数据!");
                return;
            }

            // A copy is used so the subjCode and subjName columns added below never reach the
            // table bound to the grid.
            m_dateTable = ((DataTable)(KJTempForm.grdTotal.ActiveSheet.DataSource)).Copy();
            // At least two rows are required, so a grid cleared to zero rows, or holding a single
            // row, is reported as having no data.
            if (m_dateTable != null && KJTempForm.grdTotal.ActiveSheet.RowCount > 1)
            {

                string strCode = KJTempTotalBalanceUIC.GetStrCode(KJTempForm.txtSubjectTotal.Text);
                string strName =KJTempTotalBalanceUIC. GetStrName(KJTempForm.txtSubjectTotal.Text);
                m_dateTable.Columns.Add("subjCode", typeof(string));
                // Code and name are written only into row 0; every other row leaves these columns
                // null.
                m_dateTable.Rows[0]["subjCode"] = strCode;
                m_dateTable.Columns.Add("subjName", typeof(string));
                m_dateTable.Rows[0]["subjName"] = strName;

                #region Datetime

                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx vStartData;
                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx vEndData;

                
                string strStartData;
                string strEndData;
                string errInfo;
                vStartData = KJTempForm.datStartTotal.Value;
                vEndData = KJTempForm.datEndTotal.Value;
                strStartData = vStartData.Year + "-" + vStartData.Month.ToString("00") + "-" + vStartData.Day.ToString("00");
                strEndData = vEndData.Year.ToString() + "-" + vEndData.Month.ToString("00") + "-" + vEndData.Day.ToString("00");
                errInfo = "";
                #endregion
                // Calls the base class's print overload with the table, preview flag, paper size,
                // detail-total state, subject and date range. A false result means the print
                // failed, and errInfo holds the text to show.
                if (!PrintSubjectTotal(m_dateTable, preview, isA4, KJTempForm.chkDetailTotal.Checked, strName, strCode, strStartData, strEndData, ref errInfo))
                {
                    ShowWarningMsg(errInfo);
                }
                // Removes the added columns from the copy after printing.
                m_dateTable.Columns.Remove("subjCode");
                m_dateTable.Columns.Remove("subjName");
            }
            else
            {
                ShowWarningMsg("没有任何数据!");
            }
        }

        /// <summary>
        /// 打印科目明细表
        /// </summary>
        /// <param name="preview">是否预览</param>
        private void PrintSubjectDetail(bool preview)
        {            
           // This path passes the grid's own bound DataTable, not a copy. No columns are added
           // here, so the grid's data is not altered.
           DataTable m_dateTable = (DataTable) (KJTempForm.grdDetail.ActiveSheet.DataSource);
            if (m_dateTable != null && KJTempForm.grdDetail.ActiveSheet.RowCount > 1)
            {
                #region Datetime
                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx vStartData;
                Raltetec.Tools.Controls.DateTimeEx.DateTimeEx vEndData;
                string strStartData;
                string strEndData;
                string errInfo;
                vStartData = KJTempForm.datStartDetail.Value;
                vEndData = KJTempForm.datEndDetail.Value;
                strStartData = vStartData.Year + "-" + vStartData.Month.ToString("00") + "-" + vStartData.Day.ToString("00");
                strEndData = vEndData.Year.ToString() + "-" + vEndData.Month.ToString("00") + "-" + vEndData.Day.ToString("00");
                errInfo = "";
                #endregion
                // Only the subject code is passed, not its name, along with the detail date range
                // as yyyy-MM-dd strings.
                if (!PrintSubjectDetail(m_dateTable, preview, isA4, KJTempTotalBalanceUIC.GetStrCode(KJTempForm.txtSubjectDetail.Text), 
                    strStartData, strEndData, ref errInfo))
                {
                    ShowWarningMsg(errInfo);
                    return;
                }
            }
            else
            {
                ShowWarningMsg("没有任何数据!");
            }

        }


        /// <summary>
        /// 打印总账余额
        /// </summary>
        /// <param name="preview">是否预览</param>
        private void PrintTotalBalance(bool preview)
        {
            // Needs the same two-row minimum as the other print paths. The balance print receives
            // no subject or date range, only the table, preview flag and paper size.
            DataTable m_dateTable =(DataTable)( KJTempForm.grdTlBalance.ActiveSheet.DataSource);
            if (m_dateTable != null &&KJTempForm.grdTlBalance.ActiveSheet.RowCount > 1)
            {
                string errInfo = "";
                // On failure the base routine's errInfo text is shown as a warning.
                if (!PrintTotalBalance(m_dateTable, preview, isA4, ref errInfo))
                {
                    ShowWarningMsg(errInfo);
                    return;
                }
            }
            else
            {
                ShowWarningMsg("没有任何数据!");
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void Export()
        {
            // Only .xls is offered, and an existing file is replaced only after the dialog's
            // overwrite prompt is confirmed.
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.CheckFileExists = false;
            saveDlg.Filter = "*.xls|*.xls";
            saveDlg.OverwritePrompt = true;
            saveDlg.Title = "导出Excel";
            // Cancelling the dialog exports nothing and shows no message.
            if (saveDlg.ShowDialog() == DialogResult.OK)
            {
                string name = saveDlg.FileName;
                // OnShowfpSheet is the screen's own grid (set by each subclass); only the rows
                // passing the current filter are written, with the custom column headers.
                if (OnShowfpSheet.SaveExcel(name, FarPoint.Excel.ExcelSaveFlags.SaveCustomColumnHeaders | FarPoint.Excel.ExcelSaveFlags.SaveAsFiltered))
                {
                    // The SaveExcel result decides which message is shown.
                    ShowInformationMsg("导出成功！"); ;
                }
                else { ShowWarningMsg("导出失败！"); }
            }
        }

        /// <summary>
        /// 打印到A4还是B5纸
        /// </summary>
        private void PrintByA4OrB5()
        {
            // Both the A4 and the B5 menu items set isA4 to the size clicked and call this; the
            // check marks follow the flag.
            if (isA4)
            {
                // Exactly one of the two menu items ends up checked.
                KJTempForm.b5ToolStripMenuItem.Checked = false;
                KJTempForm.a4ToolStripMenuItem.Checked = true;
            }
            else
            {
                KJTempForm.b5ToolStripMenuItem.Checked = true;
                KJTempForm.a4ToolStripMenuItem.Checked = false;
            }
        }
        #endregion
    }
}
