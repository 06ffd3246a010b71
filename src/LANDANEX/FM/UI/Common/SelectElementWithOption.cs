/*
 * Extends the element selection list form with one checkbox that lets the user keep the current
 * choice, exposed as the Remeber property. Each parameterized constructor passes its arguments to
 * the base form with false as the last argument and then runs InitializeComponent.
 * InitializeComponent reloads the toolbar image list, places the OK and Cancel buttons below the
 * checkbox, and brings those three controls to the front.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LANDANEX.FM.UI;
using LANDANEX.FM.UI.BasicForm;
using System.Xml.Serialization;

namespace LANDANEX.FM.UI.Common
{
    /// <summary>
    /// 带选项的选择要素组件
    /// </summary>
    public class SelectElementWithOption : SelectElementItemListForm
    {
        private System.ComponentModel.IContainer components;

        internal System.Windows.Forms.CheckBox chkDefault;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectElementWithOption));
            this.chkDefault = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // ilToolbar
            // 
            this.ilToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilToolbar.ImageStream")));
            this.ilToolbar.Images.SetKeyName(0, "ADD_16.ICO");
            this.ilToolbar.Images.SetKeyName(1, "CUT_16.ICO");
            this.ilToolbar.Images.SetKeyName(2, "EDIT_16.ICO");
            this.ilToolbar.Images.SetKeyName(3, "SAVE_16.ICO");
            this.ilToolbar.Images.SetKeyName(4, "cancel_16.ico");
            this.ilToolbar.Images.SetKeyName(5, "CLOSE_16.ICO");
            this.ilToolbar.Images.SetKeyName(6, "history_16.ico");
            this.ilToolbar.Images.SetKeyName(7, "search_16.ico");
            this.ilToolbar.Images.SetKeyName(8, "delete_16.ico");
            this.ilToolbar.Images.SetKeyName(9, "HELP_16.ICO");
            this.ilToolbar.Images.SetKeyName(10, "REDO_16.ICO");
            this.ilToolbar.Images.SetKeyName(11, "UNDO_16.ICO");
            this.ilToolbar.Images.SetKeyName(12, "PrintView_16.ICO");
            this.ilToolbar.Images.SetKeyName(13, "PRINT_16.ICO");
            this.ilToolbar.Images.SetKeyName(14, "arrow_back_16.ico");
            this.ilToolbar.Images.SetKeyName(15, "arrow_forward_16.ico");
            this.ilToolbar.Images.SetKeyName(16, "arrow_down_16.ico");
            this.ilToolbar.Images.SetKeyName(17, "arrow_up_16.ico");
            this.ilToolbar.Images.SetKeyName(18, "applications_16.ico");
            this.ilToolbar.Images.SetKeyName(19, "favorites_16.ico");
            this.ilToolbar.Images.SetKeyName(20, "ADMIN_16.ICO");
            this.ilToolbar.Images.SetKeyName(21, "zoom_out_16.ico");
            this.ilToolbar.Images.SetKeyName(22, "export_16.ico");
            this.ilToolbar.Images.SetKeyName(23, "calendar_16.ico");
            this.ilToolbar.Images.SetKeyName(24, "CHAT_16.ICO");
            this.ilToolbar.Images.SetKeyName(25, "computer_16.ico");
            this.ilToolbar.Images.SetKeyName(26, "confirm_16.ico");
            this.ilToolbar.Images.SetKeyName(27, "contacts_16.ico");
            this.ilToolbar.Images.SetKeyName(28, "control_forward_16.ico");
            this.ilToolbar.Images.SetKeyName(29, "control_pause_16.ico");
            this.ilToolbar.Images.SetKeyName(30, "control_play_16.ico");
            this.ilToolbar.Images.SetKeyName(31, "control_reverse_16.ico");
            this.ilToolbar.Images.SetKeyName(32, "control_skip_bw_16.ico");
            this.ilToolbar.Images.SetKeyName(33, "control_skip_fw_16.ico");
            this.ilToolbar.Images.SetKeyName(34, "control_stop_16.ico");
            this.ilToolbar.Images.SetKeyName(35, "COPY_16.ICO");
            this.ilToolbar.Images.SetKeyName(36, "disc_media_16.ico");
            this.ilToolbar.Images.SetKeyName(37, "documents_16.ico");
            this.ilToolbar.Images.SetKeyName(38, "favorites_add_16.ico");
            this.ilToolbar.Images.SetKeyName(39, "finance_16.ico");
            this.ilToolbar.Images.SetKeyName(40, "folder_closed_16.ico");
            this.ilToolbar.Images.SetKeyName(41, "folder_open_16.ico");
            this.ilToolbar.Images.SetKeyName(42, "GO_16.ICO");
            this.ilToolbar.Images.SetKeyName(43, "GROUP_16.ICO");
            this.ilToolbar.Images.SetKeyName(44, "hard_disk_16.ico");
            this.ilToolbar.Images.SetKeyName(45, "HOME_16.ICO");
            this.ilToolbar.Images.SetKeyName(46, "import_16.ico");
            this.ilToolbar.Images.SetKeyName(47, "INFO_16.ICO");
            this.ilToolbar.Images.SetKeyName(48, "MAIL_16.ICO");
            this.ilToolbar.Images.SetKeyName(49, "MOVIE_16.ICO");
            this.ilToolbar.Images.SetKeyName(50, "MUSIC_16.ICO");
            this.ilToolbar.Images.SetKeyName(51, "network_16.ico");
            this.ilToolbar.Images.SetKeyName(52, "NOTES_16.ICO");
            this.ilToolbar.Images.SetKeyName(53, "PASTE_16.ICO");
            this.ilToolbar.Images.SetKeyName(54, "pictures_16.ico");
            this.ilToolbar.Images.SetKeyName(55, "refresh_16.ico");
            this.ilToolbar.Images.SetKeyName(56, "report_16.ico");
            this.ilToolbar.Images.SetKeyName(57, "SaveAsExcel_16.ico");
            this.ilToolbar.Images.SetKeyName(58, "security_lock_16.ico");
            this.ilToolbar.Images.SetKeyName(59, "security_unlock_16.ico");
            this.ilToolbar.Images.SetKeyName(60, "shopping_cart_16.ico");
            this.ilToolbar.Images.SetKeyName(61, "STOP_16.ICO");
            this.ilToolbar.Images.SetKeyName(62, "TRASH_16.ICO");
            this.ilToolbar.Images.SetKeyName(63, "USER_16.ICO");
            this.ilToolbar.Images.SetKeyName(64, "WEB_16.ICO");
            this.ilToolbar.Images.SetKeyName(65, "zoom_in_16.ico");
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(94, 349);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(216, 349);
            // 
            // chkDefault
            // 
            this.chkDefault.AutoSize = true;
            this.chkDefault.Checked = true;
            this.chkDefault.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefault.Location = new System.Drawing.Point(41, 322);
            this.chkDefault.Name = "chkDefault";
            this.chkDefault.Size = new System.Drawing.Size(288, 16);
            this.chkDefault.TabIndex = 7;
            this.chkDefault.Text = "记住选择，本次制证出现相同辅助核算时不再提示";
            this.chkDefault.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(398, 409);
            this.Controls.Add(this.chkDefault);
            this.Name = "Form1";
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.chkDefault, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 是否记住选择
        /// </summary>
        public bool Remeber
        {
            // Reads and writes the checkbox directly, so the value is true until changed because
            // the designer leaves the box checked.
            get
            {
                return this.chkDefault.Checked;
            }
            set
            {
                this.chkDefault.Checked = value;
            }
        }

        public SelectElementWithOption()
        {
            InitializeComponent();
        }

        public SelectElementWithOption(string elementCode, int userID, int menuID, int acctID)
            : base(elementCode, userID, menuID, acctID, false)
        {
            InitializeComponent();
        }

        public SelectElementWithOption(string elementCode, int useLevel, int userID, int menuID, int acctID)
            : base(elementCode, useLevel, userID, menuID, acctID, false)
        {
            InitializeComponent();
        }

    }
}
