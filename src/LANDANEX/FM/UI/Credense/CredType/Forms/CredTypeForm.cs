/*
 * Builds the form's controls through InitializeComponent and overrides ShowForm so the form opens
 * as a modal dialog centred on its former MDI parent, not as an MDI child.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Infragistics.Win;
using LANDANEX.FM;
using LANDANEX.FM.UI;

namespace LANDANEX.FM.UI.Credense.CredType.Forms
{
    /// <summary>
    /// 会计凭证类别UI
    /// </summary>
    internal partial class CredTypeForm : LANDANEX.FM.UI.BasicForm.FMDialogRootForm
    {

        /// <summary>
        /// 窗体初始化列表
        /// </summary>
        public CredTypeForm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        //<summary>
        //该方法显示窗口
        //</summary>

        protected override void ShowForm()
        {
            // Keep the MDI parent before clearing it, so it can still serve as the dialog's owner.
            Form pf = this.MdiParent;

            // WinForms refuses ShowDialog on an MDI child, so the form must be detached first.
            this.MdiParent = null;

            //判定为对话窗口
            this.StartPosition = FormStartPosition.CenterParent;

            //带参显示
            this.ShowDialog(pf);
        }

    }


}
