/*
 * Drives a subject analysis form. Loading sets the date range, the report title and two filter
 * combo boxes (element items and subjects), each of which starts with a "0 | 全部" entry. Toolbar
 * clicks are dispatched by item caption. Refresh queries the report service, pivots the flat
 * result into one column per distinct group code with GetCrossedData, adds a signed total column
 * and binds the result to grdReport. Print and Export work on whatever grdReport or grdBalance
 * currently holds, and picking or editing a template rebuilds both combos.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.UI.BookReport.Forms;
using LANDANEX.FM.Model.BookReport;
using System.Data;
using LANDANEX.FM.UI.BasicUIC;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.BLL;
using System.Windows.Forms;
using FarPoint.Excel;
using LANDANEX.FM.Model.SubjElement;
using Raltetec.Tools.Controls.DateTimeEx;
using LANDANEX.DC;
using LANDANEX.FM.UI.ReportPrint;
using System.IO;
using System.Collections.Generic;
using LANDANEX.Framework;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.BookReport.UIC
{
    /// <summary>
    /// 科目辅助余额表窗口的UIC类
    /// </summary>
    class AssSubAnalysisUIC : QueryReportBaseUIC
    {
        #region 属性

        /// <summary>
        /// 获取科目辅助余额表窗口
        /// </summary>
        public SubAnalysisForm mSubAnalysisForm { get { return msubanalysisform; } }

        /// <summary>
        /// Kept separately from the base class's form so the subject-analysis-specific controls can
        /// be reached without casting.
        /// </summary>
        private SubAnalysisForm msubanalysisform;
        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化科目辅助余额表窗口的UIC类的新实例
        /// </summary>
        /// <param name="sequeryform">科目辅助余额表窗口</param>
        public AssSubAnalysisUIC(SubAnalysisForm sequeryform) :base(sequeryform)
        {
            this.msubanalysisform = sequeryform;
            // Every toolbar click on this form is routed to tsToolStrip_ItemClicked for as long as
            // this instance lives.
            this.mSubAnalysisForm.tsToolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(tsToolStrip_ItemClicked);
        }
        #endregion

        #region 方法

        /// <summary>
        /// 科目辅助余额表窗口OnFormLoad事件调用的方法
        /// </summary>
        /// <param name="e">事件 e</param>
        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // The base load runs first, so the form-level state it prepares is in place before
                // the date, title and combo setup below.
                base.OnFormLoad(e);

                InitformInfo();

                InitSubjEltSelect();

                InitSubjectlist();
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowEx(this.mSubAnalysisForm, ex,"窗体加载出现异常！");
            }
        }
        
        /// <summary>
        /// 初始化窗体外观 
        /// </summary>
        private void InitformInfo()
        {
            //公司帐套启用日期
          string opendate = ApplicationContext.BusinessParameters.AcctBeginDate;

           // AcctBeginDate is expected in a yyyy-MM... layout: characters 0–3 are read as the year
           // and characters 5–6 as the month. Any other layout makes Convert or Substring throw,
           // and OnFormLoad catches that.
           int year = Convert.ToInt32(opendate.Substring(0, 4));
           int month = Convert.ToInt32(opendate.Substring(5,2));
           // The start date is always the first day of the account's opening month, whatever day
           // is stored.
           int day = 1;
            this.mSubAnalysisForm.datStart.Value = new DateTimeEx(year, month, day);
            this.mSubAnalysisForm.datEnd.Value = new DateTimeEx(ApplicationContext.BusinessParameters.UserLoginTime.Year,
                ApplicationContext.BusinessParameters.UserLoginTime.Month, ApplicationContext.BusinessParameters.UserLoginTime.Day);
            // Without a query template the title keeps its designer text and the user is only told
            // to set one up. Loading still continues.
            if(this.mSubAnalysisForm.FmBpCdtConfigModel!=null)
            {
                this.mSubAnalysisForm.lblTitle.Text = mSubAnalysisForm.FmBpCdtConfigModel.RPNAME;
            }else
            {
                ShowInformationMsg("当前没有设置查询模版，请先设置好查询模版!");
            }
        }
        /// <summary>
        /// 初始化辅助要素科目的选择
        /// </summary>
        private void InitSubjEltSelect()
        {
            // The combo is rebuilt from scratch with the "0" (all) entry selected. An early return
            // below therefore still leaves a usable single-entry list.
            this.mSubAnalysisForm.cboSubjEltSelect.Clear();
            this.mSubAnalysisForm.cboSubjEltSelect.Add("0", "0 | 全部");
            this.mSubAnalysisForm.cboSubjEltSelect.SetSelectedBm("0");
            if (this.mSubAnalysisForm.FmBpCdtConfigModel == null) return;

            FMElementModel eltmodel = this.GetEltModel();
            // With no element model the element label is not updated, so it keeps its previous
            // text.
            if (eltmodel == null) return;
            this.mSubAnalysisForm.lbSelectEltName.Text = eltmodel.ACCTELTNAME + ":";
            List<ElementItem> itemlist = FMBpCdtConfigService.FindItemsListbyAccId(ApplicationContext.BusinessParameters.AcctID, eltmodel, mSubAnalysisForm.CdtId);
            for (int i = 0; i < itemlist.Count; i++)
            {
                // The key stored for each entry is the element item ID. Refresh later converts it
                // back with Convert.ToInt32.
                this.mSubAnalysisForm.cboSubjEltSelect.Add(itemlist[i].ElementItemID.ToString(), itemlist[i].ElementItemCode +" | " + itemlist[i].ElemnetItemName);
            }
        }
        /// <summary>
        /// 初始化科目的选择
        /// </summary>
        private void InitSubjectlist()
        {
            this.mSubAnalysisForm.cboSubjectList.Clear();
            this.mSubAnalysisForm.cboSubjectList.Add("0", "0 | 全部");
            this.mSubAnalysisForm.cboSubjectList.SetSelectedBm("0");
            // Subjects are filtered by account, template condition ID and current user. The key of
            // each entry is SUBJID, and the "0" entry stands for all subjects.
            List<FMSubjectModel> subjectlist = FMBpCdtConfigService.FindSubjectlistbyAccId(ApplicationContext.BusinessParameters.AcctID,
                 this.mSubAnalysisForm.CdtId, ApplicationContext.BusinessParameters.UserID.ToString());
            for (int i = 0; i < subjectlist.Count; i++)
            {
                this.mSubAnalysisForm.cboSubjectList.Add(subjectlist[i].SUBJID.ToString(), subjectlist[i].SUBJCODE +" | " + subjectlist[i].SUBJNAME);
            }
        }

        private void tsToolStrip_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {            
            try
            {
                // Dispatch is by the button's visible caption, so renaming a toolbar item silently
                // disables it. Unmatched captions do nothing.
                switch (e.ClickedItem.Text)
                {                   
                    case "关闭":
                        this.mSubAnalysisForm.Close();
                        break;
                    case "刷新":
                        Refresh();
                        break;
                
                    case "预览":
                        Print(true);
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
                // Any exception from the dispatched actions, including those rethrown by
                // GetCrossedData and wrapped by Print, ends up here as an error message.
                ShowErrorMsg(ex.Message, ex);                
            }
        }

        
        private void Export()
        {            
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.CheckFileExists = false;
            // Only .xls is offered. SaveExcel's boolean result decides between the success and
            // failure messages.
            saveDialog.Filter = "*.xls|*.xls";
            saveDialog.OverwritePrompt = true;
            saveDialog.Title = "导出Excel";
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = saveDialog.FileName;
                // Export writes grdBalance, while Refresh fills grdReport.
                if (this.mSubAnalysisForm.grdBalance.SaveExcel(fileName, ExcelSaveFlags.SaveCustomColumnHeaders | ExcelSaveFlags.SaveAsFiltered))
                {
                    ShowInformationMsg("导出成功！");
                }
                else
                    ShowWarningMsg("导出失败！");
            }
        }

        private void SelectMould()
        {
            UserElt elt = UserElt.OneElt;
            // UserElt.OneElt is passed to the base template selection. Afterwards both combos and
            // the title are rebuilt, because the selected template changes FmBpCdtConfigModel and
            // CdtId.
            this.SelectMouldConfig(elt);
            InitSubjEltSelect();

           InitSubjectlist();
            if(this.mSubAnalysisForm.FmBpCdtConfigModel != null)
            {
                this.mSubAnalysisForm.lblTitle.Text = mSubAnalysisForm.FmBpCdtConfigModel.RPNAME;
            }            
        }

        private void SetMould()
        {
            UserElt elt = UserElt.OneElt;
            // Uses the same refresh sequence as SelectMould, but after the base template-editing
            // helper instead of the selection helper.
            this.SetMouldSubjectList(elt);
            InitSubjEltSelect();

            InitSubjectlist();
            if (this.mSubAnalysisForm.FmBpCdtConfigModel != null)
            {
                this.mSubAnalysisForm.lblTitle.Text = mSubAnalysisForm.FmBpCdtConfigModel.RPNAME;
            }  
        }
        /// <summary>
        /// 刷新
        /// </summary>
        private void Refresh()
        {
            int acctid = ApplicationContext.BusinessParameters.AcctID;
            int UserID = ApplicationContext.BusinessParameters.UserID;
            FMElementModel eltmodel = this.GetEltModel();
            // The template check comes before any combo values are read, so without a template
            // nothing is queried.
            if (eltmodel == null)
            {
                ShowInformationMsg("当前没有设置查询模版，请先设置好查询模版!");
                return;
            }
            string eltselect = this.mSubAnalysisForm.cboSubjEltSelect.GetBm();
            string subjectid = this.mSubAnalysisForm.cboSubjectList.GetBm();

            // dateStart and dateEnd are not declared in this class. They are set here as
            // zero-padded yyyy-MM-dd strings before the query uses them.
            dateStart = mSubAnalysisForm.datStart.Value.Year.ToString() + "-" + mSubAnalysisForm.datStart.Value.Month.ToString("00") + "-" + mSubAnalysisForm.datStart.Value.Day.ToString("00");
            dateEnd = mSubAnalysisForm.datEnd.Value.Year.ToString() + "-" + mSubAnalysisForm.datEnd.Value.Month.ToString("00") + "-" + mSubAnalysisForm.datEnd.Value.Day.ToString("00");
            // The money unit label is updated even when one of the checks below then stops the
            // refresh.
            this.mSubAnalysisForm.lblMoney.Text = "金额单位：" + GetMoneyUnits();

            if (eltselect == "")
            {
                ShowInformationMsg(string.Format("请选择辅助要素科目！"));
                return;
            }
            if (subjectid == "")
            {
                ShowInformationMsg(string.Format("请选择科目！"));
                return;
            }

            // A count of 1 in both combos means each holds only the "全部" entry, so no specific
            // element item or subject exists to query.
            if (this.mSubAnalysisForm.cboSubjectList.Items.Count ==1&&this.mSubAnalysisForm.cboSubjEltSelect.Items.Count==1)
            {
                ShowInformationMsg(string.Format("请设置查询条件！"));
                return;
            }
            
            DataTable subjectdatas = null;

            // Both combo keys become integers, where 0 means all. chkCredence, CdtId and the base
            // unit are passed through unchanged to the report service.
            subjectdatas = FMReportService.GetSubjAnalyzeData(acctid, UserID,eltmodel, Convert.ToInt32(eltselect), Convert.ToInt32(subjectid),
                dateStart, dateEnd, this.mSubAnalysisForm.chkCredence.Checked, this.mSubAnalysisForm.CdtId, GetBaseUnits());

           
            // A columncounts value of 1 moves one trailing value column per group into the pivot.
            subjectdatas=GetCrossedData(subjectdatas, eltmodel, 1);
            DisPlaydtToFp(subjectdatas);
        }
        /// <summary>
        /// 将dt赋值给FP
        /// </summary>
        /// <param name="dt">要赋值的datatable</param>
        private void DisPlaydtToFp(DataTable dt)
        {
            // The number format comes from the base unit, and every amount cell is formatted with
            // it below.
            int baseUnit = GetBaseUnits();
            string datasort = GetFormatString(baseUnit);

            // Clearing rows before the empty check means a query that returns nothing leaves an
            // empty grid instead of stale data.
            this.mSubAnalysisForm.grdReport.RowCount = 0;
            if (dt == null || dt.Rows.Count ==0)
            {
                
                return;
            }
            
            this.mSubAnalysisForm.grdReport.ColumnCount = dt.Columns.Count;
            for (int col=0;col<dt.Columns.Count;col++)
            {
                this.mSubAnalysisForm.grdReport.ColumnHeader.Cells[0, col].Text = dt.Columns[col].ColumnName;
                // Columns 0–2 get width 120 and later columns get 150. Amount formatting and right
                // alignment start from column 2.
                if (col > 2)
                {
                    this.mSubAnalysisForm.grdReport.Columns[col].Width = 150;
                }
                else
                {
                    this.mSubAnalysisForm.grdReport.Columns[col].Width = 120;
                }

                if (col >= 2)
                {
                    ApplicationContext.CurrencyEnum filedcurrency = ApplicationContext.BusinessParameters.MoneyUnits;
                    SetCellDicimalType(this.mSubAnalysisForm.grdBalance, col, "-", 15, GetDicimalPlaces(filedcurrency));

                     this.mSubAnalysisForm.grdReport.Columns.Get(col).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                    this.mSubAnalysisForm.grdReport.Columns.Get(col).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                }
            }

            for (int row=0;row<dt.Rows.Count;row++)
            {
                for (int cell=2;cell<dt.Columns.Count;cell++)
                {                   
                    // Every cell from column 2 on must hold a decimal for this cast. The table is
                    // rewritten in place with the formatted text and then bound as the grid's data
                    // source.
                    dt.Rows[row][cell] =((decimal)dt.Rows[row][cell]).ToString(datasort);
                }
            }

            this.mSubAnalysisForm.grdReport.DataSource = dt;
        }

        /// <summary>
        /// Pivots a flat result whose rows are grouped by the code in column 0 (name in column 1)
        /// into one row per row of the first group. The function walks the source rows with i as
        /// the position inside the current group. It expects each group to list the same rows in
        /// the same order, and it treats a code that returns after a different code as a new group.
        /// A null or empty input returns null before the total column is added.
        /// </summary>
        private DataTable GetCrossedData(DataTable dt, FMElementModel m ,int columncounts)
        {
            try
            {
                DataTable crossedData = null;

                if (dt != null && dt.Rows.Count > 0)
                {
                    // The copy keeps every source row. After the first group is finished, rows
                    // beyond that group's length are deleted.
                    crossedData = dt.Copy();

                    string eltitemcode = "";
                    int i = -1;
                    // Removing column 0 twice drops the group code and name. The former columns 2
                    // and 3 become the row identity and are renamed from the element name.
                    crossedData.Columns.RemoveAt(0);
                    crossedData.Columns.RemoveAt(0);

                    crossedData.Columns[0].ColumnName = m.ACCTELTNAME + "编码";
                    crossedData.Columns[1].ColumnName = m.ACCTELTNAME + "名称";
                    for (int row = 0; row < dt.Rows.Count; row++)
                    {
                        string curitemcode = dt.Rows[row][0].ToString();
                        string curitemname = dt.Rows[row][1].ToString();
                        i++;
                        // On a group change, i is reset, columncounts new decimal columns are
                        // added under the header "[code]name", and any rows past the first group's
                        // length are removed. For example, with rows A1, A2, B1, B2, the table is
                        // cut to 2 rows when B1 arrives, and B's values go into rows 0 and 1 of
                        // the new "[B]b" column.
                        if (row > 0 && curitemcode != eltitemcode)
                        {
                            i = 0;
                            for (int colcount = 0; colcount < columncounts; colcount++)
                            {
                                crossedData.Columns.Add("[" + curitemcode + "]" + curitemname, typeof(decimal));
                            }
                            
                            if (crossedData.Rows.Count> row)
                            {
                                for (int r = crossedData.Rows.Count-1;r>=row;r--)
                                {
                                    crossedData.Rows.RemoveAt(r);
                                }
                            }
                        }
                        else if (row == 0)
                        {
                            // The first group has no column added; instead the existing last
                            // column, which holds its values, is renamed to "[code]name".
                            crossedData.Columns[crossedData.Columns.Count - 1].ColumnName = "[" + curitemcode + "]" + curitemname;
                        }

                        eltitemcode = curitemcode;
                        for (int j = 1; j <= columncounts; j++)
                        {
                            // The last columncounts values of the source row are copied into the
                            // last columns of crossed row i. With columncounts 1, this copies the
                            // final source column into the newest group column.
                            crossedData.Rows[i][crossedData.Columns.Count - j] = dt.Rows[row][ dt.Columns.Count - j].ToString();
                        }
                    }
                }

                if (crossedData == null)
                {
                    return null;
                }

                // The total column is added after the pivot is complete, so it is always last. The
                // loop below sums columns 2 through Count-2.
                crossedData.Columns.Add("合计", typeof(decimal));
                //添加合计列
                for (int row = 0; row < crossedData.Rows.Count; row++)
                {
                    decimal rowsum = 0;
                    for (int column=2;column < crossedData.Columns.Count - 1; column++)
                    {
                        // Columns whose header begins with "[1" or "[5" are subtracted and all
                        // others are added. For example, 100 under "[1…]" and 30 under "[2…]" give
                        // a total of -70.
                        if (crossedData.Columns[column].ColumnName.StartsWith("[1")|| crossedData.Columns[column].ColumnName.StartsWith("[5"))
                        {
                            rowsum -= Convert.ToDecimal(crossedData.Rows[row][column].ToString());
                        }
                        else
                        {
                            rowsum += Convert.ToDecimal(crossedData.Rows[row][column].ToString());
                        }                        
                    }
                    crossedData.Rows[row][crossedData.Columns.Count-1] = rowsum;
                }
                return crossedData;
            }
            catch (Exception ex)
            {
                
                throw ex;
            }

        }
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="preview">是否预览</param>
        public void Print(bool preview)
        {
            try
            {
                Dictionary<string, string> kvList = new Dictionary<string, string>();
                // The report template is expected at report\kmfxbA4.frx under the application's
                // startup folder.
                string path = Path.Combine(Application.StartupPath, "report\\kmfxbA4.frx");

                DataTable dtDataRela = new DataTable();
                // The bound table is used directly, so setting its TableName to "hData" below
                // renames the grid's own data source.
                DataTable dtData = (DataTable)mSubAnalysisForm.grdReport.DataSource;
                if (dtData == null)
                {
                    ShowWarningMsg("没有数据可供打印!");
                    return;
                }

                //创建变量列
                dtDataRela.TableName = "vData";
                dtData.TableName = "hData";
                // vData maps each grid column name to a report expression of the form
                // [hData."column name"], which lets the template find the column's data by field
                // name.
                dtDataRela.Columns.Add("fieldname");
                dtDataRela.Columns.Add("value");

                DataRow row = null;
                for (int i = 0; i < dtData.Columns.Count; i++)
                {
                    row = dtDataRela.NewRow();
                    row[0] = dtData.Columns[i].ColumnName;
                    row[1] = "[" + dtData.TableName + ".\"" + dtData.Columns[i].ColumnName + "\"]";
                    dtDataRela.Rows.Add(row);
                }
                dtDataRela.AcceptChanges();

                // These named values are passed to the template along with the two tables.
                kvList.Add("PrintDate", DateTime.Now.Date.ToString("yyyy-MM-dd"));
                kvList.Add("DprtName", FMBOFactory.GetFMAccountService().FindAccount(ApplicationContext.BusinessParameters.AcctID).UNITNAME);
                kvList.Add("UserName", ApplicationContext.BusinessParameters.UserName);
                kvList.Add("ValueUnits",GetMoneyUnits());
                if (dtData == null || dtData.Rows.Count == 0)
                {
                    ShowWarningMsg("没有数据可供打印!");
                    return;
                }
                else if (!File.Exists(path))
                {
                    ShowWarningMsg("模板文件不存在,不能进行打印");
                    return;
                }
                else
                {
                    LANDANEX.FM.UI.ReportPrint.Print.printQuery(path, preview, dtDataRela, dtData, kvList, "vData", "hData", "fieldname", "value");
                }

            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a new exception carrying only the original message
                // after a fixed prefix. The toolbar handler then shows it.
                throw new Exception("打印数据时出现异常!\r\n" + ex.Message);
            }
        }
        
        #endregion
    }
}
