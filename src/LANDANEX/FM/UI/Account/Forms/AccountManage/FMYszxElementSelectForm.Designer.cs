namespace LANDANEX.FM.UI.Account.Forms.AccountManage
{
    partial class FmYszxElementSelectForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("保存");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("确定");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tlbHelp");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmYszxElementSelectForm));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("保存");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("确定");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.FMDialogRootForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.utYszxAstTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.tabFmelement = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.numUserLevel = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.chkIsPass = new System.Windows.Forms.CheckBox();
            this.fpfmelement = new FarPoint.Win.Spread.FpSpread();
            this.fpfmelement_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label2 = new System.Windows.Forms.Label();
            this.comFmElement = new System.Windows.Forms.ComboBox();
            this.lblAcctInfo = new System.Windows.Forms.Label();
            this._FMDialogRootForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FMDialogRootForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FMDialogRootForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.FMDialogRootForm_Fill_Panel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utYszxAstTree)).BeginInit();
            this.tabFmelement.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUserLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpfmelement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpfmelement_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
            ultraToolbar1.Text = "UltraToolbar1";
            buttonTool1.InstanceProps.IsFirstInGroup = true;
            buttonTool3.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance1.Image = resources.GetObject("appearance1.Image");
            buttonTool4.SharedProps.AppearancesSmall.Appearance = appearance1;
            buttonTool4.SharedProps.Caption = "帮助";
            buttonTool4.SharedProps.CustomizerCaption = "帮助";
            buttonTool4.SharedProps.CustomizerDescription = "帮助";
            buttonTool4.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance2.Image = resources.GetObject("appearance2.Image");
            buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance2;
            buttonTool5.SharedProps.Caption = "关闭";
            buttonTool5.SharedProps.CustomizerCaption = "关闭";
            buttonTool5.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance3.Image = resources.GetObject("appearance3.Image");
            buttonTool6.SharedProps.AppearancesSmall.Appearance = appearance3;
            buttonTool6.SharedProps.Caption = "保存";
            buttonTool6.SharedProps.CustomizerCaption = "保存";
            buttonTool6.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance4.Image = resources.GetObject("appearance4.Image");
            buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance4;
            buttonTool7.SharedProps.Caption = "确定";
            buttonTool7.SharedProps.CustomizerCaption = "确定";
            buttonTool7.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // FMDialogRootForm_Fill_Panel
            // 
            this.FMDialogRootForm_Fill_Panel.Controls.Add(this.splitContainer1);
            this.FMDialogRootForm_Fill_Panel.Controls.Add(this.lblAcctInfo);
            this.FMDialogRootForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FMDialogRootForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FMDialogRootForm_Fill_Panel.Location = new System.Drawing.Point(0, 43);
            this.FMDialogRootForm_Fill_Panel.Name = "FMDialogRootForm_Fill_Panel";
            this.FMDialogRootForm_Fill_Panel.Size = new System.Drawing.Size(860, 521);
            this.FMDialogRootForm_Fill_Panel.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 52);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.utYszxAstTree);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabFmelement);
            this.splitContainer1.Size = new System.Drawing.Size(860, 469);
            this.splitContainer1.SplitterDistance = 286;
            this.splitContainer1.TabIndex = 4;
            // 
            // utYszxAstTree
            // 
            this.utYszxAstTree.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this.utYszxAstTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utYszxAstTree.Location = new System.Drawing.Point(0, 0);
            this.utYszxAstTree.Name = "utYszxAstTree";
            this.utYszxAstTree.Size = new System.Drawing.Size(284, 467);
            this.utYszxAstTree.TabIndex = 0;
            this.utYszxAstTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.utYszxAstTree_AfterSelect);
            // 
            // tabFmelement
            // 
            this.tabFmelement.Controls.Add(this.tabPage1);
            this.tabFmelement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFmelement.Location = new System.Drawing.Point(0, 0);
            this.tabFmelement.Name = "tabFmelement";
            this.tabFmelement.SelectedIndex = 0;
            this.tabFmelement.Size = new System.Drawing.Size(568, 467);
            this.tabFmelement.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.numUserLevel);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.chkIsPass);
            this.tabPage1.Controls.Add(this.fpfmelement);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.comFmElement);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(560, 441);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "辅助信息项1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // numUserLevel
            // 
            this.numUserLevel.Location = new System.Drawing.Point(489, 18);
            this.numUserLevel.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numUserLevel.Name = "numUserLevel";
            this.numUserLevel.Size = new System.Drawing.Size(64, 21);
            this.numUserLevel.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(413, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "辅助级次：";
            // 
            // chkIsPass
            // 
            this.chkIsPass.AutoSize = true;
            this.chkIsPass.Location = new System.Drawing.Point(11, 20);
            this.chkIsPass.Name = "chkIsPass";
            this.chkIsPass.Size = new System.Drawing.Size(132, 16);
            this.chkIsPass.TabIndex = 5;
            this.chkIsPass.Text = "放弃该辅助核算转化";
            this.chkIsPass.UseVisualStyleBackColor = true;
            this.chkIsPass.CheckedChanged += new System.EventHandler(this.chkIsPass_CheckedChanged);
            // 
            // fpfmelement
            // 
            this.fpfmelement.AccessibleDescription = "fpfmelement, Sheet1, Row 0, Column 0, ";
            this.fpfmelement.BackColor = System.Drawing.Color.Transparent;
            this.fpfmelement.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fpfmelement.Location = new System.Drawing.Point(3, 43);
            this.fpfmelement.Name = "fpfmelement";
            this.fpfmelement.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpfmelement.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpfmelement_Sheet1});
            this.fpfmelement.Size = new System.Drawing.Size(554, 395);
            this.fpfmelement.TabIndex = 4;
            this.fpfmelement.EditModeOn += new System.EventHandler(this.fpfmelement_EditModeOn);
            // 
            // fpfmelement_Sheet1
            // 
            this.fpfmelement_Sheet1.Reset();
            this.fpfmelement_Sheet1.SheetName = "Sheet1";
            this.fpfmelement_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpfmelement_Sheet1.ColumnCount = 7;
            this.fpfmelement_Sheet1.RowCount = 5;
            this.fpfmelement_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "原账套编号";
            this.fpfmelement_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "原辅助类型";
            this.fpfmelement_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "原辅助元素编码";
            this.fpfmelement_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "原辅助元素名称";
            this.fpfmelement_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "对应辅助元素编码";
            this.fpfmelement_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "对应辅助元素名称";
            this.fpfmelement_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "对应的辅助元素流水号";
            this.fpfmelement_Sheet1.Columns.Get(0).CellType = textCellType1;
            this.fpfmelement_Sheet1.Columns.Get(0).Label = "原账套编号";
            this.fpfmelement_Sheet1.Columns.Get(0).Locked = true;
            this.fpfmelement_Sheet1.Columns.Get(0).Visible = false;
            this.fpfmelement_Sheet1.Columns.Get(0).Width = 83F;
            this.fpfmelement_Sheet1.Columns.Get(1).CellType = textCellType2;
            this.fpfmelement_Sheet1.Columns.Get(1).Label = "原辅助类型";
            this.fpfmelement_Sheet1.Columns.Get(1).Locked = true;
            this.fpfmelement_Sheet1.Columns.Get(1).Width = 69F;
            this.fpfmelement_Sheet1.Columns.Get(2).CellType = textCellType3;
            this.fpfmelement_Sheet1.Columns.Get(2).Label = "原辅助元素编码";
            this.fpfmelement_Sheet1.Columns.Get(2).Locked = true;
            this.fpfmelement_Sheet1.Columns.Get(2).Width = 93F;
            this.fpfmelement_Sheet1.Columns.Get(3).CellType = textCellType4;
            this.fpfmelement_Sheet1.Columns.Get(3).Label = "原辅助元素名称";
            this.fpfmelement_Sheet1.Columns.Get(3).Locked = true;
            this.fpfmelement_Sheet1.Columns.Get(3).Width = 105F;
            this.fpfmelement_Sheet1.Columns.Get(4).CellType = textCellType5;
            this.fpfmelement_Sheet1.Columns.Get(4).Label = "对应辅助元素编码";
            this.fpfmelement_Sheet1.Columns.Get(4).Width = 107F;
            this.fpfmelement_Sheet1.Columns.Get(5).CellType = textCellType6;
            this.fpfmelement_Sheet1.Columns.Get(5).Label = "对应辅助元素名称";
            this.fpfmelement_Sheet1.Columns.Get(5).Width = 103F;
            this.fpfmelement_Sheet1.Columns.Get(6).CellType = textCellType7;
            this.fpfmelement_Sheet1.Columns.Get(6).Label = "对应的辅助元素流水号";
            this.fpfmelement_Sheet1.Columns.Get(6).Visible = false;
            this.fpfmelement_Sheet1.Columns.Get(6).Width = 122F;
            this.fpfmelement_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpfmelement_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(150, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "选择对应的核算项:";
            // 
            // comFmElement
            // 
            this.comFmElement.FormattingEnabled = true;
            this.comFmElement.Location = new System.Drawing.Point(263, 18);
            this.comFmElement.Name = "comFmElement";
            this.comFmElement.Size = new System.Drawing.Size(137, 20);
            this.comFmElement.TabIndex = 1;
            this.comFmElement.SelectedIndexChanged += new System.EventHandler(this.comFmElement_SelectedIndexChanged);
            // 
            // lblAcctInfo
            // 
            this.lblAcctInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAcctInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAcctInfo.Font = new System.Drawing.Font("宋体", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAcctInfo.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lblAcctInfo.Location = new System.Drawing.Point(0, 0);
            this.lblAcctInfo.Name = "lblAcctInfo";
            this.lblAcctInfo.Size = new System.Drawing.Size(860, 52);
            this.lblAcctInfo.TabIndex = 3;
            this.lblAcctInfo.Text = "辅 助 核 算 指 定";
            this.lblAcctInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _FMDialogRootForm_Toolbars_Dock_Area_Left
            // 
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 43);
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.Name = "_FMDialogRootForm_Toolbars_Dock_Area_Left";
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 521);
            this._FMDialogRootForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FMDialogRootForm_Toolbars_Dock_Area_Right
            // 
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(860, 43);
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.Name = "_FMDialogRootForm_Toolbars_Dock_Area_Right";
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 521);
            this._FMDialogRootForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FMDialogRootForm_Toolbars_Dock_Area_Top
            // 
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.Name = "_FMDialogRootForm_Toolbars_Dock_Area_Top";
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(860, 43);
            this._FMDialogRootForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FMDialogRootForm_Toolbars_Dock_Area_Bottom
            // 
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 564);
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.Name = "_FMDialogRootForm_Toolbars_Dock_Area_Bottom";
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(860, 0);
            this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // FmYszxElementSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(860, 564);
            this.Controls.Add(this.FMDialogRootForm_Fill_Panel);
            this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Bottom);
            this.Name = "FmElementSelectForm";
            this.Text = "辅助核算指定";
            this.Load += new System.EventHandler(this.FmElementSelectForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.FMDialogRootForm_Fill_Panel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utYszxAstTree)).EndInit();
            this.tabFmelement.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUserLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpfmelement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpfmelement_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.Panel FMDialogRootForm_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl tabFmelement;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.CheckBox chkIsPass;
        private FarPoint.Win.Spread.FpSpread fpfmelement;
        private FarPoint.Win.Spread.SheetView fpfmelement_Sheet1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comFmElement;
        private System.Windows.Forms.Label lblAcctInfo;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.NumericUpDown numUserLevel;
        internal Infragistics.Win.UltraWinTree.UltraTree utYszxAstTree;
    }
}
