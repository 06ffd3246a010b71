/*
 * Builds a dialog with a top toolbar, a docked title label and a two-tab control whose pages each
 * hold a list view that fills the page. Both list views take their large icons from the same image
 * list, so its key order matters to both. The toolbar buttons, tabs and list views are public or
 * internal fields. The form also carries a UserElt value and a subject type string through plain
 * properties and leaves filling the lists to the code that uses it.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace LANDANEX.FM.UI.BookReport.Forms
{
    internal class FMBPCdtMouldListForm : LANDANEX.FM.UI.BasicForm.FMDialogRootForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel FMDialogRootForm_Fill_Panel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.ToolStrip tsToolStrip;
        public System.Windows.Forms.ToolStripButton tsbHelp;
        public System.Windows.Forms.ToolStripButton tsbMakeCred;
        public System.Windows.Forms.ToolStripButton tsbSet;
        public System.Windows.Forms.ToolStripButton 日志;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripButton tspHelp;
        public System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.ToolStripButton tsbSaveExcel;
        internal System.Windows.Forms.ListView lsvOwnerMain;
        internal System.Windows.Forms.ListView lsvOtherMain;
        public System.Windows.Forms.TabControl tabControl1;
        public System.Windows.Forms.TabPage tabOwner;
        public System.Windows.Forms.TabPage tabOther;

        private BasicForm.UserElt userelt;
        private string subjtype;

        /// <summary>
        /// Disposes the designer container, which owns imageList1, before the base form releases
        /// its own resources.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMBPCdtMouldListForm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.FMDialogRootForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tsToolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.tsbMakeCred = new System.Windows.Forms.ToolStripButton();
            this.tsbSet = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSaveExcel = new System.Windows.Forms.ToolStripButton();
            this.日志 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tspHelp = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabOwner = new System.Windows.Forms.TabPage();
            this.tabOther = new System.Windows.Forms.TabPage();
            this.lsvOwnerMain = new System.Windows.Forms.ListView();
            this.lsvOtherMain = new System.Windows.Forms.ListView();
            this.FMDialogRootForm_Fill_Panel.SuspendLayout();
            this.tsToolStrip.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabOwner.SuspendLayout();
            this.tabOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder-closed_32.ico");
            this.imageList1.Images.SetKeyName(1, "SaveAs.ico");
            this.imageList1.Images.SetKeyName(2, "export_32.ico");
            this.imageList1.Images.SetKeyName(3, "EDIT_32.ICO");
            this.imageList1.Images.SetKeyName(4, "HELP_32.ICO");
            this.imageList1.Images.SetKeyName(5, "CLOSE_32.ICO");
            // 
            // FMDialogRootForm_Fill_Panel
            // 
            this.FMDialogRootForm_Fill_Panel.Controls.Add(this.tabControl1);
            this.FMDialogRootForm_Fill_Panel.Controls.Add(this.label1);
            this.FMDialogRootForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FMDialogRootForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FMDialogRootForm_Fill_Panel.Location = new System.Drawing.Point(0, 39);
            this.FMDialogRootForm_Fill_Panel.Name = "FMDialogRootForm_Fill_Panel";
            this.FMDialogRootForm_Fill_Panel.Size = new System.Drawing.Size(714, 439);
            this.FMDialogRootForm_Fill_Panel.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.label1.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(714, 42);
            this.label1.TabIndex = 0;
            this.label1.Text = "模 板 列 表";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tsToolStrip
            // 
            this.tsToolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
            this.tsToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbHelp,
            this.tsbMakeCred,
            this.tsbSet,
            this.toolStripSeparator2,
            this.tsbSaveExcel,
            this.日志,
            this.toolStripSeparator1,
            this.tspHelp,
            this.tsbExit});
            this.tsToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.tsToolStrip.Name = "tsToolStrip";
            this.tsToolStrip.Size = new System.Drawing.Size(714, 39);
            this.tsToolStrip.TabIndex = 56;
            this.tsToolStrip.Text = "toolStrip1";
            // 
            // tsbHelp
            // 
            this.tsbHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbHelp.AutoSize = false;
            this.tsbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.tsbHelp.Image = Resource.HELP_16;
            this.tsbHelp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(36, 36);
            this.tsbHelp.Text = "帮助";
            this.tsbHelp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsbMakeCred
            // 
            this.tsbMakeCred.AutoSize = false;
            this.tsbMakeCred.Image = Resource.ADD_16;
            this.tsbMakeCred.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbMakeCred.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbMakeCred.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMakeCred.Name = "tsbMakeCred";
            this.tsbMakeCred.Size = new System.Drawing.Size(36, 36);
            this.tsbMakeCred.Text = "新建";
            this.tsbMakeCred.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbMakeCred.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // tsbSet
            // 
            this.tsbSet.AutoSize = false;
            this.tsbSet.Image = Resource.pageSet;
            this.tsbSet.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbSet.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSet.Name = "tsbSet";
            this.tsbSet.Size = new System.Drawing.Size(36, 36);
            this.tsbSet.Text = "设置";
            this.tsbSet.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbSet.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbSaveExcel
            // 
            this.tsbSaveExcel.AutoSize = false;
            this.tsbSaveExcel.Image = Resource.SaveAsExcel_16;
            this.tsbSaveExcel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbSaveExcel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbSaveExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveExcel.Name = "tsbSaveExcel";
            this.tsbSaveExcel.Size = new System.Drawing.Size(36, 36);
            this.tsbSaveExcel.Text = "导出";
            this.tsbSaveExcel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbSaveExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tsbSaveExcel.Visible = false;
            // 
            // 日志
            // 
            this.日志.AutoSize = false;
            this.日志.Image = Resource.cancel_16;
            this.日志.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.日志.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.日志.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.日志.Name = "日志";
            this.日志.Size = new System.Drawing.Size(36, 36);
            this.日志.Text = "删除";
            this.日志.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.日志.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // tspHelp
            // 
            this.tspHelp.AutoSize = false;
            this.tspHelp.Image = Resource.HELP_16;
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
            this.tsbExit.Image = Resource.CLOSE_16;
            this.tsbExit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(36, 36);
            this.tsbExit.Text = "关闭";
            this.tsbExit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbExit.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabOwner);
            this.tabControl1.Controls.Add(this.tabOther);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 42);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(714, 397);
            this.tabControl1.TabIndex = 2;
            // 
            // tabOwner
            // 
            this.tabOwner.Controls.Add(this.lsvOwnerMain);
            this.tabOwner.Location = new System.Drawing.Point(4, 22);
            this.tabOwner.Name = "tabOwner";
            this.tabOwner.Padding = new System.Windows.Forms.Padding(3);
            this.tabOwner.Size = new System.Drawing.Size(706, 371);
            this.tabOwner.TabIndex = 0;
            this.tabOwner.Text = "本人模板";
            this.tabOwner.UseVisualStyleBackColor = true;
            // 
            // tabOther
            // 
            this.tabOther.Controls.Add(this.lsvOtherMain);
            this.tabOther.Location = new System.Drawing.Point(4, 22);
            this.tabOther.Name = "tabOther";
            this.tabOther.Padding = new System.Windows.Forms.Padding(3);
            this.tabOther.Size = new System.Drawing.Size(706, 371);
            this.tabOther.TabIndex = 1;
            this.tabOther.Text = "他人模板";
            this.tabOther.UseVisualStyleBackColor = true;
            // 
            // lsvOwnerMain
            // 
            this.lsvOwnerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvOwnerMain.LargeImageList = this.imageList1;
            this.lsvOwnerMain.Location = new System.Drawing.Point(3, 3);
            this.lsvOwnerMain.Name = "lsvOwnerMain";
            this.lsvOwnerMain.Size = new System.Drawing.Size(700, 365);
            this.lsvOwnerMain.TabIndex = 2;
            this.lsvOwnerMain.UseCompatibleStateImageBehavior = false;
            // 
            // lsvOtherMain
            // 
            this.lsvOtherMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvOtherMain.LargeImageList = this.imageList1;
            this.lsvOtherMain.Location = new System.Drawing.Point(3, 3);
            this.lsvOtherMain.Name = "lsvOtherMain";
            this.lsvOtherMain.Size = new System.Drawing.Size(700, 365);
            this.lsvOtherMain.TabIndex = 3;
            this.lsvOtherMain.UseCompatibleStateImageBehavior = false;
            // 
            // FMBPCdtMouldListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 478);
            this.Controls.Add(this.FMDialogRootForm_Fill_Panel);
            this.Controls.Add(this.tsToolStrip);
            this.Name = "FMBPCdtMouldListForm";
            this.Text = "模板列表";
            this.FMDialogRootForm_Fill_Panel.ResumeLayout(false);
            this.tsToolStrip.ResumeLayout(false);
            this.tsToolStrip.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabOwner.ResumeLayout(false);
            this.tabOther.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FMBPCdtMouldListForm()
        {
            InitializeComponent();
        }
        internal BasicForm.UserElt UserElt
        {
            get { return userelt; }
            set { userelt = value; }
        }
        public string SubjType
        {
            get { return subjtype; }
            set { subjtype = value; }
        }
    }
}
