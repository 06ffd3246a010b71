/*
 * Shows the initial-settings dialog modally: ShowForm takes the form out of its MDI parent and
 * centres it over that parent, while the layout comes from InitializeComponent.
 */
using System.Windows.Forms;
using LANDANEX.FM.UI.BasicForm;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using FarPoint.Win.Spread;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using LANDANEX.FM.UI.Common;

namespace LANDANEX.FM.UI.Account.Forms.SysInitInfo
{
    /// <summary>
    /// 初始设置界面
    /// </summary>
    internal partial class SysInitInfoForm : FMDialogRootForm
    {
        public SysInitInfoForm()
        {
            InitializeComponent();
        }

        private void FMDialogRootForm_Fill_Panel_Paint(object sender, PaintEventArgs e)
        {

        }

        protected override void ShowForm()
        {
            // The parent must be read before MdiParent is cleared, because ShowDialog cannot open
            // an MDI child; it is passed as the owner so CenterParent has a window to centre on.
            Form frmParent = base.MdiParent;
            MdiParent = null;
            StartPosition = FormStartPosition.CenterParent;
            ShowDialog(frmParent);
        }

    }
}
