using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace LANDANEX.FM.UI.Credense.Credense.Forms
{
	public class FMCredBatchDeal : LANDANEX.FM.UI.BasicForm.FMDialogRootForm
	{
		private System.ComponentModel.IContainer components;
        internal Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utlManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Bottom;
        private Panel panel1;
        internal FarPoint.Win.Spread.FpSpread grdCred;
        private FarPoint.Win.Spread.SheetView grdCred_Sheet1;
        private Panel panel2;
        internal Label lblTitle;
        public FMCredBatchDeal()
        {
            InitializeComponent();
        }

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
            if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar4 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("main");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("确定");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("全选");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("全清");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("确定");
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMCredBatchDeal));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("全选");
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("全清");
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType21 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();

            this.utlManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FMDialogRootForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FMDialogRootForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FMDialogRootForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grdCred = new FarPoint.Win.Spread.FpSpread();
            this.grdCred_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.utlManager)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCred)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCred_Sheet1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // utlManager
            // 
            this.utlManager.DesignerFlags = 1;
            this.utlManager.DockWithinContainer = this;
            this.utlManager.MdiMergeable = false;
            this.utlManager.ShowFullMenusDelay = 500;
            this.utlManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
            ultraToolbar4.DockedColumn = 0;
            ultraToolbar4.DockedRow = 0;
            ultraToolbar4.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar4.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.Left;
            ultraToolbar4.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            ultraToolbar4.Text = "main";
            buttonTool22.InstanceProps.IsFirstInGroup = true;
            buttonTool24.InstanceProps.IsFirstInGroup = true;
            ultraToolbar4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8,
            buttonTool22,
            buttonTool23,
            buttonTool24});
            this.utlManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar4});
            appearance65.Image = ((object)(resources.GetObject("appearance1.Image")));
            buttonTool25.SharedProps.AppearancesSmall.Appearance = appearance65;
            buttonTool25.SharedProps.Caption = "确定";
            appearance66.Image = ((object)(resources.GetObject("appearance2.Image")));
            buttonTool26.SharedProps.AppearancesSmall.Appearance = appearance66;
            buttonTool26.SharedProps.Caption = "关闭";
            appearance63.Image = ((object)(resources.GetObject("appearance3.Image")));
            buttonTool27.SharedProps.AppearancesSmall.Appearance = appearance63;
            buttonTool27.SharedProps.Caption = "全选";
            appearance64.Image = ((object)(resources.GetObject("appearance4.Image")));
            buttonTool28.SharedProps.AppearancesSmall.Appearance = appearance64;
            buttonTool28.SharedProps.Caption = "全清";
            this.utlManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28});
            // 
            // _FMDialogRootForm_Toolbars_Dock_Area_Left
            // 
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 46);
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.Name = "_FMDialogRootForm_Toolbars_Dock_Area_Left";
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 368);
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.utlManager;
            // 
            // _FMDialogRootForm_Toolbars_Dock_Area_Right
            // 
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(594, 46);
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.Name = "_FMDialogRootForm_Toolbars_Dock_Area_Right";
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 368);
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.utlManager;
            // 
            // _FMDialogRootForm_Toolbars_Dock_Area_Top
            // 
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.Name = "_FMDialogRootForm_Toolbars_Dock_Area_Top";
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(594, 46);
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.utlManager;
            // 
            // _FMDialogRootForm_Toolbars_Dock_Area_Bottom
            // 
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 414);
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.Name = "_FMDialogRootForm_Toolbars_Dock_Area_Bottom";
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(594, 0);
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utlManager;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grdCred);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(594, 368);
            this.panel1.TabIndex = 6;
            // 
            // grdCred
            // 
            this.grdCred.AccessibleDescription = "grdCred, Sheet1, Row 0, Column 0, ";
            this.grdCred.BackColor = System.Drawing.SystemColors.Control;
            this.grdCred.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCred.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdCred.Location = new System.Drawing.Point(0, 63);
            this.grdCred.Name = "grdCred";
            this.grdCred.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdCred_Sheet1});
            this.grdCred.Size = new System.Drawing.Size(594, 305);
            this.grdCred.TabIndex = 2;
            this.grdCred.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // grdCred_Sheet1
            // 
            this.grdCred_Sheet1.Reset();
            this.grdCred_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.grdCred_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdCred_Sheet1.ColumnCount = 7;
            this.grdCred_Sheet1.RowCount = 1;
            this.grdCred_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.ActiveCaptionText, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Green, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, false, false, true, false, true, "HeaderDefault", "HeaderDefault", "HeaderDefault", "DataAreaDefault", "HeaderDefault");
            this.grdCred_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdCred_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.grdCred_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.grdCred_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdCred_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.grdCred_Sheet1.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "选择";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "会计期间";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "凭证类别";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "凭证号";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "附件数";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "制证日期";
            this.grdCred_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "制证人";
            this.grdCred_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdCred_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.grdCred_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.grdCred_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdCred_Sheet1.Columns.Get(0).CellType = checkBoxCellType21;
            this.grdCred_Sheet1.Columns.Get(0).Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grdCred_Sheet1.Columns.Get(0).Label = "选择";
            this.grdCred_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.RowMode;
            this.grdCred_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.grdCred_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdCred_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.grdCred_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.grdCred_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdCred_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.grdCred_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.grdCred_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(594, 63);
            this.panel2.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.LightYellow;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(594, 56);
            this.lblTitle.TabIndex = 11;
            this.lblTitle.Text = "凭证处理";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FMCredBatchDeal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 414);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Bottom);
            this.Name = "FMCredBatchDeal";
            this.Text = "凭证处理";
            ((System.ComponentModel.ISupportInitialize)(this.utlManager)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCred)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCred_Sheet1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion
	}
}
