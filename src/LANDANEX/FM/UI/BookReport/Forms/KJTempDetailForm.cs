/*
 * Lays out a subject detail ledger window; the constructor only builds controls, and the class
 * keeps one integer, the subject id, for callers. The fill panel stacks a filter strip (a
 * read-only subject box, a "..." picker button, a start and end date pair, and an
 * include-unposted-vouchers box) above an eight-column grid, with a status bar under it. Two more
 * panels, a ten-column general ledger balance sheet and an eight-column subject ledger, each have
 * their own toolbar manager and filter strip. They sit in unpinned panes of ultraDockManager1, so
 * they slide out from tabs along the bottom edge.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LANDANEX.FM.UI.BasicForm;
using Raltetec.Tools.Controls.DateTimeEx;
using FastReport;
namespace LANDANEX.FM.UI.BookReport.Forms
{
    /// <summary>
    /// Derives from FMMDIRootForm. The controls are public fields, so code outside the class can
    /// read the filter values and fill the grids directly.
    /// </summary>
    class KJTempDetailForm:FMMDIRootForm
    {
        /// <summary>
        /// Backing store for SunjID. Nothing in this class assigns it, so it stays 0 until a caller
        /// sets it.
        /// </summary>
        private int subjid;
        /// <summary>
        /// Container that owns the two toolbar managers and the dock manager; Dispose releases them
        /// through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datEnd;
        public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datStart;
        public System.Windows.Forms.TextBox txtSubject;
        public System.Windows.Forms.Label lblTotal;
        /// <summary>
        /// Main grid in the fill panel. Its eight columns are month, day, voucher number, summary,
        /// debit, credit, direction and closing balance, and the three amount columns show
        /// thousands separators.
        /// </summary>
        public FarPoint.Win.Spread.FpSpread grdTotalBalance;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlBalance_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlBalance_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlBalance_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlBalance_Toolbars_Dock_Area_Bottom;
        public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datEndBalance;
        public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datStartBalance;
        public System.Windows.Forms.TextBox txtSubjectBalance;
        public System.Windows.Forms.Label label5;
        /// <summary>
        /// Balance sheet grid with ten columns: subject code and name, direction, opening balance,
        /// period debit and credit, cumulative debit and credit, direction, and closing balance.
        /// </summary>
        public FarPoint.Win.Spread.FpSpread grdBalance;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlTotal_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlTotal_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlTotal_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlTotal_Toolbars_Dock_Area_Bottom;
        public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datEndTotal;
        public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datStartTotal;
        public System.Windows.Forms.TextBox txtSubjectTotal;
        /// <summary>
        /// Has the same eight columns as grdTotalBalance, but its number cell types get no
        /// separator setting.
        /// </summary>
        public FarPoint.Win.Spread.FpSpread grdTotal;
        public System.Windows.Forms.ToolStrip tsToolStrip;
        public System.Windows.Forms.ToolStripDropDownButton tsbzzgs;
        /// <summary>
        /// A4 starts checked. A4 and B5 each toggle on click independently, because nothing in this
        /// setup groups them.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem a4ToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem b5ToolStripMenuItem;
        public System.Windows.Forms.ToolStripButton tsbHelp;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripButton toolStripButton7;
        public System.Windows.Forms.ToolStripButton toolStripButton6;
        public System.Windows.Forms.ToolStripButton toolStripButton1;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.ToolStripButton toolStripButton2;
        public System.Windows.Forms.ToolStripButton toolStripButton5;
        public System.Windows.Forms.ToolStripDropDownButton toolStripButton4;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.ToolStripButton tspHelp;
        public System.Windows.Forms.ToolStripButton tsbExit;
        public System.Windows.Forms.Panel FMDialogRootForm_Fill_Panel;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btnSelect;
        public System.Windows.Forms.CheckBox chkCredence;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lblDate;
        public System.Windows.Forms.Label lblSubject;
        public FarPoint.Win.Spread.SheetView grdTotalBalance_Sheet1;
        public System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Panel pnlBalance_Fill_Panel;
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tlmBalance;
        public System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.Button btnSelectBalance;
        public System.Windows.Forms.CheckBox chkAllSubject;
        public System.Windows.Forms.CheckBox chkCredenceBalance;
        public System.Windows.Forms.CheckBox chkTotalSubject;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label4;
        public FarPoint.Win.Spread.SheetView grdBalance_Sheet1;
        public Infragistics.Win.UltraWinDock.AutoHideControl _FMMDIRootFormAutoHideControl;
        /// <summary>
        /// Hosts pnlBalance and pnlTotal in two bottom-docked panes. Both panes are unpinned, so
        /// they hide behind tabs in the bottom unpinned tab area and fly out at heights of 207 and
        /// 234.
        /// </summary>
        public Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
        public Infragistics.Win.UltraWinDock.UnpinnedTabArea _FMMDIRootFormUnpinnedTabAreaTop;
        public Infragistics.Win.UltraWinDock.UnpinnedTabArea _FMMDIRootFormUnpinnedTabAreaBottom;
        public Infragistics.Win.UltraWinDock.UnpinnedTabArea _FMMDIRootFormUnpinnedTabAreaLeft;
        public Infragistics.Win.UltraWinDock.UnpinnedTabArea _FMMDIRootFormUnpinnedTabAreaRight;
        public Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        public Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        public Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
        public System.Windows.Forms.Panel pnlBalance;
        public System.Windows.Forms.Panel pnlTotal_Fill_Panel;
        public System.Windows.Forms.Button btnSelectTotal;
        public System.Windows.Forms.CheckBox chkCredenceTotal;
        public System.Windows.Forms.CheckBox chkDetailTotal;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label label9;
        public FarPoint.Win.Spread.SheetView grdTotal_Sheet1;
        public System.Windows.Forms.Label label6;
        public Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea5;
        public Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
        public Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea4;
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tlmSubjectTotal;
        public System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.Panel pnlTotal;
        /// <summary>
        /// Status bar below the main grid stating that amounts are in yuan.
        /// </summary>
        public System.Windows.Forms.StatusBar stbMoney;
        public System.Windows.Forms.ToolStripMenuItem tsmTotal;
        public System.Windows.Forms.ToolStripMenuItem tsmTotalBalance;

        public KJTempDetailForm()
        {
            // InitializeComponent must run before any control field is used; until it does, every
            // field above is null.
            InitializeComponent();
        }

        /// <summary>
        /// Plain get and set over subjid with no checks, so any int is accepted, including 0 and
        /// negatives.
        /// </summary>
        public int SunjID
        {
            get { return subjid; }
            set { subjid = value; }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the container only when disposing is true (called through Dispose, not the
            // finalizer). The base form then disposes its child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control first, then suspends layout and calls BeginInit so that the many
        /// property sets below are applied in one pass when EndInit and ResumeLayout run at the
        /// end. Toolbar images come from the form's resource file by key. Each sheet is switched to
        /// R1C1 reference style while it is configured and set back to A1 last.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType4 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType5 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType6 = new FarPoint.Win.Spread.CellType.NumberCellType();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("新增");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("修改");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("预览");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("打印");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("账薄");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("刷新");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("修改");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KJTempDetailForm));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("删除");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("预览");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("打印");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("新增");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("刷新");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("账薄");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("科目总账表");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("科目明细表");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("科目总账表");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("科目明细表");
            FarPoint.Win.Spread.TipAppearance tipAppearance2 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType7 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType8 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType9 = new FarPoint.Win.Spread.CellType.NumberCellType();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("新增");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("修改");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("预览");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("打印");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("账薄");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("刷新");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("修改");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("删除");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("预览");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("打印");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("新增");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("刷新");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("账薄");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("科目总账表");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("科目明细表");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("科目总账表");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("科目明细表");
            FarPoint.Win.Spread.TipAppearance tipAppearance3 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.CellType.TextCellType textCellType8 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType9 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType10 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType11 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType10 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType11 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType12 = new FarPoint.Win.Spread.CellType.NumberCellType();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("87676b4f-a072-4d15-9593-4d527e0ae968"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("4e33945e-43b3-42eb-8f80-0bc161f170e2"), new System.Guid("19ee5df0-77c9-41d1-98c2-f9916c692884"), 0, new System.Guid("87676b4f-a072-4d15-9593-4d527e0ae968"), 0);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("19ee5df0-77c9-41d1-98c2-f9916c692884"));
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane3 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("369d56f7-4ecd-445c-91cc-1d6707d3e34e"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("a4f79211-f29f-45d8-b253-cdd339f2314c"), new System.Guid("2492116a-7093-443b-9d81-6b05327869bb"), 0, new System.Guid("369d56f7-4ecd-445c-91cc-1d6707d3e34e"), 0);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane4 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("2492116a-7093-443b-9d81-6b05327869bb"));
            this.pnlBalance = new System.Windows.Forms.Panel();
            this.pnlBalance_Fill_Panel = new System.Windows.Forms.Panel();
            this.grdBalance = new FarPoint.Win.Spread.FpSpread();
            this.grdBalance_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSelectBalance = new System.Windows.Forms.Button();
            this.datEndBalance = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
            this.datStartBalance = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
            this.txtSubjectBalance = new System.Windows.Forms.TextBox();
            this.chkAllSubject = new System.Windows.Forms.CheckBox();
            this.chkCredenceBalance = new System.Windows.Forms.CheckBox();
            this.chkTotalSubject = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._pnlBalance_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tlmBalance = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._pnlBalance_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlBalance_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlBalance_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.pnlTotal = new System.Windows.Forms.Panel();
            this.pnlTotal_Fill_Panel = new System.Windows.Forms.Panel();
            this.grdTotal = new FarPoint.Win.Spread.FpSpread();
            this.grdTotal_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSelectTotal = new System.Windows.Forms.Button();
            this.datEndTotal = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
            this.datStartTotal = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
            this.txtSubjectTotal = new System.Windows.Forms.TextBox();
            this.chkCredenceTotal = new System.Windows.Forms.CheckBox();
            this.chkDetailTotal = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this._pnlTotal_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tlmSubjectTotal = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._pnlTotal_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlTotal_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlTotal_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.FMDialogRootForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grdTotalBalance = new FarPoint.Win.Spread.FpSpread();
            this.grdTotalBalance_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.stbMoney = new System.Windows.Forms.StatusBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSelect = new System.Windows.Forms.Button();
            this.datEnd = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
            this.datStart = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.chkCredence = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._FMMDIRootFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FMMDIRootFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FMMDIRootFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FMMDIRootFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FMMDIRootFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea5 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea4 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.tsToolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbzzgs = new System.Windows.Forms.ToolStripDropDownButton();
            this.a4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.b5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmTotal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTotalBalance = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tspHelp = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.pnlBalance.SuspendLayout();
            this.pnlBalance_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBalance_Sheet1)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlmBalance)).BeginInit();
            this.pnlTotal.SuspendLayout();
            this.pnlTotal_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTotal_Sheet1)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlmSubjectTotal)).BeginInit();
            this.FMDialogRootForm_Fill_Panel.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTotalBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTotalBalance_Sheet1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            this._FMMDIRootFormAutoHideControl.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.tsToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBalance
            // 
            this.pnlBalance.Controls.Add(this.pnlBalance_Fill_Panel);
            this.pnlBalance.Controls.Add(this._pnlBalance_Toolbars_Dock_Area_Left);
            this.pnlBalance.Controls.Add(this._pnlBalance_Toolbars_Dock_Area_Right);
            this.pnlBalance.Controls.Add(this._pnlBalance_Toolbars_Dock_Area_Top);
            this.pnlBalance.Controls.Add(this._pnlBalance_Toolbars_Dock_Area_Bottom);
            this.pnlBalance.Location = new System.Drawing.Point(0, 20);
            this.pnlBalance.Name = "pnlBalance";
            this.pnlBalance.Size = new System.Drawing.Size(876, 187);
            this.pnlBalance.TabIndex = 7;
            // 
            // pnlBalance_Fill_Panel
            // 
            this.pnlBalance_Fill_Panel.Controls.Add(this.grdBalance);
            this.pnlBalance_Fill_Panel.Controls.Add(this.panel3);
            this.pnlBalance_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlBalance_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBalance_Fill_Panel.Location = new System.Drawing.Point(0, 41);
            this.pnlBalance_Fill_Panel.Name = "pnlBalance_Fill_Panel";
            this.pnlBalance_Fill_Panel.Size = new System.Drawing.Size(876, 146);
            this.pnlBalance_Fill_Panel.TabIndex = 0;
            // 
            // grdBalance
            // 
            this.grdBalance.About = "3.0.2003.2005";
            this.grdBalance.AccessibleDescription = "grdBalance";
            this.grdBalance.BackColor = System.Drawing.SystemColors.Control;
            this.grdBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdBalance.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdBalance.Location = new System.Drawing.Point(0, 89);
            this.grdBalance.Name = "grdBalance";
            this.grdBalance.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdBalance_Sheet1});
            this.grdBalance.Size = new System.Drawing.Size(876, 57);
            this.grdBalance.TabIndex = 6;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.grdBalance.TextTipAppearance = tipAppearance1;
            this.grdBalance.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // grdBalance_Sheet1
            // 
            this.grdBalance_Sheet1.Reset();
            this.grdBalance_Sheet1.SheetName = "Sheet1";
            this.grdBalance_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdBalance_Sheet1.ColumnCount = 10;
            this.grdBalance_Sheet1.RowCount = 3;
            this.grdBalance_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(255, 255, 215), false, false, false, true, true);
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "科目编码";
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "科目名称";
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "方向";
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "期初余额";
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "本期借方发生";
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "本期贷方发生";
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "累计借方发生";
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "累计贷方发生";
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "方向";
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "期末余额";
            this.grdBalance_Sheet1.ColumnHeader.Cells.Get(0, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdBalance_Sheet1.Columns.Get(0).CellType = textCellType1;
            this.grdBalance_Sheet1.Columns.Get(0).Label = "科目编码";
            this.grdBalance_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdBalance_Sheet1.Columns.Get(0).Width = 79F;
            this.grdBalance_Sheet1.Columns.Get(1).CellType = textCellType2;
            this.grdBalance_Sheet1.Columns.Get(1).Label = "科目名称";
            this.grdBalance_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdBalance_Sheet1.Columns.Get(1).Width = 116F;
            this.grdBalance_Sheet1.Columns.Get(2).CellType = textCellType3;
            this.grdBalance_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdBalance_Sheet1.Columns.Get(2).Label = "方向";
            this.grdBalance_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdBalance_Sheet1.Columns.Get(2).Width = 35F;
            numberCellType1.Separator = ",";
            numberCellType1.ShowSeparator = true;
            this.grdBalance_Sheet1.Columns.Get(3).CellType = numberCellType1;
            this.grdBalance_Sheet1.Columns.Get(3).Label = "期初余额";
            this.grdBalance_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdBalance_Sheet1.Columns.Get(3).Width = 104F;
            numberCellType2.Separator = ",";
            numberCellType2.ShowSeparator = true;
            this.grdBalance_Sheet1.Columns.Get(4).CellType = numberCellType2;
            this.grdBalance_Sheet1.Columns.Get(4).Label = "本期借方发生";
            this.grdBalance_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdBalance_Sheet1.Columns.Get(4).Width = 99F;
            numberCellType3.Separator = ",";
            numberCellType3.ShowSeparator = true;
            this.grdBalance_Sheet1.Columns.Get(5).CellType = numberCellType3;
            this.grdBalance_Sheet1.Columns.Get(5).Label = "本期贷方发生";
            this.grdBalance_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdBalance_Sheet1.Columns.Get(5).Width = 105F;
            numberCellType4.Separator = ",";
            numberCellType4.ShowSeparator = true;
            this.grdBalance_Sheet1.Columns.Get(6).CellType = numberCellType4;
            this.grdBalance_Sheet1.Columns.Get(6).Label = "累计借方发生";
            this.grdBalance_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdBalance_Sheet1.Columns.Get(6).Width = 93F;
            numberCellType5.Separator = ",";
            numberCellType5.ShowSeparator = true;
            this.grdBalance_Sheet1.Columns.Get(7).CellType = numberCellType5;
            this.grdBalance_Sheet1.Columns.Get(7).Label = "累计贷方发生";
            this.grdBalance_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.grdBalance_Sheet1.Columns.Get(7).Width = 81F;
            this.grdBalance_Sheet1.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdBalance_Sheet1.Columns.Get(8).Label = "方向";
            this.grdBalance_Sheet1.Columns.Get(8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdBalance_Sheet1.Columns.Get(8).Width = 37F;
            numberCellType6.Separator = ",";
            numberCellType6.ShowSeparator = true;
            this.grdBalance_Sheet1.Columns.Get(9).CellType = numberCellType6;
            this.grdBalance_Sheet1.Columns.Get(9).Label = "期末余额";
            this.grdBalance_Sheet1.Columns.Get(9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdBalance_Sheet1.Columns.Get(9).Width = 91F;
            this.grdBalance_Sheet1.DataAutoCellTypes = false;
            this.grdBalance_Sheet1.DataAutoHeadings = false;
            this.grdBalance_Sheet1.DataAutoSizeColumns = false;
            this.grdBalance_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.grdBalance_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.grdBalance_Sheet1.RowHeader.Columns.Get(0).Width = 37F;
            this.grdBalance_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.grdBalance_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.grdBalance_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.grdBalance_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdBalance_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Beige;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.btnSelectBalance);
            this.panel3.Controls.Add(this.datEndBalance);
            this.panel3.Controls.Add(this.datStartBalance);
            this.panel3.Controls.Add(this.txtSubjectBalance);
            this.panel3.Controls.Add(this.chkAllSubject);
            this.panel3.Controls.Add(this.chkCredenceBalance);
            this.panel3.Controls.Add(this.chkTotalSubject);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(876, 89);
            this.panel3.TabIndex = 1;
            // 
            // btnSelectBalance
            // 
            this.btnSelectBalance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectBalance.Location = new System.Drawing.Point(170, 57);
            this.btnSelectBalance.Name = "btnSelectBalance";
            this.btnSelectBalance.Size = new System.Drawing.Size(24, 20);
            this.btnSelectBalance.TabIndex = 9;
            this.btnSelectBalance.Text = "...";
            this.btnSelectBalance.UseVisualStyleBackColor = true;
            // 
            // datEndBalance
            // 
            this.datEndBalance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datEndBalance.Location = new System.Drawing.Point(410, 59);
            this.datEndBalance.Name = "datEndBalance";
            this.datEndBalance.Size = new System.Drawing.Size(117, 20);
            this.datEndBalance.TabIndex = 8;
            // 
            // datStartBalance
            // 
            this.datStartBalance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datStartBalance.Location = new System.Drawing.Point(275, 59);
            this.datStartBalance.Name = "datStartBalance";
            this.datStartBalance.Size = new System.Drawing.Size(114, 20);
            this.datStartBalance.TabIndex = 7;
            // 
            // txtSubjectBalance
            // 
            this.txtSubjectBalance.Location = new System.Drawing.Point(38, 56);
            this.txtSubjectBalance.Name = "txtSubjectBalance";
            this.txtSubjectBalance.ReadOnly = true;
            this.txtSubjectBalance.Size = new System.Drawing.Size(132, 21);
            this.txtSubjectBalance.TabIndex = 6;
            // 
            // chkAllSubject
            // 
            this.chkAllSubject.AutoSize = true;
            this.chkAllSubject.Location = new System.Drawing.Point(759, 62);
            this.chkAllSubject.Name = "chkAllSubject";
            this.chkAllSubject.Size = new System.Drawing.Size(96, 16);
            this.chkAllSubject.TabIndex = 5;
            this.chkAllSubject.Text = "包括所有科目";
            this.chkAllSubject.UseVisualStyleBackColor = true;
            // 
            // chkCredenceBalance
            // 
            this.chkCredenceBalance.AutoSize = true;
            this.chkCredenceBalance.Location = new System.Drawing.Point(646, 62);
            this.chkCredenceBalance.Name = "chkCredenceBalance";
            this.chkCredenceBalance.Size = new System.Drawing.Size(108, 16);
            this.chkCredenceBalance.TabIndex = 5;
            this.chkCredenceBalance.Text = "包括未记账凭证";
            this.chkCredenceBalance.UseVisualStyleBackColor = true;
            // 
            // chkTotalSubject
            // 
            this.chkTotalSubject.AutoSize = true;
            this.chkTotalSubject.Location = new System.Drawing.Point(533, 61);
            this.chkTotalSubject.Name = "chkTotalSubject";
            this.chkTotalSubject.Size = new System.Drawing.Size(108, 16);
            this.chkTotalSubject.TabIndex = 5;
            this.chkTotalSubject.Text = "只显示总账科目";
            this.chkTotalSubject.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(390, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "至";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(198, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "日期范围自：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "科目：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Beige;
            this.label5.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.MediumBlue;
            this.label5.Location = new System.Drawing.Point(345, 25);
            this.label5.Name = "label5";
            this.label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label5.Size = new System.Drawing.Size(208, 21);
            this.label5.TabIndex = 0;
            this.label5.Text = "总\u3000账\u3000余\u3000额\u3000表";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnlBalance_Toolbars_Dock_Area_Left
            // 
            this._pnlBalance_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlBalance_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._pnlBalance_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._pnlBalance_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlBalance_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 41);
            this._pnlBalance_Toolbars_Dock_Area_Left.Name = "_pnlBalance_Toolbars_Dock_Area_Left";
            this._pnlBalance_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 146);
            this._pnlBalance_Toolbars_Dock_Area_Left.ToolbarsManager = this.tlmBalance;
            // 
            // tlmBalance
            // 
            this.tlmBalance.DesignerFlags = 1;
            this.tlmBalance.DockWithinContainer = this.pnlBalance;
            this.tlmBalance.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "UltraToolbar1";
            buttonTool3.InstanceProps.IsFirstInGroup = true;
            popupMenuTool1.InstanceProps.IsFirstInGroup = true;
            buttonTool5.InstanceProps.IsFirstInGroup = true;
            buttonTool6.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            popupMenuTool1,
            buttonTool5,
            buttonTool6});
            this.tlmBalance.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance1.Image = resources.GetObject("appearance1.Image");
            buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance1;
            buttonTool7.SharedProps.Caption = "修改";
            buttonTool7.SharedProps.Visible = false;
            appearance2.Image = resources.GetObject("appearance2.Image");
            buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance2;
            buttonTool8.SharedProps.Caption = "删除";
            buttonTool8.SharedProps.Visible = false;
            appearance3.Image = resources.GetObject("appearance3.Image");
            buttonTool9.SharedProps.AppearancesSmall.Appearance = appearance3;
            buttonTool9.SharedProps.Caption = "预览";
            appearance4.Image = resources.GetObject("appearance4.Image");
            buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance4;
            buttonTool10.SharedProps.Caption = "打印";
            appearance5.Image = Resource.CLOSE_32;
            buttonTool11.SharedProps.AppearancesSmall.Appearance = appearance5;
            buttonTool11.SharedProps.Caption = "关闭";
            appearance6.Image = resources.GetObject("appearance6.Image");
            buttonTool12.SharedProps.AppearancesSmall.Appearance = appearance6;
            buttonTool12.SharedProps.Caption = "新增";
            buttonTool12.SharedProps.Visible = false;
            appearance7.Image = resources.GetObject("appearance7.Image");
            buttonTool13.SharedProps.AppearancesSmall.Appearance = appearance7;
            buttonTool13.SharedProps.Caption = "刷新";
            popupMenuTool2.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            appearance8.Image = resources.GetObject("appearance8.Image");
            popupMenuTool2.SharedProps.AppearancesSmall.Appearance = appearance8;
            popupMenuTool2.SharedProps.Caption = "账薄";
            popupMenuTool2.SharedProps.Visible = false;
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool14,
            buttonTool15});
            buttonTool16.SharedProps.Caption = "科目总账表";
            buttonTool17.SharedProps.Caption = "科目明细表";
            this.tlmBalance.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            popupMenuTool2,
            buttonTool16,
            buttonTool17});
            // 
            // _pnlBalance_Toolbars_Dock_Area_Right
            // 
            this._pnlBalance_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlBalance_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._pnlBalance_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._pnlBalance_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlBalance_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(876, 41);
            this._pnlBalance_Toolbars_Dock_Area_Right.Name = "_pnlBalance_Toolbars_Dock_Area_Right";
            this._pnlBalance_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 146);
            this._pnlBalance_Toolbars_Dock_Area_Right.ToolbarsManager = this.tlmBalance;
            // 
            // _pnlBalance_Toolbars_Dock_Area_Top
            // 
            this._pnlBalance_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlBalance_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._pnlBalance_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._pnlBalance_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlBalance_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._pnlBalance_Toolbars_Dock_Area_Top.Name = "_pnlBalance_Toolbars_Dock_Area_Top";
            this._pnlBalance_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(876, 41);
            this._pnlBalance_Toolbars_Dock_Area_Top.ToolbarsManager = this.tlmBalance;
            // 
            // _pnlBalance_Toolbars_Dock_Area_Bottom
            // 
            this._pnlBalance_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlBalance_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._pnlBalance_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._pnlBalance_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlBalance_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 187);
            this._pnlBalance_Toolbars_Dock_Area_Bottom.Name = "_pnlBalance_Toolbars_Dock_Area_Bottom";
            this._pnlBalance_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(876, 0);
            this._pnlBalance_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tlmBalance;
            // 
            // pnlTotal
            // 
            this.pnlTotal.Controls.Add(this.pnlTotal_Fill_Panel);
            this.pnlTotal.Controls.Add(this._pnlTotal_Toolbars_Dock_Area_Left);
            this.pnlTotal.Controls.Add(this._pnlTotal_Toolbars_Dock_Area_Right);
            this.pnlTotal.Controls.Add(this._pnlTotal_Toolbars_Dock_Area_Top);
            this.pnlTotal.Controls.Add(this._pnlTotal_Toolbars_Dock_Area_Bottom);
            this.pnlTotal.Location = new System.Drawing.Point(0, 20);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new System.Drawing.Size(876, 214);
            this.pnlTotal.TabIndex = 18;
            // 
            // pnlTotal_Fill_Panel
            // 
            this.pnlTotal_Fill_Panel.Controls.Add(this.grdTotal);
            this.pnlTotal_Fill_Panel.Controls.Add(this.panel4);
            this.pnlTotal_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlTotal_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTotal_Fill_Panel.Location = new System.Drawing.Point(0, 41);
            this.pnlTotal_Fill_Panel.Name = "pnlTotal_Fill_Panel";
            this.pnlTotal_Fill_Panel.Size = new System.Drawing.Size(876, 173);
            this.pnlTotal_Fill_Panel.TabIndex = 0;
            // 
            // grdTotal
            // 
            this.grdTotal.About = "3.0.2003.2005";
            this.grdTotal.AccessibleDescription = "grdTotal";
            this.grdTotal.BackColor = System.Drawing.SystemColors.Control;
            this.grdTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTotal.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdTotal.Location = new System.Drawing.Point(0, 98);
            this.grdTotal.Name = "grdTotal";
            this.grdTotal.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdTotal_Sheet1});
            this.grdTotal.Size = new System.Drawing.Size(876, 75);
            this.grdTotal.TabIndex = 9;
            tipAppearance2.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            tipAppearance2.ForeColor = System.Drawing.SystemColors.InfoText;
            this.grdTotal.TextTipAppearance = tipAppearance2;
            this.grdTotal.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // grdTotal_Sheet1
            // 
            this.grdTotal_Sheet1.Reset();
            this.grdTotal_Sheet1.SheetName = "Sheet1";
            this.grdTotal_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdTotal_Sheet1.ColumnCount = 8;
            this.grdTotal_Sheet1.RowCount = 3;
            this.grdTotal_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(255, 255, 215), false, false, false, true, true);
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "月";
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "日";
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "凭证号";
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "摘要";
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "借方金额";
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "贷方金额";
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "方向";
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "期末余额";
            this.grdTotal_Sheet1.ColumnHeader.Cells.Get(0, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotal_Sheet1.Columns.Get(0).CellType = textCellType4;
            this.grdTotal_Sheet1.Columns.Get(0).Label = "月";
            this.grdTotal_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotal_Sheet1.Columns.Get(0).Width = 26F;
            this.grdTotal_Sheet1.Columns.Get(1).CellType = textCellType5;
            this.grdTotal_Sheet1.Columns.Get(1).Label = "日";
            this.grdTotal_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotal_Sheet1.Columns.Get(1).Width = 22F;
            this.grdTotal_Sheet1.Columns.Get(2).CellType = textCellType6;
            this.grdTotal_Sheet1.Columns.Get(2).Label = "凭证号";
            this.grdTotal_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotal_Sheet1.Columns.Get(2).Width = 96F;
            this.grdTotal_Sheet1.Columns.Get(3).CellType = textCellType7;
            this.grdTotal_Sheet1.Columns.Get(3).Label = "摘要";
            this.grdTotal_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotal_Sheet1.Columns.Get(3).Width = 234F;
            this.grdTotal_Sheet1.Columns.Get(4).CellType = numberCellType7;
            this.grdTotal_Sheet1.Columns.Get(4).Label = "借方金额";
            this.grdTotal_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotal_Sheet1.Columns.Get(4).Width = 93F;
            this.grdTotal_Sheet1.Columns.Get(5).CellType = numberCellType8;
            this.grdTotal_Sheet1.Columns.Get(5).Label = "贷方金额";
            this.grdTotal_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotal_Sheet1.Columns.Get(5).Width = 105F;
            this.grdTotal_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTotal_Sheet1.Columns.Get(6).Label = "方向";
            this.grdTotal_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotal_Sheet1.Columns.Get(6).Width = 32F;
            this.grdTotal_Sheet1.Columns.Get(7).CellType = numberCellType9;
            this.grdTotal_Sheet1.Columns.Get(7).Label = "期末余额";
            this.grdTotal_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotal_Sheet1.Columns.Get(7).Width = 85F;
            this.grdTotal_Sheet1.DataAutoCellTypes = false;
            this.grdTotal_Sheet1.DataAutoHeadings = false;
            this.grdTotal_Sheet1.DataAutoSizeColumns = false;
            this.grdTotal_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.grdTotal_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.grdTotal_Sheet1.RowHeader.Columns.Get(0).Width = 38F;
            this.grdTotal_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.grdTotal_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.grdTotal_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.grdTotal_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdTotal_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Beige;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.btnSelectTotal);
            this.panel4.Controls.Add(this.datEndTotal);
            this.panel4.Controls.Add(this.datStartTotal);
            this.panel4.Controls.Add(this.txtSubjectTotal);
            this.panel4.Controls.Add(this.chkCredenceTotal);
            this.panel4.Controls.Add(this.chkDetailTotal);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(876, 98);
            this.panel4.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Beige;
            this.label6.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.MediumBlue;
            this.label6.Location = new System.Drawing.Point(354, 24);
            this.label6.Name = "label6";
            this.label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label6.Size = new System.Drawing.Size(166, 21);
            this.label6.TabIndex = 10;
            this.label6.Text = "科 目 总\u3000账\u3000";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelectTotal
            // 
            this.btnSelectTotal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectTotal.Location = new System.Drawing.Point(170, 57);
            this.btnSelectTotal.Name = "btnSelectTotal";
            this.btnSelectTotal.Size = new System.Drawing.Size(24, 20);
            this.btnSelectTotal.TabIndex = 9;
            this.btnSelectTotal.Text = "...";
            this.btnSelectTotal.UseVisualStyleBackColor = true;
            // 
            // datEndTotal
            // 
            this.datEndTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datEndTotal.Location = new System.Drawing.Point(410, 59);
            this.datEndTotal.Name = "datEndTotal";
            this.datEndTotal.Size = new System.Drawing.Size(117, 20);
            this.datEndTotal.TabIndex = 8;
            // 
            // datStartTotal
            // 
            this.datStartTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datStartTotal.Location = new System.Drawing.Point(275, 59);
            this.datStartTotal.Name = "datStartTotal";
            this.datStartTotal.Size = new System.Drawing.Size(114, 20);
            this.datStartTotal.TabIndex = 7;
            // 
            // txtSubjectTotal
            // 
            this.txtSubjectTotal.Location = new System.Drawing.Point(38, 56);
            this.txtSubjectTotal.Name = "txtSubjectTotal";
            this.txtSubjectTotal.ReadOnly = true;
            this.txtSubjectTotal.Size = new System.Drawing.Size(132, 21);
            this.txtSubjectTotal.TabIndex = 6;
            // 
            // chkCredenceTotal
            // 
            this.chkCredenceTotal.AutoSize = true;
            this.chkCredenceTotal.Location = new System.Drawing.Point(551, 62);
            this.chkCredenceTotal.Name = "chkCredenceTotal";
            this.chkCredenceTotal.Size = new System.Drawing.Size(108, 16);
            this.chkCredenceTotal.TabIndex = 5;
            this.chkCredenceTotal.Text = "包括未记账凭证";
            this.chkCredenceTotal.UseVisualStyleBackColor = true;
            // 
            // chkDetailTotal
            // 
            this.chkDetailTotal.AutoSize = true;
            this.chkDetailTotal.Location = new System.Drawing.Point(678, 62);
            this.chkDetailTotal.Name = "chkDetailTotal";
            this.chkDetailTotal.Size = new System.Drawing.Size(96, 16);
            this.chkDetailTotal.TabIndex = 5;
            this.chkDetailTotal.Text = "包含记账明细";
            this.chkDetailTotal.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(390, 63);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 4;
            this.label7.Text = "至";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(198, 63);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "日期范围自：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 63);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 1;
            this.label9.Text = "科目：";
            // 
            // _pnlTotal_Toolbars_Dock_Area_Left
            // 
            this._pnlTotal_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlTotal_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._pnlTotal_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._pnlTotal_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlTotal_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 41);
            this._pnlTotal_Toolbars_Dock_Area_Left.Name = "_pnlTotal_Toolbars_Dock_Area_Left";
            this._pnlTotal_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 173);
            this._pnlTotal_Toolbars_Dock_Area_Left.ToolbarsManager = this.tlmSubjectTotal;
            // 
            // tlmSubjectTotal
            // 
            this.tlmSubjectTotal.DesignerFlags = 1;
            this.tlmSubjectTotal.DockWithinContainer = this.pnlTotal;
            this.tlmSubjectTotal.ShowFullMenusDelay = 500;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
            ultraToolbar2.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar2.Text = "UltraToolbar1";
            buttonTool20.InstanceProps.IsFirstInGroup = true;
            popupMenuTool3.InstanceProps.IsFirstInGroup = true;
            buttonTool22.InstanceProps.IsFirstInGroup = true;
            buttonTool23.InstanceProps.IsFirstInGroup = true;
            ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool18,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            popupMenuTool3,
            buttonTool22,
            buttonTool23});
            this.tlmSubjectTotal.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
            appearance9.Image = resources.GetObject("appearance9.Image");
            buttonTool24.SharedProps.AppearancesSmall.Appearance = appearance9;
            buttonTool24.SharedProps.Caption = "修改";
            buttonTool24.SharedProps.Visible = false;
            appearance10.Image = resources.GetObject("appearance10.Image");
            buttonTool25.SharedProps.AppearancesSmall.Appearance = appearance10;
            buttonTool25.SharedProps.Caption = "删除";
            buttonTool25.SharedProps.Visible = false;
            appearance11.Image = resources.GetObject("appearance11.Image");
            buttonTool26.SharedProps.AppearancesSmall.Appearance = appearance11;
            buttonTool26.SharedProps.Caption = "预览";
            appearance12.Image = resources.GetObject("appearance12.Image");
            buttonTool27.SharedProps.AppearancesSmall.Appearance = appearance12;
            buttonTool27.SharedProps.Caption = "打印";
            appearance13.Image = Resource.CLOSE_32;
            buttonTool28.SharedProps.AppearancesSmall.Appearance = appearance13;
            buttonTool28.SharedProps.Caption = "关闭";
            appearance14.Image = resources.GetObject("appearance14.Image");
            buttonTool29.SharedProps.AppearancesSmall.Appearance = appearance14;
            buttonTool29.SharedProps.Caption = "新增";
            buttonTool29.SharedProps.Visible = false;
            appearance15.Image = resources.GetObject("appearance15.Image");
            buttonTool30.SharedProps.AppearancesSmall.Appearance = appearance15;
            buttonTool30.SharedProps.Caption = "刷新";
            popupMenuTool4.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            appearance16.Image = resources.GetObject("appearance16.Image");
            popupMenuTool4.SharedProps.AppearancesSmall.Appearance = appearance16;
            popupMenuTool4.SharedProps.Caption = "账薄";
            popupMenuTool4.SharedProps.Visible = false;
            popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool31,
            buttonTool32});
            buttonTool33.SharedProps.Caption = "科目总账表";
            buttonTool34.SharedProps.Caption = "科目明细表";
            this.tlmSubjectTotal.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            popupMenuTool4,
            buttonTool33,
            buttonTool34});
            // 
            // _pnlTotal_Toolbars_Dock_Area_Right
            // 
            this._pnlTotal_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlTotal_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._pnlTotal_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._pnlTotal_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlTotal_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(876, 41);
            this._pnlTotal_Toolbars_Dock_Area_Right.Name = "_pnlTotal_Toolbars_Dock_Area_Right";
            this._pnlTotal_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 173);
            this._pnlTotal_Toolbars_Dock_Area_Right.ToolbarsManager = this.tlmSubjectTotal;
            // 
            // _pnlTotal_Toolbars_Dock_Area_Top
            // 
            this._pnlTotal_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlTotal_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._pnlTotal_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._pnlTotal_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlTotal_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._pnlTotal_Toolbars_Dock_Area_Top.Name = "_pnlTotal_Toolbars_Dock_Area_Top";
            this._pnlTotal_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(876, 41);
            this._pnlTotal_Toolbars_Dock_Area_Top.ToolbarsManager = this.tlmSubjectTotal;
            // 
            // _pnlTotal_Toolbars_Dock_Area_Bottom
            // 
            this._pnlTotal_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlTotal_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._pnlTotal_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._pnlTotal_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlTotal_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 214);
            this._pnlTotal_Toolbars_Dock_Area_Bottom.Name = "_pnlTotal_Toolbars_Dock_Area_Bottom";
            this._pnlTotal_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(876, 0);
            this._pnlTotal_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tlmSubjectTotal;
            // 
            // FMDialogRootForm_Fill_Panel
            // 
            this.FMDialogRootForm_Fill_Panel.Controls.Add(this.panel2);
            this.FMDialogRootForm_Fill_Panel.Controls.Add(this.stbMoney);
            this.FMDialogRootForm_Fill_Panel.Controls.Add(this.panel1);
            this.FMDialogRootForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FMDialogRootForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FMDialogRootForm_Fill_Panel.Location = new System.Drawing.Point(0, 39);
            this.FMDialogRootForm_Fill_Panel.Name = "FMDialogRootForm_Fill_Panel";
            this.FMDialogRootForm_Fill_Panel.Size = new System.Drawing.Size(876, 389);
            this.FMDialogRootForm_Fill_Panel.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grdTotalBalance);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 89);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(876, 277);
            this.panel2.TabIndex = 8;
            // 
            // grdTotalBalance
            // 
            this.grdTotalBalance.About = "3.0.2003.2005";
            this.grdTotalBalance.AccessibleDescription = "grdTotalBalance, Sheet1, Row 0, Column 0, ";
            this.grdTotalBalance.BackColor = System.Drawing.SystemColors.Control;
            this.grdTotalBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTotalBalance.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdTotalBalance.Location = new System.Drawing.Point(0, 0);
            this.grdTotalBalance.Name = "grdTotalBalance";
            this.grdTotalBalance.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdTotalBalance_Sheet1});
            this.grdTotalBalance.Size = new System.Drawing.Size(876, 277);
            this.grdTotalBalance.TabIndex = 6;
            tipAppearance3.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            tipAppearance3.ForeColor = System.Drawing.SystemColors.InfoText;
            this.grdTotalBalance.TextTipAppearance = tipAppearance3;
            this.grdTotalBalance.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // grdTotalBalance_Sheet1
            // 
            this.grdTotalBalance_Sheet1.Reset();
            this.grdTotalBalance_Sheet1.SheetName = "Sheet1";
            this.grdTotalBalance_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdTotalBalance_Sheet1.ColumnCount = 8;
            this.grdTotalBalance_Sheet1.RowCount = 3;
            this.grdTotalBalance_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(255, 255, 215), false, false, false, true, true);
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "月";
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "日";
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "凭证号";
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "摘要";
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "借方金额";
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "贷方金额";
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "方向";
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "期末余额";
            this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotalBalance_Sheet1.Columns.Get(0).CellType = textCellType8;
            this.grdTotalBalance_Sheet1.Columns.Get(0).Label = "月";
            this.grdTotalBalance_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotalBalance_Sheet1.Columns.Get(0).Width = 26F;
            this.grdTotalBalance_Sheet1.Columns.Get(1).CellType = textCellType9;
            this.grdTotalBalance_Sheet1.Columns.Get(1).Label = "日";
            this.grdTotalBalance_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotalBalance_Sheet1.Columns.Get(1).Width = 22F;
            this.grdTotalBalance_Sheet1.Columns.Get(2).CellType = textCellType10;
            this.grdTotalBalance_Sheet1.Columns.Get(2).Label = "凭证号";
            this.grdTotalBalance_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotalBalance_Sheet1.Columns.Get(2).Width = 96F;
            this.grdTotalBalance_Sheet1.Columns.Get(3).CellType = textCellType11;
            this.grdTotalBalance_Sheet1.Columns.Get(3).Label = "摘要";
            this.grdTotalBalance_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotalBalance_Sheet1.Columns.Get(3).Width = 234F;
            numberCellType10.Separator = ",";
            numberCellType10.ShowSeparator = true;
            this.grdTotalBalance_Sheet1.Columns.Get(4).CellType = numberCellType10;
            this.grdTotalBalance_Sheet1.Columns.Get(4).Label = "借方金额";
            this.grdTotalBalance_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotalBalance_Sheet1.Columns.Get(4).Width = 120F;
            numberCellType11.Separator = ",";
            numberCellType11.ShowSeparator = true;
            this.grdTotalBalance_Sheet1.Columns.Get(5).CellType = numberCellType11;
            this.grdTotalBalance_Sheet1.Columns.Get(5).Label = "贷方金额";
            this.grdTotalBalance_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotalBalance_Sheet1.Columns.Get(5).Width = 120F;
            this.grdTotalBalance_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTotalBalance_Sheet1.Columns.Get(6).Label = "方向";
            this.grdTotalBalance_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotalBalance_Sheet1.Columns.Get(6).Width = 32F;
            numberCellType12.Separator = ",";
            numberCellType12.ShowSeparator = true;
            this.grdTotalBalance_Sheet1.Columns.Get(7).CellType = numberCellType12;
            this.grdTotalBalance_Sheet1.Columns.Get(7).Label = "期末余额";
            this.grdTotalBalance_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotalBalance_Sheet1.Columns.Get(7).Width = 120F;
            this.grdTotalBalance_Sheet1.DataAutoCellTypes = false;
            this.grdTotalBalance_Sheet1.DataAutoHeadings = false;
            this.grdTotalBalance_Sheet1.DataAutoSizeColumns = false;
            this.grdTotalBalance_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.grdTotalBalance_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.grdTotalBalance_Sheet1.RowHeader.Columns.Get(0).Width = 38F;
            this.grdTotalBalance_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.grdTotalBalance_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.grdTotalBalance_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.grdTotalBalance_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdTotalBalance_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // stbMoney
            // 
            this.stbMoney.Location = new System.Drawing.Point(0, 366);
            this.stbMoney.Name = "stbMoney";
            this.stbMoney.Size = new System.Drawing.Size(876, 23);
            this.stbMoney.TabIndex = 7;
            this.stbMoney.Text = "金额单位：元";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Beige;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnSelect);
            this.panel1.Controls.Add(this.datEnd);
            this.panel1.Controls.Add(this.datStart);
            this.panel1.Controls.Add(this.txtSubject);
            this.panel1.Controls.Add(this.chkCredence);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblDate);
            this.panel1.Controls.Add(this.lblSubject);
            this.panel1.Controls.Add(this.lblTotal);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(876, 89);
            this.panel1.TabIndex = 1;
            // 
            // btnSelect
            // 
            this.btnSelect.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Location = new System.Drawing.Point(170, 57);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(24, 20);
            this.btnSelect.TabIndex = 9;
            this.btnSelect.Text = "...";
            this.btnSelect.UseVisualStyleBackColor = true;
            // 
            // datEnd
            // 
            this.datEnd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datEnd.Location = new System.Drawing.Point(410, 59);
            this.datEnd.Name = "datEnd";
            this.datEnd.Size = new System.Drawing.Size(117, 20);
            this.datEnd.TabIndex = 8;
            // 
            // datStart
            // 
            this.datStart.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datStart.Location = new System.Drawing.Point(275, 59);
            this.datStart.Name = "datStart";
            this.datStart.Size = new System.Drawing.Size(114, 20);
            this.datStart.TabIndex = 7;
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(38, 56);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.ReadOnly = true;
            this.txtSubject.Size = new System.Drawing.Size(132, 21);
            this.txtSubject.TabIndex = 6;
            // 
            // chkCredence
            // 
            this.chkCredence.AutoSize = true;
            this.chkCredence.Location = new System.Drawing.Point(551, 62);
            this.chkCredence.Name = "chkCredence";
            this.chkCredence.Size = new System.Drawing.Size(108, 16);
            this.chkCredence.TabIndex = 5;
            this.chkCredence.Text = "包括未记账凭证";
            this.chkCredence.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(390, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "至";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(198, 63);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(77, 12);
            this.lblDate.TabIndex = 1;
            this.lblDate.Text = "日期范围自：";
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(3, 63);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(41, 12);
            this.lblSubject.TabIndex = 1;
            this.lblSubject.Text = "科目：";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.BackColor = System.Drawing.Color.Beige;
            this.lblTotal.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotal.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblTotal.Location = new System.Drawing.Point(345, 25);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTotal.Size = new System.Drawing.Size(208, 21);
            this.lblTotal.TabIndex = 0;
            this.lblTotal.Text = "科\u3000目\u3000明\u3000细\u3000账";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ultraDockManager1
            // 
            dockAreaPane1.DockedBefore = new System.Guid("19ee5df0-77c9-41d1-98c2-f9916c692884");
            dockableControlPane1.Control = this.pnlBalance;
            dockableControlPane1.FlyoutSize = new System.Drawing.Size(-1, 207);
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(0, 6, 870, 420);
            dockableControlPane1.Pinned = false;
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "总账余额表";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(876, 138);
            dockAreaPane2.DockedBefore = new System.Guid("369d56f7-4ecd-445c-91cc-1d6707d3e34e");
            dockAreaPane2.FloatingLocation = new System.Drawing.Point(51, 226);
            dockAreaPane2.Size = new System.Drawing.Size(884, 309);
            dockAreaPane3.DockedBefore = new System.Guid("2492116a-7093-443b-9d81-6b05327869bb");
            dockAreaPane3.FloatingLocation = new System.Drawing.Point(49, 211);
            dockableControlPane2.Control = this.pnlTotal;
            dockableControlPane2.FlyoutSize = new System.Drawing.Size(-1, 234);
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(52, 37, 872, 437);
            dockableControlPane2.Pinned = false;
            dockableControlPane2.Size = new System.Drawing.Size(100, 100);
            dockableControlPane2.Text = "科目总账";
            dockAreaPane3.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane2});
            dockAreaPane3.Size = new System.Drawing.Size(876, 135);
            dockAreaPane4.FloatingLocation = new System.Drawing.Point(58, 265);
            dockAreaPane4.Size = new System.Drawing.Size(876, 153);
            this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1,
            dockAreaPane2,
            dockAreaPane3,
            dockAreaPane4});
            this.ultraDockManager1.HostControl = this;
            // 
            // _FMMDIRootFormUnpinnedTabAreaLeft
            // 
            this._FMMDIRootFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._FMMDIRootFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FMMDIRootFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 39);
            this._FMMDIRootFormUnpinnedTabAreaLeft.Name = "_FMMDIRootFormUnpinnedTabAreaLeft";
            this._FMMDIRootFormUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
            this._FMMDIRootFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 410);
            this._FMMDIRootFormUnpinnedTabAreaLeft.TabIndex = 8;
            // 
            // _FMMDIRootFormUnpinnedTabAreaRight
            // 
            this._FMMDIRootFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._FMMDIRootFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FMMDIRootFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(876, 39);
            this._FMMDIRootFormUnpinnedTabAreaRight.Name = "_FMMDIRootFormUnpinnedTabAreaRight";
            this._FMMDIRootFormUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
            this._FMMDIRootFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 410);
            this._FMMDIRootFormUnpinnedTabAreaRight.TabIndex = 9;
            // 
            // _FMMDIRootFormUnpinnedTabAreaTop
            // 
            this._FMMDIRootFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._FMMDIRootFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FMMDIRootFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 39);
            this._FMMDIRootFormUnpinnedTabAreaTop.Name = "_FMMDIRootFormUnpinnedTabAreaTop";
            this._FMMDIRootFormUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
            this._FMMDIRootFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(876, 0);
            this._FMMDIRootFormUnpinnedTabAreaTop.TabIndex = 10;
            // 
            // _FMMDIRootFormUnpinnedTabAreaBottom
            // 
            this._FMMDIRootFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._FMMDIRootFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FMMDIRootFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 428);
            this._FMMDIRootFormUnpinnedTabAreaBottom.Name = "_FMMDIRootFormUnpinnedTabAreaBottom";
            this._FMMDIRootFormUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
            this._FMMDIRootFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(876, 21);
            this._FMMDIRootFormUnpinnedTabAreaBottom.TabIndex = 11;
            // 
            // _FMMDIRootFormAutoHideControl
            // 
            this._FMMDIRootFormAutoHideControl.Controls.Add(this.dockableWindow1);
            this._FMMDIRootFormAutoHideControl.Controls.Add(this.dockableWindow2);
            this._FMMDIRootFormAutoHideControl.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FMMDIRootFormAutoHideControl.Location = new System.Drawing.Point(0, 216);
            this._FMMDIRootFormAutoHideControl.Name = "_FMMDIRootFormAutoHideControl";
            this._FMMDIRootFormAutoHideControl.Owner = this.ultraDockManager1;
            this._FMMDIRootFormAutoHideControl.Size = new System.Drawing.Size(876, 212);
            this._FMMDIRootFormAutoHideControl.TabIndex = 12;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this.pnlTotal);
            this.dockableWindow2.Location = new System.Drawing.Point(0, 5);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.ultraDockManager1;
            this.dockableWindow2.Size = new System.Drawing.Size(876, 234);
            this.dockableWindow2.TabIndex = 0;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.pnlBalance);
            this.dockableWindow1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockableWindow1.Location = new System.Drawing.Point(0, 5);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ultraDockManager1;
            this.dockableWindow1.Size = new System.Drawing.Size(876, 207);
            this.dockableWindow1.TabIndex = 0;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.windowDockingArea1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 285);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ultraDockManager1;
            this.windowDockingArea1.Size = new System.Drawing.Size(876, 143);
            this.windowDockingArea1.TabIndex = 13;
            // 
            // windowDockingArea2
            // 
            this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windowDockingArea2.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea2.Name = "windowDockingArea2";
            this.windowDockingArea2.Owner = this.ultraDockManager1;
            this.windowDockingArea2.Size = new System.Drawing.Size(884, 309);
            this.windowDockingArea2.TabIndex = 0;
            // 
            // windowDockingArea5
            // 
            this.windowDockingArea5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.windowDockingArea5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windowDockingArea5.Location = new System.Drawing.Point(0, 145);
            this.windowDockingArea5.Name = "windowDockingArea5";
            this.windowDockingArea5.Owner = this.ultraDockManager1;
            this.windowDockingArea5.Size = new System.Drawing.Size(876, 140);
            this.windowDockingArea5.TabIndex = 19;
            // 
            // windowDockingArea4
            // 
            this.windowDockingArea4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windowDockingArea4.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea4.Name = "windowDockingArea4";
            this.windowDockingArea4.Owner = this.ultraDockManager1;
            this.windowDockingArea4.Size = new System.Drawing.Size(876, 153);
            this.windowDockingArea4.TabIndex = 0;
            // 
            // tsToolStrip
            // 
            this.tsToolStrip.BackColor = System.Drawing.SystemColors.MenuBar;
            this.tsToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbzzgs,
            this.tsbHelp,
            this.toolStripSeparator1,
            this.toolStripButton7,
            this.toolStripButton6,
            this.toolStripButton1,
            this.toolStripSeparator3,
            this.toolStripButton4,
            this.toolStripSeparator2,
            this.toolStripButton2,
            this.toolStripButton5,
            this.toolStripSeparator4,
            this.tspHelp,
            this.tsbExit});
            this.tsToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.tsToolStrip.Name = "tsToolStrip";
            this.tsToolStrip.Size = new System.Drawing.Size(876, 39);
            this.tsToolStrip.TabIndex = 24;
            this.tsToolStrip.Text = "toolStrip1";
            // 
            // tsbzzgs
            // 
            this.tsbzzgs.AutoSize = false;
            this.tsbzzgs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.a4ToolStripMenuItem,
            this.b5ToolStripMenuItem});
            this.tsbzzgs.Image = Resource.documents_16;
            this.tsbzzgs.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbzzgs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbzzgs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbzzgs.Name = "tsbzzgs";
            this.tsbzzgs.Size = new System.Drawing.Size(40, 36);
            this.tsbzzgs.Text = "纸张";
            this.tsbzzgs.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbzzgs.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // a4ToolStripMenuItem
            // 
            this.a4ToolStripMenuItem.Checked = true;
            this.a4ToolStripMenuItem.CheckOnClick = true;
            this.a4ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.a4ToolStripMenuItem.Name = "a4ToolStripMenuItem";
            this.a4ToolStripMenuItem.Size = new System.Drawing.Size(82, 22);
            this.a4ToolStripMenuItem.Text = "A4";
            // 
            // b5ToolStripMenuItem
            // 
            this.b5ToolStripMenuItem.CheckOnClick = true;
            this.b5ToolStripMenuItem.Name = "b5ToolStripMenuItem";
            this.b5ToolStripMenuItem.Size = new System.Drawing.Size(82, 22);
            this.b5ToolStripMenuItem.Text = "B5";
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.AutoSize = false;
            this.toolStripButton7.Image = Resource.preview;
            this.toolStripButton7.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton7.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton7.Text = "预览";
            this.toolStripButton7.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton7.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.AutoSize = false;
            this.toolStripButton6.Image = Resource.PRINT_16;
            this.toolStripButton6.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton6.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton6.Text = "打印";
            this.toolStripButton6.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.Image = Resource.Edit;
            this.toolStripButton1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton1.Text = "全打";
            this.toolStripButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.AutoSize = false;
            this.toolStripButton4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmTotal,
            this.tsmTotalBalance});
            this.toolStripButton4.Image = Resource.Q4;
            this.toolStripButton4.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(40, 36);
            this.toolStripButton4.Text = "账簿";
            this.toolStripButton4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // tsmTotal
            // 
            this.tsmTotal.Name = "tsmTotal";
            this.tsmTotal.Size = new System.Drawing.Size(130, 22);
            this.tsmTotal.Text = "科目总账";
            // 
            // tsmTotalBalance
            // 
            this.tsmTotalBalance.Name = "tsmTotalBalance";
            this.tsmTotalBalance.Size = new System.Drawing.Size(130, 22);
            this.tsmTotalBalance.Text = "总账余额表";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.AutoSize = false;
            this.toolStripButton2.Image = Resource.refresh_16;
            this.toolStripButton2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton2.Text = "刷新";
            this.toolStripButton2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.AutoSize = false;
            this.toolStripButton5.Image = Resource.export_16;
            this.toolStripButton5.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton5.Text = "导出";
            this.toolStripButton5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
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
            // KJTempDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(876, 449);
            this.Controls.Add(this._FMMDIRootFormAutoHideControl);
            this.Controls.Add(this.FMDialogRootForm_Fill_Panel);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this.windowDockingArea5);
            this.Controls.Add(this._FMMDIRootFormUnpinnedTabAreaBottom);
            this.Controls.Add(this._FMMDIRootFormUnpinnedTabAreaTop);
            this.Controls.Add(this._FMMDIRootFormUnpinnedTabAreaLeft);
            this.Controls.Add(this._FMMDIRootFormUnpinnedTabAreaRight);
            this.Controls.Add(this.tsToolStrip);
            this.Name = "KJTempDetailForm";
            this.Text = "科目明细账";
            this.pnlBalance.ResumeLayout(false);
            this.pnlBalance_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBalance_Sheet1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlmBalance)).EndInit();
            this.pnlTotal.ResumeLayout(false);
            this.pnlTotal_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTotal_Sheet1)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlmSubjectTotal)).EndInit();
            this.FMDialogRootForm_Fill_Panel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTotalBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTotalBalance_Sheet1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            this._FMMDIRootFormAutoHideControl.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.tsToolStrip.ResumeLayout(false);
            this.tsToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
