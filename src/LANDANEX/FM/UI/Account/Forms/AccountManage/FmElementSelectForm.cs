/*
 * This form maps the auxiliary accounting types and items in a backup archive onto this system's
 * elements, and saves the mapping for each type through the recovery DAO. On load it fills the
 * combo with system elements and extracts T_FMCVDICELEMENT.xml from the archive named by
 * Sourcefile into fm_temp under the startup folder. It then builds one tree node per type, marked
 * by whether a saved conversion row exists, and loads every item row from T_FMCVDICNUMITEM.xml
 * into the grid, hidden. Selecting a node shows only that type's rows, a combo pick auto-matches
 * them by code, and editing column 4 opens a picker. Recovery_acctid, ZtCode and Sourcefile must
 * be set before the form loads, because Load reads them; Save writes one type inside a
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using LANDANEX.FM.BLL;
using LANDANEX.FM.BLL.SubjElement;
using LANDANEX.FM.DAL.CAUser;
using LANDANEX.FM.Model.CAUser;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.UI.Common;
using LANDANEX.DC;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.DC.Model.Element;

namespace LANDANEX.FM.UI.Account.Forms.AccountManage
{
    /// <summary>
    /// Dialog whose toolbar keys 保存, 确定 and 关闭 drive saving one type, checking all types and
    /// closing.
    /// </summary>
    public class FmElementSelectForm : FMDialogRootForm
    {
        private System.ComponentModel.IContainer components;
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
        /// <summary>
        /// Grid columns by index: 0 archive ledger code (hidden), 1 type code (ASTCODE), 2 and 3
        /// source item code and name, 4 target item code (the only one the user edits), 5 target
        /// name, 6 target item ID (hidden), 7 REFID (hidden at load). Every handler addresses cells
        /// by these indexes.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpfmelement;
        private FarPoint.Win.Spread.SheetView fpfmelement_Sheet1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comFmElement;
        private System.Windows.Forms.Label lblAcctInfo;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Element level, limited by the designer to 0 through 10. Setting a value outside that
        /// range makes NumericUpDown throw, which the calling handler's catch shows as a message.
        /// </summary>
        internal System.Windows.Forms.NumericUpDown numUserLevel;
        /// <summary>
        /// The root node has key parent000 and each child is keyed by ASTCODE. Status text is
        /// appended only to Text, so lookups by Key keep working.
        /// </summary>
        internal Infragistics.Win.UltraWinTree.UltraTree utYszxAstTree;

        /// <summary>
        /// Account ID passed with ztcode to every DAO read and write, so together they scope all
        /// saved mappings.
        /// </summary>
        private int recovery_acctid;
        private string ztcode;
        private string sourcefile;
        /// <summary>
        /// One DAO instance serves every read and the Begin/Commit/Rollback calls in
        /// SaveFmElementSelect, so the transaction lives on this object.
        /// </summary>
        private LANDANEX.FM.DAL.Account.OraAccountBackUpAndRecoveryDAO mAccountRecoveryDAO;
        private FMPTElementUIService iFMPTElementService;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The toolbar tool keys set here are the strings
        /// ultraToolbarsManager1_ToolClick switches on, so renaming a key breaks its button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("保存");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("确定");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("关闭");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tlbHelp");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmElementSelectForm));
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
            this.splitContainer1.Panel1.Controls.Add(this.utYszxAstTree);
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
            this.fpfmelement_Sheet1.ColumnCount = 8;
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
            // FmElementSelectForm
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

        /// <summary>
        /// Picker service used by the column-4 editor and by the typed-code check in Save. The
        /// constructor creates a default instance, which a caller may replace before showing the
        /// form.
        /// </summary>
        public FMPTElementUIService FMPTElementService
        {
            get { return iFMPTElementService; }
            set { iFMPTElementService = value; }
        }

        public int Recovery_acctid
        {
            get { return recovery_acctid; }
            set { recovery_acctid = value; }
        }

        public string ZtCode
        {
            get { return ztcode; }
            set { ztcode = value; }
        }

        /// <summary>
        /// Archive path. Load, GetFmCvdicnumitemFromFile and CheckEltstate each extract from it
        /// again into the same fm_temp folder, overwriting what was extracted before.
        /// </summary>
        public string Sourcefile
        {
            get { return sourcefile; }
            set { sourcefile = value; }
        }

        public FmElementSelectForm()
        {
            InitializeComponent();
            // Created after InitializeComponent and before any event fires, so every handler can
            // rely on these two objects being set.
            FMPTElementService = new FMPTElementUIService();
            mAccountRecoveryDAO = new LANDANEX.FM.DAL.Account.OraAccountBackUpAndRecoveryDAO();
        }

        /// <summary>
        /// Resets the tree, combo and grid, then rebuilds them from the system element list and the
        /// archive. The grid is loaded last, and only when the archive lists at least one type.
        /// </summary>
        private void FmElementSelectForm_Load(object sender, EventArgs e)
        {
            try
            {
                utYszxAstTree.Nodes.Clear();
                comFmElement.Items.Clear();
                comFmElement.Enabled = false;
                chkIsPass.Visible = false;
                // Clears the grid before reloading, so a second Load does not keep stale rows.
                fpfmelement.ActiveSheet.RowCount = 0;
                // Column 7 holds the archive's REFID. Save writes it back, but it is never shown.
                fpfmelement.ActiveSheet.Columns[7].Visible = false;
                //辅助核算类型根节点
                this.utYszxAstTree.Nodes.Add("parent000", "辅助核算类型");
                //系统辅助核算类型
                IFMSysElementService eltService = FMBOFactory.GetFMSysElementService();
                List<FMSysElementModel> sysElementList = eltService.FindAllFMSysElement();
                if (sysElementList != null && sysElementList.Count > 0)
                {
                    for (int i = 0; i < sysElementList.Count; i++)
                    {
                        // Only elements with a nonempty SOURCEELEMENT are offered, because the
                        // picker, the code lookup and the item fetch all take that value as the
                        // element code.
                        if (sysElementList[i].SOURCEELEMENT != null && sysElementList[i].SOURCEELEMENT != "")
                        {
                            comFmElement.Items.Add(sysElementList[i]);
                        }
                    }
                }

                //从压缩文件解出辅助核算类型信息文件
                string tempFolder = string.Format(@"{0}\{1}", Application.StartupPath, "fm_temp");
                // The extracted file is read from fm_temp, not from inside the archive. The XML
                // must therefore already be extracted there by the next call.
                string fileName = string.Format(@"{0}\T_FMCVDICELEMENT.xml", tempFolder);
                Raltetec.AppUtilities.IO.ZipfileMan.ExtractZip(Sourcefile, tempFolder, "data\\T_FMCVDICELEMENT.xml", "<ZIP_PASSWORD>");
                //以下从xml文件获取信息
                DataSet ds = new DataSet();
                ds.ReadXml(fileName);
                // When the archive lists no types, Load returns early without calling
                // GetFmCvdicnumitemFromFile, and the grid stays empty.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    DataTable dt = ds.Tables[0];
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            //判断是否已设置辅助项信息
                            this.utYszxAstTree.Nodes[0].Nodes.Add(dt.Rows[i]["ASTCODE"].ToString(), dt.Rows[i]["ASTNAME"].ToString());
                            // A type counts as set when the DAO returns at least one conversion
                            // row for this account, ledger and type code. CheckEltstate applies
                            // the same test.
                            DataTable CVeltDt = this.mAccountRecoveryDAO.GetZtCvElement(recovery_acctid, this.ztcode, dt.Rows[i]["ASTCODE"].ToString());
                            if (CVeltDt == null || CVeltDt.Rows.Count == 0)
                            {
                                // The node is found again by its Key (ASTCODE) to append the
                                // status. Duplicate ASTCODE values in the archive would make this
                                // lookup resolve to a single node.
                                this.utYszxAstTree.Nodes[0].Nodes[dt.Rows[i]["ASTCODE"].ToString()].Text += "(未设置)";
                            }
                            else
                            {
                                this.utYszxAstTree.Nodes[0].Nodes[dt.Rows[i]["ASTCODE"].ToString()].Text += "(已设置)";
                            }
                        }
                    }
                    this.utYszxAstTree.ExpandAll(); 
                }
                else
                {
                    return;
                }
                //获取辅助核算映射信息
                GetFmCvdicnumitemFromFile();
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing archive or a bad XML file, is shown and the form
                // stays open with whatever was filled so far.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the tab page for a type node, restores its saved settings and filters the grid to
        /// that type's rows. Selecting the root hides the tab.
        /// </summary>
        private void utYszxAstTree_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            try
            {
                if (e.NewSelections.Count > 0)
                {
                    String strModelcode = e.NewSelections[0].Key;
                    if (strModelcode == "parent000")
                    {
                        tabFmelement.Visible = false;
                        tabPage1.Text = "辅助核算项:";
                    }
                    else
                    {
                        tabFmelement.Visible = true;
                        tabPage1.Text = "辅助核算项:" + e.NewSelections[0].Text;
                        // Unchecking fires chkIsPass_CheckedChanged when the box was checked,
                        // which reloads the grid rows that a skip had cleared.
                        chkIsPass.Checked = false;
                        comFmElement.Enabled = true;
                        comFmElement.Text = "";

                        //查找导入指定的辅助核算
                        for (int i = 0; i < comFmElement.Items.Count; i++)
                        {
                            FMSysElementModel model = (FMSysElementModel)comFmElement.Items[i];
                            if (model.ELTFIELDCODE == strModelcode)
                            {
                                this.numUserLevel.Value = model.ELTLEVEL;
                                comFmElement.SelectedIndex = i;
                                comFmElement.Text = model.ToString();
                                break;
                            }
                        }

                        // Saved settings override the defaults above. ISCONVERT "0" means skipped,
                        // the value Save writes when the box is checked. Checking the box clears
                        // the grid through CheckedChanged, so the loop below then runs over zero
                        // rows.
                        DataTable dt = this.mAccountRecoveryDAO.GetZtCvElement(this.recovery_acctid, this.ztcode, strModelcode);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                           this.numUserLevel.Value = Convert.ToInt32(dt.Rows[0]["ELTLEVEL"].ToString());
                           chkIsPass.Checked = dt.Rows[0]["ISCONVERT"].ToString() == "0" ? true : false;
                        }
                        // Rows of other types are hidden, not removed, so all types' rows stay in
                        // the grid for later selections and saves.
                        for (int i = 0; i < this.fpfmelement.ActiveSheet.RowCount; i++)
                        {
                            string astcode = this.fpfmelement.ActiveSheet.Cells[i, 1].Text;
                            if (astcode.Equals(strModelcode))
                            {
                                this.fpfmelement.ActiveSheet.Rows[i].Visible = true;
                                // A saved item mapping is looked up by type and source item code
                                // (column 2). It overwrites columns 4–6, so saved choices win over
                                // the combo's automatic code match.
                                DataTable element = this.mAccountRecoveryDAO.GetZtCvItemList(this.recovery_acctid, this.ztcode, strModelcode, this.fpfmelement.ActiveSheet.Cells[i, 2].Text);
                                if (element != null && element.Rows.Count > 0)
                                {
                                    this.fpfmelement.ActiveSheet.Cells[i, 6].Text = element.Rows[0]["NEWITEMID"].ToString(); 
                                    this.fpfmelement.ActiveSheet.Cells[i, 4].Text = element.Rows[0]["NEWITEMCODE"].ToString(); 
                                    this.fpfmelement.ActiveSheet.Cells[i, 5].Text = element.Rows[0]["NEWITEMNAME"].ToString(); 
                                }
                            }
                            else
                            {
                                this.fpfmelement.ActiveSheet.Rows[i].Visible = false;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        //编辑模式
        private void fpfmelement_EditModeOn(object sender, EventArgs e)
        {
            try
            {
                //若此时编辑的是第5列
                if (this.fpfmelement.ActiveSheet.ActiveColumnIndex == 4 && this.utYszxAstTree.SelectedNodes.Count > 0)
                {
                     String strZblbCode = this.utYszxAstTree.SelectedNodes[0].Key;
                     //选中的辅助元素项
                     ElementItem item;
                     //判断是否为用户信息（自选择用户选择窗口）
                     if (strZblbCode != "parent000" && strZblbCode == "CAUSER")
                     {
                         //获取用户列表
                         OraFMUserDAO dao = new OraFMUserDAO();
                         List<CAUserModel> userList = dao.SelectUser();
                         List<ElementItem> userElementItemList = new List<ElementItem>();
                         for (int i = 0; i < userList.Count; i++)
                         {
                             ElementItem elementItemTemp = new ElementItem();
                             elementItemTemp.ElementItemID = userList[i].UserID;
                             elementItemTemp.ElementItemCode = userList[i].Code;
                             elementItemTemp.ElemnetItemName = userList[i].Name;   
                             userElementItemList.Add(elementItemTemp);
                         }
                         item = FMPTElementService.GetSingleElementItemByForm("选择用户", userElementItemList);
                     }
                     else
                     {
                         // Other types need a combo element, because its SOURCEELEMENT chooses the
                         // element whose items the picker lists.
                         if (comFmElement.Text == null || comFmElement.Text == "")
                         {
                             MessageBox.Show("请先选择对应的辅助项！");
                             return;
                         }
                         // The active cell is locked for the length of the picker call and
                         // unlocked at the end of this block.
                         this.fpfmelement.ActiveSheet.ActiveCell.Locked =true;
                         FMSysElementModel sysModel = (FMSysElementModel)comFmElement.SelectedItem;
                         //调取对应的辅助项
                         String strCode = sysModel.SOURCEELEMENT;
                         int level = Convert.ToInt32(this.numUserLevel.Value);
                         // The picker receives the element code and the level from numUserLevel.
                         // For example, level 2 offers that element's items at level 2.
                         item = FMPTElementService.GetSingleElementItemByForm(strCode, level); 
                     }
                     //给单元格赋值
                     if (item.ElementItemID != 0)
                     {
                         this.fpfmelement.ActiveSheet.Cells[this.fpfmelement.ActiveSheet.ActiveRowIndex, 4].Text = item.ElementItemCode; 
                         this.fpfmelement.ActiveSheet.Cells[this.fpfmelement.ActiveSheet.ActiveRowIndex, 5].Text = item.ElemnetItemName;
                         this.fpfmelement.ActiveSheet.Cells[this.fpfmelement.ActiveSheet.ActiveRowIndex, 6].Text = item.ElementItemID.ToString(); 
                     }
                     this.fpfmelement.ActiveSheet.ActiveCell.Locked = false;
                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads every archive item row into the grid, all hidden, sizing the grid to the archive's
        /// row count. AfterSelect then shows one type's rows. Nothing is loaded while the skip box
        /// is checked.
        /// </summary>
        void GetFmCvdicnumitemFromFile()
        {
            string tempFolder = string.Format(@"{0}\{1}", Application.StartupPath, "fm_temp");
            string fileName = string.Format(@"{0}\T_FMCVDICNUMITEM.xml", tempFolder);
            Raltetec.AppUtilities.IO.ZipfileMan.ExtractZip(Sourcefile, tempFolder, "data\\T_FMCVDICNUMITEM.xml", "<ZIP_PASSWORD>");
            DataSet dsCvItem = new DataSet();
            dsCvItem.ReadXml(fileName);
            DataTable ztCvItemDt = dsCvItem.Tables[0];
            if (ztCvItemDt != null && ztCvItemDt.Rows.Count > 0 && chkIsPass.Checked == false)
            {
                // Setting RowCount replaces the grid contents. For example, an archive with 12
                // item rows yields rows 0–11, whatever was there before.
                this.fpfmelement.ActiveSheet.RowCount = ztCvItemDt.Rows.Count ;
                for (int i = 0; i < ztCvItemDt.Rows.Count; i++)
                {
                    this.fpfmelement.ActiveSheet.Rows[i].Visible = false;
                    this.fpfmelement.ActiveSheet.Cells[i, 0].Text = ztCvItemDt.Rows[i]["ZTCODE"].ToString();
                    this.fpfmelement.ActiveSheet.Cells[i, 1].Text = ztCvItemDt.Rows[i]["ASTCODE"].ToString();
                    this.fpfmelement.ActiveSheet.Cells[i, 2].Text = ztCvItemDt.Rows[i]["REFCODE"].ToString();
                    this.fpfmelement.ActiveSheet.Cells[i, 3].Text = ztCvItemDt.Rows[i]["REFNAME"].ToString();

                    // REFID is optional in the archive. Without it, column 7 stays empty and Save
                    // omits REFID from the saved rows.
                    if (ztCvItemDt.Columns.Contains("REFID"))
                    {
                        this.fpfmelement.ActiveSheet.Cells[i, 7].Text = ztCvItemDt.Rows[i]["REFID"].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches on the tool key string set in InitializeComponent. Exceptions from the save
        /// paths are shown here.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            try
            {
                switch (e.Tool.Key)
                {
                    case "保存":
                        this.SaveFmElementSelect();
                        break;
                    case "确定":
                        this.SaveAllFmElementSelect();
                        break;
                    //关闭
                    case "关闭":
                        this.Close();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Closes the dialog only when every archive type has a saved conversion row. Otherwise it
        /// shows the first type found missing.
        /// </summary>
        private void SaveAllFmElementSelect()
        {
            try
            {
                string strerr = "";
                if (CheckEltstate(ztcode,ref strerr))
                {
                    this.Close();
                }
                else
                {
                    MessageBox.Show(strerr);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("验证辅助核算信息时出现异常！" + ex.Message);
            }
        }

        /// <summary>
        /// Re-extracts the type list and returns false at the first type that has no saved
        /// conversion row, naming it through error. It returns true when every type is set, and
        /// also when the archive lists none; error is left unchanged on success.
        /// </summary>
        public bool CheckEltstate(string ztcode,ref string error)
        {
            //获取辅助信息的转换信息
            string tempFolder = string.Format(@"{0}\{1}", Application.StartupPath, "fm_temp");
            string fileName1 = string.Format(@"{0}\T_FMCVDICELEMENT.xml", tempFolder);
            Raltetec.AppUtilities.IO.ZipfileMan.ExtractZip(Sourcefile, tempFolder, "data\\T_FMCVDICELEMENT.xml", "<ZIP_PASSWORD>");
            DataSet dsCvItem = new DataSet();
            dsCvItem.ReadXml(fileName1);
            if (dsCvItem != null && dsCvItem.Tables.Count > 0 && dsCvItem.Tables[0].Rows.Count > 0)
            {
                DataTable dt = dsCvItem.Tables[0];
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        //判断是否已设置辅助项信息
                        DataTable CVeltDt = this.mAccountRecoveryDAO.GetZtCvElement(this.recovery_acctid, this.ztcode, dt.Rows[i]["ASTCODE"].ToString());
                        if (CVeltDt == null || CVeltDt.Rows.Count == 0)
                        {
                            error=string.Format("辅助核算[{0}]未设置！", dt.Rows[i]["ASTNAME"].ToString());
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Saves the active type's conversion row and item mappings inside one DAO transaction.
        /// Each early return after BeginTransaction rolls back first, so no transaction is left
        /// open.
        /// </summary>
        private void SaveFmElementSelect()
        {
            try
            {
                // Saving works on the tree's ActiveNode. Nothing is saved when no node is active
                // or the root is active.
                if (this.utYszxAstTree.ActiveNode == null || this.utYszxAstTree.ActiveNode.Key == "parent000")
                {
                    return;
                }

                string strViewpoint = this.utYszxAstTree.ActiveNode.Key;

                //开始事务
                this.mAccountRecoveryDAO.BeginTransaction();
                try
                {
                    bool isPass = this.chkIsPass.Checked;
                    int userLevel = Convert.ToInt32(this.numUserLevel.Value);
                    IFMElementService elementService = FMBOFactory.GetFMElementService();
                    FMSysElementModel sysElementModel = null;
                    // Validation runs only when the type is converted. A skipped type is saved
                    // with empty mapping fields and no item rows.
                    if (isPass == false) //未选择跳过
                    {
                        //判断当前节点是否为用户信息
                        if (this.comFmElement.SelectedItem == null && strViewpoint != "CAUSER")
                        {
                            this.mAccountRecoveryDAO.RollbackTranction();
                            MessageBox.Show("请先选择对应的核算项！");
                            return;
                        }

                        // Every row of this type must have a target code in column 4. The message
                        // numbers rows from 1, so grid row 0 is reported as row 1.
                        for (int i = 0; i < this.fpfmelement.ActiveSheet.RowCount; i++)
                        {
                            if (this.fpfmelement.ActiveSheet.Cells[i, 1].Text.Equals(strViewpoint))
                            {
                                if (this.fpfmelement.ActiveSheet.Cells[i, 4].Text == null || this.fpfmelement.ActiveSheet.Cells[i,4].Text == "")
                                {
                                    this.mAccountRecoveryDAO.RollbackTranction();
                                    MessageBox.Show(string.Format("请先设置第{0}行的对应的辅助核算编码！", i+1));
                                    return;
                                }
                                // A code typed by hand is saved with the ID and name of its own
                                // item. A user row (CAUSER) holds a user id and stays as picked.
                                if (strViewpoint != "CAUSER")
                                {
                                    // The code in column 4 is resolved again in the combo's
                                    // element, so a hand-typed code replaces the name and ID left
                                    // in columns 5 and 6. An unknown code comes back with ID 0 and
                                    // is rejected.
                                    ElementItem typed = this.FMPTElementService.GetSingleElementItemByItemCode(((FMSysElementModel)this.comFmElement.SelectedItem).SOURCEELEMENT, this.fpfmelement.ActiveSheet.Cells[i, 4].Text);
                                    if (typed.ElementItemID == 0)
                                    {
                                        this.mAccountRecoveryDAO.RollbackTranction();
                                        MessageBox.Show(string.Format("请先设置第{0}行的对应的辅助核算编码！", i+1));
                                        return;
                                    }
                                    this.fpfmelement.ActiveSheet.Cells[i, 5].Text = typed.ElemnetItemName;
                                    this.fpfmelement.ActiveSheet.Cells[i, 6].Text = typed.ElementItemID.ToString();
                                }
                            }
                        }
                        sysElementModel = (FMSysElementModel)this.comFmElement.SelectedItem;
                    }

                    // The existing rows serve as a schema template. They are cleared and replaced
                    // by a single new row, so each type keeps at most one conversion row from this
                    // save.
                    DataTable dt = this.mAccountRecoveryDAO.GetZtCvElement(this.recovery_acctid, this.ztcode, strViewpoint);
                    dt.Rows.Clear();
                    DataRow dr = dt.NewRow();
                    dr["ZTCODE"] = this.ztcode;
                    dr["ACCTID"] = this.recovery_acctid;
                    dr["ASTCODE"] = strViewpoint;
                    dr["ASTNAME"] = "";
                    // Written as 0 for skip and 1 for convert. AfterSelect and CheckEltstate read
                    // this row back.
                    dr["ISCONVERT"] = isPass == true ? 0 : 1;
                    dr["ELTLEVEL"] = userLevel;
                    if (isPass == true) //跳过
                    {
                        dr["ACCTELTCODE"] = "";
                        dr["REFFIELDCODE"] = "";
                        dr["REFFIELDNAME"] = "";
                    }
                    else
                    {
                        //判断当前节点是否为用户信息
                        if (strViewpoint != "CAUSER")
                        {
                            // REFFIELDCODE stores the combo element's ELTFIELDCODE.
                            // chkIsPass_CheckedChanged matches on it to restore the combo.
                            dr["ACCTELTCODE"] = sysElementModel.SOURCEELEMENT;
                            dr["REFFIELDCODE"] = sysElementModel.ELTFIELDCODE;
                            dr["REFFIELDNAME"] = sysElementModel.ELTFIELDNAME;
                        }
                        else
                        {
                            // User mappings have no source element, and REFFIELDCODE is the
                            // literal CAUSER.
                            dr["ACCTELTCODE"] = "";
                            dr["REFFIELDCODE"] = "CAUSER";
                            dr["REFFIELDNAME"] = "用户信息";
                        }
                    }
                    dt.Rows.Add(dr);
                    this.mAccountRecoveryDAO.SaveZtCvElement(this.recovery_acctid, this.ztcode, strViewpoint, dt);
                    // The saved item rows are likewise only a template. The rows rebuilt from the
                    // grid, including hidden ones, replace them for this type.
                    dt = mAccountRecoveryDAO.GetAllAstItemList(recovery_acctid, this.ztcode, strViewpoint);
                    dt.Rows.Clear();
                    for (int i = 0; i < this.fpfmelement.ActiveSheet.RowCount; i++)
                    {
                        if (this.fpfmelement.ActiveSheet.Cells[i, 1].Text.Equals(strViewpoint))
                        {
                            dr = dt.NewRow();
                            dr["ACCTID"] = this.recovery_acctid;
                            dr["ZTCODE"] = this.ztcode;
                            dr["ASTCODE"] = this.fpfmelement.ActiveSheet.Cells[i, 1].Text;
                            dr["REFCODE"] = this.fpfmelement.ActiveSheet.Cells[i, 2].Text;
                            dr["REFNAME"] = this.fpfmelement.ActiveSheet.Cells[i, 3].Text;
                            // NEWITEMID comes from the hidden column 6 text. The combo's automatic
                            // match writes "0" there when no code matched.
                            dr["NEWITEMID"] = this.fpfmelement.ActiveSheet.Cells[i, 6].Text;
                            dr["NEWITEMCODE"] = this.fpfmelement.ActiveSheet.Cells[i, 4].Text;
                            dr["NEWITEMNAME"] = this.fpfmelement.ActiveSheet.Cells[i, 5].Text;
                            if (dt.Columns.Contains("REFID"))
                            {
                                // REFID is set only when the target table has that column and the
                                // grid carries a value, so rows loaded without REFID leave it
                                // unset.
                                if (this.fpfmelement.ActiveSheet.Cells[i, 7].Text != "")
                                {
                                    dr["REFID"] = this.fpfmelement.ActiveSheet.Cells[i, 7].Text;
                                }
                            }
                            dt.Rows.Add(dr);
                        }
                    }
                    // A skipped type saves a null item list instead of the grid rows.
                    if (isPass == true)
                    {
                        this.mAccountRecoveryDAO.SaveZtCvItemList(this.ztcode, strViewpoint, null);
                    }
                    else
                    {
                        this.mAccountRecoveryDAO.SaveZtCvItemList(this.ztcode, strViewpoint, dt);
                    }
                    // Labels change only after the commit, so a failed save leaves "未设置" in place.
                    this.mAccountRecoveryDAO.CommitTranction();
                    // The tab text copies the node text (see AfterSelect), so it carries the same
                    // status suffix. For example, "辅助核算项:X(未设置)" becomes "辅助核算项:X(已设置)".
                    if (this.tabPage1.Text.IndexOf("未设置") != -1)
                    {
                        this.tabPage1.Text = this.tabPage1.Text.Replace("未设置", "已设置");
                    }

                    if (this.utYszxAstTree.ActiveNode.Text.IndexOf("未设置") != -1)
                    {
                        this.utYszxAstTree.ActiveNode.Text = this.utYszxAstTree.ActiveNode.Text.Replace("未设置", "已设置");
                    }
                    MessageBox.Show("保存成功！");
                }
                catch (Exception ex)
                {
                    // Inner failures roll back the transaction. The outer catch covers failures
                    // raised before BeginTransaction.
                    this.mAccountRecoveryDAO.RollbackTranction();
                    MessageBox.Show("保存失败 ！\r\n" + ex.Message);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败 ！\r\n" + ex.Message);
            }

        }

        /// <summary>
        /// Fills target columns for the selected element's type by matching each source item code
        /// to a target item with the same code.
        /// </summary>
        private void comFmElement_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
              if(comFmElement.SelectedItem != null)
              {
                  int userLevel = Convert.ToInt32(this.numUserLevel.Value);

                  IFMElementService elementService = FMBOFactory.GetFMElementService();
                  FMSysElementModel sysElementModel = (FMSysElementModel)comFmElement.SelectedItem;
                  String strcode=sysElementModel.SOURCEELEMENT;
               
                  IDCService service=DCServiceFactory.GetDCService();
                  DicElement element = service.GetSingleElement(strcode);
                  List<ElementItem> elementItemList = new List<ElementItem>();
                  // Elements with CodeType 1 fetch items by code with -1 for the other filters.
                  // Other elements fetch by the level in numUserLevel, which must therefore be set
                  // before the combo changes.
                  if (element.CodeType == 1)
                  {
                      elementItemList = elementService.GetElementItemsByCode(strcode, -1, -1, -1);
                  }
                  else
                  {
                      elementItemList = elementService.GetElementItemsByLevel(strcode, userLevel, -1, -1);
                  }

                  // Keyed by item code. A duplicate code makes Add throw, and the catch below
                  // shows it without filling any rows.
                  Dictionary<string, ElementItem> detail = new Dictionary<string, ElementItem>();
                  for (int j = 0; j < elementItemList.Count; j++)
                  {
                      detail.Add(elementItemList[j].ElementItemCode, elementItemList[j]);
                  }

                  for (int i = 0; i < this.fpfmelement.ActiveSheet.RowCount; i++)
                  {
                      String asteltcode = this.fpfmelement.ActiveSheet.Cells[i, 1].Text;
                      String elementcode = this.fpfmelement.ActiveSheet.Cells[i, 2].Text;
                      String elementname = this.fpfmelement.ActiveSheet.Cells[i, 3].Text;
                      // Rows are chosen by comparing their type code (column 1) with the element's
                      // ELTFIELDCODE.
                      if (asteltcode.Equals(sysElementModel.ELTFIELDCODE))
                      {
                          // For example, a row whose source code is 001 receives the target item
                          // with code 001. Without a match, columns 4 and 5 are blanked and the ID
                          // is set to "0".
                          if (detail.ContainsKey(elementcode))
                          {
                              ElementItem item = detail[elementcode];
                              this.fpfmelement.ActiveSheet.Cells[i, 4].Text = item.ElementItemCode;
                              this.fpfmelement.ActiveSheet.Cells[i, 5].Text = item.ElemnetItemName;
                              this.fpfmelement.ActiveSheet.Cells[i, 6].Text = item.ElementItemID.ToString();
                          }
                          else
                          {
                              this.fpfmelement.ActiveSheet.Cells[i, 4].Text = "";
                              this.fpfmelement.ActiveSheet.Cells[i, 5].Text = "";
                              this.fpfmelement.ActiveSheet.Cells[i, 6].Text = "0";                             
                          }
                      }
                  }
              }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Checking skip empties the grid and disables the combo; unchecking reloads the rows from
        /// the archive and the type's saved target element and level. The tree's AfterSelect then
        /// shows the type's rows with their saved item mappings.
        /// </summary>
        private void chkIsPass_CheckedChanged(object sender, EventArgs e)
        {
            if (chkIsPass.Checked == true)
            {
                // Clearing all rows drops every type's rows, not just the current one's; unchecking
                // reloads them from the archive.
                this.fpfmelement.ActiveSheet.RowCount = 0;
                this.comFmElement.Text = "";
                this.comFmElement.Enabled = false;
            }
            else
            {
                this.comFmElement.Enabled = true;
                // Reloads only when the grid was emptied by a skip, so mappings already edited for
                // other types are kept.
                if (this.fpfmelement.ActiveSheet.RowCount == 0)
                {
                    GetFmCvdicnumitemFromFile();
                }

                if (this.utYszxAstTree.ActiveNode != null)
                {
                    string strViewpoint = this.utYszxAstTree.ActiveNode.Key;
                    if (strViewpoint == "parent000")
                    {
                        // The root has no saved conversion row, so there is nothing to restore.
                        return;
                    }
                    DataTable dt = this.mAccountRecoveryDAO.GetZtCvElement(this.recovery_acctid, this.ztcode, strViewpoint);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < comFmElement.Items.Count; i++)
                        {
                            FMSysElementModel model = (FMSysElementModel)comFmElement.Items[i];
                            // Matches the combo entry against the REFFIELDCODE saved by
                            // SaveFmElementSelect. Selecting it refills the rows by code through
                            // comFmElement_SelectedIndexChanged.
                            if (model.ELTFIELDCODE == dt.Rows[0]["REFFIELDCODE"].ToString())
                            {
                                comFmElement.SelectedIndex = i;
                                comFmElement.Text = model.ToString();
                                break;
                            }
                        }
                        // The saved level is restored after the combo selection, so the refill
                        // above used the level that was showing before.
                        this.numUserLevel.Value = Convert.ToInt32(dt.Rows[0]["ELTLEVEL"].ToString());
                    }

                }
            }
        }
    }
}
