using System;
using System.Windows.Forms;

namespace LANDANEX.FM.UI.Credense.Credense.Forms
{
    class FMCredenseForm : LANDANEX.FM.UI.BasicForm.FMMDIRootForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel FMCredenseForm_Fill_Panel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        internal System.Windows.Forms.GroupBox grpAuxi;
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        private System.Windows.Forms.GroupBox groupBox2;
        internal FarPoint.Win.Spread.FpSpread grdCred;
        private FarPoint.Win.Spread.SheetView grdCred_Sheet1;
        internal System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        internal System.Windows.Forms.Panel pnlDate;
        private System.Windows.Forms.Panel panel6;
        internal System.Windows.Forms.Label lblCredNo;
        internal System.Windows.Forms.ComboBox cmbCredType;
        private System.Windows.Forms.Label label1;
        internal NumericUpDown udAcc;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Panel panel7;
        internal System.Windows.Forms.Label lblCharPer;
        private System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Panel pnlAudit;
        internal System.Windows.Forms.Label lblAuditor;
        internal System.Windows.Forms.Label lblAudit;
        private System.Windows.Forms.Panel panel8;
        internal System.Windows.Forms.Label lblMaker;
        private System.Windows.Forms.Label label7;
        internal FarPoint.Win.Spread.FpSpread grdAuxi;
        private FarPoint.Win.Spread.SheetView grdAuxi_Sheet1;
        internal Button btnSelect;
        public System.Windows.Forms.ImageList imageList1;
        private Panel panel9;
        internal RadioButton rdbUndoOpt;
        internal RadioButton rdbDoneOpt;
        internal Button btnSelectElement;
        internal Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx dtDate;
        public ToolStripButton 预览;
        public ToolStripButton 打印;
        public ToolStripButton 制模;
        public ToolStripButton 刷新;
        public ToolStripButton 查找;
        public ToolStripButton 帮助;
        public ToolStripButton 关闭;
        public ToolStripButton 新建;
        public ToolStripButton 修改;
        public ToolStripButton 保存;
        public ToolStripButton 增行;
        public ToolStripButton 删行;
        public ToolStripButton 删除;
        public ToolStripButton 冲账;
        public ToolStripButton 取消;
        public ToolStripButton 审核;
        public ToolStripButton 撤销审核;
        public ToolStripButton 批审核;
        public ToolStripButton 记账;
        public ToolStripButton 撤销记账;
        public ToolStripButton 批记账;
        public ToolStripButton 首张;
        public ToolStripButton 前张;
        public ToolStripButton 后张;
        public ToolStripButton 末张;
        public ToolStripButton 来源;
        public ToolStripButton 日志;
        public ToolStripButton 模板;
        public ToolStrip tsToolStrip;

        #region Windows Form Designer generated code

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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMCredenseForm));
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.ComplexBorder complexBorder1 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.LightAndDarkDottedLines));
            FarPoint.Win.ComplexBorder complexBorder2 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.LightAndDarkDottedLines), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.LightAndDarkDottedLines), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.LightAndDarkDottedLines));
            FarPoint.Win.ComplexBorder complexBorder3 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.LightAndDarkDottedLines), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.LightAndDarkDottedLines), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.LightAndDarkDottedLines));
            FarPoint.Win.ComplexBorder complexBorder4 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.LightAndDarkDottedLines), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.LightAndDarkDottedLines), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.LightAndDarkDottedLines));
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.CurrencyCellType currencyCellType1 = new FarPoint.Win.Spread.CellType.CurrencyCellType();
            FarPoint.Win.Spread.CellType.CurrencyCellType currencyCellType2 = new FarPoint.Win.Spread.CellType.CurrencyCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.FMCredenseForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.grdCred = new FarPoint.Win.Spread.FpSpread();
            this.grdCred_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panel9 = new System.Windows.Forms.Panel();
            this.rdbUndoOpt = new System.Windows.Forms.RadioButton();
            this.rdbDoneOpt = new System.Windows.Forms.RadioButton();
            this.grpAuxi = new System.Windows.Forms.GroupBox();
            this.btnSelectElement = new System.Windows.Forms.Button();
            this.grdAuxi = new FarPoint.Win.Spread.FpSpread();
            this.grdAuxi_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pnlAudit = new System.Windows.Forms.Panel();
            this.lblAuditor = new System.Windows.Forms.Label();
            this.lblAudit = new System.Windows.Forms.Label();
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
            this.lblCredNo = new System.Windows.Forms.Label();
            this.cmbCredType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.udAcc = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tsToolStrip = new System.Windows.Forms.ToolStrip();
            this.新建 = new System.Windows.Forms.ToolStripButton();
            this.模板 = new System.Windows.Forms.ToolStripButton();
            this.修改 = new System.Windows.Forms.ToolStripButton();
            this.保存 = new System.Windows.Forms.ToolStripButton();
            this.增行 = new System.Windows.Forms.ToolStripButton();
            this.删行 = new System.Windows.Forms.ToolStripButton();
            this.冲账 = new System.Windows.Forms.ToolStripButton();
            this.删除 = new System.Windows.Forms.ToolStripButton();
            this.取消 = new System.Windows.Forms.ToolStripButton();
            this.审核 = new System.Windows.Forms.ToolStripButton();
            this.撤销审核 = new System.Windows.Forms.ToolStripButton();
            this.批审核 = new System.Windows.Forms.ToolStripButton();
            this.记账 = new System.Windows.Forms.ToolStripButton();
            this.撤销记账 = new System.Windows.Forms.ToolStripButton();
            this.批记账 = new System.Windows.Forms.ToolStripButton();
            this.首张 = new System.Windows.Forms.ToolStripButton();
            this.前张 = new System.Windows.Forms.ToolStripButton();
            this.后张 = new System.Windows.Forms.ToolStripButton();
            this.末张 = new System.Windows.Forms.ToolStripButton();
            this.来源 = new System.Windows.Forms.ToolStripButton();
            this.刷新 = new System.Windows.Forms.ToolStripButton();
            this.预览 = new System.Windows.Forms.ToolStripButton();
            this.打印 = new System.Windows.Forms.ToolStripButton();
            this.制模 = new System.Windows.Forms.ToolStripButton();
            this.查找 = new System.Windows.Forms.ToolStripButton();
            this.日志 = new System.Windows.Forms.ToolStripButton();
            this.帮助 = new System.Windows.Forms.ToolStripButton();
            this.关闭 = new System.Windows.Forms.ToolStripButton();
            this.FMCredenseForm_Fill_Panel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCred)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCred_Sheet1)).BeginInit();
            this.panel9.SuspendLayout();
            this.grpAuxi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAuxi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAuxi_Sheet1)).BeginInit();
            this.panel5.SuspendLayout();
            this.pnlAudit.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlDate.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udAcc)).BeginInit();
            this.tsToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Tag = Resource.INFO_10000;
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
            this.FMCredenseForm_Fill_Panel.Size = new System.Drawing.Size(1007, 610);
            this.FMCredenseForm_Fill_Panel.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox2);
            this.panel3.Controls.Add(this.grpAuxi);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 85);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1007, 525);
            this.panel3.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnSelect);
            this.groupBox2.Controls.Add(this.grdCred);
            this.groupBox2.Controls.Add(this.panel9);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1007, 366);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            // 
            // btnSelect
            // 
            this.btnSelect.ImageIndex = 1;
            this.btnSelect.ImageList = this.imageList1;
            this.btnSelect.Location = new System.Drawing.Point(218, 42);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(16, 16);
            this.btnSelect.TabIndex = 7;
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Visible = false;
            currencyCellType1.MaximumValue = new decimal(new int[] {
            1215752191,
            23,
            0,
            131072});
            currencyCellType1.MinimumValue = new decimal(new int[] {
            1215752191,
            23,
            0,
            -2147352576});
            currencyCellType1.Separator = ",";
            currencyCellType1.ShowCurrencySymbol = false;
            currencyCellType1.ShowSeparator = true;
            currencyCellType2.MaximumValue = new decimal(new int[] {
            1215752191,
            23,
            0,
            131072});
            currencyCellType2.MinimumValue = new decimal(new int[] {
            1215752191,
            23,
            0,
            -2147352576});
            currencyCellType2.Separator = ",";
            currencyCellType2.ShowCurrencySymbol = false;
            currencyCellType2.ShowSeparator = true;
            // 
            // grdCred
            // 
            this.grdCred.AccessibleDescription = "grdCred, Sheet1, Row 0, Column 0, ";
            this.grdCred.BackColor = System.Drawing.SystemColors.Control;
            this.grdCred.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCred.EditModePermanent = true;
            this.grdCred.EditModeReplace = true;
            this.grdCred.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.grdCred.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdCred.Location = new System.Drawing.Point(3, 37);
            this.grdCred.Name = "grdCred";
            this.grdCred.RetainSelectionBlock = false;
            this.grdCred.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grdCred.SelectionBlockOptions = ((FarPoint.Win.Spread.SelectionBlockOptions)(((FarPoint.Win.Spread.SelectionBlockOptions.Rows | FarPoint.Win.Spread.SelectionBlockOptions.Columns) | FarPoint.Win.Spread.SelectionBlockOptions.Sheet)));
            this.grdCred.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdCred_Sheet1});
            this.grdCred.Size = new System.Drawing.Size(1001, 326);
            this.grdCred.TabIndex = 5;
            this.grdCred.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdCred.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.grdCred.SetViewportTopRow(0, 0, 1);
            this.grdCred.SetActiveViewport(0, -1, 0);
            // 
            // grdCred_Sheet1
            // 
            this.grdCred_Sheet1.Reset();
            this.grdCred_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.grdCred_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdCred_Sheet1.ColumnCount = 4;
            this.grdCred_Sheet1.RowCount = 2;
            this.grdCred_Sheet1.Cells.Get(1, 0).Border = complexBorder1;
            this.grdCred_Sheet1.Cells.Get(1, 1).Border = complexBorder2;
            this.grdCred_Sheet1.Cells.Get(1, 2).Border = complexBorder3;
            this.grdCred_Sheet1.Cells.Get(1, 3).Border = complexBorder4;
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 0).Font = new System.Drawing.Font("宋体", 10.5F);
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 0).ForeColor = System.Drawing.Color.Blue;
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "摘   　要";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 1).Font = new System.Drawing.Font("宋体", 10.5F);
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 1).ForeColor = System.Drawing.Color.Blue;
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "科　   目";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 2).Font = new System.Drawing.Font("宋体", 10.5F);
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 2).ForeColor = System.Drawing.Color.Blue;
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "借方金额";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 3).Font = new System.Drawing.Font("宋体", 10.5F);
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 3).ForeColor = System.Drawing.Color.Blue;
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "贷方金额";
            this.grdCred_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdCred_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.grdCred_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.grdCred_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdCred_Sheet1.Columns.Get(0).CellType = textCellType1;
            this.grdCred_Sheet1.Columns.Get(0).Font = new System.Drawing.Font("宋体", 9F);
            this.grdCred_Sheet1.Columns.Get(0).Label = "摘   　要";
            this.grdCred_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdCred_Sheet1.Columns.Get(0).Width = 200F;
            this.grdCred_Sheet1.Columns.Get(1).CellType = textCellType2;
            this.grdCred_Sheet1.Columns.Get(1).Font = new System.Drawing.Font("宋体", 9F);
            this.grdCred_Sheet1.Columns.Get(1).Label = "科　   目";
            this.grdCred_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdCred_Sheet1.Columns.Get(1).Width = 183F;
            this.grdCred_Sheet1.Columns.Get(2).CellType = currencyCellType1;
            this.grdCred_Sheet1.Columns.Get(2).Font = new System.Drawing.Font("宋体", 9F);
            this.grdCred_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.grdCred_Sheet1.Columns.Get(2).Label = "借方金额";
            this.grdCred_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdCred_Sheet1.Columns.Get(2).Width = 103F;
            this.grdCred_Sheet1.Columns.Get(3).CellType = currencyCellType2;
            this.grdCred_Sheet1.Columns.Get(3).Font = new System.Drawing.Font("宋体", 9F);
            this.grdCred_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.grdCred_Sheet1.Columns.Get(3).Label = "贷方金额";
            this.grdCred_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdCred_Sheet1.Columns.Get(3).Width = 97F;
            this.grdCred_Sheet1.FrozenRowCount = 1;
            this.grdCred_Sheet1.FrozenTrailingRowCount = 1;
            this.grdCred_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.Green, System.Drawing.SystemColors.ControlLightLight, System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(64))))));
            this.grdCred_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.grdCred_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdCred_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.grdCred_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.grdCred_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdCred_Sheet1.Rows.Default.Height = 25F;
            this.grdCred_Sheet1.Rows.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdCred_Sheet1.Rows.Get(1).Locked = true;
            this.grdCred_Sheet1.Rows.Get(1).Resizable = false;
            this.grdCred_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.grdCred_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.grdCred_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.grdCred_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
            this.grdCred_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.Green, System.Drawing.SystemColors.ControlLightLight, System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(64))))));
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.rdbUndoOpt);
            this.panel9.Controls.Add(this.rdbDoneOpt);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(3, 17);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1001, 20);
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
            // 
            // grpAuxi
            // 
            this.grpAuxi.Controls.Add(this.btnSelectElement);
            this.grpAuxi.Controls.Add(this.grdAuxi);
            this.grpAuxi.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpAuxi.ForeColor = System.Drawing.Color.Green;
            this.grpAuxi.Location = new System.Drawing.Point(0, 366);
            this.grpAuxi.Name = "grpAuxi";
            this.grpAuxi.Size = new System.Drawing.Size(1007, 133);
            this.grpAuxi.TabIndex = 4;
            this.grpAuxi.TabStop = false;
            this.grpAuxi.Text = "辅助核算信息";
            // 
            // btnSelectElement
            // 
            this.btnSelectElement.ImageIndex = 1;
            this.btnSelectElement.ImageList = this.imageList1;
            this.btnSelectElement.Location = new System.Drawing.Point(303, 62);
            this.btnSelectElement.Name = "btnSelectElement";
            this.btnSelectElement.Size = new System.Drawing.Size(16, 16);
            this.btnSelectElement.TabIndex = 8;
            this.btnSelectElement.UseVisualStyleBackColor = true;
            this.btnSelectElement.Visible = false;
            this.btnSelectElement.Click += new System.EventHandler(this.btnSelectElement_Click);
            // 
            // grdAuxi
            // 
            this.grdAuxi.AccessibleDescription = "grdAuxi, Sheet1, Row 0, Column 0, ";
            this.grdAuxi.BackColor = System.Drawing.SystemColors.Control;
            this.grdAuxi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdAuxi.EditModePermanent = true;
            this.grdAuxi.EditModeReplace = true;
            this.grdAuxi.Enabled = false;
            this.grdAuxi.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.grdAuxi.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdAuxi.Location = new System.Drawing.Point(3, 17);
            this.grdAuxi.Name = "grdAuxi";
            this.grdAuxi.RetainSelectionBlock = false;
            this.grdAuxi.SelectionBlockOptions = ((FarPoint.Win.Spread.SelectionBlockOptions)(((FarPoint.Win.Spread.SelectionBlockOptions.Rows | FarPoint.Win.Spread.SelectionBlockOptions.Columns) | FarPoint.Win.Spread.SelectionBlockOptions.Sheet)));
            this.grdAuxi.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdAuxi_Sheet1});
            this.grdAuxi.Size = new System.Drawing.Size(1001, 113);
            this.grdAuxi.TabIndex = 6;
            this.grdAuxi.TabStop = false;
            this.grdAuxi.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdAuxi.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.grdAuxi.SetViewportTopRow(0, 0, 1);
            this.grdAuxi.SetActiveViewport(0, -1, 0);
            // 
            // grdAuxi_Sheet1
            // 
            this.grdAuxi_Sheet1.Reset();
            this.grdAuxi_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.grdAuxi_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdAuxi_Sheet1.ColumnCount = 1;
            this.grdAuxi_Sheet1.RowCount = 1;
            this.grdAuxi_Sheet1.ColumnHeader.Cells.Get(0, 0).Font = new System.Drawing.Font("宋体", 10.5F);
            this.grdAuxi_Sheet1.ColumnHeader.Cells.Get(0, 0).ForeColor = System.Drawing.Color.Blue;
            this.grdAuxi_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdAuxi_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.grdAuxi_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.grdAuxi_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdAuxi_Sheet1.Columns.Get(0).CellType = textCellType3;
            this.grdAuxi_Sheet1.Columns.Get(0).Font = new System.Drawing.Font("宋体", 9F);
            this.grdAuxi_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdAuxi_Sheet1.Columns.Get(0).Width = 200F;
            this.grdAuxi_Sheet1.FrozenRowCount = 2;
            this.grdAuxi_Sheet1.FrozenTrailingRowCount = 1;
            this.grdAuxi_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.Green, System.Drawing.SystemColors.ControlLightLight, System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(64))))));
            this.grdAuxi_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.grdAuxi_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdAuxi_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.grdAuxi_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.grdAuxi_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdAuxi_Sheet1.Rows.Default.Height = 25F;
            this.grdAuxi_Sheet1.Rows.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdAuxi_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.grdAuxi_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.grdAuxi_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.grdAuxi_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
            this.grdAuxi_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.Green, System.Drawing.SystemColors.ControlLightLight, System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(64))))));
            this.grdAuxi_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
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
            this.panel5.Size = new System.Drawing.Size(1007, 26);
            this.panel5.TabIndex = 3;
            // 
            // pnlAudit
            // 
            this.pnlAudit.Controls.Add(this.lblAuditor);
            this.pnlAudit.Controls.Add(this.lblAudit);
            this.pnlAudit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAudit.Location = new System.Drawing.Point(200, 0);
            this.pnlAudit.Name = "pnlAudit";
            this.pnlAudit.Size = new System.Drawing.Size(607, 26);
            this.pnlAudit.TabIndex = 13;
            // 
            // lblAuditor
            // 
            this.lblAuditor.AutoSize = true;
            this.lblAuditor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAuditor.Location = new System.Drawing.Point(238, 7);
            this.lblAuditor.Name = "lblAuditor";
            this.lblAuditor.Size = new System.Drawing.Size(41, 12);
            this.lblAuditor.TabIndex = 12;
            this.lblAuditor.Text = "审核人";
            // 
            // lblAudit
            // 
            this.lblAudit.AutoSize = true;
            this.lblAudit.ForeColor = System.Drawing.Color.Green;
            this.lblAudit.Location = new System.Drawing.Point(195, 7);
            this.lblAudit.Name = "lblAudit";
            this.lblAudit.Size = new System.Drawing.Size(41, 12);
            this.lblAudit.TabIndex = 11;
            this.lblAudit.Text = "审核：";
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
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblCharPer);
            this.panel7.Controls.Add(this.label9);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel7.Location = new System.Drawing.Point(807, 0);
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
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Green;
            this.label9.Location = new System.Drawing.Point(69, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 12;
            this.label9.Text = "记账：";
            // 
            // fpSpread2
            // 
            this.fpSpread2.AccessibleDescription = "fpSpread2";
            this.fpSpread2.BackColor = System.Drawing.SystemColors.Control;
            this.fpSpread2.Location = new System.Drawing.Point(45, -104);
            this.fpSpread2.Name = "fpSpread2";
            this.fpSpread2.Size = new System.Drawing.Size(608, 62);
            this.fpSpread2.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1007, 85);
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
            this.panel1.Size = new System.Drawing.Size(1005, 27);
            this.panel1.TabIndex = 11;
            // 
            // pnlDate
            // 
            this.pnlDate.BackColor = System.Drawing.Color.LightYellow;
            this.pnlDate.Controls.Add(this.dtDate);
            this.pnlDate.Controls.Add(this.lblDate);
            this.pnlDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDate.Location = new System.Drawing.Point(200, 0);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new System.Drawing.Size(605, 27);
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
            this.panel6.Controls.Add(this.lblCredNo);
            this.panel6.Controls.Add(this.cmbCredType);
            this.panel6.Controls.Add(this.label1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(200, 27);
            this.panel6.TabIndex = 16;
            // 
            // lblCredNo
            // 
            this.lblCredNo.AutoSize = true;
            this.lblCredNo.ForeColor = System.Drawing.Color.Green;
            this.lblCredNo.Location = new System.Drawing.Point(157, 6);
            this.lblCredNo.Name = "lblCredNo";
            this.lblCredNo.Size = new System.Drawing.Size(11, 12);
            this.lblCredNo.TabIndex = 15;
            this.lblCredNo.Text = "2";
            // 
            // cmbCredType
            // 
            this.cmbCredType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCredType.FormattingEnabled = true;
            this.cmbCredType.Location = new System.Drawing.Point(78, 2);
            this.cmbCredType.Name = "cmbCredType";
            this.cmbCredType.Size = new System.Drawing.Size(68, 20);
            this.cmbCredType.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Green;
            this.label1.Location = new System.Drawing.Point(33, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "凭证号:";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.LightYellow;
            this.panel4.Controls.Add(this.udAcc);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(805, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(200, 27);
            this.panel4.TabIndex = 15;
            // 
            // udAcc
            // 
            this.udAcc.Location = new System.Drawing.Point(60, 2);
            this.udAcc.Name = "udAcc";
            this.udAcc.Size = new System.Drawing.Size(51, 21);
            this.udAcc.TabIndex = 2;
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
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Green;
            this.label4.Location = new System.Drawing.Point(13, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 18;
            this.label4.Text = "附件:";
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.LightYellow;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.Green;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(1005, 56);
            this.lblTitle.TabIndex = 10;
            this.lblTitle.Text = "记账凭证";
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
            this.保存,
            this.增行,
            this.删行,
            this.冲账,
            this.删除,
            this.取消,
            this.审核,
            this.撤销审核,
            this.批审核,
            this.记账,
            this.撤销记账,
            this.批记账,
            this.首张,
            this.前张,
            this.后张,
            this.末张,
            this.来源,
            this.刷新,
            this.预览,
            this.打印,
            this.制模,
            this.查找,
            this.日志,
            this.帮助,
            this.关闭});
            this.tsToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.tsToolStrip.Name = "tsToolStrip";
            this.tsToolStrip.Size = new System.Drawing.Size(1007, 39);
            this.tsToolStrip.TabIndex = 5;
            this.tsToolStrip.Text = "toolStrip1";
            // 
            // 新建
            // 
            this.新建.AutoSize = false;
            this.新建.Image = Resource.ADD_16;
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
            this.模板.Image = Resource.Q4;
            this.模板.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.模板.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.模板.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.模板.Name = "模板";
            this.模板.Size = new System.Drawing.Size(36, 36);
            this.模板.Text = "模板";
            this.模板.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.模板.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 修改
            // 
            this.修改.AutoSize = false;
            this.修改.Image = Resource.Edit;
            this.修改.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.修改.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.修改.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.修改.Name = "修改";
            this.修改.Size = new System.Drawing.Size(36, 36);
            this.修改.Text = "修改";
            this.修改.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.修改.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 保存
            // 
            this.保存.AutoSize = false;
            this.保存.Image = Resource.SAVE_16;
            this.保存.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.保存.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.保存.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.保存.Name = "保存";
            this.保存.Size = new System.Drawing.Size(36, 36);
            this.保存.Text = "保存";
            this.保存.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.保存.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 增行
            // 
            this.增行.AutoSize = false;
            this.增行.Image = Resource.Append;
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
            this.删行.Image = Resource.CUT_16;
            this.删行.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.删行.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.删行.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.删行.Name = "删行";
            this.删行.Size = new System.Drawing.Size(36, 36);
            this.删行.Text = "删行";
            this.删行.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.删行.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 冲账
            // 
            this.冲账.AutoSize = false;
            this.冲账.Image = Resource.report_16;
            this.冲账.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.冲账.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.冲账.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.冲账.Name = "冲账";
            this.冲账.Size = new System.Drawing.Size(36, 36);
            this.冲账.Text = "冲账";
            this.冲账.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.冲账.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 删除
            // 
            this.删除.AutoSize = false;
            this.删除.Image = Resource.delete_16;
            this.删除.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.删除.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.删除.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.删除.Name = "删除";
            this.删除.Size = new System.Drawing.Size(36, 36);
            this.删除.Text = "删除";
            this.删除.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.删除.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 取消
            // 
            this.取消.AutoSize = false;
            this.取消.Image = Resource.UNDO_16;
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
            this.审核.Image = Resource.confirm_16;
            this.审核.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.审核.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.审核.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.审核.Name = "审核";
            this.审核.Size = new System.Drawing.Size(36, 36);
            this.审核.Text = "审核";
            this.审核.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.审核.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 撤销审核
            // 
            this.撤销审核.AutoSize = false;
            this.撤销审核.Image = Resource.REDO_16;
            this.撤销审核.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.撤销审核.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.撤销审核.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.撤销审核.Name = "撤销审核";
            this.撤销审核.Size = new System.Drawing.Size(36, 36);
            this.撤销审核.Text = "撤销";
            this.撤销审核.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.撤销审核.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 批审核
            // 
            this.批审核.AutoSize = false;
            this.批审核.Image = Resource.shopping_cart_16;
            this.批审核.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.批审核.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.批审核.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.批审核.Name = "批审核";
            this.批审核.Size = new System.Drawing.Size(45, 36);
            this.批审核.Text = "批审核";
            this.批审核.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.批审核.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 记账
            // 
            this.记账.AutoSize = false;
            this.记账.Image = Resource.confirm_16;
            this.记账.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.记账.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.记账.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.记账.Name = "记账";
            this.记账.Size = new System.Drawing.Size(36, 36);
            this.记账.Text = "记账";
            this.记账.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.记账.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 撤销记账
            // 
            this.撤销记账.AutoSize = false;
            this.撤销记账.Image = Resource.REDO_16;
            this.撤销记账.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.撤销记账.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.撤销记账.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.撤销记账.Name = "撤销记账";
            this.撤销记账.Size = new System.Drawing.Size(36, 36);
            this.撤销记账.Text = "撤销";
            this.撤销记账.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.撤销记账.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 批记账
            // 
            this.批记账.AutoSize = false;
            this.批记账.Image = Resource.shopping_cart_16;
            this.批记账.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.批记账.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.批记账.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.批记账.Name = "批记账";
            this.批记账.Size = new System.Drawing.Size(45, 36);
            this.批记账.Text = "批记账";
            this.批记账.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.批记账.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 首张
            // 
            this.首张.AutoSize = false;
            this.首张.Image = Resource.control_skip_bw_16;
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
            this.前张.Image = Resource.arrow_back_16;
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
            this.后张.Image = Resource.arrow_forward_16;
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
            this.末张.Image = Resource.control_skip_fw_16;
            this.末张.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.末张.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.末张.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.末张.Name = "末张";
            this.末张.Size = new System.Drawing.Size(36, 36);
            this.末张.Text = "末张";
            this.末张.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.末张.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 来源
            // 
            this.来源.AutoSize = false;
            this.来源.Image = Resource.GO_16;
            this.来源.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.来源.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.来源.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.来源.Name = "来源";
            this.来源.Size = new System.Drawing.Size(36, 36);
            this.来源.Text = "来源";
            this.来源.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.来源.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 刷新
            // 
            this.刷新.AutoSize = false;
            this.刷新.Image = Resource.refresh_16;
            this.刷新.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.刷新.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.刷新.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.刷新.Name = "刷新";
            this.刷新.Size = new System.Drawing.Size(36, 36);
            this.刷新.Text = "刷新";
            this.刷新.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.刷新.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 预览
            // 
            this.预览.AutoSize = false;
            this.预览.Image = Resource.preview;
            this.预览.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.预览.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.预览.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.预览.Name = "预览";
            this.预览.Size = new System.Drawing.Size(36, 36);
            this.预览.Text = "预览";
            this.预览.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.预览.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 打印
            // 
            this.打印.AutoSize = false;
            this.打印.Image = Resource.PRINT_16;
            this.打印.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.打印.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.打印.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.打印.Name = "打印";
            this.打印.Size = new System.Drawing.Size(36, 36);
            this.打印.Text = "打印";
            this.打印.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.打印.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 制模
            // 
            this.制模.AutoSize = false;
            this.制模.Image = Resource.New;
            this.制模.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.制模.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.制模.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.制模.Name = "制模";
            this.制模.Size = new System.Drawing.Size(36, 36);
            this.制模.Text = "制模";
            this.制模.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.制模.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 查找
            // 
            this.查找.AutoSize = false;
            this.查找.Image = Resource.search_16;
            this.查找.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.查找.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.查找.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.查找.Name = "查找";
            this.查找.Size = new System.Drawing.Size(36, 36);
            this.查找.Text = "查找";
            this.查找.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.查找.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 日志
            // 
            this.日志.AutoSize = false;
            this.日志.Image = Resource.history_16;
            this.日志.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.日志.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.日志.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.日志.Name = "日志";
            this.日志.Size = new System.Drawing.Size(36, 36);
            this.日志.Text = "日志";
            this.日志.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.日志.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 帮助
            // 
            this.帮助.AutoSize = false;
            this.帮助.Image = Resource.HELP_16;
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
            this.关闭.Image = Resource.CLOSE_16;
            this.关闭.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.关闭.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.关闭.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.关闭.Name = "关闭";
            this.关闭.Size = new System.Drawing.Size(36, 36);
            this.关闭.Text = "关闭";
            this.关闭.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.关闭.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // FMCredenseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1007, 649);
            this.Controls.Add(this.FMCredenseForm_Fill_Panel);
            this.Controls.Add(this.tsToolStrip);
            this.Name = "FMCredenseForm";
            this.Text = "记账凭证";
            this.FMCredenseForm_Fill_Panel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCred)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCred_Sheet1)).EndInit();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.grpAuxi.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdAuxi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAuxi_Sheet1)).EndInit();
            this.panel5.ResumeLayout(false);
            this.pnlAudit.ResumeLayout(false);
            this.pnlAudit.PerformLayout();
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
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udAcc)).EndInit();
            this.tsToolStrip.ResumeLayout(false);
            this.tsToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Constructor
        public FMCredenseForm()
        {
            InitializeComponent();
            mCredID = 0;
            mCredNo = "";
            mCredTypeName = "";
            mAcctTerm = "";
        }
        #endregion

        #region Data Member
        private int mCredID;

        public string CredTypeName
        {
            get 
            { 
                return mCredTypeName; 
            }
            set 
            { 
                mCredTypeName = value; 
            }
        }
        public string CredNo
        {
            get 
            { 
                return mCredNo; 
            }
            set 
            { 
                mCredNo = value; 
            }
        }
        public Int32 CredID
        {
            get 
            { 
                return mCredID; 
            }
            set 
            { 
                mCredID = value; 
            }
        }

        public string AcctTerm
        {
          get {
            return mAcctTerm;}
          set {
                mAcctTerm=value;
            }
        }

        private string mCredTypeName;
        private string mCredNo;
        private string mAcctTerm;

        private void btnSelectElement_Click(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
