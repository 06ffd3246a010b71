/*
 * Drives a query form that shows ledger data for one accounting element item and one subject. On
 * load it fills the date range, the element-item and subject pickers and the grid formats, and the
 * toolbar then routes refresh, preview, print, print-all, export and template actions. Refresh
 * turns the dates into strings and fetches general-book or subsidiary-book data, depending on
 * whether the form text ends in "总账". It then blanks placeholder day and month cells before
 * binding the report grid. The isA4 flag, set from the A4/B5 menu items, picks the report template
 * in Print and is passed on by PrintAll. When the form's onlyshow flag is set, Refresh and Print
 * take the element, item, subject, dates and credence flag from form fields instead of the
 * pickers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;


using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.Framework;
using LANDANEX.DC;
using LANDANEX.FM.BLL;
using LANDANEX.FM.DAL;
using LANDANEX.FM.Model;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.UI.BasicUIC;
using LANDANEX.FM.PlatTools.Control;
using LANDANEX.FM.UI.SubjElement;
using Raltetec.Tools.Controls.DateTimeEx;

using LANDANEX.FM.UI.ReportPrint;

using FastReport;
using System.IO;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;
namespace LANDANEX.FM.UI.BookReport.UIC
{
    class SEBookBaseUIC : QueryReportBaseUIC
    {
        /// <summary>
        /// The same form handed to the base constructor, kept typed so its pickers, grids and menu
        /// items can be reached directly.
        /// </summary>
        private LANDANEX.FM.UI.BookReport.Forms.SEBookForm msequeryform;

        public LANDANEX.FM.UI.BookReport.Forms.SEBookForm mSEQueryForm
        {
            get { return msequeryform; }
        }
        //控制打印A4还是B5纸张
        private bool isA4 = true;

        /// <summary>
        /// Wires the A4/B5 menu items and the toolbar to this controller; isA4 starts true, so
        /// printing uses the A4 templates until B5 is chosen.
        /// </summary>
        public SEBookBaseUIC(LANDANEX.FM.UI.BookReport.Forms.SEBookForm sequeryform)
            : base(sequeryform)
        {
            msequeryform = sequeryform;
            isA4 = true;
            msequeryform.a4ToolStripMenuItem.Click += new EventHandler(a4ToolStripMenuItem_Click);
            msequeryform.b5ToolStripMenuItem.Click += new EventHandler(b5ToolStripMenuItem_Click);
            //工具栏点击事件
            msequeryform.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tsToolStrip_ItemClicked);
        }
        /// <summary>
        /// base.OnFormLoad runs before any control is filled.
        /// </summary>
        internal override void OnFormLoad(EventArgs e)
        {
            //此处编写窗体加载代码
            try
            {
                base.OnFormLoad(e);

                //日期范围开始
                int a, b, c;
                // The account begin date is read as year from positions 0–3 and month from
                // positions 5–6, so a yyyy-MM-... value gives the first day of that month. A
                // shorter or non-numeric string throws, and the catch below reports it.
                string s = ApplicationContext.BusinessParameters.AcctBeginDate;
                a = Convert.ToInt32(s.Substring(0, 4));
                b = Convert.ToInt32(s.Substring(5, 2));
                c = 1;
                mSEQueryForm.datStart.Value = new DateTimeEx(a, b, c);
                // The end date is the day of the user's login, with the time dropped.
                mSEQueryForm.datEnd.Value = new DateTimeEx(ApplicationContext.BusinessParameters.UserLoginTime.Year, ApplicationContext.BusinessParameters.UserLoginTime.Month, ApplicationContext.BusinessParameters.UserLoginTime.Day);
                // The title comes from the query template. The missing-template message is skipped
                // in onlyshow mode, where the form's own fields drive the query.
                if (mSEQueryForm.FmBpCdtConfigModel != null)
                {
                    mSEQueryForm.lblTitle.Text = mSEQueryForm.FmBpCdtConfigModel.RPNAME;
                }
                else if (!mSEQueryForm.onlyshow)
                {
                    ShowInformationMsg("当前没有设置查询模版，请先设置好查询模版!");
                }

                //显示科目大类
                InitSubjEltSelect();

                //初始化科目列表
                InitSubjectlist();

                //格式化网格样式
                SetCellDicimalType(mSEQueryForm.grdBalance, 4, "-", 15, 2);
                // Columns 4, 5 and 7 of grdBalance all get the same decimal formatting.
                SetCellDicimalType(mSEQueryForm.grdBalance, 5, "-", 15, 2);
                SetCellDicimalType(mSEQueryForm.grdBalance, 7, "-", 15, 2);
            }
            catch (Exception ex)
            {
                // Any exception stops the rest of the load, so the pickers after the failing step
                // stay unfilled.
                MessageBoxEx.ShowEx(mSEQueryForm, ex, "窗体加载出现异常！");
            }

        }
        /// <summary>
        /// 初始化辅助要素
        /// </summary>
        private void InitSubjEltSelect()
        {
            // Cleared first because this runs again after each template change. The early returns
            // leave the picker empty.
            mSEQueryForm.cboSubjEltSelect.Clear();

            if (mSEQueryForm.FmBpCdtConfigModel == null)
            { //如果没有配置模版，则不进行初始化
                return;
            }
            FMElementModel selectedelement = GetEltModel();
            if (selectedelement == null)
            { //没有模版，则不进行初始化
                return;
            }
            mSEQueryForm.lbSelectEltName.Text = selectedelement.ACCTELTNAME + ":";

            // Each entry is keyed by ElementItemID and shown as "code | name". The first item is
            // preselected so Refresh has a key. With no items nothing is selected, and Refresh
            // rejects an empty key.
            List<ElementItem> itemlist = FMBpCdtConfigService.FindItemsListbyAccId(ApplicationContext.BusinessParameters.AcctID, selectedelement, mSEQueryForm.CdtId);
            for (int i = 0; i < itemlist.Count; i++)
            {
                mSEQueryForm.cboSubjEltSelect.Add(itemlist[i].ElementItemID.ToString(), itemlist[i].ElementItemCode + " | " + itemlist[i].ElemnetItemName);
            }
            if (itemlist.Count > 0)
            {
                mSEQueryForm.cboSubjEltSelect.SetSelectedBm(itemlist[0].ElementItemID.ToString());
            }
        }
        /// <summary>
        /// 初始化科目列表
        /// </summary>
        private void InitSubjectlist()
        {
            // Key "0" is the "全部" (all) entry and is preselected. The subjects allowed for this
            // account, template and user are listed after it.
            mSEQueryForm.cboSubjectList.Clear();
            mSEQueryForm.cboSubjectList.Add("0", "0 | 全部");
            mSEQueryForm.cboSubjectList.SetSelectedBm("0");
            List<FMSubjectModel> list = FMBpCdtConfigService.FindSubjectlistbyAccId(ApplicationContext.BusinessParameters.AcctID, mSEQueryForm.CdtId, ApplicationContext.BusinessParameters.UserID.ToString());

            for (int i = 0; i < list.Count; i++)
            {
                mSEQueryForm.cboSubjectList.Add(list[i].SUBJID.ToString(), list[i].SUBJCODE + " | " + list[i].SUBJNAME);
            }
        }

        /// <summary>
        /// Records the paper size and then brings the menu check marks in line with it.
        /// </summary>
        private void a4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isA4 = true;
            PrintByA4OrB5();
        }

        private void b5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isA4 = false;
            PrintByA4OrB5();
        }
        /// <summary>
        /// 菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Dispatch is by the button's display text, so a renamed button falls into default
                // and does nothing. Exceptions, including the wrapped one Print throws, end up in
                // ShowErrorMsg.
                switch (e.ClickedItem.Text)
                {

                    case "关闭":
                        mSEQueryForm.Close();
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
                    case "全打":
                        PrintAll();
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
                ShowErrorMsg(ex.Message, ex);
            }
        }
        /// <summary>
        /// 导出excel
        /// </summary>
        private void Export()
        {
            // Saves grdBalance as viewed, with custom column headers, to the chosen .xls path.
            // Cancelling the dialog does nothing, and a false result from SaveExcel shows a
            // warning.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.CheckFileExists = false;
            saveFileDialog1.Filter = "*.xls|*.xls";
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.Title = "导出Excel";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string dn = saveFileDialog1.FileName;
                if (msequeryform.grdBalance.SaveExcel(dn, FarPoint.Excel.ExcelSaveFlags.SaveCustomColumnHeaders | FarPoint.Excel.ExcelSaveFlags.SaveAsViewed))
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
        /// After the user picks a template, both pickers are rebuilt from it and the title is
        /// refreshed. The same steps follow SetMould.
        /// </summary>
        private void SelectMould()
        {

            UserElt sev = UserElt.OneElt;
            this.SelectMouldConfig(sev);
            InitSubjEltSelect();
            InitSubjectlist();

            if (mSEQueryForm.FmBpCdtConfigModel != null)
            {
                mSEQueryForm.lblTitle.Text = mSEQueryForm.FmBpCdtConfigModel.RPNAME;
            }
        }

        private void SetMould()
        {
            UserElt sev = UserElt.OneElt;
            this.SetMouldSubjectList(sev);
            InitSubjEltSelect();
            InitSubjectlist();
            if (mSEQueryForm.FmBpCdtConfigModel != null)
            {
                mSEQueryForm.lblTitle.Text = mSEQueryForm.FmBpCdtConfigModel.RPNAME;
            }
        }
        /// <summary>
        /// Reads the pickers and dates and fetches the book data. The date strings are kept in the
        /// dateStart and dateEnd fields, which PrintAll reuses.
        /// </summary>
        protected void Refresh()
        {
            int accid = ApplicationContext.BusinessParameters.AcctID;
            int userid = ApplicationContext.BusinessParameters.UserID;
            int baseunit = GetBaseUnits();
            string assistid = mSEQueryForm.cboSubjEltSelect.GetBm();
            string subjid = mSEQueryForm.cboSubjectList.GetBm();
            string formattemp = GetFormatString(baseunit);
            // Builds yyyy-MM-dd with zero padding; for example, month 3 and day 7 give "-03-07".
            dateStart = mSEQueryForm.datStart.Value.Year + "-" + mSEQueryForm.datStart.Value.Month.ToString("00") + "-" + mSEQueryForm.datStart.Value.Day.ToString("00");
            dateEnd = mSEQueryForm.datEnd.Value.Year + "-" + mSEQueryForm.datEnd.Value.Month.ToString("00") + "-" + mSEQueryForm.datEnd.Value.Day.ToString("00");
            bool credense = mSEQueryForm.chkCredence.Checked;
            FMElementModel element = null;

            // In onlyshow mode, the element, item, subject, dates and credence flag come from form
            // fields, so the pickers' values are discarded.
            if (mSEQueryForm.onlyshow)
            {
                element = mSEQueryForm.fmelementmodel;
                // The item ID is looked up from the element's REFFIELDCODE and the form's
                // itemcode, and the subject ID from subjcode.
                assistid = "" + FMPTElementService.GetSingleElementItemByEltCode(element.REFFIELDCODE, AcctID, mSEQueryForm.itemcode).ElementItemID + "";
                subjid = FMSubjectService.FindFMSubject(accid, mSEQueryForm.subjcode).SUBJID + "";
                dateStart = mSEQueryForm.rqstart;
                dateEnd = mSEQueryForm.rqend;
                credense = mSEQueryForm.credense;
            }
            else
            {
                element = GetEltModel();
            }
            // Checks run in order: template, then element item, then subject. The first one that
            // fails shows its message and nothing is fetched.
            if (element == null)
            {
                ShowInformationMsg("当前没有设置查询模版，请先设置好查询模版!");
                return;
            }
            if (assistid == "")
            {
                ShowInformationMsg(string.Format("请选择辅助要素科目！"));
                return;
            }
            if (subjid == "")
            {
                ShowInformationMsg(string.Format("请选择科目！"));
                return;
            }
            DataTable baldata = null;
            // The form text suffix "总账" selects general-book data; any other text selects
            // subsidiary-book data. Both calls take the same arguments.
            if (mSEQueryForm.Text.EndsWith("总账"))
            {
                baldata = AcctBookService.GetElementGeneralBookData(accid, userid, element, Convert.ToInt32(assistid), Convert.ToInt32(subjid), dateStart, dateEnd, credense, mSEQueryForm.CdtId);

            }
            else
            {
                baldata = AcctBookService.GetElementSubsidiaryBookData(accid, userid, element, Convert.ToInt32(assistid), Convert.ToInt32(subjid), dateStart, dateEnd, credense, mSEQueryForm.CdtId);
            }

            //处理日期格式
            for (int i = 0; i < baldata.Rows.Count; i++)
            {
                // Column 1 is cleared when above 31 or equal to "00", and column 0 when "00". For
                // example, "45" in column 1 becomes "". A non-numeric column 1 value makes
                // Convert.ToInt32 throw.
                if (Convert.ToInt32(baldata.Rows[i][1]) > 31 || baldata.Rows[i][1].ToString() == "00")
                {
                    baldata.Rows[i][1] = "";
                }
                if (baldata.Rows[i][0].ToString() == "00")
                {
                    baldata.Rows[i][0] = "";
                }
            }
            // Print later reads this same DataSource back as its table.
            mSEQueryForm.grdReport.DataSource = baldata;
        }

        #region 打印
        /// <summary>
        /// 设置A4/B5打印
        /// </summary>
        private void PrintByA4OrB5()
        {
            // Both the A4 and the B5 menu items set isA4 to the size clicked and call this; the
            // check marks follow the flag.
            if (isA4)
            {
                mSEQueryForm.b5ToolStripMenuItem.Checked = false;
                mSEQueryForm.a4ToolStripMenuItem.Checked = true;
            }
            else
            {
                mSEQueryForm.b5ToolStripMenuItem.Checked = true;
                mSEQueryForm.a4ToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Prints or previews the table bound to grdReport. The template file depends on paper size
        /// and on whether the form text ends in "总账". The labels and text values are paired by
        /// position, so each Add into lables needs a matching Add into txtitems.
        /// </summary>
        public void Print(bool preview)
        {
            try
            {
                DataTable table = (DataTable)mSEQueryForm.grdReport.DataSource;

                ArrayList lables = new ArrayList();
                ArrayList txtitems = new ArrayList();

                string path = "";
                //这里可以选择Report的样式
                if (isA4)
                {
                    if (mSEQueryForm.Text.EndsWith("总账"))
                    {
                        path = Path.Combine(Application.StartupPath, "report\\fzzzA4.frx");
                    }
                    else
                    {
                        path = Path.Combine(Application.StartupPath, "report\\fzmxzA4.frx");
                    }
                }
                else
                {
                    if (mSEQueryForm.Text.EndsWith("总账"))
                    {
                        path = Path.Combine(Application.StartupPath, "report\\fzzz5.frx");
                    }
                    else
                    {
                        path = Path.Combine(Application.StartupPath, "report\\fzmxz5.frx");
                    }
                }

                //这里可以进行标题的命名
                lables.Add("title"); txtitems.Add(mSEQueryForm.lblTitle.Text);
                // The year shown is the first four characters of the account begin date, followed
                // by "年".
                lables.Add("year"); txtitems.Add(ApplicationContext.BusinessParameters.AcctBeginDate.Substring(0, 4) + "年");
                lables.Add("DprtName");
                txtitems.Add(AccountService.FindAccount(ApplicationContext.BusinessParameters.AcctID).UNITNAME);
                lables.Add("UserName");
                txtitems.Add(ApplicationContext.BusinessParameters.UserName);
                lables.Add("AssName");
                // In onlyshow mode the element text is rebuilt as "name:[code]item" from the
                // form's fields. Otherwise it is the label text plus the picker text.
                if (mSEQueryForm.onlyshow)
                {
                    FMElementModel model = mSEQueryForm.fmelementmodel;
                    ElementItem item = FMPTElementService.GetSingleElementItemByEltCode(model.REFFIELDCODE, AcctID, mSEQueryForm.itemcode);
                    txtitems.Add(model.ACCTELTNAME + ":[" + item.ElementItemCode + "]" + item.ElemnetItemName);
                }
                else
                {
                    txtitems.Add(mSEQueryForm.lbSelectEltName.Text + msequeryform.cboSubjEltSelect.Text);
                }
                // With no rows only a warning is shown. Otherwise the table is renamed "dt" and
                // printing stops if the template file is missing.
                if (table == null || table.Rows.Count == 0)
                {
                    ShowWarningMsg("没有数据可供打印!");
                }
                else
                {
                    table.TableName = "dt";
                    if (!File.Exists(path))
                    {
                        ShowWarningMsg("模板文件不存在,不能进行打印");
                        return;
                    }
                    LANDANEX.FM.UI.ReportPrint.Print.printQuery(path, preview, table, lables, txtitems, 0, mSEQueryForm.lblTitle.Text);
                }
            }
            catch (Exception eee)
            {
                // The exception is wrapped and rethrown; the toolbar handler's catch shows it.
                throw new Exception("打印数据时出现异常!", eee);
            }
        }

        /// <summary>
        /// 打印所有的辅助项
        /// </summary>
        private void PrintAll()
        {
            try
            {
                // Does nothing in onlyshow mode. The wait cursor set next is restored in finally,
                // even on the early return or an exception.
                if (mSEQueryForm.onlyshow)
                {
                    return;
                }
                msequeryform.Cursor = Cursors.WaitCursor;
                FMElementModel element = GetEltModel();
                if (element == null)
                {
                    ShowInformationMsg("当前没有设置查询模版，请先设置好查询模版!");
                    return;
                }
                // Lists the element's items at its level. The subject key comes from the picker,
                // and the dates come from the last Refresh.
                List<ElementItem> items = FMElementService.GetElementItemsByLevel(element.ACCTELTCODE, element.ELTLEVEL, -1, -1);
                string subjid = mSEQueryForm.cboSubjectList.GetBm();
                string headinfo = "";
                if (mSEQueryForm.Text.EndsWith("总账"))
                {
                    // Starts the run at index 0 with an empty headinfo passed by reference. The
                    // total and detail variants take identical arguments.
                    PrintListOfSEBookTotal(0, items, element, Convert.ToInt32(subjid), dateStart, dateEnd, isA4, mSEQueryForm.chkCredence.Checked, mSEQueryForm.CdtId, ref headinfo);
                }
                else
                {
                    PrintListOfSEBookDetail(0, items, element, Convert.ToInt32(subjid), dateStart, dateEnd, isA4, mSEQueryForm.chkCredence.Checked, mSEQueryForm.CdtId, ref headinfo);
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message, ex);
            }
            finally
            {
                msequeryform.Cursor = Cursors.Default;
            }
        }
        #endregion
    }
}
