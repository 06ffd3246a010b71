/*
 * Builds the dialog for adding an account set: a group of input fields with an asterisk beside
 * each required one, a notes panel and confirm and cancel buttons. The class holds no input logic
 * of its own. The entry controls and both buttons are internal, so other code in the assembly can
 * fill and read them. AccountAddUIC gives that code a typed view of the base class's FMRootUIC.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LANDANEX.FM.UI.Account.UIC.AccountManage;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.Model.Account;

namespace LANDANEX.FM.UI.Account.Forms.AccountManage
{
    /// <summary>
    /// 功能：账套信息设定-添加账套视图
    /// </summary>
    /// <remarks>
    /// 曾用名：无
    /// </remarks>
    internal class AccountAddForm : FMDialogRootForm
    {
        #region 属性

        /// <summary>
        /// 强类型的FMRootUIC对象属性
        /// </summary>
        /// <value>AccountAddUIC</value>
        /// <returns>强类型的FMRootUIC对象属性【AccountAddUIC】</returns>
        public AccountAddUIC AccountAddUIC
        {
            // The direct cast throws InvalidCastException if the base class holds an object of
            // another type.
            get { return (AccountAddUIC)FMRootUIC; }
        }

        #endregion

        #region 构造函数

        internal AccountAddForm()
        {
            // Every control field stays null until this runs, so nothing may touch the controls
            // before the constructor returns.
            InitializeComponent();
        }

        #endregion

        #region Dispose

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
            // Called in both cases so the base form can release its own resources.
            base.Dispose(disposing);
        }

        #endregion

        #region Initialize Component

        /// <summary>
        /// 初始化窗体控件属性
        /// </summary>
        private void InitializeComponent()
        {
            this.grpDataRange = new System.Windows.Forms.GroupBox();
            this.txtCreater = new System.Windows.Forms.TextBox();
            this.txtUnitName = new System.Windows.Forms.TextBox();
            this.txtUnitCode = new System.Windows.Forms.TextBox();
            this.txtAcctName = new System.Windows.Forms.TextBox();
            this.lblCreater = new System.Windows.Forms.Label();
            this.lblBeginDate = new System.Windows.Forms.Label();
            this.lblUnitName = new System.Windows.Forms.Label();
            this.lblUnitCode = new System.Windows.Forms.Label();
            this.labAcctType = new System.Windows.Forms.Label();
            this.lblAcctName = new System.Windows.Forms.Label();
            this.txtAcctCode = new System.Windows.Forms.TextBox();
            this.lblAcctID = new System.Windows.Forms.Label();
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblCreater_MI = new System.Windows.Forms.Label();
            this.lblBeginDate_MI = new System.Windows.Forms.Label();
            this.lblUnitName_MI = new System.Windows.Forms.Label();
            this.labUnitCode_MI = new System.Windows.Forms.Label();
            this.labAcctType_MI = new System.Windows.Forms.Label();
            this.lblAcctName_MI = new System.Windows.Forms.Label();
            this.lblAcctID_MI = new System.Windows.Forms.Label();
            this.txtBeginDate = new System.Windows.Forms.DateTimePicker();
            this.cboAcctType = new System.Windows.Forms.ComboBox();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cboParentAcct = new PlatTools.Control.ComboBoxControl();
            this.label2 = new System.Windows.Forms.Label();
            this.cboXzqh = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.grpDataRange.SuspendLayout();
            this.grpInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDataRange
            // 
            this.grpDataRange.Controls.Add(this.label3);
            this.grpDataRange.Controls.Add(this.cboXzqh);
            this.grpDataRange.Controls.Add(this.label2);
            this.grpDataRange.Controls.Add(this.cboParentAcct);
            this.grpDataRange.Controls.Add(this.label1);
            this.grpDataRange.Controls.Add(this.txtBeginDate);
            this.grpDataRange.Controls.Add(this.cboAcctType);
            this.grpDataRange.Controls.Add(this.lblCreater_MI);
            this.grpDataRange.Controls.Add(this.lblBeginDate_MI);
            this.grpDataRange.Controls.Add(this.lblUnitName_MI);
            this.grpDataRange.Controls.Add(this.labUnitCode_MI);
            this.grpDataRange.Controls.Add(this.labAcctType_MI);
            this.grpDataRange.Controls.Add(this.lblAcctName_MI);
            this.grpDataRange.Controls.Add(this.lblAcctID_MI);
            this.grpDataRange.Controls.Add(this.txtCreater);
            this.grpDataRange.Controls.Add(this.txtUnitName);
            this.grpDataRange.Controls.Add(this.txtUnitCode);
            this.grpDataRange.Controls.Add(this.txtAcctName);
            this.grpDataRange.Controls.Add(this.lblCreater);
            this.grpDataRange.Controls.Add(this.lblBeginDate);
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
            // txtCreater
            // 
            this.txtCreater.BackColor = System.Drawing.SystemColors.Window;
            this.txtCreater.Location = new System.Drawing.Point(87, 231);
            this.txtCreater.Name = "txtCreater";
            this.txtCreater.ReadOnly = true;
            this.txtCreater.Size = new System.Drawing.Size(115, 21);
            this.txtCreater.TabIndex = 6;
            this.txtCreater.TabStop = false;
            // 
            // txtUnitName
            // 
            this.txtUnitName.Location = new System.Drawing.Point(87, 169);
            this.txtUnitName.Name = "txtUnitName";
            this.txtUnitName.Size = new System.Drawing.Size(286, 21);
            this.txtUnitName.TabIndex = 4;
            // 
            // txtUnitCode
            // 
            this.txtUnitCode.Location = new System.Drawing.Point(87, 138);
            this.txtUnitCode.Name = "txtUnitCode";
            this.txtUnitCode.Size = new System.Drawing.Size(136, 21);
            this.txtUnitCode.TabIndex = 3;
            // 
            // txtAcctName
            // 
            this.txtAcctName.Location = new System.Drawing.Point(87, 49);
            this.txtAcctName.Name = "txtAcctName";
            this.txtAcctName.Size = new System.Drawing.Size(272, 21);
            this.txtAcctName.TabIndex = 1;
            // 
            // lblCreater
            // 
            this.lblCreater.AutoSize = true;
            this.lblCreater.Location = new System.Drawing.Point(37, 235);
            this.lblCreater.Name = "lblCreater";
            this.lblCreater.Size = new System.Drawing.Size(53, 12);
            this.lblCreater.TabIndex = 7;
            this.lblCreater.Text = "创建人：";
            // 
            // lblBeginDate
            // 
            this.lblBeginDate.AutoSize = true;
            this.lblBeginDate.Location = new System.Drawing.Point(25, 204);
            this.lblBeginDate.Name = "lblBeginDate";
            this.lblBeginDate.Size = new System.Drawing.Size(65, 12);
            this.lblBeginDate.TabIndex = 6;
            this.lblBeginDate.Text = "启动年月：";
            // 
            // lblUnitName
            // 
            this.lblUnitName.AutoSize = true;
            this.lblUnitName.Location = new System.Drawing.Point(25, 173);
            this.lblUnitName.Name = "lblUnitName";
            this.lblUnitName.Size = new System.Drawing.Size(65, 12);
            this.lblUnitName.TabIndex = 5;
            this.lblUnitName.Text = "单位名称：";
            // 
            // lblUnitCode
            // 
            this.lblUnitCode.AutoSize = true;
            this.lblUnitCode.Location = new System.Drawing.Point(25, 142);
            this.lblUnitCode.Name = "lblUnitCode";
            this.lblUnitCode.Size = new System.Drawing.Size(65, 12);
            this.lblUnitCode.TabIndex = 4;
            this.lblUnitCode.Text = "单位编码：";
            // 
            // labAcctType
            // 
            this.labAcctType.AutoSize = true;
            this.labAcctType.Location = new System.Drawing.Point(25, 83);
            this.labAcctType.Name = "labAcctType";
            this.labAcctType.Size = new System.Drawing.Size(65, 12);
            this.labAcctType.TabIndex = 3;
            this.labAcctType.Text = "账套类型：";
            // 
            // lblAcctName
            // 
            this.lblAcctName.AutoSize = true;
            this.lblAcctName.Location = new System.Drawing.Point(25, 53);
            this.lblAcctName.Name = "lblAcctName";
            this.lblAcctName.Size = new System.Drawing.Size(65, 12);
            this.lblAcctName.TabIndex = 2;
            this.lblAcctName.Text = "账套名称：";
            // 
            // txtAcctCode
            // 
            this.txtAcctCode.Location = new System.Drawing.Point(87, 18);
            this.txtAcctCode.Name = "txtAcctCode";
            this.txtAcctCode.Size = new System.Drawing.Size(115, 21);
            this.txtAcctCode.TabIndex = 0;
            // 
            // lblAcctID
            // 
            this.lblAcctID.AutoSize = true;
            this.lblAcctID.Location = new System.Drawing.Point(37, 23);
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
            this.lblInfo.Size = new System.Drawing.Size(531, 63);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "1.加*号都为必添项，请按要求录入；\r\n\r\n2.账套号要用数字和字母，不要用汉字，如：\'001\'；\r\n" +
                "\r\n3.账套名称要用汉字，不要超过15位。";
            // 
            // lblCreater_MI
            // 
            this.lblCreater_MI.AutoSize = true;
            this.lblCreater_MI.Location = new System.Drawing.Point(207, 236);
            this.lblCreater_MI.Name = "lblCreater_MI";
            this.lblCreater_MI.Size = new System.Drawing.Size(11, 12);
            this.lblCreater_MI.TabIndex = 19;
            this.lblCreater_MI.Text = "*";
            // 
            // lblBeginDate_MI
            // 
            this.lblBeginDate_MI.AutoSize = true;
            this.lblBeginDate_MI.Location = new System.Drawing.Point(245, 204);
            this.lblBeginDate_MI.Name = "lblBeginDate_MI";
            this.lblBeginDate_MI.Size = new System.Drawing.Size(11, 12);
            this.lblBeginDate_MI.TabIndex = 18;
            this.lblBeginDate_MI.Text = "*";
            // 
            // lblUnitName_MI
            // 
            this.lblUnitName_MI.AutoSize = true;
            this.lblUnitName_MI.Location = new System.Drawing.Point(378, 175);
            this.lblUnitName_MI.Name = "lblUnitName_MI";
            this.lblUnitName_MI.Size = new System.Drawing.Size(11, 12);
            this.lblUnitName_MI.TabIndex = 17;
            this.lblUnitName_MI.Text = "*";
            // 
            // labUnitCode_MI
            // 
            this.labUnitCode_MI.AutoSize = true;
            this.labUnitCode_MI.Location = new System.Drawing.Point(227, 143);
            this.labUnitCode_MI.Name = "labUnitCode_MI";
            this.labUnitCode_MI.Size = new System.Drawing.Size(11, 12);
            this.labUnitCode_MI.TabIndex = 16;
            this.labUnitCode_MI.Text = "*";
            // 
            // labAcctType_MI
            // 
            this.labAcctType_MI.AutoSize = true;
            this.labAcctType_MI.Location = new System.Drawing.Point(295, 84);
            this.labAcctType_MI.Name = "labAcctType_MI";
            this.labAcctType_MI.Size = new System.Drawing.Size(11, 12);
            this.labAcctType_MI.TabIndex = 15;
            this.labAcctType_MI.Text = "*";
            // 
            // lblAcctName_MI
            // 
            this.lblAcctName_MI.AutoSize = true;
            this.lblAcctName_MI.Location = new System.Drawing.Point(363, 54);
            this.lblAcctName_MI.Name = "lblAcctName_MI";
            this.lblAcctName_MI.Size = new System.Drawing.Size(11, 12);
            this.lblAcctName_MI.TabIndex = 14;
            this.lblAcctName_MI.Text = "*";
            // 
            // lblAcctID_MI
            // 
            this.lblAcctID_MI.AutoSize = true;
            this.lblAcctID_MI.Location = new System.Drawing.Point(206, 23);
            this.lblAcctID_MI.Name = "lblAcctID_MI";
            this.lblAcctID_MI.Size = new System.Drawing.Size(11, 12);
            this.lblAcctID_MI.TabIndex = 13;
            this.lblAcctID_MI.Text = "*";
            // 
            // txtBeginDate
            // 
            this.txtBeginDate.CustomFormat = "yyyy-MM";
            this.txtBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtBeginDate.Location = new System.Drawing.Point(87, 200);
            this.txtBeginDate.Name = "txtBeginDate";
            this.txtBeginDate.Size = new System.Drawing.Size(153, 21);
            this.txtBeginDate.TabIndex = 20;
            this.txtBeginDate.Value = new System.DateTime(2006, 9, 27, 0, 0, 0, 0);
            // 
            // cboAcctType
            // 
            this.cboAcctType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAcctType.FormattingEnabled = true;
            this.cboAcctType.Location = new System.Drawing.Point(87, 80);
            this.cboAcctType.Name = "cboAcctType";
            this.cboAcctType.Size = new System.Drawing.Size(200, 20);
            this.cboAcctType.TabIndex = 2;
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 264);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "来源账套：";
            // 
            // cboParentAcct
            // 
            this.cboParentAcct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParentAcct.FormattingEnabled = true;
            this.cboParentAcct.Location = new System.Drawing.Point(87, 261);
            this.cboParentAcct.Name = "cboParentAcct";
            this.cboParentAcct.Size = new System.Drawing.Size(115, 20);
            this.cboParentAcct.TabIndex = 23;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 25;
            this.label2.Text = "行政区划：";
            // 
            // cboXzqh
            // 
            this.cboXzqh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboXzqh.FormattingEnabled = true;
            this.cboXzqh.Location = new System.Drawing.Point(87, 110);
            this.cboXzqh.Name = "cboXzqh";
            this.cboXzqh.Size = new System.Drawing.Size(200, 20);
            this.cboXzqh.TabIndex = 27;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(293, 113);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 28;
            this.label3.Text = "*";
            // 
            // AccountAddForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 417);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.grpInfo);
            this.Controls.Add(this.grpDataRange);
            this.Name = "AccountAddForm";
            this.Text = "添加账套";
            this.grpDataRange.ResumeLayout(false);
            this.grpDataRange.PerformLayout();
            this.grpInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Components

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpDataRange;
        private System.Windows.Forms.Label lblAcctID;
        private System.Windows.Forms.Label lblBeginDate;
        private System.Windows.Forms.Label lblUnitName;
        private System.Windows.Forms.Label lblUnitCode;
        private System.Windows.Forms.Label labAcctType;
        private System.Windows.Forms.Label lblAcctName;
        private System.Windows.Forms.Label lblCreater_MI;
        private System.Windows.Forms.Label lblBeginDate_MI;
        private System.Windows.Forms.Label lblUnitName_MI;
        private System.Windows.Forms.Label labUnitCode_MI;
        private System.Windows.Forms.Label labAcctType_MI;
        private System.Windows.Forms.Label lblAcctName_MI;
        private System.Windows.Forms.Label lblAcctID_MI;
        private System.Windows.Forms.Label lblCreater;
        private System.Windows.Forms.GroupBox grpInfo;
        private System.Windows.Forms.Label lblInfo;
        internal System.Windows.Forms.TextBox txtAcctCode;
        /// <summary>
        /// Read-only and skipped by the Tab key, so only code can set its text.
        /// </summary>
        internal System.Windows.Forms.TextBox txtCreater;
        internal System.Windows.Forms.TextBox txtUnitName;
        internal System.Windows.Forms.TextBox txtUnitCode;
        internal System.Windows.Forms.TextBox txtAcctName;
        /// <summary>
        /// DropDownList limits the user to listed items. No items are added in this class, so the
        /// list stays empty until it is filled from outside.
        /// </summary>
        internal System.Windows.Forms.ComboBox cboAcctType;
        /// <summary>
        /// Its DialogResult stays None, so a click does not close the dialog by itself.
        /// </summary>
        internal System.Windows.Forms.Button btnConfirm;
        /// <summary>
        /// Set to DialogResult.Cancel, so a click closes a modal dialog with Cancel.
        /// </summary>
        internal System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Shows only the year and month (yyyy-MM), but Value still holds a full date, day
        /// included.
        /// </summary>
        internal System.Windows.Forms.DateTimePicker txtBeginDate;
        private System.Windows.Forms.Label label1;
        internal PlatTools.Control.ComboBoxControl cboParentAcct;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.ComboBox cboXzqh;
        private System.Windows.Forms.Label label3;

        #endregion
    }
}
