namespace LANDANEX.FM.UI.Credense.BankBill.Forms
{
    partial class FMBankBillBalanceForm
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
            FarPoint.Win.Spread.CellType.TextCellType BillBalanceReportCol_Rq = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType BillBalanceReportCol_DzdCode = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType BillBalanceReportCol_Summary = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType BillBalanceReportCol_SourceNo = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType BillBalanceReportCol_Dfawsws = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType BillBalanceReportCol_Dfawfwf = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType BillBalanceReportCol_Dfysws = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType BillBalanceReportCol_Dfyfwf = new FarPoint.Win.Spread.CellType.NumberCellType();
            this.FMMDIRootForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.grdBalance = new FarPoint.Win.Spread.FpSpread();
            this.grdReport = new FarPoint.Win.Spread.SheetView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtBankEndValue = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtBillEndValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBankInitValue = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBillInitValue = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboSubjectList = new LANDANEX.FM.PlatTools.Control.ComboBoxControl();
            this.datEnd = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
            this.datStart = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
            this.label3 = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.labjedw = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tsToolStrip = new System.Windows.Forms.ToolStrip();
            this.预览 = new System.Windows.Forms.ToolStripButton();
            this.打印 = new System.Windows.Forms.ToolStripButton();
            this.导出 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.刷新 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.帮助 = new System.Windows.Forms.ToolStripButton();
            this.关闭 = new System.Windows.Forms.ToolStripButton();
            this.FMMDIRootForm_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdReport)).BeginInit();
            this.panel2.SuspendLayout();
            this.tsToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // FMMDIRootForm_Fill_Panel
            // 
            this.FMMDIRootForm_Fill_Panel.Controls.Add(this.grdBalance);
            this.FMMDIRootForm_Fill_Panel.Controls.Add(this.panel2);
            this.FMMDIRootForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FMMDIRootForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FMMDIRootForm_Fill_Panel.Location = new System.Drawing.Point(0, 39);
            this.FMMDIRootForm_Fill_Panel.Name = "FMMDIRootForm_Fill_Panel";
            this.FMMDIRootForm_Fill_Panel.Size = new System.Drawing.Size(1012, 627);
            this.FMMDIRootForm_Fill_Panel.TabIndex = 0;
            // 
            // grdBalance
            // 
            this.grdBalance.AccessibleDescription = "grdBalance, Sheet1, Row 0, Column 0, ";
            this.grdBalance.BackColor = System.Drawing.SystemColors.Control;
            this.grdBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdBalance.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdBalance.Location = new System.Drawing.Point(0, 94);
            this.grdBalance.Name = "grdBalance";
            this.grdBalance.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grdBalance.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdReport});
            this.grdBalance.Size = new System.Drawing.Size(1012, 533);
            this.grdBalance.TabIndex = 8;
            this.grdBalance.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // grdReport
            // 
            this.grdReport.Reset();
            this.grdReport.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.grdReport.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdReport.ColumnCount = 11;
            this.grdReport.RowCount = 3;
            this.grdReport.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 0).Value = "日期";
            this.grdReport.ColumnHeader.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 1).Value = "对账单号";
            this.grdReport.ColumnHeader.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 2).Value = "摘要";
            this.grdReport.ColumnHeader.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 3).Value = "原始凭证号";
            this.grdReport.ColumnHeader.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 4).Value = "银收我未收";
            this.grdReport.ColumnHeader.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 5).Value = "银付我未付";
            this.grdReport.ColumnHeader.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 6).Value = "日期";
            this.grdReport.ColumnHeader.Cells.Get(0, 7).Value = "凭证号";
            this.grdReport.ColumnHeader.Cells.Get(0, 8).Value = "摘要";
            this.grdReport.ColumnHeader.Cells.Get(0, 9).Value = "我收银未收";
            this.grdReport.ColumnHeader.Cells.Get(0, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 10).Value = "我付银未付";
            this.grdReport.ColumnHeader.Cells.Get(0, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdReport.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.grdReport.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdReport.Columns.Get(0).CellType = BillBalanceReportCol_Rq;
            this.grdReport.Columns.Get(0).Label = "日期";
            this.grdReport.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.Columns.Get(0).Width = 68F;
            this.grdReport.Columns.Get(1).CellType = BillBalanceReportCol_DzdCode;
            this.grdReport.Columns.Get(1).Label = "对账单号";
            this.grdReport.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.Columns.Get(1).Width = 96F;
            this.grdReport.Columns.Get(2).CellType = BillBalanceReportCol_Summary;
            this.grdReport.Columns.Get(2).Label = "摘要";
            this.grdReport.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.Columns.Get(2).Width = 105F;
            this.grdReport.Columns.Get(3).CellType = BillBalanceReportCol_SourceNo;
            this.grdReport.Columns.Get(3).Label = "原始凭证号";
            this.grdReport.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.Columns.Get(3).Width = 93F;
            BillBalanceReportCol_Dfawsws.MaximumValue = 999999999999.99D;
            BillBalanceReportCol_Dfawsws.MinimumValue = -999999999999.99D;
            this.grdReport.Columns.Get(4).CellType = BillBalanceReportCol_Dfawsws;
            this.grdReport.Columns.Get(4).Label = "银收我未收";
            this.grdReport.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.Columns.Get(4).Width = 108F;
            BillBalanceReportCol_Dfawfwf.MaximumValue = 999999999999.99D;
            BillBalanceReportCol_Dfawfwf.MinimumValue = -999999999999.99D;
            this.grdReport.Columns.Get(5).CellType = BillBalanceReportCol_Dfawfwf;
            this.grdReport.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdReport.Columns.Get(5).Label = "银付我未付";
            this.grdReport.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.Columns.Get(5).Width = 94F;
            this.grdReport.Columns.Get(6).Label = "日期";
            this.grdReport.Columns.Get(6).Width = 68F;
            this.grdReport.Columns.Get(7).Label = "凭证号";
            this.grdReport.Columns.Get(7).Width = 74F;
            this.grdReport.Columns.Get(8).Label = "摘要";
            this.grdReport.Columns.Get(8).Width = 77F;
            BillBalanceReportCol_Dfysws.MaximumValue = 999999999999.99D;
            BillBalanceReportCol_Dfysws.MinimumValue = -999999999999.99D;
            this.grdReport.Columns.Get(9).CellType = BillBalanceReportCol_Dfysws;
            this.grdReport.Columns.Get(9).Label = "我收银未收";
            this.grdReport.Columns.Get(9).Width = 73F;
            BillBalanceReportCol_Dfyfwf.MaximumValue = 999999999999.99D;
            BillBalanceReportCol_Dfyfwf.MinimumValue = -999999999999.99D;
            this.grdReport.Columns.Get(10).CellType = BillBalanceReportCol_Dfyfwf;
            this.grdReport.Columns.Get(10).Label = "我付银未付";
            this.grdReport.Columns.Get(10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.Columns.Get(10).Width = 85F;
            this.grdReport.DataAutoCellTypes = false;
            this.grdReport.DataAutoHeadings = false;
            this.grdReport.DataAutoSizeColumns = false;
            this.grdReport.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.grdReport.RowHeader.Columns.Default.Resizable = false;
            this.grdReport.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdReport.RowHeader.Columns.Get(0).Width = 38F;
            this.grdReport.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.grdReport.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdReport.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.grdReport.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.grdReport.SheetCornerStyle.Parent = "HeaderDefault";
            this.grdReport.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.grdReport.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Beige;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.txtBankEndValue);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.txtBillEndValue);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtBankInitValue);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.txtBillInitValue);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.cboSubjectList);
            this.panel2.Controls.Add(this.datEnd);
            this.panel2.Controls.Add(this.datStart);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.lblDate);
            this.panel2.Controls.Add(this.lblSubject);
            this.panel2.Controls.Add(this.labjedw);
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1012, 94);
            this.panel2.TabIndex = 4;
            // 
            // txtBankEndValue
            // 
            this.txtBankEndValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBankEndValue.Location = new System.Drawing.Point(826, 46);
            this.txtBankEndValue.Name = "txtBankEndValue";
            this.txtBankEndValue.ReadOnly = true;
            this.txtBankEndValue.Size = new System.Drawing.Size(103, 21);
            this.txtBankEndValue.TabIndex = 56;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(753, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 55;
            this.label5.Text = "银行调整后：";
            // 
            // txtBillEndValue
            // 
            this.txtBillEndValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBillEndValue.Location = new System.Drawing.Point(469, 46);
            this.txtBillEndValue.Name = "txtBillEndValue";
            this.txtBillEndValue.ReadOnly = true;
            this.txtBillEndValue.Size = new System.Drawing.Size(107, 21);
            this.txtBillEndValue.TabIndex = 54;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(397, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 53;
            this.label2.Text = "单位调整后：";
            // 
            // txtBankInitValue
            // 
            this.txtBankInitValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBankInitValue.Location = new System.Drawing.Point(647, 46);
            this.txtBankInitValue.Name = "txtBankInitValue";
            this.txtBankInitValue.ReadOnly = true;
            this.txtBankInitValue.Size = new System.Drawing.Size(103, 21);
            this.txtBankInitValue.TabIndex = 52;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(578, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 51;
            this.label1.Text = "银行调整前：";
            // 
            // txtBillInitValue
            // 
            this.txtBillInitValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBillInitValue.Location = new System.Drawing.Point(281, 46);
            this.txtBillInitValue.Name = "txtBillInitValue";
            this.txtBillInitValue.ReadOnly = true;
            this.txtBillInitValue.Size = new System.Drawing.Size(114, 21);
            this.txtBillInitValue.TabIndex = 50;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(211, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 49;
            this.label4.Text = "单位调整前：";
            // 
            // cboSubjectList
            // 
            this.cboSubjectList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSubjectList.FormattingEnabled = true;
            this.cboSubjectList.Location = new System.Drawing.Point(71, 47);
            this.cboSubjectList.Name = "cboSubjectList";
            this.cboSubjectList.Size = new System.Drawing.Size(140, 20);
            this.cboSubjectList.TabIndex = 34;
            // 
            // datEnd
            // 
            this.datEnd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datEnd.Location = new System.Drawing.Point(785, 18);
            this.datEnd.Name = "datEnd";
            this.datEnd.Size = new System.Drawing.Size(117, 20);
            this.datEnd.TabIndex = 31;
            this.datEnd.Visible = false;
            // 
            // datStart
            // 
            this.datStart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datStart.Location = new System.Drawing.Point(643, 18);
            this.datStart.Name = "datStart";
            this.datStart.Size = new System.Drawing.Size(114, 20);
            this.datStart.TabIndex = 30;
            this.datStart.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(762, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 29;
            this.label3.Text = "至";
            this.label3.Visible = false;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(566, 22);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(77, 12);
            this.lblDate.TabIndex = 27;
            this.lblDate.Text = "日期范围自：";
            this.lblDate.Visible = false;
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(4, 51);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(65, 12);
            this.lblSubject.TabIndex = 28;
            this.lblSubject.Text = "银行科目：";
            // 
            // labjedw
            // 
            this.labjedw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labjedw.AutoSize = true;
            this.labjedw.ForeColor = System.Drawing.Color.Blue;
            this.labjedw.Location = new System.Drawing.Point(932, 51);
            this.labjedw.Name = "labjedw";
            this.labjedw.Size = new System.Drawing.Size(77, 12);
            this.labjedw.TabIndex = 16;
            this.labjedw.Text = "金额单位：元";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Beige;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblTitle.Location = new System.Drawing.Point(364, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTitle.Size = new System.Drawing.Size(168, 21);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "余 额 调 节 表";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tsToolStrip
            // 
            this.tsToolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
            this.tsToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.预览,
            this.打印,
            this.导出,
            this.toolStripSeparator1,
            this.刷新,
            this.toolStripSeparator4,
            this.帮助,
            this.关闭});
            this.tsToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.tsToolStrip.Name = "tsToolStrip";
            this.tsToolStrip.Size = new System.Drawing.Size(1012, 39);
            this.tsToolStrip.TabIndex = 10;
            this.tsToolStrip.Text = "toolStrip1";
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
            // 导出
            // 
            this.导出.AutoSize = false;
            this.导出.Image = Resource.export_16;
            this.导出.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.导出.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.导出.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.导出.Name = "导出";
            this.导出.Size = new System.Drawing.Size(36, 36);
            this.导出.Text = "导出";
            this.导出.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.导出.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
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
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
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
            // FMBankBillBalanceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1012, 666);
            this.Controls.Add(this.FMMDIRootForm_Fill_Panel);
            this.Controls.Add(this.tsToolStrip);
            this.Name = "FMBankBillBalanceForm";
            this.Text = "余额调节表";
            this.FMMDIRootForm_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdReport)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tsToolStrip.ResumeLayout(false);
            this.tsToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Panel FMMDIRootForm_Fill_Panel;
        public System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Label lblTitle;
        internal System.Windows.Forms.Label labjedw;
        public FarPoint.Win.Spread.FpSpread grdBalance;
        internal FarPoint.Win.Spread.SheetView grdReport;
        public LANDANEX.FM.PlatTools.Control.ComboBoxControl cboSubjectList;
        public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datEnd;
        public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datStart;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lblDate;
        public System.Windows.Forms.Label lblSubject;
        internal System.Windows.Forms.TextBox txtBankInitValue;
        public System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txtBillInitValue;
        public System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox txtBillEndValue;
        public System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox txtBankEndValue;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.ToolStrip tsToolStrip;
        public System.Windows.Forms.ToolStripButton 预览;
        public System.Windows.Forms.ToolStripButton 打印;
        public System.Windows.Forms.ToolStripButton 导出;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripButton 刷新;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.ToolStripButton 帮助;
        public System.Windows.Forms.ToolStripButton 关闭;
    }
}
