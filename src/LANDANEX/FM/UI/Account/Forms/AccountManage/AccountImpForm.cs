/*
 * Builds the import account dialog in code. Ten label and input rows are laid out in one loop,
 * with a browse button beside the first row and OK and Cancel at the bottom. The fields are
 * internal so the controller reached through AccountImpUIC can read and wire them; the form itself
 * attaches no event handlers.
 */
using System.Drawing;
using System.Windows.Forms;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.UI.Account.UIC.AccountManage;

namespace LANDANEX.FM.UI.Account.Forms.AccountManage
{
    /// <summary>
    /// 导入预算执行（YSZX）旧账套：选择旧库方案与旧账套，录入新账套信息，设置辅助核算对应
    /// </summary>
    internal class AccountImpForm : FMDialogRootForm
    {
        internal TextBox textBox1;
        internal Button btnSelectDb;
        internal PlatTools.Control.ComboBoxControl cboParentAcct;
        internal Button btnFmelementSelect;
        internal TextBox txtAcctCode;
        internal TextBox txtAcctName;
        internal ComboBox cboAcctType;
        internal TextBox txtUnitCode;
        internal TextBox txtUnitName;
        internal DateTimePicker txtBeginDate;
        internal TextBox txtCreater;
        internal Button btnConfirm;
        internal Button btnCancel;

        /// <summary>
        /// Casts the controller that FMRootForm built from Para4. It throws InvalidCastException if
        /// Para4 named another controller type, and returns null if Para4 was never set.
        /// </summary>
        public AccountImpUIC AccountImpUIC
        {
            get { return (AccountImpUIC)FMRootUIC; }
        }

        public AccountImpForm()
        {
            // Read only, so the scheme name can be filled in from code but not typed.
            textBox1 = new TextBox { ReadOnly = true };
            btnSelectDb = new Button { Text = "选择..." };
            cboParentAcct = new PlatTools.Control.ComboBoxControl { DropDownStyle = ComboBoxStyle.DropDownList };
            btnFmelementSelect = new Button { Text = "设置辅助核算" };
            txtAcctCode = new TextBox();
            txtAcctName = new TextBox();
            cboAcctType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            txtUnitCode = new TextBox();
            txtUnitName = new TextBox();
            txtBeginDate = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM" };
            txtCreater = new TextBox { ReadOnly = true };
            // The labels and inputs arrays are matched by index, so both must keep the same length
            // and order. The empty label belongs to the 设置辅助核算 button at index 2.
            string[] labels = { "旧库方案：", "旧账套：", "", "账套号：", "账套名称：", "账套类型：", "单位编码：", "单位名称：", "启动年月：", "创建人：" };
            Control[] inputs = { textBox1, cboParentAcct, btnFmelementSelect, txtAcctCode, txtAcctName, cboAcctType, txtUnitCode, txtUnitName, txtBeginDate, txtCreater };
            for (int i = 0; i < inputs.Length; i++)
            {
                // Row i sits 30 pixels below row i-1, with its label 3 pixels lower than its
                // input. For example, row 3 (账套号) has its label at y 107 and its box at y 104.
                Controls.Add(new Label { Text = labels[i], Location = new Point(12, 17 + 30 * i), AutoSize = true });
                inputs[i].Location = new Point(90, 14 + 30 * i);
                // Only index 2, the button, is narrower at 120.
                inputs[i].Width = i == 2 ? 120 : 220;
                Controls.Add(inputs[i]);
            }
            // Placed by hand just right of textBox1 (x 90 + 220 = 310), on the first row.
            btnSelectDb.Location = new Point(316, 13);
            btnConfirm = new Button { Text = "确  定(&O)", Location = new Point(160, 320) };
            btnCancel = new Button { Text = "取  消(&C)", Location = new Point(245, 320) };
            Controls.AddRange(new Control[] { btnSelectDb, btnConfirm, btnCancel });
            // Height 355 leaves room for the last row at y 284 and the buttons at y 320.
            ClientSize = new Size(400, 355);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "AccountImpForm";
            Text = "导入账套";
        }
    }
}
