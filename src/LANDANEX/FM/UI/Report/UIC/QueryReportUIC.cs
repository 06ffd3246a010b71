/*
 * Runs a query-report form: the constructor sets a default date range, fills the subject-level
 * choices and hooks the toolbar, whose clicks are dispatched by button caption. Refresh needs a
 * query template on the form, fetches the report table, drops zero-amount rows unless chkValue is
 * checked, formats the amount column and binds it to grdReport. Print reads back that bound table
 * and the dateStart and dateEnd that Refresh stored, so a refresh has to come before printing for
 * the output to have data and dates.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.UI.BasicForm;
using Raltetec.Tools.Controls.DateTimeEx;
using LANDANEX.Framework;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.FM.BLL;
using FarPoint.Win.Spread.Model;
using LANDANEX.FM.UI;
using LANDANEX.Framework.UI;

namespace LANDANEX.FM.UI.Report.UIC
{
    internal class QueryReportUIC : QueryReportBaseUIC
    {
        /// <summary>
        /// Backing store for mReportForm, which every handler uses to reach the form's controls.
        /// </summary>
        private ReportForm _reportForm;

        /// <summary>
        /// 变量
        /// </summary>
        public ReportForm mReportForm
        {
            get { return _reportForm; }
            set { _reportForm = value; }
        }

        /// <summary>
        /// Runs the base load first, then shows the template's report name as the title or tells
        /// the user no template is set, and fixes the amount cell format to two decimals until a
        /// refresh applies the unit's decimal places.
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                base.OnFormLoad(e);
                if (mReportForm.FmBpCdtConfigModel != null)
                {
                    mReportForm.lblTitle.Text = mReportForm.FmBpCdtConfigModel.RPNAME;
                }
                else
                {
                    ShowInformationMsg("当前没有设置查询模版，请先设置好查询模版!");
                }
                //验证金额格式
                SetCellDicimalType(mReportForm.grdBalance, 2, "-", 15, 2);
            }
            catch (Exception ex)
            {
                // Any load failure is shown against the form instead of escaping the load.
                MessageBoxEx.ShowEx(mReportForm, ex, "窗体加载出现异常！");
            }
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="reportform"></param>
        public QueryReportUIC(ReportForm reportform) : base(reportform)
        {
            mReportForm = reportform;
            // The unit caption is shown at once and written again on each refresh, because the
            // unit may change between loads.
            mReportForm.label3.Text = "金额单位：" + GetMoneyUnits();
            // 初始化日期范围
            string begindate = LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctBeginDate;
            // Reads the account begin date as text with the year in characters 0–3 and the month
            // in characters 5–6, so it must keep that fixed layout or the conversion fails.
            int year = Convert.ToInt32(begindate.Substring(0, 4));
            int month = Convert.ToInt32(begindate.Substring(5, 2));
            // The default start is the first day of the account's beginning month.
            int day = 1;
            this.mReportForm.datStart.Value = new DateTimeEx(year, month, day);
            // The default end is the day of the user's login, without its time part.
            this.mReportForm.datEnd.Value = new DateTimeEx(
                LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Year,
                LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Month,
                LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Day
                );
            mReportForm.chkCredence.Checked = true;
            // Subscribed once per controller, so a second controller on the same form would handle
            // every click twice.
            mReportForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tsToolStrip_ItemClicked);
            SetCboSubjectLevel();
        }
        private void SetCboSubjectLevel()
        {
            mReportForm.cboSubjectLevel.Clear();
            mReportForm.cboSubjectLevel.Add("0", "不显示下级科目");
            mReportForm.cboSubjectLevel.SetSelectedBm("0");
            // The number of subject levels for the current account decides how many "show lower
            // level" choices are offered.
            int subjectLevel = FMBOFactory.GetFMSysInitInfoService().FindSubjectLevelList(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID).Count;
            if (subjectLevel == 0)
            {
                // With no levels, only the "0" entry (do not show lower levels) remains
                // selectable.
                return;
            }
            // Offers 1 to count−1; for example 4 levels give entries 0, 1, 2 and 3, and a single
            // level adds nothing beyond 0.
            for (int i = 1; i < subjectLevel; i++)
            {
                mReportForm.cboSubjectLevel.Add(i.ToString(), string.Format("显示{0}级下级科目", i.ToString()));
            }
        }


        /// <summary>
        /// 按钮工具事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Matches on the visible caption text, so renaming a toolbar button silently
                // disables its action.
                switch (e.ClickedItem.Text)
                {
                    case "关闭":
                        mReportForm.Close();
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
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors from any action, including the generic print error, end up here and are
                // shown to the user.
                ShowErrorMsg(ex.Message, ex);
            }
        }

        private void SelectMould()
        {
            UserElt userElt = UserElt.None;
            // After the base template dialog, the title follows the chosen template or falls back
            // to the window caption.
            SelectMouldConfig(userElt);
            if (mReportForm.FmBpCdtConfigModel != null)
            {
                mReportForm.lblTitle.Text = mReportForm.FmBpCdtConfigModel.RPNAME;
            }
            else
            {
                mReportForm.lblTitle.Text = mReportForm.Text;
            }
        }

        private void SetMould()
        {
            UserElt userElt = UserElt.None;
            // Same title update as SelectMould, after editing the template's subject list.
            SetMouldSubjectList(userElt);
            if (mReportForm.FmBpCdtConfigModel != null)
            {
                mReportForm.lblTitle.Text = mReportForm.FmBpCdtConfigModel.RPNAME;
            }
            else
            {
                mReportForm.lblTitle.Text = mReportForm.Text;
            }
        }

        private void Refresh()
        {
            try
            {

                // No template means no query id to fetch with, so the refresh stops here.
                if (mReportForm.FmBpCdtConfigModel == null)
                {
                    ShowInformationMsg("当前没有设置查询模版，请先设置好查询模版!");
                    return;
                }

                int moneyInfo = this.GetBaseUnits();
                string formatString = GetFormatString(moneyInfo);
                // Dates go to the service as yyyy-MM-dd strings and are kept in the inherited
                // fields so Print can show the same range.
                dateStart = mReportForm.datStart.Value.Year.ToString() + "-" + mReportForm.datStart.Value.Month.ToString("00") + "-" + mReportForm.datStart.Value.Day.ToString("00");
                dateEnd = mReportForm.datEnd.Value.Year.ToString() + "-" + mReportForm.datEnd.Value.Month.ToString("00") + "-" + mReportForm.datEnd.Value.Day.ToString("00");
                DataTable global_table = FMReportService.GetSubjectReportData(AcctID, UserID, dateStart,
                    dateEnd, mReportForm.chkCredence.Checked, mReportForm.CdtId, moneyInfo,
                    mReportForm.cboSubjectLevel.GetBm());
                mReportForm.label3.Text = "金额单位：" + GetMoneyUnits();
                LANDANEX.Framework.ApplicationContext.CurrencyEnum m = LANDANEX.Framework.ApplicationContext.BusinessParameters.MoneyUnits;
                // Decimal places now follow the current money unit, replacing the fixed two set at
                // load.
                SetCellDicimalType(mReportForm.grdBalance, 2, "-", 15, GetDicimalPlaces(m));

                bool lsFlag = mReportForm.chkValue.Checked;
                // Walks backwards so removing a row does not shift the indexes still to visit.
                for (int i = global_table.Rows.Count - 1; i >= 0; i--)
                {
                    //金额为零行不显示
                    if (!lsFlag)
                    {
                        // Column 2 holds the amount; with chkValue unchecked, rows whose amount is
                        // zero are dropped.
                        if ((decimal)global_table.Rows[i][2] == 0)
                        {
                            global_table.Rows.Remove(global_table.Rows[i]);
                            continue;
                        }
                    }
                    // Kept rows have their amount replaced by its text form, using the format for
                    // the current unit.
                    global_table.Rows[i][2] = ((decimal)global_table.Rows[i][2]).ToString(formatString);
                }

                mReportForm.grdReport.DataSource = global_table;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Print(Boolean preview)
        {
            try
            {
                // Prints whatever Refresh last bound, not a fresh query.
                System.Data.DataTable dt = (System.Data.DataTable)this.mReportForm.grdReport.DataSource;
                System.Collections.ArrayList alTitles = new System.Collections.ArrayList();
                System.Collections.ArrayList alContents = new System.Collections.ArrayList();

                //模板文件
                string navnPath = System.IO.Path.Combine(Application.StartupPath, @"report\ReportB5.frx");

                //标题
                alTitles.Add("Title");
                // Titles and contents are parallel lists; each content belongs to the title at the
                // same index.
                alContents.Add(this.mReportForm.lblTitle.Text);
                alTitles.Add("Date");
                alContents.Add("日期：" + dateStart + " 至 " + dateEnd);
                alTitles.Add("ValueUnits");
                alContents.Add(GetMoneyUnits());

                alTitles.Add("DprtName");
                alContents.Add(AccountService.FindAccount(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctID).UNITNAME);
                alTitles.Add("UserName");
                alContents.Add(LANDANEX.Framework.ApplicationContext.BusinessParameters.UserName);
                alTitles.Add("Memo4");
                // Passes the caption of the grid's third column header as an extra field.
                alContents.Add(mReportForm.grdReport.ColumnHeader.Cells[0, 2].Text);

                // Checked after the header fields are gathered, so an empty grid still reaches the
                // account lookup above.
                if (dt == null || dt.Rows.Count == 0)
                {
                    ShowWarningMsg("没有数据可供打印!");
                    return;
                }

                dt.TableName = "dt";
                // The template is looked up in a report folder under the application start-up
                // folder; without it nothing is printed.
                if (!File.Exists(navnPath))
                {
                    ShowWarningMsg("模板文件不存在,不能进行打印");
                    return;
                }
                LANDANEX.FM.UI.ReportPrint.Print.printQuery(navnPath, preview, dt, alTitles, alContents,this.mReportForm.lblTitle.Text);
            }
            catch (Exception)
            {
                // Every print failure, including a failed account lookup, is replaced by one
                // generic message and the original exception is not passed on.
                throw new Exception("打印数据时出现异常!");
            }
        }

        public void Export()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.CheckFileExists = false;
            // Offers only .xls, and the overwrite prompt guards an existing file.
            sfd.Filter = "*.xls|*.xls";
            sfd.OverwritePrompt = true;
            sfd.Title = "导出Excel";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string fileName = sfd.FileName;
                // Saves grdBalance with custom headers and reports the outcome from the returned
                // flag rather than from an exception.
                if (mReportForm.grdBalance.SaveExcel(fileName, IncludeHeaders.BothCustomOnly))
                    ShowInformationMsg("导出成功！");
                else
                    ShowWarningMsg("导出失败！");
            }
        }
    }
}
