/*
 * Builds a bank journal window: a toolbar, a header panel with bank-subject and status pickers, a
 * read-only balance box and hidden date-range pickers, an 11-column grid, and a footer with debit
 * and credit total labels. The constructor only runs InitializeComponent, and the one behaviour
 * defined here keeps the first toolbar separator's visibility in step with the 保存 button. Most
 * controls are public or internal fields, so code outside this class can fill and drive them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LANDANEX.FM.UI.BasicForm;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace LANDANEX.FM.UI.Credense.BankBill.Forms
{
    /// <summary>
    /// 银行日记账窗口
    /// </summary>
    internal class FMBankBillCredenseForm : FMMDIRootForm
    {
        /// <summary>
        /// Owns imageList, so the Dispose override releases the image list with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel FMMDIRootForm_Fill_Panel;
        public System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Label lblTitle;
        internal System.Windows.Forms.Label labjedw;
        public LANDANEX.FM.PlatTools.Control.ComboBoxControl cboSubjectList;
        /// <summary>
        /// datStart, datEnd, label3 and lblDate all start hidden, so the date-range row is not
        /// shown by default.
        /// </summary>
        public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datEnd;
        public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datStart;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lblDate;
        public System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.ImageList imageList;
        public LANDANEX.FM.PlatTools.Control.ComboBoxControl cboZt;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txtBillInitValue;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Hosts the single sheet grdReport, where selection is one whole row at a time.
        /// </summary>
        public FarPoint.Win.Spread.FpSpread grdCredense;
        /// <summary>
        /// Columns 7 and 8 accept amounts only from -999999999999.99 to 999999999999.99, and column
        /// 9 starts hidden.
        /// </summary>
        internal FarPoint.Win.Spread.SheetView grdReport;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Label lbDai;
        internal System.Windows.Forms.Label lbJie;
        public System.Windows.Forms.ToolStrip tsToolStrip;
        public System.Windows.Forms.ToolStripButton 新建;
        public System.Windows.Forms.ToolStripButton 修改;
        public System.Windows.Forms.ToolStripButton 删除;
        public System.Windows.Forms.ToolStripButton 全删;
        /// <summary>
        /// Sits between 全删 and 保存, and 保存_VisibleChanged shows or hides it.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripButton 保存;
        public System.Windows.Forms.ToolStripButton 取消;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.ToolStripButton 刷新;
        public System.Windows.Forms.ToolStripButton 装载;
        public System.Windows.Forms.ToolStripButton 导出;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.ToolStripButton 帮助;
        public System.Windows.Forms.ToolStripButton 清空;
        public System.Windows.Forms.ToolStripButton 关闭;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

        #region 构造

        /// <summary>
        /// 构造
        /// </summary>
        public FMBankBillCredenseForm()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Looks 保存 up by the item name "保存", so that name must stay in step with the Name set in
        /// InitializeComponent, or the lookup finds no item.
        /// </summary>
        private void 保存_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.tsToolStrip.Items["保存"].Visible)
            {
                this.toolStripSeparator1.Visible = false;
            }
            else
            {
                this.toolStripSeparator1.Visible = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are docked in reverse order of adding, so panel2 (top) and panel1 (bottom)
        /// claim their space first and panel3 fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMBankBillCredenseForm));
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.DateTimeCellType dateTimeCellType1 = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.FMMDIRootForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grdCredense = new FarPoint.Win.Spread.FpSpread();
            this.grdReport = new FarPoint.Win.Spread.SheetView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbDai = new System.Windows.Forms.Label();
            this.lbJie = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtBillInitValue = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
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
            this.tsToolStrip = new System.Windows.Forms.ToolStrip();
            this.新建 = new System.Windows.Forms.ToolStripButton();
            this.修改 = new System.Windows.Forms.ToolStripButton();
            this.删除 = new System.Windows.Forms.ToolStripButton();
            this.全删 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.保存 = new System.Windows.Forms.ToolStripButton();
            this.取消 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.刷新 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.装载 = new System.Windows.Forms.ToolStripButton();
            this.导出 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.帮助 = new System.Windows.Forms.ToolStripButton();
            this.清空 = new System.Windows.Forms.ToolStripButton();
            this.关闭 = new System.Windows.Forms.ToolStripButton();
            this.FMMDIRootForm_Fill_Panel.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCredense)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdReport)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tsToolStrip.SuspendLayout();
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
            // FMMDIRootForm_Fill_Panel
            // 
            this.FMMDIRootForm_Fill_Panel.Controls.Add(this.panel3);
            this.FMMDIRootForm_Fill_Panel.Controls.Add(this.panel1);
            this.FMMDIRootForm_Fill_Panel.Controls.Add(this.panel2);
            this.FMMDIRootForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FMMDIRootForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FMMDIRootForm_Fill_Panel.Location = new System.Drawing.Point(0, 39);
            this.FMMDIRootForm_Fill_Panel.Name = "FMMDIRootForm_Fill_Panel";
            this.FMMDIRootForm_Fill_Panel.Size = new System.Drawing.Size(1008, 627);
            this.FMMDIRootForm_Fill_Panel.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.grdCredense);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 89);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1008, 478);
            this.panel3.TabIndex = 10;
            // 
            // grdCredense
            // 
            this.grdCredense.About = "3.0.2007.2005";
            this.grdCredense.AccessibleDescription = "grdCredense, Sheet1, Row 0, Column 0, ";
            this.grdCredense.BackColor = System.Drawing.SystemColors.Control;
            this.grdCredense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCredense.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdCredense.Location = new System.Drawing.Point(0, 0);
            this.grdCredense.Name = "grdCredense";
            this.grdCredense.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grdCredense.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdReport});
            this.grdCredense.Size = new System.Drawing.Size(1008, 478);
            this.grdCredense.TabIndex = 9;
            this.grdCredense.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // grdReport
            // 
            this.grdReport.Reset();
            this.grdReport.SheetName = "Sheet1";
            this.grdReport.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdReport.ColumnCount = 11;
            this.grdReport.RowCount = 3;
            this.grdReport.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 0).Value = "流水号";
            this.grdReport.ColumnHeader.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 1).Value = "标志";
            this.grdReport.ColumnHeader.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 2).Value = "日期";
            this.grdReport.ColumnHeader.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 3).Value = "会计期间";
            this.grdReport.ColumnHeader.Cells.Get(0, 4).Value = "凭证号";
            this.grdReport.ColumnHeader.Cells.Get(0, 5).Value = "分录号";
            this.grdReport.ColumnHeader.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 6).Value = "摘要";
            this.grdReport.ColumnHeader.Cells.Get(0, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 7).Value = "借方金额";
            this.grdReport.ColumnHeader.Cells.Get(0, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 8).Value = "贷方金额";
            this.grdReport.ColumnHeader.Cells.Get(0, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.ColumnHeader.Cells.Get(0, 9).Value = "余额";
            this.grdReport.ColumnHeader.Cells.Get(0, 10).Value = "原始单据号";
            this.grdReport.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.grdReport.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.grdReport.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.grdReport.Columns.Get(0).CellType = textCellType1;
            this.grdReport.Columns.Get(0).Label = "流水号";
            this.grdReport.Columns.Get(0).Locked = true;
            this.grdReport.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.Columns.Get(0).Width = 37F;
            this.grdReport.Columns.Get(1).Label = "标志";
            this.grdReport.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.Columns.Get(1).Width = 51F;
            dateTimeCellType1.Calendar = ((System.Globalization.Calendar)(resources.GetObject("dateTimeCellType1.Calendar")));
            dateTimeCellType1.CalendarDayFont = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dateTimeCellType1.CalendarSurroundingDaysColor = System.Drawing.SystemColors.GrayText;
            dateTimeCellType1.DateDefault = new System.DateTime(2008, 4, 5, 11, 27, 41, 0);
            dateTimeCellType1.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
            dateTimeCellType1.EditorValue = FarPoint.Win.Spread.CellType.DateTimeEditorValue.DateTime;
            dateTimeCellType1.TimeDefault = new System.DateTime(2008, 4, 5, 11, 27, 41, 0);
            dateTimeCellType1.UserDefinedFormat = "yyyy-MM-dd";
            this.grdReport.Columns.Get(2).CellType = dateTimeCellType1;
            this.grdReport.Columns.Get(2).Label = "日期";
            this.grdReport.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.Columns.Get(2).Width = 78F;
            this.grdReport.Columns.Get(3).Label = "会计期间";
            this.grdReport.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.Columns.Get(3).Width = 71F;
            textCellType2.MaxLength = 8;
            this.grdReport.Columns.Get(4).CellType = textCellType2;
            this.grdReport.Columns.Get(4).Label = "凭证号";
            this.grdReport.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.Columns.Get(5).Label = "分录号";
            this.grdReport.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            textCellType3.MaxLength = 50;
            this.grdReport.Columns.Get(6).CellType = textCellType3;
            this.grdReport.Columns.Get(6).Label = "摘要";
            this.grdReport.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.Columns.Get(6).Width = 105F;
            numberCellType1.MaximumValue = 999999999999.99D;
            numberCellType1.MinimumValue = -999999999999.99D;
            this.grdReport.Columns.Get(7).CellType = numberCellType1;
            this.grdReport.Columns.Get(7).Label = "借方金额";
            this.grdReport.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.Columns.Get(7).Width = 105F;
            numberCellType2.MaximumValue = 999999999999.99D;
            numberCellType2.MinimumValue = -999999999999.99D;
            this.grdReport.Columns.Get(8).CellType = numberCellType2;
            this.grdReport.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.grdReport.Columns.Get(8).Label = "贷方金额";
            this.grdReport.Columns.Get(8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.Columns.Get(8).Width = 94F;
            this.grdReport.Columns.Get(9).CellType = numberCellType3;
            this.grdReport.Columns.Get(9).Label = "余额";
            this.grdReport.Columns.Get(9).Visible = false;
            this.grdReport.Columns.Get(9).Width = 97F;
            this.grdReport.Columns.Get(10).Label = "原始单据号";
            this.grdReport.Columns.Get(10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdReport.Columns.Get(10).Width = 79F;
            this.grdReport.DataAutoCellTypes = false;
            this.grdReport.DataAutoHeadings = false;
            this.grdReport.DataAutoSizeColumns = false;
            this.grdReport.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.grdReport.RowHeader.Columns.Default.Resizable = false;
            this.grdReport.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.grdReport.RowHeader.Columns.Get(0).Width = 38F;
            this.grdReport.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.grdReport.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.grdReport.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.grdReport.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.grdReport.SheetCornerStyle.Parent = "HeaderDefault";
            this.grdReport.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdReport.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbDai);
            this.panel1.Controls.Add(this.lbJie);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 567);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1008, 60);
            this.panel1.TabIndex = 9;
            // 
            // lbDai
            // 
            this.lbDai.AutoSize = true;
            this.lbDai.Location = new System.Drawing.Point(314, 22);
            this.lbDai.Name = "lbDai";
            this.lbDai.Size = new System.Drawing.Size(65, 12);
            this.lbDai.TabIndex = 1;
            this.lbDai.Text = "贷方合计：";
            // 
            // lbJie
            // 
            this.lbJie.AutoSize = true;
            this.lbJie.Location = new System.Drawing.Point(76, 22);
            this.lbJie.Name = "lbJie";
            this.lbJie.Size = new System.Drawing.Size(65, 12);
            this.lbJie.TabIndex = 0;
            this.lbJie.Text = "借方合计：";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Beige;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.txtBillInitValue);
            this.panel2.Controls.Add(this.label1);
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
            // txtBillInitValue
            // 
            this.txtBillInitValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBillInitValue.Location = new System.Drawing.Point(796, 47);
            this.txtBillInitValue.Name = "txtBillInitValue";
            this.txtBillInitValue.ReadOnly = true;
            this.txtBillInitValue.Size = new System.Drawing.Size(119, 21);
            this.txtBillInitValue.TabIndex = 42;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(699, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 41;
            this.label1.Text = "日记账账面余额：";
            // 
            // cboZt
            // 
            this.cboZt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboZt.FormattingEnabled = true;
            this.cboZt.Location = new System.Drawing.Point(257, 47);
            this.cboZt.Name = "cboZt";
            this.cboZt.Size = new System.Drawing.Size(96, 20);
            this.cboZt.TabIndex = 40;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(221, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 39;
            this.label2.Text = "状态：";
            // 
            // cboSubjectList
            // 
            this.cboSubjectList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSubjectList.FormattingEnabled = true;
            this.cboSubjectList.Location = new System.Drawing.Point(76, 47);
            this.cboSubjectList.Name = "cboSubjectList";
            this.cboSubjectList.Size = new System.Drawing.Size(137, 20);
            this.cboSubjectList.TabIndex = 34;
            // 
            // datEnd
            // 
            this.datEnd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datEnd.Location = new System.Drawing.Point(579, 47);
            this.datEnd.Name = "datEnd";
            this.datEnd.Size = new System.Drawing.Size(117, 20);
            this.datEnd.TabIndex = 31;
            this.datEnd.Visible = false;
            // 
            // datStart
            // 
            this.datStart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datStart.Location = new System.Drawing.Point(437, 47);
            this.datStart.Name = "datStart";
            this.datStart.Size = new System.Drawing.Size(114, 20);
            this.datStart.TabIndex = 30;
            this.datStart.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(556, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 29;
            this.label3.Text = "至";
            this.label3.Visible = false;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(360, 51);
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
            this.lblTitle.Size = new System.Drawing.Size(168, 21);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "银 行 日 记 账";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tsToolStrip
            // 
            this.tsToolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
            this.tsToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建,
            this.修改,
            this.删除,
            this.全删,
            this.toolStripSeparator1,
            this.保存,
            this.取消,
            this.toolStripSeparator2,
            this.刷新,
            this.toolStripSeparator4,
            this.装载,
            this.导出,
            this.toolStripSeparator3,
            this.帮助,
            this.清空,
            this.关闭});
            this.tsToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.tsToolStrip.Name = "tsToolStrip";
            this.tsToolStrip.Size = new System.Drawing.Size(1008, 39);
            this.tsToolStrip.TabIndex = 8;
            this.tsToolStrip.Text = "toolStrip1";
            // 
            // 新建
            // 
            this.新建.AutoSize = false;
            this.新建.Image = Resource.ADD_16;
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
            this.修改.Image = Resource.Edit;
            this.修改.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.修改.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.修改.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.修改.Name = "修改";
            this.修改.Size = new System.Drawing.Size(36, 36);
            this.修改.Text = "修改";
            this.修改.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.修改.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 删除
            // 
            this.删除.AutoSize = false;
            this.删除.Image = Resource.delete_16;
            this.删除.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.删除.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.删除.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.删除.Name = "删除";
            this.删除.Size = new System.Drawing.Size(36, 36);
            this.删除.Text = "删除";
            this.删除.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.删除.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 全删
            // 
            this.全删.AutoSize = false;
            this.全删.Image = Resource.shopping_cart_16;
            this.全删.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.全删.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.全删.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.全删.Name = "全删";
            this.全删.Size = new System.Drawing.Size(36, 36);
            this.全删.Text = "全删";
            this.全删.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.全删.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // 保存
            // 
            this.保存.AutoSize = false;
            this.保存.Image = Resource.SAVE_16;
            this.保存.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.保存.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.保存.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.保存.Name = "保存";
            this.保存.Size = new System.Drawing.Size(36, 36);
            this.保存.Text = "保存";
            this.保存.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.保存.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.保存.VisibleChanged += new System.EventHandler(this.保存_VisibleChanged);
            // 
            // 取消
            // 
            this.取消.AutoSize = false;
            this.取消.Image = Resource.UNDO_16;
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
            // 刷新
            // 
            this.刷新.AutoSize = false;
            this.刷新.Image = Resource.refresh_16;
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
            // 装载
            // 
            this.装载.AutoSize = false;
            this.装载.Image = Resource.import_16;
            this.装载.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.装载.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.装载.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.装载.Name = "装载";
            this.装载.Size = new System.Drawing.Size(36, 36);
            this.装载.Text = "装载";
            this.装载.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.装载.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 导出
            // 
            this.导出.AutoSize = false;
            this.导出.Image = Resource.arrow_forward_16;
            this.导出.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.导出.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.导出.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.导出.Name = "导出";
            this.导出.Size = new System.Drawing.Size(36, 36);
            this.导出.Text = "导出";
            this.导出.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.导出.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // 帮助
            // 
            this.帮助.AutoSize = false;
            this.帮助.Image = Resource.HELP_16;
            this.帮助.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.帮助.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.帮助.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.帮助.Name = "帮助";
            this.帮助.Size = new System.Drawing.Size(36, 36);
            this.帮助.Text = "帮助";
            this.帮助.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.帮助.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // 清空
            // 
            this.清空.AutoSize = false;
            this.清空.Image = Resource.CLOSE_16;
            this.清空.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.清空.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.清空.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.清空.Name = "清空";
            this.清空.Size = new System.Drawing.Size(36, 36);
            this.清空.Text = "清空";
            this.清空.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.清空.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.清空.Visible = false;
            // 
            // 关闭
            // 
            this.关闭.AutoSize = false;
            this.关闭.Image = Resource.CLOSE_16;
            this.关闭.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.关闭.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.关闭.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.关闭.Name = "关闭";
            this.关闭.Size = new System.Drawing.Size(36, 36);
            this.关闭.Text = "关闭";
            this.关闭.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.关闭.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // FMBankBillCredenseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1008, 666);
            this.Controls.Add(this.FMMDIRootForm_Fill_Panel);
            this.Controls.Add(this.tsToolStrip);
            this.Name = "FMBankBillCredenseForm";
            this.Text = "银行日记账";
            this.FMMDIRootForm_Fill_Panel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCredense)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdReport)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tsToolStrip.ResumeLayout(false);
            this.tsToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
