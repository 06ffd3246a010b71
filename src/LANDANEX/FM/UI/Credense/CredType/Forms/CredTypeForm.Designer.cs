using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win;
using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.Credense.CredType.Forms
{
    partial class CredTypeForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private Panel FMDialogRootForm_Fill_Panel;
        private Panel FMDialogRootForm_Fill_Panel_Fill_Panel;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CredTypeForm));
            FMDialogRootForm_Fill_Panel = new System.Windows.Forms.Panel();
            FMDialogRootForm_Fill_Panel_Fill_Panel = new System.Windows.Forms.Panel();
            lblAcctID = new System.Windows.Forms.Label();
            lblCredTypeID = new System.Windows.Forms.Label();
            txtCredTypeChar = new System.Windows.Forms.TextBox();
            txtCredTypeName = new System.Windows.Forms.TextBox();
            txtCredTypeCode = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            会计凭证类别维护 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            btnDown = new System.Windows.Forms.Button();
            grdCredType = new FarPoint.Win.Spread.FpSpread();
            grdCredType_Sheet1 = new FarPoint.Win.Spread.SheetView();
            btnUP = new System.Windows.Forms.Button();
            tsToolStrip = new System.Windows.Forms.ToolStrip();
            tsbHelp = new System.Windows.Forms.ToolStripButton();
            tsbAdd = new System.Windows.Forms.ToolStripButton();
            tsbDelete = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            tsbSave = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            tsbMx = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            tspHelp = new System.Windows.Forms.ToolStripButton();
            tsbExit = new System.Windows.Forms.ToolStripButton();
            toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            FMDialogRootForm_Fill_Panel.SuspendLayout();
            FMDialogRootForm_Fill_Panel_Fill_Panel.SuspendLayout();
            panel1.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCredType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCredType_Sheet1)).BeginInit();
            tsToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // FMDialogRootForm_Fill_Panel
            // 
            FMDialogRootForm_Fill_Panel.Controls.Add(FMDialogRootForm_Fill_Panel_Fill_Panel);
            FMDialogRootForm_Fill_Panel.Controls.Add(tsToolStrip);
            FMDialogRootForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            FMDialogRootForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            FMDialogRootForm_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            FMDialogRootForm_Fill_Panel.Name = "FMDialogRootForm_Fill_Panel";
            FMDialogRootForm_Fill_Panel.Size = new System.Drawing.Size(531, 366);
            FMDialogRootForm_Fill_Panel.TabIndex = 0;
            // 
            // FMDialogRootForm_Fill_Panel_Fill_Panel
            // 
            FMDialogRootForm_Fill_Panel_Fill_Panel.Controls.Add(lblAcctID);
            FMDialogRootForm_Fill_Panel_Fill_Panel.Controls.Add(lblCredTypeID);
            FMDialogRootForm_Fill_Panel_Fill_Panel.Controls.Add(txtCredTypeChar);
            FMDialogRootForm_Fill_Panel_Fill_Panel.Controls.Add(txtCredTypeName);
            FMDialogRootForm_Fill_Panel_Fill_Panel.Controls.Add(txtCredTypeCode);
            FMDialogRootForm_Fill_Panel_Fill_Panel.Controls.Add(label3);
            FMDialogRootForm_Fill_Panel_Fill_Panel.Controls.Add(label2);
            FMDialogRootForm_Fill_Panel_Fill_Panel.Controls.Add(panel1);
            FMDialogRootForm_Fill_Panel_Fill_Panel.Controls.Add(label1);
            FMDialogRootForm_Fill_Panel_Fill_Panel.Controls.Add(groupBox1);
            FMDialogRootForm_Fill_Panel_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            FMDialogRootForm_Fill_Panel_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            FMDialogRootForm_Fill_Panel_Fill_Panel.Location = new System.Drawing.Point(0, 39);
            FMDialogRootForm_Fill_Panel_Fill_Panel.Name = "FMDialogRootForm_Fill_Panel_Fill_Panel";
            FMDialogRootForm_Fill_Panel_Fill_Panel.Size = new System.Drawing.Size(531, 327);
            FMDialogRootForm_Fill_Panel_Fill_Panel.TabIndex = 0;
            // 
            // lblAcctID
            // 
            lblAcctID.AutoSize = true;
            lblAcctID.Location = new System.Drawing.Point(350, 75);
            lblAcctID.Name = "lblAcctID";
            lblAcctID.Size = new System.Drawing.Size(65, 12);
            lblAcctID.TabIndex = 29;
            lblAcctID.Text = "账套流水号";
            // 
            // lblCredTypeID
            // 
            lblCredTypeID.AutoSize = true;
            lblCredTypeID.Location = new System.Drawing.Point(348, 63);
            lblCredTypeID.Name = "lblCredTypeID";
            lblCredTypeID.Size = new System.Drawing.Size(89, 12);
            lblCredTypeID.TabIndex = 28;
            lblCredTypeID.Text = "凭证类别流水号";
            // 
            // txtCredTypeChar
            // 
            txtCredTypeChar.Location = new System.Drawing.Point(350, 218);
            txtCredTypeChar.Name = "txtCredTypeChar";
            txtCredTypeChar.Size = new System.Drawing.Size(115, 21);
            txtCredTypeChar.TabIndex = 27;
            // 
            // txtCredTypeName
            // 
            txtCredTypeName.Location = new System.Drawing.Point(350, 172);
            txtCredTypeName.Name = "txtCredTypeName";
            txtCredTypeName.Size = new System.Drawing.Size(115, 21);
            txtCredTypeName.TabIndex = 26;
            // 
            // txtCredTypeCode
            // 
            txtCredTypeCode.Location = new System.Drawing.Point(350, 126);
            txtCredTypeCode.Name = "txtCredTypeCode";
            txtCredTypeCode.Size = new System.Drawing.Size(115, 21);
            txtCredTypeCode.TabIndex = 25;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(350, 203);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(41, 12);
            label3.TabIndex = 32;
            label3.Text = "凭证字";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(350, 154);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(77, 12);
            label2.TabIndex = 31;
            label2.Text = "凭证类别名称";
            // 
            // panel1
            // 
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel1.Controls.Add(会计凭证类别维护);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(531, 52);
            panel1.TabIndex = 33;
            // 
            // 会计凭证类别维护
            // 
            会计凭证类别维护.AutoSize = true;
            会计凭证类别维护.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            会计凭证类别维护.ForeColor = System.Drawing.SystemColors.Desktop;
            会计凭证类别维护.Location = new System.Drawing.Point(158, 14);
            会计凭证类别维护.Name = "会计凭证类别维护";
            会计凭证类别维护.Size = new System.Drawing.Size(184, 19);
            会计凭证类别维护.TabIndex = 22;
            会计凭证类别维护.Text = "会 计 凭 证 类 别";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(350, 108);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(77, 12);
            label1.TabIndex = 30;
            label1.Text = "凭证类别编码";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(btnDown);
            groupBox1.Controls.Add(grdCredType);
            groupBox1.Controls.Add(btnUP);
            groupBox1.Location = new System.Drawing.Point(12, 63);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(317, 259);
            groupBox1.TabIndex = 24;
            groupBox1.TabStop = false;
            groupBox1.Text = "会计凭证类别";
            // 
            // btnDown
            // 
            btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
            btnDown.Location = new System.Drawing.Point(290, 140);
            btnDown.Name = "btnDown";
            btnDown.Size = new System.Drawing.Size(24, 25);
            btnDown.TabIndex = 11;
            btnDown.UseVisualStyleBackColor = true;
            // 
            // grdCredType
            // 
            grdCredType.AccessibleDescription = "grdCredType, Sheet1, Row 0, Column 0, ";
            grdCredType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            grdCredType.BackColor = System.Drawing.SystemColors.Control;
            grdCredType.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            grdCredType.Location = new System.Drawing.Point(6, 20);
            grdCredType.Name = "grdCredType";
            grdCredType.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            grdCredType_Sheet1});
            grdCredType.Size = new System.Drawing.Size(283, 233);
            grdCredType.TabIndex = 9;
            grdCredType.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            grdCredType.SetActiveViewport(0, -1, -1);
            // 
            // grdCredType_Sheet1
            // 
            grdCredType_Sheet1.Reset();
            grdCredType_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            grdCredType_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            grdCredType_Sheet1.ColumnCount = 5;
            grdCredType_Sheet1.RowCount = 0;
            grdCredType_Sheet1.ActiveColumnIndex = -1;
            grdCredType_Sheet1.ActiveRowIndex = -1;
            grdCredType_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192))))), System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, false, false, true, false, true, "HeaderDefault", "HeaderDefault", "HeaderDefault", "DataAreaDefault", "HeaderDefault");
            grdCredType_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            grdCredType_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            grdCredType_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            grdCredType_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            grdCredType_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            grdCredType_Sheet1.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
            this.grdCredType_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "凭证类别编码";
            this.grdCredType_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "凭证类别名称";
            this.grdCredType_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "凭证字";
            this.grdCredType_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "凭证类别流水号";
            this.grdCredType_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "账套流水号";
            grdCredType_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            grdCredType_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            grdCredType_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            grdCredType_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.grdCredType_Sheet1.Columns.Get(0).Label = "凭证类别编码";
            this.grdCredType_Sheet1.Columns.Get(0).Width = 85F;
            this.grdCredType_Sheet1.Columns.Get(1).Label = "凭证类别名称";
            this.grdCredType_Sheet1.Columns.Get(1).Width = 85F;
            this.grdCredType_Sheet1.Columns.Get(2).Label = "凭证字";
            this.grdCredType_Sheet1.Columns.Get(2).Width = 56F;
            grdCredType_Sheet1.RowHeader.Columns.Default.Resizable = false;
            grdCredType_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            grdCredType_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            grdCredType_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            grdCredType_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            grdCredType_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            grdCredType_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            grdCredType_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            grdCredType_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnUP
            // 
            btnUP.Image = ((System.Drawing.Image)(resources.GetObject("btnUP.Image")));
            btnUP.Location = new System.Drawing.Point(290, 109);
            btnUP.Name = "btnUP";
            btnUP.Size = new System.Drawing.Size(24, 25);
            btnUP.TabIndex = 10;
            btnUP.UseVisualStyleBackColor = true;
            // 
            // tsToolStrip
            // 
            tsToolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
            tsToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            tsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            tsbHelp,
            tsbAdd,
            tsbMx,
            toolStripSeparator2,
            tsbSave,
            toolStripSeparator3,
            toolStripButton1,
            tsbDelete,
            toolStripSeparator4,
            toolStripButton2,
            tspHelp,
            tsbExit});
            tsToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            tsToolStrip.Location = new System.Drawing.Point(0, 0);
            tsToolStrip.Name = "tsToolStrip";
            tsToolStrip.Size = new System.Drawing.Size(531, 39);
            tsToolStrip.TabIndex = 55;
            tsToolStrip.Text = "toolStrip1";
            // 
            // tsbHelp
            // 
            tsbHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            tsbHelp.AutoSize = false;
            tsbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            tsbHelp.Image = global::LANDANEX.FM.UI.Resource.HELP_16;
            tsbHelp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            tsbHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbHelp.Name = "tsbHelp";
            tsbHelp.Size = new System.Drawing.Size(36, 36);
            tsbHelp.Text = "帮助";
            tsbHelp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            tsbHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsbAdd
            // 
            tsbAdd.AutoSize = false;
            tsbAdd.Image = global::LANDANEX.FM.UI.Resource.ADD_16;
            tsbAdd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            tsbAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbAdd.Name = "tsbAdd";
            tsbAdd.Size = new System.Drawing.Size(36, 36);
            tsbAdd.Text = "增加";
            tsbAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            tsbAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // tsbDelete
            // 
            tsbDelete.AutoSize = false;
            tsbDelete.Image = global::LANDANEX.FM.UI.Resource.delete_16;
            tsbDelete.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            tsbDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbDelete.Name = "tsbDelete";
            tsbDelete.Size = new System.Drawing.Size(36, 36);
            tsbDelete.Text = "删除";
            tsbDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            tsbDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbSave
            // 
            tsbSave.AutoSize = false;
            tsbSave.Image = global::LANDANEX.FM.UI.Resource.Save;
            tsbSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            tsbSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbSave.Name = "tsbSave";
            tsbSave.Size = new System.Drawing.Size(36, 36);
            tsbSave.Text = "保存";
            tsbSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            tsbSave.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbMx
            // 
            tsbMx.AutoSize = false;
            tsbMx.Image = global::LANDANEX.FM.UI.Resource.EDIT_16;
            tsbMx.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            tsbMx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            tsbMx.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbMx.Name = "tsbMx";
            tsbMx.Size = new System.Drawing.Size(36, 36);
            tsbMx.Text = "修改";
            tsbMx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            tsbMx.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // tspHelp
            // 
            tspHelp.AutoSize = false;
            tspHelp.Image = global::LANDANEX.FM.UI.Resource.HELP_16;
            tspHelp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            tspHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            tspHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            tspHelp.Name = "tspHelp";
            tspHelp.Size = new System.Drawing.Size(36, 36);
            tspHelp.Text = "帮助";
            tspHelp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            tspHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // tsbExit
            // 
            tsbExit.AutoSize = false;
            tsbExit.Image = global::LANDANEX.FM.UI.Resource.CLOSE_16;
            tsbExit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            tsbExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbExit.Name = "tsbExit";
            tsbExit.Size = new System.Drawing.Size(36, 36);
            tsbExit.Text = "关闭";
            tsbExit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            tsbExit.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripButton1
            // 
            toolStripButton1.AutoSize = false;
            toolStripButton1.Image = global::LANDANEX.FM.UI.Resource.UNDO_16;
            toolStripButton1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new System.Drawing.Size(36, 36);
            toolStripButton1.Text = "取消";
            toolStripButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripButton2
            // 
            toolStripButton2.AutoSize = false;
            toolStripButton2.Image = global::LANDANEX.FM.UI.Resource.refresh_16;
            toolStripButton2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Size = new System.Drawing.Size(36, 36);
            toolStripButton2.Text = "刷新";
            toolStripButton2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // CredTypeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(531, 366);
            this.Controls.Add(FMDialogRootForm_Fill_Panel);
            this.Name = "CredTypeForm";
            this.Text = "会计凭证类别";
            FMDialogRootForm_Fill_Panel.ResumeLayout(false);
            FMDialogRootForm_Fill_Panel.PerformLayout();
            FMDialogRootForm_Fill_Panel_Fill_Panel.ResumeLayout(false);
            FMDialogRootForm_Fill_Panel_Fill_Panel.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCredType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCredType_Sheet1)).EndInit();
            tsToolStrip.ResumeLayout(false);
            tsToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private Label 会计凭证类别维护;
        private Label label1;
        private GroupBox groupBox1;
        public Button btnDown;
        public FarPoint.Win.Spread.FpSpread grdCredType;
        private FarPoint.Win.Spread.SheetView grdCredType_Sheet1;
        public Button btnUP;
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
        public System.Windows.Forms.ToolStripButton toolStripButton1;
        public System.Windows.Forms.ToolStripButton toolStripButton2;

        public Label lblAcctID;
        public Label lblCredTypeID;
        public TextBox txtCredTypeChar;
        public TextBox txtCredTypeName;
        public TextBox txtCredTypeCode;
        private Label label3;
        private Label label2;
        private Panel panel1;


    }
}
