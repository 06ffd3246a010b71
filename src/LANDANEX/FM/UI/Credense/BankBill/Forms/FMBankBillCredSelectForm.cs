/*
 * Lays out the voucher load dialog as five labeled rows spaced 30 pixels apart, with the overwrite
 * option and the OK and cancel buttons below; the date pickers are created but stay hidden. The
 * public properties only carry the chosen values and the loaded vouchers, and nothing in this form
 * fills them.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LANDANEX.FM.Model.BankBill;
using LANDANEX.FM.Model.Credense.Credense;
using LANDANEX.FM.PlatTools.Control;
using LANDANEX.FM.UI.BasicForm;
using Raltetec.Tools.Controls.DateTimeEx;

namespace LANDANEX.FM.UI.Credense.BankBill.Forms
{
    /// <summary>
    /// 装载凭证：银行科目、期间、凭证类型与号段；FMBankBillCredSelectUIC 查出的凭证放在 Credenses
    /// </summary>
    internal class FMBankBillCredSelectForm : FMDialogRootForm
    {
        /// <summary>
        /// The subject box starts disabled, so the user cannot change it here.
        /// </summary>
        internal ComboBoxControl cboSubjectList;
        internal ComboBox cmbDate;
        internal ComboBox cmbCredType;
        internal NumericUpDown udFrom;
        /// <summary>
        /// udFrom starts at 0 and udTo at its maximum of 99999, so the default range spans every
        /// number up to 99999.
        /// </summary>
        internal NumericUpDown udTo;
        internal DateTimePickerEx datStart;
        internal DateTimePickerEx datEnd;
        internal CheckBox chkOverWrite;
        internal Button btnSelect;
        internal Button btnCancel;

        public FMBANKBILLSUBJECTDTO BankSubjModel { get; set; }
        public int FromNo { get; set; }
        public int ToNo { get; set; }
        public int CredTypeID { get; set; }
        public bool OverWrite { get; set; }
        public string CredSartDate { get; set; }
        public string CredEndDate { get; set; }
        public List<FMCredenseModel> Credenses { get; set; }

        public FMBankBillCredSelectForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cboSubjectList = new ComboBoxControl { DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false };
            cmbDate = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            cmbCredType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            udFrom = new NumericUpDown { Maximum = 99999 };
            udTo = new NumericUpDown { Maximum = 99999, Value = 99999 };
            datStart = new DateTimePickerEx { Visible = false };
            datEnd = new DateTimePickerEx { Visible = false };
            chkOverWrite = new CheckBox { Text = "覆盖已装载的未达记录", AutoSize = true };
            btnSelect = new Button { Text = "确定(&O)" };
            btnCancel = new Button { Text = "取消(&C)" };
            Control[] rows = { cboSubjectList, cmbDate, cmbCredType, udFrom, udTo };
            string[] labels = { "银行科目", "会计期间", "凭证类型", "凭证号自", "至" };
            for (int i = 0; i < rows.Length; i++)
            {
                Controls.Add(new Label { Text = labels[i], Location = new Point(12, 15 + i * 30), AutoSize = true });
                rows[i].Location = new Point(90, 12 + i * 30);
                rows[i].Width = 200;
                Controls.Add(rows[i]);
            }
            chkOverWrite.Location = new Point(90, 162);
            btnSelect.Location = new Point(134, 195);
            btnCancel.Location = new Point(215, 195);
            Controls.AddRange(new Control[] { datStart, datEnd, chkOverWrite, btnSelect, btnCancel });
            ClientSize = new Size(310, 232);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "装载凭证";
        }
    }
}
