using System.Drawing;
using System.Windows.Forms;
using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.Credense.PayImplRule.Forms
{
    /// <summary>
    /// 选择单据：业务类型 - 单据类型 - 单据定义 三级树，按编码定位
    /// </summary>
    public class FMVoucherSelForm : FMDialogRootForm
    {
        internal KeptSelectionTreeView tvVmVoucher;
        internal TextBox txtCode;
        internal Button btnOK;
        internal Button btnClose;

        public FMVoucherSelForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tvVmVoucher = new KeptSelectionTreeView();
            this.txtCode = new TextBox();
            this.btnOK = new Button();
            this.btnClose = new Button();
            Label lblCode = new Label();
            Panel top = new Panel();
            Panel bottom = new Panel();
            this.SuspendLayout();

            lblCode.Text = "编码";
            lblCode.AutoSize = true;
            lblCode.Location = new Point(8, 10);
            this.txtCode.Location = new Point(50, 6);
            this.txtCode.Width = 200;
            top.Dock = DockStyle.Top;
            top.Height = 32;
            top.Controls.Add(lblCode);
            top.Controls.Add(this.txtCode);

            this.tvVmVoucher.Dock = DockStyle.Fill;
            this.tvVmVoucher.HideSelection = false;

            this.btnOK.Text = "确定";
            this.btnOK.Location = new Point(150, 6);
            this.btnClose.Text = "关闭";
            this.btnClose.Location = new Point(235, 6);
            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 36;
            bottom.Controls.Add(this.btnOK);
            bottom.Controls.Add(this.btnClose);

            this.ClientSize = new Size(320, 420);
            this.Controls.Add(this.tvVmVoucher);
            this.Controls.Add(top);
            this.Controls.Add(bottom);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择单据";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Keeps the selected node after the dialog closes: Mono's TreeView drops its selection when
    /// its handle is destroyed, and the caller reads it after ShowDialog.
    /// </summary>
    internal class KeptSelectionTreeView : TreeView
    {
        private TreeNode kept;

        public new TreeNode SelectedNode
        {
            get { return base.SelectedNode ?? kept; }
            set { base.SelectedNode = value; }
        }

        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            kept = base.SelectedNode;
            base.OnHandleDestroyed(e);
        }
    }
}
