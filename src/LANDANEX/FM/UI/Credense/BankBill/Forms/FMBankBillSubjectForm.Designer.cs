namespace LANDANEX.FM.UI.Credense.BankBill.Forms
{
    internal partial class FMBankBillSubjectForm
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
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton11 = new Infragistics.Win.UltraWinEditors.EditorButton();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMBankBillSubjectForm));
            this.tsToolStrip = new System.Windows.Forms.ToolStrip();
            this.新建 = new System.Windows.Forms.ToolStripButton();
            this.修改 = new System.Windows.Forms.ToolStripButton();
            this.保存 = new System.Windows.Forms.ToolStripButton();
            this.删除 = new System.Windows.Forms.ToolStripButton();
            this.取消 = new System.Windows.Forms.ToolStripButton();
            this.刷新 = new System.Windows.Forms.ToolStripButton();
            this.帮助 = new System.Windows.Forms.ToolStripButton();
            this.关闭 = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.fpBankSubject = new FarPoint.Win.Spread.FpSpread();
            this.sheetSubj = new FarPoint.Win.Spread.SheetView();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panel3 = new System.Windows.Forms.Panel();
            this.utNumInput = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtDSubject = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBankJie = new System.Windows.Forms.TextBox();
            this.txtBankDai = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtBankBlc = new System.Windows.Forms.TextBox();
            this.txtJieValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDaiValue = new System.Windows.Forms.TextBox();
            this.txtInitValue = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labe99 = new System.Windows.Forms.Label();
            this.txtStartDate = new System.Windows.Forms.TextBox();
            this.txtBankAccount = new System.Windows.Forms.TextBox();
            this.txtBankMc = new System.Windows.Forms.TextBox();
            this.txtBillSubjName = new System.Windows.Forms.TextBox();
            this.txtBillSubjCode = new System.Windows.Forms.TextBox();
            this.txtBillSubjId = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.cmsReport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsItemIsCre = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdItemIsNotCre = new System.Windows.Forms.ToolStripMenuItem();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.pnlInfo_Fill_Panel = new System.Windows.Forms.Panel();
            this.tsToolStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpBankSubject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheetSubj)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utNumInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDSubject)).BeginInit();
            this.cmsReport.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlInfo_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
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
            this.tsToolStrip.Size = new System.Drawing.Size(653, 39);
            this.tsToolStrip.TabIndex = 6;
            this.tsToolStrip.Text = "toolStrip1";
            // 
            // 新建
            // 
            this.新建.AutoSize = false;
            this.新建.Image = ((System.Drawing.Image)(Resource.ADD_16));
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
            this.修改.Image = ((System.Drawing.Image)(Resource.Edit));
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
            this.保存.Image = ((System.Drawing.Image)(Resource.SAVE_16));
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
            this.删除.Image = ((System.Drawing.Image)(Resource.delete_16));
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
            this.取消.Image = ((System.Drawing.Image)(Resource.UNDO_16));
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
            this.刷新.Image = ((System.Drawing.Image)(Resource.refresh_16));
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
            this.帮助.Image = ((System.Drawing.Image)(Resource.HELP_16));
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
            this.关闭.Image = ((System.Drawing.Image)(Resource.CLOSE_16));
            this.关闭.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.关闭.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.关闭.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.关闭.Name = "关闭";
            this.关闭.Size = new System.Drawing.Size(36, 36);
            this.关闭.Text = "关闭";
            this.关闭.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.关闭.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(653, 51);
            this.panel1.TabIndex = 7;
            // 
            // lbTitle
            // 
            this.lbTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTitle.Font = new System.Drawing.Font("宋体", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lbTitle.Location = new System.Drawing.Point(0, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(653, 51);
            this.lbTitle.TabIndex = 2;
            this.lbTitle.Text = "银 行 科 目 设 置";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 90);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(653, 430);
            this.panel2.TabIndex = 8;
            // 
            // fpBankSubject
            // 
            this.fpBankSubject.AccessibleDescription = "fpBankSubject, Sheet1, Row 0, Column 0, ";
            this.fpBankSubject.BackColor = System.Drawing.SystemColors.Control;
            this.fpBankSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpBankSubject.Location = new System.Drawing.Point(3, 0);
            this.fpBankSubject.Name = "fpBankSubject";
            this.fpBankSubject.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpBankSubject.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheetSubj});
            this.fpBankSubject.Size = new System.Drawing.Size(387, 430);
            this.fpBankSubject.TabIndex = 5;
            // 
            // sheetSubj
            // 
            this.sheetSubj.Reset();
            this.sheetSubj.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.sheetSubj.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheetSubj.ColumnCount = 15;
            this.sheetSubj.ColumnHeader.Cells.Get(0, 0).Value = "流水号";
            this.sheetSubj.ColumnHeader.Cells.Get(0, 1).Value = "银行科目编码";
            this.sheetSubj.ColumnHeader.Cells.Get(0, 2).Value = "银行科目名称";
            this.sheetSubj.ColumnHeader.Cells.Get(0, 3).Value = "账套号　";
            this.sheetSubj.ColumnHeader.Cells.Get(0, 4).Value = "科目编号";
            this.sheetSubj.ColumnHeader.Cells.Get(0, 5).Value = "银行名称";
            this.sheetSubj.ColumnHeader.Cells.Get(0, 6).Value = "银行账号";
            this.sheetSubj.ColumnHeader.Cells.Get(0, 7).Value = "开始时间";
            this.sheetSubj.ColumnHeader.Cells.Get(0, 8).Value = "余额值";
            this.sheetSubj.ColumnHeader.Cells.Get(0, 9).Value = "贷方余额　";
            this.sheetSubj.ColumnHeader.Cells.Get(0, 10).Value = "借方余额";
            this.sheetSubj.ColumnHeader.Cells.Get(0, 11).Value = "银行余额";
            this.sheetSubj.ColumnHeader.Cells.Get(0, 12).Value = "银行贷方";
            this.sheetSubj.ColumnHeader.Cells.Get(0, 13).Value = "银行借方";
            this.sheetSubj.ColumnHeader.Cells.Get(0, 14).Value = "状态";
            this.sheetSubj.Columns.Get(0).Label = "流水号";
            this.sheetSubj.Columns.Get(0).Width = 48F;
            this.sheetSubj.Columns.Get(1).CellType = textCellType1;
            this.sheetSubj.Columns.Get(1).Label = "银行科目编码";
            this.sheetSubj.Columns.Get(1).Width = 84F;
            this.sheetSubj.Columns.Get(2).Label = "银行科目名称";
            this.sheetSubj.Columns.Get(2).Width = 91F;
            this.sheetSubj.Columns.Get(3).Label = "账套号　";
            this.sheetSubj.Columns.Get(3).Visible = false;
            this.sheetSubj.Columns.Get(4).Label = "科目编号";
            this.sheetSubj.Columns.Get(4).Visible = false;
            this.sheetSubj.Columns.Get(5).Label = "银行名称";
            this.sheetSubj.Columns.Get(5).Width = 92F;
            this.sheetSubj.Columns.Get(6).Label = "银行账号";
            this.sheetSubj.Columns.Get(6).Width = 103F;
            this.sheetSubj.Columns.Get(7).Label = "开始时间";
            this.sheetSubj.Columns.Get(7).Width = 82F;
            this.sheetSubj.Columns.Get(8).Label = "余额值";
            this.sheetSubj.Columns.Get(8).Width = 65F;
            this.sheetSubj.Columns.Get(9).Label = "贷方余额　";
            this.sheetSubj.Columns.Get(9).Width = 72F;
            this.sheetSubj.Columns.Get(10).Label = "借方余额";
            this.sheetSubj.Columns.Get(10).Width = 69F;
            this.sheetSubj.Columns.Get(11).Label = "银行余额";
            this.sheetSubj.Columns.Get(11).Width = 74F;
            this.sheetSubj.Columns.Get(12).Label = "银行贷方";
            this.sheetSubj.Columns.Get(12).Width = 74F;
            this.sheetSubj.OperationMode = FarPoint.Win.Spread.OperationMode.RowMode;
            this.sheetSubj.RowHeader.Columns.Default.Resizable = true;
            this.sheetSubj.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.sheetSubj.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.sheetSubj.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter2.Location = new System.Drawing.Point(390, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 430);
            this.splitter2.TabIndex = 4;
            this.splitter2.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.utNumInput);
            this.panel3.Controls.Add(this.txtDSubject);
            this.panel3.Controls.Add(this.txtStatus);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.txtBankJie);
            this.panel3.Controls.Add(this.txtBankDai);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.txtBankBlc);
            this.panel3.Controls.Add(this.txtJieValue);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.txtDaiValue);
            this.panel3.Controls.Add(this.txtInitValue);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.labe99);
            this.panel3.Controls.Add(this.txtStartDate);
            this.panel3.Controls.Add(this.txtBankAccount);
            this.panel3.Controls.Add(this.txtBankMc);
            this.panel3.Controls.Add(this.txtBillSubjName);
            this.panel3.Controls.Add(this.txtBillSubjCode);
            this.panel3.Controls.Add(this.txtBillSubjId);
            this.panel3.Controls.Add(this.label28);
            this.panel3.Controls.Add(this.label29);
            this.panel3.Controls.Add(this.label30);
            this.panel3.Controls.Add(this.label31);
            this.panel3.Controls.Add(this.label32);
            this.panel3.Controls.Add(this.label33);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(393, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(260, 430);
            this.panel3.TabIndex = 3;
            // 
            // utNumInput
            // 
            this.utNumInput.Location = new System.Drawing.Point(83, 409);
            this.utNumInput.MaxValue = ((long)(90000000000));
            this.utNumInput.MinValue = ((long)(-90000000000));
            this.utNumInput.Name = "utNumInput";
            this.utNumInput.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.utNumInput.PromptChar = ' ';
            this.utNumInput.Size = new System.Drawing.Size(159, 21);
            this.utNumInput.TabIndex = 130;
            // 
            // txtDSubject
            // 
            this.txtDSubject.ButtonsRight.Add(editorButton11);
            this.txtDSubject.Location = new System.Drawing.Point(83, 47);
            this.txtDSubject.Name = "txtDSubject";
            this.txtDSubject.Size = new System.Drawing.Size(159, 21);
            this.txtDSubject.TabIndex = 101;
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(83, 360);
            this.txtStatus.MaxLength = 2;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(159, 21);
            this.txtStatus.TabIndex = 112;
            this.txtStatus.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(48, 363);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 68;
            this.label6.Text = "状态";
            this.label6.Visible = false;
            // 
            // txtBankJie
            // 
            this.txtBankJie.Location = new System.Drawing.Point(83, 331);
            this.txtBankJie.Name = "txtBankJie";
            this.txtBankJie.ReadOnly = true;
            this.txtBankJie.Size = new System.Drawing.Size(159, 21);
            this.txtBankJie.TabIndex = 111;
            // 
            // txtBankDai
            // 
            this.txtBankDai.Location = new System.Drawing.Point(83, 303);
            this.txtBankDai.Name = "txtBankDai";
            this.txtBankDai.ReadOnly = true;
            this.txtBankDai.Size = new System.Drawing.Size(159, 21);
            this.txtBankDai.TabIndex = 110;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1, 335);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 66;
            this.label4.Text = "银行参考借方";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(1, 307);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 65;
            this.label5.Text = "银行参考贷方";
            // 
            // txtBankBlc
            // 
            this.txtBankBlc.Location = new System.Drawing.Point(83, 273);
            this.txtBankBlc.Name = "txtBankBlc";
            this.txtBankBlc.ReadOnly = true;
            this.txtBankBlc.Size = new System.Drawing.Size(159, 21);
            this.txtBankBlc.TabIndex = 109;
            // 
            // txtJieValue
            // 
            this.txtJieValue.Location = new System.Drawing.Point(83, 245);
            this.txtJieValue.Name = "txtJieValue";
            this.txtJieValue.ReadOnly = true;
            this.txtJieValue.Size = new System.Drawing.Size(159, 21);
            this.txtJieValue.TabIndex = 108;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 277);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 62;
            this.label2.Text = "银行参考余额";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(1, 249);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 61;
            this.label3.Text = "参考借方余额";
            // 
            // txtDaiValue
            // 
            this.txtDaiValue.Location = new System.Drawing.Point(83, 216);
            this.txtDaiValue.Name = "txtDaiValue";
            this.txtDaiValue.ReadOnly = true;
            this.txtDaiValue.Size = new System.Drawing.Size(159, 21);
            this.txtDaiValue.TabIndex = 107;
            // 
            // txtInitValue
            // 
            this.txtInitValue.Location = new System.Drawing.Point(83, 188);
            this.txtInitValue.Name = "txtInitValue";
            this.txtInitValue.ReadOnly = true;
            this.txtInitValue.Size = new System.Drawing.Size(159, 21);
            this.txtInitValue.TabIndex = 106;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 220);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 58;
            this.label1.Text = "参考贷方余额";
            // 
            // labe99
            // 
            this.labe99.AutoSize = true;
            this.labe99.Location = new System.Drawing.Point(13, 192);
            this.labe99.Name = "labe99";
            this.labe99.Size = new System.Drawing.Size(65, 12);
            this.labe99.TabIndex = 57;
            this.labe99.Text = "参考余额值";
            // 
            // txtStartDate
            // 
            this.txtStartDate.Location = new System.Drawing.Point(83, 159);
            this.txtStartDate.MaxLength = 10;
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.ReadOnly = true;
            this.txtStartDate.Size = new System.Drawing.Size(159, 21);
            this.txtStartDate.TabIndex = 105;
            // 
            // txtBankAccount
            // 
            this.txtBankAccount.Location = new System.Drawing.Point(83, 131);
            this.txtBankAccount.MaxLength = 20;
            this.txtBankAccount.Name = "txtBankAccount";
            this.txtBankAccount.ReadOnly = true;
            this.txtBankAccount.Size = new System.Drawing.Size(159, 21);
            this.txtBankAccount.TabIndex = 104;
            // 
            // txtBankMc
            // 
            this.txtBankMc.Location = new System.Drawing.Point(83, 103);
            this.txtBankMc.MaxLength = 20;
            this.txtBankMc.Name = "txtBankMc";
            this.txtBankMc.ReadOnly = true;
            this.txtBankMc.Size = new System.Drawing.Size(159, 21);
            this.txtBankMc.TabIndex = 103;
            // 
            // txtBillSubjName
            // 
            this.txtBillSubjName.Location = new System.Drawing.Point(83, 75);
            this.txtBillSubjName.MaxLength = 20;
            this.txtBillSubjName.Name = "txtBillSubjName";
            this.txtBillSubjName.ReadOnly = true;
            this.txtBillSubjName.Size = new System.Drawing.Size(159, 21);
            this.txtBillSubjName.TabIndex = 102;
            // 
            // txtBillSubjCode
            // 
            this.txtBillSubjCode.Location = new System.Drawing.Point(83, 47);
            this.txtBillSubjCode.Name = "txtBillSubjCode";
            this.txtBillSubjCode.ReadOnly = true;
            this.txtBillSubjCode.Size = new System.Drawing.Size(159, 21);
            this.txtBillSubjCode.TabIndex = 1;
            // 
            // txtBillSubjId
            // 
            this.txtBillSubjId.Location = new System.Drawing.Point(83, 19);
            this.txtBillSubjId.Name = "txtBillSubjId";
            this.txtBillSubjId.ReadOnly = true;
            this.txtBillSubjId.Size = new System.Drawing.Size(159, 21);
            this.txtBillSubjId.TabIndex = 53;
            this.txtBillSubjId.TabStop = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(26, 163);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 12);
            this.label28.TabIndex = 44;
            this.label28.Text = "开始时间";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(26, 135);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(53, 12);
            this.label29.TabIndex = 43;
            this.label29.Text = "银行账号";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(25, 107);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 12);
            this.label30.TabIndex = 41;
            this.label30.Text = "银行名称";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(26, 79);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(53, 12);
            this.label31.TabIndex = 39;
            this.label31.Text = "科目名称";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(26, 51);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(53, 12);
            this.label32.TabIndex = 38;
            this.label32.Text = "科目编码";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(38, 23);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(41, 12);
            this.label33.TabIndex = 36;
            this.label33.Text = "流水号";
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
            // cmsReport
            // 
            this.cmsReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsItemIsCre,
            this.cmdItemIsNotCre});
            this.cmsReport.Name = "cmsReport";
            this.cmsReport.Size = new System.Drawing.Size(137, 48);
            // 
            // cmsItemIsCre
            // 
            this.cmsItemIsCre.Name = "cmsItemIsCre";
            this.cmsItemIsCre.Size = new System.Drawing.Size(136, 22);
            this.cmsItemIsCre.Text = "已生成凭证";
            // 
            // cmdItemIsNotCre
            // 
            this.cmdItemIsNotCre.Name = "cmdItemIsNotCre";
            this.cmdItemIsNotCre.Size = new System.Drawing.Size(136, 22);
            this.cmdItemIsNotCre.Text = "未生成凭证";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 430);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // dlgFileOpen
            // 
            this.dlgFileOpen.FileName = "dlgFileOpen";
            this.dlgFileOpen.Filter = "Excle文件(*.xls)|*.xls";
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
            this.panel4.Size = new System.Drawing.Size(653, 430);
            this.panel4.TabIndex = 0;
            // 
            // pnlInfo
            // 
            this.pnlInfo.Controls.Add(this.pnlInfo_Fill_Panel);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInfo.Location = new System.Drawing.Point(0, 90);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(653, 430);
            this.pnlInfo.TabIndex = 10;
            // 
            // pnlInfo_Fill_Panel
            // 
            this.pnlInfo_Fill_Panel.Controls.Add(this.panel4);
            this.pnlInfo_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlInfo_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInfo_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.pnlInfo_Fill_Panel.Name = "pnlInfo_Fill_Panel";
            this.pnlInfo_Fill_Panel.Size = new System.Drawing.Size(653, 430);
            this.pnlInfo_Fill_Panel.TabIndex = 0;
            // 
            // FMBankBillSubjectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(653, 520);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tsToolStrip);
            this.Name = "FMBankBillSubjectForm";
            this.Text = "银行科目设置";
            this.tsToolStrip.ResumeLayout(false);
            this.tsToolStrip.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpBankSubject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheetSubj)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utNumInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDSubject)).EndInit();
            this.cmsReport.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.ToolStrip tsToolStrip;
        public System.Windows.Forms.ToolStripButton 新建;
        public System.Windows.Forms.ToolStripButton 修改;
        public System.Windows.Forms.ToolStripButton 保存;
        public System.Windows.Forms.ToolStripButton 删除;
        public System.Windows.Forms.ToolStripButton 取消;
        public System.Windows.Forms.ToolStripButton 刷新;
        public System.Windows.Forms.ToolStripButton 帮助;
        public System.Windows.Forms.ToolStripButton 关闭;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        internal FarPoint.Win.Spread.FpSpread fpBankSubject;
        private FarPoint.Win.Spread.SheetView sheetSubj;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel panel3;
        internal Infragistics.Win.UltraWinEditors.UltraNumericEditor utNumInput;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor txtDSubject;
        internal System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.Label label6;
        internal System.Windows.Forms.TextBox txtBankJie;
        internal System.Windows.Forms.TextBox txtBankDai;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.TextBox txtBankBlc;
        internal System.Windows.Forms.TextBox txtJieValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox txtDaiValue;
        internal System.Windows.Forms.TextBox txtInitValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labe99;
        internal System.Windows.Forms.TextBox txtStartDate;
        internal System.Windows.Forms.TextBox txtBankAccount;
        internal System.Windows.Forms.TextBox txtBankMc;
        internal System.Windows.Forms.TextBox txtBillSubjName;
        internal System.Windows.Forms.TextBox txtBillSubjCode;
        internal System.Windows.Forms.TextBox txtBillSubjId;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ImageList imageList;
        public System.Windows.Forms.ContextMenuStrip cmsReport;
        public System.Windows.Forms.ToolStripMenuItem cmsItemIsCre;
        public System.Windows.Forms.ToolStripMenuItem cmdItemIsNotCre;
        private System.Windows.Forms.Splitter splitter1;
        public System.Windows.Forms.OpenFileDialog dlgFileOpen;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.Panel pnlInfo_Fill_Panel;
        private System.Windows.Forms.Label lbTitle;
    }
}
