/*
 * Lays out the voucher template item editor: a tool strip of seven buttons, each named after its
 * caption, and a spread whose six fixed columns include a hidden ID, a hidden template column and
 * a locked sequence column. OnAllSaved raises ItemAndParentAllSaved with the new template ID when
 * a handler is attached.
 */
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using LANDANEX.FM.Model.Credense.CredMould;

namespace LANDANEX.FM.UI.Credense.CredMould.Forms
{
    /// <summary>
    /// 凭证模板明细：列 0-5 为分录 ID、模板 ID、序号、会计科目、摘要、借贷方向，其后为辅助核算列（由控制器加上）
    /// </summary>
    internal class FMCredMouldItemForm : LANDANEX.FM.UI.BasicForm.FMDialogRootForm
    {
        internal ToolStrip tsToolStrip;
        internal FpSpread drdCredMouldItem;
        internal SheetView drdCredMouldItem_Sheet1;
        internal Button btnSelect;

        /// <summary>模板与分录都保存后通知新模板 ID</summary>
        internal delegate void AllSavedEventHandler(int NewID);

        internal event AllSavedEventHandler ItemAndParentAllSaved;

        /// <summary>凭证模板</summary>
        internal FMCredMouldModel CredMouldModel { get; set; }

        public FMCredMouldItemForm()
        {
            InitializeComponent();
        }

        internal void OnAllSaved(int newID)
        {
            // The null check lets OnAllSaved be called when there are no subscribers without
            // throwing.
            if (ItemAndParentAllSaved != null)
            {
                ItemAndParentAllSaved(newID);
            }
        }

        private void InitializeComponent()
        {
            tsToolStrip = new ToolStrip();
            drdCredMouldItem = new FpSpread();
            drdCredMouldItem_Sheet1 = new SheetView();
            btnSelect = new Button();
            SuspendLayout();
            foreach (string text in new[] { "清除", "插入行", "删除行", "保存", "整理", "帮助", "关闭" })
            {
                tsToolStrip.Items.Add(new ToolStripButton(text) { Name = text });
            }
            drdCredMouldItem_Sheet1.ColumnCount = 6;
            drdCredMouldItem_Sheet1.RowCount = 1;
            string[] heads = { "ID", "模板", "序号", "会计科目", "摘要", "借贷方向" };
            int[] widths = { 40, 40, 40, 200, 200, 70 };
            for (int i = 0; i < 6; i++)
            {
                drdCredMouldItem_Sheet1.ColumnHeader.Cells[0, i].Text = heads[i];
                drdCredMouldItem_Sheet1.Columns[i].Width = widths[i];
            }
            drdCredMouldItem_Sheet1.Columns[0].Visible = false;
            drdCredMouldItem_Sheet1.Columns[1].Visible = false;
            drdCredMouldItem_Sheet1.Columns[2].Locked = true;
            drdCredMouldItem_Sheet1.Columns[5].CellType = new ComboBoxCellType() { Items = new[] { "借", "贷" } };
            drdCredMouldItem.Sheets.Add(drdCredMouldItem_Sheet1);
            drdCredMouldItem.Dock = DockStyle.Fill;
            btnSelect.Text = "…";
            btnSelect.Size = new System.Drawing.Size(20, 18);
            ClientSize = new System.Drawing.Size(760, 360);
            Controls.Add(btnSelect);
            Controls.Add(drdCredMouldItem);
            Controls.Add(tsToolStrip);
            Text = "凭证模板明细";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
