/*
 * Builds the year-end carry-forward dialog: a toolbar with convert, help and close buttons, a top
 * panel with three radio buttons for choosing account sets (unclosed, awaiting carry-forward,
 * already carried forward), an eight-column grid for account-set details, and a bottom label. The
 * grid selects one whole row at a time. On load, the bottom label is filled with the rules for
 * carrying balances into the next year's database.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;


using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.Account.Forms.AccountConvert
{
    /// <summary>
    /// 描述: 年结帐
    /// </summary>
    public class AccountConvertForm : FMDialogRootForm
    {

        #region windows form 构造

        /// <summary>
        /// Container that owns the image list, so Dispose can release it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.ImageList imgIcons;
        public System.Windows.Forms.RadioButton radisconvert;
        /// <summary>
        /// Checked by default; the three radio buttons share panel1, so checking one clears the
        /// others.
        /// </summary>
        public System.Windows.Forms.RadioButton radunclosed;
        public System.Windows.Forms.RadioButton radunconvert;
        public System.Windows.Forms.Panel FMDialogRootForm_Fill_Panel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblAcctInfo;
        public FarPoint.Win.Spread.FpSpread grdAccountInfo;
        public FarPoint.Win.Spread.SheetView grdAccountInfo_Sheet1;
        public System.Windows.Forms.ToolStrip tsToolStrip;
        public System.Windows.Forms.ToolStripButton tsbHelp;
        public System.Windows.Forms.ToolStripButton tsbConvert;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.ToolStripButton tspHelp;
        public System.Windows.Forms.ToolStripButton tsbExit;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public AccountConvertForm()
        {
            // Must run before Load, because the Load handler writes to lblAcctInfo, which is
            // created here.
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// windowsFormDock设计生成器
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountConvertForm));
            FarPoint.Win.Spread.CellType.TextCellType textCellType13 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType14 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType15 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType16 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType17 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType18 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType19 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType20 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.imgIcons = new System.Windows.Forms.ImageList(this.components);
            this.FMDialogRootForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.grdAccountInfo = new FarPoint.Win.Spread.FpSpread();
            this.grdAccountInfo_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblAcctInfo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radisconvert = new System.Windows.Forms.RadioButton();
            this.radunclosed = new System.Windows.Forms.RadioButton();
            this.radunconvert = new System.Windows.Forms.RadioButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tsToolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.tsbConvert = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tspHelp = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.FMDialogRootForm_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAccountInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAccountInfo_Sheet1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tsToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgIcons
            // 
            this.imgIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgIcons.ImageStream")));
            this.imgIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imgIcons.Images.SetKeyName(0, "");
            this.imgIcons.Images.SetKeyName(1, "");
            this.imgIcons.Images.SetKeyName(2, "");
            this.imgIcons.Images.SetKeyName(3, "CLOSE_32.ICO");
            // 
            // FMDialogRootForm_Fill_Panel
            // 
            this.FMDialogRootForm_Fill_Panel.Controls.Add(this.grdAccountInfo);
            this.FMDialogRootForm_Fill_Panel.Controls.Add(this.panel2);
            this.FMDialogRootForm_Fill_Panel.Controls.Add(this.panel1);
            this.FMDialogRootForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FMDialogRootForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FMDialogRootForm_Fill_Panel.Location = new System.Drawing.Point(0, 39);
            this.FMDialogRootForm_Fill_Panel.Name = "FMDialogRootForm_Fill_Panel";
            this.FMDialogRootForm_Fill_Panel.Size = new System.Drawing.Size(683, 448);
            this.FMDialogRootForm_Fill_Panel.TabIndex = 0;
            // 
            // grdAccountInfo
            // 
            this.grdAccountInfo.AccessibleDescription = "grdAccountInfo, Sheet1, Row 0, Column 0, ";
            this.grdAccountInfo.BackColor = System.Drawing.SystemColors.Control;
            this.grdAccountInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdAccountInfo.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdAccountInfo.Location = new System.Drawing.Point(0, 87);
            this.grdAccountInfo.Name = "grdAccountInfo";
            this.grdAccountInfo.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdAccountInfo_Sheet1});
            this.grdAccountInfo.Size = new System.Drawing.Size(683, 261);
            this.grdAccountInfo.TabIndex = 10;
            this.grdAccountInfo.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // grdAccountInfo_Sheet1
            // 
            this.grdAccountInfo_Sheet1.Reset();
            this.grdAccountInfo_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.grdAccountInfo_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdAccountInfo_Sheet1.ColumnCount = 8;
            this.grdAccountInfo_Sheet1.RowCount = 1;
            this.grdAccountInfo_Sheet1.RowHeader.ColumnCount = 0;
            this.grdAccountInfo_Sheet1.AlternatingRows[0].BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            this.grdAccountInfo_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "账套编号";
            this.grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "账套名称";
            this.grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "账套类型";
            this.grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "单位编码";
            this.grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "单位名称";
            this.grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "启用年月";
            this.grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "创建人";
            this.grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "账套状态";
            this.grdAccountInfo_Sheet1.Columns.Get(0).CellType = textCellType13;
            this.grdAccountInfo_Sheet1.Columns.Get(0).Label = "账套编号";
            this.grdAccountInfo_Sheet1.Columns.Get(0).Width = 56F;
            this.grdAccountInfo_Sheet1.Columns.Get(1).CellType = textCellType14;
            this.grdAccountInfo_Sheet1.Columns.Get(1).Label = "账套名称";
            this.grdAccountInfo_Sheet1.Columns.Get(1).Width = 86F;
            this.grdAccountInfo_Sheet1.Columns.Get(2).CellType = textCellType15;
            this.grdAccountInfo_Sheet1.Columns.Get(2).Label = "账套类型";
            this.grdAccountInfo_Sheet1.Columns.Get(2).Width = 75F;
            this.grdAccountInfo_Sheet1.Columns.Get(3).CellType = textCellType16;
            this.grdAccountInfo_Sheet1.Columns.Get(3).Label = "单位编码";
            this.grdAccountInfo_Sheet1.Columns.Get(3).Width = 76F;
            this.grdAccountInfo_Sheet1.Columns.Get(4).CellType = textCellType17;
            this.grdAccountInfo_Sheet1.Columns.Get(4).Label = "单位名称";
            this.grdAccountInfo_Sheet1.Columns.Get(4).Width = 97F;
            this.grdAccountInfo_Sheet1.Columns.Get(5).CellType = textCellType18;
            this.grdAccountInfo_Sheet1.Columns.Get(5).Label = "启用年月";
            this.grdAccountInfo_Sheet1.Columns.Get(5).Width = 86F;
            this.grdAccountInfo_Sheet1.Columns.Get(6).CellType = textCellType19;
            this.grdAccountInfo_Sheet1.Columns.Get(6).Label = "创建人";
            this.grdAccountInfo_Sheet1.Columns.Get(6).Width = 50F;
            this.grdAccountInfo_Sheet1.Columns.Get(7).CellType = textCellType20;
            this.grdAccountInfo_Sheet1.Columns.Get(7).Label = "账套状态";
            this.grdAccountInfo_Sheet1.Columns.Get(7).Width = 64F;
            this.grdAccountInfo_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.grdAccountInfo_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.grdAccountInfo_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.grdAccountInfo_Sheet1.Rows.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdAccountInfo_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.grdAccountInfo_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.grdAccountInfo_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblAcctInfo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 348);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(683, 100);
            this.panel2.TabIndex = 8;
            // 
            // lblAcctInfo
            // 
            this.lblAcctInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblAcctInfo.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAcctInfo.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lblAcctInfo.Location = new System.Drawing.Point(0, -25);
            this.lblAcctInfo.Name = "lblAcctInfo";
            this.lblAcctInfo.Size = new System.Drawing.Size(683, 125);
            this.lblAcctInfo.TabIndex = 3;
            this.lblAcctInfo.Text = "账　套　信　息";
            this.lblAcctInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Beige;
            this.panel1.Controls.Add(this.radisconvert);
            this.panel1.Controls.Add(this.radunclosed);
            this.panel1.Controls.Add(this.radunconvert);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(683, 87);
            this.panel1.TabIndex = 6;
            // 
            // radisconvert
            // 
            this.radisconvert.AutoSize = true;
            this.radisconvert.Location = new System.Drawing.Point(292, 56);
            this.radisconvert.Name = "radisconvert";
            this.radisconvert.Size = new System.Drawing.Size(83, 16);
            this.radisconvert.TabIndex = 11;
            this.radisconvert.Text = "已结转账套";
            this.radisconvert.UseVisualStyleBackColor = true;
            // 
            // radunclosed
            // 
            this.radunclosed.AutoSize = true;
            this.radunclosed.Checked = true;
            this.radunclosed.Location = new System.Drawing.Point(12, 56);
            this.radunclosed.Name = "radunclosed";
            this.radunclosed.Size = new System.Drawing.Size(83, 16);
            this.radunclosed.TabIndex = 10;
            this.radunclosed.TabStop = true;
            this.radunclosed.Text = "未结账账套";
            this.radunclosed.UseVisualStyleBackColor = true;
            // 
            // radunconvert
            // 
            this.radunconvert.AutoSize = true;
            this.radunconvert.Location = new System.Drawing.Point(146, 56);
            this.radunconvert.Name = "radunconvert";
            this.radunconvert.Size = new System.Drawing.Size(83, 16);
            this.radunconvert.TabIndex = 9;
            this.radunconvert.Text = "待结转账套";
            this.radunconvert.UseVisualStyleBackColor = true;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Beige;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblTitle.Location = new System.Drawing.Point(319, 23);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTitle.Size = new System.Drawing.Size(192, 21);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "年  末  结  转　";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tsToolStrip
            // 
            this.tsToolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
            this.tsToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbHelp,
            this.tsbConvert,
            this.toolStripSeparator3,
            this.tspHelp,
            this.tsbExit});
            this.tsToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.tsToolStrip.Name = "tsToolStrip";
            this.tsToolStrip.Size = new System.Drawing.Size(683, 39);
            this.tsToolStrip.TabIndex = 58;
            this.tsToolStrip.Text = "toolStrip1";
            // 
            // tsbHelp
            // 
            this.tsbHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbHelp.AutoSize = false;
            this.tsbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.tsbHelp.Image = global::Resource.HELP_16;
            this.tsbHelp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(36, 36);
            this.tsbHelp.Text = "帮助";
            this.tsbHelp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsbConvert
            // 
            this.tsbConvert.AutoSize = false;
            this.tsbConvert.Image = global::Resource.STOP_16;
            this.tsbConvert.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbConvert.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbConvert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbConvert.Name = "tsbConvert";
            this.tsbConvert.Size = new System.Drawing.Size(36, 36);
            this.tsbConvert.Text = "结转";
            this.tsbConvert.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbConvert.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // tspHelp
            // 
            this.tspHelp.AutoSize = false;
            this.tspHelp.Image = global::Resource.HELP_16;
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
            this.tsbExit.Image = global::Resource.CLOSE_16;
            this.tsbExit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(36, 36);
            this.tsbExit.Text = "关闭";
            this.tsbExit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbExit.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // AccountConvertForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(683, 487);
            this.Controls.Add(this.FMDialogRootForm_Fill_Panel);
            this.Controls.Add(this.tsToolStrip);
            this.Name = "AccountConvertForm";
            this.Text = "年末结转";
            this.Load += new System.EventHandler(this.AccountConvertForm_Load);
            this.FMDialogRootForm_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdAccountInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAccountInfo_Sheet1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tsToolStrip.ResumeLayout(false);
            this.tsToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private void AccountConvertForm_Load(object sender, EventArgs e)
        {
            // Replaces the designer's heading text, and each later line appends one rule ending in
            // CRLF, so the five rules stack in the label.
            this.lblAcctInfo.Text = "\r\n\r\n1.只有本年度数据库中已经做过年终结账的账套才可结转数据；\r\n";
            this.lblAcctInfo.Text += "2.结转账套前必须保证下年度的数据库已经创建；\r\n";
            this.lblAcctInfo.Text += "3.如果没有在账套管理中结转过,本次结转将自动将账套结构和余额结转到下一年数据库中；\r\n";
            this.lblAcctInfo.Text += "4.如果已经在账套管理结转过,则科目和余额没有任何的改动的情况下才可以结转余额,否则请手工录入下一个年度的余额信息；\r\n";
            this.lblAcctInfo.Text += "5.系统只允许结转由本人创建的账套余额信息。\r\n";
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true; base.Dispose runs in
            // both cases.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
