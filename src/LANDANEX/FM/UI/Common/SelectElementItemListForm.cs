/*
 * A selection dialog that loads `ElementItem` records and lets the user pick one or several of
 * them, leaving the result in `SelectedItemList`. A constructor fills `eItemList`, either through
 * the element service (by code or by level, with or without an account) or from a list the caller
 * supplies. The Load handler then fills the list view from it. Typing in `txtLocalizer` refilters
 * the rows, and single-select or checkbox handlers keep `selectedItemList` up to date.
 * `IniElementItemCode` and `SelectedItemList` only take effect if set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.DC;
using LANDANEX.FM.BLL.SubjElement;


namespace LANDANEX.FM.UI.Common
{
    /// <summary>
    /// 值元素查看窗体
    /// </summary>
    public class SelectElementItemListForm : LANDANEX.DC.UI.BaseForms.DialogFormA
    {
        /// <summary>
        /// Owns `ilToolbar`, which is created with this container, so `Dispose` releases the image
        /// list along with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtLocalizer;
        private System.Windows.Forms.RadioButton rbName;
        private System.Windows.Forms.RadioButton rbCode;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TreeView tree;
        /// <summary>
        /// Shared by the list view as small images and by the tree, whose nodes use image 40 and,
        /// when selected, image 37.
        /// </summary>
        public System.Windows.Forms.ImageList ilToolbar;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Status label that every select or check handler writes its hint into. Each handler first
        /// resets `ForeColor` to black and switches it to red for items outside the wanted level.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel tooltip;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectElementItemListForm));
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader(35);
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.ilToolbar = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbName = new System.Windows.Forms.RadioButton();
            this.rbCode = new System.Windows.Forms.RadioButton();
            this.txtLocalizer = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tree = new System.Windows.Forms.TreeView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tooltip = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(106, 318);
            this.btnOK.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(218, 318);
            this.btnCancel.TabIndex = 3;
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.columnHeader1,
            this.columnHeader2});
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(5, 66);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(378, 214);
            this.listView.SmallImageList = this.ilToolbar;
            this.listView.TabIndex = 1;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_ItemChecked);
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            this.listView.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "编码";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "名称";
            this.columnHeader2.Width = 260;
            // 
            // ilToolbar
            // 
            this.ilToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilToolbar.ImageStream")));
            this.ilToolbar.TransparentColor = System.Drawing.Color.Transparent;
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbName);
            this.groupBox1.Controls.Add(this.rbCode);
            this.groupBox1.Controls.Add(this.txtLocalizer);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(380, 57);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "快速定位";
            // 
            // rbName
            // 
            this.rbName.AutoSize = true;
            this.rbName.Location = new System.Drawing.Point(76, 26);
            this.rbName.Name = "rbName";
            this.rbName.Size = new System.Drawing.Size(47, 16);
            this.rbName.TabIndex = 2;
            this.rbName.TabStop = true;
            this.rbName.Text = "名称";
            this.rbName.UseVisualStyleBackColor = true;
            // 
            // rbCode
            // 
            this.rbCode.AutoSize = true;
            this.rbCode.Location = new System.Drawing.Point(21, 26);
            this.rbCode.Name = "rbCode";
            this.rbCode.Size = new System.Drawing.Size(47, 16);
            this.rbCode.TabIndex = 1;
            this.rbCode.TabStop = true;
            this.rbCode.Text = "编码";
            this.rbCode.UseVisualStyleBackColor = true;
            // 
            // txtLocalizer
            // 
            this.txtLocalizer.Location = new System.Drawing.Point(132, 23);
            this.txtLocalizer.Name = "txtLocalizer";
            this.txtLocalizer.Size = new System.Drawing.Size(228, 21);
            this.txtLocalizer.TabIndex = 0;
            this.txtLocalizer.TextChanged += new System.EventHandler(this.txtLocalizer_TextChanged);
            this.txtLocalizer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLocalizer_KeyDown);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(398, 312);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.listView);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(390, 286);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "列表显示";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tree);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(390, 286);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "树形显示";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tree
            // 
            this.tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tree.FullRowSelect = true;
            this.tree.ImageIndex = 40;
            this.tree.ImageList = this.ilToolbar;
            this.tree.Location = new System.Drawing.Point(3, 3);
            this.tree.Name = "tree";
            this.tree.SelectedImageIndex = 37;
            this.tree.Size = new System.Drawing.Size(384, 280);
            this.tree.TabIndex = 2;
            this.tree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterCheck);
            this.tree.DoubleClick += new System.EventHandler(this.tree_DoubleClick);
            this.tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterSelect);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tooltip});
            this.statusStrip1.Location = new System.Drawing.Point(0, 344);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(398, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tooltip
            // 
            this.tooltip.ActiveLinkColor = System.Drawing.Color.Black;
            this.tooltip.AutoToolTip = true;
            this.tooltip.ForeColor = System.Drawing.Color.Black;
            this.tooltip.Name = "tooltip";
            this.tooltip.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tooltip.Size = new System.Drawing.Size(0, 17);
            // 
            // SelectElementItemListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(398, 366);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabControl1);
            this.Name = "SelectElementItemListForm";
            this.Text = "选择";
            this.Load += new System.EventHandler(this.SelectElementItemListForm_Load);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.statusStrip1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Created on first use from `FMBOFactory` and cached in `iFMElementService`. Only
        /// `InitEItemList` reads it, so the constructor taking a ready list never creates the
        /// service.
        /// </summary>
        internal LANDANEX.FM.BLL.SubjElement.IFMElementService FMElementService
        {
            get
            {
                if (iFMElementService == null)
                {
                    iFMElementService = LANDANEX.FM.BLL.FMBOFactory.GetFMElementService();
                }
                return iFMElementService;
            }
        }
        LANDANEX.FM.BLL.SubjElement.IFMElementService iFMElementService;
        
        #region ==字段
        string elementCode;
        /// <summary>
        /// Holds the value the constructors pass through to `InitEItemList`.
        /// </summary>
        int scopeNo;
        /// <summary>
        /// The level an item must have to count as a valid choice. It stays 0 unless the
        /// level-based constructor sets it, and at 0 leaf items also count as valid.
        /// </summary>
        int useLevel;
        /// <summary>
        /// Chooses the query in `InitEItemList`: -1 runs `GetElementItemsByCode`, 2 runs
        /// `GetElementItemsByLevel`, and any other value loads nothing.
        /// </summary>
        int ignore;
        int userID;
        int menuID;
        /// <summary>
        /// When this is -1, `InitEItemList` calls the service overloads that take no account
        /// argument.
        /// </summary>
        int acctID;

        /// <summary>
        /// The full, unfiltered item list. Filtering builds new subsets with `FindAll` and only
        /// changes which rows are shown, never this list.
        /// </summary>
        List<ElementItem> eItemList;
        #endregion

        #region ==构造函数
        /// <summary>
        /// 选择元素项控件（用的是旧权限控制算法）
        /// </summary>
        public SelectElementItemListForm()
        {
            // This constructor sets no element code, leaves `ignore` at 0 and never calls
            // `InitEItemList`, so `eItemList` stays unassigned.
            InitializeComponent();
        }

        /// <summary>
        /// 旧权限控制算法
        /// </summary>
        /// <param name="elementCode"></param>
        /// <param name="userID"></param>
        /// <param name="menuID"></param>
        /// <param name="acctID"></param>
        /// <param name="multiReturn"></param>
        public SelectElementItemListForm(string elementCode, int userID, int menuID, int acctID, bool multiReturn)
        {
            InitializeComponent();

            this.elementCode = elementCode;
            // -1 makes `InitEItemList` query by code. `useLevel` keeps its default of 0, so a leaf
            // item, or any item whose `LevelNo` is 0, counts as valid.
            this.ignore = -1;
            this.userID = userID;
            this.menuID = menuID;
            this.acctID = acctID;

            // Set before the list is filled, because `DisplayListViewItem` reads
            // `listView.CheckBoxes` to decide whether to pre-check items already in
            // `selectedItemList`.
            this.tree.CheckBoxes = multiReturn;
            this.listView.CheckBoxes = multiReturn;
            this.multiReturn = multiReturn;

            // Must run after all fields above are assigned, since the query it picks and its
            // arguments come from them.
            InitEItemList();
        }

        /// <summary>
        /// 新权限控制算法
        /// </summary>
        /// <param name="elementCode"></param>
        /// <param name="useLevel"></param>
        /// <param name="userID"></param>
        /// <param name="menuID"></param>
        /// <param name="acctID"></param>
        /// <param name="multiReturn"></param>
        public SelectElementItemListForm(string elementCode, int useLevel, int userID, int menuID, int acctID, bool multiReturn)
        {
            InitializeComponent();

            this.elementCode = elementCode;
            this.useLevel = useLevel;
            // 2 makes `InitEItemList` query with `useLevel`, so the selection handlers treat items
            // at that `LevelNo` as the valid ones.
            this.ignore = 2;
            this.userID = userID;
            this.menuID = menuID;
            this.acctID = acctID;
            this.tree.CheckBoxes = multiReturn;
            this.listView.CheckBoxes = multiReturn;
            this.MultiReturn = multiReturn;
            // The service is called here, so the list is already loaded before the form is shown.
            InitEItemList();
        }

        /// <summary>
        /// 优化传间量，直接采用已经过滤后的元素项信息
        /// </summary>
        /// <param name="eElementItmeList"></param>
        /// <param name="multiReturn"></param>
        public SelectElementItemListForm(List<ElementItem> eElementItmeList,bool multiReturn)
        {
            InitializeComponent();
            try
            {
                // Keeps a reference to the caller's list rather than a copy, and `useLevel` stays
                // 0, so leaf items count as valid.
                eItemList = eElementItmeList;
                this.tree.CheckBoxes = multiReturn;
                this.listView.CheckBoxes = multiReturn;
                this.MultiReturn = multiReturn;
            }
            catch
            {
                MessageBox.Show("选择窗体展现错误");
            }
        }
        #endregion

        #region ==属性

        /// <summary>
        /// Exposes the list view control itself, and the selection handler reads the selected rows
        /// through it.
        /// </summary>
        public ListView ListView
        {
            get { return listView; }
        }
        /// <summary>
        /// Compared in Load with the exact text of each row's code column, so it has to match an
        /// item's `ElementItemCode` character for character.
        /// </summary>
        string iniElementItemCode = null;
        /// <summary>
        /// 初始化元素项编码
        /// 该编码应该是原始形式，即不带有隶属关系编码
        /// </summary>
        public string IniElementItemCode
        {
            get { return iniElementItemCode; }
            set { iniElementItemCode = value; }
        }
        bool multiReturn;
        /// <summary>
        /// 确定是否多选
        /// </summary>
        public bool MultiReturn
        {
            get { return multiReturn; }
            set { multiReturn = value; }
        }

        /// <summary>
        /// Starts empty. A caller may replace it through the setter before Load, and the items it
        /// contains are then shown pre-checked when checkboxes are on.
        /// </summary>
        List<ElementItem> selectedItemList = new List<ElementItem>();

        /// <summary>
        /// 已选择的选项列表
        /// </summary>
        public List<ElementItem> SelectedItemList
        {
            get { return selectedItemList; }
            set { selectedItemList = value; }
        }

        #endregion

        #region ==displayer
        /// <summary>
        /// Clears and rebuilds every row from the given items, showing the code in the first
        /// column, the name in the second, and keeping the item in `Tag` so handlers can read it
        /// back.
        /// </summary>
        private void DisplayListViewItem(ListView listView, System.Collections.Generic.List<ElementItem> eItemList)
        {
            listView.Items.Clear();

            for (int i = 0; i < eItemList.Count; i++)
            {
                ElementItem ei = eItemList[i];
                ListViewItem li = new ListViewItem(ei.ElementItemCode);
                li.SubItems.Add(ei.ElemnetItemName);
                li.Tag = ei;
                // Pre-checks a row only when checkboxes are shown and `List.Contains` finds the
                // item among the current selections.
                li.Checked = listView.CheckBoxes && selectedItemList.Contains(ei);
                listView.Items.Add(li);
            }
            if (listView.Items.Count > 0)
            {
                // Selecting the first row raises `SelectedIndexChanged`. In single-select mode
                // that makes the first matching item the only selection after every rebuild,
                // including each refilter.
                listView.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// 把树状数组选项显示到treeview中
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="eTreeList"></param>
        private void DisplayTreeViewItem(TreeNodeCollection nodes, List<ElementItem> eTreeList,string superItemCode)
        {
            try
            {
                foreach (ElementItem ei in eTreeList)
                {
                    if (ei.SuperItemCode != null
                        && ei.SuperItemCode.Equals(superItemCode))
                    {
                        TreeNode tn = new TreeNode(); 
                        tn.Tag = ei;
                        tn.Text = "[" + ei.ElementItemCode + "]" + ei.ElemnetItemName;
                        // Only non-leaf items are searched for children, and the node is added to
                        // its parent collection after its subtree is built.
                        if (ei.IsLeaf == 0)
                        {
                            DisplayTreeViewItem(tn.Nodes, eTreeList, ei.ElementItemCode);
                        }
                        nodes.Add(tn);
                    }
                }
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region ==search
        /// <summary>
        /// Case-insensitive prefix match on the code: "ab" matches "AB01" but not "XAB". An empty
        /// box matches every item.
        /// </summary>
        private bool FindMatchItemsByCode(ElementItem ei)
        {
            string localizer = this.txtLocalizer.Text;
            if (ei.ElementItemCode.ToUpper().StartsWith(localizer.ToUpper()))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Case-sensitive substring match on the name, so typed text may sit anywhere in the name.
        /// An empty box gives `IndexOf` 0, so every item matches.
        /// </summary>
        private bool FindMatchItemsByName(ElementItem ei)
        {
            string localizer = this.txtLocalizer.Text;
            if (ei.ElemnetItemName.IndexOf(localizer) > -1 )
            {
                return true;
            }
            return false;
        }

        #endregion

        #region  ==inits
        /// <summary>
        /// Two nested switches: the outer picks the overloads with or without `acctID`, and the
        /// inner picks by-code or by-level from `ignore`. Any other `ignore` value leaves
        /// `eItemList` as it was.
        /// </summary>
        private void InitEItemList()
        {
            switch (this.acctID)
            {
                case -1:
                    switch (ignore)
                    {
                        default:
                            return;
                        case -1:

                            this.eItemList = FMElementService.GetElementItemsByCode(this.elementCode, this.userID, this.menuID);
                            break;
                        case 2:
                            this.eItemList = FMElementService.GetElementItemsByLevel(this.elementCode, this.useLevel, this.userID, this.menuID);
                            break;
                    }

                    break;
                default:
                    switch (ignore)
                    {
                        default:
                            break;
                        case -1:

                            this.eItemList = FMElementService.GetElementItemsByCode(this.elementCode, this.userID, this.menuID, this.acctID);
                            break;

                        case 2:
                            this.eItemList = FMElementService.GetElementItemsByLevel(this.elementCode, this.useLevel, this.userID, this.menuID, this.acctID);
                            break;
                    }
                    break;
            }
        }

        #endregion

        /// <summary>
        /// 装载窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectElementItemListForm_Load(object sender, EventArgs e)
        {
            try 
	        {	     
                // The tree tab is removed before the design-mode check, so at run time only the
                // list page is shown.
                this.tabControl1.TabPages.Remove(this.tabPage1);
                if (this.DesignMode)
                {
                    return;
                }
                // The code filter is the default. Checking the radio button does not refilter; the
                // list changes only when the text changes.
                this.rbCode.Checked = true;
                // The first fill shows the whole `eItemList`, since the box is still empty at this
                // point.
                DisplayListViewItem(this.listView, this.eItemList);
                //解决默认选中问题
                if (this.iniElementItemCode != null && this.iniElementItemCode.Length>0)
                {
                    // Looks for the first row whose code text equals `iniElementItemCode`. If none
                    // matches, the first row selected during the fill stays selected.
                    for (int i = 0; i < this.listView.Items.Count; i++)
                    {
                        if (this.listView.Items[i].Text == this.iniElementItemCode)
                        {
                            this.listView.Items[i].Selected = true;
                            break;
                        }
                    }
                }
                else if (this.listView.Items.Count > 0)
                {
                    this.listView.Items[0].Selected = true;
                }
                // Focus goes to the filter box so that typing filters at once and the arrow keys
                // reach `txtLocalizer_KeyDown`.
                this.txtLocalizer.Select();

                this.tooltip.Text = 
                    string.Format("提示:在定位框中输入编码或名称，或用鼠标,↑和↓方向键选择。");
		 
	        }
	        catch (Exception ex)
	        {
                MessageBoxEx.Show(ex, Resource.ERROR_10001 + "\r\n\r\n" + ex.Message, Resource.AppTitle, MessageBoxIcon.Error);
	        }            
        }

        /// <summary>
        /// 快速搜素值元素选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtLocalizer_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Filters by code or by name according to the checked radio button, then rebuilds
                // the rows from the matches.
                List<ElementItem> eList = null;
                if (this.rbCode.Checked)
                {
                    eList = this.eItemList.FindAll(FindMatchItemsByCode);
                }
                else if (this.rbName.Checked)
                {
                    eList = this.eItemList.FindAll(FindMatchItemsByName);
                }

                DisplayListViewItem(listView, eList);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex, Resource.ERROR_10001 + "\r\n\r\n" + ex.Message, Resource.AppTitle, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 双击listview,确认选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Accepts only when exactly one row is selected. Setting `DialogResult` closes a
                // modal dialog with OK.
                if (this.listView.SelectedItems.Count == 1)
                {
                    this.DialogResult = DialogResult.OK;
                }

            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex, Resource.ERROR_10001 + "\r\n\r\n" + ex.Message, Resource.AppTitle, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 快速选择后
        /// </summary>
        private void txtLocalizer_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The arrow keys move the list selection while focus stays in the filter box.
                // Because `MultiSelect` is off, selecting one row drops the previous one.
                if (e.KeyCode == Keys.Up)
                {
                    if (listView.Items.Count > 0)
                    {
                        // With nothing selected the start is `Count`, so the step lands on the
                        // last row. With 5 rows that gives 4, while from row 0 the step gives -1,
                        // which is clamped to 0.
                        int curindex = listView.Items.Count;
                        if (listView.SelectedIndices.Count > 0)
                        {
                            curindex = listView.SelectedIndices[0];
                        }
                        curindex--;
                        curindex = curindex == -1 ? 0 : curindex;
                        listView.Items[curindex].Selected = true;
                        listView.Items[curindex].EnsureVisible();
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    if (listView.Items.Count > 0)
                    {
                        // With nothing selected the start is -1, so the step lands on row 0. With
                        // 5 rows, moving from row 4 gives 5, which is clamped back to 4.
                        int curindex = -1;
                        if (listView.SelectedIndices.Count > 0)
                        {
                            curindex = listView.SelectedIndices[0];
                        }
                        curindex++;

                        curindex = curindex == listView.Items.Count ? listView.Items.Count - 1 : curindex;
                        listView.Items[curindex].Selected = true;
                        listView.Items[curindex].EnsureVisible();
                    }
                }

                else if (e.KeyCode == Keys.Return)
                {
                    // Enter accepts whatever `selectedItemList` holds at that moment, with no
                    // check on the list selection.
                    DialogResult = DialogResult.OK;
                }
                else if (txtLocalizer.Text.Length == 0 && e.KeyCode == Keys.Delete)
                {
                    // Delete in an empty box clears the highlighted rows. `selectedItemList` keeps
                    // its items, because the selection handler acts only when a row is selected.
                    this.listView.SelectedItems.Clear();
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex, Resource.ERROR_10001 + "\r\n\r\n" + ex.Message, Resource.AppTitle, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Set on the first mouse or keyboard check and never cleared. After that, programmatic
        /// checks (the cascade to child nodes) are also processed.
        /// </summary>
        bool blnRunCheckEvent;


        private void tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            this.tooltip.ForeColor = Color.Black;
            if (e.Action == TreeViewAction.ByMouse ||
                 e.Action == TreeViewAction.ByKeyboard) { blnRunCheckEvent = true; }

            if (this.blnRunCheckEvent)
            {
                TreeNode evTNode = e.Node;
                if (evTNode != null)
                {
                    // Each child's `Checked` assignment raises `AfterCheck` again, which passes
                    // because the flag is set, so the state spreads through every descendant, not
                    // only direct children.
                    foreach (TreeNode chTNode in evTNode.Nodes)
                    {
                        chTNode.Checked = evTNode.Checked;
                    }

                    ElementItem ei = (ElementItem)evTNode.Tag;

                    // A shortened name for the hint: "ABCDEF" becomes "ABCD...", while names of 4
                    // characters or fewer are shown whole.
                    string text = "";
                    if (ei.ElemnetItemName.Length > 4)
                    {
                        text = ei.ElemnetItemName.Substring(0, 4) + "...";
                    }
                    else
                    {
                        text = ei.ElemnetItemName;
                    }

                    if (evTNode.Checked)
                    {
                        if (!selectedItemList.Contains(ei))
                        {
                            // A checked node joins the selections only if it is a leaf while
                            // `useLevel` is 0, or if its `LevelNo` equals `useLevel`. Any other
                            // node stays checked on screen but is not added. Unchecking removes an
                            // item whatever its level.
                            if (useLevel == 0 && ei.IsLeaf == 1)
                            {
                                selectedItemList.Add(ei);
                                this.tooltip.Text =
                                    string.Format("提示:当前选项'[{0}]{1}'是末级,加入已选项。", ei.ElementItemCode, text);
                            }

                            else if (ei.LevelNo == useLevel)
                            {
                                selectedItemList.Add(ei);
                                this.tooltip.Text =
                                    string.Format("提示:当前选项'[{0}]{1}'是{2}级,加入已选项。", ei.ElementItemCode, text, useLevel);
                            }
                            else
                            {
                                tooltip.ForeColor = Color.Red;
                                this.tooltip.Text =
                                    string.Format("提示:'[{0}]{1}'等非末级信息一般只用来显示。", ei.ElementItemCode, text);
                            }
                        }
                    }
                    else
                    {
                        if (selectedItemList.Contains(ei))
                        {
                            selectedItemList.Remove(ei);
                            this.tooltip.Text =
                                string.Format("提示:当前选项'[{0}]{1}'从已选项中移除。", ei.ElementItemCode, text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// In list checkbox mode any checked row is added with no level rule, and unchecking
        /// removes it. `Contains` keeps duplicates out.
        /// </summary>
        private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            this.tooltip.ForeColor = Color.Black;
            ListViewItem li = e.Item;
            if (li != null)
            {
                ElementItem ei = (ElementItem)li.Tag;
                string text = "";
                if (ei.ElemnetItemName.Length > 4)
                {
                    text = ei.ElemnetItemName.Substring(0, 4) + "...";
                }
                else
                {
                    text = ei.ElemnetItemName;
                }
                if (li.Checked)
                {
                    if (!selectedItemList.Contains(ei))
                    {
                        selectedItemList.Add(ei);
                        this.tooltip.Text =
 string.Format("提示:当前选项'[{0}]{1}'加入已选项。",  ei.ElementItemCode, text);
                    }
                }
                else
                {
                    if (selectedItemList.Contains(ei))
                    {
                        selectedItemList.Remove(ei);
                        this.tooltip.Text =
                            string.Format("提示:当前选项'[{0}]{1}'从已选项中移除。",  ei.ElementItemCode, text);
                    }
                }
            }
        }

        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.tooltip.ForeColor = Color.Black;
                // Acts only in single-select mode and only when a row is selected, so losing the
                // selection leaves the previous choice in place.
                if (!multiReturn && ListView.SelectedItems!=null &&
                    ListView.SelectedItems.Count > 0 &&
                    ListView.SelectedItems[0].Tag!=null)
                {

                    ElementItem ei = (ElementItem)ListView.SelectedItems[0].Tag;
                    string text = "";
                    if (ei.ElemnetItemName.Length > 4)
                    {
                        text = ei.ElemnetItemName.Substring(0, 4) + "...";
                    }
                    else
                    {
                        text = ei.ElemnetItemName;
                    }
                    if (useLevel == 0 && ei.IsLeaf == 1)
                    {
                        // `SelectedItemList` and `selectedItemList` are the same list object, so
                        // every branch replaces the selection with exactly this item.
                        SelectedItemList.Clear();
                        selectedItemList.Add(ei);
                        this.tooltip.Text =
                            string.Format("提示:当前选项'[{0}]{1}'是末级,有效选项。", ei.ElementItemCode, text);
                    }
                    else if (ei.LevelNo == useLevel)
                    {
                        SelectedItemList.Clear();
                        selectedItemList.Add(ei);
                        this.tooltip.Text =
                            string.Format("提示:当前选项'[{0}]{1}'是{2}级,有效选项。", ei.ElementItemCode, text, useLevel);
                    }
                    else
                    {
                        // Unlike the tree handler, an item at the wrong level is still taken as
                        // the selection here; only the hint turns red.
                        SelectedItemList.Clear();
                        selectedItemList.Add(ei);
                        tooltip.ForeColor = Color.Red;
                        this.tooltip.Text =
                            string.Format("提示:'[{0}]{1}'一般用来显示，请确认选项是否是有效。", ei.ElementItemCode, text);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                this.tooltip.ForeColor = Color.Black;
                // Mirrors the list handler, except that for a wrong-level node the previous
                // selection is kept and only a red hint is shown.
                if (!multiReturn && e.Node!=null &&
                    e.Node.Tag!=null)
                {
                    ElementItem ei = (ElementItem)e.Node.Tag;
                    string text = "";
                    if (ei.ElemnetItemName.Length > 4)
                    {
                        text = ei.ElemnetItemName.Substring(0, 4) + "...";
                    }
                    else
                    {
                        text = ei.ElemnetItemName;
                    }

                    if (useLevel == 0 && ei.IsLeaf == 1)
                    {
                        SelectedItemList.Clear();
                        selectedItemList.Add((ElementItem)e.Node.Tag);
                        this.tooltip.Text =
                            string.Format("提示:当前选项'[{0}]{1}'是末级,有效选项。", ei.ElementItemCode, text);
                    }
                    else if (ei.LevelNo == useLevel)
                    {
                        SelectedItemList.Clear();
                        selectedItemList.Add((ElementItem)e.Node.Tag);
                        this.tooltip.Text =
                            string.Format("提示:当前选项'[{0}]{1}'是{2}级,有效选项。", ei.ElementItemCode, text, useLevel);
                    }
                    else
                    {
                        tooltip.ForeColor = Color.Red;
                        this.tooltip.Text =
                            string.Format("提示:'[{0}]{1}'一般用来显示，请确认选项是否是有效。", ei.ElementItemCode, text);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 双击确认选择元素项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tree_DoubleClick(object sender, EventArgs e)
        {
            // Accepts on any double-click without checking for a selected node, then closes the
            // form explicitly.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

    }
}
