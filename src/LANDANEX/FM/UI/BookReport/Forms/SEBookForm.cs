/*
 * Extends the report base form with a print-all button, an A4/B5 paper menu, a beige filter panel
 * and an eight-column book sheet. onlyshow, credense and the string fields are only declared, for
 * other code to set.
 */
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.PlatTools.Control;
using LANDANEX.FM.UI.BasicForm;
using Raltetec.Tools.Controls.DateTimeEx;

namespace LANDANEX.FM.UI.BookReport.Forms
{
    /// <summary>
    /// 辅助总账 / 辅助明细账：核算项、科目与日期范围，账簿网格（月、日、凭证号、摘要、借方、贷方、方向、余额）；
    /// onlyshow 时只显示传入的核算项与科目（由汇总表双击打开）
    /// </summary>
    public class SEBookForm : ReportBaseForm
    {
        public ToolStripMenuItem a4ToolStripMenuItem;
        public ToolStripMenuItem b5ToolStripMenuItem;
        public Label lblTitle, lbSelectEltName, lblSubject, lblDate, label3;
        public ComboBoxControl cboSubjEltSelect, cboSubjectList;
        public CheckBox chkCredence, chkValue;
        public DateTimePickerEx datStart, datEnd;
        public FpSpread grdBalance;
        public SheetView grdReport;

        public bool onlyshow, credense;
        public string itemcode, subjcode, rqstart, rqend;
        public FMElementModel fmelementmodel;

        public SEBookForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fill panel is brought to the front, so it is docked last and fills only the space
        /// left by controls the base form docks.
        /// </summary>
        private void InitializeComponent()
        {
            tsToolStrip.Items.Insert(4, new ToolStripButton("全打") { Name = "全打" });
            a4ToolStripMenuItem = new ToolStripMenuItem("A4") { Checked = true };
            b5ToolStripMenuItem = new ToolStripMenuItem("B5");
            ToolStripDropDownButton paper = new ToolStripDropDownButton("纸张");
            paper.DropDownItems.AddRange(new ToolStripItem[] { a4ToolStripMenuItem, b5ToolStripMenuItem });
            tsToolStrip.Items.Add(paper);

            Panel top = new Panel { Dock = DockStyle.Top, Height = 90, BackColor = Color.Beige };
            lblTitle = new Label { Dock = DockStyle.Top, Height = 32, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 16F, FontStyle.Bold) };
            lbSelectEltName = new Label { Location = new Point(10, 40), AutoSize = true, Text = "辅助项:" };
            cboSubjEltSelect = new ComboBoxControl { Location = new Point(90, 37), Size = new Size(200, 20), DropDownStyle = ComboBoxStyle.DropDownList };
            lblSubject = new Label { Location = new Point(300, 40), AutoSize = true, Text = "科目:" };
            cboSubjectList = new ComboBoxControl { Location = new Point(340, 37), Size = new Size(200, 20), DropDownStyle = ComboBoxStyle.DropDownList };
            lblDate = new Label { Location = new Point(10, 66), AutoSize = true, Text = "日期范围:" };
            datStart = new DateTimePickerEx { Location = new Point(90, 63), Size = new Size(110, 21) };
            label3 = new Label { Location = new Point(206, 66), AutoSize = true, Text = "至" };
            datEnd = new DateTimePickerEx { Location = new Point(228, 63), Size = new Size(110, 21) };
            chkCredence = new CheckBox { Location = new Point(350, 64), AutoSize = true, Text = "包括未记账凭证" };
            chkValue = new CheckBox { Location = new Point(480, 64), AutoSize = true, Text = "显示零值" };
            top.Controls.AddRange(new Control[] { lbSelectEltName, cboSubjEltSelect, lblSubject, cboSubjectList, lblDate, datStart, label3, datEnd, chkCredence, chkValue, lblTitle });

            grdReport = new SheetView { SheetName = "Sheet1", ColumnCount = 8, RowCount = 0, DataAutoHeadings = false, DataAutoCellTypes = false, DataAutoSizeColumns = false };
            string[] heads = { "月", "日", "凭证号", "摘要", "借方", "贷方", "方向", "余额" };
            float[] widths = { 36, 36, 90, 240, 110, 110, 40, 110 };
            for (int i = 0; i < heads.Length; i++)
            {
                grdReport.ColumnHeader.Cells.Get(0, i).Value = heads[i];
                grdReport.Columns.Get(i).Width = widths[i];
            }
            grdBalance = new FpSpread { Dock = DockStyle.Fill, Name = "grdBalance" };
            grdBalance.Sheets.Add(grdReport);

            Panel fill = new Panel { Dock = DockStyle.Fill };
            fill.Controls.Add(grdBalance);
            fill.Controls.Add(top);
            Controls.Add(fill);
            fill.BringToFront();
            ClientSize = new Size(1000, 640);
            Text = "辅助账";
        }
    }
}
