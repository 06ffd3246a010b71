/*
 * Builds a WinForms editor for payment-data import rules: a toolbar on top, a grid of rules on the
 * left, and on the right the header rule fields (code, name, linked document, debit and credit
 * subjects) above a detail-rule grid. Each area has its own PayImpRule control. The constructor
 * only builds the layout and loads no data. Fields are internal or public so other code can fill
 * and read the controls.
 */
namespace LANDANEX.FM.UI.Credense.PayImplRule.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using LANDANEX.FM.UI.Credense.PayImplRule.UIC;
    using LANDANEX.FM.UI.BasicForm;
    using FarPoint.Win.Spread.CellType;
    internal class FMPayImpRuleManagerForm : LANDANEX.FM.UI.BasicForm.FMMDIRootForm
    {
        /// <summary>
        /// Owns imageList1, which is created with this container, so disposing the container also
        /// releases the image list.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds splitC, pnlLeft, splitter1 and panel1 in that order; WinForms docks the last-added
        /// control first, so panel1 takes the top 50 px, splitter1 sits at x=0 (5 px wide), pnlLeft
        /// at x=5 (282 px), and splitC fills the rest from x=287.
        /// </summary>
        internal System.Windows.Forms.Panel FMMDIRootForm_Fill_Panel;
        internal System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.ImageList imageList1;
        internal System.Windows.Forms.Panel pnlLeft;
        /// <summary>
        /// Lists rules one whole row at a time, in single-select mode; its columns are serial
        /// number, rule code, rule name and document definition.
        /// </summary>
        internal FarPoint.Win.Spread.FpSpread fpsPayImpRule;
        internal FarPoint.Win.Spread.SheetView fpsPayImpRule_Sheet1;
        internal System.Windows.Forms.Splitter splitter1;
        internal System.Windows.Forms.Label 会计凭证类别维护;
        internal System.Windows.Forms.SplitContainer splitC;
        internal Infragistics.Win.Misc.UltraGroupBox grpVocherCondition;
        internal System.Windows.Forms.SplitContainer splitContainer1;
        internal System.Windows.Forms.CheckBox cbUseDetail;
        internal Infragistics.Win.UltraWinEditors.UltraTextEditor txtCSubject;
        internal System.Windows.Forms.Label label5;
        internal Infragistics.Win.UltraWinEditors.UltraTextEditor txtDSubject;
        internal System.Windows.Forms.Label label4;
        internal Infragistics.Win.UltraWinEditors.UltraTextEditor txtVoucherSel;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox txtRuleName;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox txtRuleCode;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label lblNo;
        internal System.Windows.Forms.TextBox txtRuleID;
        internal LANDANEX.FM.UI.Credense.ImpRule.Forms.Controls.PayImpRule payImpRule1;
        internal Infragistics.Win.Misc.UltraGroupBox grpDetailCondition;
        internal System.Windows.Forms.SplitContainer splitContainer2;
        internal System.Windows.Forms.Button btDelete;
        internal System.Windows.Forms.Button btAdd;
        /// <summary>
        /// Detail-rule grid with four columns; the serial-number column is hidden and rule code is
        /// locked, so only the debit and credit subject columns are editable.
        /// </summary>
        internal FarPoint.Win.Spread.FpSpread fpItemRule;
        internal FarPoint.Win.Spread.SheetView fpItemRule_Sheet1;
        internal LANDANEX.FM.UI.Credense.ImpRule.Forms.Controls.PayImpRule payImpRule2;
        public System.Windows.Forms.ToolStrip tsToolStrip;
        public System.Windows.Forms.ToolStripButton tsbHelp;
        public System.Windows.Forms.ToolStripButton tsbAdd;
        public System.Windows.Forms.ToolStripButton tsbMx;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.ToolStripButton toolStripButton1;
        public System.Windows.Forms.ToolStripButton tsbDelete;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripButton tspHelp;
        public System.Windows.Forms.ToolStripButton tsbExit;
        /// <summary>
        /// Nothing in this class creates the controller; it stays null until a caller assigns it
        /// through RuleUIC.
        /// </summary>
        private FMPayImpRuleManagerUIC m_ruleUIC;

        /// <summary>
        /// The container is released only on an explicit dispose (disposing true); the base class
        /// cleanup runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and ISupportInitialize.BeginInit is called before any property is
        /// set, then resumed in reverse order, so layout runs once instead of after every change.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMPayImpRuleManagerForm));
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.FMMDIRootForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.splitC = new System.Windows.Forms.SplitContainer();
            this.grpVocherCondition = new Infragistics.Win.Misc.UltraGroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cbUseDetail = new System.Windows.Forms.CheckBox();
            this.txtCSubject = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDSubject = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.txtVoucherSel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRuleName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRuleCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblNo = new System.Windows.Forms.Label();
            this.txtRuleID = new System.Windows.Forms.TextBox();
            this.payImpRule1 = new LANDANEX.FM.UI.Credense.ImpRule.Forms.Controls.PayImpRule();
            this.grpDetailCondition = new Infragistics.Win.Misc.UltraGroupBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btDelete = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.fpItemRule = new FarPoint.Win.Spread.FpSpread();
            this.fpItemRule_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.payImpRule2 = new LANDANEX.FM.UI.Credense.ImpRule.Forms.Controls.PayImpRule();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.fpsPayImpRule = new FarPoint.Win.Spread.FpSpread();
            this.fpsPayImpRule_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.会计凭证类别维护 = new System.Windows.Forms.Label();
            this.tsToolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbMx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tspHelp = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.FMMDIRootForm_Fill_Panel.SuspendLayout();
            this.splitC.Panel1.SuspendLayout();
            this.splitC.Panel2.SuspendLayout();
            this.splitC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpVocherCondition)).BeginInit();
            this.grpVocherCondition.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCSubject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDSubject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoucherSel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDetailCondition)).BeginInit();
            this.grpDetailCondition.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpItemRule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpItemRule_Sheet1)).BeginInit();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsPayImpRule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsPayImpRule_Sheet1)).BeginInit();
            this.panel1.SuspendLayout();
            this.tsToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "UNDO_24.ICO");
            this.imageList1.Images.SetKeyName(1, "ADD_24.ICO");
            this.imageList1.Images.SetKeyName(2, "ADMIN_24.ICO");
            this.imageList1.Images.SetKeyName(3, "applications_24.ico");
            this.imageList1.Images.SetKeyName(4, "arrow-back_24.ico");
            this.imageList1.Images.SetKeyName(5, "arrow-down_24.ico");
            this.imageList1.Images.SetKeyName(6, "arrow-forward_24.ico");
            this.imageList1.Images.SetKeyName(7, "arrow-up_24.ico");
            this.imageList1.Images.SetKeyName(8, "calendar_24.ico");
            this.imageList1.Images.SetKeyName(9, "cancel_24.ico");
            this.imageList1.Images.SetKeyName(10, "CHAT_24.ICO");
            this.imageList1.Images.SetKeyName(11, "CLOSE_24.ICO");
            this.imageList1.Images.SetKeyName(12, "computer_24.ico");
            this.imageList1.Images.SetKeyName(13, "confirm_24.ico");
            this.imageList1.Images.SetKeyName(14, "contacts_24.ico");
            this.imageList1.Images.SetKeyName(15, "control-forward_24.ico");
            this.imageList1.Images.SetKeyName(16, "control-pause_24.ico");
            this.imageList1.Images.SetKeyName(17, "control-play_24.ico");
            this.imageList1.Images.SetKeyName(18, "control-reverse_24.ico");
            this.imageList1.Images.SetKeyName(19, "control-skip-bw_24.ico");
            this.imageList1.Images.SetKeyName(20, "control-skip-fw_24.ico");
            this.imageList1.Images.SetKeyName(21, "control-stop_24.ico");
            this.imageList1.Images.SetKeyName(22, "COPY_24.ICO");
            this.imageList1.Images.SetKeyName(23, "CUT_24.ICO");
            this.imageList1.Images.SetKeyName(24, "delete_24.ico");
            this.imageList1.Images.SetKeyName(25, "disc-media_24.ico");
            this.imageList1.Images.SetKeyName(26, "documents_24.ico");
            this.imageList1.Images.SetKeyName(27, "EDIT_24.ICO");
            this.imageList1.Images.SetKeyName(28, "export_24.ico");
            this.imageList1.Images.SetKeyName(29, "favorites_24.ico");
            this.imageList1.Images.SetKeyName(30, "favorites-add_24.ico");
            this.imageList1.Images.SetKeyName(31, "finance_24.ico");
            this.imageList1.Images.SetKeyName(32, "folder-closed_24.ico");
            this.imageList1.Images.SetKeyName(33, "folder-open_24.ico");
            this.imageList1.Images.SetKeyName(34, "GO_24.ICO");
            this.imageList1.Images.SetKeyName(35, "GROUP_24.ICO");
            this.imageList1.Images.SetKeyName(36, "hard-disk_24.ico");
            this.imageList1.Images.SetKeyName(37, "HELP_24.ICO");
            this.imageList1.Images.SetKeyName(38, "history_24.ico");
            this.imageList1.Images.SetKeyName(39, "HOME_24.ICO");
            this.imageList1.Images.SetKeyName(40, "import_24.ico");
            this.imageList1.Images.SetKeyName(41, "INFO_24.ICO");
            this.imageList1.Images.SetKeyName(42, "MAIL_24.ICO");
            this.imageList1.Images.SetKeyName(43, "MOVIE_24.ICO");
            this.imageList1.Images.SetKeyName(44, "MUSIC_24.ICO");
            this.imageList1.Images.SetKeyName(45, "network_24.ico");
            this.imageList1.Images.SetKeyName(46, "NOTES_24.ICO");
            this.imageList1.Images.SetKeyName(47, "PASTE_24.ICO");
            this.imageList1.Images.SetKeyName(48, "pictures_24.ico");
            this.imageList1.Images.SetKeyName(49, "PRINT_24.ICO");
            this.imageList1.Images.SetKeyName(50, "REDO_24.ICO");
            this.imageList1.Images.SetKeyName(51, "refresh_24.ico");
            this.imageList1.Images.SetKeyName(52, "report_24.ico");
            this.imageList1.Images.SetKeyName(53, "SAVE_24.ICO");
            this.imageList1.Images.SetKeyName(54, "search_24.ico");
            this.imageList1.Images.SetKeyName(55, "security-lock_24.ico");
            this.imageList1.Images.SetKeyName(56, "security-unlock_24.ico");
            this.imageList1.Images.SetKeyName(57, "shopping-cart_24.ico");
            this.imageList1.Images.SetKeyName(58, "STOP_24.ICO");
            this.imageList1.Images.SetKeyName(59, "TRASH_24.ICO");
            // 
            // FMMDIRootForm_Fill_Panel
            // 
            this.FMMDIRootForm_Fill_Panel.Controls.Add(this.splitC);
            this.FMMDIRootForm_Fill_Panel.Controls.Add(this.pnlLeft);
            this.FMMDIRootForm_Fill_Panel.Controls.Add(this.splitter1);
            this.FMMDIRootForm_Fill_Panel.Controls.Add(this.panel1);
            this.FMMDIRootForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FMMDIRootForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FMMDIRootForm_Fill_Panel.Location = new System.Drawing.Point(0, 39);
            this.FMMDIRootForm_Fill_Panel.Name = "FMMDIRootForm_Fill_Panel";
            this.FMMDIRootForm_Fill_Panel.Size = new System.Drawing.Size(932, 523);
            this.FMMDIRootForm_Fill_Panel.TabIndex = 0;
            // 
            // splitC
            // 
            this.splitC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitC.Location = new System.Drawing.Point(287, 50);
            this.splitC.Name = "splitC";
            this.splitC.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitC.Panel1.Controls.Add(this.grpVocherCondition);
            this.splitC.Panel2.Controls.Add(this.grpDetailCondition);
            this.splitC.Size = new System.Drawing.Size(645, 473);
            this.splitC.SplitterDistance = 274;
            this.splitC.TabIndex = 16;
            // 
            // grpVocherCondition
            // 
            this.grpVocherCondition.Controls.Add(this.splitContainer1);
            this.grpVocherCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpVocherCondition.Location = new System.Drawing.Point(0, 0);
            this.grpVocherCondition.Name = "grpVocherCondition";
            this.grpVocherCondition.Size = new System.Drawing.Size(645, 274);
            this.grpVocherCondition.SupportThemes = false;
            this.grpVocherCondition.TabIndex = 49;
            this.grpVocherCondition.Text = "导入规则设置";
            this.grpVocherCondition.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(2, 20);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.cbUseDetail);
            this.splitContainer1.Panel1.Controls.Add(this.txtCSubject);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.txtDSubject);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.txtVoucherSel);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.txtRuleName);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.txtRuleCode);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.lblNo);
            this.splitContainer1.Panel1.Controls.Add(this.txtRuleID);
            this.splitContainer1.Panel2.Controls.Add(this.payImpRule1);
            this.splitContainer1.Size = new System.Drawing.Size(641, 252);
            this.splitContainer1.SplitterDistance = 368;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 1;
            // 
            // cbUseDetail
            // 
            this.cbUseDetail.AutoSize = true;
            this.cbUseDetail.Location = new System.Drawing.Point(60, 210);
            this.cbUseDetail.Name = "cbUseDetail";
            this.cbUseDetail.Size = new System.Drawing.Size(96, 16);
            this.cbUseDetail.TabIndex = 37;
            this.cbUseDetail.Text = "启用细单规则";
            this.cbUseDetail.UseVisualStyleBackColor = true;
            this.cbUseDetail.Visible = false;
            // 
            // txtCSubject
            // 
            this.txtCSubject.ButtonsRight.Add(editorButton1);
            this.txtCSubject.Location = new System.Drawing.Point(108, 175);
            this.txtCSubject.Name = "txtCSubject";
            this.txtCSubject.Size = new System.Drawing.Size(170, 21);
            this.txtCSubject.TabIndex = 36;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(51, 179);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 35;
            this.label5.Text = "贷方科目";
            // 
            // txtDSubject
            // 
            this.txtDSubject.ButtonsRight.Add(editorButton2);
            this.txtDSubject.Location = new System.Drawing.Point(108, 133);
            this.txtDSubject.Name = "txtDSubject";
            this.txtDSubject.Size = new System.Drawing.Size(170, 21);
            this.txtDSubject.TabIndex = 34;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(51, 137);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 33;
            this.label4.Text = "借方科目";
            // 
            // txtVoucherSel
            // 
            this.txtVoucherSel.ButtonsRight.Add(editorButton3);
            this.txtVoucherSel.Location = new System.Drawing.Point(108, 94);
            this.txtVoucherSel.Name = "txtVoucherSel";
            this.txtVoucherSel.Size = new System.Drawing.Size(170, 21);
            this.txtVoucherSel.TabIndex = 32;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(52, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 31;
            this.label3.Text = "对应单据";
            // 
            // txtRuleName
            // 
            this.txtRuleName.Location = new System.Drawing.Point(108, 59);
            this.txtRuleName.Name = "txtRuleName";
            this.txtRuleName.Size = new System.Drawing.Size(170, 21);
            this.txtRuleName.TabIndex = 30;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(49, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 29;
            this.label2.Text = "规则名称";
            // 
            // txtRuleCode
            // 
            this.txtRuleCode.AcceptsReturn = true;
            this.txtRuleCode.Location = new System.Drawing.Point(108, 28);
            this.txtRuleCode.Name = "txtRuleCode";
            this.txtRuleCode.Size = new System.Drawing.Size(170, 21);
            this.txtRuleCode.TabIndex = 28;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(49, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 27;
            this.label1.Text = "规则编码";
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            this.lblNo.Location = new System.Drawing.Point(48, 8);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(41, 12);
            this.lblNo.TabIndex = 26;
            this.lblNo.Text = "流水号";
            this.lblNo.Visible = false;
            // 
            // txtRuleID
            // 
            this.txtRuleID.Enabled = false;
            this.txtRuleID.Location = new System.Drawing.Point(104, 7);
            this.txtRuleID.Name = "txtRuleID";
            this.txtRuleID.Size = new System.Drawing.Size(80, 21);
            this.txtRuleID.TabIndex = 25;
            this.txtRuleID.Visible = false;
            // 
            // payImpRule1
            // 
            this.payImpRule1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.payImpRule1.Location = new System.Drawing.Point(0, 0);
            this.payImpRule1.Name = "payImpRule1";
            this.payImpRule1.RuleType = 0;
            this.payImpRule1.Size = new System.Drawing.Size(267, 248);
            this.payImpRule1.TabIndex = 1;
            this.payImpRule1.VoucherID = 0;
            // 
            // grpDetailCondition
            // 
            this.grpDetailCondition.Controls.Add(this.splitContainer2);
            this.grpDetailCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDetailCondition.Location = new System.Drawing.Point(0, 0);
            this.grpDetailCondition.Name = "grpDetailCondition";
            this.grpDetailCondition.Size = new System.Drawing.Size(645, 195);
            this.grpDetailCondition.SupportThemes = false;
            this.grpDetailCondition.TabIndex = 49;
            this.grpDetailCondition.Text = "细单规则设置";
            this.grpDetailCondition.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(2, 20);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.btDelete);
            this.splitContainer2.Panel1.Controls.Add(this.btAdd);
            this.splitContainer2.Panel1.Controls.Add(this.fpItemRule);
            this.splitContainer2.Panel2.Controls.Add(this.payImpRule2);
            this.splitContainer2.Size = new System.Drawing.Size(641, 173);
            this.splitContainer2.SplitterDistance = 368;
            this.splitContainer2.SplitterWidth = 2;
            this.splitContainer2.TabIndex = 1;
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.Location = new System.Drawing.Point(203, 134);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(75, 23);
            this.btDelete.TabIndex = 4;
            this.btDelete.Text = "删除";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAdd.Location = new System.Drawing.Point(54, 134);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(75, 23);
            this.btAdd.TabIndex = 3;
            this.btAdd.Text = "增加";
            this.btAdd.UseVisualStyleBackColor = true;
            // 
            // fpItemRule
            // 
            this.fpItemRule.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpItemRule.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fpItemRule.BackColor = System.Drawing.SystemColors.Control;
            this.fpItemRule.Location = new System.Drawing.Point(0, 0);
            this.fpItemRule.Name = "fpItemRule";
            this.fpItemRule.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpItemRule.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpItemRule_Sheet1});
            this.fpItemRule.Size = new System.Drawing.Size(364, 128);
            this.fpItemRule.TabIndex = 2;
            // 
            // fpItemRule_Sheet1
            // 
            this.fpItemRule_Sheet1.Reset();
            this.fpItemRule_Sheet1.SheetName = "Sheet1";
            this.fpItemRule_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpItemRule_Sheet1.ColumnCount = 4;
            this.fpItemRule_Sheet1.RowCount = 5;
            this.fpItemRule_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "流水号";
            this.fpItemRule_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "规则编码";
            this.fpItemRule_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "借方科目";
            this.fpItemRule_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "贷方科目";
            this.fpItemRule_Sheet1.Columns.Get(0).Label = "流水号";
            this.fpItemRule_Sheet1.Columns.Get(0).Visible = false;
            this.fpItemRule_Sheet1.Columns.Get(0).Width = 41F;
            this.fpItemRule_Sheet1.Columns.Get(1).CellType = textCellType1;
            this.fpItemRule_Sheet1.Columns.Get(1).Label = "规则编码";
            this.fpItemRule_Sheet1.Columns.Get(1).Locked = true;
            this.fpItemRule_Sheet1.Columns.Get(1).Width = 81F;
            this.fpItemRule_Sheet1.Columns.Get(2).Label = "借方科目";
            this.fpItemRule_Sheet1.Columns.Get(2).Width = 101F;
            this.fpItemRule_Sheet1.Columns.Get(3).Label = "贷方科目";
            this.fpItemRule_Sheet1.Columns.Get(3).Width = 101F;
            this.fpItemRule_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpItemRule_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // payImpRule2
            // 
            this.payImpRule2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.payImpRule2.Location = new System.Drawing.Point(0, 0);
            this.payImpRule2.Name = "payImpRule2";
            this.payImpRule2.RuleType = 0;
            this.payImpRule2.Size = new System.Drawing.Size(267, 169);
            this.payImpRule2.TabIndex = 2;
            this.payImpRule2.VoucherID = 0;
            // 
            // pnlLeft
            // 
            this.pnlLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLeft.Controls.Add(this.fpsPayImpRule);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(5, 50);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(282, 473);
            this.pnlLeft.TabIndex = 14;
            // 
            // fpsPayImpRule
            // 
            this.fpsPayImpRule.AccessibleDescription = "fpsPayImpRule, Sheet1, Row 0, Column 0, ";
            this.fpsPayImpRule.BackColor = System.Drawing.SystemColors.Control;
            this.fpsPayImpRule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpsPayImpRule.Location = new System.Drawing.Point(0, 0);
            this.fpsPayImpRule.Name = "fpsPayImpRule";
            this.fpsPayImpRule.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpsPayImpRule.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsPayImpRule_Sheet1});
            this.fpsPayImpRule.Size = new System.Drawing.Size(280, 471);
            this.fpsPayImpRule.TabIndex = 0;
            // 
            // fpsPayImpRule_Sheet1
            // 
            this.fpsPayImpRule_Sheet1.Reset();
            this.fpsPayImpRule_Sheet1.SheetName = "Sheet1";
            this.fpsPayImpRule_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsPayImpRule_Sheet1.ColumnCount = 4;
            this.fpsPayImpRule_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "流水号";
            this.fpsPayImpRule_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "规则编码";
            this.fpsPayImpRule_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "规则名称";
            this.fpsPayImpRule_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "单据定义";
            this.fpsPayImpRule_Sheet1.Columns.Get(0).Label = "流水号";
            this.fpsPayImpRule_Sheet1.Columns.Get(0).Width = 44F;
            this.fpsPayImpRule_Sheet1.Columns.Get(1).CellType = textCellType2;
            this.fpsPayImpRule_Sheet1.Columns.Get(1).Label = "规则编码";
            this.fpsPayImpRule_Sheet1.Columns.Get(1).Width = 81F;
            this.fpsPayImpRule_Sheet1.Columns.Get(2).Label = "规则名称";
            this.fpsPayImpRule_Sheet1.Columns.Get(2).Width = 101F;
            this.fpsPayImpRule_Sheet1.Columns.Get(3).Label = "单据定义";
            this.fpsPayImpRule_Sheet1.Columns.Get(3).Width = 128F;
            this.fpsPayImpRule_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.fpsPayImpRule_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsPayImpRule_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpsPayImpRule_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.fpsPayImpRule_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 50);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(5, 473);
            this.splitter1.TabIndex = 15;
            this.splitter1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.会计凭证类别维护);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(932, 50);
            this.panel1.TabIndex = 0;
            // 
            // 会计凭证类别维护
            // 
            this.会计凭证类别维护.AutoSize = true;
            this.会计凭证类别维护.Font = new System.Drawing.Font("宋体", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.会计凭证类别维护.ForeColor = System.Drawing.SystemColors.Desktop;
            this.会计凭证类别维护.Location = new System.Drawing.Point(374, 16);
            this.会计凭证类别维护.Name = "会计凭证类别维护";
            this.会计凭证类别维护.Size = new System.Drawing.Size(308, 19);
            this.会计凭证类别维护.TabIndex = 24;
            this.会计凭证类别维护.Text = "支 付 数 据 导 入 规 则 设 置";
            // 
            // tsToolStrip
            // 
            this.tsToolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
            this.tsToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbHelp,
            this.tsbAdd,
            this.tsbMx,
            this.toolStripSeparator3,
            this.toolStripButton1,
            this.tsbDelete,
            this.toolStripSeparator2,
            this.tsbSave,
            this.toolStripSeparator1,
            this.tspHelp,
            this.tsbExit});
            this.tsToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.tsToolStrip.Name = "tsToolStrip";
            this.tsToolStrip.Size = new System.Drawing.Size(932, 39);
            this.tsToolStrip.TabIndex = 57;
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
            // tsbAdd
            // 
            this.tsbAdd.AutoSize = false;
            this.tsbAdd.Image = Resource.New;
            this.tsbAdd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new System.Drawing.Size(36, 36);
            this.tsbAdd.Text = "新增";
            this.tsbAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // tsbMx
            // 
            this.tsbMx.AutoSize = false;
            this.tsbMx.Image = Resource.Edit;
            this.tsbMx.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbMx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbMx.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMx.Name = "tsbMx";
            this.tsbMx.Size = new System.Drawing.Size(36, 36);
            this.tsbMx.Text = "修改";
            this.tsbMx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbMx.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.Image = Resource.UNDO_16;
            this.toolStripButton1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton1.Text = "取消";
            this.toolStripButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // tsbDelete
            // 
            this.tsbDelete.AutoSize = false;
            this.tsbDelete.Image = Resource.delete_16;
            this.tsbDelete.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(36, 36);
            this.tsbDelete.Text = "删除";
            this.tsbDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbSave
            // 
            this.tsbSave.AutoSize = false;
            this.tsbSave.Image = Resource.Save;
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
            // FMPayImpRuleManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(932, 562);
            this.Controls.Add(this.FMMDIRootForm_Fill_Panel);
            this.Controls.Add(this.tsToolStrip);
            this.Name = "FMPayImpRuleManagerForm";
            this.Text = "支付数据导入规则设置";
            this.FMMDIRootForm_Fill_Panel.ResumeLayout(false);
            this.splitC.Panel1.ResumeLayout(false);
            this.splitC.Panel2.ResumeLayout(false);
            this.splitC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpVocherCondition)).EndInit();
            this.grpVocherCondition.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCSubject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDSubject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoucherSel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDetailCondition)).EndInit();
            this.grpDetailCondition.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpItemRule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpItemRule_Sheet1)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpsPayImpRule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsPayImpRule_Sheet1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tsToolStrip.ResumeLayout(false);
            this.tsToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal  LANDANEX.FM.UI.Credense.PayImplRule.UIC.FMPayImpRuleManagerUIC RuleUIC
        {
            get { return m_ruleUIC; }
            set { m_ruleUIC = value; }
        }

        public FMPayImpRuleManagerForm()
        {
            InitializeComponent();
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
           
        }
    }
}
