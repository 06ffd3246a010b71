/*
 * Lays out the voucher query window: seven tool strip buttons named after their captions, a
 * seven-column spread that starts empty and fills the window, and saveFileDg filtered to .xls.
 */
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace LANDANEX.FM.UI.Credense.CredQuery.Forms
{
    /// <summary>
    /// 凭证查询：条件窗口查出的分录表（第 0 列为凭证 ID），凭证、导出
    /// </summary>
    internal class FMCredQueryForm : LANDANEX.FM.UI.BasicForm.FMMDIRootForm
    {
        internal ToolStrip tsToolStrip;
        internal FpSpread grdCredResult;
        internal SheetView grdCredResult_Sheet1;
        internal SaveFileDialog saveFileDg;

        public FMCredQueryForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            tsToolStrip = new ToolStrip();
            grdCredResult = new FpSpread();
            grdCredResult_Sheet1 = new SheetView();
            saveFileDg = new SaveFileDialog();
            SuspendLayout();
            foreach (string text in new[] { "查询", "预览", "打印", "凭证", "导出", "帮助", "关闭" })
            {
                tsToolStrip.Items.Add(new ToolStripButton(text) { Name = text });
            }
            grdCredResult_Sheet1.ColumnCount = 7;
            grdCredResult_Sheet1.RowCount = 0;
            grdCredResult.Sheets.Add(grdCredResult_Sheet1);
            grdCredResult.Dock = DockStyle.Fill;
            saveFileDg.Filter = "Excel 文件|*.xls";
            ClientSize = new System.Drawing.Size(760, 420);
            Controls.Add(grdCredResult);
            Controls.Add(tsToolStrip);
            Text = "凭证查询";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
