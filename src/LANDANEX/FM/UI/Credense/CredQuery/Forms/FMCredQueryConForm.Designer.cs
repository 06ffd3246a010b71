namespace LANDANEX.FM.UI.Credense.CredQuery.Forms
{
    partial class FMCredQueryConForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imgImage;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grpLogicConditon;
        public System.Windows.Forms.RadioButton optOr;
        public System.Windows.Forms.RadioButton optAnd;
        private System.Windows.Forms.GroupBox grpConditionList;
        public System.Windows.Forms.ListBox lstConditionList;
        private System.Windows.Forms.GroupBox grpElementConditon;
        internal System.Windows.Forms.GroupBox grpElementCond;
        internal System.Windows.Forms.ComboBox cboElemetCondList;
        internal System.Windows.Forms.ComboBox cboElementCompare;
        internal Infragistics.Win.UltraWinEditors.UltraTextEditor txtElementCondValue;
        private System.Windows.Forms.GroupBox grpCredCond;
        internal Infragistics.Win.UltraWinEditors.UltraTextEditor txtCredElementCondValue;
        internal LANDANEX.FM.PlatTools.Control.NumberTextBox numCredNumCondValue;
        internal Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datCredDateCondValue;
        internal System.Windows.Forms.ComboBox cboCredEnumCondValue;
        internal System.Windows.Forms.ComboBox cboCredCompare;
        internal System.Windows.Forms.ComboBox cboCredCondList;
        internal System.Windows.Forms.TextBox txtCredTextCondValue;
        private System.Windows.Forms.GroupBox grpDetailCond;
        internal Infragistics.Win.UltraWinEditors.UltraTextEditor txtDetailElementCondValue;
        internal System.Windows.Forms.ComboBox cboDetailCondList;
        internal LANDANEX.FM.PlatTools.Control.NumberTextBox numDetailNumCondValue;
        internal System.Windows.Forms.ComboBox cboDetailCompare;
        internal Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datDetailDateCondValue;
        internal System.Windows.Forms.TextBox txtDetailTextCondValue;
        internal System.Windows.Forms.ComboBox cboDetailEnumCondValue;
        private System.Windows.Forms.Panel panel1_Fill_Panel;
        internal System.Windows.Forms.TextBox txtElementTextCondValue;
        public System.Windows.Forms.ToolStrip tsToolStrip;
        public System.Windows.Forms.ToolStripButton tsbHelp;
        public System.Windows.Forms.ToolStripButton tsbAdd;
        public System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.ToolStripButton tsbClear;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.ToolStripButton tsbRefresh;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMCredQueryConForm));
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            this.imgImage = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1_Fill_Panel = new System.Windows.Forms.Panel();
            this.grpLogicConditon = new System.Windows.Forms.GroupBox();
            this.optOr = new System.Windows.Forms.RadioButton();
            this.optAnd = new System.Windows.Forms.RadioButton();
            this.grpConditionList = new System.Windows.Forms.GroupBox();
            this.lstConditionList = new System.Windows.Forms.ListBox();
            this.grpElementConditon = new System.Windows.Forms.GroupBox();
            this.grpElementCond = new System.Windows.Forms.GroupBox();
            this.txtElementCondValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtElementTextCondValue = new System.Windows.Forms.TextBox();
            this.cboElemetCondList = new System.Windows.Forms.ComboBox();
            this.cboElementCompare = new System.Windows.Forms.ComboBox();
            this.grpCredCond = new System.Windows.Forms.GroupBox();
            this.txtCredElementCondValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.numCredNumCondValue = new LANDANEX.FM.PlatTools.Control.NumberTextBox(this.components);
            this.datCredDateCondValue = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
            this.cboCredEnumCondValue = new System.Windows.Forms.ComboBox();
            this.cboCredCompare = new System.Windows.Forms.ComboBox();
            this.cboCredCondList = new System.Windows.Forms.ComboBox();
            this.txtCredTextCondValue = new System.Windows.Forms.TextBox();
            this.grpDetailCond = new System.Windows.Forms.GroupBox();
            this.txtDetailElementCondValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cboDetailCondList = new System.Windows.Forms.ComboBox();
            this.numDetailNumCondValue = new LANDANEX.FM.PlatTools.Control.NumberTextBox(this.components);
            this.cboDetailCompare = new System.Windows.Forms.ComboBox();
            this.datDetailDateCondValue = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
            this.txtDetailTextCondValue = new System.Windows.Forms.TextBox();
            this.cboDetailEnumCondValue = new System.Windows.Forms.ComboBox();
            this.tsToolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tspHelp = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.panel1.SuspendLayout();
            this.panel1_Fill_Panel.SuspendLayout();
            this.grpLogicConditon.SuspendLayout();
            this.grpConditionList.SuspendLayout();
            this.grpElementConditon.SuspendLayout();
            this.grpElementCond.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtElementCondValue)).BeginInit();
            this.grpCredCond.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCredElementCondValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCredNumCondValue)).BeginInit();
            this.grpDetailCond.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetailElementCondValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDetailNumCondValue)).BeginInit();
            this.tsToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgImage
            // 
            this.imgImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgImage.ImageStream")));
            this.imgImage.TransparentColor = System.Drawing.Color.Transparent;
            this.imgImage.Images.SetKeyName(0, "");
            this.imgImage.Images.SetKeyName(1, "");
            this.imgImage.Images.SetKeyName(2, "");
            this.imgImage.Images.SetKeyName(3, "");
            this.imgImage.Images.SetKeyName(4, "");
            this.imgImage.Images.SetKeyName(5, "");
            this.imgImage.Images.SetKeyName(6, "CLOSE_32.ICO");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel1_Fill_Panel);
            this.panel1.Controls.Add(this.tsToolStrip);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(634, 455);
            this.panel1.TabIndex = 4;
            // 
            // panel1_Fill_Panel
            // 
            this.panel1_Fill_Panel.Controls.Add(this.grpLogicConditon);
            this.panel1_Fill_Panel.Controls.Add(this.grpConditionList);
            this.panel1_Fill_Panel.Controls.Add(this.grpElementConditon);
            this.panel1_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel1_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1_Fill_Panel.Location = new System.Drawing.Point(0, 39);
            this.panel1_Fill_Panel.Name = "panel1_Fill_Panel";
            this.panel1_Fill_Panel.Size = new System.Drawing.Size(634, 416);
            this.panel1_Fill_Panel.TabIndex = 0;
            // 
            // grpLogicConditon
            // 
            this.grpLogicConditon.Controls.Add(this.optOr);
            this.grpLogicConditon.Controls.Add(this.optAnd);
            this.grpLogicConditon.Location = new System.Drawing.Point(12, 179);
            this.grpLogicConditon.Name = "grpLogicConditon";
            this.grpLogicConditon.Size = new System.Drawing.Size(610, 43);
            this.grpLogicConditon.TabIndex = 4;
            this.grpLogicConditon.TabStop = false;
            this.grpLogicConditon.Text = "条件关系";
            // 
            // optOr
            // 
            this.optOr.AutoSize = true;
            this.optOr.Location = new System.Drawing.Point(80, 20);
            this.optOr.Name = "optOr";
            this.optOr.Size = new System.Drawing.Size(35, 16);
            this.optOr.TabIndex = 1;
            this.optOr.Text = "或";
            this.optOr.UseVisualStyleBackColor = true;
            // 
            // optAnd
            // 
            this.optAnd.AutoSize = true;
            this.optAnd.Checked = true;
            this.optAnd.Location = new System.Drawing.Point(21, 20);
            this.optAnd.Name = "optAnd";
            this.optAnd.Size = new System.Drawing.Size(35, 16);
            this.optAnd.TabIndex = 0;
            this.optAnd.TabStop = true;
            this.optAnd.Text = "且";
            this.optAnd.UseVisualStyleBackColor = true;
            // 
            // grpConditionList
            // 
            this.grpConditionList.Controls.Add(this.lstConditionList);
            this.grpConditionList.Location = new System.Drawing.Point(12, 231);
            this.grpConditionList.Name = "grpConditionList";
            this.grpConditionList.Size = new System.Drawing.Size(610, 175);
            this.grpConditionList.TabIndex = 5;
            this.grpConditionList.TabStop = false;
            this.grpConditionList.Text = "查询条件";
            // 
            // lstConditionList
            // 
            this.lstConditionList.FormattingEnabled = true;
            this.lstConditionList.ItemHeight = 12;
            this.lstConditionList.Location = new System.Drawing.Point(8, 17);
            this.lstConditionList.Name = "lstConditionList";
            this.lstConditionList.Size = new System.Drawing.Size(595, 148);
            this.lstConditionList.TabIndex = 3;
            // 
            // grpElementConditon
            // 
            this.grpElementConditon.Controls.Add(this.grpElementCond);
            this.grpElementConditon.Controls.Add(this.grpCredCond);
            this.grpElementConditon.Controls.Add(this.grpDetailCond);
            this.grpElementConditon.Location = new System.Drawing.Point(12, 3);
            this.grpElementConditon.Name = "grpElementConditon";
            this.grpElementConditon.Size = new System.Drawing.Size(610, 167);
            this.grpElementConditon.TabIndex = 3;
            this.grpElementConditon.TabStop = false;
            this.grpElementConditon.Text = "条件设置";
            // 
            // grpElementCond
            // 
            this.grpElementCond.Controls.Add(this.txtElementCondValue);
            this.grpElementCond.Controls.Add(this.txtElementTextCondValue);
            this.grpElementCond.Controls.Add(this.cboElemetCondList);
            this.grpElementCond.Controls.Add(this.cboElementCompare);
            this.grpElementCond.Location = new System.Drawing.Point(9, 108);
            this.grpElementCond.Name = "grpElementCond";
            this.grpElementCond.Size = new System.Drawing.Size(594, 43);
            this.grpElementCond.TabIndex = 3;
            this.grpElementCond.TabStop = false;
            this.grpElementCond.Text = "辅助条件";
            // 
            // txtElementCondValue
            // 
            this.txtElementCondValue.ButtonsRight.Add(editorButton1);
            this.txtElementCondValue.Location = new System.Drawing.Point(192, 16);
            this.txtElementCondValue.Name = "txtElementCondValue";
            this.txtElementCondValue.Size = new System.Drawing.Size(390, 21);
            this.txtElementCondValue.TabIndex = 9;
            // 
            // txtElementTextCondValue
            // 
            this.txtElementTextCondValue.Location = new System.Drawing.Point(192, 16);
            this.txtElementTextCondValue.Name = "txtElementTextCondValue";
            this.txtElementTextCondValue.Size = new System.Drawing.Size(390, 21);
            this.txtElementTextCondValue.TabIndex = 12;
            // 
            // cboElemetCondList
            // 
            this.cboElemetCondList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboElemetCondList.FormattingEnabled = true;
            this.cboElemetCondList.Location = new System.Drawing.Point(12, 16);
            this.cboElemetCondList.Name = "cboElemetCondList";
            this.cboElemetCondList.Size = new System.Drawing.Size(110, 20);
            this.cboElemetCondList.TabIndex = 10;
            // 
            // cboElementCompare
            // 
            this.cboElementCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboElementCompare.FormattingEnabled = true;
            this.cboElementCompare.Location = new System.Drawing.Point(128, 16);
            this.cboElementCompare.Name = "cboElementCompare";
            this.cboElementCompare.Size = new System.Drawing.Size(58, 20);
            this.cboElementCompare.TabIndex = 11;
            // 
            // grpCredCond
            // 
            this.grpCredCond.Controls.Add(this.txtCredElementCondValue);
            this.grpCredCond.Controls.Add(this.numCredNumCondValue);
            this.grpCredCond.Controls.Add(this.datCredDateCondValue);
            this.grpCredCond.Controls.Add(this.cboCredEnumCondValue);
            this.grpCredCond.Controls.Add(this.cboCredCompare);
            this.grpCredCond.Controls.Add(this.cboCredCondList);
            this.grpCredCond.Controls.Add(this.txtCredTextCondValue);
            this.grpCredCond.Location = new System.Drawing.Point(9, 14);
            this.grpCredCond.Name = "grpCredCond";
            this.grpCredCond.Size = new System.Drawing.Size(594, 43);
            this.grpCredCond.TabIndex = 1;
            this.grpCredCond.TabStop = false;
            this.grpCredCond.Text = "凭证条件";
            // 
            // txtCredElementCondValue
            // 
            this.txtCredElementCondValue.ButtonsRight.Add(editorButton2);
            this.txtCredElementCondValue.Location = new System.Drawing.Point(192, 15);
            this.txtCredElementCondValue.Name = "txtCredElementCondValue";
            this.txtCredElementCondValue.Size = new System.Drawing.Size(390, 21);
            this.txtCredElementCondValue.TabIndex = 8;
            // 
            // numCredNumCondValue
            // 
            this.numCredNumCondValue.Digital = 0;
            this.numCredNumCondValue.IsLetterOrDigit = false;
            this.numCredNumCondValue.Location = new System.Drawing.Point(192, 15);
            this.numCredNumCondValue.Name = "numCredNumCondValue";
            this.numCredNumCondValue.Size = new System.Drawing.Size(390, 21);
            this.numCredNumCondValue.TabIndex = 7;
            this.numCredNumCondValue.WithMinus = false;
            // 
            // datCredDateCondValue
            // 
            this.datCredDateCondValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datCredDateCondValue.Location = new System.Drawing.Point(192, 15);
            this.datCredDateCondValue.Name = "datCredDateCondValue";
            this.datCredDateCondValue.Size = new System.Drawing.Size(390, 20);
            this.datCredDateCondValue.TabIndex = 6;
            // 
            // cboCredEnumCondValue
            // 
            this.cboCredEnumCondValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCredEnumCondValue.FormattingEnabled = true;
            this.cboCredEnumCondValue.Location = new System.Drawing.Point(192, 15);
            this.cboCredEnumCondValue.Name = "cboCredEnumCondValue";
            this.cboCredEnumCondValue.Size = new System.Drawing.Size(390, 20);
            this.cboCredEnumCondValue.TabIndex = 4;
            // 
            // cboCredCompare
            // 
            this.cboCredCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCredCompare.FormattingEnabled = true;
            this.cboCredCompare.Location = new System.Drawing.Point(128, 15);
            this.cboCredCompare.Name = "cboCredCompare";
            this.cboCredCompare.Size = new System.Drawing.Size(58, 20);
            this.cboCredCompare.TabIndex = 1;
            // 
            // cboCredCondList
            // 
            this.cboCredCondList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCredCondList.FormattingEnabled = true;
            this.cboCredCondList.Location = new System.Drawing.Point(12, 15);
            this.cboCredCondList.Name = "cboCredCondList";
            this.cboCredCondList.Size = new System.Drawing.Size(110, 20);
            this.cboCredCondList.TabIndex = 0;
            // 
            // txtCredTextCondValue
            // 
            this.txtCredTextCondValue.Location = new System.Drawing.Point(192, 15);
            this.txtCredTextCondValue.Name = "txtCredTextCondValue";
            this.txtCredTextCondValue.Size = new System.Drawing.Size(390, 21);
            this.txtCredTextCondValue.TabIndex = 5;
            // 
            // grpDetailCond
            // 
            this.grpDetailCond.Controls.Add(this.txtDetailElementCondValue);
            this.grpDetailCond.Controls.Add(this.cboDetailCondList);
            this.grpDetailCond.Controls.Add(this.numDetailNumCondValue);
            this.grpDetailCond.Controls.Add(this.cboDetailCompare);
            this.grpDetailCond.Controls.Add(this.datDetailDateCondValue);
            this.grpDetailCond.Controls.Add(this.txtDetailTextCondValue);
            this.grpDetailCond.Controls.Add(this.cboDetailEnumCondValue);
            this.grpDetailCond.Location = new System.Drawing.Point(9, 61);
            this.grpDetailCond.Name = "grpDetailCond";
            this.grpDetailCond.Size = new System.Drawing.Size(594, 43);
            this.grpDetailCond.TabIndex = 2;
            this.grpDetailCond.TabStop = false;
            this.grpDetailCond.Text = "分录条件";
            // 
            // txtDetailElementCondValue
            // 
            this.txtDetailElementCondValue.ButtonsRight.Add(editorButton3);
            this.txtDetailElementCondValue.Location = new System.Drawing.Point(192, 14);
            this.txtDetailElementCondValue.Name = "txtDetailElementCondValue";
            this.txtDetailElementCondValue.Size = new System.Drawing.Size(390, 21);
            this.txtDetailElementCondValue.TabIndex = 8;
            // 
            // cboDetailCondList
            // 
            this.cboDetailCondList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDetailCondList.FormattingEnabled = true;
            this.cboDetailCondList.Items.AddRange(new object[] {
            Resource.INFO_10000,
            "科目",
            "摘要",
            "借贷方向",
            "金额"});
            this.cboDetailCondList.Location = new System.Drawing.Point(12, 14);
            this.cboDetailCondList.Name = "cboDetailCondList";
            this.cboDetailCondList.Size = new System.Drawing.Size(110, 20);
            this.cboDetailCondList.TabIndex = 0;
            // 
            // numDetailNumCondValue
            // 
            this.numDetailNumCondValue.Digital = 0;
            this.numDetailNumCondValue.IsLetterOrDigit = false;
            this.numDetailNumCondValue.Location = new System.Drawing.Point(192, 14);
            this.numDetailNumCondValue.Name = "numDetailNumCondValue";
            this.numDetailNumCondValue.Size = new System.Drawing.Size(390, 21);
            this.numDetailNumCondValue.TabIndex = 7;
            this.numDetailNumCondValue.WithMinus = false;
            // 
            // cboDetailCompare
            // 
            this.cboDetailCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDetailCompare.FormattingEnabled = true;
            this.cboDetailCompare.Location = new System.Drawing.Point(128, 14);
            this.cboDetailCompare.Name = "cboDetailCompare";
            this.cboDetailCompare.Size = new System.Drawing.Size(58, 20);
            this.cboDetailCompare.TabIndex = 1;
            // 
            // datDetailDateCondValue
            // 
            this.datDetailDateCondValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datDetailDateCondValue.Location = new System.Drawing.Point(192, 14);
            this.datDetailDateCondValue.Name = "datDetailDateCondValue";
            this.datDetailDateCondValue.Size = new System.Drawing.Size(390, 20);
            this.datDetailDateCondValue.TabIndex = 6;
            // 
            // txtDetailTextCondValue
            // 
            this.txtDetailTextCondValue.Location = new System.Drawing.Point(192, 14);
            this.txtDetailTextCondValue.Name = "txtDetailTextCondValue";
            this.txtDetailTextCondValue.Size = new System.Drawing.Size(390, 21);
            this.txtDetailTextCondValue.TabIndex = 5;
            // 
            // cboDetailEnumCondValue
            // 
            this.cboDetailEnumCondValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDetailEnumCondValue.FormattingEnabled = true;
            this.cboDetailEnumCondValue.Location = new System.Drawing.Point(192, 14);
            this.cboDetailEnumCondValue.Name = "cboDetailEnumCondValue";
            this.cboDetailEnumCondValue.Size = new System.Drawing.Size(390, 20);
            this.cboDetailEnumCondValue.TabIndex = 4;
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
            this.tsbClear,
            this.toolStripSeparator2,
            this.tsbRefresh,
            this.toolStripSeparator4,
            this.tspHelp,
            this.tsbExit});
            this.tsToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.tsToolStrip.Name = "tsToolStrip";
            this.tsToolStrip.Size = new System.Drawing.Size(634, 39);
            this.tsToolStrip.TabIndex = 53;
            this.tsToolStrip.Text = "toolStrip1";
            // 
            // tsbHelp
            // 
            this.tsbHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbHelp.AutoSize = false;
            this.tsbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.tsbHelp.Image = ((System.Drawing.Image)(Resource.HELP_16));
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
            this.tsbAdd.Image = ((System.Drawing.Image)(Resource.zoom_in_16));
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
            this.tsbDelete.Image = ((System.Drawing.Image)(Resource.Delete));
            this.tsbDelete.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(36, 36);
            this.tsbDelete.Text = "删除";
            this.tsbDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // tsbClear
            // 
            this.tsbClear.AutoSize = false;
            this.tsbClear.Image = ((System.Drawing.Image)(Resource.delete_16));
            this.tsbClear.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbClear.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(36, 36);
            this.tsbClear.Text = "清空";
            this.tsbClear.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbClear.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.AutoSize = false;
            this.tsbRefresh.Image = ((System.Drawing.Image)(Resource.refresh_16));
            this.tsbRefresh.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbRefresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(36, 36);
            this.tsbRefresh.Text = "查询";
            this.tsbRefresh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // tspHelp
            // 
            this.tspHelp.AutoSize = false;
            this.tspHelp.Image = ((System.Drawing.Image)(Resource.HELP_16));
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
            this.tsbExit.Image = ((System.Drawing.Image)(Resource.CLOSE_16));
            this.tsbExit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(36, 36);
            this.tsbExit.Text = "关闭";
            this.tsbExit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbExit.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // FMCredQueryConForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 455);
            this.Controls.Add(this.panel1);
            this.Name = "FMCredQueryConForm";
            this.Text = "凭证综合查询";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel1_Fill_Panel.ResumeLayout(false);
            this.grpLogicConditon.ResumeLayout(false);
            this.grpLogicConditon.PerformLayout();
            this.grpConditionList.ResumeLayout(false);
            this.grpElementConditon.ResumeLayout(false);
            this.grpElementCond.ResumeLayout(false);
            this.grpElementCond.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtElementCondValue)).EndInit();
            this.grpCredCond.ResumeLayout(false);
            this.grpCredCond.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCredElementCondValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCredNumCondValue)).EndInit();
            this.grpDetailCond.ResumeLayout(false);
            this.grpDetailCond.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetailElementCondValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDetailNumCondValue)).EndInit();
            this.tsToolStrip.ResumeLayout(false);
            this.tsToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
