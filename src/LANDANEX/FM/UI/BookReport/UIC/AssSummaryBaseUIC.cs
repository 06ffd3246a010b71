/*
 * Drives an element summary report form. The constructor hooks the toolbar, the balance-grid
 * double-click and the subject checkbox. Load fills in the date range and the column captions, and
 * toolbar captions dispatch to refresh, print, export and the template dialogs. Refresh stores the
 * date strings that Print later reuses, so printing shows the range of the last refresh. The
 * subject checkbox inserts or removes two columns at index 2 of grdReport, which shifts the
 * positions that the double-click handler and the print template depend on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.UI.BookReport.Forms;
using FarPoint.Win.Spread;
using System.Data;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.Framework;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

using Infragistics.Win.UltraWinTree;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using Raltetec.Tools.Controls.DateTimeEx;

using System.IO;
using LANDANEX.FM.UI.ReportPrint;
using FarPoint.Excel;

namespace LANDANEX.FM.UI.BookReport.UIC
{
    class AssSummaryBaseUIC : QueryReportBaseUIC
    {

        /// <summary>
        /// Set once in the constructor and never reassigned. Every handler reaches the form's
        /// controls through it.
        /// </summary>
        AssSummaryForm asssummaryform;
        public AssSummaryForm AssSummaryform
        {
            get
            {
                return asssummaryform;
            }
        }

        public AssSummaryBaseUIC(AssSummaryForm asssummary_form)
            : base(asssummary_form)
        {
            this.asssummaryform = asssummary_form;
            // Handlers are attached in the constructor, so each controller instance wires the form
            // exactly once.
            asssummaryform.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tsToolStrip_ItemClicked);
            asssummaryform.grdBalance.CellDoubleClick += new CellClickEventHandler(grdBalance_CellDoubleClick);
            asssummaryform.chkSubject.CheckedChanged += new EventHandler(chkSubject_CheckedChanged);

        }

        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                base.OnFormLoad(e);
                InitformInfo();
                // Called here with column index 2 and two decimals. Refresh calls it again with
                // the last column index and the decimal places for the current money unit.
                SetCellDicimalType(asssummaryform.grdBalance, 2, "-", 15, 2);

            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this.asssummaryform, ex, "窗体加载出现异常！");
            }
        }

        void grdBalance_CellDoubleClick(object sender, CellClickEventArgs e)
        {

            // The double-click only opens a detail view while subject columns are shown. Otherwise
            // column 2 is not a subject code.
            if (asssummaryform.chkSubject.Checked)
            {
                // The cells are read from grdReport at the clicked row. Column 0 holds the element
                // code.
                string itemcode = asssummaryform.grdReport.Cells[e.Row, 0].Text;
                // After the subject checkbox is ticked, column 2 holds the subject code (see
                // chkSubject_CheckedChanged).
                string subjcode = asssummaryform.grdReport.Cells[e.Row, 2].Text;

                string rqstart = asssummaryform.datStart.Value.ToString();
                string rqend = asssummaryform.datEnd.Value.ToString();
                bool credense = asssummaryform.chkCredence.Checked;
                // Empty codes, for example on a row without a subject, skip the dialog.
                if (asssummaryform.chkSubject.Checked && itemcode != "" && subjcode != "")
                {
                    ShowSubjDetaiForm(itemcode, subjcode, rqstart, rqend, credense);
                }
            }



        }

        /// <summary>
        /// Opens the element detail book as a modal, show-only dialog for one element/subject pair
        /// and date range. Para4 names the controller class that the dialog uses.
        /// </summary>
        public void ShowSubjDetaiForm(string itemcode, string subjcode, string rqstart, string rqend, bool credense)
        {
            try
            {
                FMElementModel bpacctElementModel = GetEltModel();
                SEBookForm seBookForm = new SEBookForm();
                seBookForm.onlyshow = true;
                seBookForm.itemcode = itemcode;
                seBookForm.subjcode = subjcode;
                seBookForm.rqstart = rqstart;
                seBookForm.rqend = rqend;
                seBookForm.credense = credense;
                seBookForm.fmelementmodel = bpacctElementModel;
                seBookForm.Para4 = "LANDANEX.FM.UI.BookReport.UIC.SEBookDetailUIC";
                seBookForm.StartPosition = FormStartPosition.CenterScreen;
                seBookForm.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any failure propagates to the caller. For a double-click, no handler here
                // catches it.
                throw ex;
            }
        }


        private void InitformInfo()
        {

            // Expects the year in characters 0–3 and a two-digit month in characters 5–6, as in a
            // yyyy-MM-dd string. A shorter or non-numeric value throws, and OnFormLoad's catch
            // reports it.
            string openDate = ApplicationContext.BusinessParameters.AcctBeginDate;

            int startYear = Convert.ToInt32(openDate.Substring(0, 4));
            int startMonth = Convert.ToInt32(openDate.Substring(5, 2));
            // The day is forced to 1, so the default range starts on the first day of the
            // account's opening month.
            int startDay = 1;
            asssummaryform.datStart.Value = new DateTimeEx(startYear, startMonth, startDay);


            // Only the date part of the login time is kept, so the range ends on the login day.
            asssummaryform.datEnd.Value = new DateTimeEx(ApplicationContext.BusinessParameters.UserLoginTime.Year,
                ApplicationContext.BusinessParameters.UserLoginTime.Month, ApplicationContext.BusinessParameters.UserLoginTime.Day);

            // Without a query template the title and element column captions are left as they are,
            // and the user is told to set one up first.
            if (AssSummaryform.FmBpCdtConfigModel == null)
            {
                ShowInformationMsg("当前没有设置查询模版，请先设置好查询模版!");
                return;
            }
            AssSummaryform.lblTitle.Text = AssSummaryform.FmBpCdtConfigModel.RPNAME;            
            // The element name from the template labels the first two columns, for example a name
            // followed by "编码" for the code and by "名称" for the name.
            AssSummaryform.grdReport.ColumnHeader.Cells.Get(0, 0).Value = this.GetEltModel().ACCTELTNAME + "编码";
            AssSummaryform.grdReport.ColumnHeader.Cells.Get(0, 1).Value = this.GetEltModel().ACCTELTNAME + "名称";
        }
        void chkSubject_CheckedChanged(object sender, EventArgs e)
        {

            // The include-child-subjects option only matters when subjects are listed, so it is
            // shown only then.
            if (AssSummaryform.chkSubject.Checked)
            {
                AssSummaryform.chkWithChildSubj.Visible = true;
            }
            else
            {

                AssSummaryform.chkWithChildSubj.Visible = false;
            }

            if (AssSummaryform.chkSubject.Checked)
            {
                // Both inserts go in at index 2. The first column is captioned subject name, then
                // the second insert pushes it to index 3 and takes index 2 as subject code. The
                // result is element code, element name, subject code, subject name, then the
                // amount.
                AssSummaryform.grdReport.Columns.Add(2, 1);
                AssSummaryform.grdReport.ColumnHeader.Cells.Get(0, 2).Value = "科目名称";
                AssSummaryform.grdReport.Columns[2].Width = 200;


                AssSummaryform.grdReport.Columns.Add(2, 1);
                AssSummaryform.grdReport.ColumnHeader.Cells.Get(0, 2).Value = "科目编码";
                AssSummaryform.grdReport.Columns[2].Width = 200;

            }
            else
            {
                // Removes the two inserted columns, starting at index 2. This relies on the
                // checkbox toggling strictly between checked and unchecked, so the columns are
                // added and removed in pairs.
                AssSummaryform.grdReport.Columns.Remove(2, 2);
            }

        }


        void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Dispatch is by the item's visible caption: close, refresh, preview, print,
                // export, settings, template. An item whose caption matches none of these does
                // nothing.
                switch (e.ClickedItem.Text)
                {
                    case "关闭":
                        AssSummaryform.Close();
                        break;
                    case "刷新":
                        Refresh();
                        break;
                    case "预览":
                        Print(true);
                        break;
                    case "打印":
                        Print(false);
                        break;
                    case "导出":
                        Export();
                        break;
                    case "设置":
                        SetMould();
                        break;
                    case "模版":
                        SelectMould();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any action, including the generic one thrown by Print, end up in
                // this error message.
                ShowErrorMsg(ex.Message, ex);
            }
        }

        private void Export()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.CheckFileExists = false;
            dialog.Filter = "*.xls|*.xls";
            dialog.OverwritePrompt = true;
            dialog.Title = "导出Excel";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = dialog.FileName;
                // Saves grdBalance with its custom column headers and only the rows that pass the
                // current filter. A false return is reported as an export failure.
                if (AssSummaryform.grdBalance.SaveExcel(fileName, FarPoint.Excel.ExcelSaveFlags.SaveCustomColumnHeaders | FarPoint.Excel.ExcelSaveFlags.SaveAsFiltered))
                {
                    ShowInformationMsg("导出成功！");

                }
                else
                    ShowWarningMsg("导出失败！");
            }
        }

        private void SelectMould()
        {
            UserElt ut = UserElt.OneElt;
            // Runs the base template-selection dialog. Afterwards the form's FmBpCdtConfigModel is
            // checked to decide whether the captions can be refreshed.
            this.SelectMouldConfig(ut, asssummaryform.Text);
            if (AssSummaryform.FmBpCdtConfigModel != null)
            {
                // Repeats the same visibility rule as the subject checkbox handler, so the option
                // matches the checkbox after a template change.
                if (AssSummaryform.chkSubject.Checked)
                {
                    AssSummaryform.chkWithChildSubj.Visible = true;
                }
                else
                {

                    AssSummaryform.chkWithChildSubj.Visible = false;
                }

                AssSummaryform.lblTitle.Text = AssSummaryform.FmBpCdtConfigModel.RPNAME;               
                AssSummaryform.grdReport.ColumnHeader.Cells.Get(0, 0).Value = this.GetEltModel().ACCTELTNAME + "编码";
                AssSummaryform.grdReport.ColumnHeader.Cells.Get(0, 1).Value = this.GetEltModel().ACCTELTNAME + "名称";
            } 
        }

        private void SetMould()
        {
            UserElt ut = UserElt.OneElt;
            // Same follow-up as SelectMould, but after the base dialog for editing the template's
            // subject list.
            SetMouldSubjectList(ut, asssummaryform.Text);
            if (AssSummaryform.FmBpCdtConfigModel != null)
            {
                if (AssSummaryform.chkSubject.Checked)
                {
                    AssSummaryform.chkWithChildSubj.Visible = true;
                }
                else
                {

                    AssSummaryform.chkWithChildSubj.Visible = false;
                }

                AssSummaryform.lblTitle.Text = AssSummaryform.FmBpCdtConfigModel.RPNAME;
                AssSummaryform.grdReport.ColumnHeader.Cells.Get(0, 0).Value = this.GetEltModel().ACCTELTNAME + "编码";
                AssSummaryform.grdReport.ColumnHeader.Cells.Get(0, 1).Value = this.GetEltModel().ACCTELTNAME + "名称";
            } 
        }

        #region 刷新
        private void Refresh()
        {
            // The unit selection decides both the number format string and the unit passed to the
            // data query.
            int UnitID = GetBaseUnits();
            FMElementModel eltmodel = this.GetEltModel();
            if (eltmodel == null)
            {
                ShowInformationMsg("当前没有设置查询模版，请先设置好查询模版!");
                return;
            }
            // The format string is applied to the last column once the data comes back.
            string formatStr = this.GetFormatString(UnitID);

            //设置数字格式化 在表数据加到报表的过程中格式化效率高
            ApplicationContext.CurrencyEnum mtype = ApplicationContext.BusinessParameters.MoneyUnits;
            // The last column of grdBalance is treated as the amount column for decimal
            // formatting.
            int mm = asssummaryform.grdBalance.ActiveSheet.ColumnCount - 1;

            SetCellDicimalType(asssummaryform.grdBalance, mm, "-", 15, GetDicimalPlaces(mtype));
            // The dates are zero-padded to yyyy-MM-dd, so month 3 becomes "03". These fields are
            // also used later by Print for its date caption.
            this.dateStart = asssummaryform.datStart.Value.Year.ToString() + "-" + asssummaryform.datStart.Value.Month.ToString("00") + "-" + asssummaryform.datStart.Value.Day.ToString("00");
            this.dateEnd = asssummaryform.datEnd.Value.Year.ToString() + "-" + asssummaryform.datEnd.Value.Month.ToString("00") + "-" + asssummaryform.datEnd.Value.Day.ToString("00");
            AssSummaryform.lblMoney.Text = "金额单位：" + GetMoneyUnits() + "";

            DataTable dt = null;
            // The query takes the subject, child-subject and credence checkbox states, the
            // template id and the date strings. The layout of the returned columns depends on
            // whether subjects are included.
            dt = FMReportService.GetElementcollectData(this.AcctID, UserID, eltmodel, AssSummaryform.chkSubject.Checked, AssSummaryform.chkWithChildSubj.Checked,
                this.dateStart, this.dateEnd, AssSummaryform.chkCredence.Checked, AssSummaryform.CdtId, GetBaseUnits());

            // The last column's values are replaced in place by formatted strings. Each value must
            // be a boxed decimal for the cast to succeed.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i][dt.Columns.Count - 1] = ((decimal)dt.Rows[i][dt.Columns.Count - 1]).ToString(formatStr);
            }
            asssummaryform.grdReport.DataSource = dt;
        }
        #endregion

        /// <summary>
        /// 打印汇总表
        /// </summary>
        public void Print(bool preview)
        {
            try
            {
                // Prints whatever the last refresh bound to the grid. Before any refresh the data
                // source is null, and the check further down catches that.
                DataTable reportBody = (DataTable)asssummaryform.grdReport.DataSource;
                ArrayList parName = new ArrayList();
                ArrayList parValue = new ArrayList();

                string reportname = "";
                // The report template follows the subject checkbox, because the subject layout has
                // two extra columns.
                if (AssSummaryform.chkSubject.Checked)
                {
                    reportname = System.IO.Path.Combine(Application.StartupPath, "report\\fzhzb2.frx");
                }
                else
                {
                    reportname = System.IO.Path.Combine(Application.StartupPath, "report\\fzhzb.frx");
                }
                // Names and values are parallel lists, and the printer pairs them by position, so
                // every Add on one list must be matched by an Add on the other.
                parName.Add("Title");
                parValue.Add(asssummaryform.lblTitle.Text);
                parName.Add("Date");
                parValue.Add("日期：" + this.dateStart + " 至 " + this.dateEnd);

                // The same date text is passed under both "Date" and "date".
                parName.Add("date");
                parValue.Add("日期：" + this.dateStart + " 至 " + this.dateEnd);


                // The current column captions, which are set from the template's element name, are
                // passed through as the code and name headings.
                parName.Add("asscode");
                parValue.Add(this.asssummaryform.grdReport.ColumnHeader.Cells[0,0].Text);
                parName.Add("assname");
                parValue.Add(this.asssummaryform.grdReport.ColumnHeader.Cells[0, 1].Text);
                

                parName.Add("DprtName");
                parValue.Add(AccountService.FindAccount(ApplicationContext.BusinessParameters.AcctID).UNITNAME);
                parName.Add("UserName");
                parValue.Add(ApplicationContext.BusinessParameters.UserName);
                // The parameters are gathered first, so the account lookup above still runs even
                // when there is nothing to print.
                if (reportBody == null || reportBody.Rows.Count == 0)
                {
                    ShowWarningMsg("没有数据可供打印!");
                    return;
                }
                // The printer receives the data table under the name "dt".
                reportBody.TableName = "dt";
                if (!File.Exists(reportname))
                {
                    ShowWarningMsg("模板文件不存在,不能进行打印");
                    return;
                }
                LANDANEX.FM.UI.ReportPrint.Print.printQuery(reportname, preview, reportBody, parName, parValue,asssummaryform.lblTitle.Text);

            }
            catch (Exception)
            {
               
                // The original exception is replaced by a generic message. The toolbar handler
                // shows it.
                throw new Exception("打印数据时出现异常!");
            }
        }
    }
}
