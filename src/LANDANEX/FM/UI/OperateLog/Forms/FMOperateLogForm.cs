/*
 * Dialog form whose toolbar, title label and three-column log grid are set up by
 * InitializeComponent.
 */
using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.OperateLog.Forms
{
	/// <summary>
	/// 日志记录窗口
	/// </summary>
	public partial class FMOperateLogForm : FMDialogRootForm
	{
		public FMOperateLogForm()
		{
			InitializeComponent();
		}
	}
}
