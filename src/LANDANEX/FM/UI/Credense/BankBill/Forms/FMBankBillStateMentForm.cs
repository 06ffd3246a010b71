/*
 * Lays out a bank statement maintenance window and adds no behaviour. A toolbar sits on top. A
 * beige filter panel holds the subject and status lists, a read-only balance box and hidden
 * date-range controls. Below it is a nine-column grid, and a footer carries the debit and credit
 * total labels. Most controls are public or internal, so code outside the class can reach them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.Credense.BankBill.Forms
{
    /// <summary>
    /// 描述: 银行对账单维护界面
    /// </summary>
    internal class FMBankBillStateMentForm : LANDANEX.FM.UI.BasicForm.FMMDIRootForm
    {
        #region 属性字段
        /// <summary>
        /// Owns the image list, which is created with this container, so Dispose frees it through
        /// this field.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel FMMDIRootForm_Fill_Panel;
        public System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Label lblTitle;
        internal System.Windows.Forms.Label labjedw;
        public LANDANEX.FM.PlatTools.Control.ComboBoxControl cboSubjectList;
        /// <summary>
        /// The date range pickers, their "至" label and their caption all start hidden.
        /// </summary>
        public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datEnd;
        public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datStart;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lblDate;
        public System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.ImageList imageList;
        public LANDANEX.FM.PlatTools.Control.ComboBoxControl cboBankbillNo;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Single-sheet grid in which a click selects one whole row. Column 3 shows dates as
        /// yyyy-MM-dd. Columns 6 and 7 accept values from -999999999999.99 to 999999999999.99, and
        /// column 8 (余额) is hidden.
        /// </summary>
        public FarPoint.Win.Spread.FpSpread grdStateMent;
        internal FarPoint.Win.Spread.SheetView grdStateMentView;
        public System.Windows.Forms.Label label2;
        public LANDANEX.FM.PlatTools.Control.ComboBoxControl cboZt;
        /// <summary>
        /// Read-only, and nothing in this class fills it.
        /// </summary>
        internal System.Windows.Forms.TextBox txtBankInitValue;
        public System.Windows.Forms.Label label4;
        /// <summary>
        /// The footer total labels get only their captions here.
        /// </summary>
        internal System.Windows.Forms.Label lbDai;
        internal System.Windows.Forms.Label lbJie;
        public ToolStrip tsToolStrip;
        public ToolStripButton 新建;
        public ToolStripButton 修改;
        public ToolStripButton 保存;
        public ToolStripButton 删除;
        public ToolStripButton 取消;
        public ToolStripButton 刷新;
        public ToolStripButton 帮助;
        public ToolStripButton 关闭;
        public ToolStripButton 导入;
        public ToolStripButton 导出;
        public ToolStripButton 全删;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Starts hidden and uses the same CLOSE icon as 关闭.
        /// </summary>
        public ToolStripButton 清空;
        #endregion

        #region 控件及窗体初始化
        /// <summary>
        /// 构造函数
        /// </summary>
        public FMBankBillStateMentForm()
        {
            // Every control field stays null until this call creates it.
            InitializeComponent();
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components held by this container are freed here; child controls are disposed
            // by the base call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 描述： Windows 窗体设计器生成的代码
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMBankBillStateMentForm));
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.DateTimeCellType dateTimeCellType1 = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.FMMDIRootForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grdStateMent = new FarPoint.Win.Spread.FpSpread();
            this.grdStateMentView = new FarPoint.Win.Spread.SheetView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbDai = new System.Windows.Forms.Label();
            this.lbJie = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtBankInitValue = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboZt = new LANDANEX.FM.PlatTools.Control.ComboBoxControl();
            this.label2 = new System.Windows.Forms.Label();
            this.cboBankbillNo = new LANDANEX.FM.PlatTools.Control.ComboBoxControl();
            this.label1 = new System.Windows.Forms.Label();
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
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.刷新 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.导入 = new System.Windows.Forms.ToolStripButton();
            this.导出 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.帮助 = new System.Windows.Forms.ToolStripButton();
            this.清空 = new System.Windows.Forms.ToolStripButton();
            this.关闭 = new System.Windows.Forms.ToolStripButton();
            this.FMMDIRootForm_Fill_Panel.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdStateMent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdStateMentView)).BeginInit();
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
            this.panel3.Controls.Add(this.grdStateMent);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 84);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1008, 483);
            this.panel3.TabIndex = 10;
            // 
            // grdStateMent
            // 
            this.grdStateMent.About = "3.0.2007.2005";
            this.grdStateMent.AccessibleDescription = "grdStateMent, Sheet1, Row 0, Column 0, ";
            this.grdStateMent.BackColor = System.Drawing.SystemColors.Control;
            this.grdStateMent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdStateMent.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdStateMent.Location = new System.Drawing.Point(0, 0);
            this.grdStateMent.Name = "grdStateMent";
            this.grdStateMent.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grdStateMent.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdStateMentView});
            this.grdStateMent.Size = new System.Drawing.Size(1008, 483);
            this.grdStateMent.TabIndex = 9;
            this.grdStateMent.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // grdStateMentView
            // 
            this.grdStateMentView.Reset();
            this.grdStateMentView.SheetName = "Sheet1";
            this.grdStateMentView.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdStateMentView.ColumnCount = 9;
            this.grdStateMentView.RowCount = 3;
            this.grdStateMentView.Cells.Get(0, 0).NoteStyle = FarPoint.Win.Spread.NoteStyle.PopupNote;
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 0).Value = "顺序号";
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 1).Value = "对账单号";
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 2).Value = "标志";
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 3).Value = "日期";
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 4).Value = "摘要";
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 5).Value = "原始凭证号";
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 6).Value = "借方金额";
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 7).Value = "贷方金额";
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdStateMentView.ColumnHeader.Cells.Get(0, 8).Value = "余额";
            this.grdStateMentView.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.grdStateMentView.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.grdStateMentView.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            textCellType1.MaxLength = 6;
            this.grdStateMentView.Columns.Get(0).CellType = textCellType1;
            this.grdStateMentView.Columns.Get(0).Label = "顺序号";
            this.grdStateMentView.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdStateMentView.Columns.Get(0).Width = 45F;
            textCellType2.MaxLength = 6;
            this.grdStateMentView.Columns.Get(1).CellType = textCellType2;
            this.grdStateMentView.Columns.Get(1).Label = "对账单号";
            this.grdStateMentView.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdStateMentView.Columns.Get(1).Width = 58F;
            textCellType3.MaxLength = 4;
            this.grdStateMentView.Columns.Get(2).CellType = textCellType3;
            this.grdStateMentView.Columns.Get(2).Label = "标志";
            this.grdStateMentView.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdStateMentView.Columns.Get(2).Width = 51F;
            dateTimeCellType1.Calendar = ((System.Globalization.Calendar)(resources.GetObject("dateTimeCellType1.Calendar")));
            dateTimeCellType1.CalendarDayFont = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dateTimeCellType1.CalendarSurroundingDaysColor = System.Drawing.SystemColors.GrayText;
            dateTimeCellType1.DateDefault = new System.DateTime(2008, 4, 5, 11, 42, 54, 0);
            dateTimeCellType1.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
            dateTimeCellType1.TimeDefault = new System.DateTime(2008, 4, 5, 11, 42, 54, 0);
            dateTimeCellType1.UserDefinedFormat = "yyyy-MM-dd";
            this.grdStateMentView.Columns.Get(3).CellType = dateTimeCellType1;
            this.grdStateMentView.Columns.Get(3).Label = "日期";
            this.grdStateMentView.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdStateMentView.Columns.Get(3).Width = 78F;
            textCellType4.MaxLength = 50;
            this.grdStateMentView.Columns.Get(4).CellType = textCellType4;
            this.grdStateMentView.Columns.Get(4).Label = "摘要";
            this.grdStateMentView.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdStateMentView.Columns.Get(4).Width = 105F;
            textCellType5.MaxLength = 8;
            this.grdStateMentView.Columns.Get(5).CellType = textCellType5;
            this.grdStateMentView.Columns.Get(5).Label = "原始凭证号";
            this.grdStateMentView.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdStateMentView.Columns.Get(5).Width = 93F;
            numberCellType1.MaximumValue = 999999999999.99D;
            numberCellType1.MinimumValue = -999999999999.99D;
            this.grdStateMentView.Columns.Get(6).CellType = numberCellType1;
            this.grdStateMentView.Columns.Get(6).Label = "借方金额";
            this.grdStateMentView.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdStateMentView.Columns.Get(6).Width = 94F;
            numberCellType2.MaximumValue = 999999999999.99D;
            numberCellType2.MinimumValue = -999999999999.99D;
            this.grdStateMentView.Columns.Get(7).CellType = numberCellType2;
            this.grdStateMentView.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.grdStateMentView.Columns.Get(7).Label = "贷方金额";
            this.grdStateMentView.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdStateMentView.Columns.Get(7).Width = 99F;
            this.grdStateMentView.Columns.Get(8).CellType = numberCellType3;
            this.grdStateMentView.Columns.Get(8).Label = "余额";
            this.grdStateMentView.Columns.Get(8).Visible = false;
            this.grdStateMentView.Columns.Get(8).Width = 97F;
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
            this.grdStateMentView.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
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
            this.lbDai.Location = new System.Drawing.Point(325, 27);
            this.lbDai.Name = "lbDai";
            this.lbDai.Size = new System.Drawing.Size(65, 12);
            this.lbDai.TabIndex = 3;
            this.lbDai.Text = "贷方合计：";
            // 
            // lbJie
            // 
            this.lbJie.AutoSize = true;
            this.lbJie.Location = new System.Drawing.Point(87, 27);
            this.lbJie.Name = "lbJie";
            this.lbJie.Size = new System.Drawing.Size(65, 12);
            this.lbJie.TabIndex = 2;
            this.lbJie.Text = "借方合计：";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Beige;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.txtBankInitValue);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.cboZt);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.cboBankbillNo);
            this.panel2.Controls.Add(this.label1);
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
            this.panel2.Size = new System.Drawing.Size(1008, 84);
            this.panel2.TabIndex = 4;
            // 
            // txtBankInitValue
            // 
            this.txtBankInitValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBankInitValue.Location = new System.Drawing.Point(796, 44);
            this.txtBankInitValue.Name = "txtBankInitValue";
            this.txtBankInitValue.ReadOnly = true;
            this.txtBankInitValue.Size = new System.Drawing.Size(119, 21);
            this.txtBankInitValue.TabIndex = 44;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(699, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 43;
            this.label4.Text = "对账单账面余额：";
            // 
            // cboZt
            // 
            this.cboZt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboZt.FormattingEnabled = true;
            this.cboZt.Location = new System.Drawing.Point(254, 46);
            this.cboZt.Name = "cboZt";
            this.cboZt.Size = new System.Drawing.Size(96, 20);
            this.cboZt.TabIndex = 38;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(218, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 37;
            this.label2.Text = "状态：";
            // 
            // cboBankbillNo
            // 
            this.cboBankbillNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBankbillNo.FormattingEnabled = true;
            this.cboBankbillNo.Location = new System.Drawing.Point(76, 18);
            this.cboBankbillNo.Name = "cboBankbillNo";
            this.cboBankbillNo.Size = new System.Drawing.Size(136, 20);
            this.cboBankbillNo.TabIndex = 36;
            this.cboBankbillNo.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 35;
            this.label1.Text = "对账单号：";
            this.label1.Visible = false;
            // 
            // cboSubjectList
            // 
            this.cboSubjectList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSubjectList.FormattingEnabled = true;
            this.cboSubjectList.Location = new System.Drawing.Point(76, 47);
            this.cboSubjectList.Name = "cboSubjectList";
            this.cboSubjectList.Size = new System.Drawing.Size(136, 20);
            this.cboSubjectList.TabIndex = 34;
            // 
            // datEnd
            // 
            this.datEnd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datEnd.Location = new System.Drawing.Point(572, 46);
            this.datEnd.Name = "datEnd";
            this.datEnd.Size = new System.Drawing.Size(117, 20);
            this.datEnd.TabIndex = 31;
            this.datEnd.Visible = false;
            // 
            // datStart
            // 
            this.datStart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datStart.Location = new System.Drawing.Point(430, 46);
            this.datStart.Name = "datStart";
            this.datStart.Size = new System.Drawing.Size(114, 20);
            this.datStart.TabIndex = 30;
            this.datStart.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(549, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 29;
            this.label3.Text = "至";
            this.label3.Visible = false;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(353, 50);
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
            this.lblTitle.Text = "银 行 对 账 单";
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
            this.toolStripSeparator4,
            this.刷新,
            this.toolStripSeparator2,
            this.导入,
            this.导出,
            this.toolStripSeparator3,
            this.帮助,
            this.清空,
            this.关闭});
            this.tsToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.tsToolStrip.Name = "tsToolStrip";
            this.tsToolStrip.Size = new System.Drawing.Size(1008, 39);
            this.tsToolStrip.TabIndex = 7;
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
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // 导入
            // 
            this.导入.AutoSize = false;
            this.导入.Image = Resource.import_16;
            this.导入.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.导入.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.导入.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.导入.Name = "导入";
            this.导入.Size = new System.Drawing.Size(36, 36);
            this.导入.Text = "导入";
            this.导入.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.导入.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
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
            // FMBankBillStateMentForm
            //             
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);            
            this.ClientSize = new System.Drawing.Size(1008, 666);
            this.Controls.Add(this.FMMDIRootForm_Fill_Panel);
            this.Controls.Add(this.tsToolStrip);
            this.Name = "FMBankBillStateMentForm";
            this.Text = "银行对账单";
            this.FMMDIRootForm_Fill_Panel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdStateMent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdStateMentView)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tsToolStrip.ResumeLayout(false);
            this.tsToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
