/*
 * Adds a seven-button report toolbar to every derived report form. Each button's Name equals its
 * text, so code can find a button with Items["打印"].
 */
using System.Windows.Forms;

namespace LANDANEX.FM.UI.BasicForm
{
    /// <summary>
    /// 账表窗体基类：带“关闭、刷新、预览、打印、导出、设置、模版”工具条，按钮按文字区分
    /// </summary>
    public class ReportBaseForm : FMMDIRootForm
    {
        internal ToolStrip tsToolStrip;

        public ReportBaseForm()
        {
            tsToolStrip = new ToolStrip();
            tsToolStrip.Name = "tsToolStrip";
            foreach (string text in new string[] { "关闭", "刷新", "预览", "打印", "导出", "设置", "模版" })
            {
                ToolStripButton button = new ToolStripButton(text);
                button.Name = text;
                tsToolStrip.Items.Add(button);
            }
            Controls.Add(tsToolStrip);
        }
    }
}
