/*
 * Lays out the template editor: name, default flag and an element drop-down on top, save and close
 * at the bottom, and the config control filling the middle.
 */
using System.Drawing;
using System.Windows.Forms;
using LANDANEX.FM.PlatTools.Control;
using LANDANEX.FM.UI.BookReport.Forms.Controls;

namespace LANDANEX.FM.UI.BookReport.Forms
{
    /// <summary>
    /// 账表模板设置：模版名称、默认、辅助核算项，下方每个信息项（科目及所选辅助核算项）一个选择框
    /// </summary>
    public class BPCdtConfigForm : BPCdtBaseForm
    {
        public TextBox txtRpName;
        public CheckBox chkDefault;
        public ComboBoxControl cboSubjEltSelect;
        public BPCdtConfigCtrl bpCdtConfigCtrl;
        public Button btnSave;
        public Button btnClose;

        public BPCdtConfigForm(int cdtid) : base(cdtid)
        {
            InitializeComponent();
        }

        public BPCdtConfigForm(int cdtid, string subjtype) : base(cdtid)
        {
            InitializeComponent();
            // SubjType is assigned only after the layout is built, so it is still unset while
            // InitializeComponent runs.
            SubjType = subjtype;
        }

        private void InitializeComponent()
        {
            Panel top = new Panel { Dock = DockStyle.Top, Height = 62 };
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            txtRpName = new TextBox { Location = new Point(84, 8), Size = new Size(200, 21), Name = "txtRpName" };
            chkDefault = new CheckBox { Location = new Point(296, 8), AutoSize = true, Text = "默认模版", Name = "chkDefault" };
            cboSubjEltSelect = new ComboBoxControl { Location = new Point(84, 35), Size = new Size(200, 20), DropDownStyle = ComboBoxStyle.DropDownList, Name = "cboSubjEltSelect" };
            top.Controls.Add(new Label { Location = new Point(10, 11), AutoSize = true, Text = "模版名称" });
            top.Controls.Add(new Label { Location = new Point(10, 38), AutoSize = true, Text = "辅助核算项" });
            top.Controls.AddRange(new Control[] { txtRpName, chkDefault, cboSubjEltSelect });
            btnSave = new Button { Location = new Point(230, 8), Text = "保存", Name = "btnSave" };
            btnClose = new Button { Location = new Point(320, 8), Text = "关闭", Name = "btnClose" };
            bottom.Controls.AddRange(new Control[] { btnSave, btnClose });
            bpCdtConfigCtrl = new BPCdtConfigCtrl { Dock = DockStyle.Fill, AutoScroll = true, Name = "bpCdtConfigCtrl" };
            Controls.Add(bpCdtConfigCtrl);
            Controls.Add(top);
            Controls.Add(bottom);
            ClientSize = new Size(420, 440);
            StartPosition = FormStartPosition.CenterParent;
            Text = "查询模版设置";
        }
    }
}
