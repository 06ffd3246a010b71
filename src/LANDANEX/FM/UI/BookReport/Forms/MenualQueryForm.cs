/*
 * Lays out the manual query window: a tool strip, a top row with the date range and the unposted
 * voucher option, and a spread grid that fills the rest. The grid is added first, then the top
 * panel, then the tool strip, so docking puts the strip at the very top, the panel below it and
 * the grid in the remaining space.
 */
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using LANDANEX.FM.UI.BasicForm;
using Raltetec.Tools.Controls.DateTimeEx;

namespace LANDANEX.FM.UI.BookReport.Forms
{
    /// <summary>
    /// 手工查询表：保存的 Excel 模板放在网格中，单元格公式按日期范围与是否含未记账凭证计算
    /// </summary>
    public class MenualQueryForm : FMMDIRootForm
    {
        public ToolStrip tsToolStrip;
        public ToolStripButton tsbSaveModel;
        public FpSpread grdBalance;
        public CheckBox chkCredence;
        public DateTimePickerEx datStart, datEnd;

        public MenualQueryForm()
        {
            tsToolStrip = new ToolStrip { Name = "tsToolStrip" };
            // Save starts hidden, and it is the only tool strip button kept in a field; the others
            // can be reached only through tsToolStrip.Items.
            tsbSaveModel = new ToolStripButton("保存") { Name = "tsbSaveModel", Visible = false };
            // The array order is the display order, left to right: close, refresh, save, export,
            // settings, template; these buttons get no Name.
            tsToolStrip.Items.AddRange(new ToolStripItem[] { new ToolStripButton("关闭"), new ToolStripButton("刷新"), tsbSaveModel,
                new ToolStripButton("导出"), new ToolStripButton("设置"), new ToolStripButton("模版") });
            Panel top = new Panel { Dock = DockStyle.Top, Height = 34 };
            datStart = new DateTimePickerEx { Location = new Point(80, 6), Size = new Size(110, 21) };
            datEnd = new DateTimePickerEx { Location = new Point(216, 6), Size = new Size(110, 21) };
            chkCredence = new CheckBox { Location = new Point(340, 7), AutoSize = true, Text = "包括未记账凭证" };
            top.Controls.AddRange(new Control[] { new Label { Location = new Point(10, 10), AutoSize = true, Text = "日期范围:" }, datStart,
                new Label { Location = new Point(196, 10), AutoSize = true, Text = "至" }, datEnd, chkCredence });
            grdBalance = new FpSpread { Dock = DockStyle.Fill, Name = "grdBalance" };
            Controls.Add(grdBalance);
            Controls.Add(top);
            Controls.Add(tsToolStrip);
            ClientSize = new Size(1000, 640);
        }
    }
}
