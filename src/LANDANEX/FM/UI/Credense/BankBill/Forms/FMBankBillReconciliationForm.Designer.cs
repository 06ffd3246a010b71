namespace LANDANEX.FM.UI.Credense.BankBill.Forms
{
  using System;
  using LANDANEX.FM.PlatTools.Control;

  /// <summary>
  /// 对账单处理界面类基类
  /// </summary>
  partial class FMBankBillReconciliationForm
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

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMBankBillReconciliationForm));
      FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType1 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
      FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
      FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
      FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
      FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
      FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType2 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
      FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
      FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
      FarPoint.Win.Spread.CellType.NumberCellType numberCellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
      FarPoint.Win.Spread.CellType.NumberCellType numberCellType4 = new FarPoint.Win.Spread.CellType.NumberCellType();
      this.imageList = new System.Windows.Forms.ImageList(this.components);
      this.tsToolStrip = new System.Windows.Forms.ToolStrip();
      this.对账 = new System.Windows.Forms.ToolStripButton();
      this.手工 = new System.Windows.Forms.ToolStripButton();
      this.检查 = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.保存 = new System.Windows.Forms.ToolStripButton();
      this.取消 = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.设置 = new System.Windows.Forms.ToolStripButton();
      this.刷新 = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.帮助 = new System.Windows.Forms.ToolStripButton();
      this.关闭 = new System.Windows.Forms.ToolStripButton();
      this.panel2 = new System.Windows.Forms.Panel();
      this.txtBankInitValue = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.txtBillInitValue = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.cboZt = new LANDANEX.FM.PlatTools.Control.ComboBoxControl();
      this.label2 = new System.Windows.Forms.Label();
      this.cboSubjectList = new LANDANEX.FM.PlatTools.Control.ComboBoxControl();
      this.datEnd = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
      this.datStart = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
      this.label3 = new System.Windows.Forms.Label();
      this.lblDate = new System.Windows.Forms.Label();
      this.lblSubject = new System.Windows.Forms.Label();
      this.labjedw = new System.Windows.Forms.Label();
      this.lblTitle = new System.Windows.Forms.Label();
      this.panel5 = new System.Windows.Forms.Panel();
      this.label8 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.lbCredDai = new System.Windows.Forms.Label();
      this.lbCredJie = new System.Windows.Forms.Label();
      this.lbStateDai = new System.Windows.Forms.Label();
      this.lbStateJie = new System.Windows.Forms.Label();
      this.FMMDIRootForm_Fill_Panel = new System.Windows.Forms.Panel();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.grdCredense = new FarPoint.Win.Spread.FpSpread();
      this.grdCredenseView = new FarPoint.Win.Spread.SheetView();
      this.grdStateMent = new FarPoint.Win.Spread.FpSpread();
      this.grdStateMentView = new FarPoint.Win.Spread.SheetView();
      this.tsToolStrip.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel5.SuspendLayout();
      this.FMMDIRootForm_Fill_Panel.SuspendLayout();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grdCredense)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdCredenseView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdStateMent)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdStateMentView)).BeginInit();
      this.SuspendLayout();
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
      // tsToolStrip
      // 
      this.tsToolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
      this.tsToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.tsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.tsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.对账,
            this.手工,
            this.检查,
            this.toolStripSeparator1,
            this.保存,
            this.取消,
            this.toolStripSeparator2,
            this.设置,
            this.刷新,
            this.toolStripSeparator4,
            this.帮助,
            this.关闭});
      this.tsToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
      this.tsToolStrip.Location = new System.Drawing.Point(0, 0);
      this.tsToolStrip.Name = "tsToolStrip";
      this.tsToolStrip.Size = new System.Drawing.Size(1008, 39);
      this.tsToolStrip.TabIndex = 9;
      this.tsToolStrip.Text = "toolStrip1";
      // 
      // 对账
      // 
      this.对账.AutoSize = false;
      this.对账.Image = global::LANDANEX.FM.UI.Credense.BankBill.Resource.export_16;
      this.对账.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.对账.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.对账.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.对账.Name = "对账";
      this.对账.Size = new System.Drawing.Size(36, 36);
      this.对账.Text = "对账";
      this.对账.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.对账.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
      // 
      // 手工
      // 
      this.手工.AutoSize = false;
      this.手工.Image = global::LANDANEX.FM.UI.Credense.BankBill.Resource.CHAT_16;
      this.手工.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.手工.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.手工.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.手工.Name = "手工";
      this.手工.Size = new System.Drawing.Size(36, 36);
      this.手工.Text = "手工";
      this.手工.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.手工.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
      // 
      // 检查
      // 
      this.检查.AutoSize = false;
      this.检查.Image = global::LANDANEX.FM.UI.Credense.BankBill.Resource.network_16;
      this.检查.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.检查.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.检查.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.检查.Name = "检查";
      this.检查.Size = new System.Drawing.Size(36, 36);
      this.检查.Text = "检查";
      this.检查.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.检查.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
      // 
      // 保存
      // 
      this.保存.AutoSize = false;
      this.保存.Image = global::LANDANEX.FM.UI.Credense.BankBill.Resource.SAVE_16;
      this.保存.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.保存.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.保存.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.保存.Name = "保存";
      this.保存.Size = new System.Drawing.Size(36, 36);
      this.保存.Text = "保存";
      this.保存.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.保存.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
      // 
      // 取消
      // 
      this.取消.AutoSize = false;
      this.取消.Image = global::LANDANEX.FM.UI.Credense.BankBill.Resource.UNDO_16;
      this.取消.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.取消.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.取消.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.取消.Name = "取消";
      this.取消.Size = new System.Drawing.Size(36, 36);
      this.取消.Text = "取消";
      this.取消.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.取消.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
      // 
      // 设置
      // 
      this.设置.AutoSize = false;
      this.设置.Image = global::LANDANEX.FM.UI.Credense.BankBill.Resource.pageSet;
      this.设置.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.设置.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.设置.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.设置.Name = "设置";
      this.设置.Size = new System.Drawing.Size(36, 36);
      this.设置.Text = "设置";
      this.设置.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.设置.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
      // 
      // 刷新
      // 
      this.刷新.AutoSize = false;
      this.刷新.Image = global::LANDANEX.FM.UI.Credense.BankBill.Resource.refresh_16;
      this.刷新.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.刷新.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.刷新.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.刷新.Name = "刷新";
      this.刷新.Size = new System.Drawing.Size(36, 36);
      this.刷新.Text = "刷新";
      this.刷新.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.刷新.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
      // 
      // 帮助
      // 
      this.帮助.AutoSize = false;
      this.帮助.Image = global::LANDANEX.FM.UI.Credense.BankBill.Resource.HELP_16;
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
      this.关闭.Image = global::LANDANEX.FM.UI.Credense.BankBill.Resource.CLOSE_16;
      this.关闭.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.关闭.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.关闭.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.关闭.Name = "关闭";
      this.关闭.Size = new System.Drawing.Size(36, 36);
      this.关闭.Text = "关闭";
      this.关闭.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.关闭.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
      // 
      // panel2
      // 
      this.panel2.BackColor = System.Drawing.Color.Beige;
      this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel2.Controls.Add(this.txtBankInitValue);
      this.panel2.Controls.Add(this.label1);
      this.panel2.Controls.Add(this.txtBillInitValue);
      this.panel2.Controls.Add(this.label4);
      this.panel2.Controls.Add(this.cboZt);
      this.panel2.Controls.Add(this.label2);
      this.panel2.Controls.Add(this.cboSubjectList);
      this.panel2.Controls.Add(this.datEnd);
      this.panel2.Controls.Add(this.datStart);
      this.panel2.Controls.Add(this.label3);
      this.panel2.Controls.Add(this.lblDate);
      this.panel2.Controls.Add(this.lblSubject);
      this.panel2.Controls.Add(this.labjedw);
      this.panel2.Controls.Add(this.lblTitle);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(1008, 89);
      this.panel2.TabIndex = 4;
      // 
      // txtBankInitValue
      // 
      this.txtBankInitValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtBankInitValue.Location = new System.Drawing.Point(730, 46);
      this.txtBankInitValue.Name = "txtBankInitValue";
      this.txtBankInitValue.ReadOnly = true;
      this.txtBankInitValue.Size = new System.Drawing.Size(119, 21);
      this.txtBankInitValue.TabIndex = 48;
      // 
      // label1
      // 
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(633, 50);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(101, 12);
      this.label1.TabIndex = 47;
      this.label1.Text = "对账单账面余额：";
      // 
      // txtBillInitValue
      // 
      this.txtBillInitValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtBillInitValue.Location = new System.Drawing.Point(502, 47);
      this.txtBillInitValue.Name = "txtBillInitValue";
      this.txtBillInitValue.ReadOnly = true;
      this.txtBillInitValue.Size = new System.Drawing.Size(119, 21);
      this.txtBillInitValue.TabIndex = 46;
      // 
      // label4
      // 
      this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(405, 51);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(101, 12);
      this.label4.TabIndex = 45;
      this.label4.Text = "日记账账面余额：";
      // 
      // cboZt
      // 
      this.cboZt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboZt.FormattingEnabled = true;
      this.cboZt.Location = new System.Drawing.Point(298, 47);
      this.cboZt.Name = "cboZt";
      this.cboZt.Size = new System.Drawing.Size(96, 20);
      this.cboZt.TabIndex = 42;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(262, 51);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(41, 12);
      this.label2.TabIndex = 41;
      this.label2.Text = "状态：";
      // 
      // cboSubjectList
      // 
      this.cboSubjectList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboSubjectList.FormattingEnabled = true;
      this.cboSubjectList.Location = new System.Drawing.Point(76, 47);
      this.cboSubjectList.Name = "cboSubjectList";
      this.cboSubjectList.Size = new System.Drawing.Size(171, 20);
      this.cboSubjectList.TabIndex = 34;
      // 
      // datEnd
      // 
      this.datEnd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.datEnd.Location = new System.Drawing.Point(811, 4);
      this.datEnd.Name = "datEnd";
      this.datEnd.Size = new System.Drawing.Size(117, 20);
      this.datEnd.TabIndex = 31;
      this.datEnd.Visible = false;
      // 
      // datStart
      // 
      this.datStart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.datStart.Location = new System.Drawing.Point(668, 4);
      this.datStart.Name = "datStart";
      this.datStart.Size = new System.Drawing.Size(114, 20);
      this.datStart.TabIndex = 30;
      this.datStart.Visible = false;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(788, 8);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(17, 12);
      this.label3.TabIndex = 29;
      this.label3.Text = "至";
      this.label3.Visible = false;
      // 
      // lblDate
      // 
      this.lblDate.AutoSize = true;
      this.lblDate.Location = new System.Drawing.Point(592, 8);
      this.lblDate.Name = "lblDate";
      this.lblDate.Size = new System.Drawing.Size(77, 12);
      this.lblDate.TabIndex = 27;
      this.lblDate.Text = "日期范围自：";
      this.lblDate.Visible = false;
      // 
      // lblSubject
      // 
      this.lblSubject.AutoSize = true;
      this.lblSubject.Location = new System.Drawing.Point(9, 51);
      this.lblSubject.Name = "lblSubject";
      this.lblSubject.Size = new System.Drawing.Size(65, 12);
      this.lblSubject.TabIndex = 28;
      this.lblSubject.Text = "银行科目：";
      // 
      // labjedw
      // 
      this.labjedw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.labjedw.AutoSize = true;
      this.labjedw.ForeColor = System.Drawing.Color.Blue;
      this.labjedw.Location = new System.Drawing.Point(921, 51);
      this.labjedw.Name = "labjedw";
      this.labjedw.Size = new System.Drawing.Size(77, 12);
      this.labjedw.TabIndex = 16;
      this.labjedw.Text = "金额单位：元";
      // 
      // lblTitle
      // 
      this.lblTitle.AutoSize = true;
      this.lblTitle.BackColor = System.Drawing.Color.Beige;
      this.lblTitle.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.lblTitle.ForeColor = System.Drawing.Color.MediumBlue;
      this.lblTitle.Location = new System.Drawing.Point(364, 17);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblTitle.Size = new System.Drawing.Size(134, 21);
      this.lblTitle.TabIndex = 0;
      this.lblTitle.Text = "银 行 对 账";
      this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // panel5
      // 
      this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel5.Controls.Add(this.label8);
      this.panel5.Controls.Add(this.label7);
      this.panel5.Controls.Add(this.lbCredDai);
      this.panel5.Controls.Add(this.lbCredJie);
      this.panel5.Controls.Add(this.lbStateDai);
      this.panel5.Controls.Add(this.lbStateJie);
      this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel5.Location = new System.Drawing.Point(0, 567);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(1008, 60);
      this.panel5.TabIndex = 7;
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(555, 15);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(65, 12);
      this.label8.TabIndex = 7;
      this.label8.Text = "对帐单合计";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(52, 15);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(65, 12);
      this.label7.TabIndex = 6;
      this.label7.Text = "日记帐合计";
      // 
      // lbCredDai
      // 
      this.lbCredDai.AutoSize = true;
      this.lbCredDai.Location = new System.Drawing.Point(290, 37);
      this.lbCredDai.Name = "lbCredDai";
      this.lbCredDai.Size = new System.Drawing.Size(65, 12);
      this.lbCredDai.TabIndex = 5;
      this.lbCredDai.Text = "贷方合计：";
      // 
      // lbCredJie
      // 
      this.lbCredJie.AutoSize = true;
      this.lbCredJie.Location = new System.Drawing.Point(52, 37);
      this.lbCredJie.Name = "lbCredJie";
      this.lbCredJie.Size = new System.Drawing.Size(65, 12);
      this.lbCredJie.TabIndex = 4;
      this.lbCredJie.Text = "借方合计：";
      // 
      // lbStateDai
      // 
      this.lbStateDai.AutoSize = true;
      this.lbStateDai.Location = new System.Drawing.Point(793, 37);
      this.lbStateDai.Name = "lbStateDai";
      this.lbStateDai.Size = new System.Drawing.Size(65, 12);
      this.lbStateDai.TabIndex = 3;
      this.lbStateDai.Text = "贷方合计：";
      // 
      // lbStateJie
      // 
      this.lbStateJie.AutoSize = true;
      this.lbStateJie.Location = new System.Drawing.Point(555, 37);
      this.lbStateJie.Name = "lbStateJie";
      this.lbStateJie.Size = new System.Drawing.Size(65, 12);
      this.lbStateJie.TabIndex = 2;
      this.lbStateJie.Text = "借方合计：";
      // 
      // FMMDIRootForm_Fill_Panel
      // 
      this.FMMDIRootForm_Fill_Panel.Controls.Add(this.splitContainer1);
      this.FMMDIRootForm_Fill_Panel.Controls.Add(this.panel5);
      this.FMMDIRootForm_Fill_Panel.Controls.Add(this.panel2);
      this.FMMDIRootForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
      this.FMMDIRootForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.FMMDIRootForm_Fill_Panel.Location = new System.Drawing.Point(0, 39);
      this.FMMDIRootForm_Fill_Panel.Name = "FMMDIRootForm_Fill_Panel";
      this.FMMDIRootForm_Fill_Panel.Size = new System.Drawing.Size(1008, 627);
      this.FMMDIRootForm_Fill_Panel.TabIndex = 0;
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.Location = new System.Drawing.Point(0, 89);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.grdCredense);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.grdStateMent);
      this.splitContainer1.Size = new System.Drawing.Size(1008, 478);
      this.splitContainer1.SplitterDistance = 223;
      this.splitContainer1.TabIndex = 8;
      // 
      // grdCredense
      // 
      this.grdCredense.About = "3.0.2007.2005";
      this.grdCredense.AccessibleDescription = "grdCredense, grdStateMentView, Row 0, Column 0, ";
      this.grdCredense.BackColor = System.Drawing.SystemColors.Control;
      this.grdCredense.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grdCredense.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
      this.grdCredense.Location = new System.Drawing.Point(0, 0);
      this.grdCredense.Name = "grdCredense";
      this.grdCredense.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.grdCredense.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdCredenseView});
      this.grdCredense.Size = new System.Drawing.Size(1008, 223);
      this.grdCredense.TabIndex = 11;
      this.grdCredense.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
      // 
      // grdCredenseView
      // 
      this.grdCredenseView.Reset();
      this.grdCredenseView.SheetName = "grdStateMentView";
      // Formulas and custom names must be loaded with R1C1 reference style
      this.grdCredenseView.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
      this.grdCredenseView.ColumnCount = 8;
      this.grdCredenseView.RowCount = 3;
      this.grdCredenseView.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.grdCredenseView.ColumnHeader.Cells.Get(0, 0).Value = "选择";
      this.grdCredenseView.ColumnHeader.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdCredenseView.ColumnHeader.Cells.Get(0, 1).Value = "标志";
      this.grdCredenseView.ColumnHeader.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.grdCredenseView.ColumnHeader.Cells.Get(0, 2).Value = "日期";
      this.grdCredenseView.ColumnHeader.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdCredenseView.ColumnHeader.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.grdCredenseView.ColumnHeader.Cells.Get(0, 3).Value = "凭证号";
      this.grdCredenseView.ColumnHeader.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdCredenseView.ColumnHeader.Cells.Get(0, 4).Value = "摘要";
      this.grdCredenseView.ColumnHeader.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.grdCredenseView.ColumnHeader.Cells.Get(0, 5).Value = "借方金额";
      this.grdCredenseView.ColumnHeader.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdCredenseView.ColumnHeader.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.grdCredenseView.ColumnHeader.Cells.Get(0, 6).Value = "贷方金额";
      this.grdCredenseView.ColumnHeader.Cells.Get(0, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdCredenseView.ColumnHeader.Cells.Get(0, 7).Value = "原始单据号";
      this.grdCredenseView.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
      this.grdCredenseView.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
      this.grdCredenseView.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
      this.grdCredenseView.Columns.Get(0).CellType = checkBoxCellType1;
      this.grdCredenseView.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
      this.grdCredenseView.Columns.Get(0).Label = "选择";
      this.grdCredenseView.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdCredenseView.Columns.Get(0).Width = 23F;
      this.grdCredenseView.Columns.Get(1).Label = "标志";
      this.grdCredenseView.Columns.Get(1).Locked = true;
      this.grdCredenseView.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdCredenseView.Columns.Get(1).Width = 36F;
      this.grdCredenseView.Columns.Get(2).CellType = textCellType2;
      this.grdCredenseView.Columns.Get(2).Label = "日期";
      this.grdCredenseView.Columns.Get(2).Locked = true;
      this.grdCredenseView.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdCredenseView.Columns.Get(2).Width = 85F;
      this.grdCredenseView.Columns.Get(3).CellType = textCellType3;
      this.grdCredenseView.Columns.Get(3).Label = "凭证号";
      this.grdCredenseView.Columns.Get(3).Locked = true;
      this.grdCredenseView.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdCredenseView.Columns.Get(3).Width = 90F;
      this.grdCredenseView.Columns.Get(4).Label = "摘要";
      this.grdCredenseView.Columns.Get(4).Locked = true;
      this.grdCredenseView.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdCredenseView.Columns.Get(4).Width = 140F;
      numberCellType1.MaximumValue = 999999999999.99D;
      numberCellType1.MinimumValue = -999999999999.99D;
      this.grdCredenseView.Columns.Get(5).CellType = numberCellType1;
      this.grdCredenseView.Columns.Get(5).Label = "借方金额";
      this.grdCredenseView.Columns.Get(5).Locked = true;
      this.grdCredenseView.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdCredenseView.Columns.Get(5).Width = 100F;
      numberCellType2.MaximumValue = 999999999999.99D;
      numberCellType2.MinimumValue = -999999999999.99D;
      this.grdCredenseView.Columns.Get(6).CellType = numberCellType2;
      this.grdCredenseView.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
      this.grdCredenseView.Columns.Get(6).Label = "贷方金额";
      this.grdCredenseView.Columns.Get(6).Locked = true;
      this.grdCredenseView.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdCredenseView.Columns.Get(6).Width = 100F;
      this.grdCredenseView.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
      this.grdCredenseView.Columns.Get(7).Label = "原始单据号";
      this.grdCredenseView.Columns.Get(7).Locked = true;
      this.grdCredenseView.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdCredenseView.Columns.Get(7).Width = 100F;
      this.grdCredenseView.DataAutoCellTypes = false;
      this.grdCredenseView.DataAutoHeadings = false;
      this.grdCredenseView.DataAutoSizeColumns = false;
      this.grdCredenseView.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
      this.grdCredenseView.RowHeader.Columns.Default.Resizable = false;
      this.grdCredenseView.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
      this.grdCredenseView.RowHeader.Columns.Get(0).Width = 38F;
      this.grdCredenseView.RowHeader.DefaultStyle.Parent = "HeaderDefault";
      this.grdCredenseView.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
      this.grdCredenseView.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
      this.grdCredenseView.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
      this.grdCredenseView.SheetCornerStyle.Parent = "HeaderDefault";
      this.grdCredenseView.VisualStyles = FarPoint.Win.VisualStyles.Off;
      // Formulas and custom names must be loaded with R1C1 reference style
      this.grdCredenseView.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
      // 
      // grdStateMent
      // 
      this.grdStateMent.About = "3.0.2007.2005";
      this.grdStateMent.AccessibleDescription = "grdStateMent, grdStateMentView, Row 0, Column 0, ";
      this.grdStateMent.BackColor = System.Drawing.SystemColors.Control;
      this.grdStateMent.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grdStateMent.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
      this.grdStateMent.Location = new System.Drawing.Point(0, 0);
      this.grdStateMent.Name = "grdStateMent";
      this.grdStateMent.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.grdStateMent.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdStateMentView});
      this.grdStateMent.Size = new System.Drawing.Size(1008, 251);
      this.grdStateMent.TabIndex = 12;
      this.grdStateMent.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
      // 
      // grdStateMentView
      // 
      this.grdStateMentView.Reset();
      this.grdStateMentView.SheetName = "grdStateMentView";
      // Formulas and custom names must be loaded with R1C1 reference style
      this.grdStateMentView.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
      this.grdStateMentView.ColumnCount = 8;
      this.grdStateMentView.RowCount = 3;
      this.grdStateMentView.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.grdStateMentView.ColumnHeader.Cells.Get(0, 0).Value = "选择";
      this.grdStateMentView.ColumnHeader.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdStateMentView.ColumnHeader.Cells.Get(0, 1).Value = "标志";
      this.grdStateMentView.ColumnHeader.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.grdStateMentView.ColumnHeader.Cells.Get(0, 2).Value = "日期";
      this.grdStateMentView.ColumnHeader.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdStateMentView.ColumnHeader.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.grdStateMentView.ColumnHeader.Cells.Get(0, 3).Value = "对账单号";
      this.grdStateMentView.ColumnHeader.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdStateMentView.ColumnHeader.Cells.Get(0, 4).Value = "摘要";
      this.grdStateMentView.ColumnHeader.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.grdStateMentView.ColumnHeader.Cells.Get(0, 5).Value = "借方金额";
      this.grdStateMentView.ColumnHeader.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdStateMentView.ColumnHeader.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.grdStateMentView.ColumnHeader.Cells.Get(0, 6).Value = "贷方金额";
      this.grdStateMentView.ColumnHeader.Cells.Get(0, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdStateMentView.ColumnHeader.Cells.Get(0, 7).Value = "原始单据号";
      this.grdStateMentView.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
      this.grdStateMentView.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
      this.grdStateMentView.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
      this.grdStateMentView.Columns.Get(0).CellType = checkBoxCellType2;
      this.grdStateMentView.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
      this.grdStateMentView.Columns.Get(0).Label = "选择";
      this.grdStateMentView.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdStateMentView.Columns.Get(0).Width = 23F;
      this.grdStateMentView.Columns.Get(1).Label = "标志";
      this.grdStateMentView.Columns.Get(1).Locked = true;
      this.grdStateMentView.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdStateMentView.Columns.Get(1).Width = 36F;
      this.grdStateMentView.Columns.Get(2).CellType = textCellType4;
      this.grdStateMentView.Columns.Get(2).Label = "日期";
      this.grdStateMentView.Columns.Get(2).Locked = true;
      this.grdStateMentView.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdStateMentView.Columns.Get(2).Width = 85F;
      this.grdStateMentView.Columns.Get(3).CellType = textCellType5;
      this.grdStateMentView.Columns.Get(3).Label = "对账单号";
      this.grdStateMentView.Columns.Get(3).Locked = true;
      this.grdStateMentView.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdStateMentView.Columns.Get(3).Width = 90F;
      this.grdStateMentView.Columns.Get(4).Label = "摘要";
      this.grdStateMentView.Columns.Get(4).Locked = true;
      this.grdStateMentView.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdStateMentView.Columns.Get(4).Width = 140F;
      numberCellType3.MaximumValue = 999999999999.99D;
      numberCellType3.MinimumValue = -999999999999.99D;
      this.grdStateMentView.Columns.Get(5).CellType = numberCellType3;
      this.grdStateMentView.Columns.Get(5).Label = "借方金额";
      this.grdStateMentView.Columns.Get(5).Locked = true;
      this.grdStateMentView.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdStateMentView.Columns.Get(5).Width = 100F;
      numberCellType4.MaximumValue = 999999999999.99D;
      numberCellType4.MinimumValue = -999999999999.99D;
      this.grdStateMentView.Columns.Get(6).CellType = numberCellType4;
      this.grdStateMentView.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
      this.grdStateMentView.Columns.Get(6).Label = "贷方金额";
      this.grdStateMentView.Columns.Get(6).Locked = true;
      this.grdStateMentView.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdStateMentView.Columns.Get(6).Width = 100F;
      this.grdStateMentView.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
      this.grdStateMentView.Columns.Get(7).Label = "原始单据号";
      this.grdStateMentView.Columns.Get(7).Locked = true;
      this.grdStateMentView.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.grdStateMentView.Columns.Get(7).Width = 100F;
      this.grdStateMentView.DataAutoCellTypes = false;
      this.grdStateMentView.DataAutoHeadings = false;
      this.grdStateMentView.DataAutoSizeColumns = false;
      this.grdStateMentView.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
      this.grdStateMentView.RowHeader.Columns.Default.Resizable = false;
      this.grdStateMentView.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
      this.grdStateMentView.RowHeader.Columns.Get(0).Width = 38F;
      this.grdStateMentView.RowHeader.DefaultStyle.Parent = "HeaderDefault";
      this.grdStateMentView.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
      this.grdStateMentView.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
      this.grdStateMentView.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
      this.grdStateMentView.SheetCornerStyle.Parent = "HeaderDefault";
      this.grdStateMentView.VisualStyles = FarPoint.Win.VisualStyles.Off;
      // Formulas and custom names must be loaded with R1C1 reference style
      this.grdStateMentView.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
      // 
      // FMBankBillReconciliationForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.ClientSize = new System.Drawing.Size(1008, 666);
      this.Controls.Add(this.FMMDIRootForm_Fill_Panel);
      this.Controls.Add(this.tsToolStrip);
      this.Name = "FMBankBillReconciliationForm";
      this.Text = "银行对账";
      this.Load += new System.EventHandler(this.FMBankBillReconciliationForm_Load);
      this.tsToolStrip.ResumeLayout(false);
      this.tsToolStrip.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.panel5.ResumeLayout(false);
      this.panel5.PerformLayout();
      this.FMMDIRootForm_Fill_Panel.ResumeLayout(false);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.grdCredense)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdCredenseView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdStateMent)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdStateMentView)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.ImageList imageList;

    /// <summary>
    /// 工具栏
    /// </summary>
    public System.Windows.Forms.ToolStrip tsToolStrip;

    /// <summary>
    /// 对账按钮
    /// </summary>
    public System.Windows.Forms.ToolStripButton 对账;

    /// <summary>
    /// 手工按钮
    /// </summary>
    public System.Windows.Forms.ToolStripButton 手工;

    /// <summary>
    /// 检查按钮
    /// </summary>
    public System.Windows.Forms.ToolStripButton 检查;

    /// <summary>
    /// toolStripSeparator1
    /// </summary>
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

    /// <summary>
    /// 保存按钮
    /// </summary>
    public System.Windows.Forms.ToolStripButton 保存;
    
    /// <summary>
    /// 取消按钮
    /// </summary>
    public System.Windows.Forms.ToolStripButton 取消;

    /// <summary>
    /// toolStripSeparator2
    /// </summary>
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

    /// <summary>
    /// 刷新按钮
    /// </summary>
    public System.Windows.Forms.ToolStripButton 刷新;

    /// <summary>
    /// toolStripSeparator4
    /// </summary>
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;

    /// <summary>
    /// 帮助按钮
    /// </summary>
    public System.Windows.Forms.ToolStripButton 帮助;
    
    /// <summary>
    /// 关闭按钮
    /// </summary>
    public System.Windows.Forms.ToolStripButton 关闭;

    /// <summary>
    /// 设置按钮
    /// </summary>
    public System.Windows.Forms.ToolStripButton 设置;

    /// <summary>
    /// panel2
    /// </summary>
    public System.Windows.Forms.Panel panel2;

    /// <summary>
    /// txtBankInitValue
    /// </summary>
    internal System.Windows.Forms.TextBox txtBankInitValue;

    /// <summary>
    /// label1
    /// </summary>
    public System.Windows.Forms.Label label1;

    /// <summary>
    /// txtBillInitValue
    /// </summary>
    internal System.Windows.Forms.TextBox txtBillInitValue;

    /// <summary>
    /// label4
    /// </summary>
    public System.Windows.Forms.Label label4;

    /// <summary>
    /// cboZt
    /// </summary>
    public ComboBoxControl cboZt;

    /// <summary>
    /// label2
    /// </summary>
    public System.Windows.Forms.Label label2;

    /// <summary>
    /// cboSubjectList
    /// </summary>
    public ComboBoxControl cboSubjectList;

    /// <summary>
    /// datEnd
    /// </summary>
    public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datEnd;

    /// <summary>
    /// datStart
    /// </summary>
    public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datStart;

    /// <summary>
    /// label3
    /// </summary>
    public System.Windows.Forms.Label label3;

    /// <summary>
    /// lblDate
    /// </summary>
    public System.Windows.Forms.Label lblDate;

    /// <summary>
    /// lblSubject
    /// </summary>
    public System.Windows.Forms.Label lblSubject;

    /// <summary>
    /// 金额单位:元 lable
    /// </summary>
    internal System.Windows.Forms.Label labjedw;

    /// <summary>
    /// lblTitle
    /// </summary>
    public System.Windows.Forms.Label lblTitle;

    /// <summary>
    /// panel5
    /// </summary>
    private System.Windows.Forms.Panel panel5;

    /// <summary>
    /// label8
    /// </summary>
    private System.Windows.Forms.Label label8;

    /// <summary>
    /// label7
    /// </summary>
    private System.Windows.Forms.Label label7;

    /// <summary>
    /// lbCredDai
    /// </summary>
    internal System.Windows.Forms.Label lbCredDai;

    /// <summary>
    /// lbCredJie
    /// </summary>
    internal System.Windows.Forms.Label lbCredJie;

    /// <summary>
    /// lbStateDai
    /// </summary>
    internal System.Windows.Forms.Label lbStateDai;

    /// <summary>
    /// lbStateJie
    /// </summary>
    internal System.Windows.Forms.Label lbStateJie;

    /// <summary>
    /// FMMDIRootForm_Fill_Panel
    /// </summary>
    public System.Windows.Forms.Panel FMMDIRootForm_Fill_Panel;

    /// <summary>
    /// 分割面板
    /// </summary>
    private System.Windows.Forms.SplitContainer splitContainer1;

    /// <summary>
    /// grdCredense
    /// </summary>
    public FarPoint.Win.Spread.FpSpread grdCredense;

    /// <summary>
    /// grdCredenseView
    /// </summary>
    internal FarPoint.Win.Spread.SheetView grdCredenseView;

    /// <summary>
    /// grdStateMent
    /// </summary>
    public FarPoint.Win.Spread.FpSpread grdStateMent;

    /// <summary>
    /// grdStateMentView
    /// </summary>
    internal FarPoint.Win.Spread.SheetView grdStateMentView;
  }
}
