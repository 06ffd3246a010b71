using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Infragistics.Win.UltraWinTree;
using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.SubjElement.SubjectManage.Forms
{
    /// <summary>
    /// 辅助核算期初余额：左为科目的辅助核算项及所选信息项，右为各信息项组合的方向与余额
    /// </summary>
    internal class FMSubjEltInitBlcForm : FMDialogRootForm
    {
        public int SubjID { get; set; }

        internal ToolStrip tsToolStrip;
        internal ToolStripButton tsbEdit, tsbSave;
        internal UltraTree utSubject;
        internal FpSpread fps;
        internal TextBox txtSubjCode, txtSubjName, txtInitDC, txtInitValue, txtInitValue2;

        public FMSubjEltInitBlcForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            tsToolStrip = new ToolStrip();
            tsbEdit = new ToolStripButton("编辑");
            tsbSave = new ToolStripButton("保存");
            tsToolStrip.Items.Add(tsbEdit);
            tsToolStrip.Items.Add("配置");
            tsToolStrip.Items.Add("重设");
            tsToolStrip.Items.Add(tsbSave);
            tsToolStrip.Items.Add("关闭");
            Panel head = new Panel { Dock = DockStyle.Top, Height = 36 };
            txtSubjCode = new TextBox();
            txtSubjName = new TextBox();
            txtInitDC = new TextBox();
            txtInitValue = new TextBox();
            txtInitValue2 = new TextBox();
            TextBox[] boxes = { txtSubjCode, txtSubjName, txtInitDC, txtInitValue, txtInitValue2 };
            string[] captions = { "科目", "名称", "方向", "期初余额", "辅助合计" };
            int[] widths = { 80, 140, 30, 90, 90 };
            int x = 6;
            for (int i = 0; i < boxes.Length; i++)
            {
                Label label = new Label { Text = captions[i], Location = new Point(x, 10), AutoSize = true };
                head.Controls.Add(label);
                x += TextRenderer.MeasureText(captions[i], Font).Width + 4;
                boxes[i].SetBounds(x, 7, widths[i], 21);
                boxes[i].ReadOnly = true;
                head.Controls.Add(boxes[i]);
                x += widths[i] + 10;
            }
            utSubject = new UltraTree { Dock = DockStyle.Fill, HideSelection = false };
            fps = FMSubjectManageForm.Grid();
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(utSubject);
            split.Panel2.Controls.Add(fps);
            ClientSize = new Size(820, 480);
            Controls.Add(split);
            Controls.Add(head);
            Controls.Add(tsToolStrip);
            split.SplitterDistance = 240;
            StartPosition = FormStartPosition.CenterParent;
            Text = "辅助核算期初余额";
        }
    }
}
