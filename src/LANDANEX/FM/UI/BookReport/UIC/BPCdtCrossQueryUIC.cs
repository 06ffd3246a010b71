/*
 * Runs a cross query over a saved book-report template. On load it sets the date range from the
 * account's starting month to the login date and lays out the report header for the template's
 * elements; the toolbar then refreshes, exports, edits or picks a template. A refresh resolves the
 * template's elements, fetches rows from GetElementCrossDefineData and passes them through
 * GetCrossedData. GetCrossedData turns rows grouped by their first two columns into side-by-side
 * blocks of six value columns, each under its own group title, reshaping the header that
 * InitSelecConfigInfo builds.
 */
namespace LANDANEX.FM.UI.BookReport.UIC
{
    using FarPoint.Excel;
    using LANDANEX.Framework;
    using LANDANEX.FM.Model.BookReport;
    using LANDANEX.FM.Model.SubjElement;
    using LANDANEX.FM.UI.BasicUIC;
    using LANDANEX.FM.UI.BookReport.Forms;
    using Raltetec.Tools.Controls.DateTimeEx;
    using Raltetec.Tools.UtilityLib;
    using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
    using System;
    using System.Data;
    using System.Windows.Forms;

    internal class BPCdtCrossQueryUIC : QueryReportBaseUIC
    {
        /// <summary>
        /// The query form this controller drives, read through MBPCdtAutoQueryForm, which has no
        /// setter.
        /// </summary>
        private BPCdtCrossQueryForm bpcdtautoqueryform;

        public BPCdtCrossQueryUIC(BPCdtCrossQueryForm asssummary_form) : base(asssummary_form)
        {
            this.bpcdtautoqueryform = asssummary_form;
            MBPCdtAutoQueryForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(this.tsToolStrip_ItemClicked);
        }

        /// <summary>
        /// Writes grdBalance to the chosen .xls path with its custom column headers and only the
        /// rows that pass the current filter; a cancelled dialog exports nothing, and SaveExcel's
        /// result picks the success or failure message.
        /// </summary>
        private void Export()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.CheckFileExists = false;
            dialog.Filter = "*.xls|*.xls";
            dialog.OverwritePrompt = true;
            dialog.Title = "导出Excel";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string saveFileName = dialog.FileName;
                if (MBPCdtAutoQueryForm.grdBalance.SaveExcel(saveFileName, ExcelSaveFlags.SaveCustomColumnHeaders | ExcelSaveFlags.SaveAsFiltered))
                {
                    base.ShowInformationMsg("导出成功！");
                }
                else
                {
                    base.ShowWarningMsg("导出失败！");
                }
            }
        }

        /// <summary>
        /// Pivots the query result so that groups sit side by side. Columns 0 and 1 of dt identify
        /// the group, and rows of one group are consecutive. The copy drops those two columns. Each
        /// new group adds columncounts columns to the table and grid, copies the previous block's
        /// labels into header row 1, and gives row 0 a "[code]name" title spanning the block. The
        /// table keeps as many rows as the first group has, and each group's last columncounts
        /// values fill rows by position within the group.
        /// </summary>
        private DataTable GetCrossedData(DataTable dt, int columncounts)
        {
            DataTable table = null;
            try
            {
                if ((dt != null) && (dt.Rows.Count > 0))
                {
                    table = dt.Copy();
                    string str = "";
                    // index is the row's position inside its group: it starts at -1 so the first
                    // row lands on 0, and it resets to 0 on each group change.
                    int index = -1;
                    table.Columns.RemoveAt(0);
                    table.Columns.RemoveAt(0);
                    // The grid drops its two leading columns to match the copy, and a new header
                    // row 0 is inserted above the existing labels to hold the group titles.
                    MBPCdtAutoQueryForm.grdReport.Columns.Remove(0, 2);
                    MBPCdtAutoQueryForm.grdReport.ColumnHeader.Rows.Add(0, 1);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string str2 = dt.Rows[i][0].ToString();
                        string str3 = dt.Rows[i][1].ToString();
                        index++;
                        if ((i > 0) && (str2 != str))
                        {
                            index = 0;
                            for (int j = 0; j < columncounts; j++)
                            {
                                table.Columns.Add();
                                MBPCdtAutoQueryForm.grdReport.Columns.Count++;
                                MBPCdtAutoQueryForm.grdReport.ColumnHeader.Cells[1, (MBPCdtAutoQueryForm.grdReport.Columns.Count - 1)].Text = MBPCdtAutoQueryForm.grdReport.ColumnHeader.Cells[1, ((MBPCdtAutoQueryForm.grdReport.Columns.Count - 1) - columncounts)].Text;
                            }
                            MBPCdtAutoQueryForm.grdReport.ColumnHeader.Cells[0, (MBPCdtAutoQueryForm.grdReport.Columns.Count - columncounts)].ColumnSpan = columncounts;
                            MBPCdtAutoQueryForm.grdReport.ColumnHeader.Cells[0, (MBPCdtAutoQueryForm.grdReport.Columns.Count - columncounts)].Text = ("[" + str2 + "]") + str3;
                            // On the first group change this cuts the table down to the first
                            // group's rows. With groups X in rows 0-1, Y in rows 2-3 and
                            // columncounts 6: at i=2, rows 3 and 2 are removed, and Y's values go
                            // to rows 0 and 1 of the six new columns, giving 2 rows and two
                            // six-column blocks. Later changes find no more than i rows and remove
                            // nothing.
                            if (table.Rows.Count > i)
                            {
                                for (int k = table.Rows.Count - 1; k >= i; k--)
                                {
                                    table.Rows.RemoveAt(k);
                                }
                            }
                        }
                        else if (i == 0)
                        {
                            MBPCdtAutoQueryForm.grdReport.ColumnHeader.Cells[0, (MBPCdtAutoQueryForm.grdReport.Columns.Count - columncounts)].ColumnSpan = columncounts;
                            MBPCdtAutoQueryForm.grdReport.ColumnHeader.Cells[0, (MBPCdtAutoQueryForm.grdReport.Columns.Count - columncounts)].Text = ("[" + str2 + "]") + str3;
                        }
                        str = str2;
                        // m counts back from the end, so the source row's last columncounts values
                        // go to the table's last columncounts columns, which after a group change
                        // are the block just added.
                        for (int m = 1; m <= columncounts; m++)
                        {
                            table.Rows[index][table.Columns.Count - m] = dt.Rows[i][dt.Columns.Count - m].ToString();
                        }
                    }
                }
                return table;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Returns the template's elements in stored order: an empty list when the form has no
        /// template, a built ACCTSUBJECT entry for the subject row, and for every other row the
        /// element found by the template's account and the row's FIELDCODE.
        /// </summary>
        private System.Collections.Generic.List<FMElementModel> GetEltModelList()
        {
            int num;
            System.Collections.Generic.List<FMElementModel> list = new System.Collections.Generic.List<FMElementModel>();
            if (base.FMRootForm.FmBpCdtConfigModel == null)
            {
                return list;
            }
            string msg = "";
            FMBpCdtConfigModel config = base.FMBpCdtConfigService.FindByCdtId(this.MBPCdtAutoQueryForm.CdtId, ref msg);
            for (num = 0; num < config.FmBpCdtCfgEltModelList.Count; num++)
            {
                if (config.FmBpCdtCfgEltModelList[num].ELEMENTCODE != "ACCTSUBJECT")
                {
                    list.Add(base.FMElementService.FindFMElement(base.FMRootForm.FmBpCdtConfigModel.ACCTID, config.FmBpCdtCfgEltModelList[num].FIELDCODE));
                    continue;
                }
                FMElementModel item = new FMElementModel();
                item.ACCTELTCODE = "ACCTSUBJECT";
                item.ACCTELTNAME = "帐务科目";
                list.Add(item);
            }
            return list;
        }

        private void InitformInfo()
        {
            // AcctBeginDate is read as text with the year at characters 0-3 and the month at 5-6,
            // so the query starts on day 1 of the account's starting month and ends on the login
            // date.
            int year = Convert.ToInt32(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctBeginDate.Substring(0, 4));
            int month = Convert.ToInt32(LANDANEX.Framework.ApplicationContext.BusinessParameters.AcctBeginDate.Substring(5, 2));
            int day = 1;
            this.MBPCdtAutoQueryForm.datStart.Value = new DateTimeEx(year, month, day);
            this.MBPCdtAutoQueryForm.datEnd.Value = new DateTimeEx(LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Year, LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Month, LANDANEX.Framework.ApplicationContext.BusinessParameters.UserLoginTime.Day);
            if (this.MBPCdtAutoQueryForm.FmBpCdtConfigModel == null)
            {
                base.ShowInformationMsg("当前没有设置查询模版，请先设置好查询模版!");
            }
            else
            {
                this.InitSelecConfigInfo();
            }
        }

        private void InitSelecConfigInfo()
        {
            string msg = "";
            // Resetting the header to one row removes the extra title row that GetCrossedData
            // inserts, so each layout starts from a single label row.
            this.MBPCdtAutoQueryForm.grdReport.ColumnHeader.RowCount = 0;
            this.MBPCdtAutoQueryForm.grdReport.ColumnHeader.Rows.Add(0, 1);
            this.MBPCdtAutoQueryForm.lblTitle.Text = this.MBPCdtAutoQueryForm.FmBpCdtConfigModel.RPNAME;
            System.Collections.Generic.List<FMBpCdtCfgEltModel> fmBpCdtCfgEltModelList = base.FMBpCdtConfigService.FindByCdtId(this.MBPCdtAutoQueryForm.CdtId, ref msg).FmBpCdtCfgEltModelList;
            if (fmBpCdtCfgEltModelList != null)
            {
                // Each element needs a code column and a name column ahead of six fixed columns.
                // With 2 elements the target is 10 columns: a 12-column grid loses 2 from the
                // front and an 8-column grid gains 2 there. Any change clears the data rows.
                if ((this.MBPCdtAutoQueryForm.grdReport.ColumnCount - 6) > (fmBpCdtCfgEltModelList.Count * 2))
                {
                    this.MBPCdtAutoQueryForm.grdReport.Columns.Remove(0, (this.MBPCdtAutoQueryForm.grdReport.ColumnCount - 6) - (fmBpCdtCfgEltModelList.Count * 2));
                    this.MBPCdtAutoQueryForm.grdReport.RowCount = 0;
                }
                if ((this.MBPCdtAutoQueryForm.grdReport.ColumnCount - 6) < (fmBpCdtCfgEltModelList.Count * 2))
                {
                    this.MBPCdtAutoQueryForm.grdReport.Columns.Add(0, ((fmBpCdtCfgEltModelList.Count * 2) - this.MBPCdtAutoQueryForm.grdReport.ColumnCount) + 6);
                    this.MBPCdtAutoQueryForm.grdReport.RowCount = 0;
                }
                // From the last element to the first, columns 2i and 2i+1 get widths 100 and 150
                // and labels of the element name plus code and name, with the subject label for
                // ACCTSUBJECT rows; data rows are cleared only when a label actually changes.
                for (int i = fmBpCdtCfgEltModelList.Count - 1; i >= 0; i--)
                {
                    this.MBPCdtAutoQueryForm.grdReport.Columns[i * 2].Width = 100f;
                    this.MBPCdtAutoQueryForm.grdReport.Columns[(i * 2) + 1].Width = 150f;
                    FMBpCdtCfgEltModel model = fmBpCdtCfgEltModelList[i];
                    FMElementModel model2 = null;
                    if (model.ELEMENTCODE == "ACCTSUBJECT")
                    {
                        model2 = new FMElementModel();
                        model2.ACCTELTNAME = "科目";
                    }
                    else
                    {
                        model2 = base.FMElementService.FindFMElement(this.MBPCdtAutoQueryForm.FmBpCdtConfigModel.ACCTID, model.FIELDCODE);
                    }
                    if (this.MBPCdtAutoQueryForm.grdReport.ColumnHeader.Cells.Get(0, i * 2).Text != (model2.ACCTELTNAME + "编码"))
                    {
                        this.MBPCdtAutoQueryForm.grdReport.ColumnHeader.Cells.Get(0, i * 2).Value = model2.ACCTELTNAME + "编码";
                        this.MBPCdtAutoQueryForm.grdReport.RowCount = 0;
                    }
                    if (this.MBPCdtAutoQueryForm.grdReport.ColumnHeader.Cells.Get(0, (i * 2) + 1).Text != (model2.ACCTELTNAME + "名称"))
                    {
                        this.MBPCdtAutoQueryForm.grdReport.ColumnHeader.Cells.Get(0, (i * 2) + 1).Value = model2.ACCTELTNAME + "名称";
                        this.MBPCdtAutoQueryForm.grdReport.RowCount = 0;
                    }
                }
                // Counted from the end, the last six columns are closing balance, closing
                // direction, credit, debit, opening balance and opening direction, the block
                // GetCrossedData repeats for each group.
                this.MBPCdtAutoQueryForm.grdReport.ColumnHeader.Cells[0, this.MBPCdtAutoQueryForm.grdReport.ColumnCount - 1].Text = "期末余额";
                this.MBPCdtAutoQueryForm.grdReport.ColumnHeader.Cells[0, this.MBPCdtAutoQueryForm.grdReport.ColumnCount - 2].Text = "期末方向";
                this.MBPCdtAutoQueryForm.grdReport.ColumnHeader.Cells[0, this.MBPCdtAutoQueryForm.grdReport.ColumnCount - 3].Text = "贷方金额";
                this.MBPCdtAutoQueryForm.grdReport.ColumnHeader.Cells[0, this.MBPCdtAutoQueryForm.grdReport.ColumnCount - 4].Text = "借方金额";
                this.MBPCdtAutoQueryForm.grdReport.ColumnHeader.Cells[0, this.MBPCdtAutoQueryForm.grdReport.ColumnCount - 5].Text = "期初余额";
                this.MBPCdtAutoQueryForm.grdReport.ColumnHeader.Cells[0, this.MBPCdtAutoQueryForm.grdReport.ColumnCount - 6].Text = "期初方向";
            }
        }

        internal override void OnFormLoad(EventArgs e)
        {
            try
            {
                // The base load runs before InitformInfo, and a failure in either is shown as a
                // load error instead of propagating.
                base.OnFormLoad(e);
                this.InitformInfo();
            }
            catch (Exception exception)
            {
                MessageBoxEx.ShowEx(this.MBPCdtAutoQueryForm, exception, "窗体加载出现异常！");
            }
        }

        private void Refresh()
        {
            // A missing or empty element list stops the refresh with the no-template message
            // before any grid or date state changes.
            int baseUnits = this.GetBaseUnits();
            System.Collections.Generic.List<FMElementModel> eltModelList = this.GetEltModelList();
            if ((eltModelList == null) || (eltModelList.Count == 0))
            {
                base.ShowInformationMsg("当前没有设置查询模版，请先设置好查询模版!");
            }
            else
            {
                if (this.MBPCdtAutoQueryForm.FmBpCdtConfigModel != null)
                {
                    this.InitSelecConfigInfo();
                }
                this.GetFormatString(baseUnits);
                // Dates go to the service as text: the year, then month and day padded to two
                // digits, joined with hyphens.
                this.dateStart = this.MBPCdtAutoQueryForm.datStart.Value.Year.ToString() + "-" + this.MBPCdtAutoQueryForm.datStart.Value.Month.ToString("00") + "-" + this.MBPCdtAutoQueryForm.datStart.Value.Day.ToString("00");
                this.dateEnd = this.MBPCdtAutoQueryForm.datEnd.Value.Year.ToString() + "-" + this.MBPCdtAutoQueryForm.datEnd.Value.Month.ToString("00") + "-" + this.MBPCdtAutoQueryForm.datEnd.Value.Day.ToString("00");
                this.MBPCdtAutoQueryForm.lblMoney.Text = "金额单位：" + this.GetMoneyUnits();
                LANDANEX.Framework.ApplicationContext.CurrencyEnum moneyUnits = LANDANEX.Framework.ApplicationContext.BusinessParameters.MoneyUnits;
                // Offsets 1, 3, 4 and 5 from the end are the amount and balance columns of the
                // six-column layout; offsets 2 and 6 are direction columns and keep their format.
                base.SetCellDicimalType(this.MBPCdtAutoQueryForm.grdBalance, this.MBPCdtAutoQueryForm.grdBalance.ActiveSheet.ColumnCount - 1, "-", 0xf, this.GetDicimalPlaces(moneyUnits));
                base.SetCellDicimalType(this.MBPCdtAutoQueryForm.grdBalance, this.MBPCdtAutoQueryForm.grdBalance.ActiveSheet.ColumnCount - 3, "-", 0xf, this.GetDicimalPlaces(moneyUnits));
                base.SetCellDicimalType(this.MBPCdtAutoQueryForm.grdBalance, this.MBPCdtAutoQueryForm.grdBalance.ActiveSheet.ColumnCount - 4, "-", 0xf, this.GetDicimalPlaces(moneyUnits));
                base.SetCellDicimalType(this.MBPCdtAutoQueryForm.grdBalance, this.MBPCdtAutoQueryForm.grdBalance.ActiveSheet.ColumnCount - 5, "-", 0xf, this.GetDicimalPlaces(moneyUnits));
                DataTable datas = null;
                datas = base.FMReportService.GetElementCrossDefineData(base.AcctID, base.UserID, eltModelList, this.dateStart, this.dateEnd, this.MBPCdtAutoQueryForm.chkCredence.Checked, this.MBPCdtAutoQueryForm.CdtId, this.GetBaseUnits());
                // 6 matches the six trailing balance columns, so each group becomes one six-column
                // block.
                datas = this.GetCrossedData(datas, 6);
                this.MBPCdtAutoQueryForm.grdReport.DataSource = datas;
            }
        }

        /// <summary>
        /// SelectMould and SetMould both work in multi-element mode and re-lay out the header only
        /// when the form has a template afterwards.
        /// </summary>
        private void SelectMould()
        {
            LANDANEX.FM.UI.BasicForm.UserElt userElt = LANDANEX.FM.UI.BasicForm.UserElt.MultiElt;
            this.SelectMouldConfig(userElt);
            if (this.MBPCdtAutoQueryForm.FmBpCdtConfigModel != null)
            {
                this.InitSelecConfigInfo();
            }
        }

        private void SetMould()
        {
            LANDANEX.FM.UI.BasicForm.UserElt userElt = LANDANEX.FM.UI.BasicForm.UserElt.MultiElt;
            this.SetMouldSubjectList(userElt);
            if (this.MBPCdtAutoQueryForm.FmBpCdtConfigModel != null)
            {
                this.InitSelecConfigInfo();
            }
        }

        /// <summary>
        /// Dispatches on the clicked item's text to close, refresh, export, set up or pick a
        /// template; text matching no case does nothing, and an exception from any action is shown
        /// as an error message.
        /// </summary>
        private void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Text)
                {
                    case "关闭":
                        this.MBPCdtAutoQueryForm.Close();
                        break;

                    case "刷新":
                        this.Refresh();
                        break;

                    case "导出":
                        this.Export();
                        break;

                    case "设置":
                        this.SetMould();
                        break;

                    case "模版":
                        this.SelectMould();
                        break;
                }
            }
            catch (Exception exception)
            {
                base.ShowErrorMsg(exception.Message, exception);
            }
        }

        public LANDANEX.FM.UI.BookReport.Forms.BPCdtCrossQueryForm MBPCdtAutoQueryForm
        {
            get
            {
                return this.bpcdtautoqueryform;
            }
        }
    }
}
