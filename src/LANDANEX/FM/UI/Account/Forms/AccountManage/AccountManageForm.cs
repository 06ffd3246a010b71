/*
 * Lays out a dialog with a toolbar of icon buttons, a bordered title panel and a grid of nine
 * columns in which one whole row is selected at a time. The constructor only runs
 * InitializeComponent, and no button handlers are attached here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.AccessControl;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace LANDANEX.FM.UI.Account.Forms.AccountManage
{
    internal class AccountManageForm : BasicForm.FMDialogRootForm
    {
        /// <summary>
        /// Owns the image list, so Dispose releases it with the form.
        /// </summary>
        private IContainer components;
        private Panel pnlAccountInfo;
        private ImageList imgIcons;
        private SheetView grdAccountInfo_Sheet1;
        private Label lblAcctInfo;
        internal FpSpread grdAccountInfo;
        public ToolStrip tsToolStrip;
        public ToolStripButton tsbHelp;
        public ToolStripButton toolStripButton4;
        public ToolStripButton tsbAdd;
        public ToolStripButton tsbMx;
        private ToolStripSeparator toolStripSeparator3;
        public ToolStripButton toolStripButton5;
        public ToolStripButton toolStripButton3;
        public ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparator5;
        public ToolStripButton tsbSave;
        public ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator1;
        public ToolStripButton tsbDelete;
        public ToolStripSeparator toolStripSeparator2;
        public ToolStripButton tspHelp;
        public ToolStripButton tsbExit;
        public ToolStripButton toolStripButton6;

        public AccountManageForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added as grid, panel, then toolbar. Docking stacks the toolbar at the top
        /// edge, the panel below it, and lets the grid fill the rest.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AccountManageForm));
            TextCellType textCellType1 = new TextCellType();
            TextCellType textCellType2 = new TextCellType();
            TextCellType textCellType3 = new TextCellType();
            TextCellType textCellType4 = new TextCellType();
            TextCellType textCellType5 = new TextCellType();
            TextCellType textCellType6 = new TextCellType();
            TextCellType textCellType7 = new TextCellType();
            imgIcons = new ImageList(components);
            pnlAccountInfo = new Panel();
            lblAcctInfo = new Label();
            grdAccountInfo = new FpSpread();
            grdAccountInfo_Sheet1 = new SheetView();
            tsToolStrip = new ToolStrip();
            tsbHelp = new ToolStripButton();
            toolStripButton4 = new ToolStripButton();
            tsbAdd = new ToolStripButton();
            tsbMx = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            toolStripButton5 = new ToolStripButton();
            toolStripButton3 = new ToolStripButton();
            toolStripButton2 = new ToolStripButton();
            toolStripSeparator5 = new ToolStripSeparator();
            tsbSave = new ToolStripButton();
            toolStripButton1 = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tsbDelete = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            tspHelp = new ToolStripButton();
            tsbExit = new ToolStripButton();
            toolStripButton6 = new ToolStripButton();
            pnlAccountInfo.SuspendLayout();
            ((ISupportInitialize)grdAccountInfo).BeginInit();
            ((ISupportInitialize)grdAccountInfo_Sheet1).BeginInit();
            tsToolStrip.SuspendLayout();
            SuspendLayout();
            //
            // imgIcons
            //
            imgIcons.ImageStream = (ImageListStreamer)resources.GetObject("imgIcons.ImageStream");
            imgIcons.TransparentColor = Color.Transparent;
            imgIcons.Images.SetKeyName(0, "");
            imgIcons.Images.SetKeyName(1, "");
            imgIcons.Images.SetKeyName(2, "");
            imgIcons.Images.SetKeyName(3, "CLOSE_32.ICO");
            imgIcons.Images.SetKeyName(4, "applications_16.ico");
            //
            // pnlAccountInfo
            //
            pnlAccountInfo.BorderStyle = BorderStyle.FixedSingle;
            pnlAccountInfo.Controls.Add(lblAcctInfo);
            pnlAccountInfo.Cursor = Cursors.Default;
            pnlAccountInfo.Dock = DockStyle.Top;
            pnlAccountInfo.Location = new Point(0, 39);
            pnlAccountInfo.Name = "pnlAccountInfo";
            pnlAccountInfo.Size = new Size(594, 54);
            pnlAccountInfo.TabIndex = 0;
            //
            // lblAcctInfo
            //
            lblAcctInfo.Dock = DockStyle.Fill;
            lblAcctInfo.Font = new Font("宋体", 14.25F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(134)));
            lblAcctInfo.ForeColor = SystemColors.Desktop;
            lblAcctInfo.Location = new Point(0, 0);
            lblAcctInfo.Name = "lblAcctInfo";
            lblAcctInfo.Size = new Size(592, 52);
            lblAcctInfo.TabIndex = 2;
            lblAcctInfo.Text = "账\u3000套\u3000信\u3000息";
            lblAcctInfo.TextAlign = ContentAlignment.MiddleCenter;
            //
            // grdAccountInfo
            //
            grdAccountInfo.AccessibleDescription = "grdAccountInfo, Sheet1, Row 0, Column 0, ";
            grdAccountInfo.BackColor = SystemColors.Control;
            grdAccountInfo.Dock = DockStyle.Fill;
            grdAccountInfo.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            grdAccountInfo.Location = new Point(0, 93);
            grdAccountInfo.Name = "grdAccountInfo";
            grdAccountInfo.RightToLeft = RightToLeft.No;
            grdAccountInfo.Sheets.AddRange(new SheetView[] { grdAccountInfo_Sheet1 });
            grdAccountInfo.Size = new Size(594, 282);
            grdAccountInfo.TabIndex = 0;
            grdAccountInfo.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            //
            // grdAccountInfo_Sheet1
            //
            grdAccountInfo_Sheet1.Reset();
            grdAccountInfo_Sheet1.SheetName = "Sheet1";
            grdAccountInfo_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            grdAccountInfo_Sheet1.ColumnCount = 9;
            grdAccountInfo_Sheet1.RowCount = 1;
            grdAccountInfo_Sheet1.RowHeader.ColumnCount = 0;
            grdAccountInfo_Sheet1.AlternatingRows.Get(0).BackColor = Color.FromArgb(255, 255, 215);
            grdAccountInfo_Sheet1.ColumnHeader.AutoText = HeaderAutoText.Blank;
            grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = CellHorizontalAlignment.Center;
            grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "账套编号";
            grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = CellHorizontalAlignment.Center;
            grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "账套名称";
            grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 1).VerticalAlignment = CellVerticalAlignment.General;
            grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 2).HorizontalAlignment = CellHorizontalAlignment.Center;
            grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "账套类型";
            grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "行政区划";
            grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "单位编码";
            grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 5).HorizontalAlignment = CellHorizontalAlignment.Center;
            grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "单位名称";
            grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 6).HorizontalAlignment = CellHorizontalAlignment.Center;
            grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "启用年月";
            grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 7).HorizontalAlignment = CellHorizontalAlignment.Center;
            grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "创建人";
            grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "账套状态";
            grdAccountInfo_Sheet1.Columns.Get(0).CellType = textCellType1;
            grdAccountInfo_Sheet1.Columns.Get(0).Label = "账套编号";
            grdAccountInfo_Sheet1.Columns.Get(0).Width = 56F;
            grdAccountInfo_Sheet1.Columns.Get(1).CellType = textCellType2;
            grdAccountInfo_Sheet1.Columns.Get(1).Label = "账套名称";
            grdAccountInfo_Sheet1.Columns.Get(1).Width = 86F;
            grdAccountInfo_Sheet1.Columns.Get(2).CellType = textCellType3;
            grdAccountInfo_Sheet1.Columns.Get(2).Label = "账套类型";
            grdAccountInfo_Sheet1.Columns.Get(2).Width = 75F;
            grdAccountInfo_Sheet1.Columns.Get(3).Label = "行政区划";
            grdAccountInfo_Sheet1.Columns.Get(3).Width = 90F;
            grdAccountInfo_Sheet1.Columns.Get(4).Label = "单位编码";
            grdAccountInfo_Sheet1.Columns.Get(4).Width = 90F;
            grdAccountInfo_Sheet1.Columns.Get(5).CellType = textCellType4;
            grdAccountInfo_Sheet1.Columns.Get(5).Label = "单位名称";
            grdAccountInfo_Sheet1.Columns.Get(5).Width = 97F;
            grdAccountInfo_Sheet1.Columns.Get(6).CellType = textCellType5;
            grdAccountInfo_Sheet1.Columns.Get(6).Label = "启用年月";
            grdAccountInfo_Sheet1.Columns.Get(6).Width = 86F;
            grdAccountInfo_Sheet1.Columns.Get(7).CellType = textCellType6;
            grdAccountInfo_Sheet1.Columns.Get(7).Label = "创建人";
            grdAccountInfo_Sheet1.Columns.Get(7).Width = 50F;
            grdAccountInfo_Sheet1.Columns.Get(8).CellType = textCellType7;
            grdAccountInfo_Sheet1.Columns.Get(8).Label = "账套状态";
            grdAccountInfo_Sheet1.Columns.Get(8).Width = 64F;
            grdAccountInfo_Sheet1.OperationMode = OperationMode.SingleSelect;
            grdAccountInfo_Sheet1.RowHeader.AutoText = HeaderAutoText.Blank;
            grdAccountInfo_Sheet1.RowHeader.Columns.Default.Resizable = false;
            grdAccountInfo_Sheet1.Rows.Get(0).VerticalAlignment = CellVerticalAlignment.Center;
            grdAccountInfo_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            grdAccountInfo_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            grdAccountInfo_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            //
            // tsToolStrip
            //
            tsToolStrip.BackColor = SystemColors.MenuBar;
            tsToolStrip.BackgroundImageLayout = ImageLayout.None;
            tsToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            tsToolStrip.Items.AddRange(new ToolStripItem[] {
                tsbHelp,
                toolStripButton4,
                tsbAdd,
                tsbMx,
                toolStripSeparator3,
                toolStripButton5,
                toolStripButton3,
                toolStripButton2,
                toolStripSeparator5,
                tsbSave,
                toolStripButton1,
                toolStripButton6,
                toolStripSeparator1,
                tsbDelete,
                toolStripSeparator2,
                tspHelp,
                tsbExit});
            tsToolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            tsToolStrip.Location = new Point(0, 0);
            tsToolStrip.Name = "tsToolStrip";
            tsToolStrip.Size = new Size(594, 39);
            tsToolStrip.TabIndex = 57;
            tsToolStrip.Text = "toolStrip1";
            //
            // tsbHelp
            //
            tsbHelp.Alignment = ToolStripItemAlignment.Right;
            tsbHelp.AutoSize = false;
            tsbHelp.DisplayStyle = ToolStripItemDisplayStyle.None;
            tsbHelp.Image = Resource.HELP_16;
            tsbHelp.ImageAlign = ContentAlignment.TopCenter;
            tsbHelp.ImageScaling = ToolStripItemImageScaling.None;
            tsbHelp.ImageTransparentColor = Color.Magenta;
            tsbHelp.Name = "tsbHelp";
            tsbHelp.Size = new Size(36, 36);
            tsbHelp.Text = "帮助";
            tsbHelp.TextAlign = ContentAlignment.BottomCenter;
            tsbHelp.TextImageRelation = TextImageRelation.ImageAboveText;
            //
            // toolStripButton4
            //
            toolStripButton4.AutoSize = false;
            toolStripButton4.Image = Resource.ADD_16;
            toolStripButton4.ImageAlign = ContentAlignment.TopCenter;
            toolStripButton4.ImageScaling = ToolStripItemImageScaling.None;
            toolStripButton4.ImageTransparentColor = Color.Magenta;
            toolStripButton4.Name = "toolStripButton4";
            toolStripButton4.Size = new Size(36, 36);
            toolStripButton4.Text = "添加";
            toolStripButton4.TextAlign = ContentAlignment.BottomCenter;
            toolStripButton4.TextImageRelation = TextImageRelation.Overlay;
            //
            // tsbAdd
            //
            tsbAdd.AutoSize = false;
            tsbAdd.Image = Resource.New;
            tsbAdd.ImageAlign = ContentAlignment.TopCenter;
            tsbAdd.ImageScaling = ToolStripItemImageScaling.None;
            tsbAdd.ImageTransparentColor = Color.Magenta;
            tsbAdd.Name = "tsbAdd";
            tsbAdd.Size = new Size(36, 36);
            tsbAdd.Text = "导入";
            tsbAdd.TextAlign = ContentAlignment.BottomCenter;
            tsbAdd.TextImageRelation = TextImageRelation.Overlay;
            //
            // tsbMx
            //
            tsbMx.AutoSize = false;
            tsbMx.Image = Resource.Edit;
            tsbMx.ImageAlign = ContentAlignment.TopCenter;
            tsbMx.ImageScaling = ToolStripItemImageScaling.None;
            tsbMx.ImageTransparentColor = Color.Magenta;
            tsbMx.Name = "tsbMx";
            tsbMx.Size = new Size(36, 36);
            tsbMx.Text = "修改";
            tsbMx.TextAlign = ContentAlignment.BottomCenter;
            tsbMx.TextImageRelation = TextImageRelation.Overlay;
            //
            // toolStripSeparator3
            //
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(6, 39);
            //
            // toolStripButton5
            //
            toolStripButton5.AutoSize = false;
            toolStripButton5.Image = Resource.STOP_16;
            toolStripButton5.ImageAlign = ContentAlignment.TopCenter;
            toolStripButton5.ImageScaling = ToolStripItemImageScaling.None;
            toolStripButton5.ImageTransparentColor = Color.Magenta;
            toolStripButton5.Name = "toolStripButton5";
            toolStripButton5.Size = new Size(36, 36);
            toolStripButton5.Text = "停用";
            toolStripButton5.TextAlign = ContentAlignment.BottomCenter;
            toolStripButton5.TextImageRelation = TextImageRelation.Overlay;
            //
            // toolStripButton3
            //
            toolStripButton3.AutoSize = false;
            toolStripButton3.Image = Resource.control_play_16;
            toolStripButton3.ImageAlign = ContentAlignment.TopCenter;
            toolStripButton3.ImageScaling = ToolStripItemImageScaling.None;
            toolStripButton3.ImageTransparentColor = Color.Magenta;
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Size = new Size(36, 36);
            toolStripButton3.Text = "启用";
            toolStripButton3.TextAlign = ContentAlignment.BottomCenter;
            toolStripButton3.TextImageRelation = TextImageRelation.Overlay;
            //
            // toolStripButton2
            //
            toolStripButton2.AutoSize = false;
            toolStripButton2.Image = Resource.applications_16;
            toolStripButton2.ImageAlign = ContentAlignment.TopCenter;
            toolStripButton2.ImageScaling = ToolStripItemImageScaling.None;
            toolStripButton2.ImageTransparentColor = Color.Magenta;
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Size = new Size(36, 36);
            toolStripButton2.Text = "结转";
            toolStripButton2.TextAlign = ContentAlignment.BottomCenter;
            toolStripButton2.TextImageRelation = TextImageRelation.Overlay;
            //
            // toolStripSeparator5
            //
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(6, 39);
            //
            // tsbSave
            //
            tsbSave.AutoSize = false;
            tsbSave.Image = Resource.SAVE_16;
            tsbSave.ImageAlign = ContentAlignment.TopCenter;
            tsbSave.ImageScaling = ToolStripItemImageScaling.None;
            tsbSave.ImageTransparentColor = Color.Magenta;
            tsbSave.Name = "tsbSave";
            tsbSave.Size = new Size(36, 36);
            tsbSave.Text = "备份";
            tsbSave.TextAlign = ContentAlignment.BottomCenter;
            tsbSave.TextImageRelation = TextImageRelation.Overlay;
            //
            // toolStripButton1
            //
            toolStripButton1.AutoSize = false;
            toolStripButton1.Image = Resource.disc_media_16;
            toolStripButton1.ImageAlign = ContentAlignment.TopCenter;
            toolStripButton1.ImageScaling = ToolStripItemImageScaling.None;
            toolStripButton1.ImageTransparentColor = Color.Magenta;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new Size(36, 36);
            toolStripButton1.Text = "全备";
            toolStripButton1.TextAlign = ContentAlignment.BottomCenter;
            toolStripButton1.TextImageRelation = TextImageRelation.Overlay;
            //
            // toolStripSeparator1
            //
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 39);
            //
            // tsbDelete
            //
            tsbDelete.AutoSize = false;
            tsbDelete.Image = Resource.delete_16;
            tsbDelete.ImageAlign = ContentAlignment.TopCenter;
            tsbDelete.ImageScaling = ToolStripItemImageScaling.None;
            tsbDelete.ImageTransparentColor = Color.Magenta;
            tsbDelete.Name = "tsbDelete";
            tsbDelete.Size = new Size(36, 36);
            tsbDelete.Text = "删除";
            tsbDelete.TextAlign = ContentAlignment.BottomCenter;
            tsbDelete.TextImageRelation = TextImageRelation.Overlay;
            //
            // toolStripSeparator2
            //
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 39);
            //
            // tspHelp
            //
            tspHelp.AutoSize = false;
            tspHelp.Image = Resource.HELP_16;
            tspHelp.ImageAlign = ContentAlignment.TopCenter;
            tspHelp.ImageScaling = ToolStripItemImageScaling.None;
            tspHelp.ImageTransparentColor = Color.Magenta;
            tspHelp.Name = "tspHelp";
            tspHelp.Size = new Size(36, 36);
            tspHelp.Text = "帮助";
            tspHelp.TextAlign = ContentAlignment.BottomCenter;
            tspHelp.TextImageRelation = TextImageRelation.Overlay;
            //
            // tsbExit
            //
            tsbExit.AutoSize = false;
            tsbExit.Image = Resource.CLOSE_16;
            tsbExit.ImageAlign = ContentAlignment.TopCenter;
            tsbExit.ImageScaling = ToolStripItemImageScaling.None;
            tsbExit.ImageTransparentColor = Color.Magenta;
            tsbExit.Name = "tsbExit";
            tsbExit.Size = new Size(36, 36);
            tsbExit.Text = "关闭";
            tsbExit.TextAlign = ContentAlignment.BottomCenter;
            tsbExit.TextImageRelation = TextImageRelation.Overlay;
            //
            // toolStripButton6
            //
            toolStripButton6.AutoSize = false;
            toolStripButton6.Image = Resource.computer_16;
            toolStripButton6.ImageAlign = ContentAlignment.TopCenter;
            toolStripButton6.ImageScaling = ToolStripItemImageScaling.None;
            toolStripButton6.ImageTransparentColor = Color.Magenta;
            toolStripButton6.Name = "toolStripButton6";
            toolStripButton6.Size = new Size(36, 36);
            toolStripButton6.Text = "恢复";
            toolStripButton6.TextAlign = ContentAlignment.BottomCenter;
            toolStripButton6.TextImageRelation = TextImageRelation.Overlay;
            //
            // AccountManageForm
            //
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(594, 375);
            Controls.Add(grdAccountInfo);
            Controls.Add(pnlAccountInfo);
            Controls.Add(tsToolStrip);
            Name = "AccountManageForm";
            Text = "账套管理";
            pnlAccountInfo.ResumeLayout(false);
            ((ISupportInitialize)grdAccountInfo).EndInit();
            ((ISupportInitialize)grdAccountInfo_Sheet1).EndInit();
            tsToolStrip.ResumeLayout(false);
            tsToolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
