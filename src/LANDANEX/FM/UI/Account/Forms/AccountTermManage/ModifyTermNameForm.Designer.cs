using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace LANDANEX.FM.UI.Account.Forms.AccountTermManage
{
	partial class ModifyTermNameForm
	{
		System.ComponentModel.IContainer components;
		private void InitializeComponent()
		{
            this.lblNewAcctName = new System.Windows.Forms.Label();
            this.lblOldName = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtNewName = new System.Windows.Forms.TextBox();
            this.txtOldName = new System.Windows.Forms.TextBox();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.grbReName = new System.Windows.Forms.GroupBox();
            this.grbReName.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNewAcctName
            // 
            this.lblNewAcctName.AutoSize = true;
            this.lblNewAcctName.Location = new System.Drawing.Point(13, 61);
            this.lblNewAcctName.Name = "lblNewAcctName";
            this.lblNewAcctName.Size = new System.Drawing.Size(53, 12);
            this.lblNewAcctName.TabIndex = 8;
            this.lblNewAcctName.Text = "新名称：";
            // 
            // lblOldName
            // 
            this.lblOldName.AutoSize = true;
            this.lblOldName.Location = new System.Drawing.Point(13, 28);
            this.lblOldName.Name = "lblOldName";
            this.lblOldName.Size = new System.Drawing.Size(53, 12);
            this.lblOldName.TabIndex = 7;
            this.lblOldName.Text = "原名称：";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(272, 112);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 22);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取  消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtNewName
            // 
            this.txtNewName.Location = new System.Drawing.Point(67, 57);
            this.txtNewName.Name = "txtNewName";
            this.txtNewName.Size = new System.Drawing.Size(270, 21);
            this.txtNewName.TabIndex = 0;
            // 
            // txtOldName
            // 
            this.txtOldName.BackColor = System.Drawing.SystemColors.Window;
            this.txtOldName.Location = new System.Drawing.Point(67, 24);
            this.txtOldName.Name = "txtOldName";
            this.txtOldName.ReadOnly = true;
            this.txtOldName.Size = new System.Drawing.Size(270, 21);
            this.txtOldName.TabIndex = 10;
            this.txtOldName.TabStop = false;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(180, 112);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(86, 22);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "确  定(&O)";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // grbReName
            // 
            this.grbReName.Controls.Add(this.txtNewName);
            this.grbReName.Controls.Add(this.txtOldName);
            this.grbReName.Controls.Add(this.lblNewAcctName);
            this.grbReName.Controls.Add(this.lblOldName);
            this.grbReName.Location = new System.Drawing.Point(7, 2);
            this.grbReName.Name = "grbReName";
            this.grbReName.Size = new System.Drawing.Size(353, 101);
            this.grbReName.TabIndex = 0;
            this.grbReName.TabStop = false;
            // 
            // ModifyTermNameForm
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(369, 146);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.grbReName);
            this.Name = "ModifyTermNameForm";
            this.Text = "修改会计期间名称";
            this.grbReName.ResumeLayout(false);
            this.grbReName.PerformLayout();
            this.ResumeLayout(false);

		}
		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		private System.Windows.Forms.Label lblNewAcctName;
		private System.Windows.Forms.Label lblOldName;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox txtNewName;
		private System.Windows.Forms.TextBox txtOldName;
		private System.Windows.Forms.Button btnConfirm;
		private System.Windows.Forms.GroupBox grbReName;
	}
}
