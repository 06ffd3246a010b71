/*
 * Edits two local settings for bank reconciliation: the sort order and the match condition. The
 * constructor selects the stored text in each drop-down, and OK saves the displayed texts back
 * under the same keys, so the stored value is the item text itself. Cancel closes through
 * CancelButton without saving.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LANDANEX.FM.UI.BasicForm;
using Raltetec.Tools.UtilityLib.ApplicationContext;

namespace LANDANEX.FM.UI.Credense.BankBill.Forms
{
    /// <summary>
    /// 对账设置：排序（单据日期 / 金额）与自动对账的比对项（金额 / 原始单据号+金额），存在本机设置中
    /// </summary>
    internal class FMBankBillReconConfigForm : FMDialogRootForm
    {
        /// <summary>
        /// AppSetting stores the two choices under these keys; renaming a key loses the value
        /// already saved under it.
        /// </summary>
        private const string OrderBy = "FM_BankBillReconConfig_OrderBy";
        private const string CheckField = "FM_BankBillReconConfig_CheckField";
        private ComboBox cmbOrderBy;
        private ComboBox cmbCheckField;

        public FMBankBillReconConfigForm()
        {
            cmbOrderBy = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 12), Width = 160 };
            cmbCheckField = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 42), Width = 160 };
            cmbOrderBy.Items.AddRange(new object[] { "单据日期", "金额" });
            cmbCheckField.Items.AddRange(new object[] { "金额", "原始单据号+金额" });
            // Setting SelectedItem to null or to a text not in the list leaves the selection at
            // -1, so an unset or unknown setting shows blank.
            cmbOrderBy.SelectedItem = AppSetting.GetAppSetingByName(OrderBy);
            cmbCheckField.SelectedItem = AppSetting.GetAppSetingByName(CheckField);
            Button btnOK = new Button { Text = "确定(&O)", Location = new Point(94, 80) };
            // Only cancel carries a DialogResult; OK sets it in btnOK_Click after saving, so a
            // failed check keeps the dialog open.
            Button btnCancel = new Button { Text = "取消(&C)", Location = new Point(175, 80), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { new Label { Text = "排序方式", Location = new Point(12, 15), AutoSize = true }, cmbOrderBy,
                new Label { Text = "对账条件", Location = new Point(12, 45), AutoSize = true }, cmbCheckField, btnOK, btnCancel });
            ClientSize = new Size(265, 115);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            CancelButton = btnCancel;
            Text = "对账设置";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Both choices are required; if either is blank, the message shows and nothing is
            // saved.
            if (cmbOrderBy.SelectedIndex < 0 || cmbCheckField.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择排序方式和对账条件！", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // With DropDownList style, Text equals the selected item, so the saved text matches
            // what the constructor looks up next time.
            AppSetting.SaveAppSetting(OrderBy, cmbOrderBy.Text);
            AppSetting.SaveAppSetting(CheckField, cmbCheckField.Text);
            DialogResult = DialogResult.OK;
        }
    }
}
