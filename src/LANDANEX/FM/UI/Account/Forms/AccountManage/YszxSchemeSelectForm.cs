/*
 * Lists database schemas whose name starts with yszx in any letter case. After the dialog closes
 * with OK, the chosen name is in YszxScheme.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LANDANEX.FM.DAL;

namespace LANDANEX.FM.UI.Account.Forms.AccountManage
{
    /// <summary>
    /// 选择预算执行（YSZX）旧库方案：列出数据库中名为 YSZX… 的方案
    /// </summary>
    internal class YszxSchemeSelectForm : Form
    {
        private readonly ListBox lstScheme;

        /// <summary>
        /// 选中的方案名；取消时为空
        /// </summary>
        public string YszxScheme { get; private set; }

        public YszxSchemeSelectForm()
        {
            // Starts empty, so Cancel or closing the window leaves it empty.
            YszxScheme = "";
            lstScheme = new ListBox { Location = new Point(12, 12), Size = new Size(260, 180) };
            // The query runs in the constructor, so every new dialog reads the schema list again.
            // ilike matches without regard to case, and upper() shows the names in capitals,
            // sorted by that column.
            DataTable dt = FMDAOFactory.GetFMBaseDAO().SelectDataBySQL("select upper(schema_name) from information_schema.schemata where schema_name ilike 'yszx%' order by 1");
            foreach (DataRow r in dt.Rows)
            {
                lstScheme.Items.Add(r[0].ToString());
            }
            Button btnOK = new Button { Text = "确定", Location = new Point(116, 200), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "取消", Location = new Point(197, 200), DialogResult = DialogResult.Cancel };
            // OK with nothing selected still closes with DialogResult.OK, so an empty YszxScheme
            // can come with an OK result.
            btnOK.Click += (s, e) => YszxScheme = lstScheme.SelectedItem == null ? "" : lstScheme.SelectedItem.ToString();
            Controls.AddRange(new Control[] { lstScheme, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(284, 235);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "选择旧库方案";
        }
    }
}
