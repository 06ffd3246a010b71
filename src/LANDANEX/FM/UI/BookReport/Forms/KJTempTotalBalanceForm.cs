/*
 * A root form whose grids, toolbars and docked panes are all built by InitializeComponent.
 */
using System.Windows.Forms;
using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.BookReport.Forms
{
	internal partial class KJTempTotalBalanceForm : FMMDIRootForm
	{
		public KJTempTotalBalanceForm()
        {
            // Every control field stays null until this call assigns it.
            InitializeComponent();
        }
	}
}
