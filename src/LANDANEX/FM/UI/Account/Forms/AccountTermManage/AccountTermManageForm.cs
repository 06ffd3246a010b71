/*
 * Lays out the accounting period dialog in code: a toolbar of plain buttons and a five-column grid
 * that starts with no rows. Filling the grid and handling the buttons is left to other code.
 */
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.Account.Forms.AccountTermManage
{
    /// <summary>
    /// 会计期间管理：工具栏与期间表（0 编码，1 名称，2 开始日期，3 结束日期，4 状态）
    /// </summary>
    internal class AccountTermManageForm : FMDialogRootForm
    {
        internal ToolStrip tsToolStrip;
        internal FpSpread grdAccountTerm;

        public AccountTermManageForm()
        {
            tsToolStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Name = "tsToolStrip" };
            // Each "|" entry becomes a separator. Buttons get no Name, so they can be told apart
            // only by Text or position.
            foreach (string text in new[] { "添加", "更名", "删除", "|", "月结", "反结", "全结", "全反", "|", "帮助", "关闭" })
            {
                tsToolStrip.Items.Add(text == "|" ? (ToolStripItem)new ToolStripSeparator() : new ToolStripButton(text));
            }
            SheetView sheet = new SheetView { ColumnCount = 5, RowCount = 0 };
            string[] headers = { "期间编码", "期间名称", "开始日期", "结束日期", "状态" };
            for (int i = 0; i < headers.Length; i++)
            {
                sheet.ColumnHeader.Cells.Get(0, i).Value = headers[i];
                sheet.Columns.Get(i).Width = i == 1 ? 120F : 90F;
            }
            // Single select by whole row, so only one period is picked at a time.
            sheet.OperationMode = OperationMode.SingleSelect;
            sheet.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            grdAccountTerm = new FpSpread { Dock = DockStyle.Fill, Name = "grdAccountTerm" };
            grdAccountTerm.Sheets.Add(sheet);
            ClientSize = new Size(520, 360);
            // The grid is added before the toolbar, so the top-docked toolbar is laid out first
            // and the filled grid takes the rest.
            Controls.Add(grdAccountTerm);
            Controls.Add(tsToolStrip);
            Name = "AccountTermManageForm";
            Text = "会计期间";
        }
    }
}
