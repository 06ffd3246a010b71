/*
 * Asks for an Excel file and loads it into fpImpFile. Browse puts the chosen path in the text box;
 * OK checks that the path names an existing file, opens it into the spread and closes with OK.
 * fpImpFile is not created here, so it must be assigned before OK is pressed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.Credense.BankBill.Forms
{
    /// <summary>
    /// 导入对账单：选一个 Excel 文件，确定时读入调用方给的 fpImpFile（首行为表头，列同对账单表格）
    /// </summary>
    internal class FMBankBillStateMentSelectForm : FMDialogRootForm
    {
        /// <summary>
        /// This spread receives the workbook; if it is null, OK throws after the file check passes.
        /// </summary>
        internal FpSpread fpImpFile;
        private TextBox txtFile;
        private Button btnBrowse;
        private Button btnOK;
        private Button btnCancel;

        public FMBankBillStateMentSelectForm()
        {
            txtFile = new TextBox { Location = new Point(12, 15), Width = 300 };
            btnBrowse = new Button { Text = "浏览...", Location = new Point(318, 13) };
            btnOK = new Button { Text = "确定(&O)", Location = new Point(237, 50) };
            btnCancel = new Button { Text = "取消(&C)", Location = new Point(318, 50), DialogResult = DialogResult.Cancel };
            btnBrowse.Click += btnBrowse_Click;
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { txtFile, btnBrowse, btnOK, btnCancel });
            ClientSize = new Size(405, 85);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            CancelButton = btnCancel;
            Text = "导入对账单";
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Excel|*.xls;*.xlsx" })
            {
                // Cancelling the file dialog keeps the previous path.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtFile.Text = dlg.FileName;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // File.Exists returns false for an empty, invalid or directory path, so typed paths
            // are checked too; the extension is not checked.
            if (!File.Exists(txtFile.Text))
            {
                MessageBox.Show(this, "请选择要导入的文件！", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Errors from OpenExcel are not caught here, and DialogResult is set only if the open
            // returns normally.
            fpImpFile.OpenExcel(txtFile.Text);
            DialogResult = DialogResult.OK;
        }
    }
}
