namespace LANDANEX.FM.UI.BookReport.Forms
{
    internal class AssSummaryForm : LANDANEX.FM.UI.BasicForm.ReportBaseForm
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.Panel AssSummaryForm_Fill_Panel;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label lblDate;
        public System.Windows.Forms.Label lblTo;
        public System.Windows.Forms.CheckBox chkCredence;
        public System.Windows.Forms.CheckBox chkSubject;
        public System.Windows.Forms.Label lblMoney;
        public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datStart;
        public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datEnd;
        public FarPoint.Win.Spread.FpSpread grdBalance;
        internal FarPoint.Win.Spread.SheetView grdReport;
        public System.Windows.Forms.CheckBox chkWithChildSubj;

        public AssSummaryForm()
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
            FarPoint.Win.Spread.CellType.NumberCellType NumberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            this.AssSummaryForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.grdBalance = new FarPoint.Win.Spread.FpSpread();
            this.grdReport = new FarPoint.Win.Spread.SheetView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkWithChildSubj = new System.Windows.Forms.CheckBox();
            this.datEnd = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
            this.datStart = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
            this.lblMoney = new System.Windows.Forms.Label();
            this.chkCredence = new System.Windows.Forms.CheckBox();
            this.chkSubject = new System.Windows.Forms.CheckBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.AssSummaryForm_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdReport)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // AssSummaryForm_Fill_Panel
            // 
            this.AssSummaryForm_Fill_Panel.Controls.Add(this.grdBalance);
            this.AssSummaryForm_Fill_Panel.Controls.Add(this.panel1);
            this.AssSummaryForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.AssSummaryForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AssSummaryForm_Fill_Panel.Location = new System.Drawing.Point(0, 39);
            this.AssSummaryForm_Fill_Panel.Name = "AssSummaryForm_Fill_Panel";
            this.AssSummaryForm_Fill_Panel.Size = new System.Drawing.Size(1008, 627);
            this.AssSummaryForm_Fill_Panel.TabIndex = 0;
            // 
            // grdBalance
            // 
            this.grdBalance.AccessibleDescription = "grdBalance, Sheet1, Row 0, Column 0, ";
            this.grdBalance.BackColor = System.Drawing.SystemColors.Control;
            this.grdBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdBalance.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdBalance.Location = new System.Drawing.Point(0, 87);
            this.grdBalance.Name = "grdBalance";
            this.grdBalance.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdReport});
            this.grdBalance.Size = new System.Drawing.Size(1008, 540);
            this.grdBalance.TabIndex = 10;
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
            this.grdReport.ColumnHeader.Cells.Get(0, 0).Value = "编码";
            this.grdReport.ColumnHeader.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 1).Value = "名称";
            this.grdReport.ColumnHeader.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 2).Value = "金额";
            this.grdReport.ColumnHeader.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.grdReport.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.grdReport.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.grdReport.Columns.Get(0).Label = "编码";
            this.grdReport.Columns.Get(0).Width = 114F;
            this.grdReport.Columns.Get(1).Label = "名称";
            this.grdReport.Columns.Get(1).Width = 167F;
            NumberCellType1.Separator = ",";
            NumberCellType1.ShowSeparator = true;
            this.grdReport.Columns.Get(2).CellType = NumberCellType1;
            this.grdReport.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.grdReport.Columns.Get(2).Label = "金额";
            this.grdReport.Columns.Get(2).Width = 104F;
            this.grdReport.DataAutoCellTypes = false;
            this.grdReport.DataAutoHeadings = false;
            this.grdReport.DataAutoSizeColumns = false;
            this.grdReport.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.grdReport.RowHeader.Columns.Default.Resizable = false;
            this.grdReport.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.grdReport.RowHeader.Columns.Get(0).Width = 37F;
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
            this.panel1.Controls.Add(this.chkWithChildSubj);
            this.panel1.Controls.Add(this.datEnd);
            this.panel1.Controls.Add(this.datStart);
            this.panel1.Controls.Add(this.lblMoney);
            this.panel1.Controls.Add(this.chkCredence);
            this.panel1.Controls.Add(this.chkSubject);
            this.panel1.Controls.Add(this.lblTo);
            this.panel1.Controls.Add(this.lblDate);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1008, 87);
            this.panel1.TabIndex = 0;
            // 
            // chkWithChildSubj
            // 
            this.chkWithChildSubj.AutoSize = true;
            this.chkWithChildSubj.Location = new System.Drawing.Point(554, 61);
            this.chkWithChildSubj.Name = "chkWithChildSubj";
            this.chkWithChildSubj.Size = new System.Drawing.Size(96, 16);
            this.chkWithChildSubj.TabIndex = 11;
            this.chkWithChildSubj.Text = "匹配下级科目";
            this.chkWithChildSubj.UseVisualStyleBackColor = true;
            this.chkWithChildSubj.Visible = false;
            // 
            // datEnd
            // 
            this.datEnd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datEnd.Location = new System.Drawing.Point(207, 57);
            this.datEnd.Name = "datEnd";
            this.datEnd.Size = new System.Drawing.Size(117, 20);
            this.datEnd.TabIndex = 10;
            // 
            // datStart
            // 
            this.datStart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datStart.Location = new System.Drawing.Point(68, 57);
            this.datStart.Name = "datStart";
            this.datStart.Size = new System.Drawing.Size(114, 20);
            this.datStart.TabIndex = 9;
            // 
            // lblMoney
            // 
            this.lblMoney.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMoney.AutoSize = true;
            this.lblMoney.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblMoney.Location = new System.Drawing.Point(907, 62);
            this.lblMoney.Name = "lblMoney";
            this.lblMoney.Size = new System.Drawing.Size(71, 12);
            this.lblMoney.TabIndex = 8;
            this.lblMoney.Text = "金额单位:元";
            // 
            // chkCredence
            // 
            this.chkCredence.AutoSize = true;
            this.chkCredence.Location = new System.Drawing.Point(350, 61);
            this.chkCredence.Name = "chkCredence";
            this.chkCredence.Size = new System.Drawing.Size(108, 16);
            this.chkCredence.TabIndex = 7;
            this.chkCredence.Text = "包括未记账凭证";
            this.chkCredence.UseVisualStyleBackColor = true;
            // 
            // chkSubject
            // 
            this.chkSubject.AutoSize = true;
            this.chkSubject.Location = new System.Drawing.Point(464, 61);
            this.chkSubject.Name = "chkSubject";
            this.chkSubject.Size = new System.Drawing.Size(84, 16);
            this.chkSubject.TabIndex = 6;
            this.chkSubject.Text = "分预算科目";
            this.chkSubject.UseVisualStyleBackColor = true;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(184, 63);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(17, 12);
            this.lblTo.TabIndex = 5;
            this.lblTo.Text = "至";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(3, 62);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(59, 12);
            this.lblDate.TabIndex = 2;
            this.lblDate.Text = "日期范围:";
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
            this.lblTitle.Size = new System.Drawing.Size(190, 21);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "辅 助 汇 总 账\u3000";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AssSummaryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 666);
            this.Controls.Add(this.AssSummaryForm_Fill_Panel);
            this.Name = "AssSummaryForm";
            this.Text = "辅助汇总表";
            this.Controls.SetChildIndex(this.AssSummaryForm_Fill_Panel, 0);
            this.AssSummaryForm_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdReport)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
