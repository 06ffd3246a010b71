/*
 * Lays out the custom template editor: a left column with the available and selected item lists
 * and the move buttons between them, a name and default row on top, save and close at the bottom,
 * and the config control in the middle.
 */
using System.Drawing;
using System.Windows.Forms;
using LANDANEX.FM.UI.BookReport.Forms.Controls;

namespace LANDANEX.FM.UI.BookReport.Forms
{
    /// <summary>
    /// 自定义账表模板设置：左侧上方为可选的信息项（账务科目及辅助核算项），下方为已选的；右侧每个已选信息项一个选择框
    /// </summary>
    public class BPCdtAutoDefineForm : BPCdtBaseForm
    {
        public TextBox txtRpName;
        public CheckBox chkDefault;
        public ListBox treElementCode;
        public ListBox treSelectEIcode;
        public BPCdtConfigCtrl bpCdtConfigCtrl;
        public Button btnSave;
        public Button btnClose;
        public Button btnUp;
        public Button btnDown;

        public BPCdtAutoDefineForm(int cdtid) : base(cdtid)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Fill control is added before the docked panels, so it is docked last and takes only
        /// the space they leave.
        /// </summary>
        private void InitializeComponent()
        {
            Panel left = new Panel { Dock = DockStyle.Left, Width = 200 };
            Panel top = new Panel { Dock = DockStyle.Top, Height = 36 };
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            treElementCode = new ListBox { Location = new Point(8, 24), Size = new Size(184, 170), SelectionMode = SelectionMode.MultiExtended, DisplayMember = "ACCTELTNAME", Name = "treElementCode" };
            btnDown = new Button { Location = new Point(30, 200), Size = new Size(60, 23), Text = "↓", Name = "btnDown" };
            btnUp = new Button { Location = new Point(110, 200), Size = new Size(60, 23), Text = "↑", Name = "btnUp" };
            treSelectEIcode = new ListBox { Location = new Point(8, 246), Size = new Size(184, 170), SelectionMode = SelectionMode.MultiExtended, DisplayMember = "ACCTELTNAME", Name = "treSelectEIcode" };
            left.Controls.Add(new Label { Location = new Point(8, 6), AutoSize = true, Text = "辅助核算项" });
            left.Controls.Add(new Label { Location = new Point(8, 228), AutoSize = true, Text = "已选核算项" });
            left.Controls.AddRange(new Control[] { treElementCode, btnDown, btnUp, treSelectEIcode });
            txtRpName = new TextBox { Location = new Point(70, 8), Size = new Size(200, 21), Name = "txtRpName" };
            chkDefault = new CheckBox { Location = new Point(282, 8), AutoSize = true, Text = "默认模版", Name = "chkDefault" };
            top.Controls.Add(new Label { Location = new Point(8, 11), AutoSize = true, Text = "模版名称" });
            top.Controls.AddRange(new Control[] { txtRpName, chkDefault });
            btnSave = new Button { Location = new Point(420, 8), Text = "保存", Name = "btnSave" };
            btnClose = new Button { Location = new Point(510, 8), Text = "关闭", Name = "btnClose" };
            bottom.Controls.AddRange(new Control[] { btnSave, btnClose });
            bpCdtConfigCtrl = new BPCdtConfigCtrl { Dock = DockStyle.Fill, AutoScroll = true, Name = "bpCdtConfigCtrl" };
            Controls.Add(bpCdtConfigCtrl);
            Controls.Add(top);
            Controls.Add(left);
            Controls.Add(bottom);
            ClientSize = new Size(600, 470);
            StartPosition = FormStartPosition.CenterParent;
            Text = "自定义查询模版设置";
        }
    }
}
