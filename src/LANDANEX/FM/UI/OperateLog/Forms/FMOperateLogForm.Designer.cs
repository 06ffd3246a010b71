namespace LANDANEX.FM.UI.OperateLog.Forms
{
	partial class FMOperateLogForm
	{
		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		internal Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utlManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Bottom;
				
		

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code		

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.UltraToolbar _UltraToolbar_radioToolGroup = new Infragistics.Win.UltraWinToolbars.UltraToolbar("main");
			Infragistics.Win.UltraWinToolbars.ButtonTool _lbtnCheck = new Infragistics.Win.UltraWinToolbars.ButtonTool("查询");
			Infragistics.Win.UltraWinToolbars.ButtonTool _lbtnSaveAs = new Infragistics.Win.UltraWinToolbars.ButtonTool("另存");
			Infragistics.Win.UltraWinToolbars.ButtonTool _lbtnClosed = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
			Infragistics.Win.UltraWinToolbars.ButtonTool _FMDataImpForm_Toolbars_Dock_Area_LeftButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("另存");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool _FMDataImpForm_Toolbars_Dock_Area_LeftButtonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMOperateLogForm));
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("查询");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.utlManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._FMDialogRootForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FMDialogRootForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FMDialogRootForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FMDialogRootForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.panel1 = new System.Windows.Forms.Panel();
			this.grdOperate = new FarPoint.Win.Spread.FpSpread();
			this.grdOperate_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.utlManager)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdOperate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdOperate_Sheet1)).BeginInit();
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
			_UltraToolbar_radioToolGroup.DockedColumn = 0;
			_UltraToolbar_radioToolGroup.DockedRow = 0;
			_UltraToolbar_radioToolGroup.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			_UltraToolbar_radioToolGroup.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			_UltraToolbar_radioToolGroup.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			_UltraToolbar_radioToolGroup.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			_UltraToolbar_radioToolGroup.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			_UltraToolbar_radioToolGroup.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			_UltraToolbar_radioToolGroup.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.WestOutsideBorder;
			_UltraToolbar_radioToolGroup.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndTextAlways;
			_UltraToolbar_radioToolGroup.Text = "main";
			_lbtnClosed.InstanceProps.IsFirstInGroup = true;
			_UltraToolbar_radioToolGroup.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            _lbtnCheck,
            _lbtnSaveAs,
            _lbtnClosed});
			this.utlManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            _UltraToolbar_radioToolGroup});
			appearance2.Image = global::LANDANEX.FM.UI.Resource.SaveAs;
			_FMDataImpForm_Toolbars_Dock_Area_LeftButtonTool1.SharedProps.AppearancesSmall.Appearance = appearance2;
			_FMDataImpForm_Toolbars_Dock_Area_LeftButtonTool1.SharedProps.Caption = "另存";
			appearance3.Image = ((object)(resources.GetObject("appearance2.Image")));
			_FMDataImpForm_Toolbars_Dock_Area_LeftButtonTool3.SharedProps.AppearancesSmall.Appearance = appearance3;
			_FMDataImpForm_Toolbars_Dock_Area_LeftButtonTool3.SharedProps.Caption = "关闭";
			appearance1.Image = global::LANDANEX.FM.UI.Resource.refresh_16;
			buttonTool1.SharedProps.AppearancesSmall.Appearance = appearance1;
			buttonTool1.SharedProps.Caption = "查询";
			this.utlManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            _FMDataImpForm_Toolbars_Dock_Area_LeftButtonTool1,
            _FMDataImpForm_Toolbars_Dock_Area_LeftButtonTool3,
            buttonTool1});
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
			this.panel1.Controls.Add(this.grdOperate);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 46);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(594, 368);
			this.panel1.TabIndex = 6;	
			// 
			// grdOperate
			// 
			this.grdOperate.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
			this.grdOperate.BackColor = System.Drawing.SystemColors.Control;
			this.grdOperate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdOperate.Location = new System.Drawing.Point(0, 63);
			this.grdOperate.Name = "grdOperate";
			this.grdOperate.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.grdOperate.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdOperate_Sheet1});
			this.grdOperate.Size = new System.Drawing.Size(594, 305);
			this.grdOperate.TabIndex = 4;
			// 
			// grdOperate_Sheet1
			// 
			this.grdOperate_Sheet1.Reset();
			this.grdOperate_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.grdOperate_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.grdOperate_Sheet1.ColumnCount = 3;
			this.grdOperate_Sheet1.RowCount = 0;
			this.grdOperate_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "操作人";
			this.grdOperate_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "操作日期";
			this.grdOperate_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "操作内容";
			this.grdOperate_Sheet1.Columns.Get(0).Label = "操作人";
			this.grdOperate_Sheet1.Columns.Get(0).Width = 84F;
			this.grdOperate_Sheet1.Columns.Get(1).Label = "操作日期";
			this.grdOperate_Sheet1.Columns.Get(1).Width = 81F;
			this.grdOperate_Sheet1.Columns.Get(2).Label = "操作内容";
			this.grdOperate_Sheet1.Columns.Get(2).Width = 198F;
			this.grdOperate_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.grdOperate_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			this.grdOperate.SetActiveViewport(0, 1, 0);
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
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.lblTitle.Location = new System.Drawing.Point(0, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(594, 56);
			this.lblTitle.TabIndex = 11;
			this.lblTitle.Text = "日志记录";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FMOperateLogForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(594, 414);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Bottom);
			this.Name = "FMOperateLogForm";
			this.Text = "日志记录";
			((System.ComponentModel.ISupportInitialize)(this.utlManager)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdOperate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdOperate_Sheet1)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Designer generated code

		#endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Label lblTitle;
        private FarPoint.Win.Spread.SheetView grdOperate_Sheet1;
        internal FarPoint.Win.Spread.FpSpread grdOperate;
	}
}
