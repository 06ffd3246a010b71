using System.Windows.Forms;
using FarPoint.Win.Spread;
using LANDANEX.FM.UI.BasicForm;
using Raltetec.Tools.Controls.DateTimeEx;

namespace LANDANEX.FM.UI.TenMonth.Forms
{
    /// <summary>
    /// 旬月报：旬报/月报选择、日期范围，下方为按模板（Excel 工作簿）计算的表格（controller: TenMonthReportUIC）
    /// </summary>
    public class TenMonthReportForm : FMMDIRootForm
    {
        internal ToolStrip tsToolStrip;
        internal RadioButton rbXun, rbYue;
        internal DateTimePickerEx datStart, datEnd;
        internal FpSpread grdBalance;

        public TenMonthReportForm()
        {
            tsToolStrip = new ToolStrip();
            foreach (string text in new string[] { "关闭", "刷新", "保存", "导出", "设置" })
            {
                tsToolStrip.Items.Add(new ToolStripButton(text));
            }
            // 旬报 is checked at start. Both radio buttons sit in the same panel, so checking one
            // unchecks the other.
            rbXun = new RadioButton { Text = "旬报", Left = 20, Top = 6, AutoSize = true, Checked = true };
            rbYue = new RadioButton { Text = "月报", Left = 130, Top = 6, AutoSize = true };
            // The two pickers sit between the "日期" label at 240 and the "至" label at 416.
            datStart = new DateTimePickerEx { Left = 300, Top = 4, Width = 110 };
            datEnd = new DateTimePickerEx { Left = 450, Top = 4, Width = 110 };
            Panel query = new Panel { Dock = DockStyle.Top, Height = 30 };
            query.Controls.AddRange(new Control[] { rbXun, rbYue, new Label { Text = "日期", Left = 240, Top = 8, AutoSize = true }, datStart,
                new Label { Text = "至", Left = 416, Top = 8, AutoSize = true }, datEnd });
            grdBalance = new FpSpread { Dock = DockStyle.Fill };
            Controls.Add(grdBalance);
            Controls.Add(query);
            // Controls are added fill first, then the query panel, then the toolbar. So the
            // toolbar docks topmost, the panel docks under it, and the grid fills what is left.
            Controls.Add(tsToolStrip);
            Text = "旬月报";
            ClientSize = new System.Drawing.Size(800, 500);
        }
    }
}
