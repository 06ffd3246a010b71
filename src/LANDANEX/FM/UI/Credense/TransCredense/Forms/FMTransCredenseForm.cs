using System.Windows.Forms;
using FarPoint.Win.Spread;
using Infragistics.Win.UltraWinEditors;

namespace LANDANEX.FM.UI.Credense.TransCredense.Forms
{
    /// <summary>
    /// 年终转账：来源科目与其余额（fpSpread1），所选科目的辅助项明细（fpSpread2），转入科目、方式与凭证类别
    /// </summary>
    internal class FMTransCredenseForm : LANDANEX.FM.UI.BasicForm.FMMDIRootForm
    {
        internal ToolStrip tsToolStrip;
        internal ToolStripButton tsbMakeCred;
        internal UltraTextEditor txtConvrtSubj;
        internal Button btnSelect;
        internal FpSpread fpSpread1;
        internal FpSpread fpSpread2;
        internal ComboBox cmbType;
        internal ComboBox cmbStyle;
        internal ComboBox cmbPayType;
        internal ComboBox cmbCredType;
        internal Label lbPayType;

        public FMTransCredenseForm()
        {
            InitializeComponent();
        }

        private static ComboBox Combo(int x, int y, int w, params string[] items)
        {
            ComboBox c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            c.SetBounds(x, y, w, 21);
            c.Items.AddRange(items);
            return c;
        }

        private static Label Caption(string text, int x, int y)
        {
            return new Label { Text = text, AutoSize = true, Left = x, Top = y + 4 };
        }

        private void InitializeComponent()
        {
            tsToolStrip = new ToolStrip();
            tsbMakeCred = new ToolStripButton("制证") { Name = "制证" };
            tsToolStrip.Items.Add(tsbMakeCred);
            tsToolStrip.Items.Add(new ToolStripButton("关闭") { Name = "关闭" });
            Panel top = new Panel { Dock = DockStyle.Top, Height = 64 };
            cmbType = Combo(70, 6, 150, "增加累计", "减少累计", "费用结转", "本年盈余转入累计盈余", "应付款转负债");
            cmbStyle = Combo(290, 6, 100, "一借一贷", "一借多贷");
            cmbCredType = Combo(460, 6, 100);
            txtConvrtSubj = new UltraTextEditor();
            txtConvrtSubj.ButtonsRight.Add(new Infragistics.Win.UltraWinEditors.EditorButton());
            txtConvrtSubj.SetBounds(70, 34, 240, 21);
            btnSelect = new Button { Text = "选择科目" };
            btnSelect.SetBounds(320, 33, 80, 23);
            lbPayType = Caption("支付方式", 410, 34);
            cmbPayType = Combo(470, 34, 90, "全部", "直接支付", "授权支付");
            top.Controls.AddRange(new Control[] { Caption("转账类型", 8, 6), cmbType, Caption("方式", 250, 6), cmbStyle, Caption("凭证类别", 400, 6), cmbCredType,
                Caption("转入科目", 8, 34), txtConvrtSubj, btnSelect, lbPayType, cmbPayType });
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
            fpSpread2.Sheets.Add(new SheetView { ColumnCount = 1 });
            ClientSize = new System.Drawing.Size(760, 480);
            Controls.Add(fpSpread1);
            Controls.Add(fpSpread2);
            Controls.Add(top);
            Controls.Add(tsToolStrip);
            Text = "年终转账";
        }
    }
}
