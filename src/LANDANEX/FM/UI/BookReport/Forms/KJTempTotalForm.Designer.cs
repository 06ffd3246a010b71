#region 命名空间

using System;
using System.Windows.Forms;

#endregion

namespace LANDANEX.FM.UI.BookReport.Forms
{
    internal class KJTempTotalForm : LANDANEX.FM.UI.BasicForm.FMMDIRootForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        public KJTempTotalForm()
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
    
        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KJTempTotalForm));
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
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType7 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType8 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType9 = new FarPoint.Win.Spread.CellType.NumberCellType();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("预览");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("打印");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("账薄");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("刷新");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("修改");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("删除");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("预览");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("打印");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("新增");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("刷新");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("账薄");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("科目总账表");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("科目明细表");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("科目总账表");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("科目明细表");
            FarPoint.Win.Spread.CellType.TextCellType textCellType8 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType9 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType10 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType11 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType10 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType11 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType12 = new FarPoint.Win.Spread.CellType.NumberCellType();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("22b5e4dd-f03a-4c3b-919e-6cdc65c85f3c"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("de9f6b98-64d2-46db-9120-1cc2c6874d9b"), new System.Guid("b879b7d3-fe7e-4c5a-bcf2-e1fc981b62b1"), Infragistics.Win.DefaultableBoolean.Default, new System.Guid("22b5e4dd-f03a-4c3b-919e-6cdc65c85f3c"), 0);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("a69d7d2f-ea65-4831-b3c7-09ca1fbe173a"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("68bc7ec9-c4f2-4eb3-adac-0aeff0f2e2c9"), new System.Guid("1ce95e64-a4cf-4785-9346-681f08c9e72d"), Infragistics.Win.DefaultableBoolean.Default, new System.Guid("a69d7d2f-ea65-4831-b3c7-09ca1fbe173a"), 0);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane3 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("b879b7d3-fe7e-4c5a-bcf2-e1fc981b62b1"));
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane4 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("1ce95e64-a4cf-4785-9346-681f08c9e72d"));
            this.pnlTotalBalance = new System.Windows.Forms.Panel();
            this.panel3_Fill_Panel = new System.Windows.Forms.Panel();
            this.grdTlBalance = new FarPoint.Win.Spread.FpSpread();
            this.grdTlBalance_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSelectBalance = new System.Windows.Forms.Button();
            this.datEndBalance = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
            this.datStartBalance = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
            this.txtSubjectTotal = new System.Windows.Forms.TextBox();
            this.chkAllBalance = new System.Windows.Forms.CheckBox();
            this.chkCredenceBalance = new System.Windows.Forms.CheckBox();
            this.chkTotal = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this._pnlTotalBalance_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tlmTotalBalance = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._pnlTotalBalance_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlTotalBalance_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlTotalBalance_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.pnlDetail = new System.Windows.Forms.Panel();
            this.pnlDetail_Fill_Panel = new System.Windows.Forms.Panel();
            this.grdDetail = new FarPoint.Win.Spread.FpSpread();
            this.grdDetail_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSelectDetail = new System.Windows.Forms.Button();
            this.datEndDetail = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
            this.datStartDetail = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
            this.txtSubjectDetail = new System.Windows.Forms.TextBox();
            this.chkCredenceDetail = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this._pnlDetail_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tlmDetail = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._pnlDetail_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlDetail_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlDetail_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.FMDialogRootForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.grdTotalBalance = new FarPoint.Win.Spread.FpSpread();
            this.grdTotalBalance_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.stbMoney = new System.Windows.Forms.StatusBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSelect = new System.Windows.Forms.Button();
            this.lblTotal = new System.Windows.Forms.Label();
            this.datEnd = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
            this.datStart = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.chkCredence = new System.Windows.Forms.CheckBox();
            this.chkTotalSubject = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._FMMDIRootFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FMMDIRootFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FMMDIRootFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FMMDIRootFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._FMMDIRootFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea4 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea3 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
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
            this.tsmTotalDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTotalBalance = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tspHelp = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.pnlTotalBalance.SuspendLayout();
            this.panel3_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTlBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTlBalance_Sheet1)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlmTotalBalance)).BeginInit();
            this.pnlDetail.SuspendLayout();
            this.pnlDetail_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail_Sheet1)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlmDetail)).BeginInit();
            this.FMDialogRootForm_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTotalBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTotalBalance_Sheet1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            this._FMMDIRootFormAutoHideControl.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.tsToolStrip.SuspendLayout();
            this.SuspendLayout();
            this.pnlTotalBalance.Controls.Add(this.panel3_Fill_Panel);
            this.pnlTotalBalance.Controls.Add(this._pnlTotalBalance_Toolbars_Dock_Area_Left);
            this.pnlTotalBalance.Controls.Add(this._pnlTotalBalance_Toolbars_Dock_Area_Right);
            this.pnlTotalBalance.Controls.Add(this._pnlTotalBalance_Toolbars_Dock_Area_Top);
            this.pnlTotalBalance.Controls.Add(this._pnlTotalBalance_Toolbars_Dock_Area_Bottom);
            this.pnlTotalBalance.Location = new System.Drawing.Point(0, 20);
            this.pnlTotalBalance.Name = "pnlTotalBalance";
            this.pnlTotalBalance.Size = new System.Drawing.Size(903, 167);
            this.pnlTotalBalance.TabIndex = 9;
            // 
            // panel3_Fill_Panel
            // 
            this.panel3_Fill_Panel.Controls.Add(this.grdTlBalance);
            this.panel3_Fill_Panel.Controls.Add(this.panel4);
            this.panel3_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel3_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3_Fill_Panel.Location = new System.Drawing.Point(0, 43);
            this.panel3_Fill_Panel.Name = "panel3_Fill_Panel";
            this.panel3_Fill_Panel.Size = new System.Drawing.Size(903, 124);
            this.panel3_Fill_Panel.TabIndex = 0;
            // 
            // grdTlBalance
            // 
            this.grdTlBalance.AccessibleDescription = "grdTlBalance, Sheet1, Row 0, Column 0, ";
            this.grdTlBalance.BackColor = System.Drawing.SystemColors.Control;
            this.grdTlBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTlBalance.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdTlBalance.Location = new System.Drawing.Point(0, 89);
            this.grdTlBalance.Name = "grdTlBalance";
            this.grdTlBalance.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdTlBalance_Sheet1});
            this.grdTlBalance.Size = new System.Drawing.Size(903, 35);
            this.grdTlBalance.TabIndex = 22;
            this.grdTlBalance.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // grdTlBalance_Sheet1
            // 
            this.grdTlBalance_Sheet1.Reset();
            this.grdTlBalance_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.grdTlBalance_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdTlBalance_Sheet1.ColumnCount = 10;
            this.grdTlBalance_Sheet1.RowCount = 3;
            this.grdTlBalance_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215))))), false, false, false, true, true);
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "科目编码";
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "科目名称";
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "方向";
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "期初余额";
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "本期借方发生";
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "本期贷方发生";
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "累计借方发生";
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "累计贷方发生";
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "方向";
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "期末余额";
            this.grdTlBalance_Sheet1.ColumnHeader.Cells.Get(0, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTlBalance_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdTlBalance_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.grdTlBalance_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdTlBalance_Sheet1.Columns.Get(0).CellType = textCellType1;
            this.grdTlBalance_Sheet1.Columns.Get(0).Label = "科目编码";
            this.grdTlBalance_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTlBalance_Sheet1.Columns.Get(0).Width = 79F;
            this.grdTlBalance_Sheet1.Columns.Get(1).CellType = textCellType2;
            this.grdTlBalance_Sheet1.Columns.Get(1).Label = "科目名称";
            this.grdTlBalance_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTlBalance_Sheet1.Columns.Get(1).Width = 116F;
            this.grdTlBalance_Sheet1.Columns.Get(2).CellType = textCellType3;
            this.grdTlBalance_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTlBalance_Sheet1.Columns.Get(2).Label = "方向";
            this.grdTlBalance_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTlBalance_Sheet1.Columns.Get(2).Width = 35F;
            numberCellType1.Separator = ",";
            numberCellType1.ShowSeparator = true;
            this.grdTlBalance_Sheet1.Columns.Get(3).CellType = numberCellType1;
            this.grdTlBalance_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.grdTlBalance_Sheet1.Columns.Get(3).Label = "期初余额";
            this.grdTlBalance_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTlBalance_Sheet1.Columns.Get(3).Width = 104F;
            numberCellType2.Separator = ",";
            numberCellType2.ShowSeparator = true;
            this.grdTlBalance_Sheet1.Columns.Get(4).CellType = numberCellType2;
            this.grdTlBalance_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.grdTlBalance_Sheet1.Columns.Get(4).Label = "本期借方发生";
            this.grdTlBalance_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTlBalance_Sheet1.Columns.Get(4).Width = 99F;
            numberCellType3.Separator = ",";
            numberCellType3.ShowSeparator = true;
            this.grdTlBalance_Sheet1.Columns.Get(5).CellType = numberCellType3;
            this.grdTlBalance_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.grdTlBalance_Sheet1.Columns.Get(5).Label = "本期贷方发生";
            this.grdTlBalance_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTlBalance_Sheet1.Columns.Get(5).Width = 105F;
            numberCellType4.Separator = ",";
            numberCellType4.ShowSeparator = true;
            this.grdTlBalance_Sheet1.Columns.Get(6).CellType = numberCellType4;
            this.grdTlBalance_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.grdTlBalance_Sheet1.Columns.Get(6).Label = "累计借方发生";
            this.grdTlBalance_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTlBalance_Sheet1.Columns.Get(6).Width = 93F;
            numberCellType5.Separator = ",";
            numberCellType5.ShowSeparator = true;
            this.grdTlBalance_Sheet1.Columns.Get(7).CellType = numberCellType5;
            this.grdTlBalance_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.grdTlBalance_Sheet1.Columns.Get(7).Label = "累计贷方发生";
            this.grdTlBalance_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTlBalance_Sheet1.Columns.Get(7).Width = 81F;
            this.grdTlBalance_Sheet1.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTlBalance_Sheet1.Columns.Get(8).Label = "方向";
            this.grdTlBalance_Sheet1.Columns.Get(8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTlBalance_Sheet1.Columns.Get(8).Width = 37F;
            numberCellType6.Separator = ",";
            numberCellType6.ShowSeparator = true;
            this.grdTlBalance_Sheet1.Columns.Get(9).CellType = numberCellType6;
            this.grdTlBalance_Sheet1.Columns.Get(9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.grdTlBalance_Sheet1.Columns.Get(9).Label = "期末余额";
            this.grdTlBalance_Sheet1.Columns.Get(9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTlBalance_Sheet1.Columns.Get(9).Width = 91F;
            this.grdTlBalance_Sheet1.DataAutoCellTypes = false;
            this.grdTlBalance_Sheet1.DataAutoHeadings = false;
            this.grdTlBalance_Sheet1.DataAutoSizeColumns = false;
            this.grdTlBalance_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.grdTlBalance_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.grdTlBalance_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdTlBalance_Sheet1.RowHeader.Columns.Get(0).Width = 37F;
            this.grdTlBalance_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.grdTlBalance_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdTlBalance_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.grdTlBalance_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.grdTlBalance_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.grdTlBalance_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Beige;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.btnSelectBalance);
            this.panel4.Controls.Add(this.datEndBalance);
            this.panel4.Controls.Add(this.datStartBalance);
            this.panel4.Controls.Add(this.txtSubjectTotal);
            this.panel4.Controls.Add(this.chkAllBalance);
            this.panel4.Controls.Add(this.chkCredenceBalance);
            this.panel4.Controls.Add(this.chkTotal);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(903, 89);
            this.panel4.TabIndex = 1;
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
            // txtSubjectTotal
            // 
            this.txtSubjectTotal.Location = new System.Drawing.Point(38, 56);
            this.txtSubjectTotal.Name = "txtSubjectTotal";
            this.txtSubjectTotal.ReadOnly = true;
            this.txtSubjectTotal.Size = new System.Drawing.Size(132, 21);
            this.txtSubjectTotal.TabIndex = 6;
            // 
            // chkAllBalance
            // 
            this.chkAllBalance.AutoSize = true;
            this.chkAllBalance.Location = new System.Drawing.Point(759, 62);
            this.chkAllBalance.Name = "chkAllBalance";
            this.chkAllBalance.Size = new System.Drawing.Size(96, 16);
            this.chkAllBalance.TabIndex = 5;
            this.chkAllBalance.Text = "包括所有科目";
            this.chkAllBalance.UseVisualStyleBackColor = true;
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
            // chkTotal
            // 
            this.chkTotal.AutoSize = true;
            this.chkTotal.Location = new System.Drawing.Point(533, 61);
            this.chkTotal.Name = "chkTotal";
            this.chkTotal.Size = new System.Drawing.Size(108, 16);
            this.chkTotal.TabIndex = 5;
            this.chkTotal.Text = "只显示总账科目";
            this.chkTotal.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(390, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "至";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(198, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "日期范围自：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "科目：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Beige;
            this.label7.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.MediumBlue;
            this.label7.Location = new System.Drawing.Point(345, 25);
            this.label7.Name = "label7";
            this.label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label7.Size = new System.Drawing.Size(208, 21);
            this.label7.TabIndex = 0;
            this.label7.Text = "总　账　余　额　表";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnlTotalBalance_Toolbars_Dock_Area_Left
            // 
            this._pnlTotalBalance_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlTotalBalance_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._pnlTotalBalance_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._pnlTotalBalance_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlTotalBalance_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 43);
            this._pnlTotalBalance_Toolbars_Dock_Area_Left.Name = "_pnlTotalBalance_Toolbars_Dock_Area_Left";
            this._pnlTotalBalance_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 124);
            this._pnlTotalBalance_Toolbars_Dock_Area_Left.ToolbarsManager = this.tlmTotalBalance;
            // 
            // tlmTotalBalance
            // 
            this.tlmTotalBalance.DesignerFlags = 1;
            this.tlmTotalBalance.DockWithinContainer = this.pnlTotalBalance;
            this.tlmTotalBalance.ShowFullMenusDelay = 500;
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
            this.tlmTotalBalance.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance1;
            buttonTool7.SharedProps.Caption = "修改";
            buttonTool7.SharedProps.Visible = false;
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance2;
            buttonTool8.SharedProps.Caption = "删除";
            buttonTool8.SharedProps.Visible = false;
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            buttonTool9.SharedProps.AppearancesSmall.Appearance = appearance3;
            buttonTool9.SharedProps.Caption = "预览";
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance4;
            buttonTool10.SharedProps.Caption = "打印";
            appearance5.Image = Resource.CLOSE_32;
            buttonTool11.SharedProps.AppearancesSmall.Appearance = appearance5;
            buttonTool11.SharedProps.Caption = "关闭";
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            buttonTool12.SharedProps.AppearancesSmall.Appearance = appearance6;
            buttonTool12.SharedProps.Caption = "新增";
            buttonTool12.SharedProps.Visible = false;
            appearance7.Image = Resource.refresh_16;
            buttonTool13.SharedProps.AppearancesSmall.Appearance = appearance7;
            buttonTool13.SharedProps.Caption = "刷新";
            popupMenuTool2.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
            popupMenuTool2.SharedProps.AppearancesSmall.Appearance = appearance8;
            popupMenuTool2.SharedProps.Caption = "账薄";
            popupMenuTool2.SharedProps.Visible = false;
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool14,
            buttonTool15});
            buttonTool16.SharedProps.Caption = "科目总账表";
            buttonTool17.SharedProps.Caption = "科目明细表";
            this.tlmTotalBalance.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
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
            // _pnlTotalBalance_Toolbars_Dock_Area_Right
            // 
            this._pnlTotalBalance_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlTotalBalance_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._pnlTotalBalance_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._pnlTotalBalance_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlTotalBalance_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(903, 43);
            this._pnlTotalBalance_Toolbars_Dock_Area_Right.Name = "_pnlTotalBalance_Toolbars_Dock_Area_Right";
            this._pnlTotalBalance_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 124);
            this._pnlTotalBalance_Toolbars_Dock_Area_Right.ToolbarsManager = this.tlmTotalBalance;
            // 
            // _pnlTotalBalance_Toolbars_Dock_Area_Top
            // 
            this._pnlTotalBalance_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlTotalBalance_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._pnlTotalBalance_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._pnlTotalBalance_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlTotalBalance_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._pnlTotalBalance_Toolbars_Dock_Area_Top.Name = "_pnlTotalBalance_Toolbars_Dock_Area_Top";
            this._pnlTotalBalance_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(903, 43);
            this._pnlTotalBalance_Toolbars_Dock_Area_Top.ToolbarsManager = this.tlmTotalBalance;
            // 
            // _pnlTotalBalance_Toolbars_Dock_Area_Bottom
            // 
            this._pnlTotalBalance_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlTotalBalance_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._pnlTotalBalance_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._pnlTotalBalance_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlTotalBalance_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 167);
            this._pnlTotalBalance_Toolbars_Dock_Area_Bottom.Name = "_pnlTotalBalance_Toolbars_Dock_Area_Bottom";
            this._pnlTotalBalance_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(903, 0);
            this._pnlTotalBalance_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tlmTotalBalance;
            // 
            // pnlDetail
            // 
            this.pnlDetail.Controls.Add(this.pnlDetail_Fill_Panel);
            this.pnlDetail.Controls.Add(this._pnlDetail_Toolbars_Dock_Area_Left);
            this.pnlDetail.Controls.Add(this._pnlDetail_Toolbars_Dock_Area_Right);
            this.pnlDetail.Controls.Add(this._pnlDetail_Toolbars_Dock_Area_Top);
            this.pnlDetail.Controls.Add(this._pnlDetail_Toolbars_Dock_Area_Bottom);
            this.pnlDetail.Location = new System.Drawing.Point(0, 20);
            this.pnlDetail.Name = "pnlDetail";
            this.pnlDetail.Size = new System.Drawing.Size(903, 155);
            this.pnlDetail.TabIndex = 20;
            // 
            // pnlDetail_Fill_Panel
            // 
            this.pnlDetail_Fill_Panel.Controls.Add(this.grdDetail);
            this.pnlDetail_Fill_Panel.Controls.Add(this.panel3);
            this.pnlDetail_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlDetail_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetail_Fill_Panel.Location = new System.Drawing.Point(0, 43);
            this.pnlDetail_Fill_Panel.Name = "pnlDetail_Fill_Panel";
            this.pnlDetail_Fill_Panel.Size = new System.Drawing.Size(903, 112);
            this.pnlDetail_Fill_Panel.TabIndex = 0;
            // 
            // grdDetail
            // 
            this.grdDetail.AccessibleDescription = "grdDetail, Sheet1, Row 0, Column 0, ";
            this.grdDetail.BackColor = System.Drawing.SystemColors.Control;
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdDetail.Location = new System.Drawing.Point(0, 89);
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdDetail_Sheet1});
            this.grdDetail.Size = new System.Drawing.Size(903, 23);
            this.grdDetail.TabIndex = 7;
            this.grdDetail.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // grdDetail_Sheet1
            // 
            this.grdDetail_Sheet1.Reset();
            this.grdDetail_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.grdDetail_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdDetail_Sheet1.ColumnCount = 8;
            this.grdDetail_Sheet1.RowCount = 3;
            this.grdDetail_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215))))), false, false, false, true, true);
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "月";
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "日";
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "凭证号";
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "摘要";
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "借方金额";
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "贷方金额";
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "方向";
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "期末余额";
            this.grdDetail_Sheet1.ColumnHeader.Cells.Get(0, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdDetail_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdDetail_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.grdDetail_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdDetail_Sheet1.Columns.Get(0).CellType = textCellType4;
            this.grdDetail_Sheet1.Columns.Get(0).Label = "月";
            this.grdDetail_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdDetail_Sheet1.Columns.Get(0).Width = 26F;
            this.grdDetail_Sheet1.Columns.Get(1).CellType = textCellType5;
            this.grdDetail_Sheet1.Columns.Get(1).Label = "日";
            this.grdDetail_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdDetail_Sheet1.Columns.Get(1).Width = 22F;
            this.grdDetail_Sheet1.Columns.Get(2).CellType = textCellType6;
            this.grdDetail_Sheet1.Columns.Get(2).Label = "凭证号";
            this.grdDetail_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdDetail_Sheet1.Columns.Get(2).Width = 96F;
            this.grdDetail_Sheet1.Columns.Get(3).CellType = textCellType7;
            this.grdDetail_Sheet1.Columns.Get(3).Label = "摘要";
            this.grdDetail_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdDetail_Sheet1.Columns.Get(3).Width = 234F;
            numberCellType7.Separator = ",";
            numberCellType7.ShowSeparator = true;
            this.grdDetail_Sheet1.Columns.Get(4).CellType = numberCellType7;
            this.grdDetail_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.grdDetail_Sheet1.Columns.Get(4).Label = "借方金额";
            this.grdDetail_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdDetail_Sheet1.Columns.Get(4).Width = 93F;
            numberCellType8.Separator = ",";
            numberCellType8.ShowSeparator = true;
            this.grdDetail_Sheet1.Columns.Get(5).CellType = numberCellType8;
            this.grdDetail_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.grdDetail_Sheet1.Columns.Get(5).Label = "贷方金额";
            this.grdDetail_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdDetail_Sheet1.Columns.Get(5).Width = 105F;
            this.grdDetail_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdDetail_Sheet1.Columns.Get(6).Label = "方向";
            this.grdDetail_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdDetail_Sheet1.Columns.Get(6).Width = 32F;
            numberCellType9.Separator = ",";
            numberCellType9.ShowSeparator = true;
            this.grdDetail_Sheet1.Columns.Get(7).CellType = numberCellType9;
            this.grdDetail_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.grdDetail_Sheet1.Columns.Get(7).Label = "期末余额";
            this.grdDetail_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdDetail_Sheet1.Columns.Get(7).Width = 85F;
            this.grdDetail_Sheet1.DataAutoCellTypes = false;
            this.grdDetail_Sheet1.DataAutoHeadings = false;
            this.grdDetail_Sheet1.DataAutoSizeColumns = false;
            this.grdDetail_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.grdDetail_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.grdDetail_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdDetail_Sheet1.RowHeader.Columns.Get(0).Width = 38F;
            this.grdDetail_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.grdDetail_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdDetail_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.grdDetail_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.grdDetail_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.grdDetail_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Beige;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.btnSelectDetail);
            this.panel3.Controls.Add(this.datEndDetail);
            this.panel3.Controls.Add(this.datStartDetail);
            this.panel3.Controls.Add(this.txtSubjectDetail);
            this.panel3.Controls.Add(this.chkCredenceDetail);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(903, 89);
            this.panel3.TabIndex = 2;
            // 
            // btnSelectDetail
            // 
            this.btnSelectDetail.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectDetail.Location = new System.Drawing.Point(170, 57);
            this.btnSelectDetail.Name = "btnSelectDetail";
            this.btnSelectDetail.Size = new System.Drawing.Size(24, 20);
            this.btnSelectDetail.TabIndex = 9;
            this.btnSelectDetail.Text = "...";
            this.btnSelectDetail.UseVisualStyleBackColor = true;
            // 
            // datEndDetail
            // 
            this.datEndDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datEndDetail.Location = new System.Drawing.Point(410, 59);
            this.datEndDetail.Name = "datEndDetail";
            this.datEndDetail.Size = new System.Drawing.Size(117, 20);
            this.datEndDetail.TabIndex = 8;
            // 
            // datStartDetail
            // 
            this.datStartDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datStartDetail.Location = new System.Drawing.Point(275, 59);
            this.datStartDetail.Name = "datStartDetail";
            this.datStartDetail.Size = new System.Drawing.Size(114, 20);
            this.datStartDetail.TabIndex = 7;
            // 
            // txtSubjectDetail
            // 
            this.txtSubjectDetail.Location = new System.Drawing.Point(38, 56);
            this.txtSubjectDetail.Name = "txtSubjectDetail";
            this.txtSubjectDetail.ReadOnly = true;
            this.txtSubjectDetail.Size = new System.Drawing.Size(132, 21);
            this.txtSubjectDetail.TabIndex = 6;
            // 
            // chkCredenceDetail
            // 
            this.chkCredenceDetail.AutoSize = true;
            this.chkCredenceDetail.Location = new System.Drawing.Point(551, 62);
            this.chkCredenceDetail.Name = "chkCredenceDetail";
            this.chkCredenceDetail.Size = new System.Drawing.Size(108, 16);
            this.chkCredenceDetail.TabIndex = 5;
            this.chkCredenceDetail.Text = "包括未记账凭证";
            this.chkCredenceDetail.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(390, 63);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 4;
            this.label8.Text = "至";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(198, 63);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 12);
            this.label9.TabIndex = 1;
            this.label9.Text = "日期范围自：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 63);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 1;
            this.label10.Text = "科目：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Beige;
            this.label11.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.Color.MediumBlue;
            this.label11.Location = new System.Drawing.Point(345, 25);
            this.label11.Name = "label11";
            this.label11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label11.Size = new System.Drawing.Size(208, 21);
            this.label11.TabIndex = 0;
            this.label11.Text = "科　目　明　细　账";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnlDetail_Toolbars_Dock_Area_Left
            // 
            this._pnlDetail_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlDetail_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._pnlDetail_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._pnlDetail_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlDetail_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 43);
            this._pnlDetail_Toolbars_Dock_Area_Left.Name = "_pnlDetail_Toolbars_Dock_Area_Left";
            this._pnlDetail_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 112);
            this._pnlDetail_Toolbars_Dock_Area_Left.ToolbarsManager = this.tlmDetail;
            // 
            // tlmDetail
            // 
            this.tlmDetail.DesignerFlags = 1;
            this.tlmDetail.DockWithinContainer = this.pnlDetail;
            this.tlmDetail.ShowFullMenusDelay = 500;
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
            buttonTool18.InstanceProps.IsFirstInGroup = true;
            popupMenuTool3.InstanceProps.IsFirstInGroup = true;
            buttonTool20.InstanceProps.IsFirstInGroup = true;
            buttonTool21.InstanceProps.IsFirstInGroup = true;
            ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool18,
            buttonTool19,
            popupMenuTool3,
            buttonTool20,
            buttonTool21});
            this.tlmDetail.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
            appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
            buttonTool22.SharedProps.AppearancesSmall.Appearance = appearance9;
            buttonTool22.SharedProps.Caption = "修改";
            buttonTool22.SharedProps.Visible = false;
            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            buttonTool23.SharedProps.AppearancesSmall.Appearance = appearance10;
            buttonTool23.SharedProps.Caption = "删除";
            buttonTool23.SharedProps.Visible = false;
            appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
            buttonTool24.SharedProps.AppearancesSmall.Appearance = appearance11;
            buttonTool24.SharedProps.Caption = "预览";
            appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
            buttonTool25.SharedProps.AppearancesSmall.Appearance = appearance12;
            buttonTool25.SharedProps.Caption = "打印";
            appearance13.Image = Resource.CLOSE_32;
            buttonTool26.SharedProps.AppearancesSmall.Appearance = appearance13;
            buttonTool26.SharedProps.Caption = "关闭";
            appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
            buttonTool27.SharedProps.AppearancesSmall.Appearance = appearance14;
            buttonTool27.SharedProps.Caption = "新增";
            buttonTool27.SharedProps.Visible = false;
            appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
            buttonTool28.SharedProps.AppearancesSmall.Appearance = appearance15;
            buttonTool28.SharedProps.Caption = "刷新";
            popupMenuTool4.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            appearance16.Image = ((object)(resources.GetObject("appearance16.Image")));
            popupMenuTool4.SharedProps.AppearancesSmall.Appearance = appearance16;
            popupMenuTool4.SharedProps.Caption = "账薄";
            popupMenuTool4.SharedProps.Visible = false;
            popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool29,
            buttonTool30});
            buttonTool31.SharedProps.Caption = "科目总账表";
            buttonTool32.SharedProps.Caption = "科目明细表";
            this.tlmDetail.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            popupMenuTool4,
            buttonTool31,
            buttonTool32});
            // 
            // _pnlDetail_Toolbars_Dock_Area_Right
            // 
            this._pnlDetail_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlDetail_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._pnlDetail_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._pnlDetail_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlDetail_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(903, 43);
            this._pnlDetail_Toolbars_Dock_Area_Right.Name = "_pnlDetail_Toolbars_Dock_Area_Right";
            this._pnlDetail_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 112);
            this._pnlDetail_Toolbars_Dock_Area_Right.ToolbarsManager = this.tlmDetail;
            // 
            // _pnlDetail_Toolbars_Dock_Area_Top
            // 
            this._pnlDetail_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlDetail_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._pnlDetail_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._pnlDetail_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlDetail_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._pnlDetail_Toolbars_Dock_Area_Top.Name = "_pnlDetail_Toolbars_Dock_Area_Top";
            this._pnlDetail_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(903, 43);
            this._pnlDetail_Toolbars_Dock_Area_Top.ToolbarsManager = this.tlmDetail;
            // 
            // _pnlDetail_Toolbars_Dock_Area_Bottom
            // 
            this._pnlDetail_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlDetail_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._pnlDetail_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._pnlDetail_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlDetail_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 155);
            this._pnlDetail_Toolbars_Dock_Area_Bottom.Name = "_pnlDetail_Toolbars_Dock_Area_Bottom";
            this._pnlDetail_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(903, 0);
            this._pnlDetail_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tlmDetail;
            // 
            // FMDialogRootForm_Fill_Panel
            // 
            this.FMDialogRootForm_Fill_Panel.Controls.Add(this.grdTotalBalance);
            this.FMDialogRootForm_Fill_Panel.Controls.Add(this.stbMoney);
            this.FMDialogRootForm_Fill_Panel.Controls.Add(this.panel1);
            this.FMDialogRootForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FMDialogRootForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FMDialogRootForm_Fill_Panel.Location = new System.Drawing.Point(0, 39);
            this.FMDialogRootForm_Fill_Panel.Name = "FMDialogRootForm_Fill_Panel";
            this.FMDialogRootForm_Fill_Panel.Size = new System.Drawing.Size(903, 380);
            this.FMDialogRootForm_Fill_Panel.TabIndex = 0;
            // 
            // grdTotalBalance
            // 
            this.grdTotalBalance.AccessibleDescription = "grdTotalBalance, Sheet1, Row 0, Column 0, ";
            this.grdTotalBalance.BackColor = System.Drawing.SystemColors.Control;
            this.grdTotalBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTotalBalance.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdTotalBalance.Location = new System.Drawing.Point(0, 87);
            this.grdTotalBalance.Name = "grdTotalBalance";
            this.grdTotalBalance.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdTotalBalance_Sheet1});
            this.grdTotalBalance.Size = new System.Drawing.Size(903, 273);
            this.grdTotalBalance.TabIndex = 8;
            this.grdTotalBalance.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // grdTotalBalance_Sheet1
            // 
            this.grdTotalBalance_Sheet1.Reset();
            this.grdTotalBalance_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.grdTotalBalance_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdTotalBalance_Sheet1.ColumnCount = 8;
            this.grdTotalBalance_Sheet1.RowCount = 3;
            this.grdTotalBalance_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215))))), false, false, false, true, true);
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
            this.grdTotalBalance_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdTotalBalance_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.grdTotalBalance_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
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
            this.grdTotalBalance_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.grdTotalBalance_Sheet1.Columns.Get(4).Label = "借方金额";
            this.grdTotalBalance_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotalBalance_Sheet1.Columns.Get(4).Width = 93F;
            numberCellType11.Separator = ",";
            numberCellType11.ShowSeparator = true;
            this.grdTotalBalance_Sheet1.Columns.Get(5).CellType = numberCellType11;
            this.grdTotalBalance_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.grdTotalBalance_Sheet1.Columns.Get(5).Label = "贷方金额";
            this.grdTotalBalance_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotalBalance_Sheet1.Columns.Get(5).Width = 105F;
            this.grdTotalBalance_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdTotalBalance_Sheet1.Columns.Get(6).Label = "方向";
            this.grdTotalBalance_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotalBalance_Sheet1.Columns.Get(6).Width = 32F;
            numberCellType12.Separator = ",";
            numberCellType12.ShowSeparator = true;
            this.grdTotalBalance_Sheet1.Columns.Get(7).CellType = numberCellType12;
            this.grdTotalBalance_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.grdTotalBalance_Sheet1.Columns.Get(7).Label = "期末余额";
            this.grdTotalBalance_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdTotalBalance_Sheet1.Columns.Get(7).Width = 85F;
            this.grdTotalBalance_Sheet1.DataAutoCellTypes = false;
            this.grdTotalBalance_Sheet1.DataAutoHeadings = false;
            this.grdTotalBalance_Sheet1.DataAutoSizeColumns = false;
            this.grdTotalBalance_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.grdTotalBalance_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.grdTotalBalance_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdTotalBalance_Sheet1.RowHeader.Columns.Get(0).Width = 38F;
            this.grdTotalBalance_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.grdTotalBalance_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdTotalBalance_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.grdTotalBalance_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.grdTotalBalance_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.grdTotalBalance_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // stbMoney
            // 
            this.stbMoney.Location = new System.Drawing.Point(0, 360);
            this.stbMoney.Name = "stbMoney";
            this.stbMoney.Size = new System.Drawing.Size(903, 20);
            this.stbMoney.TabIndex = 7;
            this.stbMoney.Text = "金额单位：元";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightYellow;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(903, 87);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Beige;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.btnSelect);
            this.panel2.Controls.Add(this.lblTotal);
            this.panel2.Controls.Add(this.datEnd);
            this.panel2.Controls.Add(this.datStart);
            this.panel2.Controls.Add(this.txtSubject);
            this.panel2.Controls.Add(this.chkCredence);
            this.panel2.Controls.Add(this.chkTotalSubject);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.lblDate);
            this.panel2.Controls.Add(this.lblSubject);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(903, 372);
            this.panel2.TabIndex = 3;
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
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.BackColor = System.Drawing.Color.Beige;
            this.lblTotal.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotal.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblTotal.Location = new System.Drawing.Point(339, 20);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTotal.Size = new System.Drawing.Size(166, 21);
            this.lblTotal.TabIndex = 0;
            this.lblTotal.Text = "科 目 总　账　";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // chkTotalSubject
            // 
            this.chkTotalSubject.AutoSize = true;
            this.chkTotalSubject.Location = new System.Drawing.Point(678, 62);
            this.chkTotalSubject.Name = "chkTotalSubject";
            this.chkTotalSubject.Size = new System.Drawing.Size(96, 16);
            this.chkTotalSubject.TabIndex = 5;
            this.chkTotalSubject.Text = "包含记账明细";
            this.chkTotalSubject.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(390, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "至";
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "科目：　";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(337, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(189, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "科　目　明　细　表";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(62, 63);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(163, 21);
            this.textBox1.TabIndex = 0;
            // 
            // ultraDockManager1
            // 
            dockAreaPane1.DockedBefore = new System.Guid("a69d7d2f-ea65-4831-b3c7-09ca1fbe173a");
            dockableControlPane1.Control = this.pnlTotalBalance;
            dockableControlPane1.FlyoutSize = new System.Drawing.Size(-1, 187);
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(24, 184, 900, 259);
            dockableControlPane1.Pinned = false;
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "总账余额表";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(903, 187);
            dockAreaPane2.DockedBefore = new System.Guid("b879b7d3-fe7e-4c5a-bcf2-e1fc981b62b1");
            dockAreaPane2.FloatingLocation = new System.Drawing.Point(39, 235);
            dockableControlPane2.Control = this.pnlDetail;
            dockableControlPane2.FlyoutSize = new System.Drawing.Size(-1, 175);
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(5, 6, 895, 434);
            dockableControlPane2.Pinned = false;
            dockableControlPane2.Size = new System.Drawing.Size(100, 100);
            dockableControlPane2.Text = "科目明细账";
            dockAreaPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane2});
            dockAreaPane2.Size = new System.Drawing.Size(903, 149);
            dockAreaPane3.DockedBefore = new System.Guid("1ce95e64-a4cf-4785-9346-681f08c9e72d");
            dockAreaPane3.FloatingLocation = new System.Drawing.Point(43, 307);
            dockAreaPane3.Size = new System.Drawing.Size(903, 289);
            dockAreaPane4.FloatingLocation = new System.Drawing.Point(126, 295);
            dockAreaPane4.Size = new System.Drawing.Size(911, 229);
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
            this._FMMDIRootFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 401);
            this._FMMDIRootFormUnpinnedTabAreaLeft.TabIndex = 5;
            // 
            // _FMMDIRootFormUnpinnedTabAreaRight
            // 
            this._FMMDIRootFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._FMMDIRootFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FMMDIRootFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(903, 39);
            this._FMMDIRootFormUnpinnedTabAreaRight.Name = "_FMMDIRootFormUnpinnedTabAreaRight";
            this._FMMDIRootFormUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
            this._FMMDIRootFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 401);
            this._FMMDIRootFormUnpinnedTabAreaRight.TabIndex = 6;
            // 
            // _FMMDIRootFormUnpinnedTabAreaTop
            // 
            this._FMMDIRootFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._FMMDIRootFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FMMDIRootFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 39);
            this._FMMDIRootFormUnpinnedTabAreaTop.Name = "_FMMDIRootFormUnpinnedTabAreaTop";
            this._FMMDIRootFormUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
            this._FMMDIRootFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(903, 0);
            this._FMMDIRootFormUnpinnedTabAreaTop.TabIndex = 7;
            // 
            // _FMMDIRootFormUnpinnedTabAreaBottom
            // 
            this._FMMDIRootFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._FMMDIRootFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FMMDIRootFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 419);
            this._FMMDIRootFormUnpinnedTabAreaBottom.Name = "_FMMDIRootFormUnpinnedTabAreaBottom";
            this._FMMDIRootFormUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
            this._FMMDIRootFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(903, 21);
            this._FMMDIRootFormUnpinnedTabAreaBottom.TabIndex = 8;
            // 
            // _FMMDIRootFormAutoHideControl
            // 
            this._FMMDIRootFormAutoHideControl.Controls.Add(this.dockableWindow1);
            this._FMMDIRootFormAutoHideControl.Controls.Add(this.dockableWindow2);
            this._FMMDIRootFormAutoHideControl.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._FMMDIRootFormAutoHideControl.Location = new System.Drawing.Point(0, 409);
            this._FMMDIRootFormAutoHideControl.Name = "_FMMDIRootFormAutoHideControl";
            this._FMMDIRootFormAutoHideControl.Owner = this.ultraDockManager1;
            this._FMMDIRootFormAutoHideControl.Size = new System.Drawing.Size(903, 10);
            this._FMMDIRootFormAutoHideControl.TabIndex = 9;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.pnlTotalBalance);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 5);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ultraDockManager1;
            this.dockableWindow1.Size = new System.Drawing.Size(903, 187);
            this.dockableWindow1.TabIndex = 0;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this.pnlDetail);
            this.dockableWindow2.Location = new System.Drawing.Point(0, 5);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.ultraDockManager1;
            this.dockableWindow2.Size = new System.Drawing.Size(903, 175);
            this.dockableWindow2.TabIndex = 0;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.windowDockingArea1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 227);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ultraDockManager1;
            this.windowDockingArea1.Size = new System.Drawing.Size(903, 192);
            this.windowDockingArea1.TabIndex = 15;
            // 
            // windowDockingArea2
            // 
            this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.windowDockingArea2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windowDockingArea2.Location = new System.Drawing.Point(0, 265);
            this.windowDockingArea2.Name = "windowDockingArea2";
            this.windowDockingArea2.Owner = this.ultraDockManager1;
            this.windowDockingArea2.Size = new System.Drawing.Size(903, 154);
            this.windowDockingArea2.TabIndex = 0;
            // 
            // windowDockingArea4
            // 
            this.windowDockingArea4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windowDockingArea4.Location = new System.Drawing.Point(0, 140);
            this.windowDockingArea4.Name = "windowDockingArea4";
            this.windowDockingArea4.Owner = this.ultraDockManager1;
            this.windowDockingArea4.Size = new System.Drawing.Size(903, 289);
            this.windowDockingArea4.TabIndex = 26;
            // 
            // windowDockingArea3
            // 
            this.windowDockingArea3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windowDockingArea3.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea3.Name = "windowDockingArea3";
            this.windowDockingArea3.Owner = this.ultraDockManager1;
            this.windowDockingArea3.Size = new System.Drawing.Size(911, 229);
            this.windowDockingArea3.TabIndex = 0;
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
            this.tsToolStrip.Size = new System.Drawing.Size(903, 39);
            this.tsToolStrip.TabIndex = 51;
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
            this.a4ToolStripMenuItem.Size = new System.Drawing.Size(91, 22);
            this.a4ToolStripMenuItem.Text = "A4";
            // 
            // b5ToolStripMenuItem
            // 
            this.b5ToolStripMenuItem.CheckOnClick = true;
            this.b5ToolStripMenuItem.Name = "b5ToolStripMenuItem";
            this.b5ToolStripMenuItem.Size = new System.Drawing.Size(91, 22);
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
            this.tsmTotalDetail,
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
            // tsmTotalDetail
            // 
            this.tsmTotalDetail.Name = "tsmTotalDetail";
            this.tsmTotalDetail.Size = new System.Drawing.Size(136, 22);
            this.tsmTotalDetail.Text = "科目明细账";
            // 
            // tsmTotalBalance
            // 
            this.tsmTotalBalance.Name = "tsmTotalBalance";
            this.tsmTotalBalance.Size = new System.Drawing.Size(136, 22);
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
            // KJTempTotalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(903, 440);
            this.Controls.Add(this._FMMDIRootFormAutoHideControl);
            this.Controls.Add(this.FMDialogRootForm_Fill_Panel);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this.windowDockingArea2);
            this.Controls.Add(this._FMMDIRootFormUnpinnedTabAreaTop);
            this.Controls.Add(this._FMMDIRootFormUnpinnedTabAreaBottom);
            this.Controls.Add(this._FMMDIRootFormUnpinnedTabAreaLeft);
            this.Controls.Add(this._FMMDIRootFormUnpinnedTabAreaRight);
            this.Controls.Add(this.tsToolStrip);
            this.Name = "KJTempTotalForm";
            this.Text = "科目总账表";
            this.pnlTotalBalance.ResumeLayout(false);
            this.panel3_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTlBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTlBalance_Sheet1)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlmTotalBalance)).EndInit();
            this.pnlDetail.ResumeLayout(false);
            this.pnlDetail_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail_Sheet1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlmDetail)).EndInit();
            this.FMDialogRootForm_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTotalBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTotalBalance_Sheet1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            this._FMMDIRootFormAutoHideControl.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.tsToolStrip.ResumeLayout(false);
            this.tsToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel FMDialogRootForm_Fill_Panel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Button btnSelect;
        public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datEnd;
        public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datStart;
        public System.Windows.Forms.TextBox txtSubject;
        internal System.Windows.Forms.CheckBox chkCredence;
        internal System.Windows.Forms.CheckBox chkTotalSubject;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblSubject;
        internal System.Windows.Forms.Label lblTotal;
        public FarPoint.Win.Spread.FpSpread grdTotalBalance;
        internal FarPoint.Win.Spread.SheetView grdTotalBalance_Sheet1;
        public FarPoint.Win.Spread.FpSpread grdTlBalance;
        internal FarPoint.Win.Spread.SheetView grdTlBalance_Sheet1;
        private System.Windows.Forms.Panel panel3_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlTotalBalance_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlTotalBalance_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlTotalBalance_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlTotalBalance_Toolbars_Dock_Area_Bottom;
        internal System.Windows.Forms.Panel panel4;
        internal System.Windows.Forms.Button btnSelectBalance;
        public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datEndBalance;
        public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datStartBalance;
        public System.Windows.Forms.TextBox txtSubjectTotal;
        internal System.Windows.Forms.CheckBox chkAllBalance;
        internal System.Windows.Forms.CheckBox chkCredenceBalance;
        internal System.Windows.Forms.CheckBox chkTotal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label label7;
        internal Infragistics.Win.UltraWinDock.AutoHideControl _FMMDIRootFormAutoHideControl;
        internal Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
        internal Infragistics.Win.UltraWinDock.UnpinnedTabArea _FMMDIRootFormUnpinnedTabAreaTop;
        internal Infragistics.Win.UltraWinDock.UnpinnedTabArea _FMMDIRootFormUnpinnedTabAreaBottom;
        internal Infragistics.Win.UltraWinDock.UnpinnedTabArea _FMMDIRootFormUnpinnedTabAreaLeft;
        internal Infragistics.Win.UltraWinDock.UnpinnedTabArea _FMMDIRootFormUnpinnedTabAreaRight;
        internal Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        internal Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        internal Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
        internal System.Windows.Forms.Panel pnlTotalBalance;
        internal Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tlmTotalBalance;
        private System.Windows.Forms.Panel pnlDetail_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlDetail_Toolbars_Dock_Area_Left;
        internal Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tlmDetail;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlDetail_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlDetail_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlDetail_Toolbars_Dock_Area_Bottom;
        internal System.Windows.Forms.Panel panel3;
        internal System.Windows.Forms.Button btnSelectDetail;
        public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datEndDetail;
        public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datStartDetail;
        public System.Windows.Forms.TextBox txtSubjectDetail;
        internal System.Windows.Forms.CheckBox chkCredenceDetail;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label label11;
        public FarPoint.Win.Spread.FpSpread grdDetail;
        internal FarPoint.Win.Spread.SheetView grdDetail_Sheet1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
        internal System.Windows.Forms.Panel pnlDetail;
        internal System.Windows.Forms.StatusBar stbMoney;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea4;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea3;
        public System.Windows.Forms.ToolStrip tsToolStrip;
        public System.Windows.Forms.ToolStripDropDownButton tsbzzgs;
        public System.Windows.Forms.ToolStripMenuItem a4ToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem b5ToolStripMenuItem;
        public System.Windows.Forms.ToolStripButton tsbHelp;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripButton toolStripButton7;
        public System.Windows.Forms.ToolStripButton toolStripButton6;
        public System.Windows.Forms.ToolStripButton toolStripButton1;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.ToolStripDropDownButton toolStripButton4;
        public System.Windows.Forms.ToolStripMenuItem tsmTotalBalance;
        public System.Windows.Forms.ToolStripMenuItem tsmTotalDetail;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.ToolStripButton toolStripButton2;
        public System.Windows.Forms.ToolStripButton toolStripButton5;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.ToolStripButton tspHelp;
        public System.Windows.Forms.ToolStripButton tsbExit;
    }
}
