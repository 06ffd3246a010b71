/*
 * Sets up the custom summary report window, whose designer layout puts date range and option
 * checkboxes above an eight-column balance grid, and frees its designer components on disposal.
 */
using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.BookReport.Forms
{
    /// <summary>
    /// 自定义汇总表
    /// </summary>
    internal partial class BPCdtAutoQueryForm : ReportBaseForm
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public BPCdtAutoQueryForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The null check lets disposal go straight on to the base form when no designer
            // container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
