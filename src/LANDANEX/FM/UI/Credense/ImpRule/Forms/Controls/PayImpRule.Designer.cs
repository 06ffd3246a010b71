namespace LANDANEX.FM.UI.Credense.ImpRule.Forms.Controls
{
    partial class PayImpRule
    {
        private System.ComponentModel.IContainer components = null;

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
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tlbRule");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnNew");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDelete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnNew");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDelete");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayImpRule));
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.UserControl1_Fill_Panel = new System.Windows.Forms.Panel();
            this.payImpRuleControl = new LANDANEX.FM.UI.Credense.PayImplRule.Forms.Controls.PayImpRuleCtrl();
            this._UserControl1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UserControl1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UserControl1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UserControl1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.UserControl1_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ImageListSmall = this.imageList1;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
            ultraToolbar1.Text = "tlbRule";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance1.Image = 1;
            buttonTool3.SharedProps.AppearancesSmall.Appearance = appearance1;
            buttonTool3.SharedProps.Caption = "增加规则项";
            buttonTool3.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance2.Image = 24;
            buttonTool4.SharedProps.AppearancesSmall.Appearance = appearance2;
            buttonTool4.SharedProps.Caption = "删除规则项";
            buttonTool4.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4});
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "UNDO_24.ICO");
            this.imageList1.Images.SetKeyName(1, "ADD_24.ICO");
            this.imageList1.Images.SetKeyName(2, "ADMIN_24.ICO");
            this.imageList1.Images.SetKeyName(3, "applications_24.ico");
            this.imageList1.Images.SetKeyName(4, "arrow-back_24.ico");
            this.imageList1.Images.SetKeyName(5, "arrow-down_24.ico");
            this.imageList1.Images.SetKeyName(6, "arrow-forward_24.ico");
            this.imageList1.Images.SetKeyName(7, "arrow-up_24.ico");
            this.imageList1.Images.SetKeyName(8, "calendar_24.ico");
            this.imageList1.Images.SetKeyName(9, "cancel_24.ico");
            this.imageList1.Images.SetKeyName(10, "CHAT_24.ICO");
            this.imageList1.Images.SetKeyName(11, "CLOSE_24.ICO");
            this.imageList1.Images.SetKeyName(12, "computer_24.ico");
            this.imageList1.Images.SetKeyName(13, "confirm_24.ico");
            this.imageList1.Images.SetKeyName(14, "contacts_24.ico");
            this.imageList1.Images.SetKeyName(15, "control-forward_24.ico");
            this.imageList1.Images.SetKeyName(16, "control-pause_24.ico");
            this.imageList1.Images.SetKeyName(17, "control-play_24.ico");
            this.imageList1.Images.SetKeyName(18, "control-reverse_24.ico");
            this.imageList1.Images.SetKeyName(19, "control-skip-bw_24.ico");
            this.imageList1.Images.SetKeyName(20, "control-skip-fw_24.ico");
            this.imageList1.Images.SetKeyName(21, "control-stop_24.ico");
            this.imageList1.Images.SetKeyName(22, "COPY_24.ICO");
            this.imageList1.Images.SetKeyName(23, "CUT_24.ICO");
            this.imageList1.Images.SetKeyName(24, "delete_24.ico");
            this.imageList1.Images.SetKeyName(25, "disc-media_24.ico");
            this.imageList1.Images.SetKeyName(26, "documents_24.ico");
            this.imageList1.Images.SetKeyName(27, "EDIT_24.ICO");
            this.imageList1.Images.SetKeyName(28, "export_24.ico");
            this.imageList1.Images.SetKeyName(29, "favorites_24.ico");
            this.imageList1.Images.SetKeyName(30, "favorites-add_24.ico");
            this.imageList1.Images.SetKeyName(31, "finance_24.ico");
            this.imageList1.Images.SetKeyName(32, "folder-closed_24.ico");
            this.imageList1.Images.SetKeyName(33, "folder-open_24.ico");
            this.imageList1.Images.SetKeyName(34, "GO_24.ICO");
            this.imageList1.Images.SetKeyName(35, "GROUP_24.ICO");
            this.imageList1.Images.SetKeyName(36, "hard-disk_24.ico");
            this.imageList1.Images.SetKeyName(37, "HELP_24.ICO");
            this.imageList1.Images.SetKeyName(38, "history_24.ico");
            this.imageList1.Images.SetKeyName(39, "HOME_24.ICO");
            this.imageList1.Images.SetKeyName(40, "import_24.ico");
            this.imageList1.Images.SetKeyName(41, "INFO_24.ICO");
            this.imageList1.Images.SetKeyName(42, "MAIL_24.ICO");
            this.imageList1.Images.SetKeyName(43, "MOVIE_24.ICO");
            this.imageList1.Images.SetKeyName(44, "MUSIC_24.ICO");
            this.imageList1.Images.SetKeyName(45, "network_24.ico");
            this.imageList1.Images.SetKeyName(46, "NOTES_24.ICO");
            this.imageList1.Images.SetKeyName(47, "PASTE_24.ICO");
            this.imageList1.Images.SetKeyName(48, "pictures_24.ico");
            this.imageList1.Images.SetKeyName(49, "PRINT_24.ICO");
            this.imageList1.Images.SetKeyName(50, "REDO_24.ICO");
            this.imageList1.Images.SetKeyName(51, "refresh_24.ico");
            this.imageList1.Images.SetKeyName(52, "report_24.ico");
            this.imageList1.Images.SetKeyName(53, "SAVE_24.ICO");
            this.imageList1.Images.SetKeyName(54, "search_24.ico");
            this.imageList1.Images.SetKeyName(55, "security-lock_24.ico");
            this.imageList1.Images.SetKeyName(56, "security-unlock_24.ico");
            this.imageList1.Images.SetKeyName(57, "shopping-cart_24.ico");
            this.imageList1.Images.SetKeyName(58, "STOP_24.ICO");
            this.imageList1.Images.SetKeyName(59, "TRASH_24.ICO");
            // 
            // UserControl1_Fill_Panel
            // 
            this.UserControl1_Fill_Panel.Controls.Add(this.payImpRuleControl);
            this.UserControl1_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.UserControl1_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserControl1_Fill_Panel.Location = new System.Drawing.Point(0, 71);
            this.UserControl1_Fill_Panel.Name = "UserControl1_Fill_Panel";
            this.UserControl1_Fill_Panel.Size = new System.Drawing.Size(518, 229);
            this.UserControl1_Fill_Panel.TabIndex = 0;
            // 
            // payImpRuleControl
            // 
            this.payImpRuleControl.AcctId = 0;
            this.payImpRuleControl.AutoScroll = true;
            this.payImpRuleControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.payImpRuleControl.FocusdFourColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.payImpRuleControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.payImpRuleControl.Location = new System.Drawing.Point(0, 0);
            this.payImpRuleControl.Name = "payImpRuleControl";
            this.payImpRuleControl.PayImpRuleDomainCtrls = null;
            this.payImpRuleControl.RuleManageService = null;
            this.payImpRuleControl.RuleType = 0;
            this.payImpRuleControl.Size = new System.Drawing.Size(518, 229);
            this.payImpRuleControl.TabIndex = 1;
            this.payImpRuleControl.UnFocusFourColor = System.Drawing.Color.Empty;
            this.payImpRuleControl.UserId = 0;
            this.payImpRuleControl.VoucherID = 0;
            // 
            // _UserControl1_Toolbars_Dock_Area_Left
            // 
            this._UserControl1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UserControl1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._UserControl1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UserControl1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UserControl1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 71);
            this._UserControl1_Toolbars_Dock_Area_Left.Name = "_UserControl1_Toolbars_Dock_Area_Left";
            this._UserControl1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 229);
            this._UserControl1_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _UserControl1_Toolbars_Dock_Area_Right
            // 
            this._UserControl1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UserControl1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._UserControl1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UserControl1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UserControl1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(518, 71);
            this._UserControl1_Toolbars_Dock_Area_Right.Name = "_UserControl1_Toolbars_Dock_Area_Right";
            this._UserControl1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 229);
            this._UserControl1_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _UserControl1_Toolbars_Dock_Area_Top
            // 
            this._UserControl1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UserControl1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._UserControl1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UserControl1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UserControl1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._UserControl1_Toolbars_Dock_Area_Top.Name = "_UserControl1_Toolbars_Dock_Area_Top";
            this._UserControl1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(518, 71);
            this._UserControl1_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _UserControl1_Toolbars_Dock_Area_Bottom
            // 
            this._UserControl1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UserControl1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._UserControl1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UserControl1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UserControl1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 300);
            this._UserControl1_Toolbars_Dock_Area_Bottom.Name = "_UserControl1_Toolbars_Dock_Area_Bottom";
            this._UserControl1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(518, 0);
            this._UserControl1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // PayImpRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UserControl1_Fill_Panel);
            this.Controls.Add(this._UserControl1_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UserControl1_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UserControl1_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._UserControl1_Toolbars_Dock_Area_Bottom);
            this.Name = "PayImpRule";
            this.Size = new System.Drawing.Size(518, 300);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.UserControl1_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.Panel UserControl1_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UserControl1_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UserControl1_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UserControl1_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UserControl1_Toolbars_Dock_Area_Bottom;
        public LANDANEX.FM.UI.Credense.PayImplRule.Forms.Controls.PayImpRuleCtrl payImpRuleControl;
        private System.Windows.Forms.ImageList imageList1;
    }
}
