/*
 * Builds the condition dialog's controls and, in ShowForm, shows it as a modeless window owned by
 * and centered on its former MDI parent.
 */
using System.Windows.Forms;

using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.Credense.CredQuery.Forms
{
    internal partial class FMCredQueryConForm : FMDialogRootForm
    {

        #region 构造函数

        public FMCredQueryConForm()
        {
            InitializeComponent();
        }

        #endregion

        #region 函数

        protected override void ShowForm()
        {
            Form parentForm = this.MdiParent;
            // Detached first so the form is top-level again and Show can take that parent as its
            // owner.
            this.MdiParent = null;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Show(parentForm);

        }

        #endregion

    }
}
