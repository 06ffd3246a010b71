/*
 * Builds the whole ledger screen in code. A top toolbar handles paper size and book switching.
 * Below it, three panels are made by one helper so they share the same query row layout, and each
 * is placed in its own bottom dock area. The panels differ only in toolbar buttons, grid columns
 * and extra check boxes. The helpers Strip, Grid and Pane return new controls and keep no state.
 */
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Infragistics.Win.UltraWinDock;
using LANDANEX.FM.UI.BasicForm;
using Raltetec.Tools.Controls.DateTimeEx;

namespace LANDANEX.FM.UI.BookReport.AcctBook.Forms
{
    /// <summary>
    /// 科目总账 / 科目明细账 / 总账余额表 (KJTotalBookUIC, KJDetailBookUIC, KJBalanceBookUIC): three panels, each with its
    /// toolbar, subject, dates and grid, docked by ultraDockManager1; the screen's own panel leaves the dock manager and fills the form.
    /// </summary>
    public class KJBookForm : FMMDIRootForm
    {
        internal ToolStrip tsToolStrip, tsTotal, tsDetail, tsBalance;
        internal ToolStripMenuItem a4ToolStripMenuItem, b5ToolStripMenuItem, tsmSubjectTotal, tsmSubjectDetail, tsmTotalBalance;
        internal Button btnSelectBalance, btnSelectTotal, btnSelectDetail;
        internal TextBox txtSubjectBalance, txtSubjectTotal, txtSubjectDetail;
        internal CheckBox chkAllSubject, chkTotal, chkDetailTotal, chkCredenceBalance, chkCredenceTotal, chkCredenceDetail;
        internal DateTimePickerEx datStartBalance, datEndBalance, datStartTotal, datEndTotal, datStartDetail, datEndDetail;
        internal FpSpread grdTotal, grdDetail, grdTlBalance;
        internal Panel pnlTotalBalance, pnlSubjectTotal, pnlSubjectDetail;
        internal UltraDockManager ultraDockManager1;

        public KJBookForm()
        {
            // Only A4 starts checked. These items have no CheckOnClick, so their checks change
            // only in code.
            a4ToolStripMenuItem = new ToolStripMenuItem("A4") { Checked = true };
            b5ToolStripMenuItem = new ToolStripMenuItem("B5");
            tsmSubjectTotal = new ToolStripMenuItem("科目总账");
            tsmSubjectDetail = new ToolStripMenuItem("科目明细账");
            tsmTotalBalance = new ToolStripMenuItem("总账余额表");
            // The top toolbar reads 刷新 预览 打印 全打 导出, then the 纸张 and 账簿 drop-downs, then 关闭.
            tsToolStrip = Strip("全打", "导出");
            ToolStripDropDownButton paper = new ToolStripDropDownButton("纸张"), book = new ToolStripDropDownButton("账簿");
            paper.DropDownItems.AddRange(new ToolStripItem[] { a4ToolStripMenuItem, b5ToolStripMenuItem });
            book.DropDownItems.AddRange(new ToolStripItem[] { tsmSubjectTotal, tsmSubjectDetail, tsmTotalBalance });
            tsToolStrip.Items.Add(paper);
            tsToolStrip.Items.Add(book);
            tsToolStrip.Items.Add("关闭");

            // The total and detail ledgers share these eight columns; the balance grid has its own
            // ten.
            string[] ledger = { "月", "日", "凭证号", "摘要", "借方金额", "贷方金额", "方向", "余额" };
            // Assignments inside the argument list fill tsTotal, grdTotal and chkDetailTotal
            // before Pane runs, and the out parameters fill the query controls, so every control
            // of the panel is reachable through a field.
            pnlSubjectTotal = Pane(tsTotal = Strip("全打", "关闭"), "科目总账", out txtSubjectTotal, out btnSelectTotal, out datStartTotal, out datEndTotal,
                out chkCredenceTotal, grdTotal = Grid(ledger), chkDetailTotal = new CheckBox { Text = "包含记账明细" });
            pnlSubjectDetail = Pane(tsDetail = Strip("全打", "关闭"), "科目明细账", out txtSubjectDetail, out btnSelectDetail, out datStartDetail, out datEndDetail,
                out chkCredenceDetail, grdDetail = Grid(ledger));
            // The two extra check boxes land at x 720 and 840 in the query row.
            pnlTotalBalance = Pane(tsBalance = Strip("关闭"), "总账余额表", out txtSubjectBalance, out btnSelectBalance, out datStartBalance, out datEndBalance,
                out chkCredenceBalance, grdTlBalance = Grid("科目编码", "科目名称", "方向", "期初余额", "本期借方发生", "本期贷方发生", "累计借方发生", "累计贷方发生", "方向", "期末余额"),
                chkAllSubject = new CheckBox { Text = "全部科目" }, chkTotal = new CheckBox { Text = "只显示总账科目" });

            Controls.Add(tsToolStrip);
            // HostControl is the form, so the dock areas attach to it.
            ultraDockManager1 = new UltraDockManager(null) { HostControl = this };
            // BeginInit and EndInit bracket the additions so the dock manager applies them
            // together.
            ultraDockManager1.BeginInit();
            foreach (Panel p in new[] { pnlSubjectTotal, pnlSubjectDetail, pnlTotalBalance })
            {
                // Each panel gets its own bottom area 220 pixels high, keyed by new GUIDs. The
                // pane title is the panel Name, for example 科目总账.
                DockAreaPane area = new DockAreaPane(DockedLocation.DockedBottom, System.Guid.NewGuid()) { Size = new Size(900, 220) };
                area.Panes.Add(new DockableControlPane(System.Guid.NewGuid(), System.Guid.Empty, 0, System.Guid.Empty, 0) { Control = p, Text = p.Name });
                ultraDockManager1.DockAreas.Add(area);
            }
            ultraDockManager1.EndInit();
            Text = "账簿";
            ClientSize = new Size(900, 560);
        }

        /// <summary>A toolbar with 刷新 预览 打印 and the given items.</summary>
        private static ToolStrip Strip(params string[] more)
        {
            ToolStrip s = new ToolStrip();
            // Every toolbar starts with 刷新 预览 打印; for example, Strip("关闭") yields four buttons.
            foreach (string t in new[] { "刷新", "预览", "打印" }) s.Items.Add(t);
            foreach (string t in more) s.Items.Add(t);
            return s;
        }

        private static FpSpread Grid(params string[] heads)
        {
            // With DataAutoHeadings off, the typed headers stay when a data source is bound.
            SheetView sheet = new SheetView { ColumnCount = heads.Length, DataAutoHeadings = false, DataAutoCellTypes = false };
            for (int i = 0; i < heads.Length; i++) sheet.ColumnHeader.Cells[0, i].Text = heads[i];
            FpSpread grid = new FpSpread { Dock = DockStyle.Fill };
            grid.Sheets.Add(sheet);
            return grid;
        }

        /// <summary>
        /// Builds one panel and adds the grid, query row, title and toolbar in that order. With
        /// docking, the toolbar ends on top, then the title, then the query row, and the grid fills
        /// the rest.
        /// </summary>
        private static Panel Pane(ToolStrip strip, string name, out TextBox subject, out Button select, out DateTimePickerEx start, out DateTimePickerEx end,
            out CheckBox credence, FpSpread grid, params CheckBox[] more)
        {
            subject = new TextBox { Left = 50, Top = 5, Width = 200 };
            select = new Button { Text = "...", Left = 252, Top = 4, Width = 26, Height = 23 };
            start = new DateTimePickerEx { Left = 350, Top = 5, Width = 110 };
            end = new DateTimePickerEx { Left = 480, Top = 5, Width = 110 };
            // credence is the 包括未记账凭证 box that every panel has.
            credence = new CheckBox { Text = "包括未记账凭证", Left = 600, Top = 5, AutoSize = true };
            Panel query = new Panel { Dock = DockStyle.Top, Height = 30 };
            query.Controls.AddRange(new Control[] { new Label { Text = "科目：", Left = 8, Top = 8, AutoSize = true }, subject, select,
                new Label { Text = "日期：", Left = 300, Top = 8, AutoSize = true }, start, new Label { Text = "至", Left = 464, Top = 8, AutoSize = true }, end, credence });
            for (int i = 0; i < more.Length; i++)
            {
                // Extra boxes step 120 pixels from x 720: the first at 720, the second at 840.
                more[i].Left = 720 + i * 120;
                more[i].Top = 5;
                more[i].AutoSize = true;
                query.Controls.Add(more[i]);
            }
            // Name is the book title, which is reused as the dock pane text.
            Panel p = new Panel { Name = name, Dock = DockStyle.Fill };
            p.Controls.Add(grid);
            p.Controls.Add(query);
            p.Controls.Add(new Label { Text = name, Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(SystemFonts.DefaultFont.FontFamily, 14F) });
            p.Controls.Add(strip);
            return p;
        }
    }
}
