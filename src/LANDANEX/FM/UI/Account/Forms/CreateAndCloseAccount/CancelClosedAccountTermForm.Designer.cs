namespace LANDANEX.FM.UI.Account.Forms.CreateAndCloseAccount
{
    partial class CancelClosedAccountTermForm : LANDANEX.FM.UI.BasicForm.FMDialogRootForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnCancelCloseAccountTerm = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCancelCloseAccountTerm");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnCancel = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCancel");
            Infragistics.Win.UltraWinToolbars.ButtonTool 帮助 = new Infragistics.Win.UltraWinToolbars.ButtonTool("帮助");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnCancelCloseAccountTerm1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCancelCloseAccountTerm");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool btnCancel1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCancel");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool 帮助1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("帮助");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CancelClosedAccountTermForm));
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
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
            this.tlmCancelCloseAccountTerm = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imgIcons = new System.Windows.Forms.ImageList(this.components);
            this.FMDialogRootForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.lblNote = new System.Windows.Forms.Label();
            this.grdCannelCloseAccountTerm = new FarPoint.Win.Spread.FpSpread();
            this.grdCannelCloseAccountTerm_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this._FMDialogRootForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FMDialogRootForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FMDialogRootForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.tlmCancelCloseAccountTerm)).BeginInit();
            this.FMDialogRootForm_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCannelCloseAccountTerm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCannelCloseAccountTerm_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // tlmCancelCloseAccountTerm
            // 
            this.tlmCancelCloseAccountTerm.DesignerFlags = 1;
            this.tlmCancelCloseAccountTerm.DockWithinContainer = this;
            this.tlmCancelCloseAccountTerm.ImageListLarge = this.imgIcons;
            this.tlmCancelCloseAccountTerm.ImageListSmall = this.imgIcons;
            appearance2.Image = "EDIT_24.ICO";
            this.tlmCancelCloseAccountTerm.MenuSettings.PressedAppearance = appearance2;
            this.tlmCancelCloseAccountTerm.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.RightOfImage;
            ultraToolbar1.Text = "UltraToolbar1";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnCancelCloseAccountTerm,
            btnCancel,
            帮助});
            this.tlmCancelCloseAccountTerm.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance1.Image = 2;
            btnCancelCloseAccountTerm1.SharedProps.AppearancesSmall.Appearance = appearance1;
            btnCancelCloseAccountTerm1.SharedProps.Caption = "反结账";
            btnCancelCloseAccountTerm1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance5.Image = 3;
            btnCancel1.SharedProps.AppearancesSmall.Appearance = appearance5;
            btnCancel1.SharedProps.Caption = "关闭";
            btnCancel1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance6.Image = 0;
            帮助1.SharedProps.AppearancesSmall.Appearance = appearance6;
            帮助1.SharedProps.Caption = "帮助";
            帮助1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.tlmCancelCloseAccountTerm.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnCancelCloseAccountTerm1,
            btnCancel1,
            帮助1});
            // 
            // imgIcons
            // 
            this.imgIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgIcons.ImageStream")));
            this.imgIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imgIcons.Images.SetKeyName(0, "ADD_24.ICO");
            this.imgIcons.Images.SetKeyName(1, "cancel_24.ico");
            this.imgIcons.Images.SetKeyName(2, "EDIT_24.ICO");
            this.imgIcons.Images.SetKeyName(3, "CLOSE_32.ICO");
            // 
            // FMDialogRootForm_Fill_Panel
            // 
            this.FMDialogRootForm_Fill_Panel.Controls.Add(this.lblNote);
            this.FMDialogRootForm_Fill_Panel.Controls.Add(this.grdCannelCloseAccountTerm);
            this.FMDialogRootForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FMDialogRootForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FMDialogRootForm_Fill_Panel.Location = new System.Drawing.Point(0, 41);
            this.FMDialogRootForm_Fill_Panel.Name = "FMDialogRootForm_Fill_Panel";
            this.FMDialogRootForm_Fill_Panel.Size = new System.Drawing.Size(594, 334);
            this.FMDialogRootForm_Fill_Panel.TabIndex = 0;
            // 
            // lblNote
            // 
            this.lblNote.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNote.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblNote.Location = new System.Drawing.Point(0, 284);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(594, 50);
            this.lblNote.TabIndex = 2;
            this.lblNote.Text = "  执行本功能后，系统将把最后一个已结账会计期间恢复到活动状态。\r\n\r\n  如不想使用此功能，请“退出”按钮退出。";
            this.lblNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grdCannelCloseAccountTerm
            // 
            this.grdCannelCloseAccountTerm.AccessibleDescription = "grdCannelCloseAccountTerm, Sheet1, Row 0, Column 0, ";
            this.grdCannelCloseAccountTerm.AllowUserZoom = false;
            this.grdCannelCloseAccountTerm.BackColor = System.Drawing.SystemColors.Control;
            this.grdCannelCloseAccountTerm.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.grdCannelCloseAccountTerm.Dock = System.Windows.Forms.DockStyle.Top;
            this.grdCannelCloseAccountTerm.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdCannelCloseAccountTerm.Location = new System.Drawing.Point(0, 0);
            this.grdCannelCloseAccountTerm.Name = "grdCannelCloseAccountTerm";
            this.grdCannelCloseAccountTerm.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.grdCannelCloseAccountTerm.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdCannelCloseAccountTerm_Sheet1});
            this.grdCannelCloseAccountTerm.Size = new System.Drawing.Size(594, 284);
            this.grdCannelCloseAccountTerm.TabIndex = 1;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.grdCannelCloseAccountTerm.TextTipAppearance = tipAppearance1;
            this.grdCannelCloseAccountTerm.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // grdCannelCloseAccountTerm_Sheet1
            // 
            this.grdCannelCloseAccountTerm_Sheet1.Reset();
            this.grdCannelCloseAccountTerm_Sheet1.SheetName = "Sheet1";
            this.grdCannelCloseAccountTerm_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Formulas and custom names must be loaded with R1C1 reference style
            this.grdCannelCloseAccountTerm_Sheet1.ColumnCount = 5;
            this.grdCannelCloseAccountTerm_Sheet1.RowCount = 1;
            this.grdCannelCloseAccountTerm_Sheet1.AlternatingRows.Get(0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            this.grdCannelCloseAccountTerm_Sheet1.AutoUpdateNotes = true;
            this.grdCannelCloseAccountTerm_Sheet1.Cells.Get(0, 0).CellType = textCellType1;
            this.grdCannelCloseAccountTerm_Sheet1.Cells.Get(0, 1).CellType = textCellType2;
            this.grdCannelCloseAccountTerm_Sheet1.Cells.Get(0, 2).CellType = textCellType3;
            this.grdCannelCloseAccountTerm_Sheet1.Cells.Get(0, 3).CellType = textCellType4;
            this.grdCannelCloseAccountTerm_Sheet1.Cells.Get(0, 4).CellType = textCellType5;
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 0).Locked = false;
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "期间编码";
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 1).CellType = textCellType6;
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 1).Locked = true;
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "期间名称";
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 2).CellType = textCellType7;
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 2).Locked = true;
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "起始日期";
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 3).CellType = textCellType8;
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 3).Locked = true;
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "结束日期";
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 4).CellType = textCellType9;
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 4).Locked = true;
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "结账标志";
            this.grdCannelCloseAccountTerm_Sheet1.ColumnHeader.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(0).CellType = textCellType10;
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(0).Label = "期间编码";
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(0).Width = 110F;
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(1).CellType = textCellType11;
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(1).Label = "期间名称";
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(1).Width = 110F;
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(2).CellType = textCellType12;
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(2).Label = "起始日期";
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(2).Width = 110F;
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(3).CellType = textCellType13;
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(3).Label = "结束日期";
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(3).Width = 110F;
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(4).CellType = textCellType14;
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(4).Label = "结账标志";
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdCannelCloseAccountTerm_Sheet1.Columns.Get(4).Width = 110F;
            this.grdCannelCloseAccountTerm_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.grdCannelCloseAccountTerm_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.grdCannelCloseAccountTerm_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.grdCannelCloseAccountTerm_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.grdCannelCloseAccountTerm_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.grdCannelCloseAccountTerm_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // _FMDialogRootForm_Toolbars_Dock_Area_Left
            // 
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 41);
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.Name = "_FMDialogRootForm_Toolbars_Dock_Area_Left";
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 334);
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.tlmCancelCloseAccountTerm;
            // 
            // _FMDialogRootForm_Toolbars_Dock_Area_Right
            // 
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(594, 41);
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.Name = "_FMDialogRootForm_Toolbars_Dock_Area_Right";
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 334);
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.tlmCancelCloseAccountTerm;
            // 
            // _FMDialogRootForm_Toolbars_Dock_Area_Top
            // 
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.Name = "_FMDialogRootForm_Toolbars_Dock_Area_Top";
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(594, 41);
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.tlmCancelCloseAccountTerm;
            // 
            // _FMDialogRootForm_Toolbars_Dock_Area_Bottom
            // 
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 375);
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.Name = "_FMDialogRootForm_Toolbars_Dock_Area_Bottom";
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(594, 0);
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tlmCancelCloseAccountTerm;
            // 
            // CancelClosedAccountTermForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 375);
            this.Controls.Add(this.FMDialogRootForm_Fill_Panel);
            this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Bottom);
            this.Name = "CancelClosedAccountTermForm";
            this.Text = "反结账";
            ((System.ComponentModel.ISupportInitialize)(this.tlmCancelCloseAccountTerm)).EndInit();
            this.FMDialogRootForm_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCannelCloseAccountTerm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCannelCloseAccountTerm_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel FMDialogRootForm_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Bottom;
        internal FarPoint.Win.Spread.FpSpread grdCannelCloseAccountTerm;
        private FarPoint.Win.Spread.SheetView grdCannelCloseAccountTerm_Sheet1;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.ImageList imgIcons;
        internal Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tlmCancelCloseAccountTerm;



    }
}
