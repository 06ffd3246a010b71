/*
 * Builds the balance sheet screen in code. It has a toolbar of named buttons, a header panel with
 * a title, a selector and three info labels, and an eight-column grid that starts empty. The
 * fields are public so other code can fill the labels and rows.
 */
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using LANDANEX.FM.PlatTools.Control;
using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.BookReport.Forms
{
    /// <summary>
    /// 资产负债表 / 单位资产负债表：左半为资产部类（项目、编码、年初数、期末数），右半为负债部类，末行为两部类合计
    /// </summary>
    public class AssetDebtForm : FMMDIRootForm
    {
        public ToolStrip tsToolStrip;
        public FpSpread fpSpread1;
        public ComboBoxControl cboSubjEltSelect;
        public Label lblTitle, lblDprtName, lblMoneyUnit, lblDate;

        public AssetDebtForm()
        {
            tsToolStrip = new ToolStrip { Name = "tsToolStrip" };
            // Name equals the text, so a button can be found with Items["导出"].
            foreach (string text in new[] { "关闭", "刷新", "预览", "打印", "导出" })
                tsToolStrip.Items.Add(new ToolStripButton(text) { Name = text });
            Panel top = new Panel { Dock = DockStyle.Top, Height = 64 };
            // The title font uses the form's font family at 16 pt bold.
            lblTitle = new Label { Dock = DockStyle.Top, Height = 32, Text = "资产负债表", TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 16F, FontStyle.Bold) };
            cboSubjEltSelect = new ComboBoxControl { Location = new Point(10, 38), Size = new Size(200, 20), DropDownStyle = ComboBoxStyle.DropDownList };
            lblDprtName = new Label { Location = new Point(220, 42), AutoSize = true };
            lblDate = new Label { Location = new Point(520, 42), AutoSize = true };
            lblMoneyUnit = new Label { Location = new Point(720, 42), AutoSize = true };
            // lblTitle is added last, so it docks first at the top of the panel. The other
            // controls use absolute positions at y 38 to 42, below the 32-pixel title.
            top.Controls.AddRange(new Control[] { cboSubjEltSelect, lblDprtName, lblDate, lblMoneyUnit, lblTitle });
            SheetView sheet = new SheetView { SheetName = "Sheet1", ColumnCount = 8, RowCount = 0 };
            string[] heads = { "资产部类", "编码", "年初数", "期末数", "负债部类", "编码", "年初数", "期末数" };
            for (int i = 0; i < heads.Length; i++)
            {
                sheet.ColumnHeader.Cells.Get(0, i).Value = heads[i];
                // Widths repeat every four columns. i%4 of 0 is the item name at 180, 1 is the
                // code at 70, and 2 and 3 are amounts at 110. For example, column 5 (i%4 = 1) is
                // the 负债部类 code at 70.
                sheet.Columns.Get(i).Width = i % 4 == 0 ? 180 : i % 4 == 1 ? 70 : 110;
            }
            fpSpread1 = new FpSpread { Dock = DockStyle.Fill, Name = "fpSpread1" };
            fpSpread1.Sheets.Add(sheet);
            // Added as grid, header, toolbar, so the toolbar docks on top, the header sits under
            // it, and the grid fills the rest.
            Controls.Add(fpSpread1);
            Controls.Add(top);
            Controls.Add(tsToolStrip);
            ClientSize = new Size(1000, 600);
            Text = "资产负债表";
        }
    }
}
