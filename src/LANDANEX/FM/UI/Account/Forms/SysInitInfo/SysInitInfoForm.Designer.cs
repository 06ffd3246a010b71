namespace LANDANEX.FM.UI.Account.Forms.SysInitInfo
{
    partial class SysInitInfoForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.Panel FMDialogRootForm_Fill_Panel;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabSubjectLength;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        internal FarPoint.Win.Spread.FpSpread grdSubjectLevel;
        private FarPoint.Win.Spread.SheetView grdSubjectLevel_Sheet1;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.NumericUpDown numSubLevelCount;
        private System.Windows.Forms.Label lblSetLevelCount;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabSubjectType;
        internal FarPoint.Win.Spread.FpSpread grdSubjectType;
        private FarPoint.Win.Spread.SheetView grdSubjectType_Sheet1;

        public System.Windows.Forms.ToolStrip tsToolStrip;
        public System.Windows.Forms.ToolStripButton tsbHelp;
        public System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripButton tspHelp;
        public System.Windows.Forms.ToolStripButton tsbExit;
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType9 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType10 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType11 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType12 = new FarPoint.Win.Spread.CellType.NumberCellType();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdSubjectLevel = new FarPoint.Win.Spread.FpSpread();
            this.grdSubjectLevel_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.numSubLevelCount = new System.Windows.Forms.NumericUpDown();
            this.lblSetLevelCount = new System.Windows.Forms.Label();
            this.tabSubjectType = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdSubjectType = new FarPoint.Win.Spread.FpSpread();
            this.grdSubjectType_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.FMDialogRootForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.tabSubjectLength = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.label1 = new System.Windows.Forms.Label();
            this.tsToolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tspHelp = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSubjectLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSubjectLevel_Sheet1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSubLevelCount)).BeginInit();
            this.tabSubjectType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSubjectType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSubjectType_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            this.FMDialogRootForm_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabSubjectLength)).BeginInit();
            this.tabSubjectLength.SuspendLayout();
            this.tsToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.grdSubjectLevel);
            this.ultraTabPageControl1.Controls.Add(this.panel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(525, 275);
            // 
            // grdSubjectLevel
            // 
            this.grdSubjectLevel.AccessibleDescription = "grdSubjectLevel, Sheet1, Row 0, Column 0, ";
            this.grdSubjectLevel.BackColor = System.Drawing.Color.Transparent;
            this.grdSubjectLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSubjectLevel.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.grdSubjectLevel.Location = new System.Drawing.Point(0, 41);
            this.grdSubjectLevel.Name = "grdSubjectLevel";
            this.grdSubjectLevel.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdSubjectLevel_Sheet1});
            this.grdSubjectLevel.Size = new System.Drawing.Size(525, 234);
            this.grdSubjectLevel.TabIndex = 5;
            this.grdSubjectLevel.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // grdSubjectLevel_Sheet1
            // 
            this.grdSubjectLevel_Sheet1.Reset();
            this.grdSubjectLevel_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.grdSubjectLevel_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdSubjectLevel_Sheet1.ColumnCount = 2;
            this.grdSubjectLevel_Sheet1.RowCount = 1;
            this.grdSubjectLevel_Sheet1.AlternatingRows.Get(0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            numberCellType9.DecimalPlaces = 0;
            numberCellType9.DecimalSeparator = "0";
            numberCellType9.MaximumValue = 9D;
            numberCellType9.MinimumValue = 1D;
            numberCellType9.Separator = "0";
            this.grdSubjectLevel_Sheet1.Cells.Get(0, 1).CellType = numberCellType9;
            this.grdSubjectLevel_Sheet1.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdSubjectLevel_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "科目级数";
            this.grdSubjectLevel_Sheet1.ColumnHeader.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdSubjectLevel_Sheet1.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdSubjectLevel_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "科目级长";
            this.grdSubjectLevel_Sheet1.ColumnHeader.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdSubjectLevel_Sheet1.Columns.Get(0).CellType = textCellType5;
            this.grdSubjectLevel_Sheet1.Columns.Get(0).Label = "科目级数";
            this.grdSubjectLevel_Sheet1.Columns.Get(0).Locked = true;
            this.grdSubjectLevel_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdSubjectLevel_Sheet1.Columns.Get(0).Width = 143F;
            numberCellType10.DecimalPlaces = 0;
            numberCellType10.MaximumValue = 9D;
            numberCellType10.MinimumValue = 1D;
            this.grdSubjectLevel_Sheet1.Columns.Get(1).CellType = numberCellType10;
            this.grdSubjectLevel_Sheet1.Columns.Get(1).Label = "科目级长";
            this.grdSubjectLevel_Sheet1.Columns.Get(1).Width = 171F;
            this.grdSubjectLevel_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.grdSubjectLevel_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.grdSubjectLevel_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.numSubLevelCount);
            this.panel1.Controls.Add(this.lblSetLevelCount);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(525, 41);
            this.panel1.TabIndex = 4;
            // 
            // numSubLevelCount
            // 
            this.numSubLevelCount.Location = new System.Drawing.Point(71, 9);
            this.numSubLevelCount.Name = "numSubLevelCount";
            this.numSubLevelCount.Size = new System.Drawing.Size(165, 21);
            this.numSubLevelCount.TabIndex = 3;
            // 
            // lblSetLevelCount
            // 
            this.lblSetLevelCount.AutoSize = true;
            this.lblSetLevelCount.Location = new System.Drawing.Point(5, 14);
            this.lblSetLevelCount.Name = "lblSetLevelCount";
            this.lblSetLevelCount.Size = new System.Drawing.Size(65, 12);
            this.lblSetLevelCount.TabIndex = 0;
            this.lblSetLevelCount.Text = "科目级数：";
            // 
            // tabSubjectType
            // 
            this.tabSubjectType.Controls.Add(this.grdSubjectType);
            this.tabSubjectType.Location = new System.Drawing.Point(-10000, -10000);
            this.tabSubjectType.Name = "tabSubjectType";
            this.tabSubjectType.Size = new System.Drawing.Size(525, 270);
            // 
            // grdSubjectType
            // 
            this.grdSubjectType.AccessibleDescription = "grdSubjectType, Sheet1, Row 0, Column 0, ";
            this.grdSubjectType.BackColor = System.Drawing.Color.Transparent;
            this.grdSubjectType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSubjectType.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.grdSubjectType.Location = new System.Drawing.Point(0, 0);
            this.grdSubjectType.Name = "grdSubjectType";
            this.grdSubjectType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grdSubjectType.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdSubjectType_Sheet1});
            this.grdSubjectType.Size = new System.Drawing.Size(525, 270);
            this.grdSubjectType.TabIndex = 6;
            this.grdSubjectType.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // grdSubjectType_Sheet1
            // 
            this.grdSubjectType_Sheet1.Reset();
            this.grdSubjectType_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.grdSubjectType_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdSubjectType_Sheet1.ColumnCount = 4;
            this.grdSubjectType_Sheet1.RowCount = 1;
            this.grdSubjectType_Sheet1.AlternatingRows.Get(0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            numberCellType11.DecimalPlaces = 0;
            numberCellType11.DecimalSeparator = "0";
            numberCellType11.MaximumValue = 9D;
            numberCellType11.MinimumValue = 1D;
            numberCellType11.Separator = "0";
            this.grdSubjectType_Sheet1.Cells.Get(0, 1).CellType = numberCellType11;
            this.grdSubjectType_Sheet1.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdSubjectType_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "流水号";
            this.grdSubjectType_Sheet1.ColumnHeader.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdSubjectType_Sheet1.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdSubjectType_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "科目类别编码";
            this.grdSubjectType_Sheet1.ColumnHeader.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdSubjectType_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "科目类别名称";
            this.grdSubjectType_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "借贷方向";
            this.grdSubjectType_Sheet1.Columns.Get(0).CellType = textCellType6;
            this.grdSubjectType_Sheet1.Columns.Get(0).Label = "流水号";
            this.grdSubjectType_Sheet1.Columns.Get(0).Locked = true;
            this.grdSubjectType_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdSubjectType_Sheet1.Columns.Get(0).Width = 71F;
            numberCellType12.DecimalPlaces = 0;
            numberCellType12.MaximumValue = 9D;
            numberCellType12.MinimumValue = 1D;
            this.grdSubjectType_Sheet1.Columns.Get(1).CellType = numberCellType12;
            this.grdSubjectType_Sheet1.Columns.Get(1).Label = "科目类别编码";
            this.grdSubjectType_Sheet1.Columns.Get(1).Width = 124F;
            this.grdSubjectType_Sheet1.Columns.Get(2).Label = "科目类别名称";
            this.grdSubjectType_Sheet1.Columns.Get(2).Width = 107F;
            this.grdSubjectType_Sheet1.Columns.Get(3).Label = "借贷方向";
            this.grdSubjectType_Sheet1.Columns.Get(3).Width = 100F;
            this.grdSubjectType_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.grdSubjectType_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.grdSubjectType_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = LANDANEX.FM.UI.Account.Resource.INFO_10000;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(200, 100);
            this.fpSpread1.TabIndex = 0;
            // 
            // FMDialogRootForm_Fill_Panel
            // 
            this.FMDialogRootForm_Fill_Panel.Controls.Add(this.tabSubjectLength);
            this.FMDialogRootForm_Fill_Panel.Controls.Add(this.label1);
            this.FMDialogRootForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FMDialogRootForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FMDialogRootForm_Fill_Panel.Location = new System.Drawing.Point(0, 39);
            this.FMDialogRootForm_Fill_Panel.Name = "FMDialogRootForm_Fill_Panel";
            this.FMDialogRootForm_Fill_Panel.Size = new System.Drawing.Size(529, 335);
            this.FMDialogRootForm_Fill_Panel.TabIndex = 0;
            this.FMDialogRootForm_Fill_Panel.Paint += new System.Windows.Forms.PaintEventHandler(this.FMDialogRootForm_Fill_Panel_Paint);
            // 
            // tabSubjectLength
            // 
            this.tabSubjectLength.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabSubjectLength.Controls.Add(this.ultraTabPageControl1);
            this.tabSubjectLength.Controls.Add(this.tabSubjectType);
            this.tabSubjectLength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSubjectLength.Location = new System.Drawing.Point(0, 34);
            this.tabSubjectLength.Name = "tabSubjectLength";
            this.tabSubjectLength.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabSubjectLength.Size = new System.Drawing.Size(529, 301);
            this.tabSubjectLength.TabIndex = 2;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "科目级长";
            ultraTab2.TabPage = this.tabSubjectType;
            ultraTab2.Text = "科目类别";
            this.tabSubjectLength.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(525, 275);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("宋体", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(529, 34);
            this.label1.TabIndex = 1;
            this.label1.Text = "初 始 设 置";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tsToolStrip
            // 
            this.tsToolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
            this.tsToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbHelp,
            this.tsbSave,
            this.toolStripSeparator1,
            this.tspHelp, this.tsbExit});
            this.tsToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.tsToolStrip.Name = "tsToolStrip";
            this.tsToolStrip.Size = new System.Drawing.Size(529, 39);
            this.tsToolStrip.TabIndex = 57;
            this.tsToolStrip.Text = "toolStrip1";
            // 
            // tsbHelp
            // 
            this.tsbHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbHelp.AutoSize = false;
            this.tsbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.tsbHelp.Image = LANDANEX.FM.UI.Account.Resource.HELP_16;
            this.tsbHelp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(36, 36);
            this.tsbHelp.Text = "帮助";
            this.tsbHelp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsbSave
            // 
            this.tsbSave.AutoSize = false;
            this.tsbSave.Image = LANDANEX.FM.UI.Account.Resource.Save;
            this.tsbSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(36, 36);
            this.tsbSave.Text = "保存";
            this.tsbSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbSave.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // tspHelp
            // 
            this.tspHelp.AutoSize = false;
            this.tspHelp.Image = LANDANEX.FM.UI.Account.Resource.HELP_16;
            this.tspHelp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tspHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tspHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspHelp.Name = "tspHelp";
            this.tspHelp.Size = new System.Drawing.Size(36, 36);
            this.tspHelp.Text = "帮助";
            this.tspHelp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tspHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // tsbExit
            // 
            this.tsbExit.AutoSize = false;
            this.tsbExit.Image = LANDANEX.FM.UI.Account.Resource.CLOSE_16;
            this.tsbExit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(36, 36);
            this.tsbExit.Text = "关闭";
            this.tsbExit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbExit.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // SysInitInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 374);
            this.Controls.Add(this.FMDialogRootForm_Fill_Panel);
            this.Controls.Add(this.tsToolStrip);
            this.Name = "SysInitInfoForm";
            this.Text = "初始设置";
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSubjectLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSubjectLevel_Sheet1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSubLevelCount)).EndInit();
            this.tabSubjectType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSubjectType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSubjectType_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            this.FMDialogRootForm_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabSubjectLength)).EndInit();
            this.tabSubjectLength.ResumeLayout(false);
            this.tsToolStrip.ResumeLayout(false);
            this.tsToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
