using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LANDANEX.FM.UI.BookReport.Forms
{
	partial class KJTempTotalBalanceForm
	{
		private IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
			FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
			FarPoint.Win.Spread.CellType.NumberCellType numberCellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("新增");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("修改");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("删除");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("预览");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("打印");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("刷新");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("修改");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KJTempTotalBalanceForm));
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("删除");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("预览");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("打印");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("新增");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("刷新");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("账薄");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("科目总账表");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("科目明细表");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("科目总账表");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("科目明细表");
			FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType8 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.NumberCellType numberCellType4 = new FarPoint.Win.Spread.CellType.NumberCellType();
			FarPoint.Win.Spread.CellType.NumberCellType numberCellType5 = new FarPoint.Win.Spread.CellType.NumberCellType();
			FarPoint.Win.Spread.CellType.NumberCellType numberCellType6 = new FarPoint.Win.Spread.CellType.NumberCellType();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("新增");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("修改");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("删除");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("预览");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("打印");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("刷新");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("修改");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("删除");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("预览");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("打印");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("新增");
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("刷新");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("账薄");
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("科目总账表");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("科目明细表");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("科目总账表");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("科目明细表");
			FarPoint.Win.Spread.CellType.TextCellType textCellType9 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType10 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.NumberCellType numberCellType7 = new FarPoint.Win.Spread.CellType.NumberCellType();
			FarPoint.Win.Spread.CellType.NumberCellType numberCellType8 = new FarPoint.Win.Spread.CellType.NumberCellType();
			FarPoint.Win.Spread.CellType.NumberCellType numberCellType9 = new FarPoint.Win.Spread.CellType.NumberCellType();
			FarPoint.Win.Spread.CellType.NumberCellType numberCellType10 = new FarPoint.Win.Spread.CellType.NumberCellType();
			FarPoint.Win.Spread.CellType.NumberCellType numberCellType11 = new FarPoint.Win.Spread.CellType.NumberCellType();
			FarPoint.Win.Spread.CellType.NumberCellType numberCellType12 = new FarPoint.Win.Spread.CellType.NumberCellType();
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane3 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedTop, new System.Guid("7126440c-c36a-48b9-a57f-3b4c40028e85"));
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane4 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("5065a960-9e9c-4c2f-80c6-16cccc400504"));
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("5e17f2e2-d9e6-4617-b744-674c626a2e02"), new System.Guid("7126440c-c36a-48b9-a57f-3b4c40028e85"), 0, new System.Guid("5065a960-9e9c-4c2f-80c6-16cccc400504"), 0);
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("51571883-4016-4458-8400-c9962175c7ae"));
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("abaeaf7a-5c4e-429e-8df0-9e8aeba9095c"), new System.Guid("0ae3a435-c6cc-4bf0-849f-579c5a46a927"), 0, new System.Guid("51571883-4016-4458-8400-c9962175c7ae"), 0);
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedTop, new System.Guid("0ae3a435-c6cc-4bf0-849f-579c5a46a927"));
			this.pnlDetail = new System.Windows.Forms.Panel();
			this.pnlDetail_Fill_Panel = new System.Windows.Forms.Panel();
			this.grdDetail = new FarPoint.Win.Spread.FpSpread();
			this.grdDetail_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.panel6 = new System.Windows.Forms.Panel();
			this.btnSelectDetail = new System.Windows.Forms.Button();
			this.datEndDetail = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
			this.datStartDetail = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
			this.txtSubjectDetail = new System.Windows.Forms.TextBox();
			this.chkCredenceDetail = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this._pnlDetail_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.tlmDetail = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._pnlDetail_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlDetail_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlDetail_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.pnlSubjectTotal = new System.Windows.Forms.Panel();
			this.pnlSubjectTotal_Fill_Panel = new System.Windows.Forms.Panel();
			this.grdTotal = new FarPoint.Win.Spread.FpSpread();
			this.sheetView1 = new FarPoint.Win.Spread.SheetView();
			this.panel5 = new System.Windows.Forms.Panel();
			this.btnSelectTotal = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.datEndTotal = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
			this.datStartTotal = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
			this.txtSubjectTotal = new System.Windows.Forms.TextBox();
			this.chkCredenceTotal = new System.Windows.Forms.CheckBox();
			this.chkDetailTotal = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this._pnlSubjectTotal_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.tlmSubjectTotal = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._pnlSubjectTotal_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlSubjectTotal_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlSubjectTotal_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.FMDialogRootForm_Fill_Panel = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.grdTotalBalance = new FarPoint.Win.Spread.FpSpread();
			this.grdTotalBalance_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.stbMoney = new System.Windows.Forms.StatusBar();
			this.panel1 = new System.Windows.Forms.Panel();
			this.chkShowZero = new System.Windows.Forms.CheckBox();
			this.btnSelect = new System.Windows.Forms.Button();
			this.datEnd = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
			this.datStart = new Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx();
			this.txtSubject = new System.Windows.Forms.TextBox();
			this.chkAllSubject = new System.Windows.Forms.CheckBox();
			this.chkCredence = new System.Windows.Forms.CheckBox();
			this.chkTotalSubject = new System.Windows.Forms.CheckBox();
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
			this.windowDockingArea4 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.windowDockingArea5 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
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
			this.tsmTotal = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmTotalDetail = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tspHelp = new System.Windows.Forms.ToolStripButton();
			this.tsbExit = new System.Windows.Forms.ToolStripButton();
			this._FMMDIRootForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.pnlDetail.SuspendLayout();
			this.pnlDetail_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdDetail_Sheet1)).BeginInit();
			this.panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tlmDetail)).BeginInit();
			this.pnlSubjectTotal.SuspendLayout();
			this.pnlSubjectTotal_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sheetView1)).BeginInit();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tlmSubjectTotal)).BeginInit();
			this.FMDialogRootForm_Fill_Panel.SuspendLayout();
			this.panel3.SuspendLayout();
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
			// pnlDetail
			// 
			this.pnlDetail.Controls.Add(this.pnlDetail_Fill_Panel);
			this.pnlDetail.Controls.Add(this._pnlDetail_Toolbars_Dock_Area_Left);
			this.pnlDetail.Controls.Add(this._pnlDetail_Toolbars_Dock_Area_Right);
			this.pnlDetail.Controls.Add(this._pnlDetail_Toolbars_Dock_Area_Top);
			this.pnlDetail.Controls.Add(this._pnlDetail_Toolbars_Dock_Area_Bottom);
			this.pnlDetail.Location = new System.Drawing.Point(0, 20);
			this.pnlDetail.Name = "pnlDetail";
			this.pnlDetail.Size = new System.Drawing.Size(943, 195);
			this.pnlDetail.TabIndex = 8;
			// 
			// pnlDetail_Fill_Panel
			// 
			this.pnlDetail_Fill_Panel.Controls.Add(this.grdDetail);
			this.pnlDetail_Fill_Panel.Controls.Add(this.panel6);
			this.pnlDetail_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.pnlDetail_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlDetail_Fill_Panel.Location = new System.Drawing.Point(0, 43);
			this.pnlDetail_Fill_Panel.Name = "pnlDetail_Fill_Panel";
			this.pnlDetail_Fill_Panel.Size = new System.Drawing.Size(943, 152);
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
			this.grdDetail.Size = new System.Drawing.Size(943, 63);
			this.grdDetail.TabIndex = 7;
			this.grdDetail.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			// 
			// grdDetail_Sheet1
			// 
			this.grdDetail_Sheet1.Reset();
			this.grdDetail_Sheet1.SheetName = "Sheet1";
			this.grdDetail_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			// Formulas and custom names must be loaded with R1C1 reference style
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
			this.grdDetail_Sheet1.Columns.Get(0).CellType = textCellType1;
			this.grdDetail_Sheet1.Columns.Get(0).Label = "月";
			this.grdDetail_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdDetail_Sheet1.Columns.Get(0).Width = 26F;
			this.grdDetail_Sheet1.Columns.Get(1).CellType = textCellType2;
			this.grdDetail_Sheet1.Columns.Get(1).Label = "日";
			this.grdDetail_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdDetail_Sheet1.Columns.Get(1).Width = 22F;
			this.grdDetail_Sheet1.Columns.Get(2).CellType = textCellType3;
			this.grdDetail_Sheet1.Columns.Get(2).Label = "凭证号";
			this.grdDetail_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdDetail_Sheet1.Columns.Get(2).Width = 96F;
			this.grdDetail_Sheet1.Columns.Get(3).CellType = textCellType4;
			this.grdDetail_Sheet1.Columns.Get(3).Label = "摘要";
			this.grdDetail_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdDetail_Sheet1.Columns.Get(3).Width = 234F;
			numberCellType1.Separator = ",";
			numberCellType1.ShowSeparator = true;
			this.grdDetail_Sheet1.Columns.Get(4).CellType = numberCellType1;
			this.grdDetail_Sheet1.Columns.Get(4).Label = "借方金额";
			this.grdDetail_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdDetail_Sheet1.Columns.Get(4).Width = 93F;
			numberCellType2.Separator = ",";
			numberCellType2.ShowSeparator = true;
			this.grdDetail_Sheet1.Columns.Get(5).CellType = numberCellType2;
			this.grdDetail_Sheet1.Columns.Get(5).Label = "贷方金额";
			this.grdDetail_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdDetail_Sheet1.Columns.Get(5).Width = 105F;
			this.grdDetail_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.grdDetail_Sheet1.Columns.Get(6).Label = "方向";
			this.grdDetail_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdDetail_Sheet1.Columns.Get(6).Width = 32F;
			numberCellType3.Separator = ",";
			numberCellType3.ShowSeparator = true;
			this.grdDetail_Sheet1.Columns.Get(7).CellType = numberCellType3;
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
			this.grdDetail_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			this.grdDetail_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.Beige;
			this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel6.Controls.Add(this.btnSelectDetail);
			this.panel6.Controls.Add(this.datEndDetail);
			this.panel6.Controls.Add(this.datStartDetail);
			this.panel6.Controls.Add(this.txtSubjectDetail);
			this.panel6.Controls.Add(this.chkCredenceDetail);
			this.panel6.Controls.Add(this.label6);
			this.panel6.Controls.Add(this.label7);
			this.panel6.Controls.Add(this.label8);
			this.panel6.Controls.Add(this.label9);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(943, 89);
			this.panel6.TabIndex = 2;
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
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(390, 63);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(17, 12);
			this.label6.TabIndex = 4;
			this.label6.Text = "至";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(198, 63);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(77, 12);
			this.label7.TabIndex = 1;
			this.label7.Text = "日期范围自：";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(3, 63);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(41, 12);
			this.label8.TabIndex = 1;
			this.label8.Text = "科目：";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.Color.Beige;
			this.label9.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label9.ForeColor = System.Drawing.Color.MediumBlue;
			this.label9.Location = new System.Drawing.Point(345, 25);
			this.label9.Name = "label9";
			this.label9.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label9.Size = new System.Drawing.Size(208, 21);
			this.label9.TabIndex = 0;
			this.label9.Text = "科　目　明　细　账";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// _pnlDetail_Toolbars_Dock_Area_Left
			// 
			this._pnlDetail_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlDetail_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._pnlDetail_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._pnlDetail_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlDetail_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 43);
			this._pnlDetail_Toolbars_Dock_Area_Left.Name = "_pnlDetail_Toolbars_Dock_Area_Left";
			this._pnlDetail_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 152);
			this._pnlDetail_Toolbars_Dock_Area_Left.ToolbarsManager = this.tlmDetail;
			// 
			// tlmDetail
			// 
			this.tlmDetail.DesignerFlags = 1;
			this.tlmDetail.DockWithinContainer = this.pnlDetail;
			this.tlmDetail.ShowFullMenusDelay = 500;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.Hide;
			ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			ultraToolbar1.Text = "UltraToolbar1";
			buttonTool4.InstanceProps.IsFirstInGroup = true;
			buttonTool6.InstanceProps.IsFirstInGroup = true;
			buttonTool7.InstanceProps.IsFirstInGroup = true;
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7});
			this.tlmDetail.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance1;
			buttonTool8.SharedProps.Caption = "修改";
			buttonTool8.SharedProps.Visible = false;
			appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
			buttonTool9.SharedProps.AppearancesSmall.Appearance = appearance2;
			buttonTool9.SharedProps.Caption = "删除";
			buttonTool9.SharedProps.Visible = false;
			appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
			buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance3;
			buttonTool10.SharedProps.Caption = "预览";
			appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
			buttonTool11.SharedProps.AppearancesSmall.Appearance = appearance4;
			buttonTool11.SharedProps.Caption = "打印";
			appearance5.Image = global::LANDANEX.FM.UI.Resource.CLOSE_32;
			buttonTool12.SharedProps.AppearancesSmall.Appearance = appearance5;
			buttonTool12.SharedProps.Caption = "关闭";
			appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
			buttonTool13.SharedProps.AppearancesSmall.Appearance = appearance6;
			buttonTool13.SharedProps.Caption = "新增";
			buttonTool13.SharedProps.Visible = false;
			appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
			buttonTool14.SharedProps.AppearancesSmall.Appearance = appearance7;
			buttonTool14.SharedProps.Caption = "刷新";
			popupMenuTool1.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Thin;
			appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
			popupMenuTool1.SharedProps.AppearancesSmall.Appearance = appearance8;
			popupMenuTool1.SharedProps.Caption = "账薄";
			popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool15,
            buttonTool16});
			buttonTool17.SharedProps.Caption = "科目总账表";
			buttonTool18.SharedProps.Caption = "科目明细表";
			this.tlmDetail.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            popupMenuTool1,
            buttonTool17,
            buttonTool18});
			// 
			// _pnlDetail_Toolbars_Dock_Area_Right
			// 
			this._pnlDetail_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlDetail_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._pnlDetail_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._pnlDetail_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlDetail_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(943, 43);
			this._pnlDetail_Toolbars_Dock_Area_Right.Name = "_pnlDetail_Toolbars_Dock_Area_Right";
			this._pnlDetail_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 152);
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
			this._pnlDetail_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(943, 43);
			this._pnlDetail_Toolbars_Dock_Area_Top.ToolbarsManager = this.tlmDetail;
			// 
			// _pnlDetail_Toolbars_Dock_Area_Bottom
			// 
			this._pnlDetail_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlDetail_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._pnlDetail_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._pnlDetail_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlDetail_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 195);
			this._pnlDetail_Toolbars_Dock_Area_Bottom.Name = "_pnlDetail_Toolbars_Dock_Area_Bottom";
			this._pnlDetail_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(943, 0);
			this._pnlDetail_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tlmDetail;
			// 
			// pnlSubjectTotal
			// 
			this.pnlSubjectTotal.Controls.Add(this.pnlSubjectTotal_Fill_Panel);
			this.pnlSubjectTotal.Controls.Add(this._pnlSubjectTotal_Toolbars_Dock_Area_Left);
			this.pnlSubjectTotal.Controls.Add(this._pnlSubjectTotal_Toolbars_Dock_Area_Right);
			this.pnlSubjectTotal.Controls.Add(this._pnlSubjectTotal_Toolbars_Dock_Area_Top);
			this.pnlSubjectTotal.Controls.Add(this._pnlSubjectTotal_Toolbars_Dock_Area_Bottom);
			this.pnlSubjectTotal.Location = new System.Drawing.Point(0, 20);
			this.pnlSubjectTotal.Name = "pnlSubjectTotal";
			this.pnlSubjectTotal.Size = new System.Drawing.Size(943, 195);
			this.pnlSubjectTotal.TabIndex = 8;
			// 
			// pnlSubjectTotal_Fill_Panel
			// 
			this.pnlSubjectTotal_Fill_Panel.Controls.Add(this.grdTotal);
			this.pnlSubjectTotal_Fill_Panel.Controls.Add(this.panel5);
			this.pnlSubjectTotal_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.pnlSubjectTotal_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSubjectTotal_Fill_Panel.Location = new System.Drawing.Point(0, 43);
			this.pnlSubjectTotal_Fill_Panel.Name = "pnlSubjectTotal_Fill_Panel";
			this.pnlSubjectTotal_Fill_Panel.Size = new System.Drawing.Size(943, 152);
			this.pnlSubjectTotal_Fill_Panel.TabIndex = 5;
			// 
			// grdTotal
			// 
			this.grdTotal.AccessibleDescription = "grdTotal, Sheet1, Row 0, Column 0, ";
			this.grdTotal.BackColor = System.Drawing.SystemColors.Control;
			this.grdTotal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdTotal.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.grdTotal.Location = new System.Drawing.Point(0, 108);
			this.grdTotal.Name = "grdTotal";
			this.grdTotal.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheetView1});
			this.grdTotal.Size = new System.Drawing.Size(943, 44);
			this.grdTotal.TabIndex = 10;
			this.grdTotal.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			// 
			// sheetView1
			// 
			this.sheetView1.Reset();
			this.sheetView1.SheetName = "Sheet1";
			this.sheetView1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			// Formulas and custom names must be loaded with R1C1 reference style
			this.sheetView1.ColumnCount = 8;
			this.sheetView1.RowCount = 3;
			this.sheetView1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215))))), false, false, false, true, true);
			this.sheetView1.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheetView1.ColumnHeader.Cells.Get(0, 0).Value = "月";
			this.sheetView1.ColumnHeader.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheetView1.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheetView1.ColumnHeader.Cells.Get(0, 1).Value = "日";
			this.sheetView1.ColumnHeader.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheetView1.ColumnHeader.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheetView1.ColumnHeader.Cells.Get(0, 2).Value = "凭证号";
			this.sheetView1.ColumnHeader.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheetView1.ColumnHeader.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheetView1.ColumnHeader.Cells.Get(0, 3).Value = "摘要";
			this.sheetView1.ColumnHeader.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheetView1.ColumnHeader.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheetView1.ColumnHeader.Cells.Get(0, 4).Value = "借方金额";
			this.sheetView1.ColumnHeader.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheetView1.ColumnHeader.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheetView1.ColumnHeader.Cells.Get(0, 5).Value = "贷方金额";
			this.sheetView1.ColumnHeader.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheetView1.ColumnHeader.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheetView1.ColumnHeader.Cells.Get(0, 6).Value = "方向";
			this.sheetView1.ColumnHeader.Cells.Get(0, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheetView1.ColumnHeader.Cells.Get(0, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheetView1.ColumnHeader.Cells.Get(0, 7).Value = "期末余额";
			this.sheetView1.ColumnHeader.Cells.Get(0, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheetView1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.sheetView1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.sheetView1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.sheetView1.Columns.Get(0).CellType = textCellType5;
			this.sheetView1.Columns.Get(0).Label = "月";
			this.sheetView1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheetView1.Columns.Get(0).Width = 26F;
			this.sheetView1.Columns.Get(1).CellType = textCellType6;
			this.sheetView1.Columns.Get(1).Label = "日";
			this.sheetView1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheetView1.Columns.Get(1).Width = 22F;
			this.sheetView1.Columns.Get(2).CellType = textCellType7;
			this.sheetView1.Columns.Get(2).Label = "凭证号";
			this.sheetView1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheetView1.Columns.Get(2).Width = 96F;
			this.sheetView1.Columns.Get(3).CellType = textCellType8;
			this.sheetView1.Columns.Get(3).Label = "摘要";
			this.sheetView1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheetView1.Columns.Get(3).Width = 234F;
			numberCellType4.Separator = ",";
			numberCellType4.ShowSeparator = true;
			this.sheetView1.Columns.Get(4).CellType = numberCellType4;
			this.sheetView1.Columns.Get(4).Label = "借方金额";
			this.sheetView1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheetView1.Columns.Get(4).Width = 93F;
			numberCellType5.Separator = ",";
			numberCellType5.ShowSeparator = true;
			this.sheetView1.Columns.Get(5).CellType = numberCellType5;
			this.sheetView1.Columns.Get(5).Label = "贷方金额";
			this.sheetView1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheetView1.Columns.Get(5).Width = 105F;
			this.sheetView1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheetView1.Columns.Get(6).Label = "方向";
			this.sheetView1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheetView1.Columns.Get(6).Width = 32F;
			numberCellType6.Separator = ",";
			numberCellType6.ShowSeparator = true;
			this.sheetView1.Columns.Get(7).CellType = numberCellType6;
			this.sheetView1.Columns.Get(7).Label = "期末余额";
			this.sheetView1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheetView1.Columns.Get(7).Width = 85F;
			this.sheetView1.DataAutoCellTypes = false;
			this.sheetView1.DataAutoHeadings = false;
			this.sheetView1.DataAutoSizeColumns = false;
			this.sheetView1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
			this.sheetView1.RowHeader.Columns.Default.Resizable = false;
			this.sheetView1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.sheetView1.RowHeader.Columns.Get(0).Width = 38F;
			this.sheetView1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
			this.sheetView1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.sheetView1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
			this.sheetView1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
			this.sheetView1.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			this.sheetView1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.Beige;
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel5.Controls.Add(this.btnSelectTotal);
			this.panel5.Controls.Add(this.label2);
			this.panel5.Controls.Add(this.datEndTotal);
			this.panel5.Controls.Add(this.datStartTotal);
			this.panel5.Controls.Add(this.txtSubjectTotal);
			this.panel5.Controls.Add(this.chkCredenceTotal);
			this.panel5.Controls.Add(this.chkDetailTotal);
			this.panel5.Controls.Add(this.label3);
			this.panel5.Controls.Add(this.label4);
			this.panel5.Controls.Add(this.label5);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(943, 108);
			this.panel5.TabIndex = 9;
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
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Beige;
			this.label2.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label2.ForeColor = System.Drawing.Color.MediumBlue;
			this.label2.Location = new System.Drawing.Point(339, 20);
			this.label2.Name = "label2";
			this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label2.Size = new System.Drawing.Size(166, 21);
			this.label2.TabIndex = 0;
			this.label2.Text = "科 目 总　账　";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(390, 63);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(17, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "至";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(198, 63);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(77, 12);
			this.label4.TabIndex = 1;
			this.label4.Text = "日期范围自：";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(3, 63);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(41, 12);
			this.label5.TabIndex = 1;
			this.label5.Text = "科目：";
			// 
			// _pnlSubjectTotal_Toolbars_Dock_Area_Left
			// 
			this._pnlSubjectTotal_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlSubjectTotal_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._pnlSubjectTotal_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._pnlSubjectTotal_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlSubjectTotal_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 43);
			this._pnlSubjectTotal_Toolbars_Dock_Area_Left.Name = "_pnlSubjectTotal_Toolbars_Dock_Area_Left";
			this._pnlSubjectTotal_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 152);
			this._pnlSubjectTotal_Toolbars_Dock_Area_Left.ToolbarsManager = this.tlmSubjectTotal;
			// 
			// tlmSubjectTotal
			// 
			this.tlmSubjectTotal.DesignerFlags = 1;
			this.tlmSubjectTotal.DockWithinContainer = this.pnlSubjectTotal;
			this.tlmSubjectTotal.ShowFullMenusDelay = 500;
			ultraToolbar2.DockedColumn = 0;
			ultraToolbar2.DockedRow = 0;
			ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar2.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar2.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar2.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar2.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar2.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar2.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.Hide;
			ultraToolbar2.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			ultraToolbar2.Text = "UltraToolbar1";
			buttonTool22.InstanceProps.IsFirstInGroup = true;
			buttonTool24.InstanceProps.IsFirstInGroup = true;
			buttonTool25.InstanceProps.IsFirstInGroup = true;
			ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25});
			this.tlmSubjectTotal.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
			appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
			buttonTool26.SharedProps.AppearancesSmall.Appearance = appearance9;
			buttonTool26.SharedProps.Caption = "修改";
			buttonTool26.SharedProps.Visible = false;
			appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
			buttonTool27.SharedProps.AppearancesSmall.Appearance = appearance10;
			buttonTool27.SharedProps.Caption = "删除";
			buttonTool27.SharedProps.Visible = false;
			appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
			buttonTool28.SharedProps.AppearancesSmall.Appearance = appearance11;
			buttonTool28.SharedProps.Caption = "预览";
			appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
			buttonTool29.SharedProps.AppearancesSmall.Appearance = appearance12;
			buttonTool29.SharedProps.Caption = "打印";
			appearance13.Image = global::LANDANEX.FM.UI.Resource.CLOSE_32;
			buttonTool30.SharedProps.AppearancesSmall.Appearance = appearance13;
			buttonTool30.SharedProps.Caption = "关闭";
			appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
			buttonTool31.SharedProps.AppearancesSmall.Appearance = appearance14;
			buttonTool31.SharedProps.Caption = "新增";
			buttonTool31.SharedProps.Visible = false;
			appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
			buttonTool32.SharedProps.AppearancesSmall.Appearance = appearance15;
			buttonTool32.SharedProps.Caption = "刷新";
			popupMenuTool2.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Thin;
			appearance16.Image = ((object)(resources.GetObject("appearance16.Image")));
			popupMenuTool2.SharedProps.AppearancesSmall.Appearance = appearance16;
			popupMenuTool2.SharedProps.Caption = "账薄";
			popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool33,
            buttonTool34});
			buttonTool35.SharedProps.Caption = "科目总账表";
			buttonTool36.SharedProps.Caption = "科目明细表";
			this.tlmSubjectTotal.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            buttonTool31,
            buttonTool32,
            popupMenuTool2,
            buttonTool35,
            buttonTool36});
			// 
			// _pnlSubjectTotal_Toolbars_Dock_Area_Right
			// 
			this._pnlSubjectTotal_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlSubjectTotal_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._pnlSubjectTotal_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._pnlSubjectTotal_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlSubjectTotal_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(943, 43);
			this._pnlSubjectTotal_Toolbars_Dock_Area_Right.Name = "_pnlSubjectTotal_Toolbars_Dock_Area_Right";
			this._pnlSubjectTotal_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 152);
			this._pnlSubjectTotal_Toolbars_Dock_Area_Right.ToolbarsManager = this.tlmSubjectTotal;
			// 
			// _pnlSubjectTotal_Toolbars_Dock_Area_Top
			// 
			this._pnlSubjectTotal_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlSubjectTotal_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._pnlSubjectTotal_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._pnlSubjectTotal_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlSubjectTotal_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._pnlSubjectTotal_Toolbars_Dock_Area_Top.Name = "_pnlSubjectTotal_Toolbars_Dock_Area_Top";
			this._pnlSubjectTotal_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(943, 43);
			this._pnlSubjectTotal_Toolbars_Dock_Area_Top.ToolbarsManager = this.tlmSubjectTotal;
			// 
			// _pnlSubjectTotal_Toolbars_Dock_Area_Bottom
			// 
			this._pnlSubjectTotal_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlSubjectTotal_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._pnlSubjectTotal_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._pnlSubjectTotal_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlSubjectTotal_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 195);
			this._pnlSubjectTotal_Toolbars_Dock_Area_Bottom.Name = "_pnlSubjectTotal_Toolbars_Dock_Area_Bottom";
			this._pnlSubjectTotal_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(943, 0);
			this._pnlSubjectTotal_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tlmSubjectTotal;
			// 
			// FMDialogRootForm_Fill_Panel
			// 
			this.FMDialogRootForm_Fill_Panel.Controls.Add(this.panel3);
			this.FMDialogRootForm_Fill_Panel.Controls.Add(this.stbMoney);
			this.FMDialogRootForm_Fill_Panel.Controls.Add(this.panel1);
			this.FMDialogRootForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.FMDialogRootForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FMDialogRootForm_Fill_Panel.Location = new System.Drawing.Point(0, 39);
			this.FMDialogRootForm_Fill_Panel.Name = "FMDialogRootForm_Fill_Panel";
			this.FMDialogRootForm_Fill_Panel.Size = new System.Drawing.Size(943, 421);
			this.FMDialogRootForm_Fill_Panel.TabIndex = 0;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.grdTotalBalance);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 89);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(943, 313);
			this.panel3.TabIndex = 8;
			// 
			// grdTotalBalance
			// 
			this.grdTotalBalance.AccessibleDescription = "grdTotalBalance, Sheet1, Row 0, Column 0, ";
			this.grdTotalBalance.BackColor = System.Drawing.SystemColors.Control;
			this.grdTotalBalance.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdTotalBalance.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.grdTotalBalance.Location = new System.Drawing.Point(0, 0);
			this.grdTotalBalance.Name = "grdTotalBalance";
			this.grdTotalBalance.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdTotalBalance_Sheet1});
			this.grdTotalBalance.Size = new System.Drawing.Size(943, 313);
			this.grdTotalBalance.TabIndex = 5;
			this.grdTotalBalance.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			// 
			// grdTotalBalance_Sheet1
			// 
			this.grdTotalBalance_Sheet1.Reset();
			this.grdTotalBalance_Sheet1.SheetName = "Sheet1";
			this.grdTotalBalance_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			// Formulas and custom names must be loaded with R1C1 reference style
			this.grdTotalBalance_Sheet1.ColumnCount = 10;
			this.grdTotalBalance_Sheet1.RowCount = 3;
			this.grdTotalBalance_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215))))), false, false, false, true, true);
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "科目编码";
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "科目名称";
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "方向";
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "期初余额";
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "本期借方发生";
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "本期贷方发生";
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "累计借方发生";
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "累计贷方发生";
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "方向";
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "期末余额";
			this.grdTotalBalance_Sheet1.ColumnHeader.Cells.Get(0, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdTotalBalance_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.grdTotalBalance_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.grdTotalBalance_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.grdTotalBalance_Sheet1.Columns.Get(0).CellType = textCellType9;
			this.grdTotalBalance_Sheet1.Columns.Get(0).Label = "科目编码";
			this.grdTotalBalance_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdTotalBalance_Sheet1.Columns.Get(0).Width = 79F;
			this.grdTotalBalance_Sheet1.Columns.Get(1).CellType = textCellType10;
			this.grdTotalBalance_Sheet1.Columns.Get(1).Label = "科目名称";
			this.grdTotalBalance_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdTotalBalance_Sheet1.Columns.Get(1).Width = 116F;
			this.grdTotalBalance_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.grdTotalBalance_Sheet1.Columns.Get(2).Label = "方向";
			this.grdTotalBalance_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdTotalBalance_Sheet1.Columns.Get(2).Width = 35F;
			numberCellType7.Separator = ",";
			numberCellType7.ShowSeparator = true;
			this.grdTotalBalance_Sheet1.Columns.Get(3).CellType = numberCellType7;
			this.grdTotalBalance_Sheet1.Columns.Get(3).Label = "期初余额";
			this.grdTotalBalance_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdTotalBalance_Sheet1.Columns.Get(3).Width = 104F;
			numberCellType8.Separator = ",";
			numberCellType8.ShowSeparator = true;
			this.grdTotalBalance_Sheet1.Columns.Get(4).CellType = numberCellType8;
			this.grdTotalBalance_Sheet1.Columns.Get(4).Label = "本期借方发生";
			this.grdTotalBalance_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdTotalBalance_Sheet1.Columns.Get(4).Width = 99F;
			numberCellType9.Separator = ",";
			numberCellType9.ShowSeparator = true;
			this.grdTotalBalance_Sheet1.Columns.Get(5).CellType = numberCellType9;
			this.grdTotalBalance_Sheet1.Columns.Get(5).Label = "本期贷方发生";
			this.grdTotalBalance_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdTotalBalance_Sheet1.Columns.Get(5).Width = 105F;
			numberCellType10.Separator = ",";
			numberCellType10.ShowSeparator = true;
			this.grdTotalBalance_Sheet1.Columns.Get(6).CellType = numberCellType10;
			this.grdTotalBalance_Sheet1.Columns.Get(6).Label = "累计借方发生";
			this.grdTotalBalance_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdTotalBalance_Sheet1.Columns.Get(6).Width = 93F;
			numberCellType11.Separator = ",";
			numberCellType11.ShowSeparator = true;
			this.grdTotalBalance_Sheet1.Columns.Get(7).CellType = numberCellType11;
			this.grdTotalBalance_Sheet1.Columns.Get(7).Label = "累计贷方发生";
			this.grdTotalBalance_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdTotalBalance_Sheet1.Columns.Get(7).Width = 81F;
			this.grdTotalBalance_Sheet1.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.grdTotalBalance_Sheet1.Columns.Get(8).Label = "方向";
			this.grdTotalBalance_Sheet1.Columns.Get(8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdTotalBalance_Sheet1.Columns.Get(8).Width = 37F;
			numberCellType12.Separator = ",";
			numberCellType12.ShowSeparator = true;
			this.grdTotalBalance_Sheet1.Columns.Get(9).CellType = numberCellType12;
			this.grdTotalBalance_Sheet1.Columns.Get(9).Label = "期末余额";
			this.grdTotalBalance_Sheet1.Columns.Get(9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.grdTotalBalance_Sheet1.Columns.Get(9).Width = 91F;
			this.grdTotalBalance_Sheet1.DataAutoCellTypes = false;
			this.grdTotalBalance_Sheet1.DataAutoHeadings = false;
			this.grdTotalBalance_Sheet1.DataAutoSizeColumns = false;
			this.grdTotalBalance_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
			this.grdTotalBalance_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.grdTotalBalance_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.grdTotalBalance_Sheet1.RowHeader.Columns.Get(0).Width = 37F;
			this.grdTotalBalance_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
			this.grdTotalBalance_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.grdTotalBalance_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
			this.grdTotalBalance_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
			this.grdTotalBalance_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			this.grdTotalBalance_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// stbMoney
			// 
			this.stbMoney.Location = new System.Drawing.Point(0, 402);
			this.stbMoney.Name = "stbMoney";
			this.stbMoney.Size = new System.Drawing.Size(943, 19);
			this.stbMoney.TabIndex = 7;
			this.stbMoney.Text = "金额单位：元";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Beige;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.chkShowZero);
			this.panel1.Controls.Add(this.btnSelect);
			this.panel1.Controls.Add(this.datEnd);
			this.panel1.Controls.Add(this.datStart);
			this.panel1.Controls.Add(this.txtSubject);
			this.panel1.Controls.Add(this.chkAllSubject);
			this.panel1.Controls.Add(this.chkCredence);
			this.panel1.Controls.Add(this.chkTotalSubject);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.lblDate);
			this.panel1.Controls.Add(this.lblSubject);
			this.panel1.Controls.Add(this.lblTotal);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(943, 89);
			this.panel1.TabIndex = 0;
			// 
			// chkShowZero
			// 
			this.chkShowZero.AutoSize = true;
			this.chkShowZero.Location = new System.Drawing.Point(861, 62);
			this.chkShowZero.Name = "chkShowZero";
			this.chkShowZero.Size = new System.Drawing.Size(96, 16);
			this.chkShowZero.TabIndex = 10;
			this.chkShowZero.Text = "显示零值数据";
			this.chkShowZero.UseVisualStyleBackColor = true;
			this.chkShowZero.Visible = false;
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
			this.txtSubject.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.txtSubject.Location = new System.Drawing.Point(38, 56);
			this.txtSubject.Name = "txtSubject";
			this.txtSubject.ReadOnly = true;
			this.txtSubject.Size = new System.Drawing.Size(132, 21);
			this.txtSubject.TabIndex = 6;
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
			// chkCredence
			// 
			this.chkCredence.AutoSize = true;
			this.chkCredence.Location = new System.Drawing.Point(646, 62);
			this.chkCredence.Name = "chkCredence";
			this.chkCredence.Size = new System.Drawing.Size(108, 16);
			this.chkCredence.TabIndex = 5;
			this.chkCredence.Text = "包括未记账凭证";
			this.chkCredence.UseVisualStyleBackColor = true;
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
			this.lblTotal.Text = "总　账　余　额　表";
			this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ultraDockManager1
			// 
			this.ultraDockManager1.CaptionStyle = Infragistics.Win.UltraWinDock.CaptionStyle.Always;
			this.ultraDockManager1.DefaultPaneSettings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
			this.ultraDockManager1.DefaultPaneSettings.AllowDockAsTab = Infragistics.Win.DefaultableBoolean.True;
			this.ultraDockManager1.DefaultPaneSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.True;
			this.ultraDockManager1.DefaultPaneSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.True;
			this.ultraDockManager1.DefaultPaneSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.True;
			this.ultraDockManager1.DefaultPaneSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
			this.ultraDockManager1.DefaultPaneSettings.AllowDragging = Infragistics.Win.DefaultableBoolean.True;
			this.ultraDockManager1.DefaultPaneSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.True;
			this.ultraDockManager1.DefaultPaneSettings.AllowMaximize = Infragistics.Win.DefaultableBoolean.True;
			this.ultraDockManager1.DefaultPaneSettings.AllowMinimize = Infragistics.Win.DefaultableBoolean.True;
			this.ultraDockManager1.DefaultPaneSettings.AllowPin = Infragistics.Win.DefaultableBoolean.True;
			this.ultraDockManager1.DefaultPaneSettings.AllowResize = Infragistics.Win.DefaultableBoolean.True;
			dockAreaPane3.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
			dockAreaPane3.DockedBefore = new System.Guid("5065a960-9e9c-4c2f-80c6-16cccc400504");
			dockAreaPane3.FloatingLocation = new System.Drawing.Point(49, 167);
			dockAreaPane3.Size = new System.Drawing.Size(876, 133);
			dockAreaPane4.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
			dockAreaPane4.DockedBefore = new System.Guid("51571883-4016-4458-8400-c9962175c7ae");
			dockAreaPane4.FloatingLocation = new System.Drawing.Point(49, 167);
			dockableControlPane1.Control = this.pnlDetail;
			dockableControlPane1.FlyoutSize = new System.Drawing.Size(-1, 215);
			dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(252, 12, 872, 394);
			dockableControlPane1.Pinned = false;
			dockableControlPane1.Size = new System.Drawing.Size(100, 100);
			dockableControlPane1.Text = "科目明细账";
			dockAreaPane4.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
			dockAreaPane4.Size = new System.Drawing.Size(876, 215);
			dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
			dockAreaPane1.DockedBefore = new System.Guid("0ae3a435-c6cc-4bf0-849f-579c5a46a927");
			dockAreaPane1.FloatingLocation = new System.Drawing.Point(-131, 344);
			dockableControlPane2.Control = this.pnlSubjectTotal;
			dockableControlPane2.FlyoutSize = new System.Drawing.Size(-1, 215);
			dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(83, 21, 872, 395);
			dockableControlPane2.Pinned = false;
			dockableControlPane2.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
			dockableControlPane2.Settings.AllowDockAsTab = Infragistics.Win.DefaultableBoolean.False;
			dockableControlPane2.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.True;
			dockableControlPane2.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			dockableControlPane2.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			dockableControlPane2.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
			dockableControlPane2.Size = new System.Drawing.Size(100, 100);
			dockableControlPane2.Text = "科目总账";
			dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane2});
			dockAreaPane1.Size = new System.Drawing.Size(876, 215);
			dockAreaPane2.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
			dockAreaPane2.FloatingLocation = new System.Drawing.Point(-177, 311);
			dockAreaPane2.Size = new System.Drawing.Size(876, 215);
			this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane3,
            dockAreaPane4,
            dockAreaPane1,
            dockAreaPane2});
			this.ultraDockManager1.HostControl = this;
			// 
			// _FMMDIRootFormUnpinnedTabAreaLeft
			// 
			this._FMMDIRootFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this._FMMDIRootFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this._FMMDIRootFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 39);
			this._FMMDIRootFormUnpinnedTabAreaLeft.Name = "_FMMDIRootFormUnpinnedTabAreaLeft";
			this._FMMDIRootFormUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
			this._FMMDIRootFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 442);
			this._FMMDIRootFormUnpinnedTabAreaLeft.TabIndex = 12;
			// 
			// _FMMDIRootFormUnpinnedTabAreaRight
			// 
			this._FMMDIRootFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
			this._FMMDIRootFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this._FMMDIRootFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(943, 39);
			this._FMMDIRootFormUnpinnedTabAreaRight.Name = "_FMMDIRootFormUnpinnedTabAreaRight";
			this._FMMDIRootFormUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
			this._FMMDIRootFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 442);
			this._FMMDIRootFormUnpinnedTabAreaRight.TabIndex = 13;
			// 
			// _FMMDIRootFormUnpinnedTabAreaTop
			// 
			this._FMMDIRootFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
			this._FMMDIRootFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this._FMMDIRootFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 39);
			this._FMMDIRootFormUnpinnedTabAreaTop.Name = "_FMMDIRootFormUnpinnedTabAreaTop";
			this._FMMDIRootFormUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
			this._FMMDIRootFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(943, 0);
			this._FMMDIRootFormUnpinnedTabAreaTop.TabIndex = 14;
			// 
			// _FMMDIRootFormUnpinnedTabAreaBottom
			// 
			this._FMMDIRootFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._FMMDIRootFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this._FMMDIRootFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 460);
			this._FMMDIRootFormUnpinnedTabAreaBottom.Name = "_FMMDIRootFormUnpinnedTabAreaBottom";
			this._FMMDIRootFormUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
			this._FMMDIRootFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(943, 21);
			this._FMMDIRootFormUnpinnedTabAreaBottom.TabIndex = 15;
			// 
			// _FMMDIRootFormAutoHideControl
			// 
			this._FMMDIRootFormAutoHideControl.Controls.Add(this.dockableWindow2);
			this._FMMDIRootFormAutoHideControl.Controls.Add(this.dockableWindow1);
			this._FMMDIRootFormAutoHideControl.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this._FMMDIRootFormAutoHideControl.Location = new System.Drawing.Point(0, 240);
			this._FMMDIRootFormAutoHideControl.Name = "_FMMDIRootFormAutoHideControl";
			this._FMMDIRootFormAutoHideControl.Owner = this.ultraDockManager1;
			this._FMMDIRootFormAutoHideControl.Size = new System.Drawing.Size(943, 220);
			this._FMMDIRootFormAutoHideControl.TabIndex = 16;
			// 
			// dockableWindow2
			// 
			this.dockableWindow2.Controls.Add(this.pnlDetail);
			this.dockableWindow2.Location = new System.Drawing.Point(0, 5);
			this.dockableWindow2.Name = "dockableWindow2";
			this.dockableWindow2.Owner = this.ultraDockManager1;
			this.dockableWindow2.Size = new System.Drawing.Size(943, 215);
			this.dockableWindow2.TabIndex = 0;
			// 
			// dockableWindow1
			// 
			this.dockableWindow1.Controls.Add(this.pnlSubjectTotal);
			this.dockableWindow1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dockableWindow1.Location = new System.Drawing.Point(0, 5);
			this.dockableWindow1.Name = "dockableWindow1";
			this.dockableWindow1.Owner = this.ultraDockManager1;
			this.dockableWindow1.Size = new System.Drawing.Size(943, 215);
			this.dockableWindow1.TabIndex = 0;
			// 
			// windowDockingArea4
			// 
			this.windowDockingArea4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.windowDockingArea4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.windowDockingArea4.Location = new System.Drawing.Point(4, 4);
			this.windowDockingArea4.Name = "windowDockingArea4";
			this.windowDockingArea4.Owner = this.ultraDockManager1;
			this.windowDockingArea4.Size = new System.Drawing.Size(876, 133);
			this.windowDockingArea4.TabIndex = 0;
			// 
			// windowDockingArea1
			// 
			this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.windowDockingArea1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.windowDockingArea1.Location = new System.Drawing.Point(0, 261);
			this.windowDockingArea1.Name = "windowDockingArea1";
			this.windowDockingArea1.Owner = this.ultraDockManager1;
			this.windowDockingArea1.Size = new System.Drawing.Size(876, 220);
			this.windowDockingArea1.TabIndex = 39;
			// 
			// windowDockingArea5
			// 
			this.windowDockingArea5.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.windowDockingArea5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.windowDockingArea5.Location = new System.Drawing.Point(0, 240);
			this.windowDockingArea5.Name = "windowDockingArea5";
			this.windowDockingArea5.Owner = this.ultraDockManager1;
			this.windowDockingArea5.Size = new System.Drawing.Size(876, 220);
			this.windowDockingArea5.TabIndex = 45;
			// 
			// windowDockingArea3
			// 
			this.windowDockingArea3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.windowDockingArea3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.windowDockingArea3.Location = new System.Drawing.Point(4, 4);
			this.windowDockingArea3.Name = "windowDockingArea3";
			this.windowDockingArea3.Owner = this.ultraDockManager1;
			this.windowDockingArea3.Size = new System.Drawing.Size(876, 215);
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
			this.tsToolStrip.Size = new System.Drawing.Size(943, 39);
			this.tsToolStrip.TabIndex = 50;
			this.tsToolStrip.Text = "toolStrip1";
			// 
			// tsbzzgs
			// 
			this.tsbzzgs.AutoSize = false;
			this.tsbzzgs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.a4ToolStripMenuItem,
            this.b5ToolStripMenuItem});
			this.tsbzzgs.Image = global::LANDANEX.FM.UI.Resource.documents_16;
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
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
			// 
			// toolStripButton7
			// 
			this.toolStripButton7.AutoSize = false;
			this.toolStripButton7.Image = global::LANDANEX.FM.UI.Resource.preview;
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
			this.toolStripButton6.Image = global::LANDANEX.FM.UI.Resource.PRINT_16;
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
			this.toolStripButton1.Image = global::LANDANEX.FM.UI.Resource.Edit;
			this.toolStripButton1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(36, 36);
			this.toolStripButton1.Text = "全打";
			this.toolStripButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.toolStripButton1.Visible = false;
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
            this.tsmTotalDetail});
			this.toolStripButton4.Image = global::LANDANEX.FM.UI.Resource.Q4;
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
			this.tsmTotal.Size = new System.Drawing.Size(136, 22);
			this.tsmTotal.Text = "科目总账";
			// 
			// tsmTotalDetail
			// 
			this.tsmTotalDetail.Name = "tsmTotalDetail";
			this.tsmTotalDetail.Size = new System.Drawing.Size(136, 22);
			this.tsmTotalDetail.Text = "科目明细账";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.AutoSize = false;
			this.toolStripButton2.Image = global::LANDANEX.FM.UI.Resource.refresh_16;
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
			this.toolStripButton5.Image = global::LANDANEX.FM.UI.Resource.export_16;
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
			// _FMMDIRootForm_Toolbars_Dock_Area_Bottom
			// 
			this._FMMDIRootForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FMMDIRootForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._FMMDIRootForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._FMMDIRootForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FMMDIRootForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 0);
			this._FMMDIRootForm_Toolbars_Dock_Area_Bottom.Name = "_FMMDIRootForm_Toolbars_Dock_Area_Bottom";
			this._FMMDIRootForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(0, 0);
			// 
			// KJTempTotalBalanceForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(943, 481);
			this.Controls.Add(this._FMMDIRootFormAutoHideControl);
			this.Controls.Add(this.FMDialogRootForm_Fill_Panel);
			this.Controls.Add(this.windowDockingArea1);
			this.Controls.Add(this.windowDockingArea5);
			this.Controls.Add(this._FMMDIRootFormUnpinnedTabAreaTop);
			this.Controls.Add(this._FMMDIRootFormUnpinnedTabAreaBottom);
			this.Controls.Add(this._FMMDIRootFormUnpinnedTabAreaLeft);
			this.Controls.Add(this._FMMDIRootFormUnpinnedTabAreaRight);
			this.Controls.Add(this.tsToolStrip);
			this.Name = "KJTempTotalBalanceForm";
			this.Text = "总账余额表";
			this.pnlDetail.ResumeLayout(false);
			this.pnlDetail_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdDetail_Sheet1)).EndInit();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tlmDetail)).EndInit();
			this.pnlSubjectTotal.ResumeLayout(false);
			this.pnlSubjectTotal_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sheetView1)).EndInit();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tlmSubjectTotal)).EndInit();
			this.FMDialogRootForm_Fill_Panel.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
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
		private System.Windows.Forms.Panel FMDialogRootForm_Fill_Panel;
		private System.Windows.Forms.Label lblSubject;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblDate;
		internal FarPoint.Win.Spread.SheetView grdTotalBalance_Sheet1;
		internal System.Windows.Forms.CheckBox chkTotalSubject;
		internal System.Windows.Forms.CheckBox chkCredence;
		internal System.Windows.Forms.CheckBox chkAllSubject;
		internal System.Windows.Forms.Button btnSelect;
		public System.Windows.Forms.Label lblTotal;
		public FarPoint.Win.Spread.FpSpread grdTotalBalance;
		public TextBox txtSubject;
		public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datEnd;
		public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datStart;
		private Panel panel3;
		public FarPoint.Win.Spread.FpSpread grdTotal;
		internal FarPoint.Win.Spread.SheetView sheetView1;
		internal System.Windows.Forms.Button btnSelectDetail;
		public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datEndDetail;
		public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datStartDetail;
		public TextBox txtSubjectDetail;
		internal System.Windows.Forms.CheckBox chkCredenceDetail;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		public Label label9;
		internal Infragistics.Win.UltraWinDock.AutoHideControl _FMMDIRootFormAutoHideControl;
		internal Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
		internal Infragistics.Win.UltraWinDock.UnpinnedTabArea _FMMDIRootFormUnpinnedTabAreaTop;
		internal Infragistics.Win.UltraWinDock.UnpinnedTabArea _FMMDIRootFormUnpinnedTabAreaBottom;
		internal Infragistics.Win.UltraWinDock.UnpinnedTabArea _FMMDIRootFormUnpinnedTabAreaLeft;
		internal Infragistics.Win.UltraWinDock.UnpinnedTabArea _FMMDIRootFormUnpinnedTabAreaRight;
		internal System.Windows.Forms.Panel pnlSubjectTotal;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlSubjectTotal_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlSubjectTotal_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlSubjectTotal_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlSubjectTotal_Toolbars_Dock_Area_Bottom;
		internal Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tlmSubjectTotal;
		internal System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel pnlDetail_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlDetail_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlDetail_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlDetail_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlDetail_Toolbars_Dock_Area_Bottom;
		public FarPoint.Win.Spread.FpSpread grdDetail;
		internal FarPoint.Win.Spread.SheetView grdDetail_Sheet1;
		internal System.Windows.Forms.Panel pnlDetail;
		internal Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tlmDetail;
		internal System.Windows.Forms.Panel panel6;
		internal Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
		private System.Windows.Forms.Panel pnlSubjectTotal_Fill_Panel;
		internal System.Windows.Forms.Panel panel5;
		internal System.Windows.Forms.Button btnSelectTotal;
		internal System.Windows.Forms.Label label2;
		public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datEndTotal;
		public Raltetec.Tools.Controls.DateTimeEx.DateTimePickerEx datStartTotal;
		public TextBox txtSubjectTotal;
		internal System.Windows.Forms.CheckBox chkCredenceTotal;
		internal System.Windows.Forms.CheckBox chkDetailTotal;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea4;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea5;
		internal System.Windows.Forms.StatusBar stbMoney;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea3;
		internal System.Windows.Forms.CheckBox chkShowZero;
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
		public System.Windows.Forms.ToolStripMenuItem tsmTotal;
		public System.Windows.Forms.ToolStripMenuItem tsmTotalDetail;
		public System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		public System.Windows.Forms.ToolStripButton toolStripButton2;
		public System.Windows.Forms.ToolStripButton toolStripButton5;
		public System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		public System.Windows.Forms.ToolStripButton tspHelp;
		public System.Windows.Forms.ToolStripButton tsbExit;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FMMDIRootForm_Toolbars_Dock_Area_Bottom;
	}
}
