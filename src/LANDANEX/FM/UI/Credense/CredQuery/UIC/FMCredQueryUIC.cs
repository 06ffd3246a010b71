/*
 * Runs a query window: toolbar clicks are dispatched by item text, a reusable condition dialog
 * supplies the result table, and grdCredResult shows it. QueryCredense opens the condition dialog
 * and, on OK, binds its M_Data to the grid. GetCredense is reached from the toolbar or a cell
 * double-click; it reads the ID in column 0 of the active row and passes it to
 * CredenseBaseUIC.ShowOneCredense. EmpFile writes the grid to an Excel file. Each action catches
 * its own exceptions and reports them through ShowErrorMsg.
 */
using System;
using System.Collections.Generic;
using LANDANEX.FM.UI.BasicUIC;
using System.Windows.Forms;
using System.Data;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using LANDANEX.FM.UI.Credense.CredQuery.Forms;
using LANDANEX.FM.UI.Credense.Credense.UIC;
using LANDANEX.FM.Model.SubjElement;


namespace LANDANEX.FM.UI.Credense.CredQuery.UIC
{
    internal class FMCredQueryUIC : FMCredBaseUIC
    {
        public FMCredQueryUIC(FMCredQueryForm bussnessForm)
            : base(bussnessForm)
        {
            mFMCredQueryForm = bussnessForm;
            // Both handlers are wired here, so every toolbar click and grid double-click on this
            // form goes through this instance.
            this.mFMCredQueryForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(this.tlmMainToolBar_ToolClick);//工具栏
            this.mFMCredQueryForm.grdCredResult.CellDoubleClick += new CellClickEventHandler(grdCredResult_CellDoubleClick);
        }

        internal override void OnFormLoad(EventArgs e)
        {

        }
        void grdCredResult_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            this.GetCredense();
        }
        void tlmMainToolBar_ToolClick(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Items are matched by their displayed text, so renaming a toolbar item stops its
                // action. Unmatched items fall to default and do nothing.
                switch (e.ClickedItem.Text)
                {
                    case "查询":
                        this.QueryCredense();
                        break;
                    case "预览":
                        break;
                    case "打印":
                        break;
                    case "凭证":
                        this.GetCredense();
                        break;
                    case "导出":
                        this.EmpFile();
                        break;
                    case "帮助":
                        break;
                    case "关闭":
                        mFMCredQueryForm.Close();
                        break;
                    default: break;
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg("单击工具栏时出现异常！", ex);
            }
        }

        #region 属性
        private DataTable m_Data;
        private FMCredQueryForm mFMCredQueryForm;
        private FMCredQueryConForm mfmqueryconform;
        private FMCredQueryConUIC mfmqueryuic;

        internal FMCredQueryForm MFmCredQueryForm
        {
            get { return mFMCredQueryForm; }
        }

        internal FMCredQueryConForm MFMQueryconForm
        {
            set { mfmqueryconform = value; }
            get { return mfmqueryconform; }
        }

        internal FMCredQueryConUIC MFMQueryuic
        {
            set { mfmqueryuic = value; }
            get { return mfmqueryuic; }
        }

        #endregion

        #region 动作
        private void QueryCredense()
        {
            try
            {
                // The condition form and its UIC are created together on the first query and
                // reused afterwards, so later queries reopen the same dialog instance. Both
                // properties must be set as a pair, because uicQuery is read after the dialog
                // closes.
                if (MFMQueryconForm == null)
                {
                    MFMQueryconForm = new FMCredQueryConForm();
                    MFMQueryuic = new FMCredQueryConUIC(MFMQueryconForm);
                }

                FMCredQueryConForm frmQuery = MFMQueryconForm;
                FMCredQueryConUIC uicQuery = MFMQueryuic;
                if (frmQuery.ShowDialog() == DialogResult.OK)
                {
                    // Results are taken only when the dialog returns OK. Cancelling leaves the
                    // grid's current data source in place.
                    m_Data = uicQuery.M_Data;
                    InitTableHead(uicQuery.M_EltList);
                    MFmCredQueryForm.grdCredResult.DataSource = m_Data;
                }
            }
            catch (Exception exc)
            {
                ShowErrorMsg("查询凭证信息时出现异常！", exc);
            }
        }

        private void InitTableHead(List<LANDANEX.FM.Model.SubjElement.FMElementModel> list)
        {
            try
            {
                //初始化凭证表头
                if (list != null && list.Count > 0)
                {
                    // Only the column count is set here. Any non-empty element list gives seven
                    // columns, and a null or empty list leaves the sheet unchanged.
                    mFMCredQueryForm.grdCredResult.ActiveSheet.ColumnCount = 7;
                }
            }
            catch (Exception exc)
            {
                ShowErrorMsg("初始化表头时发生错误！", exc);
            }
        }

        private void GetCredense()
        {
            try
            {
                // A cell text of "0" is skipped. A non-numeric value makes int.Parse throw, and
                // the catch below reports it.
                int nSelRow = mFMCredQueryForm.grdCredResult.ActiveSheet.ActiveRowIndex;
                if (mFMCredQueryForm.grdCredResult_Sheet1.RowCount > 0 && mFMCredQueryForm.grdCredResult.ActiveSheet.Cells[nSelRow, 0].Text != "0")
                {
                    CredenseBaseUIC.ShowOneCredense(int.Parse(mFMCredQueryForm.grdCredResult.ActiveSheet.Cells[nSelRow, 0].Text));
                }
            }
            catch (Exception exc)
            {
                ShowErrorMsg("显示凭证信息时出现异常！", exc);
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void EmpFile()
        {
            try
            {
                if (this.mFMCredQueryForm.saveFileDg.ShowDialog() == DialogResult.OK)
                {
                    // Only custom column headers are written with the cells. The success message
                    // follows only a completed save, because an exception jumps to the catch.
                    mFMCredQueryForm.grdCredResult.SaveExcel(this.mFMCredQueryForm.saveFileDg.FileName, IncludeHeaders.ColumnHeadersCustomOnly);
                    ShowInformationMsg("导出文件成功！");
                }
            }
            catch (Exception exc)
            {
                this.ShowErrorMsg("导出凭证信息时出现异常！", exc);
            }
        }
        #endregion
    }
}
