using System.Data;
using System.Windows.Forms;
using LANDANEX.FM.BLL.Credense.Credense;
using LANDANEX.FM.Model.Credense.Credense;

namespace LANDANEX.FM.UI.Credense.Credense.Forms
{
    /// <summary>
    /// 自动凭证的来源数据
    /// </summary>
    internal class CredenseSourceForm : Form
    {
        internal DataGridView grdSource;

        public int CredId { get; set; }
        public IFMCredenseService creddao { get; set; }
        public FMCredenseModel CredModel { get; set; }

        public DataTable DataSource
        {
            get { return (DataTable)grdSource.DataSource; }
            set { grdSource.DataSource = value; }
        }

        public CredenseSourceForm()
        {
            grdSource = new DataGridView();
            grdSource.Dock = DockStyle.Fill;
            grdSource.ReadOnly = true;
            grdSource.AllowUserToAddRows = false;
            ClientSize = new System.Drawing.Size(600, 300);
            Controls.Add(grdSource);
            StartPosition = FormStartPosition.CenterParent;
            Text = "凭证来源";
        }
    }
}
