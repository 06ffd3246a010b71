using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.SubjElement.SubjectManage.Forms
{
    /// <summary>
    /// 科目期初余额
    /// </summary>
    internal class FMInitValueForm : FMDialogRootForm
    {
        public int AcctID { get; set; }
        public int SubjectID { get; set; }
        public bool CanEdit { get; set; }

        internal ToolStrip tsToolStrip;
        internal ToolStripButton tsbChange;
        internal FpSpread fps;

        public FMInitValueForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 从菜单打开时为模式对话框
        /// </summary>
        protected override void ShowForm()
        {
            Form owner = MdiParent;
            MdiParent = null;
            StartPosition = FormStartPosition.CenterParent;
            ShowDialog(owner);
        }

        private void InitializeComponent()
        {
            tsToolStrip = new ToolStrip();
            tsbChange = new ToolStripButton("调整");
            tsToolStrip.Items.Add("保存");
            tsToolStrip.Items.Add(tsbChange);
            foreach (string text in new[] { "试算", "刷新", "查找", "日志", "导出", "帮助", "关闭" })
            {
                tsToolStrip.Items.Add(text);
            }
            fps = FMSubjectManageForm.Grid("科目编码", "科目名称", "年初方向", "年初余额", "借方累计", "贷方累计", "期初方向", "期初余额", "", "辅助核算", "末级");
            fps.ActiveSheet.Columns[1].Width = 200;
            foreach (int i in new[] { 3, 4, 5, 7 })
            {
                fps.ActiveSheet.Columns[i].CellType = new NumberCellType();
            }
            for (int i = 8; i < 11; i++)
            {
                fps.ActiveSheet.Columns[i].Visible = false;
            }
            ClientSize = new Size(900, 520);
            Controls.Add(fps);
            Controls.Add(tsToolStrip);
            Text = "期初余额";
        }
    }
}
