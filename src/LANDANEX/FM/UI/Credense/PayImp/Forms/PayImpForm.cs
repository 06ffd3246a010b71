using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.UI.Credense.PayImp.UIC;

namespace LANDANEX.FM.UI.Credense.PayImp.Forms
{
    /// <summary>
    /// 支付数据导入：按导入规则列出支付单据，自动生成凭证、排除
    /// </summary>
    internal class PayImpForm : FMMDIRootForm
    {
        internal PayImpUIC PayImpUIC { get; set; }

        internal ToolStrip tsToolStrip;
        internal ToolStripButton tsbMakeCred;
        internal FpSpread grdVoucher;
        internal FpSpread grdConditionList;
        internal FpSpread grdMainVoucher;
        internal FpSpread grdDetailVoucher;
        internal FpSpread grdAddInfo;
        internal UltraGroupBox grpMainVoucher;
        internal UltraGroupBox grpDetailVoucher;
        internal UltraDateTimeEditor startdateText;
        internal UltraDateTimeEditor enddateText;
        internal DateTimePicker dtpMakeDate;
        internal NumericUpDown udAppNum;
        internal ComboBox cmbCredType;
        internal ComboBox cmbCredStyle;
        internal UltraTextEditor txtAbst;
        internal UltraTextEditor txtDebit;
        internal UltraTextEditor txtCebit;
        internal CheckBox chkMakeOne;
        internal CheckBox chkISUndoVm;
        internal CheckBox checkBox1;
        internal RadioButton radNotImp;
        internal RadioButton radExclude;
        internal RadioButton radImp;
        internal Button btnSelect;

        public PayImpForm()
        {
            InitializeComponent();
        }

        private static FpSpread Grid(int columns, params string[] headers)
        {
            FpSpread grid = new FpSpread { Dock = DockStyle.Fill };
            SheetView sheet = new SheetView { ColumnCount = columns, RowCount = 0 };
            for (int i = 0; i < headers.Length; i++)
            {
                sheet.ColumnHeader.Cells[0, i].Text = headers[i];
            }
            grid.Sheets.Add(sheet);
            return grid;
        }

        private static UltraTextEditor Picker(string name)
        {
            UltraTextEditor editor = new UltraTextEditor { Name = name, Width = 150, ReadOnly = true };
            editor.ButtonsRight.Add(new EditorButton());
            return editor;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.tsToolStrip = new ToolStrip();
            this.tsbMakeCred = new ToolStripButton("制证");
            this.tsToolStrip.Items.Add(new ToolStripButton("查询"));
            this.tsToolStrip.Items.Add(this.tsbMakeCred);
            foreach (string text in new[] { "全选", "全清", "排除", "日志", "关闭" })
            {
                this.tsToolStrip.Items.Add(new ToolStripButton(text));
            }

            this.grdVoucher = Grid(2, "规则", "单据");
            this.grdConditionList = Grid(2, "条件要素", "条件值");
            this.grdMainVoucher = Grid(1);
            this.grdDetailVoucher = Grid(1);
            this.grdAddInfo = Grid(8, "单据号", "凭证类别", "附单据数", "制证日期", "凭证风格", "摘要", "借方科目", "贷方科目");
            this.grdAddInfo.ActiveSheet.Columns[3].CellType = new FarPoint.Win.Spread.CellType.DateTimeCellType
            {
                DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined,
                UserDefinedFormat = "yyyy-MM-dd"
            };
            this.grpMainVoucher = new UltraGroupBox { Text = "主单", Dock = DockStyle.Fill };
            this.grpMainVoucher.Controls.Add(this.grdMainVoucher);
            this.grpDetailVoucher = new UltraGroupBox { Text = "细单", Dock = DockStyle.Bottom, Height = 150 };
            this.grpDetailVoucher.Controls.Add(this.grdDetailVoucher);

            this.startdateText = new UltraDateTimeEditor { Width = 110 };
            this.enddateText = new UltraDateTimeEditor { Width = 110 };
            this.dtpMakeDate = new DateTimePicker { Width = 110, Format = DateTimePickerFormat.Short };
            this.udAppNum = new NumericUpDown { Width = 50, Minimum = 1, Value = 1 };
            this.cmbCredType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 90 };
            this.cmbCredStyle = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 90 };
            this.cmbCredStyle.Items.AddRange(new object[] { "一贷一借", "一贷多借", "多贷多借", "多贷一借" });
            this.txtAbst = Picker("txtAbst");
            this.txtDebit = Picker("txtDebit");
            this.txtCebit = Picker("txtCebit");
            this.chkMakeOne = new CheckBox { Text = "合并生成一张凭证", AutoSize = true };
            this.chkISUndoVm = new CheckBox { Text = "冲销", AutoSize = true };
            this.checkBox1 = new CheckBox { Text = "仅本人账户", AutoSize = true };
            this.radNotImp = new RadioButton { Text = "未导入", Checked = true, AutoSize = true };
            this.radExclude = new RadioButton { Text = "排除", AutoSize = true };
            this.radImp = new RadioButton { Text = "已导入", AutoSize = true };
            this.btnSelect = new Button { Text = "选择" };

            FlowLayoutPanel dates = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 90 };
            dates.Controls.AddRange(new Control[] { new Label { Text = "起始日期", AutoSize = true }, this.startdateText,
                new Label { Text = "截止日期", AutoSize = true }, this.enddateText, this.radNotImp, this.radExclude, this.radImp });
            SplitContainer left = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            left.Panel1.Controls.Add(this.grdVoucher);
            left.Panel2.Controls.Add(this.grdConditionList);
            left.Panel2.Controls.Add(dates);

            FlowLayoutPanel options = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 64 };
            options.Controls.AddRange(new Control[] {
                new Label { Text = "凭证类别", AutoSize = true }, this.cmbCredType,
                new Label { Text = "凭证风格", AutoSize = true }, this.cmbCredStyle,
                new Label { Text = "制证日期", AutoSize = true }, this.dtpMakeDate,
                new Label { Text = "附单据数", AutoSize = true }, this.udAppNum,
                new Label { Text = "摘要", AutoSize = true }, this.txtAbst,
                new Label { Text = "借方科目", AutoSize = true }, this.txtDebit,
                new Label { Text = "贷方科目", AutoSize = true }, this.txtCebit,
                this.chkMakeOne, this.chkISUndoVm, this.checkBox1, this.btnSelect });
            Panel addInfo = new Panel { Dock = DockStyle.Bottom, Height = 200 };
            addInfo.Controls.Add(this.grdAddInfo);
            addInfo.Controls.Add(options);

            SplitContainer main = new SplitContainer { Dock = DockStyle.Fill, Size = new Size(1000, 600), FixedPanel = FixedPanel.Panel1, SplitterDistance = 260 };
            main.Panel1.Controls.Add(left);
            main.Panel2.Controls.Add(this.grpMainVoucher);
            main.Panel2.Controls.Add(this.grpDetailVoucher);
            main.Panel2.Controls.Add(addInfo);

            this.ClientSize = new Size(1000, 640);
            this.Controls.Add(main);
            this.Controls.Add(this.tsToolStrip);
            this.Text = "支付数据导入";
            this.ResumeLayout(false);
        }
    }
}
