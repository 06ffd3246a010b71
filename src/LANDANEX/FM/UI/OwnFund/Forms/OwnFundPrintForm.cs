using System.Drawing;
using System.Windows.Forms;
using LANDANEX.FM.Model.OwnFund;
using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.OwnFund.Forms
{
    /// <summary>
    /// 往来资金单据打印：期间、类别、打印格式与号段；OwnFundPrintUIC 在窗体加载时填好各项
    /// </summary>
    internal class OwnFundPrintForm : FMDialogRootForm
    {
        internal ComboBox cmbDate, cmbCredType, comPrintFileList;
        internal Button btnPreview, btnPrint, btnSetConfig, btnCancel;

        public FMOwnFundTypeModel CurOwnFundTypeModel { get; set; }
        public FMOwnFundCardModel CurOwnFundCardModel { get; set; }
        public int FromNo { get; set; }
        public int ToNo { get; set; }

        public OwnFundPrintForm()
        {
            SuspendLayout();
            int y = 12;
            cmbDate = Row("期间", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, ref y);
            cmbCredType = Row("类别", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, ref y);
            comPrintFileList = Row("打印格式", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, ref y);
            btnPreview = Button("预览", 10, y);
            btnPrint = Button("打印", 90, y);
            btnSetConfig = Button("设置", 170, y);
            btnCancel = Button("取消", 250, y);
            ClientSize = new Size(340, y + 40);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "打印";
            ResumeLayout(false);
            Para4 = "LANDANEX.FM.UI.OwnFund.UIC.OwnFundPrintUIC";
        }

        private T Row<T>(string caption, T control, ref int y) where T : Control
        {
            Controls.Add(new Label { Text = caption, Location = new Point(10, y + 3), Size = new Size(70, 20) });
            control.Location = new Point(85, y);
            control.Size = new Size(240, 22);
            Controls.Add(control);
            y += 30;
            return control;
        }

        private Button Button(string text, int x, int y)
        {
            Button button = new Button { Text = text, Location = new Point(x, y), Size = new Size(75, 25) };
            Controls.Add(button);
            return button;
        }
    }
}
