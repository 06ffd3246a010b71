/*
 * Lays out a dialog with a title label above a large-icon list view, a four-button toolbar, and a
 * date picker with its label placed directly on the form. It also exposes a model object through
 * one property. The layout and images are fixed when the constructor runs InitializeComponent.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Raltetec.Tools.Controls.DateTimeEx;

using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.Model.Credense.CredMould;

namespace LANDANEX.FM.UI.Credense.CredMould.Forms
{
	/// <summary>
	/// 凭证模板列表窗体
	/// </summary>
	internal class FMCredMouldListForm : FMDialogRootForm
	{
		#region 成员

		/// <summary>
		/// Owns tlmManager and imageList1, which Dispose releases through this container.
		/// </summary>
		private System.ComponentModel.IContainer components;
		internal UltraToolbarsManager tlmManager;
		private System.Windows.Forms.Panel FMDialogRootForm_Fill_Panel;
		private UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _FMDialogRootForm_Toolbars_Dock_Area_Bottom;
		internal System.Windows.Forms.ListView lsvMain;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label lblDate;
		internal DateTimePickerEx dtpDate;
		private FMCredMouldModel fmCredMouldModel;

		#endregion

		#region 构造函数

		public FMCredMouldListForm()
		{
			//
			// Required for Win Form Designer support
			//
			InitializeComponent();
		}

		#endregion

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Toolbar buttons are matched to the manager's shared tools by key. Each caption and image
		/// index (1 to 4 in imageList1) therefore comes from the second group of ButtonTools.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			UltraToolbar ultraToolbar1 = new UltraToolbar("main");
			ButtonTool buttonTool1 = new ButtonTool("导入");
			ButtonTool buttonTool2 = new ButtonTool("维护");
			ButtonTool buttonTool3 = new ButtonTool("帮助");
			ButtonTool buttonTool4 = new ButtonTool("退出");
			ButtonTool buttonTool5 = new ButtonTool("导入");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			ButtonTool buttonTool6 = new ButtonTool("维护");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			ButtonTool buttonTool7 = new ButtonTool("帮助");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			ButtonTool buttonTool8 = new ButtonTool("退出");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMCredMouldListForm));
			this.tlmManager = new UltraToolbarsManager(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.FMDialogRootForm_Fill_Panel = new System.Windows.Forms.Panel();
			this.lsvMain = new System.Windows.Forms.ListView();
			this.label1 = new System.Windows.Forms.Label();
			this.lblDate = new System.Windows.Forms.Label();
			this._FMDialogRootForm_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
			this._FMDialogRootForm_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
			this._FMDialogRootForm_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
			this._FMDialogRootForm_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
			this.dtpDate = new DateTimePickerEx();
			((System.ComponentModel.ISupportInitialize)(this.tlmManager)).BeginInit();
			this.FMDialogRootForm_Fill_Panel.SuspendLayout();
			this.SuspendLayout();
			//
			// tlmManager
			//
			this.tlmManager.DesignerFlags = 1;
			this.tlmManager.DockWithinContainer = this;
			this.tlmManager.ImageListSmall = this.imageList1;
			this.tlmManager.MdiMergeable = false;
			this.tlmManager.ShowFullMenusDelay = 500;
			this.tlmManager.Style = ToolbarStyle.Office2003;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.Settings.AllowCustomize = DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowDockBottom = DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowDockLeft = DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowDockRight = DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowFloating = DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowHiding = DefaultableBoolean.False;
			ultraToolbar1.Settings.CaptionPlacement = TextPlacement.BelowImage;
			ultraToolbar1.Settings.ToolDisplayStyle = ToolDisplayStyle.ImageAndText;
			ultraToolbar1.Text = "main";
			buttonTool3.InstanceProps.IsFirstInGroup = true;
			ultraToolbar1.Tools.AddRange(new ToolBase[] {
				buttonTool1,
				buttonTool2,
				buttonTool3,
				buttonTool4});
			this.tlmManager.Toolbars.AddRange(new UltraToolbar[] {
				ultraToolbar1});
			appearance1.Image = 1;
			buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance1;
			buttonTool5.SharedProps.Caption = "导入";
			appearance2.Image = 2;
			buttonTool6.SharedProps.AppearancesSmall.Appearance = appearance2;
			buttonTool6.SharedProps.Caption = "维护";
			appearance3.Image = 3;
			buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance3;
			buttonTool7.SharedProps.Caption = "帮助";
			appearance4.Image = 4;
			buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance4;
			buttonTool8.SharedProps.Caption = "关闭";
			this.tlmManager.Tools.AddRange(new ToolBase[] {
				buttonTool5,
				buttonTool6,
				buttonTool7,
				buttonTool8});
			//
			// imageList1
			//
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "folder-closed_32.ico");
			this.imageList1.Images.SetKeyName(1, "export_32.ico");
			this.imageList1.Images.SetKeyName(2, "EDIT_32.ICO");
			this.imageList1.Images.SetKeyName(3, "HELP_32.ICO");
			this.imageList1.Images.SetKeyName(4, "CLOSE_32.ICO");
			//
			// FMDialogRootForm_Fill_Panel
			//
			this.FMDialogRootForm_Fill_Panel.Controls.Add(this.lsvMain);
			this.FMDialogRootForm_Fill_Panel.Controls.Add(this.label1);
			this.FMDialogRootForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.FMDialogRootForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FMDialogRootForm_Fill_Panel.Location = new System.Drawing.Point(0, 46);
			this.FMDialogRootForm_Fill_Panel.Name = "FMDialogRootForm_Fill_Panel";
			this.FMDialogRootForm_Fill_Panel.Size = new System.Drawing.Size(714, 432);
			this.FMDialogRootForm_Fill_Panel.TabIndex = 0;
			//
			// lsvMain
			//
			this.lsvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lsvMain.LargeImageList = this.imageList1;
			this.lsvMain.Location = new System.Drawing.Point(0, 45);
			this.lsvMain.Name = "lsvMain";
			this.lsvMain.Size = new System.Drawing.Size(714, 387);
			this.lsvMain.TabIndex = 1;
			this.lsvMain.UseCompatibleStateImageBehavior = false;
			//
			// label1
			//
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.label1.ForeColor = System.Drawing.SystemColors.Desktop;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(714, 42);
			this.label1.TabIndex = 0;
			this.label1.Text = "凭证模板列表";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// lblDate
			//
			this.lblDate.AutoSize = true;
			this.lblDate.Location = new System.Drawing.Point(503, 16);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(53, 12);
			this.lblDate.TabIndex = 13;
			this.lblDate.Text = "摘要日期";
			//
			// _FMDialogRootForm_Toolbars_Dock_Area_Left
			//
			this._FMDialogRootForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FMDialogRootForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._FMDialogRootForm_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
			this._FMDialogRootForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FMDialogRootForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 46);
			this._FMDialogRootForm_Toolbars_Dock_Area_Left.Name = "_FMDialogRootForm_Toolbars_Dock_Area_Left";
			this._FMDialogRootForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 432);
			this._FMDialogRootForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.tlmManager;
			//
			// _FMDialogRootForm_Toolbars_Dock_Area_Right
			//
			this._FMDialogRootForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FMDialogRootForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._FMDialogRootForm_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
			this._FMDialogRootForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FMDialogRootForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(714, 46);
			this._FMDialogRootForm_Toolbars_Dock_Area_Right.Name = "_FMDialogRootForm_Toolbars_Dock_Area_Right";
			this._FMDialogRootForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 432);
			this._FMDialogRootForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.tlmManager;
			//
			// _FMDialogRootForm_Toolbars_Dock_Area_Top
			//
			this._FMDialogRootForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FMDialogRootForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._FMDialogRootForm_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
			this._FMDialogRootForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FMDialogRootForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._FMDialogRootForm_Toolbars_Dock_Area_Top.Name = "_FMDialogRootForm_Toolbars_Dock_Area_Top";
			this._FMDialogRootForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(714, 46);
			this._FMDialogRootForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.tlmManager;
			//
			// _FMDialogRootForm_Toolbars_Dock_Area_Bottom
			//
			this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
			this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 478);
			this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.Name = "_FMDialogRootForm_Toolbars_Dock_Area_Bottom";
			this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(714, 0);
			this._FMDialogRootForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tlmManager;
			//
			// dtpDate
			//
			this.dtpDate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dtpDate.Location = new System.Drawing.Point(557, 12);
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Size = new System.Drawing.Size(116, 20);
			this.dtpDate.TabIndex = 12;
			//
			// FMCredMouldListForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(714, 478);
			this.Controls.Add(this.lblDate);
			this.Controls.Add(this.dtpDate);
			this.Controls.Add(this.FMDialogRootForm_Fill_Panel);
			this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._FMDialogRootForm_Toolbars_Dock_Area_Bottom);
			this.Name = "FMCredMouldListForm";
			this.Text = "凭证模板列表";
			((System.ComponentModel.ISupportInitialize)(this.tlmManager)).EndInit();
			this.FMDialogRootForm_Fill_Panel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region 属性

		/// <summary>
		/// 凭证模板数据模型
		/// </summary>
		internal FMCredMouldModel CredMouldModel
		{
			get
			{
				return fmCredMouldModel;
			}
			set
			{
				fmCredMouldModel = value;
			}
		}

		#endregion
	}
}
