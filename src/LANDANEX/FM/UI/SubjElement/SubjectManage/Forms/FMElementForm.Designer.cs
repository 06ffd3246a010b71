namespace LANDANEX.FM.UI.SubjElement.SubjectManage.Forms
{
    internal class FMElementForm : LANDANEX.FM.UI.BasicForm.FMDialogRootForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        public FMElementForm()
        {
            InitializeComponent();
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// Dispose any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("保存");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("取消");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("科目");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("帮助");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("修改");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMElementForm));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("删除");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("保存");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("取消");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("预览");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("打印");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("导出");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("科目");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("过滤");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("新增");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("帮助");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType1 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType2 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType3 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType4 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.tlmElement = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FMDialogRootForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FMDialogRootForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FMDialogRootForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.panel1 = new System.Windows.Forms.Panel();
            this.辅助核算项 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.fpSpreadDicElement = new FarPoint.Win.Spread.FpSpread();
            this.fpSpreadDicElement_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.grdSubjInfo = new FarPoint.Win.Spread.FpSpread();
            this.grdSubjInfo_Sheet1 = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.tlmElement)).BeginInit();
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadDicElement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadDicElement_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSubjInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSubjInfo_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // tlmElement
            // 
            this.tlmElement.DesignerFlags = 1;
            this.tlmElement.DockWithinContainer = this;
            this.tlmElement.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.Hidden;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "UltraToolbar1";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5});
            this.tlmElement.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            buttonTool6.SharedProps.AppearancesSmall.Appearance = appearance1;
            buttonTool6.SharedProps.Caption = "修改";
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance2;
            buttonTool7.SharedProps.Caption = "删除";
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance3;
            buttonTool8.SharedProps.Caption = "保存";
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            buttonTool9.SharedProps.AppearancesSmall.Appearance = appearance4;
            buttonTool9.SharedProps.Caption = "取消";
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance5;
            buttonTool10.SharedProps.Caption = "预览";
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            buttonTool11.SharedProps.AppearancesSmall.Appearance = appearance6;
            buttonTool11.SharedProps.Caption = "打印";
            appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
            buttonTool12.SharedProps.AppearancesSmall.Appearance = appearance7;
            buttonTool12.SharedProps.Caption = "导出";
            appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
            buttonTool13.SharedProps.AppearancesSmall.Appearance = appearance8;
            buttonTool13.SharedProps.Caption = "科目";
            appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
            buttonTool14.SharedProps.AppearancesSmall.Appearance = appearance9;
            buttonTool14.SharedProps.Caption = "过滤";
            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            buttonTool15.SharedProps.AppearancesSmall.Appearance = appearance10;
            buttonTool15.SharedProps.Caption = "关闭";
            appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
            buttonTool16.SharedProps.AppearancesSmall.Appearance = appearance11;
            buttonTool16.SharedProps.Caption = "新增";
            appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
            buttonTool17.SharedProps.AppearancesSmall.Appearance = appearance12;
            buttonTool17.SharedProps.Caption = "帮助";
            this.tlmElement.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17});
            // 
            // _FMDialogRootForm_Toolbars_Dock_Area_Left
            // 
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 43);
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.Name = "_FMDialogRootForm_Toolbars_Dock_Area_Left";
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 459);
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.tlmElement;
            // 
            // _FMDialogRootForm_Toolbars_Dock_Area_Right
            // 
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(675, 43);
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.Name = "_FMDialogRootForm_Toolbars_Dock_Area_Right";
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 459);
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.tlmElement;
            // 
            // _FMDialogRootForm_Toolbars_Dock_Area_Top
            // 
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.Name = "_FMDialogRootForm_Toolbars_Dock_Area_Top";
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(675, 43);
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.tlmElement;
            // 
            // _FMDialogRootForm_Toolbars_Dock_Area_Bottom
            // 
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 502);
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.Name = "_FMDialogRootForm_Toolbars_Dock_Area_Bottom";
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(675, 0);
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tlmElement;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.辅助核算项);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 43);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(675, 43);
            this.panel1.TabIndex = 5;
            // 
            // 辅助核算项
            // 
            this.辅助核算项.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.辅助核算项.Dock = System.Windows.Forms.DockStyle.Fill;
            this.辅助核算项.Font = new System.Drawing.Font("宋体", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.辅助核算项.ForeColor = System.Drawing.SystemColors.Desktop;
            this.辅助核算项.Location = new System.Drawing.Point(0, 0);
            this.辅助核算项.Name = "辅助核算项";
            this.辅助核算项.Size = new System.Drawing.Size(673, 41);
            this.辅助核算项.TabIndex = 0;
            this.辅助核算项.Text = "辅 助 核 算 项 设 置";
            this.辅助核算项.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 86);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.fpSpreadDicElement);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grdSubjInfo);
            this.splitContainer1.Size = new System.Drawing.Size(675, 416);
            this.splitContainer1.SplitterDistance = 312;
            this.splitContainer1.TabIndex = 17;
            // 
            // fpSpreadDicElement
            // 
            this.fpSpreadDicElement.AccessibleDescription = "fpSpreadDicElement, Sheet1, Row 0, Column 0, ";
            this.fpSpreadDicElement.BackColor = System.Drawing.SystemColors.Control;
            this.fpSpreadDicElement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpreadDicElement.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpreadDicElement.Location = new System.Drawing.Point(0, 0);
            this.fpSpreadDicElement.Name = "fpSpreadDicElement";
            this.fpSpreadDicElement.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpSpreadDicElement.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadDicElement_Sheet1});
            this.fpSpreadDicElement.Size = new System.Drawing.Size(312, 416);
            this.fpSpreadDicElement.TabIndex = 6;
            this.fpSpreadDicElement.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // fpSpreadDicElement_Sheet1
            // 
            this.fpSpreadDicElement_Sheet1.Reset();
            this.fpSpreadDicElement_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpreadDicElement_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpreadDicElement_Sheet1.ColumnCount = 5;
            this.fpSpreadDicElement_Sheet1.RowCount = 3;
            this.fpSpreadDicElement_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215))))), false, false, false, true, true);
            this.fpSpreadDicElement_Sheet1.Cells.Get(0, 0).CellType = checkBoxCellType1;
            this.fpSpreadDicElement_Sheet1.Cells.Get(1, 0).CellType = checkBoxCellType2;
            this.fpSpreadDicElement_Sheet1.Cells.Get(2, 0).CellType = checkBoxCellType3;
            this.fpSpreadDicElement_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "选择";
            this.fpSpreadDicElement_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "要素项编码";
            this.fpSpreadDicElement_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "要素项名称";
            this.fpSpreadDicElement_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "类型";
            this.fpSpreadDicElement_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "是否使用";
            this.fpSpreadDicElement_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadDicElement_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpreadDicElement_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadDicElement_Sheet1.Columns.Get(0).CellType = checkBoxCellType4;
            this.fpSpreadDicElement_Sheet1.Columns.Get(0).Label = "选择";
            this.fpSpreadDicElement_Sheet1.Columns.Get(0).TabStop = false;
            this.fpSpreadDicElement_Sheet1.Columns.Get(0).Width = 53F;
            this.fpSpreadDicElement_Sheet1.Columns.Get(1).CellType = textCellType1;
            this.fpSpreadDicElement_Sheet1.Columns.Get(1).Label = "要素项编码";
            this.fpSpreadDicElement_Sheet1.Columns.Get(1).Locked = true;
            this.fpSpreadDicElement_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadDicElement_Sheet1.Columns.Get(1).Width = 100F;
            this.fpSpreadDicElement_Sheet1.Columns.Get(2).CellType = textCellType2;
            this.fpSpreadDicElement_Sheet1.Columns.Get(2).Label = "要素项名称";
            this.fpSpreadDicElement_Sheet1.Columns.Get(2).Locked = true;
            this.fpSpreadDicElement_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadDicElement_Sheet1.Columns.Get(2).Width = 123F;
            this.fpSpreadDicElement_Sheet1.Columns.Get(3).Label = "类型";
            this.fpSpreadDicElement_Sheet1.Columns.Get(3).Width = 102F;
            this.fpSpreadDicElement_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadDicElement_Sheet1.Columns.Get(4).Label = "是否使用";
            this.fpSpreadDicElement_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadDicElement_Sheet1.DataAutoCellTypes = false;
            this.fpSpreadDicElement_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.RowMode;
            this.fpSpreadDicElement_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpreadDicElement_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadDicElement_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.fpSpreadDicElement_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadDicElement_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // grdSubjInfo
            // 
            this.grdSubjInfo.AccessibleDescription = "grdSubjInfo, Sheet1, Row 0, Column 0, ";
            this.grdSubjInfo.BackColor = System.Drawing.SystemColors.Control;
            this.grdSubjInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSubjInfo.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.grdSubjInfo.Location = new System.Drawing.Point(0, 0);
            this.grdSubjInfo.Name = "grdSubjInfo";
            this.grdSubjInfo.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.grdSubjInfo_Sheet1});
            this.grdSubjInfo.Size = new System.Drawing.Size(359, 416);
            this.grdSubjInfo.TabIndex = 7;
            this.grdSubjInfo.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // grdSubjInfo_Sheet1
            // 
            this.grdSubjInfo_Sheet1.Reset();
            this.grdSubjInfo_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.grdSubjInfo_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.grdSubjInfo_Sheet1.ColumnCount = 2;
            this.grdSubjInfo_Sheet1.RowCount = 3;
            this.grdSubjInfo_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215))))), false, false, false, true, true);
            this.grdSubjInfo_Sheet1.ColumnHeader.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdSubjInfo_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "编码";
            this.grdSubjInfo_Sheet1.ColumnHeader.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdSubjInfo_Sheet1.ColumnHeader.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.grdSubjInfo_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "名称";
            this.grdSubjInfo_Sheet1.ColumnHeader.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdSubjInfo_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdSubjInfo_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.grdSubjInfo_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdSubjInfo_Sheet1.Columns.Get(0).Label = "编码";
            this.grdSubjInfo_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdSubjInfo_Sheet1.Columns.Get(0).Width = 102F;
            this.grdSubjInfo_Sheet1.Columns.Get(1).Label = "名称";
            this.grdSubjInfo_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.grdSubjInfo_Sheet1.Columns.Get(1).Width = 136F;
            this.grdSubjInfo_Sheet1.DataAutoCellTypes = false;
            this.grdSubjInfo_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.grdSubjInfo_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.grdSubjInfo_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdSubjInfo_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.grdSubjInfo_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.grdSubjInfo_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.grdSubjInfo_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.grdSubjInfo_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // FMElementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(675, 502);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Bottom);
            this.Name = "FMElementForm";
            this.Text = "辅助核算项设置";
            ((System.ComponentModel.ISupportInitialize)(this.tlmElement)).EndInit();
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadDicElement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadDicElement_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSubjInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSubjInfo_Sheet1)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Bottom;
        internal Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tlmElement;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label 辅助核算项;
        private System.Windows.Forms.SplitContainer splitContainer1;
        internal FarPoint.Win.Spread.FpSpread fpSpreadDicElement;
        internal FarPoint.Win.Spread.SheetView fpSpreadDicElement_Sheet1;
        internal FarPoint.Win.Spread.FpSpread grdSubjInfo;
        internal FarPoint.Win.Spread.SheetView grdSubjInfo_Sheet1;
    }
}
