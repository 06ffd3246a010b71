namespace LANDANEX.FM.UI.Account.Forms.AccountManage
{
    partial class AccountRecoveryForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.grpDataRange = new System.Windows.Forms.GroupBox();
            this.btselect = new System.Windows.Forms.Button();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboXzqh = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboAcctType = new System.Windows.Forms.ComboBox();
            this.lblUnitName_MI = new System.Windows.Forms.Label();
            this.labUnitCode_MI = new System.Windows.Forms.Label();
            this.labAcctType_MI = new System.Windows.Forms.Label();
            this.lblAcctName_MI = new System.Windows.Forms.Label();
            this.lblAcctID_MI = new System.Windows.Forms.Label();
            this.txtUnitName = new System.Windows.Forms.TextBox();
            this.txtUnitCode = new System.Windows.Forms.TextBox();
            this.txtAcctName = new System.Windows.Forms.TextBox();
            this.lblUnitName = new System.Windows.Forms.Label();
            this.lblUnitCode = new System.Windows.Forms.Label();
            this.labAcctType = new System.Windows.Forms.Label();
            this.lblAcctName = new System.Windows.Forms.Label();
            this.txtAcctCode = new System.Windows.Forms.TextBox();
            this.lblAcctID = new System.Windows.Forms.Label();
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnFmelementSelect = new System.Windows.Forms.Button();
            this.grpDataRange.SuspendLayout();
            this.grpInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDataRange
            // 
            this.grpDataRange.Controls.Add(this.btselect);
            this.grpDataRange.Controls.Add(this.txtFilePath);
            this.grpDataRange.Controls.Add(this.label1);
            this.grpDataRange.Controls.Add(this.label3);
            this.grpDataRange.Controls.Add(this.cboXzqh);
            this.grpDataRange.Controls.Add(this.label2);
            this.grpDataRange.Controls.Add(this.cboAcctType);
            this.grpDataRange.Controls.Add(this.lblUnitName_MI);
            this.grpDataRange.Controls.Add(this.labUnitCode_MI);
            this.grpDataRange.Controls.Add(this.labAcctType_MI);
            this.grpDataRange.Controls.Add(this.lblAcctName_MI);
            this.grpDataRange.Controls.Add(this.lblAcctID_MI);
            this.grpDataRange.Controls.Add(this.txtUnitName);
            this.grpDataRange.Controls.Add(this.txtUnitCode);
            this.grpDataRange.Controls.Add(this.txtAcctName);
            this.grpDataRange.Controls.Add(this.lblUnitName);
            this.grpDataRange.Controls.Add(this.lblUnitCode);
            this.grpDataRange.Controls.Add(this.labAcctType);
            this.grpDataRange.Controls.Add(this.lblAcctName);
            this.grpDataRange.Controls.Add(this.txtAcctCode);
            this.grpDataRange.Controls.Add(this.lblAcctID);
            this.grpDataRange.Location = new System.Drawing.Point(7, -1);
            this.grpDataRange.Name = "grpDataRange";
            this.grpDataRange.Size = new System.Drawing.Size(581, 287);
            this.grpDataRange.TabIndex = 0;
            this.grpDataRange.TabStop = false;
            // 
            // btselect
            // 
            this.btselect.Location = new System.Drawing.Point(362, 18);
            this.btselect.Name = "btselect";
            this.btselect.Size = new System.Drawing.Size(75, 23);
            this.btselect.TabIndex = 31;
            this.btselect.Text = "选择";
            this.btselect.UseVisualStyleBackColor = true;
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(82, 20);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.ReadOnly = true;
            this.txtFilePath.Size = new System.Drawing.Size(272, 21);
            this.txtFilePath.TabIndex = 30;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 29;
            this.label1.Text = "恢复文件：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(288, 147);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 28;
            this.label3.Text = "*";
            // 
            // cboXzqh
            // 
            this.cboXzqh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboXzqh.Enabled = false;
            this.cboXzqh.FormattingEnabled = true;
            this.cboXzqh.Location = new System.Drawing.Point(82, 144);
            this.cboXzqh.Name = "cboXzqh";
            this.cboXzqh.Size = new System.Drawing.Size(200, 20);
            this.cboXzqh.TabIndex = 27;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 147);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 25;
            this.label2.Text = "行政区划：";
            // 
            // cboAcctType
            // 
            this.cboAcctType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAcctType.Enabled = false;
            this.cboAcctType.FormattingEnabled = true;
            this.cboAcctType.Location = new System.Drawing.Point(82, 114);
            this.cboAcctType.Name = "cboAcctType";
            this.cboAcctType.Size = new System.Drawing.Size(200, 20);
            this.cboAcctType.TabIndex = 2;
            // 
            // lblUnitName_MI
            // 
            this.lblUnitName_MI.AutoSize = true;
            this.lblUnitName_MI.Location = new System.Drawing.Point(357, 209);
            this.lblUnitName_MI.Name = "lblUnitName_MI";
            this.lblUnitName_MI.Size = new System.Drawing.Size(11, 12);
            this.lblUnitName_MI.TabIndex = 17;
            this.lblUnitName_MI.Text = "*";
            // 
            // labUnitCode_MI
            // 
            this.labUnitCode_MI.AutoSize = true;
            this.labUnitCode_MI.Location = new System.Drawing.Point(222, 177);
            this.labUnitCode_MI.Name = "labUnitCode_MI";
            this.labUnitCode_MI.Size = new System.Drawing.Size(11, 12);
            this.labUnitCode_MI.TabIndex = 16;
            this.labUnitCode_MI.Text = "*";
            // 
            // labAcctType_MI
            // 
            this.labAcctType_MI.AutoSize = true;
            this.labAcctType_MI.Location = new System.Drawing.Point(290, 118);
            this.labAcctType_MI.Name = "labAcctType_MI";
            this.labAcctType_MI.Size = new System.Drawing.Size(11, 12);
            this.labAcctType_MI.TabIndex = 15;
            this.labAcctType_MI.Text = "*";
            // 
            // lblAcctName_MI
            // 
            this.lblAcctName_MI.AutoSize = true;
            this.lblAcctName_MI.Location = new System.Drawing.Point(358, 88);
            this.lblAcctName_MI.Name = "lblAcctName_MI";
            this.lblAcctName_MI.Size = new System.Drawing.Size(11, 12);
            this.lblAcctName_MI.TabIndex = 14;
            this.lblAcctName_MI.Text = "*";
            // 
            // lblAcctID_MI
            // 
            this.lblAcctID_MI.AutoSize = true;
            this.lblAcctID_MI.Location = new System.Drawing.Point(201, 57);
            this.lblAcctID_MI.Name = "lblAcctID_MI";
            this.lblAcctID_MI.Size = new System.Drawing.Size(11, 12);
            this.lblAcctID_MI.TabIndex = 13;
            this.lblAcctID_MI.Text = "*";
            // 
            // txtUnitName
            // 
            this.txtUnitName.Location = new System.Drawing.Point(82, 203);
            this.txtUnitName.Name = "txtUnitName";
            this.txtUnitName.ReadOnly = true;
            this.txtUnitName.Size = new System.Drawing.Size(272, 21);
            this.txtUnitName.TabIndex = 4;
            // 
            // txtUnitCode
            // 
            this.txtUnitCode.Location = new System.Drawing.Point(82, 172);
            this.txtUnitCode.Name = "txtUnitCode";
            this.txtUnitCode.ReadOnly = true;
            this.txtUnitCode.Size = new System.Drawing.Size(136, 21);
            this.txtUnitCode.TabIndex = 3;
            // 
            // txtAcctName
            // 
            this.txtAcctName.Location = new System.Drawing.Point(82, 83);
            this.txtAcctName.Name = "txtAcctName";
            this.txtAcctName.ReadOnly = true;
            this.txtAcctName.Size = new System.Drawing.Size(272, 21);
            this.txtAcctName.TabIndex = 1;
            // 
            // lblUnitName
            // 
            this.lblUnitName.AutoSize = true;
            this.lblUnitName.Location = new System.Drawing.Point(20, 207);
            this.lblUnitName.Name = "lblUnitName";
            this.lblUnitName.Size = new System.Drawing.Size(65, 12);
            this.lblUnitName.TabIndex = 5;
            this.lblUnitName.Text = "单位名称：";
            // 
            // lblUnitCode
            // 
            this.lblUnitCode.AutoSize = true;
            this.lblUnitCode.Location = new System.Drawing.Point(20, 176);
            this.lblUnitCode.Name = "lblUnitCode";
            this.lblUnitCode.Size = new System.Drawing.Size(65, 12);
            this.lblUnitCode.TabIndex = 4;
            this.lblUnitCode.Text = "单位编码：";
            // 
            // labAcctType
            // 
            this.labAcctType.AutoSize = true;
            this.labAcctType.Location = new System.Drawing.Point(20, 117);
            this.labAcctType.Name = "labAcctType";
            this.labAcctType.Size = new System.Drawing.Size(65, 12);
            this.labAcctType.TabIndex = 3;
            this.labAcctType.Text = "账套类型：";
            // 
            // lblAcctName
            // 
            this.lblAcctName.AutoSize = true;
            this.lblAcctName.Location = new System.Drawing.Point(20, 87);
            this.lblAcctName.Name = "lblAcctName";
            this.lblAcctName.Size = new System.Drawing.Size(65, 12);
            this.lblAcctName.TabIndex = 2;
            this.lblAcctName.Text = "账套名称：";
            // 
            // txtAcctCode
            // 
            this.txtAcctCode.Location = new System.Drawing.Point(82, 52);
            this.txtAcctCode.Name = "txtAcctCode";
            this.txtAcctCode.Size = new System.Drawing.Size(115, 21);
            this.txtAcctCode.TabIndex = 0;
            // 
            // lblAcctID
            // 
            this.lblAcctID.AutoSize = true;
            this.lblAcctID.Location = new System.Drawing.Point(32, 57);
            this.lblAcctID.Name = "lblAcctID";
            this.lblAcctID.Size = new System.Drawing.Size(53, 12);
            this.lblAcctID.TabIndex = 0;
            this.lblAcctID.Text = "账套号：";
            this.lblAcctID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.lblInfo);
            this.grpInfo.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.grpInfo.Location = new System.Drawing.Point(7, 292);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(581, 91);
            this.grpInfo.TabIndex = 1;
            this.grpInfo.TabStop = false;
            this.grpInfo.Text = "注意事项：";
            // 
            // lblInfo
            // 
            this.lblInfo.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblInfo.Location = new System.Drawing.Point(22, 17);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(535, 63);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "1.账套号恢复时可以重新指定；\r\n\r\n2.恢复内容包括基础信息（初始配置、会计区间、凭证类别、凭证规则、辅助核算项）；\r\n\r\n" +
                "3.恢复还包括业务数据（科目信息、辅助设置、余额信息、凭证信息、凭证模板、导入记录）。";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(409, 390);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(86, 22);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "确  定(&O)";
            this.btnConfirm.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(501, 390);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 22);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取  消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnFmelementSelect
            // 
            this.btnFmelementSelect.Location = new System.Drawing.Point(289, 389);
            this.btnFmelementSelect.Name = "btnFmelementSelect";
            this.btnFmelementSelect.Size = new System.Drawing.Size(86, 22);
            this.btnFmelementSelect.TabIndex = 28;
            this.btnFmelementSelect.Text = "设置辅助核算";
            this.btnFmelementSelect.UseVisualStyleBackColor = true;
            // 
            // AccountRecoveryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 417);
            this.Controls.Add(this.btnFmelementSelect);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.grpInfo);
            this.Controls.Add(this.grpDataRange);
            this.Name = "AccountRecoveryForm";
            this.Text = "恢复账套";
            this.grpDataRange.ResumeLayout(false);
            this.grpDataRange.PerformLayout();
            this.grpInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.TextBox txtAcctCode;
        internal System.Windows.Forms.TextBox txtUnitName;
        internal System.Windows.Forms.TextBox txtUnitCode;
        internal System.Windows.Forms.TextBox txtAcctName;
        internal System.Windows.Forms.ComboBox cboAcctType;
        internal System.Windows.Forms.Button btnConfirm;
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.ComboBox cboXzqh;
        internal System.Windows.Forms.TextBox txtFilePath;
        internal System.Windows.Forms.GroupBox grpDataRange;
        internal System.Windows.Forms.Label lblAcctID;
        internal System.Windows.Forms.Label lblUnitName;
        internal System.Windows.Forms.Label lblUnitCode;
        internal System.Windows.Forms.Label labAcctType;
        internal System.Windows.Forms.Label lblAcctName;
        internal System.Windows.Forms.Label lblUnitName_MI;
        internal System.Windows.Forms.Label labUnitCode_MI;
        internal System.Windows.Forms.Label labAcctType_MI;
        internal System.Windows.Forms.Label lblAcctName_MI;
        internal System.Windows.Forms.Label lblAcctID_MI;
        internal System.Windows.Forms.GroupBox grpInfo;
        internal System.Windows.Forms.Label lblInfo;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Button btselect;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Button btnFmelementSelect;
    }
}
