/*
 * Dialog that lays out account and unit fields in a group box with confirm and cancel buttons, and
 * keeps the FMSysAcctModel passed to its constructor for its controller to use.
 */
using System.Windows.Forms;

using LANDANEX.FM.Model.Account;

namespace LANDANEX.FM.UI.Account.Forms.AccountManage
{
    internal class AccountRenameForm : LANDANEX.FM.UI.BasicForm.FMDialogRootForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grbReName;
        private System.Windows.Forms.Label lblOldAcctName;
        private System.Windows.Forms.Label lblAcctID;
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.Button btnConfirm;
        internal System.Windows.Forms.TextBox txtAcctName;
        internal System.Windows.Forms.TextBox txtAcctCode;
        internal System.Windows.Forms.TextBox txtUnitName;
        internal System.Windows.Forms.TextBox txtUnitCode;
        private System.Windows.Forms.Label lblUnitName;
        private System.Windows.Forms.Label lblUnitCode;
        internal System.Windows.Forms.TextBox txtCreater;
        private System.Windows.Forms.Label lblCreater;

        /// <summary>
        /// Set by the constructor and replaceable through AccountInfo; it holds whatever was
        /// passed, including null.
        /// </summary>
        private FMSysAcctModel mAccountInfo = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grbReName = new System.Windows.Forms.GroupBox();
            this.txtCreater = new System.Windows.Forms.TextBox();
            this.lblCreater = new System.Windows.Forms.Label();
            this.txtUnitName = new System.Windows.Forms.TextBox();
            this.txtUnitCode = new System.Windows.Forms.TextBox();
            this.lblUnitName = new System.Windows.Forms.Label();
            this.lblUnitCode = new System.Windows.Forms.Label();
            this.txtAcctName = new System.Windows.Forms.TextBox();
            this.txtAcctCode = new System.Windows.Forms.TextBox();
            this.lblOldAcctName = new System.Windows.Forms.Label();
            this.lblAcctID = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.grbReName.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbReName
            // 
            this.grbReName.Controls.Add(this.txtCreater);
            this.grbReName.Controls.Add(this.lblCreater);
            this.grbReName.Controls.Add(this.txtUnitName);
            this.grbReName.Controls.Add(this.txtUnitCode);
            this.grbReName.Controls.Add(this.lblUnitName);
            this.grbReName.Controls.Add(this.lblUnitCode);
            this.grbReName.Controls.Add(this.txtAcctName);
            this.grbReName.Controls.Add(this.txtAcctCode);
            this.grbReName.Controls.Add(this.lblOldAcctName);
            this.grbReName.Controls.Add(this.lblAcctID);
            this.grbReName.Location = new System.Drawing.Point(7, -3);
            this.grbReName.Name = "grbReName";
            this.grbReName.Size = new System.Drawing.Size(348, 198);
            this.grbReName.TabIndex = 0;
            this.grbReName.TabStop = false;
            // 
            // txtCreater
            // 
            this.txtCreater.BackColor = System.Drawing.SystemColors.Window;
            this.txtCreater.Location = new System.Drawing.Point(86, 160);
            this.txtCreater.Name = "txtCreater";
            this.txtCreater.ReadOnly = true;
            this.txtCreater.Size = new System.Drawing.Size(128, 21);
            this.txtCreater.TabIndex = 15;
            this.txtCreater.TabStop = false;
            // 
            // lblCreater
            // 
            this.lblCreater.AutoSize = true;
            this.lblCreater.Location = new System.Drawing.Point(32, 164);
            this.lblCreater.Name = "lblCreater";
            this.lblCreater.Size = new System.Drawing.Size(53, 12);
            this.lblCreater.TabIndex = 16;
            this.lblCreater.Text = "创建人：";
            // 
            // txtUnitName
            // 
            this.txtUnitName.Location = new System.Drawing.Point(86, 124);
            this.txtUnitName.Name = "txtUnitName";
            this.txtUnitName.Size = new System.Drawing.Size(251, 21);
            this.txtUnitName.TabIndex = 13;
            // 
            // txtUnitCode
            // 
            this.txtUnitCode.Location = new System.Drawing.Point(86, 89);
            this.txtUnitCode.Name = "txtUnitCode";
            this.txtUnitCode.Size = new System.Drawing.Size(128, 21);
            this.txtUnitCode.TabIndex = 11;
            // 
            // lblUnitName
            // 
            this.lblUnitName.AutoSize = true;
            this.lblUnitName.Location = new System.Drawing.Point(22, 128);
            this.lblUnitName.Name = "lblUnitName";
            this.lblUnitName.Size = new System.Drawing.Size(65, 12);
            this.lblUnitName.TabIndex = 14;
            this.lblUnitName.Text = "单位名称：";
            // 
            // lblUnitCode
            // 
            this.lblUnitCode.AutoSize = true;
            this.lblUnitCode.Location = new System.Drawing.Point(22, 92);
            this.lblUnitCode.Name = "lblUnitCode";
            this.lblUnitCode.Size = new System.Drawing.Size(65, 12);
            this.lblUnitCode.TabIndex = 12;
            this.lblUnitCode.Text = "单位编码：";
            // 
            // txtAcctName
            // 
            this.txtAcctName.BackColor = System.Drawing.SystemColors.Window;
            this.txtAcctName.Location = new System.Drawing.Point(86, 54);
            this.txtAcctName.Name = "txtAcctName";
            this.txtAcctName.Size = new System.Drawing.Size(251, 21);
            this.txtAcctName.TabIndex = 10;
            this.txtAcctName.TabStop = false;
            // 
            // txtAcctCode
            // 
            this.txtAcctCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtAcctCode.Location = new System.Drawing.Point(86, 20);
            this.txtAcctCode.Name = "txtAcctCode";
            this.txtAcctCode.Size = new System.Drawing.Size(128, 21);
            this.txtAcctCode.TabIndex = 9;
            this.txtAcctCode.TabStop = false;
            // 
            // lblOldAcctName
            // 
            this.lblOldAcctName.AutoSize = true;
            this.lblOldAcctName.Location = new System.Drawing.Point(21, 58);
            this.lblOldAcctName.Name = "lblOldAcctName";
            this.lblOldAcctName.Size = new System.Drawing.Size(65, 12);
            this.lblOldAcctName.TabIndex = 7;
            this.lblOldAcctName.Text = "账套名称：";
            // 
            // lblAcctID
            // 
            this.lblAcctID.AutoSize = true;
            this.lblAcctID.Location = new System.Drawing.Point(19, 24);
            this.lblAcctID.Name = "lblAcctID";
            this.lblAcctID.Size = new System.Drawing.Size(65, 12);
            this.lblAcctID.TabIndex = 6;
            this.lblAcctID.Text = "账套编号：";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(269, 203);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 22);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取  消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(177, 204);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(86, 22);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "确  定(&O)";
            this.btnConfirm.UseVisualStyleBackColor = true;
            // 
            // AccountRenameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(359, 239);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grbReName);
            this.Controls.Add(this.btnConfirm);
            this.Name = "AccountRenameForm";
            this.Text = "更改账套属性";
            this.grbReName.ResumeLayout(false);
            this.grbReName.PerformLayout();
            this.ResumeLayout(false);
        }

        internal FMSysAcctModel AccountInfo
        {
            get { return mAccountInfo; }
            set { mAccountInfo = value; }
        }

        internal LANDANEX.FM.UI.Account.UIC.AccountManage.AccountRenameUIC AccountRenameUIC
        {
            // Explicit cast of the base form's controller: it throws InvalidCastException if
            // FMRootUIC holds another type, and yields null if FMRootUIC is null.
            get { return (LANDANEX.FM.UI.Account.UIC.AccountManage.AccountRenameUIC)FMRootUIC; }
        }

        public AccountRenameForm(LANDANEX.FM.Model.Account.FMSysAcctModel accountInfo)
        {
            // Runs first so the controls exist before anything reads or fills them.
            InitializeComponent();

            mAccountInfo = accountInfo;
        }
    }
}
