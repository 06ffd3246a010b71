/*
 * Lays out the voucher rule window: four tool strip buttons named after their captions, and a
 * spread with a five-column sheet: code, rule, yes/no, value and ID.
 */
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace LANDANEX.FM.UI.Credense.CredRule.Forms
{
    /// <summary>
    /// 凭证规则：编码、名称、是/否、文本值与隐藏的规则 ID
    /// </summary>
    internal class CredRuleForm : LANDANEX.FM.UI.BasicForm.FMMDIRootForm
    {
        internal ToolStrip tsToolStrip;
        internal FpSpread grdCredRule;

        public CredRuleForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            tsToolStrip = new ToolStrip();
            grdCredRule = new FpSpread();
            SuspendLayout();
            foreach (string text in new[] { "保存", "刷新", "帮助", "关闭" })
            {
                tsToolStrip.Items.Add(new ToolStripButton(text) { Name = text });
            }
            SheetView sheet = new SheetView();
            sheet.ColumnCount = 5;
            string[] heads = { "编码", "规则", "是否", "值", "ID" };
            int[] widths = { 120, 240, 60, 120, 40 };
            for (int i = 0; i < 5; i++)
            {
                sheet.ColumnHeader.Cells[0, i].Text = heads[i];
                sheet.Columns[i].Width = widths[i];
            }
            grdCredRule.Sheets.Add(sheet);
            grdCredRule.Dock = DockStyle.Fill;
            ClientSize = new System.Drawing.Size(640, 360);
            Controls.Add(grdCredRule);
            Controls.Add(tsToolStrip);
            Text = "凭证规则";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
