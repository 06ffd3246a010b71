using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Infragistics.Win.UltraWinEditors;

namespace LANDANEX.FM.UI.OwnFund.Forms
{
    /// <summary>
    /// 往来资金类别：类别列表与所选类别的字段（科目、付款账户经选择按钮填入）
    /// </summary>
    internal class OwnFundTypeForm : LANDANEX.FM.UI.BasicForm.FMMDIRootForm
    {
        internal ToolStrip tsToolStrip;
        internal FpSpread fpBankSubject;
        internal UltraTextEditor txtDSubject, txtCSubject, txtPayAccount;
        internal TextBox txtOwnfundTypeID, txtACCTID, txtOwnTypeCode, txtOwnTypeName, txtTitleName, txtVoucherBM, txtDetailBM;
        internal ComboBox comDcType, comDcContral, comSubject, comAccount;

        public OwnFundTypeForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            tsToolStrip = new ToolStrip();
            fpBankSubject = new FpSpread();
            Panel fields = new Panel { Dock = DockStyle.Bottom, Height = 150 };
            SuspendLayout();
            foreach (string text in new[] { "新建", "修改", "删除", "刷新", "保存", "取消", "关闭" })
            {
                tsToolStrip.Items.Add(new ToolStripButton(text) { Name = text });
            }
            SheetView sheet = new SheetView();
            string[] heads = { "ID", "账套", "编号", "名称", "收付类型", "借方科目", "贷方科目", "付款账户", "科目显示", "账户显示", "单据编号规则", "明细编号规则" };
            sheet.ColumnCount = heads.Length;
            for (int i = 0; i < heads.Length; i++)
            {
                sheet.ColumnHeader.Cells[0, i].Text = heads[i];
                sheet.Columns[i].Width = i < 2 ? 40 : 100;
            }
            sheet.OperationMode = OperationMode.SingleSelect;
            fpBankSubject.Sheets.Add(sheet);
            fpBankSubject.Dock = DockStyle.Fill;

            int n = 0;
            txtOwnfundTypeID = Field(fields, "类别ID", new TextBox(), ref n);
            txtACCTID = Field(fields, "账套", new TextBox(), ref n);
            txtOwnTypeCode = Field(fields, "类别编号", new TextBox(), ref n);
            txtOwnTypeName = Field(fields, "类别名称", new TextBox(), ref n);
            txtTitleName = Field(fields, "标题", new TextBox(), ref n);
            comDcType = Field(fields, "收付类型", Combo("收款", "付款", "转账"), ref n);
            comDcContral = Field(fields, "金额控制", Combo("不控制", "控制"), ref n);
            txtDSubject = Field(fields, "借方科目", Picker(), ref n);
            txtCSubject = Field(fields, "贷方科目", Picker(), ref n);
            txtPayAccount = Field(fields, "付款账户", Picker(), ref n);
            comSubject = Field(fields, "科目显示", Combo("不显示科目", "显示借方科目", "显示贷方科目", "显示全部科目"), ref n);
            comAccount = Field(fields, "账户显示", Combo("不显示账户", "显示收款账户", "显示付款账户", "显示全部账户"), ref n);
            txtVoucherBM = Field(fields, "单据编号规则", new TextBox(), ref n);
            txtDetailBM = Field(fields, "明细编号规则", new TextBox(), ref n);

            ClientSize = new Size(900, 480);
            Controls.Add(fpBankSubject);
            Controls.Add(fields);
            Controls.Add(tsToolStrip);
            Text = "往来资金类别";
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>三列排布：标签在左，控件在右</summary>
        private static T Field<T>(Panel panel, string caption, T control, ref int n) where T : Control
        {
            int x = 10 + (n % 3) * 295, y = 8 + (n / 3) * 28;
            panel.Controls.Add(new Label { Text = caption, Location = new Point(x, y + 3), Size = new Size(85, 20) });
            control.Location = new Point(x + 88, y);
            control.Size = new Size(190, 22);
            panel.Controls.Add(control);
            n++;
            return control;
        }

        private static ComboBox Combo(params string[] items)
        {
            ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            combo.Items.AddRange(items);
            return combo;
        }

        private static UltraTextEditor Picker()
        {
            UltraTextEditor editor = new UltraTextEditor { ReadOnly = true };
            editor.ButtonsRight.Add(new EditorButton());
            return editor;
        }
    }
}
