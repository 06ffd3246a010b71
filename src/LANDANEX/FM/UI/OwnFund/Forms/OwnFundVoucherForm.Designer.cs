using LANDANEX.FM.UI.BasicForm;
namespace LANDANEX.FM.UI.OwnFund.Forms
{
    partial class OwnFundVoucherForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OwnFundVoucherForm));
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType8 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType9 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType10 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType11 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType12 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType13 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType14 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.CurrencyCellType currencyCellType1 = new FarPoint.Win.Spread.CellType.CurrencyCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType15 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.DateTimeCellType dateTimeCellType1 = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.FMCredenseForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.grdCred = new FarPoint.Win.Spread.FpSpread();
            this.grdCred_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panel9 = new System.Windows.Forms.Panel();
            this.rdbUndoOpt = new System.Windows.Forms.RadioButton();
            this.rdbDoneOpt = new System.Windows.Forms.RadioButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pnlAudit = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblMaker = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblCharPer = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.fpSpread2 = new FarPoint.Win.Spread.FpSpread();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlDate = new System.Windows.Forms.Panel();
            this.dtDate = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
            this.lblDate = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lbFundCardNo = new System.Windows.Forms.Label();
            this.cmbCredType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tsToolStrip = new System.Windows.Forms.ToolStrip();
            this.新建 = new System.Windows.Forms.ToolStripButton();
            this.模板 = new System.Windows.Forms.ToolStripButton();
            this.修改 = new System.Windows.Forms.ToolStripButton();
            this.导入 = new System.Windows.Forms.ToolStripButton();
            this.增行 = new System.Windows.Forms.ToolStripButton();
            this.删行 = new System.Windows.Forms.ToolStripButton();
            this.保存 = new System.Windows.Forms.ToolStripButton();
            this.删除 = new System.Windows.Forms.ToolStripButton();
            this.刷新 = new System.Windows.Forms.ToolStripButton();
            this.取消 = new System.Windows.Forms.ToolStripButton();
            this.审核 = new System.Windows.Forms.ToolStripButton();
            this.首张 = new System.Windows.Forms.ToolStripButton();
            this.前张 = new System.Windows.Forms.ToolStripButton();
            this.后张 = new System.Windows.Forms.ToolStripButton();
            this.末张 = new System.Windows.Forms.ToolStripButton();
            this.打印 = new System.Windows.Forms.ToolStripButton();
            this.制证 = new System.Windows.Forms.ToolStripButton();
            this.导出 = new System.Windows.Forms.ToolStripButton();
            this.制模 = new System.Windows.Forms.ToolStripButton();
            this.查找 = new System.Windows.Forms.ToolStripButton();
            this.帮助 = new System.Windows.Forms.ToolStripButton();
            this.关闭 = new System.Windows.Forms.ToolStripButton();
            this.日志 = new System.Windows.Forms.ToolStripButton();
            this.FMCredenseForm_Fill_Panel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCred)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCred_Sheet1)).BeginInit();
            this.panel9.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlDate.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tsToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Tag = "";
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "333.bmp");
            this.imageList1.Images.SetKeyName(2, "export_32.ico");
            this.imageList1.Images.SetKeyName(3, "GO_32.ICO");
            this.imageList1.Images.SetKeyName(4, "applications_32.ico");
            // 
            // FMCredenseForm_Fill_Panel
            // 
            this.FMCredenseForm_Fill_Panel.Controls.Add(this.panel3);
            this.FMCredenseForm_Fill_Panel.Controls.Add(this.panel2);
            this.FMCredenseForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FMCredenseForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FMCredenseForm_Fill_Panel.Location = new System.Drawing.Point(0, 39);
            this.FMCredenseForm_Fill_Panel.Name = "FMCredenseForm_Fill_Panel";
            this.FMCredenseForm_Fill_Panel.Size = new System.Drawing.Size(991, 610);
            this.FMCredenseForm_Fill_Panel.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox2);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 85);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(991, 525);
            this.panel3.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.grdCred);
            this.groupBox2.Controls.Add(this.panel9);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(991, 499);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            // 
            // grdCred
            // 
            this.grdCred.About = "3.0.2007.2005";
            this.grdCred.AccessibleDescription = "grdCred, Sheet1, Row 0, Column 0, ";
            this.grdCred.BackColor = System.Drawing.SystemColors.Control;
            this.grdCred.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCred.Location = new System.Drawing.Point(3, 37);
            this.grdCred.Name = "grdCred";
            this.grdCred.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grdCred.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdCred_Sheet1});
            this.grdCred.Size = new System.Drawing.Size(985, 459);
            this.grdCred.TabIndex = 5;
            // 
            // grdCred_Sheet1
            // 
            this.grdCred_Sheet1.Reset();
            this.grdCred_Sheet1.SheetName = "Sheet1";
            this.grdCred_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdCred_Sheet1.ColumnCount = 20;
            this.grdCred_Sheet1.RowCount = 3;            
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "流水号";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "账套号";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "类别";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "单据编号";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "预算单位";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "收款账户";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "收款账号";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "收款银行名称";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "收款银行行号";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "转账单位";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 10).Value = "付款账户";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 11).Value = "付款账号";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 12).Value = "付款银行名称";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 13).Value = "付款银行行号";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 14).Value = "摘要";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 15).Value = "借方科目";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 16).Value = "贷方科目";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 17).Value = "金额";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 18).Value = "结算方式";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 19).Value = "日期";
            this.grdCred_Sheet1.Columns.Get(0).Label = "流水号";
            this.grdCred_Sheet1.Columns.Get(0).Visible = false;
            this.grdCred_Sheet1.Columns.Get(1).Label = "账套号";
            this.grdCred_Sheet1.Columns.Get(1).Visible = false;
            this.grdCred_Sheet1.Columns.Get(2).Label = "类别";
            this.grdCred_Sheet1.Columns.Get(2).Visible = false;
            textCellType1.MaxLength = 20;
            this.grdCred_Sheet1.Columns.Get(3).CellType = textCellType1;
            this.grdCred_Sheet1.Columns.Get(3).Label = "单据编号";
            this.grdCred_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            textCellType2.MaxLength = 50;
            this.grdCred_Sheet1.Columns.Get(4).CellType = textCellType2;
            this.grdCred_Sheet1.Columns.Get(4).Label = "预算单位";
            this.grdCred_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(4).Width = 88F;
            textCellType3.MaxLength = 100;
            this.grdCred_Sheet1.Columns.Get(5).CellType = textCellType3;
            this.grdCred_Sheet1.Columns.Get(5).Label = "收款账户";
            this.grdCred_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(5).Width = 85F;
            textCellType4.MaxLength = 100;
            this.grdCred_Sheet1.Columns.Get(6).CellType = textCellType4;
            this.grdCred_Sheet1.Columns.Get(6).Label = "收款账号";
            this.grdCred_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(6).Width = 87F;
            textCellType5.MaxLength = 100;
            this.grdCred_Sheet1.Columns.Get(7).CellType = textCellType5;
            this.grdCred_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.grdCred_Sheet1.Columns.Get(7).Label = "收款银行名称";
            this.grdCred_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(7).Width = 83F;
            textCellType6.MaxLength = 10;
            this.grdCred_Sheet1.Columns.Get(8).CellType = textCellType6;
            this.grdCred_Sheet1.Columns.Get(8).Label = "收款银行行号";
            this.grdCred_Sheet1.Columns.Get(8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(8).Width = 87F;
            textCellType7.MaxLength = 100;
            this.grdCred_Sheet1.Columns.Get(9).CellType = textCellType7;
            this.grdCred_Sheet1.Columns.Get(9).Label = "转账单位";
            this.grdCred_Sheet1.Columns.Get(9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(9).Width = 97F;
            textCellType8.MaxLength = 100;
            this.grdCred_Sheet1.Columns.Get(10).CellType = textCellType8;
            this.grdCred_Sheet1.Columns.Get(10).Label = "付款账户";
            this.grdCred_Sheet1.Columns.Get(10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(10).Width = 83F;
            textCellType9.MaxLength = 100;
            this.grdCred_Sheet1.Columns.Get(11).CellType = textCellType9;
            this.grdCred_Sheet1.Columns.Get(11).Label = "付款账号";
            this.grdCred_Sheet1.Columns.Get(11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(11).Width = 83F;
            textCellType10.MaxLength = 100;
            this.grdCred_Sheet1.Columns.Get(12).CellType = textCellType10;
            this.grdCred_Sheet1.Columns.Get(12).Label = "付款银行名称";
            this.grdCred_Sheet1.Columns.Get(12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(12).Width = 84F;
            textCellType11.MaxLength = 10;
            this.grdCred_Sheet1.Columns.Get(13).CellType = textCellType11;
            this.grdCred_Sheet1.Columns.Get(13).Label = "付款银行行号";
            this.grdCred_Sheet1.Columns.Get(13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(13).Width = 82F;
            textCellType12.MaxLength = 100;
            this.grdCred_Sheet1.Columns.Get(14).CellType = textCellType12;
            this.grdCred_Sheet1.Columns.Get(14).Label = "摘要";
            this.grdCred_Sheet1.Columns.Get(14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(14).Width = 95F;
            textCellType13.MaxLength = 50;
            this.grdCred_Sheet1.Columns.Get(15).CellType = textCellType13;
            this.grdCred_Sheet1.Columns.Get(15).Label = "借方科目";
            this.grdCred_Sheet1.Columns.Get(15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(15).Width = 68F;
            textCellType14.MaxLength = 50;
            this.grdCred_Sheet1.Columns.Get(16).CellType = textCellType14;
            this.grdCred_Sheet1.Columns.Get(16).Label = "贷方科目";
            this.grdCred_Sheet1.Columns.Get(16).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(16).Width = 68F;
            this.grdCred_Sheet1.Columns.Get(17).CellType = currencyCellType1;
            this.grdCred_Sheet1.Columns.Get(17).Label = "金额";
            this.grdCred_Sheet1.Columns.Get(17).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(17).Width = 74F;
            textCellType15.MaxLength = 2;
            this.grdCred_Sheet1.Columns.Get(18).CellType = textCellType15;
            this.grdCred_Sheet1.Columns.Get(18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.grdCred_Sheet1.Columns.Get(18).Label = "结算方式";
            this.grdCred_Sheet1.Columns.Get(18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            dateTimeCellType1.Calendar = ((System.Globalization.Calendar)(resources.GetObject("dateTimeCellType1.Calendar")));
            dateTimeCellType1.CalendarSurroundingDaysColor = System.Drawing.SystemColors.GrayText;
            dateTimeCellType1.DateDefault = new System.DateTime(2008, 12, 1, 13, 10, 1, 0);
            dateTimeCellType1.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
            dateTimeCellType1.TimeDefault = new System.DateTime(2008, 12, 1, 13, 10, 1, 0);
            dateTimeCellType1.UserDefinedFormat = "yyyy-MM-dd";
            this.grdCred_Sheet1.Columns.Get(19).CellType = dateTimeCellType1;
            this.grdCred_Sheet1.Columns.Get(19).Label = "日期";
            this.grdCred_Sheet1.Columns.Get(19).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.grdCred_Sheet1.Columns.Get(19).Width = 74F;
            this.grdCred_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.grdCred_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;            
            this.grdCred.SetViewportLeftColumn(0, 0, 3);
            
            
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.rdbUndoOpt);
            this.panel9.Controls.Add(this.rdbDoneOpt);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(3, 17);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(985, 20);
            this.panel9.TabIndex = 8;
            // 
            // rdbUndoOpt
            // 
            this.rdbUndoOpt.AutoSize = true;
            this.rdbUndoOpt.Location = new System.Drawing.Point(47, 1);
            this.rdbUndoOpt.Name = "rdbUndoOpt";
            this.rdbUndoOpt.Size = new System.Drawing.Size(59, 16);
            this.rdbUndoOpt.TabIndex = 3;
            this.rdbUndoOpt.TabStop = true;
            this.rdbUndoOpt.Text = "未审核";
            this.rdbUndoOpt.UseVisualStyleBackColor = true;
            this.rdbUndoOpt.Visible = false;
            // 
            // rdbDoneOpt
            // 
            this.rdbDoneOpt.AutoSize = true;
            this.rdbDoneOpt.Location = new System.Drawing.Point(172, 1);
            this.rdbDoneOpt.Name = "rdbDoneOpt";
            this.rdbDoneOpt.Size = new System.Drawing.Size(59, 16);
            this.rdbDoneOpt.TabIndex = 4;
            this.rdbDoneOpt.TabStop = true;
            this.rdbDoneOpt.Text = "已审核";
            this.rdbDoneOpt.UseVisualStyleBackColor = true;
            this.rdbDoneOpt.Visible = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.pnlAudit);
            this.panel5.Controls.Add(this.panel8);
            this.panel5.Controls.Add(this.panel7);
            this.panel5.Controls.Add(this.fpSpread2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 499);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(991, 26);
            this.panel5.TabIndex = 3;
            // 
            // pnlAudit
            // 
            this.pnlAudit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAudit.Location = new System.Drawing.Point(200, 0);
            this.pnlAudit.Name = "pnlAudit";
            this.pnlAudit.Size = new System.Drawing.Size(591, 26);
            this.pnlAudit.TabIndex = 13;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.lblMaker);
            this.panel8.Controls.Add(this.label7);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(200, 26);
            this.panel8.TabIndex = 12;
            // 
            // lblMaker
            // 
            this.lblMaker.AutoSize = true;
            this.lblMaker.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblMaker.Location = new System.Drawing.Point(57, 7);
            this.lblMaker.Name = "lblMaker";
            this.lblMaker.Size = new System.Drawing.Size(41, 12);
            this.lblMaker.TabIndex = 11;
            this.lblMaker.Text = "制证人";
            this.lblMaker.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Green;
            this.label7.Location = new System.Drawing.Point(12, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 10;
            this.label7.Text = "制证：";
            this.label7.Visible = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblCharPer);
            this.panel7.Controls.Add(this.label9);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel7.Location = new System.Drawing.Point(791, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(200, 26);
            this.panel7.TabIndex = 11;
            // 
            // lblCharPer
            // 
            this.lblCharPer.AutoSize = true;
            this.lblCharPer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblCharPer.Location = new System.Drawing.Point(116, 7);
            this.lblCharPer.Name = "lblCharPer";
            this.lblCharPer.Size = new System.Drawing.Size(41, 12);
            this.lblCharPer.TabIndex = 13;
            this.lblCharPer.Text = "记账员";
            this.lblCharPer.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Green;
            this.label9.Location = new System.Drawing.Point(69, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 12;
            this.label9.Text = "审核：";
            this.label9.Visible = false;
            // 
            // fpSpread2
            // 
            this.fpSpread2.About = "3.0.2007.2005";
            this.fpSpread2.AccessibleDescription = "fpSpread2";
            this.fpSpread2.BackColor = System.Drawing.SystemColors.Control;
            this.fpSpread2.Location = new System.Drawing.Point(45, -104);
            this.fpSpread2.Name = "fpSpread2";
            this.fpSpread2.Size = new System.Drawing.Size(608, 62);
            this.fpSpread2.TabIndex = 1;
            this.fpSpread2.ActiveSheetIndex = -1;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(991, 85);
            this.panel2.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlDate);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(989, 27);
            this.panel1.TabIndex = 11;
            // 
            // pnlDate
            // 
            this.pnlDate.BackColor = System.Drawing.Color.LightYellow;
            this.pnlDate.Controls.Add(this.dtDate);
            this.pnlDate.Controls.Add(this.lblDate);
            this.pnlDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDate.Location = new System.Drawing.Point(216, 0);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new System.Drawing.Size(573, 27);
            this.pnlDate.TabIndex = 17;
            // 
            // dtDate
            // 
            this.dtDate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtDate.Location = new System.Drawing.Point(196, 3);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(115, 20);
            this.dtDate.TabIndex = 1;
            // 
            // lblDate
            // 
            this.lblDate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDate.AutoSize = true;
            this.lblDate.ForeColor = System.Drawing.Color.Green;
            this.lblDate.Location = new System.Drawing.Point(155, 7);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(35, 12);
            this.lblDate.TabIndex = 18;
            this.lblDate.Text = "日期:";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.LightYellow;
            this.panel6.Controls.Add(this.lbFundCardNo);
            this.panel6.Controls.Add(this.cmbCredType);
            this.panel6.Controls.Add(this.label1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(216, 27);
            this.panel6.TabIndex = 16;
            // 
            // lbFundCardNo
            // 
            this.lbFundCardNo.AutoSize = true;
            this.lbFundCardNo.ForeColor = System.Drawing.Color.Green;
            this.lbFundCardNo.Location = new System.Drawing.Point(141, 7);
            this.lbFundCardNo.Name = "lbFundCardNo";
            this.lbFundCardNo.Size = new System.Drawing.Size(0, 12);
            this.lbFundCardNo.TabIndex = 14;
            // 
            // cmbCredType
            // 
            this.cmbCredType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCredType.FormattingEnabled = true;
            this.cmbCredType.Location = new System.Drawing.Point(49, 2);
            this.cmbCredType.Name = "cmbCredType";
            this.cmbCredType.Size = new System.Drawing.Size(68, 20);
            this.cmbCredType.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Green;
            this.label1.Location = new System.Drawing.Point(11, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "类别：";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.LightYellow;
            this.panel4.Controls.Add(this.label5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(789, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(200, 27);
            this.panel4.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.Green;
            this.label5.Location = new System.Drawing.Point(134, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 19;
            this.label5.Text = "单位：元";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.LightYellow;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.Green;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(989, 56);
            this.lblTitle.TabIndex = 10;
            this.lblTitle.Text = "往来资金管理";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tsToolStrip
            // 
            this.tsToolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
            this.tsToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建,
            this.模板,
            this.修改,
            this.导入,
            this.增行,
            this.删行,
            this.保存,
            this.删除,
            this.刷新,
            this.取消,
            this.审核,
            this.首张,
            this.前张,
            this.后张,
            this.末张,
            this.打印,
            this.制证,
            this.导出,
            this.制模,
            this.查找,
            this.帮助,
            this.日志,
            this.关闭});
            this.tsToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.tsToolStrip.Name = "tsToolStrip";
            this.tsToolStrip.Size = new System.Drawing.Size(991, 39);
            this.tsToolStrip.TabIndex = 5;
            this.tsToolStrip.Text = "toolStrip1";
            // 
            // 新建
            // 
            this.新建.AutoSize = false;
            this.新建.Image = global::LANDANEX.FM.UI.Resource.ADD_16;
            this.新建.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.新建.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.新建.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.新建.Name = "新建";
            this.新建.Size = new System.Drawing.Size(36, 36);
            this.新建.Text = "新建";
            this.新建.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.新建.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 模板
            // 
            this.模板.AutoSize = false;
            this.模板.Image = global::LANDANEX.FM.UI.Resource.Q4;
            this.模板.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.模板.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.模板.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.模板.Name = "模板";
            this.模板.Size = new System.Drawing.Size(36, 36);
            this.模板.Text = "模板";
            this.模板.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.模板.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.模板.Visible = false;
            // 
            // 修改
            // 
            this.修改.AutoSize = false;
            this.修改.Image = global::LANDANEX.FM.UI.Resource.Edit;
            this.修改.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.修改.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.修改.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.修改.Name = "修改";
            this.修改.Size = new System.Drawing.Size(36, 36);
            this.修改.Text = "修改";
            this.修改.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.修改.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 导入
            // 
            this.导入.AutoSize = false;
            this.导入.Image = global::LANDANEX.FM.UI.Resource.import_16;
            this.导入.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.导入.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.导入.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.导入.Name = "导入";
            this.导入.Size = new System.Drawing.Size(36, 36);
            this.导入.Text = "导入";
            this.导入.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.导入.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 增行
            // 
            this.增行.AutoSize = false;
            this.增行.Image = global::LANDANEX.FM.UI.Resource.Append;
            this.增行.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.增行.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.增行.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.增行.Name = "增行";
            this.增行.Size = new System.Drawing.Size(36, 36);
            this.增行.Text = "增行";
            this.增行.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.增行.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 删行
            // 
            this.删行.AutoSize = false;
            this.删行.Image = global::LANDANEX.FM.UI.Resource.CUT_16;
            this.删行.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.删行.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.删行.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.删行.Name = "删行";
            this.删行.Size = new System.Drawing.Size(36, 36);
            this.删行.Text = "删行";
            this.删行.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.删行.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 保存
            // 
            this.保存.AutoSize = false;
            this.保存.Image = global::LANDANEX.FM.UI.Resource.SAVE_16;
            this.保存.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.保存.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.保存.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.保存.Name = "保存";
            this.保存.Size = new System.Drawing.Size(36, 36);
            this.保存.Text = "保存";
            this.保存.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.保存.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 删除
            // 
            this.删除.AutoSize = false;
            this.删除.Image = global::LANDANEX.FM.UI.Resource.delete_16;
            this.删除.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.删除.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.删除.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.删除.Name = "删除";
            this.删除.Size = new System.Drawing.Size(36, 36);
            this.删除.Text = "删除";
            this.删除.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.删除.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 刷新
            // 
            this.刷新.AutoSize = false;
            this.刷新.Image = global::LANDANEX.FM.UI.Resource.refresh_16;
            this.刷新.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.刷新.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.刷新.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.刷新.Name = "刷新";
            this.刷新.Size = new System.Drawing.Size(36, 36);
            this.刷新.Text = "刷新";
            this.刷新.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.刷新.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 取消
            // 
            this.取消.AutoSize = false;
            this.取消.Image = global::LANDANEX.FM.UI.Resource.UNDO_16;
            this.取消.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.取消.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.取消.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.取消.Name = "取消";
            this.取消.Size = new System.Drawing.Size(36, 36);
            this.取消.Text = "取消";
            this.取消.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.取消.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 审核
            // 
            this.审核.AutoSize = false;
            this.审核.Image = global::LANDANEX.FM.UI.Resource.confirm_16;
            this.审核.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.审核.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.审核.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.审核.Name = "审核";
            this.审核.Size = new System.Drawing.Size(36, 36);
            this.审核.Text = "审核";
            this.审核.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.审核.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.审核.Visible = false;
            // 
            // 首张
            // 
            this.首张.AutoSize = false;
            this.首张.Image = global::LANDANEX.FM.UI.Resource.control_skip_bw_16;
            this.首张.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.首张.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.首张.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.首张.Name = "首张";
            this.首张.Size = new System.Drawing.Size(36, 36);
            this.首张.Text = "首张";
            this.首张.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.首张.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 前张
            // 
            this.前张.AutoSize = false;
            this.前张.Image = global::LANDANEX.FM.UI.Resource.arrow_back_16;
            this.前张.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.前张.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.前张.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.前张.Name = "前张";
            this.前张.Size = new System.Drawing.Size(36, 36);
            this.前张.Text = "前张";
            this.前张.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.前张.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 后张
            // 
            this.后张.AutoSize = false;
            this.后张.Image = global::LANDANEX.FM.UI.Resource.arrow_forward_16;
            this.后张.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.后张.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.后张.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.后张.Name = "后张";
            this.后张.Size = new System.Drawing.Size(36, 36);
            this.后张.Text = "后张";
            this.后张.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.后张.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 末张
            // 
            this.末张.AutoSize = false;
            this.末张.Image = global::LANDANEX.FM.UI.Resource.control_skip_fw_16;
            this.末张.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.末张.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.末张.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.末张.Name = "末张";
            this.末张.Size = new System.Drawing.Size(36, 36);
            this.末张.Text = "末张";
            this.末张.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.末张.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 打印
            // 
            this.打印.AutoSize = false;
            this.打印.Image = global::LANDANEX.FM.UI.Resource.PRINT_16;
            this.打印.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.打印.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.打印.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.打印.Name = "打印";
            this.打印.Size = new System.Drawing.Size(36, 36);
            this.打印.Text = "打印";
            this.打印.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.打印.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 制证
            // 
            this.制证.AutoSize = false;
            this.制证.Image = global::LANDANEX.FM.UI.Resource.confirm_16;
            this.制证.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.制证.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.制证.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.制证.Name = "制证";
            this.制证.Size = new System.Drawing.Size(36, 36);
            this.制证.Text = "制证";
            this.制证.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.制证.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 导出
            // 
            this.导出.AutoSize = false;
            this.导出.Image = global::LANDANEX.FM.UI.Resource.arrow_forward_16;
            this.导出.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.导出.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.导出.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.导出.Name = "导出";
            this.导出.Size = new System.Drawing.Size(36, 36);
            this.导出.Text = "导出";
            this.导出.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.导出.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 制模
            // 
            this.制模.AutoSize = false;
            this.制模.Image = global::LANDANEX.FM.UI.Resource.New;
            this.制模.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.制模.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.制模.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.制模.Name = "制模";
            this.制模.Size = new System.Drawing.Size(36, 36);
            this.制模.Text = "制模";
            this.制模.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.制模.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.制模.Visible = false;
            // 
            // 查找
            // 
            this.查找.AutoSize = false;
            this.查找.Image = global::LANDANEX.FM.UI.Resource.search_16;
            this.查找.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.查找.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.查找.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.查找.Name = "查找";
            this.查找.Size = new System.Drawing.Size(36, 36);
            this.查找.Text = "查找";
            this.查找.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.查找.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.查找.Visible = false;
            // 
            // 帮助
            // 
            this.帮助.AutoSize = false;
            this.帮助.Image = global::LANDANEX.FM.UI.Resource.HELP_16;
            this.帮助.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.帮助.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.帮助.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.帮助.Name = "帮助";
            this.帮助.Size = new System.Drawing.Size(36, 36);
            this.帮助.Text = "帮助";
            this.帮助.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.帮助.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 关闭
            // 
            this.关闭.AutoSize = false;
            this.关闭.Image = global::LANDANEX.FM.UI.Resource.CLOSE_16;
            this.关闭.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.关闭.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.关闭.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.关闭.Name = "关闭";
            this.关闭.Size = new System.Drawing.Size(36, 36);
            this.关闭.Text = "关闭";
            this.关闭.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.关闭.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 日志
            // 
            this.日志.AutoSize = false;
            this.日志.Image = global::LANDANEX.FM.UI.Resource.history_16;
            this.日志.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.日志.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.日志.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.日志.Name = "日志";
            this.日志.Size = new System.Drawing.Size(36, 36);
            this.日志.Text = "日志";
            this.日志.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.日志.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // OwnFundVoucherForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(991, 649);
            this.Controls.Add(this.FMCredenseForm_Fill_Panel);
            this.Controls.Add(this.tsToolStrip);
            this.Name = "OwnFundVoucherForm";
            this.Text = "往来资金管理";
            this.FMCredenseForm_Fill_Panel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCred)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCred_Sheet1)).EndInit();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlDate.ResumeLayout(false);
            this.pnlDate.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.tsToolStrip.ResumeLayout(false);
            this.tsToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel FMCredenseForm_Fill_Panel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        private System.Windows.Forms.GroupBox groupBox2;
        internal FarPoint.Win.Spread.FpSpread grdCred;
        private FarPoint.Win.Spread.SheetView grdCred_Sheet1;
        internal System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        internal System.Windows.Forms.Panel pnlDate;
        private System.Windows.Forms.Panel panel6;
        internal System.Windows.Forms.ComboBox cmbCredType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Panel panel7;
        internal System.Windows.Forms.Label lblCharPer;
        private System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Panel pnlAudit;
        private System.Windows.Forms.Panel panel8;
        internal System.Windows.Forms.Label lblMaker;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel9;
        internal System.Windows.Forms.RadioButton rdbUndoOpt;
        internal System.Windows.Forms.RadioButton rdbDoneOpt;
        internal Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx dtDate;
        public System.Windows.Forms.ToolStrip tsToolStrip;
        public System.Windows.Forms.ToolStripButton 打印;
        public System.Windows.Forms.ToolStripButton 模板;
        public System.Windows.Forms.ToolStripButton 制模;
        public System.Windows.Forms.ToolStripButton 刷新;
        public System.Windows.Forms.ToolStripButton 查找;
        public System.Windows.Forms.ToolStripButton 帮助;
        public System.Windows.Forms.ToolStripButton 关闭;
        public System.Windows.Forms.ToolStripButton 新建;
        public System.Windows.Forms.ToolStripButton 修改;
        public System.Windows.Forms.ToolStripButton 保存;
        public System.Windows.Forms.ToolStripButton 删除;
        public System.Windows.Forms.ToolStripButton 取消;
        public System.Windows.Forms.ToolStripButton 审核;
        public System.Windows.Forms.ToolStripButton 制证;
        public System.Windows.Forms.ToolStripButton 导入;
        public System.Windows.Forms.ToolStripButton 导出;
        public System.Windows.Forms.Label lbFundCardNo;
        public System.Windows.Forms.ToolStripButton 增行;
        public System.Windows.Forms.ToolStripButton 删行;
        public System.Windows.Forms.ToolStripButton 首张;
        public System.Windows.Forms.ToolStripButton 前张;
        public System.Windows.Forms.ToolStripButton 后张;
        public System.Windows.Forms.ToolStripButton 末张;
        public System.Windows.Forms.ToolStripButton 日志;
    }


}
