/*
 * Builds a payment reconciliation window as an MDI child form, with a toolbar, a title bar, two
 * condition groups and a result area, and holds a reference to a PayCheckUIC object that is
 * assigned from outside. The constructor runs InitializeComponent, which creates every control,
 * sets up grid columns and headers, and then docks the controls into place. No event handlers are
 * attached in this class. The controls are internal fields, so other code in the assembly can read
 * the conditions, fill the grids and hook up the toolbar buttons. The result grid opens on its
 * second sheet with the first sheet hidden, and the per-unit radio button starts checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using FarPoint.Win.Spread;
using LANDANEX.FM.UI.Credense.PayImp.UIC;
using Infragistics.Win.UltraWinTree;
using FarPoint.Win;
namespace LANDANEX.FM.UI.Credense.PayImp.Forms
{
    /// <summary>
    /// 支付对账
    /// </summary>
    internal class PayCheckForm : LANDANEX.FM.UI.BasicForm.FMMDIRootForm
    {
        /// <summary>
        /// Stays null until the PayImpUIC setter is called, and nothing in this class reads it
        /// except that property's getter.
        /// </summary>
        private LANDANEX.FM.UI.Credense.PayImp.UIC.PayCheckUIC payImpUIC;

        public PayCheckForm()
        {
            // Must run before any control field is used, because each field is null until this
            // call creates it.
            InitializeComponent();
        }

        #region 属性

        internal LANDANEX.FM.UI.Credense.PayImp.UIC.PayCheckUIC PayImpUIC
        {
            get { return this.payImpUIC; }
            set { this.payImpUIC = value; }
        }

        #endregion

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The two ImageLists are not child controls, so they are created with the components
        /// container and released here, while the base class disposes the child controls. Disposing
        /// is false on the finalizer path, where managed objects must not be touched.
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
        /// Docking follows the reverse of the Controls.Add order. The toolbar is added last, so it
        /// docks first at the top with height 39. Then panel1 sits at Y 39 with height 53, panel2
        /// at Y 92 with height 191, and splitContainer1 fills the rest from Y 283. Reordering those
        /// Add calls changes this stacking.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayCheckForm));
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType8 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType9 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType10 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType11 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType12 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType13 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType14 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType15 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType16 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType17 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType18 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType19 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType20 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType21 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType22 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.CurrencyCellType currencyCellType1 = new FarPoint.Win.Spread.CellType.CurrencyCellType();
            this.imgImage = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.grpVocherCondition = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.txtVmList = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.grdConditionList = new FarPoint.Win.Spread.FpSpread();
            this.grdAccountInfo_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.grdVoucher = new FarPoint.Win.Spread.FpSpread();
            this.grdVoucher_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.enddateText = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.startdateText = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.credenddateText = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.credstartdateText = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.btnClear = new System.Windows.Forms.Button();
            this.grdFMElementList = new FarPoint.Win.Spread.FpSpread();
            this.grdFMElementList_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txtSubjList = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grpMainVoucher = new Infragistics.Win.Misc.UltraGroupBox();
            this.grdResultVoucher = new FarPoint.Win.Spread.FpSpread();
            this.grdResultVoucher_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.grdResultVoucher_Sheet2 = new FarPoint.Win.Spread.SheetView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rbOnebyOne = new System.Windows.Forms.RadioButton();
            this.rbElement = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grpDetailVoucher = new Infragistics.Win.Misc.UltraGroupBox();
            this.grdDetailVoucher = new FarPoint.Win.Spread.FpSpread();
            this.grdDetailVoucher_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.grdMainVoucher = new FarPoint.Win.Spread.FpSpread();
            this.grdMainVoucher_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grdCredResult = new FarPoint.Win.Spread.FpSpread();
            this.grdCredResult_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tsToolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.刷新 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.日志 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tspHelp = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpVocherCondition)).BeginInit();
            this.grpVocherCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdConditionList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAccountInfo_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdVoucher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdVoucher_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enddateText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startdateText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.credenddateText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.credstartdateText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFMElementList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFMElementList_Sheet1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpMainVoucher)).BeginInit();
            this.grpMainVoucher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdResultVoucher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdResultVoucher_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdResultVoucher_Sheet2)).BeginInit();
            this.panel4.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDetailVoucher)).BeginInit();
            this.grpDetailVoucher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetailVoucher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetailVoucher_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMainVoucher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMainVoucher_Sheet1)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCredResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCredResult_Sheet1)).BeginInit();
            this.tsToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgImage
            // 
            this.imgImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgImage.ImageStream")));
            this.imgImage.TransparentColor = System.Drawing.Color.Transparent;
            this.imgImage.Images.SetKeyName(0, "delete_16.ico");
            this.imgImage.Images.SetKeyName(1, "Append.ico");
            this.imgImage.Images.SetKeyName(2, "cancel_16.ico");
            this.imgImage.Images.SetKeyName(3, "confirm_16.ico");
            this.imgImage.Images.SetKeyName(4, "Delete.ico");
            this.imgImage.Images.SetKeyName(5, "help.ICO");
            this.imgImage.Images.SetKeyName(6, "CLOSE_32.ICO");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Tag = Resource.INFO_10000;
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "333.bmp");
            this.imageList1.Images.SetKeyName(2, "export_32.ico");
            this.imageList1.Images.SetKeyName(3, "GO_32.ICO");
            this.imageList1.Images.SetKeyName(4, "applications_32.ico");
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lbTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1008, 53);
            this.panel1.TabIndex = 42;
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new System.Drawing.Font("宋体", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lbTitle.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lbTitle.Location = new System.Drawing.Point(416, 17);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(184, 19);
            this.lbTitle.TabIndex = 23;
            this.lbTitle.Text = "支 付 数 据 对 账";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.splitContainer4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 92);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1008, 191);
            this.panel2.TabIndex = 48;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Panel1.Controls.Add(this.grpVocherCondition);
            this.splitContainer4.Panel2.Controls.Add(this.ultraGroupBox1);
            this.splitContainer4.Size = new System.Drawing.Size(1008, 191);
            this.splitContainer4.SplitterDistance = 444;
            this.splitContainer4.TabIndex = 0;
            // 
            // grpVocherCondition
            // 
            this.grpVocherCondition.Controls.Add(this.btnSelect);
            this.grpVocherCondition.Controls.Add(this.txtVmList);
            this.grpVocherCondition.Controls.Add(this.label2);
            this.grpVocherCondition.Controls.Add(this.grdConditionList);
            this.grpVocherCondition.Controls.Add(this.grdVoucher);
            this.grpVocherCondition.Controls.Add(this.enddateText);
            this.grpVocherCondition.Controls.Add(this.label10);
            this.grpVocherCondition.Controls.Add(this.label9);
            this.grpVocherCondition.Controls.Add(this.startdateText);
            this.grpVocherCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpVocherCondition.Location = new System.Drawing.Point(0, 0);
            this.grpVocherCondition.Name = "grpVocherCondition";
            this.grpVocherCondition.Size = new System.Drawing.Size(444, 191);
            this.grpVocherCondition.SupportThemes = false;
            this.grpVocherCondition.TabIndex = 47;
            this.grpVocherCondition.Text = "设置单据条件";
            this.grpVocherCondition.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(199, 25);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(48, 23);
            this.btnSelect.TabIndex = 53;
            this.btnSelect.Text = "选择";
            this.btnSelect.UseVisualStyleBackColor = true;
            // 
            // txtVmList
            // 
            this.txtVmList.Location = new System.Drawing.Point(64, 26);
            this.txtVmList.Name = "txtVmList";
            this.txtVmList.ReadOnly = true;
            this.txtVmList.Size = new System.Drawing.Size(129, 21);
            this.txtVmList.TabIndex = 52;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 51;
            this.label2.Text = "对账单据：";
            // 
            // grdConditionList
            // 
            this.grdConditionList.AccessibleDescription = "grdConditionList, Sheet1, Row 0, Column 0, ";
            this.grdConditionList.BackColor = System.Drawing.SystemColors.Control;
            this.grdConditionList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdConditionList.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdConditionList.Location = new System.Drawing.Point(2, 50);
            this.grdConditionList.Name = "grdConditionList";
            this.grdConditionList.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdAccountInfo_Sheet1});
            this.grdConditionList.Size = new System.Drawing.Size(440, 139);
            this.grdConditionList.TabIndex = 14;
            this.grdConditionList.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // grdAccountInfo_Sheet1
            // 
            this.grdAccountInfo_Sheet1.Reset();
            this.grdAccountInfo_Sheet1.SheetName = "Sheet1";
            this.grdAccountInfo_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdAccountInfo_Sheet1.ColumnCount = 2;
            this.grdAccountInfo_Sheet1.AlternatingRows.Get(0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            this.grdAccountInfo_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "条件要素";
            this.grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "条件值";
            this.grdAccountInfo_Sheet1.ColumnHeader.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.grdAccountInfo_Sheet1.Columns.Get(0).CellType = textCellType1;
            this.grdAccountInfo_Sheet1.Columns.Get(0).Label = "条件要素";
            this.grdAccountInfo_Sheet1.Columns.Get(0).Width = 157F;
            this.grdAccountInfo_Sheet1.Columns.Get(1).Label = "条件值";
            this.grdAccountInfo_Sheet1.Columns.Get(1).Width = 215F;
            this.grdAccountInfo_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.grdAccountInfo_Sheet1.Rows.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdAccountInfo_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // grdVoucher
            // 
            this.grdVoucher.AccessibleDescription = "grdVoucher, Sheet1, Row 0, Column 0, ";
            this.grdVoucher.BackColor = System.Drawing.SystemColors.Control;
            this.grdVoucher.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdVoucher.Location = new System.Drawing.Point(4, 86);
            this.grdVoucher.Name = "grdVoucher";
            this.grdVoucher.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdVoucher_Sheet1});
            this.grdVoucher.Size = new System.Drawing.Size(319, 32);
            this.grdVoucher.TabIndex = 10;
            this.grdVoucher.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // grdVoucher_Sheet1
            // 
            this.grdVoucher_Sheet1.Reset();
            this.grdVoucher_Sheet1.SheetName = "Sheet1";
            this.grdVoucher_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdVoucher_Sheet1.ColumnCount = 2;
            this.grdVoucher_Sheet1.RowCount = 1;
            this.grdVoucher_Sheet1.AlternatingRows.Get(0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            this.grdVoucher_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.grdVoucher_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "规则名称";
            this.grdVoucher_Sheet1.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdVoucher_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "来源单据";
            this.grdVoucher_Sheet1.Columns.Get(0).CellType = textCellType2;
            this.grdVoucher_Sheet1.Columns.Get(0).Label = "规则名称";
            this.grdVoucher_Sheet1.Columns.Get(0).Locked = true;
            this.grdVoucher_Sheet1.Columns.Get(0).Visible = false;
            this.grdVoucher_Sheet1.Columns.Get(0).Width = 86F;
            this.grdVoucher_Sheet1.Columns.Get(1).CellType = textCellType3;
            this.grdVoucher_Sheet1.Columns.Get(1).Label = "来源单据";
            this.grdVoucher_Sheet1.Columns.Get(1).Width = 228F;
            this.grdVoucher_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.grdVoucher_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.grdVoucher_Sheet1.Rows.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdVoucher_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.grdVoucher_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.grdVoucher_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // enddateText
            // 
            this.enddateText.DateTime = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            this.enddateText.Location = new System.Drawing.Point(427, 25);
            this.enddateText.MaskInput = "yy-mm-dd";
            this.enddateText.Name = "enddateText";
            this.enddateText.Size = new System.Drawing.Size(77, 21);
            this.enddateText.TabIndex = 15;
            this.enddateText.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(253, 29);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 13;
            this.label10.Text = "操作日期：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(404, 29);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "至";
            // 
            // startdateText
            // 
            this.startdateText.DateTime = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            this.startdateText.Location = new System.Drawing.Point(318, 25);
            this.startdateText.MaskInput = "yy-mm-dd";
            this.startdateText.Name = "startdateText";
            this.startdateText.Size = new System.Drawing.Size(80, 21);
            this.startdateText.TabIndex = 14;
            this.startdateText.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.credenddateText);
            this.ultraGroupBox1.Controls.Add(this.label3);
            this.ultraGroupBox1.Controls.Add(this.label4);
            this.ultraGroupBox1.Controls.Add(this.credstartdateText);
            this.ultraGroupBox1.Controls.Add(this.btnClear);
            this.ultraGroupBox1.Controls.Add(this.grdFMElementList);
            this.ultraGroupBox1.Controls.Add(this.btnAdd);
            this.ultraGroupBox1.Controls.Add(this.txtSubjList);
            this.ultraGroupBox1.Controls.Add(this.label6);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(560, 191);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 48;
            this.ultraGroupBox1.Text = "设置凭证条件";
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // credenddateText
            // 
            this.credenddateText.DateTime = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            this.credenddateText.Location = new System.Drawing.Point(508, 24);
            this.credenddateText.MaskInput = "yy-mm-dd";
            this.credenddateText.Name = "credenddateText";
            this.credenddateText.Size = new System.Drawing.Size(77, 21);
            this.credenddateText.TabIndex = 54;
            this.credenddateText.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(334, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 52;
            this.label3.Text = "日期范围：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(485, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 55;
            this.label4.Text = "至";
            // 
            // credstartdateText
            // 
            this.credstartdateText.DateTime = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            this.credstartdateText.Location = new System.Drawing.Point(399, 24);
            this.credstartdateText.MaskInput = "yy-mm-dd";
            this.credstartdateText.Name = "credstartdateText";
            this.credstartdateText.Size = new System.Drawing.Size(80, 21);
            this.credstartdateText.TabIndex = 53;
            this.credstartdateText.Value = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(270, 23);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(48, 23);
            this.btnClear.TabIndex = 51;
            this.btnClear.Text = "清空";
            this.btnClear.UseVisualStyleBackColor = true;
            // 
            // grdFMElementList
            // 
            this.grdFMElementList.AccessibleDescription = "grdConditionList, Sheet1, Row 0, Column 0, ";
            this.grdFMElementList.BackColor = System.Drawing.SystemColors.Control;
            this.grdFMElementList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdFMElementList.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdFMElementList.Location = new System.Drawing.Point(2, 50);
            this.grdFMElementList.Name = "grdFMElementList";
            this.grdFMElementList.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdFMElementList_Sheet1});
            this.grdFMElementList.Size = new System.Drawing.Size(556, 139);
            this.grdFMElementList.TabIndex = 15;
            this.grdFMElementList.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // grdFMElementList_Sheet1
            // 
            this.grdFMElementList_Sheet1.Reset();
            this.grdFMElementList_Sheet1.SheetName = "Sheet1";
            this.grdFMElementList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdFMElementList_Sheet1.ColumnCount = 2;
            this.grdFMElementList_Sheet1.AlternatingRows.Get(0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            this.grdFMElementList_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.grdFMElementList_Sheet1.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdFMElementList_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "辅助要素";
            this.grdFMElementList_Sheet1.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdFMElementList_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "条件值";
            this.grdFMElementList_Sheet1.ColumnHeader.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.grdFMElementList_Sheet1.Columns.Get(0).CellType = textCellType4;
            this.grdFMElementList_Sheet1.Columns.Get(0).Label = "辅助要素";
            this.grdFMElementList_Sheet1.Columns.Get(0).Width = 157F;
            this.grdFMElementList_Sheet1.Columns.Get(1).Label = "条件值";
            this.grdFMElementList_Sheet1.Columns.Get(1).Width = 215F;
            this.grdFMElementList_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.grdFMElementList_Sheet1.Rows.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdFMElementList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(216, 23);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(48, 23);
            this.btnAdd.TabIndex = 50;
            this.btnAdd.Text = "增加";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // txtSubjList
            // 
            this.txtSubjList.Location = new System.Drawing.Point(69, 24);
            this.txtSubjList.Name = "txtSubjList";
            this.txtSubjList.ReadOnly = true;
            this.txtSubjList.Size = new System.Drawing.Size(148, 21);
            this.txtSubjList.TabIndex = 49;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 47;
            this.label6.Text = "对账科目：";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 283);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.grpMainVoucher);
            this.splitContainer1.Panel1.Controls.Add(this.panel4);
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(1008, 458);
            this.splitContainer1.SplitterDistance = 274;
            this.splitContainer1.TabIndex = 49;
            // 
            // grpMainVoucher
            // 
            this.grpMainVoucher.Controls.Add(this.grdResultVoucher);
            this.grpMainVoucher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMainVoucher.Location = new System.Drawing.Point(0, 39);
            this.grpMainVoucher.Name = "grpMainVoucher";
            this.grpMainVoucher.Size = new System.Drawing.Size(1008, 235);
            this.grpMainVoucher.SupportThemes = false;
            this.grpMainVoucher.TabIndex = 30;
            this.grpMainVoucher.Text = "对账结果";
            this.grpMainVoucher.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // grdResultVoucher
            // 
            this.grdResultVoucher.AccessibleDescription = "grdResultVoucher, 单位对账结果, Row 0, Column 0, ";
            this.grdResultVoucher.BackColor = System.Drawing.SystemColors.Control;
            this.grdResultVoucher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdResultVoucher.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdResultVoucher.Location = new System.Drawing.Point(2, 20);
            this.grdResultVoucher.Name = "grdResultVoucher";
            this.grdResultVoucher.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdResultVoucher_Sheet1,
            this.grdResultVoucher_Sheet2});
            this.grdResultVoucher.Size = new System.Drawing.Size(1004, 213);
            this.grdResultVoucher.TabIndex = 11;
            this.grdResultVoucher.TabStripInsertTab = false;
            this.grdResultVoucher.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdResultVoucher.ActiveSheetIndex = 1;
            this.grdResultVoucher.SetViewportLeftColumn(0, 0, 2);
            // 
            // grdResultVoucher_Sheet1
            // 
            this.grdResultVoucher_Sheet1.Reset();
            this.grdResultVoucher_Sheet1.SheetName = "单据对账结果";
            this.grdResultVoucher_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdResultVoucher_Sheet1.ColumnCount = 11;
            this.grdResultVoucher_Sheet1.ColumnHeader.RowCount = 2;
            this.grdResultVoucher_Sheet1.RowCount = 3;
            this.grdResultVoucher_Sheet1.ActiveColumnIndex = 5;
            this.grdResultVoucher_Sheet1.AlternatingRows.Get(0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            this.grdResultVoucher_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.grdResultVoucher_Sheet1.ColumnHeader.Cells.Get(0, 1).ColumnSpan = 4;
            this.grdResultVoucher_Sheet1.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdResultVoucher_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "原始单据";
            this.grdResultVoucher_Sheet1.ColumnHeader.Cells.Get(0, 5).ColumnSpan = 5;
            this.grdResultVoucher_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "凭证信息";
            this.grdResultVoucher_Sheet1.ColumnHeader.Cells.Get(0, 10).RowSpan = 2;
            this.grdResultVoucher_Sheet1.ColumnHeader.Cells.Get(0, 10).Value = "对账结果";
            this.grdResultVoucher_Sheet1.ColumnHeader.Cells.Get(1, 1).Value = "单据流水号";
            this.grdResultVoucher_Sheet1.ColumnHeader.Cells.Get(1, 2).Value = "单据编号";
            this.grdResultVoucher_Sheet1.ColumnHeader.Cells.Get(1, 3).Value = "主单金额";
            this.grdResultVoucher_Sheet1.ColumnHeader.Cells.Get(1, 4).Value = "细单金额";
            this.grdResultVoucher_Sheet1.ColumnHeader.Cells.Get(1, 5).Value = "凭证流水号";
            this.grdResultVoucher_Sheet1.ColumnHeader.Cells.Get(1, 6).Value = "凭证号";
            this.grdResultVoucher_Sheet1.ColumnHeader.Cells.Get(1, 7).Value = "方向";
            this.grdResultVoucher_Sheet1.ColumnHeader.Cells.Get(1, 8).Value = "记账金额";
            this.grdResultVoucher_Sheet1.ColumnHeader.Cells.Get(1, 9).Value = "原始单据号";
            this.grdResultVoucher_Sheet1.Columns.Get(0).Visible = false;
            this.grdResultVoucher_Sheet1.Columns.Get(1).CellType = textCellType5;
            this.grdResultVoucher_Sheet1.Columns.Get(1).Label = "单据流水号";
            this.grdResultVoucher_Sheet1.Columns.Get(1).Width = 66F;
            this.grdResultVoucher_Sheet1.Columns.Get(2).CellType = textCellType6;
            this.grdResultVoucher_Sheet1.Columns.Get(2).Label = "单据编号";
            this.grdResultVoucher_Sheet1.Columns.Get(2).Width = 100F;
            this.grdResultVoucher_Sheet1.Columns.Get(3).CellType = textCellType7;
            this.grdResultVoucher_Sheet1.Columns.Get(3).Label = "主单金额";
            this.grdResultVoucher_Sheet1.Columns.Get(3).Width = 83F;
            this.grdResultVoucher_Sheet1.Columns.Get(4).CellType = textCellType8;
            this.grdResultVoucher_Sheet1.Columns.Get(4).Label = "细单金额";
            this.grdResultVoucher_Sheet1.Columns.Get(4).Width = 79F;
            this.grdResultVoucher_Sheet1.Columns.Get(5).CellType = textCellType9;
            this.grdResultVoucher_Sheet1.Columns.Get(5).Label = "凭证流水号";
            this.grdResultVoucher_Sheet1.Columns.Get(5).Width = 82F;
            this.grdResultVoucher_Sheet1.Columns.Get(6).CellType = textCellType10;
            this.grdResultVoucher_Sheet1.Columns.Get(6).Label = "凭证号";
            this.grdResultVoucher_Sheet1.Columns.Get(6).Width = 89F;
            this.grdResultVoucher_Sheet1.Columns.Get(7).CellType = textCellType11;
            this.grdResultVoucher_Sheet1.Columns.Get(7).Label = "方向";
            this.grdResultVoucher_Sheet1.Columns.Get(7).Width = 39F;
            this.grdResultVoucher_Sheet1.Columns.Get(8).CellType = textCellType12;
            this.grdResultVoucher_Sheet1.Columns.Get(8).Label = "记账金额";
            this.grdResultVoucher_Sheet1.Columns.Get(8).Width = 95F;
            this.grdResultVoucher_Sheet1.Columns.Get(9).CellType = textCellType13;
            this.grdResultVoucher_Sheet1.Columns.Get(9).Label = "原始单据号";
            this.grdResultVoucher_Sheet1.Columns.Get(9).Width = 110F;
            this.grdResultVoucher_Sheet1.Columns.Get(10).CellType = textCellType14;
            this.grdResultVoucher_Sheet1.Columns.Get(10).Width = 75F;
            this.grdResultVoucher_Sheet1.FrozenColumnCount = 2;
            this.grdResultVoucher_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.grdResultVoucher_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.grdResultVoucher_Sheet1.Rows.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdResultVoucher_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.grdResultVoucher_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.grdResultVoucher_Sheet1.Visible = false;
            this.grdResultVoucher_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // grdResultVoucher_Sheet2
            // 
            this.grdResultVoucher_Sheet2.Reset();
            this.grdResultVoucher_Sheet2.SheetName = "单位对账结果";
            this.grdResultVoucher_Sheet2.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdResultVoucher_Sheet2.ColumnCount = 9;
            this.grdResultVoucher_Sheet2.ColumnHeader.RowCount = 2;
            this.grdResultVoucher_Sheet2.RowCount = 5;
            this.grdResultVoucher_Sheet2.ColumnHeader.Cells.Get(0, 1).Value = "单位流水";
            this.grdResultVoucher_Sheet2.ColumnHeader.Cells.Get(0, 2).ColumnSpan = 3;
            this.grdResultVoucher_Sheet2.ColumnHeader.Cells.Get(0, 2).Value = "原始单据";
            this.grdResultVoucher_Sheet2.ColumnHeader.Cells.Get(0, 4).Value = "单位流水";
            this.grdResultVoucher_Sheet2.ColumnHeader.Cells.Get(0, 5).ColumnSpan = 3;
            this.grdResultVoucher_Sheet2.ColumnHeader.Cells.Get(0, 5).Value = "凭证信息";
            this.grdResultVoucher_Sheet2.ColumnHeader.Cells.Get(0, 8).RowSpan = 2;
            this.grdResultVoucher_Sheet2.ColumnHeader.Cells.Get(0, 8).Value = "结果";
            this.grdResultVoucher_Sheet2.ColumnHeader.Cells.Get(1, 2).Value = "预算单位";
            this.grdResultVoucher_Sheet2.ColumnHeader.Cells.Get(1, 3).Value = "金额合计";
            this.grdResultVoucher_Sheet2.ColumnHeader.Cells.Get(1, 5).Value = "预算单位";
            this.grdResultVoucher_Sheet2.ColumnHeader.Cells.Get(1, 6).Value = "方向";
            this.grdResultVoucher_Sheet2.ColumnHeader.Cells.Get(1, 7).Value = "金额合计";
            this.grdResultVoucher_Sheet2.Columns.Get(0).Visible = false;
            this.grdResultVoucher_Sheet2.Columns.Get(1).Visible = false;
            this.grdResultVoucher_Sheet2.Columns.Get(2).Label = "预算单位";
            this.grdResultVoucher_Sheet2.Columns.Get(2).Width = 195F;
            this.grdResultVoucher_Sheet2.Columns.Get(3).Label = "金额合计";
            this.grdResultVoucher_Sheet2.Columns.Get(3).Width = 99F;
            this.grdResultVoucher_Sheet2.Columns.Get(4).Visible = false;
            this.grdResultVoucher_Sheet2.Columns.Get(5).Label = "预算单位";
            this.grdResultVoucher_Sheet2.Columns.Get(5).Width = 176F;
            this.grdResultVoucher_Sheet2.Columns.Get(6).Label = "方向";
            this.grdResultVoucher_Sheet2.Columns.Get(6).Width = 93F;
            this.grdResultVoucher_Sheet2.Columns.Get(7).Label = "金额合计";
            this.grdResultVoucher_Sheet2.Columns.Get(7).Width = 92F;
            this.grdResultVoucher_Sheet2.Columns.Get(8).Width = 199F;
            this.grdResultVoucher_Sheet2.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.grdResultVoucher_Sheet2.RowHeader.Columns.Default.Resizable = false;
            this.grdResultVoucher_Sheet2.RowHeader.Columns.Get(0).Width = 38F;
            this.grdResultVoucher_Sheet2.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.grdResultVoucher_Sheet2.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.grdResultVoucher_Sheet2.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rbOnebyOne);
            this.panel4.Controls.Add(this.rbElement);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1008, 39);
            this.panel4.TabIndex = 0;
            // 
            // rbOnebyOne
            // 
            this.rbOnebyOne.AutoSize = true;
            this.rbOnebyOne.Location = new System.Drawing.Point(165, 13);
            this.rbOnebyOne.Name = "rbOnebyOne";
            this.rbOnebyOne.Size = new System.Drawing.Size(83, 16);
            this.rbOnebyOne.TabIndex = 20;
            this.rbOnebyOne.Text = "按单据对账";
            this.rbOnebyOne.UseVisualStyleBackColor = true;
            // 
            // rbElement
            // 
            this.rbElement.AutoSize = true;
            this.rbElement.Checked = true;
            this.rbElement.Location = new System.Drawing.Point(76, 13);
            this.rbElement.Name = "rbElement";
            this.rbElement.Size = new System.Drawing.Size(83, 16);
            this.rbElement.TabIndex = 19;
            this.rbElement.TabStop = true;
            this.rbElement.Text = "按单位对账";
            this.rbElement.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "对账方式：";
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1008, 180);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grpDetailVoucher);
            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1000, 154);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "原始单据信息";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // grpDetailVoucher
            // 
            this.grpDetailVoucher.Controls.Add(this.grdDetailVoucher);
            this.grpDetailVoucher.Controls.Add(this.grdMainVoucher);
            this.grpDetailVoucher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDetailVoucher.Location = new System.Drawing.Point(3, 3);
            this.grpDetailVoucher.Name = "grpDetailVoucher";
            this.grpDetailVoucher.Size = new System.Drawing.Size(994, 148);
            this.grpDetailVoucher.SupportThemes = false;
            this.grpDetailVoucher.TabIndex = 31;
            this.grpDetailVoucher.Text = "原始单据信息";
            this.grpDetailVoucher.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // grdDetailVoucher
            // 
            this.grdDetailVoucher.AccessibleDescription = "grdDetailVoucher, Sheet1, Row 0, Column 0, ";
            this.grdDetailVoucher.BackColor = System.Drawing.SystemColors.Control;
            this.grdDetailVoucher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetailVoucher.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdDetailVoucher.Location = new System.Drawing.Point(2, 20);
            this.grdDetailVoucher.Name = "grdDetailVoucher";
            this.grdDetailVoucher.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdDetailVoucher_Sheet1});
            this.grdDetailVoucher.Size = new System.Drawing.Size(990, 126);
            this.grdDetailVoucher.TabIndex = 13;
            this.grdDetailVoucher.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // grdDetailVoucher_Sheet1
            // 
            this.grdDetailVoucher_Sheet1.Reset();
            this.grdDetailVoucher_Sheet1.SheetName = "Sheet1";
            this.grdDetailVoucher_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdDetailVoucher_Sheet1.AlternatingRows.Get(0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            this.grdDetailVoucher_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.grdDetailVoucher_Sheet1.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdDetailVoucher_Sheet1.Columns.Get(0).CellType = textCellType15;
            this.grdDetailVoucher_Sheet1.Columns.Get(0).Width = 149F;
            this.grdDetailVoucher_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.grdDetailVoucher_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.grdDetailVoucher_Sheet1.Rows.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdDetailVoucher_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.grdDetailVoucher_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.grdDetailVoucher_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // grdMainVoucher
            // 
            this.grdMainVoucher.AccessibleDescription = "grdDetailVoucher, Sheet1, Row 0, Column 0, ";
            this.grdMainVoucher.BackColor = System.Drawing.SystemColors.Control;
            this.grdMainVoucher.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdMainVoucher.Location = new System.Drawing.Point(41, 47);
            this.grdMainVoucher.Name = "grdMainVoucher";
            this.grdMainVoucher.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdMainVoucher_Sheet1});
            this.grdMainVoucher.Size = new System.Drawing.Size(178, 91);
            this.grdMainVoucher.TabIndex = 14;
            this.grdMainVoucher.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdMainVoucher.Visible = false;
            // 
            // grdMainVoucher_Sheet1
            // 
            this.grdMainVoucher_Sheet1.Reset();
            this.grdMainVoucher_Sheet1.SheetName = "Sheet1";
            this.grdMainVoucher_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdMainVoucher_Sheet1.AlternatingRows.Get(0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            this.grdMainVoucher_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.grdMainVoucher_Sheet1.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdMainVoucher_Sheet1.Columns.Get(0).CellType = textCellType16;
            this.grdMainVoucher_Sheet1.Columns.Get(0).Width = 149F;
            this.grdMainVoucher_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.grdMainVoucher_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.grdMainVoucher_Sheet1.Rows.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdMainVoucher_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.grdMainVoucher_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.grdMainVoucher_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grdCredResult);
            this.tabPage2.Location = new System.Drawing.Point(4, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1000, 154);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "记账凭证信息";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // grdCredResult
            // 
            this.grdCredResult.AccessibleDescription = "grdCredResult, Sheet1, Row 0, Column 0, ";
            this.grdCredResult.BackColor = System.Drawing.SystemColors.Control;
            this.grdCredResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCredResult.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdCredResult.Location = new System.Drawing.Point(3, 3);
            this.grdCredResult.Name = "grdCredResult";
            this.grdCredResult.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grdCredResult.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdCredResult_Sheet1});
            this.grdCredResult.Size = new System.Drawing.Size(1002, 148);
            this.grdCredResult.TabIndex = 5;
            this.grdCredResult.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // grdCredResult_Sheet1
            // 
            this.grdCredResult_Sheet1.Reset();
            this.grdCredResult_Sheet1.SheetName = "Sheet1";
            this.grdCredResult_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdCredResult_Sheet1.ColumnCount = 8;
            this.grdCredResult_Sheet1.RowCount = 1;
            this.grdCredResult_Sheet1.RowHeader.ColumnCount = 0;
            this.grdCredResult_Sheet1.AlternatingRows.Get(0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            this.grdCredResult_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.grdCredResult_Sheet1.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdCredResult_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "日期";
            this.grdCredResult_Sheet1.ColumnHeader.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdCredResult_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "凭证号";
            this.grdCredResult_Sheet1.ColumnHeader.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.grdCredResult_Sheet1.ColumnHeader.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdCredResult_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "摘要";
            this.grdCredResult_Sheet1.ColumnHeader.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdCredResult_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "科目";
            this.grdCredResult_Sheet1.ColumnHeader.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdCredResult_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "方向";
            this.grdCredResult_Sheet1.ColumnHeader.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdCredResult_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "金额";
            this.grdCredResult_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "辅助要素";
            this.grdCredResult_Sheet1.Columns.Get(0).CellType = textCellType17;
            this.grdCredResult_Sheet1.Columns.Get(0).Locked = true;
            this.grdCredResult_Sheet1.Columns.Get(0).Visible = false;
            this.grdCredResult_Sheet1.Columns.Get(1).CellType = textCellType18;
            this.grdCredResult_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.grdCredResult_Sheet1.Columns.Get(1).Label = "日期";
            this.grdCredResult_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdCredResult_Sheet1.Columns.Get(1).Width = 66F;
            this.grdCredResult_Sheet1.Columns.Get(2).CellType = textCellType19;
            this.grdCredResult_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdCredResult_Sheet1.Columns.Get(2).Label = "凭证号";
            this.grdCredResult_Sheet1.Columns.Get(2).Width = 67F;
            this.grdCredResult_Sheet1.Columns.Get(3).CellType = textCellType20;
            this.grdCredResult_Sheet1.Columns.Get(3).Label = "摘要";
            this.grdCredResult_Sheet1.Columns.Get(3).Width = 120F;
            this.grdCredResult_Sheet1.Columns.Get(4).CellType = textCellType21;
            this.grdCredResult_Sheet1.Columns.Get(4).Label = "科目";
            this.grdCredResult_Sheet1.Columns.Get(4).Width = 138F;
            this.grdCredResult_Sheet1.Columns.Get(5).CellType = textCellType22;
            this.grdCredResult_Sheet1.Columns.Get(5).Label = "方向";
            this.grdCredResult_Sheet1.Columns.Get(5).Width = 40F;
            currencyCellType1.MaximumValue = new decimal(new int[] {
            1316134911,
            2328,
            0,
            131072});
            currencyCellType1.MinimumValue = new decimal(new int[] {
            1316134911,
            2328,
            0,
            -2147352576});
            currencyCellType1.ShowCurrencySymbol = false;
            currencyCellType1.ShowSeparator = true;
            this.grdCredResult_Sheet1.Columns.Get(6).CellType = currencyCellType1;
            this.grdCredResult_Sheet1.Columns.Get(6).Label = "金额";
            this.grdCredResult_Sheet1.Columns.Get(6).Width = 94F;
            this.grdCredResult_Sheet1.Columns.Get(7).Label = "辅助要素";
            this.grdCredResult_Sheet1.Columns.Get(7).Width = 64F;
            this.grdCredResult_Sheet1.DataAutoCellTypes = false;
            this.grdCredResult_Sheet1.DataAutoSizeColumns = false;
            this.grdCredResult_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.grdCredResult_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.grdCredResult_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.grdCredResult_Sheet1.Rows.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdCredResult_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.grdCredResult_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.grdCredResult_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // tsToolStrip
            // 
            this.tsToolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
            this.tsToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbHelp,
            this.刷新,
            this.toolStripSeparator3,
            this.tsbSave,
            this.toolStripSeparator2,
            this.日志,
            this.toolStripSeparator1,
            this.tspHelp,
            this.tsbExit});
            this.tsToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.tsToolStrip.Name = "tsToolStrip";
            this.tsToolStrip.Size = new System.Drawing.Size(1008, 39);
            this.tsToolStrip.TabIndex = 55;
            this.tsToolStrip.Text = "toolStrip1";
            // 
            // tsbHelp
            // 
            this.tsbHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbHelp.AutoSize = false;
            this.tsbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.tsbHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbHelp.Image")));
            this.tsbHelp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(36, 36);
            this.tsbHelp.Text = "帮助";
            this.tsbHelp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // 刷新
            // 
            this.刷新.AutoSize = false;
            this.刷新.Image = ((System.Drawing.Image)(resources.GetObject("刷新.Image")));
            this.刷新.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.刷新.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.刷新.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.刷新.Name = "刷新";
            this.刷新.Size = new System.Drawing.Size(36, 36);
            this.刷新.Text = "查询";
            this.刷新.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.刷新.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbSave
            // 
            this.tsbSave.AutoSize = false;
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(36, 36);
            this.tsbSave.Text = "导出";
            this.tsbSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbSave.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // 日志
            // 
            this.日志.AutoSize = false;
            this.日志.Image = ((System.Drawing.Image)(resources.GetObject("日志.Image")));
            this.日志.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.日志.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.日志.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.日志.Name = "日志";
            this.日志.Size = new System.Drawing.Size(36, 36);
            this.日志.Text = "日志";
            this.日志.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.日志.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.日志.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            this.toolStripSeparator1.Visible = false;
            // 
            // tspHelp
            // 
            this.tspHelp.AutoSize = false;
            this.tspHelp.Image = ((System.Drawing.Image)(resources.GetObject("tspHelp.Image")));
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
            this.tsbExit.Image = ((System.Drawing.Image)(resources.GetObject("tsbExit.Image")));
            this.tsbExit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(36, 36);
            this.tsbExit.Text = "关闭";
            this.tsbExit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbExit.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // PayCheckForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 741);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tsToolStrip);
            this.Name = "PayCheckForm";
            this.Text = "支付数据对账";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpVocherCondition)).EndInit();
            this.grpVocherCondition.ResumeLayout(false);
            this.grpVocherCondition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdConditionList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAccountInfo_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdVoucher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdVoucher_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enddateText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startdateText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.credenddateText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.credstartdateText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFMElementList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFMElementList_Sheet1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpMainVoucher)).EndInit();
            this.grpMainVoucher.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdResultVoucher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdResultVoucher_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdResultVoucher_Sheet2)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpDetailVoucher)).EndInit();
            this.grpDetailVoucher.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetailVoucher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetailVoucher_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMainVoucher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMainVoucher_Sheet1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCredResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCredResult_Sheet1)).EndInit();
            this.tsToolStrip.ResumeLayout(false);
            this.tsToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.ImageList imgImage;
        internal System.Windows.Forms.ImageList imageList1;
        internal System.Windows.Forms.SplitContainer splitContainer1;
        internal System.Windows.Forms.Panel panel4;
        internal Infragistics.Win.UltraWinEditors.UltraDateTimeEditor startdateText;
        internal System.Windows.Forms.Label label9;
        internal Infragistics.Win.UltraWinEditors.UltraDateTimeEditor enddateText;
        internal System.Windows.Forms.Label label10;
        internal Infragistics.Win.Misc.UltraGroupBox grpVocherCondition;
        internal FarPoint.Win.Spread.FpSpread grdVoucher;
        internal FarPoint.Win.Spread.SheetView grdVoucher_Sheet1;
        internal Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        internal Infragistics.Win.Misc.UltraGroupBox grpMainVoucher;
        /// <summary>
        /// Sheet 0 holds per-document results in 11 columns and sheet 1 holds per-unit results in 9
        /// columns. Column 0 of both sheets is hidden, and so are columns 1 and 4 of sheet 1.
        /// </summary>
        internal FarPoint.Win.Spread.FpSpread grdResultVoucher;
        internal FarPoint.Win.Spread.SheetView grdResultVoucher_Sheet1;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Button btnClear;
        internal System.Windows.Forms.Button btnAdd;
        internal System.Windows.Forms.TextBox txtSubjList;
        internal System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Label lbTitle;
        internal System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.SplitContainer splitContainer4;
        internal System.Windows.Forms.ToolStrip tsToolStrip;
        internal System.Windows.Forms.ToolStripButton tsbHelp;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        internal System.Windows.Forms.ToolStripButton tspHelp;
        internal System.Windows.Forms.ToolStripButton tsbExit;
        internal System.Windows.Forms.ToolStripButton 日志;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripButton 刷新;
        internal System.Windows.Forms.TabControl tabControl1;
        internal System.Windows.Forms.TabPage tabPage1;
        internal System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Only one of rbOnebyOne and rbElement can be checked at a time, because both sit in
        /// panel4, and rbElement starts checked.
        /// </summary>
        internal System.Windows.Forms.RadioButton rbOnebyOne;
        internal System.Windows.Forms.RadioButton rbElement;
        internal System.Windows.Forms.ToolStripButton tsbSave;
        internal Infragistics.Win.Misc.UltraGroupBox grpDetailVoucher;
        internal FarPoint.Win.Spread.FpSpread grdMainVoucher;
        internal FarPoint.Win.Spread.SheetView grdMainVoucher_Sheet1;
        internal FarPoint.Win.Spread.FpSpread grdDetailVoucher;
        internal FarPoint.Win.Spread.SheetView grdDetailVoucher_Sheet1;
        internal FarPoint.Win.Spread.SheetView grdResultVoucher_Sheet2;
        internal FarPoint.Win.Spread.FpSpread grdCredResult;
        internal FarPoint.Win.Spread.SheetView grdCredResult_Sheet1;
        internal System.Windows.Forms.Button btnSelect;
        internal System.Windows.Forms.TextBox txtVmList;
        internal System.Windows.Forms.Label label2;
        internal FarPoint.Win.Spread.FpSpread grdConditionList;
        internal FarPoint.Win.Spread.SheetView grdAccountInfo_Sheet1;
        internal FarPoint.Win.Spread.FpSpread grdFMElementList;
        internal FarPoint.Win.Spread.SheetView grdFMElementList_Sheet1;
        /// <summary>
        /// credstartdateText and credenddateText bound the voucher date range, while startdateText
        /// and enddateText sit in the document condition group. All four start at the same value
        /// and use a yy-mm-dd input mask.
        /// </summary>
        internal Infragistics.Win.UltraWinEditors.UltraDateTimeEditor credenddateText;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label label4;
        internal Infragistics.Win.UltraWinEditors.UltraDateTimeEditor credstartdateText;
    }
}
