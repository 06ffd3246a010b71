using System.Collections.Generic;
using LANDANEX.Framework;
using LANDANEX.FM.Model.Credense.CredMould;
using LANDANEX.FM.UI.BasicForm;
using ApplicationContext = LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.Credense.CredMould.Forms
{
    internal class FMCredMouldForm : FMDialogRootForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMCredMouldForm));
            System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("zh-CN", false);
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType1 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType1 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType2 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType3 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType4 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.FMDialogRootForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.drdCredMould = new FarPoint.Win.Spread.FpSpread();
            this.drdCredMould_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.lblTop = new System.Windows.Forms.Label();
            this.tsToolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbMx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tspHelp = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.FMDialogRootForm_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drdCredMould)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drdCredMould_Sheet1)).BeginInit();
            this.tsToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ADD_32.ICO");
            this.imageList1.Images.SetKeyName(1, "delete_32.ico");
            this.imageList1.Images.SetKeyName(2, "SAVE_32.ICO");
            this.imageList1.Images.SetKeyName(3, "EDIT_32.ICO");
            this.imageList1.Images.SetKeyName(4, "HELP_32.ICO");
            this.imageList1.Images.SetKeyName(5, "CLOSE_32.ICO");
            // 
            // FMDialogRootForm_Fill_Panel
            // 
            this.FMDialogRootForm_Fill_Panel.Controls.Add(this.drdCredMould);
            this.FMDialogRootForm_Fill_Panel.Controls.Add(this.lblTop);
            this.FMDialogRootForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FMDialogRootForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FMDialogRootForm_Fill_Panel.Location = new System.Drawing.Point(0, 39);
            this.FMDialogRootForm_Fill_Panel.Name = "FMDialogRootForm_Fill_Panel";
            this.FMDialogRootForm_Fill_Panel.Size = new System.Drawing.Size(714, 439);
            this.FMDialogRootForm_Fill_Panel.TabIndex = 0;
            // 
            // drdCredMould
            // 
            this.drdCredMould.AccessibleDescription = "drdCredMould, Sheet1, Row 0, Column 0, ";
            this.drdCredMould.AllowUserFormulas = true;
            this.drdCredMould.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.drdCredMould.BackColor = System.Drawing.SystemColors.Control;
            this.drdCredMould.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.drdCredMould.Location = new System.Drawing.Point(0, 48);
            this.drdCredMould.Name = "drdCredMould";
            this.drdCredMould.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.drdCredMould_Sheet1});
            this.drdCredMould.Size = new System.Drawing.Size(714, 391);
            this.drdCredMould.TabIndex = 1;
            this.drdCredMould.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Always;
            this.drdCredMould.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // drdCredMould_Sheet1
            // 
            this.drdCredMould_Sheet1.Reset();
            this.drdCredMould_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.drdCredMould_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.drdCredMould_Sheet1.ColumnCount = 10;
            this.drdCredMould_Sheet1.ColumnHeader.RowCount = 2;
            this.drdCredMould_Sheet1.RowCount = 1;
            this.drdCredMould_Sheet1.AlternatingRows.Get(1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.drdCredMould_Sheet1.Cells.Get(0, 1).ParseFormatInfo = cultureInfo.NumberFormat.Clone();
            ((System.Globalization.NumberFormatInfo)this.drdCredMould_Sheet1.Cells.Get(0, 1).ParseFormatInfo).NumberDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(this.drdCredMould_Sheet1.Cells.Get(0, 1).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            this.drdCredMould_Sheet1.Cells.Get(0, 1).ParseFormatString = "n";
            this.drdCredMould_Sheet1.Cells.Get(0, 1).Value = "001";
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(0, 0).RowSpan = 2;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "CredMouldID";
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(0, 1).RowSpan = 2;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "模板代码";
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(0, 2).RowSpan = 2;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "模板名称";
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(0, 3).RowSpan = 2;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "凭证类别";
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(0, 4).RowSpan = 2;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "使用摘要公式";
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(0, 5).ColumnSpan = 5;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "摘要风格";
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(1, 2).Value = "类别名称";
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(1, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(1, 5).Value = "摘要头";
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(1, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(1, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(1, 6).Value = "单位";
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(1, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(1, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(1, 7).Value = "月份";
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(1, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(1, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(1, 8).Value = "日期";
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(1, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(1, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(1, 9).Value = "摘要尾";
            this.drdCredMould_Sheet1.ColumnHeader.Cells.Get(1, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.drdCredMould_Sheet1.Columns.Get(0).CellType = textCellType1;
            this.drdCredMould_Sheet1.Columns.Get(0).Visible = false;
            this.drdCredMould_Sheet1.Columns.Get(1).CellType = textCellType2;
            this.drdCredMould_Sheet1.Columns.Get(1).Locked = true;
            this.drdCredMould_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.drdCredMould_Sheet1.Columns.Get(2).CellType = textCellType3;
            this.drdCredMould_Sheet1.Columns.Get(2).Label = "类别名称";
            this.drdCredMould_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.drdCredMould_Sheet1.Columns.Get(2).Width = 140F;
            comboBoxCellType1.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.drdCredMould_Sheet1.Columns.Get(3).CellType = comboBoxCellType1;
            this.drdCredMould_Sheet1.Columns.Get(3).Width = 83F;
            this.drdCredMould_Sheet1.Columns.Get(4).CellType = checkBoxCellType1;
            this.drdCredMould_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.drdCredMould_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.drdCredMould_Sheet1.Columns.Get(4).Width = 59F;
            this.drdCredMould_Sheet1.Columns.Get(5).CellType = textCellType4;
            this.drdCredMould_Sheet1.Columns.Get(5).Label = "摘要头";
            this.drdCredMould_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.drdCredMould_Sheet1.Columns.Get(5).Width = 90F;
            this.drdCredMould_Sheet1.Columns.Get(6).CellType = checkBoxCellType2;
            this.drdCredMould_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.drdCredMould_Sheet1.Columns.Get(6).Label = "单位";
            this.drdCredMould_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.drdCredMould_Sheet1.Columns.Get(6).Width = 39F;
            this.drdCredMould_Sheet1.Columns.Get(7).CellType = checkBoxCellType3;
            this.drdCredMould_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.drdCredMould_Sheet1.Columns.Get(7).Label = "月份";
            this.drdCredMould_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.drdCredMould_Sheet1.Columns.Get(7).Width = 41F;
            this.drdCredMould_Sheet1.Columns.Get(8).CellType = checkBoxCellType4;
            this.drdCredMould_Sheet1.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.drdCredMould_Sheet1.Columns.Get(8).Label = "日期";
            this.drdCredMould_Sheet1.Columns.Get(8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.drdCredMould_Sheet1.Columns.Get(8).Width = 38F;
            this.drdCredMould_Sheet1.Columns.Get(9).CellType = textCellType5;
            this.drdCredMould_Sheet1.Columns.Get(9).Label = "摘要尾";
            this.drdCredMould_Sheet1.Columns.Get(9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.drdCredMould_Sheet1.Columns.Get(9).Width = 142F;
            this.drdCredMould_Sheet1.DataAutoCellTypes = false;
            this.drdCredMould_Sheet1.DataAutoHeadings = false;
            this.drdCredMould_Sheet1.DataAutoSizeColumns = false;
            this.drdCredMould_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.RowMode;
            this.drdCredMould_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            ((FarPoint.Win.Spread.Column)(this.drdCredMould_Sheet1.RowHeader.Columns.Default)).Resizable = false;
            this.drdCredMould_Sheet1.RowHeader.Columns.Get(0).Width = 18F;
            this.drdCredMould_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // lblTop
            // 
            this.lblTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTop.Font = new System.Drawing.Font("宋体", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lblTop.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lblTop.Location = new System.Drawing.Point(0, 0);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(714, 45);
            this.lblTop.TabIndex = 0;
            this.lblTop.Text = "凭证模板管理";
            this.lblTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tsToolStrip
            // 
            this.tsToolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
            this.tsToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbHelp,
            this.tsbAdd,
            this.tsbDelete,
            this.toolStripSeparator3,
            this.tsbSave,
            this.toolStripSeparator2,
            this.tsbMx,
            this.toolStripSeparator4,
            this.tspHelp,
            this.tsbExit});
            this.tsToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.tsToolStrip.Name = "tsToolStrip";
            this.tsToolStrip.Size = new System.Drawing.Size(714, 39);
            this.tsToolStrip.TabIndex = 54;
            this.tsToolStrip.Text = "toolStrip1";
            // 
            // tsbHelp
            // 
            this.tsbHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbHelp.AutoSize = false;
            this.tsbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.tsbHelp.Image = global::LANDANEX.FM.UI.Credense.CredMould.Resource.HELP_16;
            this.tsbHelp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(36, 36);
            this.tsbHelp.Text = "帮助";
            this.tsbHelp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsbAdd
            // 
            this.tsbAdd.AutoSize = false;
            this.tsbAdd.Image = global::LANDANEX.FM.UI.Credense.CredMould.Resource.ADD_16;
            this.tsbAdd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new System.Drawing.Size(36, 36);
            this.tsbAdd.Text = "增加";
            this.tsbAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // tsbDelete
            // 
            this.tsbDelete.AutoSize = false;
            this.tsbDelete.Image = global::LANDANEX.FM.UI.Credense.CredMould.Resource.Delete;
            this.tsbDelete.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(36, 36);
            this.tsbDelete.Text = "删除";
            this.tsbDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbSave
            // 
            this.tsbSave.AutoSize = false;
            this.tsbSave.Image = global::LANDANEX.FM.UI.Credense.CredMould.Resource.Save;
            this.tsbSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(36, 36);
            this.tsbSave.Text = "保存";
            this.tsbSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbSave.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbMx
            // 
            this.tsbMx.AutoSize = false;
            this.tsbMx.Image = global::LANDANEX.FM.UI.Credense.CredMould.Resource.EDIT_16;
            this.tsbMx.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbMx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbMx.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMx.Name = "tsbMx";
            this.tsbMx.Size = new System.Drawing.Size(36, 36);
            this.tsbMx.Text = "明细";
            this.tsbMx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbMx.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // tspHelp
            // 
            this.tspHelp.AutoSize = false;
            this.tspHelp.Image = global::LANDANEX.FM.UI.Credense.CredMould.Resource.HELP_16;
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
            this.tsbExit.Image = global::LANDANEX.FM.UI.Credense.CredMould.Resource.CLOSE_16;
            this.tsbExit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(36, 36);
            this.tsbExit.Text = "关闭";
            this.tsbExit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbExit.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // FMCredMouldForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 478);
            this.Controls.Add(this.FMDialogRootForm_Fill_Panel);
            this.Controls.Add(this.tsToolStrip);
            this.Name = "FMCredMouldForm";
            this.Text = "凭证模板管理";
            this.FMDialogRootForm_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drdCredMould)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drdCredMould_Sheet1)).EndInit();
            this.tsToolStrip.ResumeLayout(false);
            this.tsToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel FMDialogRootForm_Fill_Panel;
        private System.Windows.Forms.Label lblTop;
        internal FarPoint.Win.Spread.SheetView drdCredMould_Sheet1;
        internal FarPoint.Win.Spread.FpSpread drdCredMould;
        private System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.ToolStrip tsToolStrip;
        public System.Windows.Forms.ToolStripButton tsbHelp;
        public System.Windows.Forms.ToolStripButton tsbAdd;
        public System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.ToolStripButton tsbSave;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.ToolStripButton tsbMx;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.ToolStripButton tspHelp;
        public System.Windows.Forms.ToolStripButton tsbExit;
        #region 界面赋值相关
        private int curAcctid;
        private List<FMCredMouldItemModel> credMouldItems;

        public FMCredMouldForm()
        {
            InitializeComponent();
            curAcctid = ApplicationContext.BusinessParameters.AcctID;
            credMouldItems = new List<FMCredMouldItemModel>();
        }

        public FMCredMouldForm(int acctid,List<FMCredMouldItemModel> lstCredMouldItem)
        {
            InitializeComponent();
            curAcctid = acctid;
            credMouldItems = lstCredMouldItem;
        }

        public int Acctid
        {
            get { return curAcctid; }
            set { curAcctid = value; }
        }
        internal List<FMCredMouldItemModel> CredMouldItems
        {
            get { return credMouldItems; }
            set { credMouldItems = value; }
        }
        #endregion
    }
}
