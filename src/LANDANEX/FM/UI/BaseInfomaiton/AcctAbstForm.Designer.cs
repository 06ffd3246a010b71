using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.BaseInfomaiton
{
    internal class AcctAbstForm : FMMDIRootForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.OpenFileDialog dlgFileOpen;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel4;
        internal FarPoint.Win.Spread.FpSpread fpBankSubject;
        private FarPoint.Win.Spread.SheetView sheetSubj;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel panel3;

        internal System.Windows.Forms.TextBox txtABSTVALUE;
        private System.Windows.Forms.Label labe99;
        internal System.Windows.Forms.TextBox txtISUSEABST;
        internal System.Windows.Forms.TextBox txtELEMENTCODE;
        internal System.Windows.Forms.TextBox txtABSTNAME;
        internal System.Windows.Forms.TextBox txtABSTCODE;
        internal System.Windows.Forms.TextBox txtACCTID;
        internal System.Windows.Forms.TextBox txtABSTID;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        public System.Windows.Forms.ToolStripMenuItem cmdItemIsNotCre;
        private System.Windows.Forms.ImageList imageList;
        public System.Windows.Forms.ToolStripMenuItem cmsItemIsCre;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.Panel pnlInfo_Fill_Panel;
        public System.Windows.Forms.ContextMenuStrip cmsReport;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.ToolStrip tsToolStrip;
        public System.Windows.Forms.ToolStripButton 新建;
        public System.Windows.Forms.ToolStripButton 修改;
        public System.Windows.Forms.ToolStripButton 保存;
        public System.Windows.Forms.ToolStripButton 删除;
        public System.Windows.Forms.ToolStripButton 取消;
        public System.Windows.Forms.ToolStripButton 刷新;
        public System.Windows.Forms.ToolStripButton 帮助;
        public System.Windows.Forms.ToolStripButton 关闭;
        private System.Windows.Forms.Label lbTitle;
        internal System.Windows.Forms.Button btnClear;
        internal System.Windows.Forms.Button btnAdd;
        internal System.Windows.Forms.ComboBox comISUSEABST;
        internal System.Windows.Forms.TextBox txtABSTTAIL;
        internal System.Windows.Forms.TextBox txtABSTHEAD;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.CheckBox chkABSTINMONTH;
        internal System.Windows.Forms.CheckBox chkABSTINDAY;
        internal System.Windows.Forms.Label label2;

        public AcctAbstForm()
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcctAbstForm));
			this.dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel4 = new System.Windows.Forms.Panel();
			this.fpBankSubject = new FarPoint.Win.Spread.FpSpread();
			this.sheetSubj = new FarPoint.Win.Spread.SheetView();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.panel3 = new System.Windows.Forms.Panel();
			this.chkABSTINDAY = new System.Windows.Forms.CheckBox();
			this.chkABSTINMONTH = new System.Windows.Forms.CheckBox();
			this.txtABSTTAIL = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtABSTHEAD = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.comISUSEABST = new System.Windows.Forms.ComboBox();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.txtABSTVALUE = new System.Windows.Forms.TextBox();
			this.labe99 = new System.Windows.Forms.Label();
			this.txtISUSEABST = new System.Windows.Forms.TextBox();
			this.txtELEMENTCODE = new System.Windows.Forms.TextBox();
			this.txtABSTNAME = new System.Windows.Forms.TextBox();
			this.txtABSTCODE = new System.Windows.Forms.TextBox();
			this.txtACCTID = new System.Windows.Forms.TextBox();
			this.txtABSTID = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.cmdItemIsNotCre = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.cmsItemIsCre = new System.Windows.Forms.ToolStripMenuItem();
			this.pnlInfo = new System.Windows.Forms.Panel();
			this.pnlInfo_Fill_Panel = new System.Windows.Forms.Panel();
			this.cmsReport = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lbTitle = new System.Windows.Forms.Label();
			this.tsToolStrip = new System.Windows.Forms.ToolStrip();
			this.新建 = new System.Windows.Forms.ToolStripButton();
			this.修改 = new System.Windows.Forms.ToolStripButton();
			this.保存 = new System.Windows.Forms.ToolStripButton();
			this.删除 = new System.Windows.Forms.ToolStripButton();
			this.取消 = new System.Windows.Forms.ToolStripButton();
			this.刷新 = new System.Windows.Forms.ToolStripButton();
			this.帮助 = new System.Windows.Forms.ToolStripButton();
			this.关闭 = new System.Windows.Forms.ToolStripButton();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpBankSubject)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sheetSubj)).BeginInit();
			this.panel3.SuspendLayout();
			this.pnlInfo.SuspendLayout();
			this.pnlInfo_Fill_Panel.SuspendLayout();
			this.cmsReport.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tsToolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// dlgFileOpen
			// 
			this.dlgFileOpen.FileName = "dlgFileOpen";
			this.dlgFileOpen.Filter = "Excle文件(*.xls)|*.xls";
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(0, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 441);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.fpBankSubject);
			this.panel4.Controls.Add(this.splitter2);
			this.panel4.Controls.Add(this.panel3);
			this.panel4.Controls.Add(this.splitter1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(572, 441);
			this.panel4.TabIndex = 0;
			// 
			// fpBankSubject
			// 
			this.fpBankSubject.About = "3.0.2007.2005";
			this.fpBankSubject.AccessibleDescription = "fpBankSubject, Sheet1, Row 0, Column 0, ";
			this.fpBankSubject.BackColor = System.Drawing.SystemColors.Control;
			this.fpBankSubject.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpBankSubject.Location = new System.Drawing.Point(3, 0);
			this.fpBankSubject.Name = "fpBankSubject";
			this.fpBankSubject.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fpBankSubject.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheetSubj});
			this.fpBankSubject.Size = new System.Drawing.Size(306, 441);
			this.fpBankSubject.TabIndex = 5;
			// 
			// sheetSubj
			// 
			this.sheetSubj.Reset();
			this.sheetSubj.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.sheetSubj.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.sheetSubj.ColumnCount = 10;
			this.sheetSubj.ColumnHeader.Cells.Get(0, 0).Value = "摘要流水号";
			this.sheetSubj.ColumnHeader.Cells.Get(0, 1).Value = "账套号";
			this.sheetSubj.ColumnHeader.Cells.Get(0, 2).Value = "摘要编码";
			this.sheetSubj.ColumnHeader.Cells.Get(0, 3).Value = "摘要信息";
			this.sheetSubj.ColumnHeader.Cells.Get(0, 4).Value = "数据元编码";
			this.sheetSubj.ColumnHeader.Cells.Get(0, 5).Value = "使用公式";
			this.sheetSubj.ColumnHeader.Cells.Get(0, 6).Value = "摘要公式头";
			this.sheetSubj.ColumnHeader.Cells.Get(0, 7).Value = "摘要包含月份";
			this.sheetSubj.ColumnHeader.Cells.Get(0, 8).Value = "摘要包含日期";
			this.sheetSubj.ColumnHeader.Cells.Get(0, 9).Value = "摘要公式";
			this.sheetSubj.Columns.Get(0).Label = "摘要流水号";
			this.sheetSubj.Columns.Get(0).Width = 72F;
			this.sheetSubj.Columns.Get(1).Label = "账套号";
			this.sheetSubj.Columns.Get(1).Width = 59F;
			this.sheetSubj.Columns.Get(2).Label = "摘要编码";
			this.sheetSubj.Columns.Get(2).Width = 65F;
			this.sheetSubj.Columns.Get(3).Label = "摘要信息";
			this.sheetSubj.Columns.Get(3).Width = 89F;
			this.sheetSubj.Columns.Get(4).Label = "数据元编码";
			this.sheetSubj.Columns.Get(4).Width = 77F;
			this.sheetSubj.Columns.Get(5).Label = "使用公式";
			this.sheetSubj.Columns.Get(5).Width = 63F;
			this.sheetSubj.Columns.Get(6).Label = "摘要公式头";
			this.sheetSubj.Columns.Get(6).Width = 114F;
			this.sheetSubj.Columns.Get(7).Label = "摘要包含月份";
			this.sheetSubj.Columns.Get(7).Width = 82F;
			this.sheetSubj.Columns.Get(8).Label = "摘要包含日期";
			this.sheetSubj.Columns.Get(8).Width = 83F;
			this.sheetSubj.Columns.Get(9).Label = "摘要公式";
			this.sheetSubj.Columns.Get(9).Width = 105F;
			this.sheetSubj.OperationMode = FarPoint.Win.Spread.OperationMode.RowMode;
			this.sheetSubj.RowHeader.Columns.Default.Resizable = true;
			this.sheetSubj.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
			this.sheetSubj.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
			this.sheetSubj.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter2.Location = new System.Drawing.Point(309, 0);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(3, 441);
			this.splitter2.TabIndex = 4;
			this.splitter2.TabStop = false;
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel3.Controls.Add(this.chkABSTINDAY);
			this.panel3.Controls.Add(this.chkABSTINMONTH);
			this.panel3.Controls.Add(this.txtABSTTAIL);
			this.panel3.Controls.Add(this.label2);
			this.panel3.Controls.Add(this.txtABSTHEAD);
			this.panel3.Controls.Add(this.label1);
			this.panel3.Controls.Add(this.comISUSEABST);
			this.panel3.Controls.Add(this.btnClear);
			this.panel3.Controls.Add(this.btnAdd);
			this.panel3.Controls.Add(this.txtABSTVALUE);
			this.panel3.Controls.Add(this.labe99);
			this.panel3.Controls.Add(this.txtISUSEABST);
			this.panel3.Controls.Add(this.txtELEMENTCODE);
			this.panel3.Controls.Add(this.txtABSTNAME);
			this.panel3.Controls.Add(this.txtABSTCODE);
			this.panel3.Controls.Add(this.txtACCTID);
			this.panel3.Controls.Add(this.txtABSTID);
			this.panel3.Controls.Add(this.label28);
			this.panel3.Controls.Add(this.label29);
			this.panel3.Controls.Add(this.label30);
			this.panel3.Controls.Add(this.label31);
			this.panel3.Controls.Add(this.label32);
			this.panel3.Controls.Add(this.label33);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(312, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(260, 441);
			this.panel3.TabIndex = 3;
			// 
			// chkABSTINDAY
			// 
			this.chkABSTINDAY.AutoSize = true;
			this.chkABSTINDAY.Location = new System.Drawing.Point(83, 324);
			this.chkABSTINDAY.Name = "chkABSTINDAY";
			this.chkABSTINDAY.Size = new System.Drawing.Size(96, 16);
			this.chkABSTINDAY.TabIndex = 115;
			this.chkABSTINDAY.Text = "摘要包含日期";
			this.chkABSTINDAY.UseVisualStyleBackColor = true;
			// 
			// chkABSTINMONTH
			// 
			this.chkABSTINMONTH.AutoSize = true;
			this.chkABSTINMONTH.Location = new System.Drawing.Point(83, 299);
			this.chkABSTINMONTH.Name = "chkABSTINMONTH";
			this.chkABSTINMONTH.Size = new System.Drawing.Size(96, 16);
			this.chkABSTINMONTH.TabIndex = 114;
			this.chkABSTINMONTH.Text = "摘要包含月份";
			this.chkABSTINMONTH.UseVisualStyleBackColor = true;
			// 
			// txtABSTTAIL
			// 
			this.txtABSTTAIL.Location = new System.Drawing.Point(83, 355);
			this.txtABSTTAIL.MaxLength = 50;
			this.txtABSTTAIL.Name = "txtABSTTAIL";
			this.txtABSTTAIL.ReadOnly = true;
			this.txtABSTTAIL.Size = new System.Drawing.Size(159, 21);
			this.txtABSTTAIL.TabIndex = 113;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 359);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 12);
			this.label2.TabIndex = 112;
			this.label2.Text = "摘要公式尾";
			// 
			// txtABSTHEAD
			// 
			this.txtABSTHEAD.Location = new System.Drawing.Point(83, 406);
			this.txtABSTHEAD.MaxLength = 20;
			this.txtABSTHEAD.Name = "txtABSTHEAD";
			this.txtABSTHEAD.ReadOnly = true;
			this.txtABSTHEAD.Size = new System.Drawing.Size(159, 21);
			this.txtABSTHEAD.TabIndex = 111;
			this.txtABSTHEAD.Visible = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 410);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 12);
			this.label1.TabIndex = 110;
			this.label1.Text = "摘要公式头";
			this.label1.Visible = false;
			// 
			// comISUSEABST
			// 
			this.comISUSEABST.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comISUSEABST.FormattingEnabled = true;
			this.comISUSEABST.Items.AddRange(new object[] {
            "是",
            "否"});
			this.comISUSEABST.Location = new System.Drawing.Point(83, 159);
			this.comISUSEABST.Name = "comISUSEABST";
			this.comISUSEABST.Size = new System.Drawing.Size(159, 20);
			this.comISUSEABST.TabIndex = 109;
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(179, 267);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(63, 23);
			this.btnClear.TabIndex = 108;
			this.btnClear.Text = "清空";
			this.btnClear.UseVisualStyleBackColor = true;
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(83, 267);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(63, 23);
			this.btnAdd.TabIndex = 107;
			this.btnAdd.Text = "增加";
			this.btnAdd.UseVisualStyleBackColor = true;
			// 
			// txtABSTVALUE
			// 
			this.txtABSTVALUE.Location = new System.Drawing.Point(83, 189);
			this.txtABSTVALUE.MaxLength = 50;
			this.txtABSTVALUE.Multiline = true;
			this.txtABSTVALUE.Name = "txtABSTVALUE";
			this.txtABSTVALUE.ReadOnly = true;
			this.txtABSTVALUE.Size = new System.Drawing.Size(159, 72);
			this.txtABSTVALUE.TabIndex = 106;
			// 
			// labe99
			// 
			this.labe99.AutoSize = true;
			this.labe99.Location = new System.Drawing.Point(13, 192);
			this.labe99.Name = "labe99";
			this.labe99.Size = new System.Drawing.Size(65, 12);
			this.labe99.TabIndex = 57;
			this.labe99.Text = "摘要公式头";
			// 
			// txtISUSEABST
			// 
			this.txtISUSEABST.Location = new System.Drawing.Point(83, 159);
			this.txtISUSEABST.MaxLength = 10;
			this.txtISUSEABST.Name = "txtISUSEABST";
			this.txtISUSEABST.ReadOnly = true;
			this.txtISUSEABST.Size = new System.Drawing.Size(159, 21);
			this.txtISUSEABST.TabIndex = 105;
			// 
			// txtELEMENTCODE
			// 
			this.txtELEMENTCODE.Location = new System.Drawing.Point(83, 131);
			this.txtELEMENTCODE.MaxLength = 20;
			this.txtELEMENTCODE.Name = "txtELEMENTCODE";
			this.txtELEMENTCODE.ReadOnly = true;
			this.txtELEMENTCODE.Size = new System.Drawing.Size(159, 21);
			this.txtELEMENTCODE.TabIndex = 104;
			// 
			// txtABSTNAME
			// 
			this.txtABSTNAME.Location = new System.Drawing.Point(83, 103);
			this.txtABSTNAME.MaxLength = 20;
			this.txtABSTNAME.Name = "txtABSTNAME";
			this.txtABSTNAME.ReadOnly = true;
			this.txtABSTNAME.Size = new System.Drawing.Size(159, 21);
			this.txtABSTNAME.TabIndex = 103;
			// 
			// txtABSTCODE
			// 
			this.txtABSTCODE.Location = new System.Drawing.Point(83, 75);
			this.txtABSTCODE.MaxLength = 20;
			this.txtABSTCODE.Name = "txtABSTCODE";
			this.txtABSTCODE.ReadOnly = true;
			this.txtABSTCODE.Size = new System.Drawing.Size(159, 21);
			this.txtABSTCODE.TabIndex = 102;
			// 
			// txtACCTID
			// 
			this.txtACCTID.Location = new System.Drawing.Point(83, 47);
			this.txtACCTID.Name = "txtACCTID";
			this.txtACCTID.ReadOnly = true;
			this.txtACCTID.Size = new System.Drawing.Size(159, 21);
			this.txtACCTID.TabIndex = 1;
			// 
			// txtABSTID
			// 
			this.txtABSTID.Location = new System.Drawing.Point(83, 19);
			this.txtABSTID.Name = "txtABSTID";
			this.txtABSTID.ReadOnly = true;
			this.txtABSTID.Size = new System.Drawing.Size(159, 21);
			this.txtABSTID.TabIndex = 53;
			this.txtABSTID.TabStop = false;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(24, 162);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(53, 12);
			this.label28.TabIndex = 44;
			this.label28.Text = "使用公式";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(12, 134);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(65, 12);
			this.label29.TabIndex = 43;
			this.label29.Text = "数据源编码";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(25, 107);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(53, 12);
			this.label30.TabIndex = 41;
			this.label30.Text = "摘要信息";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(24, 78);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(53, 12);
			this.label31.TabIndex = 39;
			this.label31.Text = "摘要编码";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(36, 50);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(41, 12);
			this.label32.TabIndex = 38;
			this.label32.Text = "账套号";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(12, 22);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(65, 12);
			this.label33.TabIndex = 36;
			this.label33.Text = "摘要流水号";
			// 
			// cmdItemIsNotCre
			// 
			this.cmdItemIsNotCre.Name = "cmdItemIsNotCre";
			this.cmdItemIsNotCre.Size = new System.Drawing.Size(130, 22);
			this.cmdItemIsNotCre.Text = "未生成凭证";
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "UNDO_24.ICO");
			this.imageList.Images.SetKeyName(1, "ADD_24.ICO");
			this.imageList.Images.SetKeyName(2, "ADMIN_24.ICO");
			this.imageList.Images.SetKeyName(3, "applications_24.ico");
			this.imageList.Images.SetKeyName(4, "arrow-back_24.ico");
			this.imageList.Images.SetKeyName(5, "arrow-down_24.ico");
			this.imageList.Images.SetKeyName(6, "arrow-forward_24.ico");
			this.imageList.Images.SetKeyName(7, "arrow-up_24.ico");
			this.imageList.Images.SetKeyName(8, "calendar_24.ico");
			this.imageList.Images.SetKeyName(9, "cancel_24.ico");
			this.imageList.Images.SetKeyName(10, "CHAT_24.ICO");
			this.imageList.Images.SetKeyName(11, "CLOSE_24.ICO");
			this.imageList.Images.SetKeyName(12, "computer_24.ico");
			this.imageList.Images.SetKeyName(13, "confirm_24.ico");
			this.imageList.Images.SetKeyName(14, "contacts_24.ico");
			this.imageList.Images.SetKeyName(15, "control-forward_24.ico");
			this.imageList.Images.SetKeyName(16, "control-pause_24.ico");
			this.imageList.Images.SetKeyName(17, "control-play_24.ico");
			this.imageList.Images.SetKeyName(18, "control-reverse_24.ico");
			this.imageList.Images.SetKeyName(19, "control-skip-bw_24.ico");
			this.imageList.Images.SetKeyName(20, "control-skip-fw_24.ico");
			this.imageList.Images.SetKeyName(21, "control-stop_24.ico");
			this.imageList.Images.SetKeyName(22, "COPY_24.ICO");
			this.imageList.Images.SetKeyName(23, "CUT_24.ICO");
			this.imageList.Images.SetKeyName(24, "delete_24.ico");
			this.imageList.Images.SetKeyName(25, "disc-media_24.ico");
			this.imageList.Images.SetKeyName(26, "documents_24.ico");
			this.imageList.Images.SetKeyName(27, "EDIT_24.ICO");
			this.imageList.Images.SetKeyName(28, "export_24.ico");
			this.imageList.Images.SetKeyName(29, "favorites_24.ico");
			this.imageList.Images.SetKeyName(30, "favorites-add_24.ico");
			this.imageList.Images.SetKeyName(31, "finance_24.ico");
			this.imageList.Images.SetKeyName(32, "folder-closed_24.ico");
			this.imageList.Images.SetKeyName(33, "folder-open_24.ico");
			this.imageList.Images.SetKeyName(34, "GO_24.ICO");
			this.imageList.Images.SetKeyName(35, "GROUP_24.ICO");
			this.imageList.Images.SetKeyName(36, "hard-disk_24.ico");
			this.imageList.Images.SetKeyName(37, "HELP_24.ICO");
			this.imageList.Images.SetKeyName(38, "history_24.ico");
			this.imageList.Images.SetKeyName(39, "HOME_24.ICO");
			this.imageList.Images.SetKeyName(40, "import_24.ico");
			this.imageList.Images.SetKeyName(41, "INFO_24.ICO");
			this.imageList.Images.SetKeyName(42, "MAIL_24.ICO");
			this.imageList.Images.SetKeyName(43, "MOVIE_24.ICO");
			this.imageList.Images.SetKeyName(44, "MUSIC_24.ICO");
			this.imageList.Images.SetKeyName(45, "network_24.ico");
			this.imageList.Images.SetKeyName(46, "NOTES_24.ICO");
			this.imageList.Images.SetKeyName(47, "PASTE_24.ICO");
			this.imageList.Images.SetKeyName(48, "pictures_24.ico");
			this.imageList.Images.SetKeyName(49, "PRINT_24.ICO");
			this.imageList.Images.SetKeyName(50, "REDO_24.ICO");
			this.imageList.Images.SetKeyName(51, "refresh_24.ico");
			this.imageList.Images.SetKeyName(52, "report_24.ico");
			this.imageList.Images.SetKeyName(53, "SAVE_24.ICO");
			this.imageList.Images.SetKeyName(54, "search_24.ico");
			this.imageList.Images.SetKeyName(55, "security-lock_24.ico");
			this.imageList.Images.SetKeyName(56, "security-unlock_24.ico");
			this.imageList.Images.SetKeyName(57, "shopping-cart_24.ico");
			this.imageList.Images.SetKeyName(58, "STOP_24.ICO");
			this.imageList.Images.SetKeyName(59, "TRASH_24.ICO");
			// 
			// cmsItemIsCre
			// 
			this.cmsItemIsCre.Name = "cmsItemIsCre";
			this.cmsItemIsCre.Size = new System.Drawing.Size(130, 22);
			this.cmsItemIsCre.Text = "已生成凭证";
			// 
			// pnlInfo
			// 
			this.pnlInfo.Controls.Add(this.pnlInfo_Fill_Panel);
			this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlInfo.Location = new System.Drawing.Point(0, 101);
			this.pnlInfo.Name = "pnlInfo";
			this.pnlInfo.Size = new System.Drawing.Size(572, 441);
			this.pnlInfo.TabIndex = 14;
			// 
			// pnlInfo_Fill_Panel
			// 
			this.pnlInfo_Fill_Panel.Controls.Add(this.panel4);
			this.pnlInfo_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.pnlInfo_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlInfo_Fill_Panel.Location = new System.Drawing.Point(0, 0);
			this.pnlInfo_Fill_Panel.Name = "pnlInfo_Fill_Panel";
			this.pnlInfo_Fill_Panel.Size = new System.Drawing.Size(572, 441);
			this.pnlInfo_Fill_Panel.TabIndex = 0;
			// 
			// cmsReport
			// 
			this.cmsReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsItemIsCre,
            this.cmdItemIsNotCre});
			this.cmsReport.Name = "cmsReport";
			this.cmsReport.Size = new System.Drawing.Size(131, 48);
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 101);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(572, 441);
			this.panel2.TabIndex = 13;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lbTitle);
			this.panel1.Controls.Add(this.tsToolStrip);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(572, 101);
			this.panel1.TabIndex = 12;
			// 
			// lbTitle
			// 
			this.lbTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbTitle.Font = new System.Drawing.Font("宋体", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lbTitle.ForeColor = System.Drawing.SystemColors.Desktop;
			this.lbTitle.Location = new System.Drawing.Point(0, 39);
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.Size = new System.Drawing.Size(572, 62);
			this.lbTitle.TabIndex = 13;
			this.lbTitle.Text = "账  务  摘  要";
			this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tsToolStrip
			// 
			this.tsToolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
			this.tsToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.tsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建,
            this.修改,
            this.保存,
            this.删除,
            this.取消,
            this.刷新,
            this.帮助,
            this.关闭});
			this.tsToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.tsToolStrip.Location = new System.Drawing.Point(0, 0);
			this.tsToolStrip.Name = "tsToolStrip";
			this.tsToolStrip.Size = new System.Drawing.Size(572, 39);
			this.tsToolStrip.TabIndex = 12;
			this.tsToolStrip.Text = "toolStrip1";
			// 
			// 新建
			// 
			this.新建.AutoSize = false;
			this.新建.Image = global::Resource.ADD_16;
			this.新建.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.新建.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.新建.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.新建.Name = "新建";
			this.新建.Size = new System.Drawing.Size(36, 36);
			this.新建.Text = "新建";
			this.新建.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.新建.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			// 
			// 修改
			// 
			this.修改.AutoSize = false;
			this.修改.Image = global::Resource.Edit;
			this.修改.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.修改.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.修改.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.修改.Name = "修改";
			this.修改.Size = new System.Drawing.Size(36, 36);
			this.修改.Text = "修改";
			this.修改.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.修改.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			// 
			// 保存
			// 
			this.保存.AutoSize = false;
			this.保存.Image = global::Resource.SAVE_16;
			this.保存.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.保存.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.保存.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.保存.Name = "保存";
			this.保存.Size = new System.Drawing.Size(36, 36);
			this.保存.Text = "保存";
			this.保存.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.保存.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			// 
			// 删除
			// 
			this.删除.AutoSize = false;
			this.删除.Image = global::Resource.delete_16;
			this.删除.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.删除.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.删除.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.删除.Name = "删除";
			this.删除.Size = new System.Drawing.Size(36, 36);
			this.删除.Text = "删除";
			this.删除.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.删除.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			// 
			// 取消
			// 
			this.取消.AutoSize = false;
			this.取消.Image = global::Resource.UNDO_16;
			this.取消.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.取消.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.取消.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.取消.Name = "取消";
			this.取消.Size = new System.Drawing.Size(36, 36);
			this.取消.Text = "取消";
			this.取消.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.取消.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			// 
			// 刷新
			// 
			this.刷新.AutoSize = false;
			this.刷新.Image = global::Resource.refresh_16;
			this.刷新.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.刷新.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.刷新.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.刷新.Name = "刷新";
			this.刷新.Size = new System.Drawing.Size(36, 36);
			this.刷新.Text = "刷新";
			this.刷新.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.刷新.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			// 
			// 帮助
			// 
			this.帮助.AutoSize = false;
			this.帮助.Image = global::Resource.HELP_16;
			this.帮助.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.帮助.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.帮助.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.帮助.Name = "帮助";
			this.帮助.Size = new System.Drawing.Size(36, 36);
			this.帮助.Text = "帮助";
			this.帮助.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.帮助.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			// 
			// 关闭
			// 
			this.关闭.AutoSize = false;
			this.关闭.Image = global::Resource.CLOSE_16;
			this.关闭.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.关闭.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.关闭.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.关闭.Name = "关闭";
			this.关闭.Size = new System.Drawing.Size(36, 36);
			this.关闭.Text = "关闭";
			this.关闭.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.关闭.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			// 
			// AcctAbstForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(572, 542);
			this.Controls.Add(this.pnlInfo);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "AcctAbstForm";
			this.Text = "账务摘要";
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fpBankSubject)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sheetSubj)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.pnlInfo.ResumeLayout(false);
			this.pnlInfo_Fill_Panel.ResumeLayout(false);
			this.cmsReport.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tsToolStrip.ResumeLayout(false);
			this.tsToolStrip.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion
    }
}
