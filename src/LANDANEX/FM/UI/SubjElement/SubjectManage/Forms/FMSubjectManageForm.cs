using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Infragistics.Win.UltraWinTree;
using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.SubjElement.SubjectManage.Forms
{
    /// <summary>
    /// 会计科目：左为科目类型与科目树，右为所选节点及其下级的列表
    /// </summary>
    internal class FMSubjectManageForm : FMMDIRootForm
    {
        internal ToolStrip tsToolStrip;
        internal UltraTree utSubject;
        internal FpSpread fps;
        internal ContextMenuStrip contextMenuStrip1;
        internal ImageList imgList;
        private SplitContainer split;

        public FMSubjectManageForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 一个工作表的表格，列标题依次为 headers
        /// </summary>
        internal static FpSpread Grid(params string[] headers)
        {
            FpSpread grid = new FpSpread();
            SheetView sheet = new SheetView();
            grid.Sheets.Add(sheet);
            sheet.ColumnCount = headers.Length;
            sheet.RowCount = 0;
            for (int i = 0; i < headers.Length; i++)
            {
                sheet.Columns[i].Label = headers[i];
            }
            grid.Dock = DockStyle.Fill;
            return grid;
        }

        private void InitializeComponent()
        {
            tsToolStrip = new ToolStrip();
            foreach (string text in new[] { "增加", "修改", "删除", "迁移", "余额", "刷新", "帮助", "关闭" })
            {
                tsToolStrip.Items.Add(text);
            }
            contextMenuStrip1 = new ContextMenuStrip();
            foreach (string text in new[] { "增加科目", "修改科目", "删除科目", "刷新" })
            {
                contextMenuStrip1.Items.Add(text);
            }
            imgList = new ImageList();
            foreach (Color c in new[] { Color.Goldenrod, Color.Orange, Color.SteelBlue })
            {
                Bitmap b = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.FillRectangle(new SolidBrush(c), 3, 3, 10, 10);
                }
                imgList.Images.Add(b);
            }
            utSubject = new UltraTree();
            utSubject.Dock = DockStyle.Fill;
            utSubject.HideSelection = false;
            utSubject.ContextMenuStrip = contextMenuStrip1;
            fps = Grid("ID", "科目编码", "科目名称", "级次", "类型", "末级");
            fps.ActiveSheet.Columns[0].Visible = false;
            fps.ActiveSheet.Columns[2].Width = 200;
            fps.ActiveSheet.OperationMode = OperationMode.SingleSelect;
            split = new SplitContainer();
            split.Dock = DockStyle.Fill;
            split.Panel1.Controls.Add(utSubject);
            split.Panel2.Controls.Add(fps);
            ClientSize = new Size(820, 520);
            Controls.Add(split);
            Controls.Add(tsToolStrip);
            split.SplitterDistance = 260;
            Text = "会计科目";
        }
    }
}
