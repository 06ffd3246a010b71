/*
 * Builds a small fixed dialog with a masked password box and OK, Close and Help buttons. The
 * buttons have no handlers and no DialogResult here, so clicks do nothing until they are wired
 * elsewhere.
 */
using System.Drawing;
using System.Windows.Forms;
using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.Account.Forms.CreateAndCloseAccount
{
    /// <summary>
    /// 反建账：输入当前用户的口令后确定
    /// </summary>
    internal class CancelCreatedAccountForm : FMDialogRootForm
    {
        internal TextBox txtPWD;
        internal Button btnOK;
        internal Button btnClose;
        internal Button btnHelp;

        public CancelCreatedAccountForm()
        {
            Label lblInfo = new Label { Text = "反建账将使账套回到未建账状态。请输入口令：", Location = new Point(12, 15), AutoSize = true };
            // PasswordChar only masks the display; Text still holds the typed value.
            txtPWD = new TextBox { Name = "txtPWD", PasswordChar = '*', Location = new Point(12, 40), Size = new Size(300, 21) };
            btnOK = new Button { Name = "btnOK", Text = "确定", Location = new Point(76, 75) };
            btnClose = new Button { Name = "btnClose", Text = "关闭", Location = new Point(157, 75) };
            btnHelp = new Button { Name = "btnHelp", Text = "帮助", Location = new Point(238, 75) };
            Controls.AddRange(new Control[] { lblInfo, txtPWD, btnOK, btnClose, btnHelp });
            // Enter triggers btnOK. No CancelButton is set, so Esc does not close the dialog.
            AcceptButton = btnOK;
            ClientSize = new Size(326, 112);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CancelCreatedAccountForm";
            Text = "反建账";
        }
    }
}
