/*
 * A modal dialog built on FMDialogRootForm that lays out a toolbar, a condition group (date,
 * level, ratio and type combos, attachment count, debit subject grid), a checkable report list
 * with a right-click menu, detail grids and a read-only summary editor. InitializeComponent builds
 * the whole control tree, and ShowForm turns an MDI-child launch into a centred modal dialog.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.Credense.BankRepImp.Forms
{
  internal class FMBankRepImpForm : FMDialogRootForm
  {
    #region Fields

    #region Windows 窗体设计器生成的代码

    /// <summary>
    /// Owns the context menu and image list created with it, so Dispose releases them together.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private ImageList imageList1;
    private Panel pnlInfo;
    private Label label1;

    #endregion

    #region Public
    /// <summary>
    /// Its filter only offers .xls files.
    /// </summary>
    public OpenFileDialog dlgFileOpen;

    #region 菜单
    public ContextMenuStrip cmsReport;
    public ToolStripMenuItem cmsItemIsCre;
    public ToolStripMenuItem cmdItemIsNotCre;
    #endregion
    #endregion

    #region Internal
    #region Windows 窗体设计器生成的代码

    private GroupBox groupBox3;
    public FarPoint.Win.Spread.FpSpread fpsBankRepDetail1;
    private FarPoint.Win.Spread.SheetView fpsBankRepDetail1_Sheet1;
    public FarPoint.Win.Spread.FpSpread fpsBankRepDetail;
    private FarPoint.Win.Spread.SheetView fpsBankRepDetail_Sheet1;
    private GroupBox groupBox2;
    public CheckedListBox lsvReportNo;
    private GroupBox groupBox1;
    public FarPoint.Win.Spread.FpSpread fpsLeafSubject;
    private FarPoint.Win.Spread.SheetView fpsLeafSubject_Sheet1;
    private Label label7;
    public TextBox txtAppendCount;
    private Label label6;
    public ComboBox cmbCredenseType;
    public ComboBox cmbRPart;
    private Label label5;
    private Label label4;
    public ComboBox cmbRLevel;
    private Label label3;
    private Label label2;
    public DateTimePicker dtpImportDate;
    #endregion

    #endregion
    private Panel pnlInfo_Fill_Panel;
    internal CheckBox chkUseSpecialAbst;
    internal Infragistics.Win.UltraWinEditors.UltraTextEditor txtAbst;
    private Label label8;
    public ToolStrip tsToolStrip;
    public ToolStripButton tsbHelp;
    public ToolStripButton tsbImp;
    public ToolStripButton tsbDelete;
    private ToolStripSeparator toolStripSeparator3;
    public ToolStripButton tsbMakeCred;
    public ToolStripSeparator toolStripSeparator4;
    public ToolStripButton 日志;
    private ToolStripSeparator toolStripSeparator1;
    public ToolStripButton tspHelp;
    public ToolStripButton tsbExit;

    #endregion

    /// <summary>
    /// Disposes the component container before the base form, and only when called with disposing
    /// true.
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
    /// Each container suspends layout before its children are configured and resumes afterwards, so
    /// layout runs once; grid sheets switch to R1C1 while headers are set and then back to A1.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMBankRepImpForm));
      this.pnlInfo = new System.Windows.Forms.Panel();
      this.pnlInfo_Fill_Panel = new System.Windows.Forms.Panel();
      this.chkUseSpecialAbst = new System.Windows.Forms.CheckBox();
      this.txtAbst = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.label8 = new System.Windows.Forms.Label();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.fpsBankRepDetail1 = new FarPoint.Win.Spread.FpSpread();
      this.fpsBankRepDetail1_Sheet1 = new FarPoint.Win.Spread.SheetView();
      this.fpsBankRepDetail = new FarPoint.Win.Spread.FpSpread();
      this.fpsBankRepDetail_Sheet1 = new FarPoint.Win.Spread.SheetView();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.lsvReportNo = new System.Windows.Forms.CheckedListBox();
      this.cmsReport = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.cmsItemIsCre = new System.Windows.Forms.ToolStripMenuItem();
      this.cmdItemIsNotCre = new System.Windows.Forms.ToolStripMenuItem();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.fpsLeafSubject = new FarPoint.Win.Spread.FpSpread();
      this.fpsLeafSubject_Sheet1 = new FarPoint.Win.Spread.SheetView();
      this.label7 = new System.Windows.Forms.Label();
      this.txtAppendCount = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.cmbCredenseType = new System.Windows.Forms.ComboBox();
      this.cmbRPart = new System.Windows.Forms.ComboBox();
      this.label5 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.cmbRLevel = new System.Windows.Forms.ComboBox();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.dtpImportDate = new System.Windows.Forms.DateTimePicker();
      this.label1 = new System.Windows.Forms.Label();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
      this.tsToolStrip = new System.Windows.Forms.ToolStrip();
      this.tsbHelp = new System.Windows.Forms.ToolStripButton();
      this.tsbDelete = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbMakeCred = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.日志 = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.tspHelp = new System.Windows.Forms.ToolStripButton();
      this.tsbExit = new System.Windows.Forms.ToolStripButton();
      this.tsbImp = new System.Windows.Forms.ToolStripButton();
      this.pnlInfo.SuspendLayout();
      this.pnlInfo_Fill_Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtAbst)).BeginInit();
      this.groupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.fpsBankRepDetail1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.fpsBankRepDetail1_Sheet1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.fpsBankRepDetail)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.fpsBankRepDetail_Sheet1)).BeginInit();
      this.groupBox2.SuspendLayout();
      this.cmsReport.SuspendLayout();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.fpsLeafSubject)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.fpsLeafSubject_Sheet1)).BeginInit();
      this.tsToolStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlInfo
      // 
      this.pnlInfo.Controls.Add(this.pnlInfo_Fill_Panel);
      this.pnlInfo.Controls.Add(this.tsToolStrip);
      this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlInfo.Location = new System.Drawing.Point(0, 0);
      this.pnlInfo.Name = "pnlInfo";
      this.pnlInfo.Size = new System.Drawing.Size(660, 475);
      this.pnlInfo.TabIndex = 5;
      // 
      // pnlInfo_Fill_Panel
      // 
      this.pnlInfo_Fill_Panel.Controls.Add(this.chkUseSpecialAbst);
      this.pnlInfo_Fill_Panel.Controls.Add(this.txtAbst);
      this.pnlInfo_Fill_Panel.Controls.Add(this.label8);
      this.pnlInfo_Fill_Panel.Controls.Add(this.groupBox3);
      this.pnlInfo_Fill_Panel.Controls.Add(this.groupBox2);
      this.pnlInfo_Fill_Panel.Controls.Add(this.groupBox1);
      this.pnlInfo_Fill_Panel.Controls.Add(this.label1);
      this.pnlInfo_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
      this.pnlInfo_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlInfo_Fill_Panel.Location = new System.Drawing.Point(0, 39);
      this.pnlInfo_Fill_Panel.Name = "pnlInfo_Fill_Panel";
      this.pnlInfo_Fill_Panel.Size = new System.Drawing.Size(660, 436);
      this.pnlInfo_Fill_Panel.TabIndex = 0;
      // 
      // chkUseSpecialAbst
      // 
      this.chkUseSpecialAbst.AutoSize = true;
      this.chkUseSpecialAbst.Location = new System.Drawing.Point(194, 207);
      this.chkUseSpecialAbst.Name = "chkUseSpecialAbst";
      this.chkUseSpecialAbst.Size = new System.Drawing.Size(96, 16);
      this.chkUseSpecialAbst.TabIndex = 52;
      this.chkUseSpecialAbst.Text = "使用摘要公式";
      this.chkUseSpecialAbst.UseVisualStyleBackColor = true;
      // 
      // txtAbst
      // 
      appearance1.BackColor = System.Drawing.Color.White;
      this.txtAbst.Appearance = appearance1;
      editorButton1.Key = "OpenForm";
      this.txtAbst.ButtonsRight.Add(editorButton1);
      this.txtAbst.Location = new System.Drawing.Point(42, 203);
      this.txtAbst.Name = "txtAbst";
      this.txtAbst.ReadOnly = true;
      this.txtAbst.Size = new System.Drawing.Size(140, 21);
      this.txtAbst.TabIndex = 51;
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(7, 207);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(29, 12);
      this.label8.TabIndex = 50;
      this.label8.Text = "摘要";
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.fpsBankRepDetail1);
      this.groupBox3.Controls.Add(this.fpsBankRepDetail);
      this.groupBox3.Location = new System.Drawing.Point(188, 230);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(466, 192);
      this.groupBox3.TabIndex = 15;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "日表明细";
      // 
      // fpsBankRepDetail1
      // 
      this.fpsBankRepDetail1.AccessibleDescription = "fpsBankRepDetail1";
      this.fpsBankRepDetail1.BackColor = System.Drawing.SystemColors.Control;
      this.fpsBankRepDetail1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
      this.fpsBankRepDetail1.Location = new System.Drawing.Point(6, 13);
      this.fpsBankRepDetail1.Name = "fpsBankRepDetail1";
      this.fpsBankRepDetail1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsBankRepDetail1_Sheet1});
      this.fpsBankRepDetail1.Size = new System.Drawing.Size(458, 171);
      this.fpsBankRepDetail1.TabIndex = 0;
      this.fpsBankRepDetail1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
      this.fpsBankRepDetail1.SetActiveViewport(0, -1, -1);
      // 
      // fpsBankRepDetail1_Sheet1
      // 
      this.fpsBankRepDetail1_Sheet1.Reset();
      this.fpsBankRepDetail1_Sheet1.SheetName = "Sheet1";
      // Formulas and custom names must be loaded with R1C1 reference style
      this.fpsBankRepDetail1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
      this.fpsBankRepDetail1_Sheet1.ColumnCount = 4;
      this.fpsBankRepDetail1_Sheet1.RowCount = 0;
      this.fpsBankRepDetail1_Sheet1.ActiveColumnIndex = -1;
      this.fpsBankRepDetail1_Sheet1.ActiveRowIndex = -1;
      this.fpsBankRepDetail1_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "科目编码";
      this.fpsBankRepDetail1_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "科目名称";
      this.fpsBankRepDetail1_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "收入数";
      this.fpsBankRepDetail1_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "累计收入";
      this.fpsBankRepDetail1_Sheet1.Columns.Get(0).Label = "科目编码";
      this.fpsBankRepDetail1_Sheet1.Columns.Get(0).Width = 82F;
      this.fpsBankRepDetail1_Sheet1.Columns.Get(1).Label = "科目名称";
      this.fpsBankRepDetail1_Sheet1.Columns.Get(1).Width = 133F;
      this.fpsBankRepDetail1_Sheet1.RowHeader.Columns.Default.Resizable = false;
      this.fpsBankRepDetail1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
      // 
      // fpsBankRepDetail
      // 
      this.fpsBankRepDetail.AccessibleDescription = Resource.INFO_10000;
      this.fpsBankRepDetail.Location = new System.Drawing.Point(28, 15);
      this.fpsBankRepDetail.Name = "fpsBankRepDetail";
      this.fpsBankRepDetail.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsBankRepDetail_Sheet1});
      this.fpsBankRepDetail.Size = new System.Drawing.Size(326, 143);
      this.fpsBankRepDetail.TabIndex = 1;
      // 
      // fpsBankRepDetail_Sheet1
      // 
      this.fpsBankRepDetail_Sheet1.Reset();
      this.fpsBankRepDetail_Sheet1.SheetName = "Sheet1";
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.lsvReportNo);
      this.groupBox2.Location = new System.Drawing.Point(2, 230);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(180, 192);
      this.groupBox2.TabIndex = 14;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "日报列表";
      // 
      // lsvReportNo
      // 
      this.lsvReportNo.ContextMenuStrip = this.cmsReport;
      this.lsvReportNo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lsvReportNo.FormattingEnabled = true;
      this.lsvReportNo.Location = new System.Drawing.Point(3, 17);
      this.lsvReportNo.Name = "lsvReportNo";
      this.lsvReportNo.Size = new System.Drawing.Size(174, 172);
      this.lsvReportNo.TabIndex = 0;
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
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.fpsLeafSubject);
      this.groupBox1.Controls.Add(this.label7);
      this.groupBox1.Controls.Add(this.txtAppendCount);
      this.groupBox1.Controls.Add(this.label6);
      this.groupBox1.Controls.Add(this.cmbCredenseType);
      this.groupBox1.Controls.Add(this.cmbRPart);
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.cmbRLevel);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.dtpImportDate);
      this.groupBox1.Location = new System.Drawing.Point(1, 37);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(654, 158);
      this.groupBox1.TabIndex = 13;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "指定条件";
      // 
      // fpsLeafSubject
      // 
      this.fpsLeafSubject.AccessibleDescription = "fpsLeafSubject, Sheet1, Row 0, Column 0, ";
      this.fpsLeafSubject.BackColor = System.Drawing.SystemColors.Control;
      this.fpsLeafSubject.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
      this.fpsLeafSubject.Location = new System.Drawing.Point(187, 31);
      this.fpsLeafSubject.Name = "fpsLeafSubject";
      this.fpsLeafSubject.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsLeafSubject_Sheet1});
      this.fpsLeafSubject.Size = new System.Drawing.Size(458, 118);
      this.fpsLeafSubject.TabIndex = 11;
      this.fpsLeafSubject.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
      this.fpsLeafSubject.SetActiveViewport(0, -1, -1);
      // 
      // fpsLeafSubject_Sheet1
      // 
      this.fpsLeafSubject_Sheet1.Reset();
      this.fpsLeafSubject_Sheet1.SheetName = "Sheet1";
      // Formulas and custom names must be loaded with R1C1 reference style
      this.fpsLeafSubject_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
      this.fpsLeafSubject_Sheet1.ColumnCount = 3;
      this.fpsLeafSubject_Sheet1.RowCount = 0;
      this.fpsLeafSubject_Sheet1.ActiveColumnIndex = -1;
      this.fpsLeafSubject_Sheet1.ActiveRowIndex = -1;
      this.fpsLeafSubject_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "科目编码";
      this.fpsLeafSubject_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "科目名称";
      this.fpsLeafSubject_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "发生额（元）";
      this.fpsLeafSubject_Sheet1.Columns.Get(0).Label = "科目编码";
      this.fpsLeafSubject_Sheet1.Columns.Get(0).Width = 88F;
      this.fpsLeafSubject_Sheet1.Columns.Get(1).Label = "科目名称";
      this.fpsLeafSubject_Sheet1.Columns.Get(1).Width = 88F;
      this.fpsLeafSubject_Sheet1.Columns.Get(2).Label = "发生额（元）";
      this.fpsLeafSubject_Sheet1.Columns.Get(2).Width = 96F;
      this.fpsLeafSubject_Sheet1.RowHeader.Columns.Default.Resizable = false;
      this.fpsLeafSubject_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(184, 16);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(77, 12);
      this.label7.TabIndex = 10;
      this.label7.Text = "借方科目列表";
      // 
      // txtAppendCount
      // 
      this.txtAppendCount.Location = new System.Drawing.Point(105, 128);
      this.txtAppendCount.Name = "txtAppendCount";
      this.txtAppendCount.Size = new System.Drawing.Size(66, 21);
      this.txtAppendCount.TabIndex = 9;
      this.txtAppendCount.Text = "0";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(10, 131);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(89, 12);
      this.label6.TabIndex = 8;
      this.label6.Text = "附原始凭证张数";
      // 
      // cmbCredenseType
      // 
      this.cmbCredenseType.FormattingEnabled = true;
      this.cmbCredenseType.Location = new System.Drawing.Point(66, 100);
      this.cmbCredenseType.Name = "cmbCredenseType";
      this.cmbCredenseType.Size = new System.Drawing.Size(105, 20);
      this.cmbCredenseType.TabIndex = 7;
      // 
      // cmbRPart
      // 
      this.cmbRPart.FormattingEnabled = true;
      this.cmbRPart.Location = new System.Drawing.Point(66, 73);
      this.cmbRPart.Name = "cmbRPart";
      this.cmbRPart.Size = new System.Drawing.Size(105, 20);
      this.cmbRPart.TabIndex = 6;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(9, 103);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(53, 12);
      this.label5.TabIndex = 5;
      this.label5.Text = "凭证类型";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(9, 76);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(53, 12);
      this.label4.TabIndex = 4;
      this.label4.Text = "分成比例";
      // 
      // cmbRLevel
      // 
      this.cmbRLevel.FormattingEnabled = true;
      this.cmbRLevel.Location = new System.Drawing.Point(66, 44);
      this.cmbRLevel.Name = "cmbRLevel";
      this.cmbRLevel.Size = new System.Drawing.Size(105, 20);
      this.cmbRLevel.TabIndex = 3;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(9, 47);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(53, 12);
      this.label3.TabIndex = 2;
      this.label3.Text = "级　　次";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(9, 18);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(53, 12);
      this.label2.TabIndex = 1;
      this.label2.Text = "日　　期";
      // 
      // dtpImportDate
      // 
      this.dtpImportDate.Location = new System.Drawing.Point(66, 14);
      this.dtpImportDate.Name = "dtpImportDate";
      this.dtpImportDate.Size = new System.Drawing.Size(105, 21);
      this.dtpImportDate.TabIndex = 0;
      // 
      // label1
      // 
      this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.label1.Dock = System.Windows.Forms.DockStyle.Top;
      this.label1.Font = new System.Drawing.Font("宋体", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label1.ForeColor = System.Drawing.SystemColors.Desktop;
      this.label1.Location = new System.Drawing.Point(0, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(660, 34);
      this.label1.TabIndex = 0;
      this.label1.Text = "人 行 日 报 生 成 凭 证";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "ADD_24.ICO");
      this.imageList1.Images.SetKeyName(1, "ADMIN_24.ICO");
      this.imageList1.Images.SetKeyName(2, "applications_24.ico");
      this.imageList1.Images.SetKeyName(3, "arrow-back_24.ico");
      this.imageList1.Images.SetKeyName(4, "arrow-down_24.ico");
      this.imageList1.Images.SetKeyName(5, "arrow-forward_24.ico");
      this.imageList1.Images.SetKeyName(6, "arrow-up_24.ico");
      this.imageList1.Images.SetKeyName(7, "calendar_24.ico");
      this.imageList1.Images.SetKeyName(8, "cancel_24.ico");
      this.imageList1.Images.SetKeyName(9, "CHAT_24.ICO");
      this.imageList1.Images.SetKeyName(10, "CLOSE_24.ICO");
      this.imageList1.Images.SetKeyName(11, "computer_24.ico");
      this.imageList1.Images.SetKeyName(12, "confirm_24.ico");
      this.imageList1.Images.SetKeyName(13, "contacts_24.ico");
      this.imageList1.Images.SetKeyName(14, "control-forward_24.ico");
      this.imageList1.Images.SetKeyName(15, "control-pause_24.ico");
      this.imageList1.Images.SetKeyName(16, "control-play_24.ico");
      this.imageList1.Images.SetKeyName(17, "control-reverse_24.ico");
      this.imageList1.Images.SetKeyName(18, "control-skip-bw_24.ico");
      this.imageList1.Images.SetKeyName(19, "control-skip-fw_24.ico");
      this.imageList1.Images.SetKeyName(20, "control-stop_24.ico");
      this.imageList1.Images.SetKeyName(21, "COPY_24.ICO");
      this.imageList1.Images.SetKeyName(22, "CUT_24.ICO");
      this.imageList1.Images.SetKeyName(23, "delete_24.ico");
      this.imageList1.Images.SetKeyName(24, "disc-media_24.ico");
      this.imageList1.Images.SetKeyName(25, "documents_24.ico");
      this.imageList1.Images.SetKeyName(26, "EDIT_24.ICO");
      this.imageList1.Images.SetKeyName(27, "export_24.ico");
      this.imageList1.Images.SetKeyName(28, "favorites_24.ico");
      this.imageList1.Images.SetKeyName(29, "favorites-add_24.ico");
      this.imageList1.Images.SetKeyName(30, "finance_24.ico");
      this.imageList1.Images.SetKeyName(31, "folder-closed_24.ico");
      this.imageList1.Images.SetKeyName(32, "folder-open_24.ico");
      this.imageList1.Images.SetKeyName(33, "GO_24.ICO");
      this.imageList1.Images.SetKeyName(34, "GROUP_24.ICO");
      this.imageList1.Images.SetKeyName(35, "hard-disk_24.ico");
      this.imageList1.Images.SetKeyName(36, "HELP_24.ICO");
      this.imageList1.Images.SetKeyName(37, "history_24.ico");
      this.imageList1.Images.SetKeyName(38, "HOME_24.ICO");
      this.imageList1.Images.SetKeyName(39, "import_24.ico");
      this.imageList1.Images.SetKeyName(40, "INFO_24.ICO");
      this.imageList1.Images.SetKeyName(41, "MAIL_24.ICO");
      this.imageList1.Images.SetKeyName(42, "MOVIE_24.ICO");
      this.imageList1.Images.SetKeyName(43, "MUSIC_24.ICO");
      this.imageList1.Images.SetKeyName(44, "network_24.ico");
      this.imageList1.Images.SetKeyName(45, "NOTES_24.ICO");
      this.imageList1.Images.SetKeyName(46, "PASTE_24.ICO");
      this.imageList1.Images.SetKeyName(47, "pictures_24.ico");
      this.imageList1.Images.SetKeyName(48, "PRINT_24.ICO");
      this.imageList1.Images.SetKeyName(49, "REDO_24.ICO");
      this.imageList1.Images.SetKeyName(50, "refresh_24.ico");
      this.imageList1.Images.SetKeyName(51, "report_24.ico");
      this.imageList1.Images.SetKeyName(52, "SAVE_24.ICO");
      this.imageList1.Images.SetKeyName(53, "search_24.ico");
      this.imageList1.Images.SetKeyName(54, "security-lock_24.ico");
      this.imageList1.Images.SetKeyName(55, "security-unlock_24.ico");
      this.imageList1.Images.SetKeyName(56, "shopping-cart_24.ico");
      this.imageList1.Images.SetKeyName(57, "STOP_24.ICO");
      this.imageList1.Images.SetKeyName(58, "TRASH_24.ICO");
      this.imageList1.Images.SetKeyName(59, "UNDO_24.ICO");
      this.imageList1.Images.SetKeyName(60, "USER_24.ICO");
      this.imageList1.Images.SetKeyName(61, "WEB_24.ICO");
      this.imageList1.Images.SetKeyName(62, "zoom-in_24.ico");
      this.imageList1.Images.SetKeyName(63, "zoom-out_24.ico");
      // 
      // dlgFileOpen
      // 
      this.dlgFileOpen.FileName = "dlgFileOpen";
      this.dlgFileOpen.Filter = "Excle文件(*.xls)|*.xls";
      // 
      // tsToolStrip
      // 
      this.tsToolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
      this.tsToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.tsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.tsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbHelp,
            this.tsbImp,
            this.tsbDelete,
            this.toolStripSeparator3,
            this.tsbMakeCred,
            this.toolStripSeparator4,
            this.日志,
            this.toolStripSeparator1,
            this.tspHelp,
            this.tsbExit});
      this.tsToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
      this.tsToolStrip.Location = new System.Drawing.Point(0, 0);
      this.tsToolStrip.Name = "tsToolStrip";
      this.tsToolStrip.Size = new System.Drawing.Size(660, 39);
      this.tsToolStrip.TabIndex = 56;
      this.tsToolStrip.Text = "toolStrip1";
      // 
      // tsbHelp
      // 
      this.tsbHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbHelp.AutoSize = false;
      this.tsbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
      this.tsbHelp.Image = global::LANDANEX.FM.UI.Resource.HELP_16;
      this.tsbHelp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.tsbHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbHelp.Name = "tsbHelp";
      this.tsbHelp.Size = new System.Drawing.Size(36, 36);
      this.tsbHelp.Text = "帮助";
      this.tsbHelp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.tsbHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      // 
      // tsbDelete
      // 
      this.tsbDelete.AutoSize = false;
      this.tsbDelete.Image = global::LANDANEX.FM.UI.Resource.delete_16;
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
      // tsbMakeCred
      // 
      this.tsbMakeCred.AutoSize = false;
      this.tsbMakeCred.Image = global::LANDANEX.FM.UI.Resource.arrow_down_16;
      this.tsbMakeCred.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.tsbMakeCred.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.tsbMakeCred.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbMakeCred.Name = "tsbMakeCred";
      this.tsbMakeCred.Size = new System.Drawing.Size(36, 36);
      this.tsbMakeCred.Text = "制证";
      this.tsbMakeCred.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.tsbMakeCred.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
      // 
      // 日志
      // 
      this.日志.AutoSize = false;
      this.日志.Image = global::LANDANEX.FM.UI.Resource.history_16;
      this.日志.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.日志.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.日志.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.日志.Name = "日志";
      this.日志.Size = new System.Drawing.Size(36, 36);
      this.日志.Text = "日志";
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
      this.tspHelp.Image = global::LANDANEX.FM.UI.Resource.HELP_16;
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
      this.tsbExit.Image = global::LANDANEX.FM.UI.Resource.CLOSE_16;
      this.tsbExit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.tsbExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbExit.Name = "tsbExit";
      this.tsbExit.Size = new System.Drawing.Size(36, 36);
      this.tsbExit.Text = "关闭";
      this.tsbExit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.tsbExit.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
      // 
      // tsbImp
      // 
      this.tsbImp.AutoSize = false;
      this.tsbImp.Image = global::LANDANEX.FM.UI.Resource.import_16;
      this.tsbImp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.tsbImp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.tsbImp.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbImp.Name = "tsbImp";
      this.tsbImp.Size = new System.Drawing.Size(36, 36);
      this.tsbImp.Text = "导入";
      this.tsbImp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.tsbImp.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
      // 
      // FMBankRepImpForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.ClientSize = new System.Drawing.Size(660, 475);
      this.Controls.Add(this.pnlInfo);
      this.Name = "FMBankRepImpForm";
      this.Text = "人行日报生成凭证";
      this.pnlInfo.ResumeLayout(false);
      this.pnlInfo.PerformLayout();
      this.pnlInfo_Fill_Panel.ResumeLayout(false);
      this.pnlInfo_Fill_Panel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtAbst)).EndInit();
      this.groupBox3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.fpsBankRepDetail1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.fpsBankRepDetail1_Sheet1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.fpsBankRepDetail)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.fpsBankRepDetail_Sheet1)).EndInit();
      this.groupBox2.ResumeLayout(false);
      this.cmsReport.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.fpsLeafSubject)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.fpsLeafSubject_Sheet1)).EndInit();
      this.tsToolStrip.ResumeLayout(false);
      this.tsToolStrip.PerformLayout();
      this.ResumeLayout(false);

    }

    public FMBankRepImpForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// An MDI child cannot be shown modally, so the parent link is cleared first; the former parent
    /// becomes the owner that CenterParent centres on, or null if there was none.
    /// </summary>
    protected override void ShowForm()
    {
      System.Windows.Forms.Form mdiForm = this.MdiParent;
      this.MdiParent = null;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.ShowDialog(mdiForm);
    }
  }
}
