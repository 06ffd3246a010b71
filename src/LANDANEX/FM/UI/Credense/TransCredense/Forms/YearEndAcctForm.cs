using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace LANDANEX.FM.UI.Credense.TransCredense.Forms
{
    /// <summary>
    /// 年结：资产、负债、净资产科目的余额（fpSpread1）与所选科目的辅助项余额（fpSpread2）
    /// </summary>
    internal class YearEndAcctForm : LANDANEX.FM.UI.BasicForm.FMMDIRootForm
    {
        internal ToolStrip tsToolStrip;
        internal FpSpread fpSpread1;
        internal FpSpread fpSpread2;

        public YearEndAcctForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            tsToolStrip = new ToolStrip();
            foreach (string text in new[] { "余额", "年结", "反结", "关闭" })
            {
                tsToolStrip.Items.Add(new ToolStripButton(text) { Name = text });
            }
            fpSpread1 = new FpSpread { Dock = DockStyle.Fill };
            SheetView sheet = new SheetView { ColumnCount = 9 };
            string[] heads = { "ID", "科目编码", "科目名称", "方向", "期初余额", "借方累计", "贷方累计", "方向", "期末余额" };
            for (int i = 0; i < heads.Length; i++)
            {
                sheet.ColumnHeader.Cells[0, i].Text = heads[i];
            }
            sheet.Columns[0].Visible = false;
            fpSpread1.Sheets.Add(sheet);
            fpSpread2 = new FpSpread { Dock = DockStyle.Bottom, Height = 160 };
            fpSpread2.Sheets.Add(new SheetView { ColumnCount = 2 });
            ClientSize = new System.Drawing.Size(760, 480);
            Controls.Add(fpSpread1);
            Controls.Add(fpSpread2);
            Controls.Add(tsToolStrip);
            Text = "年结";
        }
    }
}
