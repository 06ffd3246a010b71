/*
 * Sets up a voucher-generation dialog: a category dropdown, a voucher-type dropdown, a date
 * picker, a checkbox, four buttons and two spreadsheet grids laid out inside a group box.
 * InitializeComponent builds all the controls and attaches no event handlers. The internal fields
 * let other code in the assembly fill the grids and react to the buttons. The four public or
 * internal properties only read and write their backing fields and do no checks.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LANDANEX.FM.UI.BasicForm;
using FarPoint.Win.Spread;
using LANDANEX.FM.UI;
using LANDANEX.FM.Model.Credense;
using LANDANEX.FM.Model.Credense.Credense;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;



namespace LANDANEX.FM.UI.OwnFund.Forms
{
    public class OwnFundMakeCredForm : FMDialogRootForm
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label2;
        private Label label1;
        internal ComboBox cmbCredType;
        internal CheckBox chkToA4;
        internal Button btnCreate;
        internal Button btnCancel;
        internal Button btnReSet;
        internal Button btnSelectAll;

        #region 方法
        /// <summary>
        /// 构造函数
        /// </summary>
        public OwnFundMakeCredForm()
        {
            // Every control field stays null until this call, so nothing may touch the controls
            // before the constructor finishes.
            InitializeComponent();
        }
        #endregion

        #region 属性
        /// <summary>
        /// 记账日期（记账日期（1）、制单日期(2))
        /// </summary>
        public string CredDate
        {
            // The string is stored as given; no date format or range is checked.
            get { return credDate; }
            set { credDate = value; }
        }
        /// <summary>
        /// 凭证类别
        /// </summary>
        public int CredTypeID
        {
            get { return credTypeID; }
            set { credTypeID = value; }
        }
        /// <summary>
        /// 是否按A4格式双录入生成凭证
        /// </summary>
        public bool ByA4
        {
            get { return byA4; }
            set { byA4 = value; }
        }
        /// <summary>
        /// 生成凭证集合
        /// </summary>
        internal List<FMCredenseModel> Credenses
        {
            // Returns the stored list itself, which is null until something assigns it.
            get { return lstCreds; }
            set { lstCreds = value; }
        }
        #endregion
        #region 变量
        /// <summary>
        /// Created hidden, with 16 columns; column 13 uses a currency cell type and columns 1, 2
        /// and 15 are hidden.
        /// </summary>
        internal FpSpread grdCred;
        private SheetView grdCred_Sheet1;
        internal ComboBox cmdOwnFundType;
        private Label label3;
        internal Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx dtDate;
        /// <summary>
        /// Docked to fill groupBox1; column 0 is a checkbox column and columns 1, 2 and 9 are
        /// hidden.
        /// </summary>
        internal FpSpread grdFund;
        private SheetView grdFund_Sheet1;
        /// <summary>
        /// 记账日期（记账日期（1）、制单日期(2))
        /// </summary>
        private string credDate;
        /// <summary>
        /// 凭证类别
        /// </summary>
        private int credTypeID;
        /// <summary>
        /// 是否按A4格式双录入生成凭证
        /// </summary>
        private bool byA4;
        /// <summary>
        /// 生成凭证集合
        /// </summary>
        private List<FMCredenseModel> lstCreds;
        #endregion

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null when designer components were registered, so this check
            // prevents disposing a null container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType7 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType13 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType14 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType15 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType16 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType17 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType18 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType8 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType19 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType20 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType21 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType22 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType23 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType24 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType25 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType26 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType27 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType28 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.CurrencyCellType currencyCellType1 = new FarPoint.Win.Spread.CellType.CurrencyCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType29 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grdFund = new FarPoint.Win.Spread.FpSpread();
            this.grdFund_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.grdCred = new FarPoint.Win.Spread.FpSpread();
            this.grdCred_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.cmbCredType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkToA4 = new System.Windows.Forms.CheckBox();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnReSet = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.cmdOwnFundType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtDate = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFund)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFund_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCred)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCred_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grdFund);
            this.groupBox1.Controls.Add(this.grdCred);
            this.groupBox1.Location = new System.Drawing.Point(12, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(675, 293);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            //
            // grdFund
            //
            this.grdFund.About = "3.0.2007.2005";
            this.grdFund.AccessibleDescription = "grdFund, Sheet1, Row 0, Column 0, ";
            this.grdFund.BackColor = System.Drawing.SystemColors.Control;
            this.grdFund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdFund.Location = new System.Drawing.Point(3, 17);
            this.grdFund.Name = "grdFund";
            this.grdFund.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grdFund.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdFund_Sheet1});
            this.grdFund.Size = new System.Drawing.Size(669, 273);
            this.grdFund.TabIndex = 8;
            // 
            // grdFund_Sheet1
            // 
            this.grdFund_Sheet1.Reset();
            this.grdFund_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.grdFund_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdFund_Sheet1.ColumnCount = 10;
            this.grdFund_Sheet1.RowCount = 3;
            this.grdFund_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "选择";
            this.grdFund_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "账套号";
            this.grdFund_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "类别";
            this.grdFund_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "单据编号";
            this.grdFund_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "制单人";
            this.grdFund_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "往来类型";
            this.grdFund_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "借方科目";
            this.grdFund_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "贷方科目";
            this.grdFund_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "填单日期";
            this.grdFund_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "业务类型";
            this.grdFund_Sheet1.Columns.Get(0).CellType = checkBoxCellType7;
            this.grdFund_Sheet1.Columns.Get(0).Label = "选择";
            this.grdFund_Sheet1.Columns.Get(0).Width = 34F;
            this.grdFund_Sheet1.Columns.Get(1).Label = "账套号";
            this.grdFund_Sheet1.Columns.Get(1).Visible = false;
            this.grdFund_Sheet1.Columns.Get(2).Label = "类别";
            this.grdFund_Sheet1.Columns.Get(2).Visible = false;
            this.grdFund_Sheet1.Columns.Get(3).CellType = textCellType13;
            this.grdFund_Sheet1.Columns.Get(3).Label = "单据编号";
            this.grdFund_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdFund_Sheet1.Columns.Get(3).Width = 71F;
            this.grdFund_Sheet1.Columns.Get(4).CellType = textCellType14;
            this.grdFund_Sheet1.Columns.Get(4).Label = "制单人";
            this.grdFund_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdFund_Sheet1.Columns.Get(4).Width = 83F;
            this.grdFund_Sheet1.Columns.Get(5).CellType = textCellType15;
            this.grdFund_Sheet1.Columns.Get(5).Label = "往来类型";
            this.grdFund_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdFund_Sheet1.Columns.Get(5).Width = 95F;
            this.grdFund_Sheet1.Columns.Get(6).CellType = textCellType16;
            this.grdFund_Sheet1.Columns.Get(6).Label = "借方科目";
            this.grdFund_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdFund_Sheet1.Columns.Get(6).Width = 68F;
            this.grdFund_Sheet1.Columns.Get(7).CellType = textCellType17;
            this.grdFund_Sheet1.Columns.Get(7).Label = "贷方科目";
            this.grdFund_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdFund_Sheet1.Columns.Get(7).Width = 68F;
            this.grdFund_Sheet1.Columns.Get(8).CellType = textCellType18;
            this.grdFund_Sheet1.Columns.Get(8).Label = "填单日期";
            this.grdFund_Sheet1.Columns.Get(8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdFund_Sheet1.Columns.Get(8).Width = 83F;
            this.grdFund_Sheet1.Columns.Get(9).Label = "业务类型";
            this.grdFund_Sheet1.Columns.Get(9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdFund_Sheet1.Columns.Get(9).Visible = false;
            this.grdFund_Sheet1.RowHeader.Columns.Default.Resizable = false;
            // Reference style is set back to A1 after loading
            this.grdFund_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            //
            // grdCred
            //
            this.grdCred.About = "3.0.2007.2005";
            this.grdCred.AccessibleDescription = "grdCred, Sheet1, Row 0, Column 0, ";
            this.grdCred.BackColor = System.Drawing.SystemColors.Control;
            this.grdCred.Location = new System.Drawing.Point(51, 184);
            this.grdCred.Name = "grdCred";
            this.grdCred.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grdCred.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdCred_Sheet1});
            this.grdCred.Size = new System.Drawing.Size(173, 68);
            this.grdCred.TabIndex = 7;
            this.grdCred.Visible = false;
            // 
            // grdCred_Sheet1
            // 
            this.grdCred_Sheet1.Reset();
            this.grdCred_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.grdCred_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdCred_Sheet1.ColumnCount = 16;
            this.grdCred_Sheet1.RowCount = 3;
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "选择";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "账套号";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "类别";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "单据编号";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "预算单位";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "收款账户";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "收款账号";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "预算单位(转账方)";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "付款账户";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "付款账号";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 10).Value = "摘要";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 11).Value = "借方科目";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 12).Value = "贷方科目";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 13).Value = "金额";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 14).Value = "日期";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 15).Value = "业务类型";
            this.grdCred_Sheet1.Columns.Get(0).CellType = checkBoxCellType8;
            this.grdCred_Sheet1.Columns.Get(0).Label = "选择";
            this.grdCred_Sheet1.Columns.Get(0).Width = 31F;
            this.grdCred_Sheet1.Columns.Get(1).Label = "账套号";
            this.grdCred_Sheet1.Columns.Get(1).Visible = false;
            this.grdCred_Sheet1.Columns.Get(2).Label = "类别";
            this.grdCred_Sheet1.Columns.Get(2).Visible = false;
            this.grdCred_Sheet1.Columns.Get(3).CellType = textCellType19;
            this.grdCred_Sheet1.Columns.Get(3).Label = "单据编号";
            this.grdCred_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(4).CellType = textCellType20;
            this.grdCred_Sheet1.Columns.Get(4).Label = "预算单位";
            this.grdCred_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(4).Width = 97F;
            this.grdCred_Sheet1.Columns.Get(5).CellType = textCellType21;
            this.grdCred_Sheet1.Columns.Get(5).Label = "收款账户";
            this.grdCred_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(5).Width = 85F;
            this.grdCred_Sheet1.Columns.Get(6).CellType = textCellType22;
            this.grdCred_Sheet1.Columns.Get(6).Label = "收款账号";
            this.grdCred_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(6).Width = 91F;
            this.grdCred_Sheet1.Columns.Get(7).CellType = textCellType23;
            this.grdCred_Sheet1.Columns.Get(7).Label = "预算单位(转账方)";
            this.grdCred_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(7).Width = 107F;
            this.grdCred_Sheet1.Columns.Get(8).CellType = textCellType24;
            this.grdCred_Sheet1.Columns.Get(8).Label = "付款账户";
            this.grdCred_Sheet1.Columns.Get(8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(8).Width = 83F;
            this.grdCred_Sheet1.Columns.Get(9).CellType = textCellType25;
            this.grdCred_Sheet1.Columns.Get(9).Label = "付款账号";
            this.grdCred_Sheet1.Columns.Get(9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(9).Width = 83F;
            this.grdCred_Sheet1.Columns.Get(10).CellType = textCellType26;
            this.grdCred_Sheet1.Columns.Get(10).Label = "摘要";
            this.grdCred_Sheet1.Columns.Get(10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(10).Width = 95F;
            this.grdCred_Sheet1.Columns.Get(11).CellType = textCellType27;
            this.grdCred_Sheet1.Columns.Get(11).Label = "借方科目";
            this.grdCred_Sheet1.Columns.Get(11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(11).Width = 68F;
            this.grdCred_Sheet1.Columns.Get(12).CellType = textCellType28;
            this.grdCred_Sheet1.Columns.Get(12).Label = "贷方科目";
            this.grdCred_Sheet1.Columns.Get(12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(12).Width = 68F;
            this.grdCred_Sheet1.Columns.Get(13).CellType = currencyCellType1;
            this.grdCred_Sheet1.Columns.Get(13).Label = "金额";
            this.grdCred_Sheet1.Columns.Get(13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(13).Width = 74F;
            this.grdCred_Sheet1.Columns.Get(14).CellType = textCellType29;
            this.grdCred_Sheet1.Columns.Get(14).Label = "日期";
            this.grdCred_Sheet1.Columns.Get(14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(14).Width = 83F;
            this.grdCred_Sheet1.Columns.Get(15).Label = "业务类型";
            this.grdCred_Sheet1.Columns.Get(15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(15).Visible = false;
            this.grdCred_Sheet1.RowHeader.Columns.Default.Resizable = false;
            // Reference style is set back to A1 after loading
            this.grdCred_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // cmbCredType
            // 
            this.cmbCredType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCredType.FormattingEnabled = true;
            this.cmbCredType.Location = new System.Drawing.Point(244, 16);
            this.cmbCredType.Name = "cmbCredType";
            this.cmbCredType.Size = new System.Drawing.Size(86, 20);
            this.cmbCredType.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(173, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "凭证类别：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(352, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "日期：";
            // 
            // chkToA4
            // 
            this.chkToA4.AutoSize = true;
            this.chkToA4.Location = new System.Drawing.Point(553, 20);
            this.chkToA4.Name = "chkToA4";
            this.chkToA4.Size = new System.Drawing.Size(120, 16);
            this.chkToA4.TabIndex = 1;
            this.chkToA4.Text = "合并生成一张凭证";
            this.chkToA4.UseVisualStyleBackColor = true;
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(455, 349);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(75, 23);
            this.btnCreate.TabIndex = 2;
            this.btnCreate.Text = "制证(&P)";
            this.btnCreate.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(553, 349);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnReSet
            // 
            this.btnReSet.Location = new System.Drawing.Point(113, 349);
            this.btnReSet.Name = "btnReSet";
            this.btnReSet.Size = new System.Drawing.Size(75, 23);
            this.btnReSet.TabIndex = 5;
            this.btnReSet.Text = "全清";
            this.btnReSet.UseVisualStyleBackColor = true;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(15, 349);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(75, 23);
            this.btnSelectAll.TabIndex = 4;
            this.btnSelectAll.Text = "全选";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            // 
            // cmdOwnFundType
            // 
            this.cmdOwnFundType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdOwnFundType.FormattingEnabled = true;
            this.cmdOwnFundType.Location = new System.Drawing.Point(63, 16);
            this.cmdOwnFundType.Name = "cmdOwnFundType";
            this.cmdOwnFundType.Size = new System.Drawing.Size(84, 20);
            this.cmdOwnFundType.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Green;
            this.label3.Location = new System.Drawing.Point(18, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 15;
            this.label3.Text = "类别：";
            // 
            // dtDate
            // 
            this.dtDate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtDate.Location = new System.Drawing.Point(399, 16);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(112, 20);
            this.dtDate.TabIndex = 16;
            // 
            // OwnFundMakeCredForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 379);
            this.Controls.Add(this.dtDate);
            this.Controls.Add(this.cmdOwnFundType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnReSet);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbCredType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkToA4);
            this.Controls.Add(this.groupBox1);
            this.Name = "OwnFundMakeCredForm";
            this.Text = "凭证生成";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdFund)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFund_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCred)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCred_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
