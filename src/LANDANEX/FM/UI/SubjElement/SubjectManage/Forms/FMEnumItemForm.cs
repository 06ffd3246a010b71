using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.SubjElement.SubjectManage.Forms
{
    /// <summary>
    /// 自定义核算项：左为核算项（勾选、编码、名称、启用状态、引用），右为所选项的值及其编辑区
    /// </summary>
    internal class FMEnumItemForm : FMMDIRootForm
    {
        internal ToolStrip tsToolStrip;
        internal FpSpread fpSpreadDicElement, grdSubjInfo;
        internal TabControl tabFmelement;
        internal Panel panel2;
        internal TextBox txtItemID, txtAcctID, txtElementCode, txtItemCode, txtItemName;

        public FMEnumItemForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            tsToolStrip = new ToolStrip();
            foreach (string text in new[] { "启用", "取消启用", "更名", "添加", "修改", "保存", "删除", "取消", "导出", "帮助", "关闭" })
            {
                tsToolStrip.Items.Add(text);
            }
            fpSpreadDicElement = FMSubjectManageForm.Grid("选择", "编码", "名称", "状态", "引用");
            fpSpreadDicElement.ActiveSheet.Columns[0].CellType = new CheckBoxCellType();
            for (int i = 1; i < 5; i++)
            {
                fpSpreadDicElement.ActiveSheet.Columns[i].Locked = true;
            }
            grdSubjInfo = FMSubjectManageForm.Grid("ID", "编码", "名称");
            grdSubjInfo.ActiveSheet.Columns[0].Visible = false;
            grdSubjInfo.ActiveSheet.Columns[2].Width = 200;
            grdSubjInfo.ActiveSheet.OperationMode = OperationMode.SingleSelect;
            txtItemID = new TextBox();
            txtAcctID = new TextBox();
            txtElementCode = new TextBox();
            txtItemCode = new TextBox();
            txtItemName = new TextBox();
            panel2 = new Panel { Dock = DockStyle.Bottom, Height = 70, Visible = false };
            TextBox[] boxes = { txtItemCode, txtItemName, txtElementCode, txtItemID, txtAcctID };
            string[] captions = { "编码", "名称", "核算项", "ID", "账套" };
            for (int i = 0; i < boxes.Length; i++)
            {
                panel2.Controls.Add(new Label { Text = captions[i], Location = new Point(8 + i % 2 * 240, 10 + i / 2 * 30), AutoSize = true });
                boxes[i].Location = new Point(60 + i % 2 * 240, 7 + i / 2 * 30);
                boxes[i].Width = 160;
                boxes[i].Visible = i < 2;
                panel2.Controls.Add(boxes[i]);
            }
            tabFmelement = new TabControl { Dock = DockStyle.Fill };
            tabFmelement.TabPages.Add("");
            tabFmelement.TabPages[0].Controls.Add(grdSubjInfo);
            tabFmelement.TabPages[0].Controls.Add(panel2);
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(fpSpreadDicElement);
            split.Panel2.Controls.Add(tabFmelement);
            ClientSize = new Size(860, 520);
            Controls.Add(split);
            Controls.Add(tsToolStrip);
            split.SplitterDistance = 380;
            Text = "自定义核算项";
        }
    }
}
