namespace LANDANEX.FM.UI.BookReport.Forms
{
    internal class SubAnalysisForm : LANDANEX.FM.UI.BasicForm.ReportBaseForm
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label lblTitle;
        public FarPoint.Win.Spread.FpSpread grdBalance;
        public FarPoint.Win.Spread.SheetView grdReport;
        public System.Windows.Forms.Panel FMMDIRootForm_Fill_Panel;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label lblMoney;
        public PlatTools.Control.ComboBoxControl cboSubjectList;
        public PlatTools.Control.ComboBoxControl cboSubjEltSelect;
        public System.Windows.Forms.Label lbSelectEltName;
        public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datEnd;
        public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datStart;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lblDate;
        public System.Windows.Forms.Label lblSubject;
        public System.Windows.Forms.CheckBox chkCredence;
        public SubAnalysisForm()
        {
            InitializeComponent();
        }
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
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.CellType.TextCellType TextCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType TextCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType TextCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.FMMDIRootForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.grdBalance = new FarPoint.Win.Spread.FpSpread();
            this.grdReport = new FarPoint.Win.Spread.SheetView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cboSubjectList = new PlatTools.Control.ComboBoxControl();
            this.cboSubjEltSelect = new PlatTools.Control.ComboBoxControl();
            this.lbSelectEltName = new System.Windows.Forms.Label();
            this.datEnd = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
            this.datStart = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
            this.label3 = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.chkCredence = new System.Windows.Forms.CheckBox();
            this.lblMoney = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.FMMDIRootForm_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdReport)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // FMMDIRootForm_Fill_Panel
            // 
            this.FMMDIRootForm_Fill_Panel.Controls.Add(this.grdBalance);
            this.FMMDIRootForm_Fill_Panel.Controls.Add(this.panel1);
            this.FMMDIRootForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FMMDIRootForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FMMDIRootForm_Fill_Panel.Location = new System.Drawing.Point(0, 39);
            this.FMMDIRootForm_Fill_Panel.Name = "FMMDIRootForm_Fill_Panel";
            this.FMMDIRootForm_Fill_Panel.Size = new System.Drawing.Size(1028, 627);
            this.FMMDIRootForm_Fill_Panel.TabIndex = 0;
            // 
            // grdBalance
            // 
            this.grdBalance.AccessibleDescription = "grdBalance, Sheet1, Row 0, Column 0, ";
            this.grdBalance.BackColor = System.Drawing.SystemColors.Control;
            this.grdBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdBalance.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdBalance.Location = new System.Drawing.Point(0, 116);
            this.grdBalance.Name = "grdBalance";
            this.grdBalance.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdReport});
            this.grdBalance.Size = new System.Drawing.Size(1028, 511);
            this.grdBalance.TabIndex = 9;
            this.grdBalance.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // grdReport
            // 
            this.grdReport.Reset();
            this.grdReport.SheetName = "Sheet1";
            this.grdReport.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdReport.ColumnCount = 3;
            this.grdReport.RowCount = 3;
            this.grdReport.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215))))), false, false, false, true, true);
            this.grdReport.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 0).Value = " ";
            this.grdReport.ColumnHeader.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 1).Value = " ";
            this.grdReport.ColumnHeader.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 2).Value = " ";
            this.grdReport.ColumnHeader.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.grdReport.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.grdReport.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.grdReport.Columns.Get(0).CellType = TextCellType1;
            this.grdReport.Columns.Get(0).Label = " ";
            this.grdReport.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.Columns.Get(0).Width = 96F;
            this.grdReport.Columns.Get(1).CellType = TextCellType2;
            this.grdReport.Columns.Get(1).Label = " ";
            this.grdReport.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.Columns.Get(1).Width = 85F;
            this.grdReport.Columns.Get(2).CellType = TextCellType3;
            this.grdReport.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.grdReport.Columns.Get(2).Label = " ";
            this.grdReport.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.Columns.Get(2).Width = 115F;
            this.grdReport.DataAutoCellTypes = false;
            this.grdReport.DataAutoHeadings = false;
            this.grdReport.DataAutoSizeColumns = false;
            this.grdReport.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.grdReport.RowHeader.Columns.Default.Resizable = false;
            this.grdReport.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.grdReport.RowHeader.Columns.Get(0).Width = 38F;
            this.grdReport.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.grdReport.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.grdReport.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.grdReport.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.grdReport.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdReport.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Beige;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.cboSubjectList);
            this.panel1.Controls.Add(this.cboSubjEltSelect);
            this.panel1.Controls.Add(this.lbSelectEltName);
            this.panel1.Controls.Add(this.datEnd);
            this.panel1.Controls.Add(this.datStart);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblDate);
            this.panel1.Controls.Add(this.lblSubject);
            this.panel1.Controls.Add(this.chkCredence);
            this.panel1.Controls.Add(this.lblMoney);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1028, 116);
            this.panel1.TabIndex = 1;
            // 
            // cboSubjectList
            // 
            this.cboSubjectList.FormattingEnabled = true;
            this.cboSubjectList.Location = new System.Drawing.Point(459, 57);
            this.cboSubjectList.Name = "cboSubjectList";
            this.cboSubjectList.Size = new System.Drawing.Size(297, 20);
            this.cboSubjectList.TabIndex = 43;
            // 
            // cboSubjEltSelect
            // 
            this.cboSubjEltSelect.FormattingEnabled = true;
            this.cboSubjEltSelect.Location = new System.Drawing.Point(83, 57);
            this.cboSubjEltSelect.Name = "cboSubjEltSelect";
            this.cboSubjEltSelect.Size = new System.Drawing.Size(297, 20);
            this.cboSubjEltSelect.TabIndex = 42;
            // 
            // lbSelectEltName
            // 
            this.lbSelectEltName.AutoSize = true;
            this.lbSelectEltName.Location = new System.Drawing.Point(9, 61);
            this.lbSelectEltName.Name = "lbSelectEltName";
            this.lbSelectEltName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbSelectEltName.Size = new System.Drawing.Size(65, 12);
            this.lbSelectEltName.TabIndex = 41;
            this.lbSelectEltName.Text = "经济分类：";
            // 
            // datEnd
            // 
            this.datEnd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datEnd.Location = new System.Drawing.Point(263, 87);
            this.datEnd.Name = "datEnd";
            this.datEnd.Size = new System.Drawing.Size(117, 20);
            this.datEnd.TabIndex = 40;
            // 
            // datStart
            // 
            this.datStart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datStart.Location = new System.Drawing.Point(83, 88);
            this.datStart.Name = "datStart";
            this.datStart.Size = new System.Drawing.Size(114, 20);
            this.datStart.TabIndex = 39;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(240, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 38;
            this.label3.Text = "至";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(9, 92);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(65, 12);
            this.lblDate.TabIndex = 36;
            this.lblDate.Text = "日期范围：";
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(412, 61);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(41, 12);
            this.lblSubject.TabIndex = 37;
            this.lblSubject.Text = "科目：";
            // 
            // chkCredence
            // 
            this.chkCredence.AutoSize = true;
            this.chkCredence.Location = new System.Drawing.Point(459, 91);
            this.chkCredence.Name = "chkCredence";
            this.chkCredence.Size = new System.Drawing.Size(108, 16);
            this.chkCredence.TabIndex = 35;
            this.chkCredence.Text = "包括未记账凭证";
            this.chkCredence.UseVisualStyleBackColor = true;
            // 
            // lblMoney
            // 
            this.lblMoney.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMoney.AutoSize = true;
            this.lblMoney.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblMoney.Location = new System.Drawing.Point(932, 89);
            this.lblMoney.Name = "lblMoney";
            this.lblMoney.Size = new System.Drawing.Size(71, 12);
            this.lblMoney.TabIndex = 8;
            this.lblMoney.Text = "金额单位:元";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Beige;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblTitle.Location = new System.Drawing.Point(392, 23);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTitle.Size = new System.Drawing.Size(142, 21);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "科目分析表\u3000";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SubAnalysisForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 666);
            this.Controls.Add(this.FMMDIRootForm_Fill_Panel);
            this.Name = "SubAnalysisForm";
            this.Text = "科目分析表";
            this.Controls.SetChildIndex(this.FMMDIRootForm_Fill_Panel, 0);
            this.FMMDIRootForm_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdReport)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
