using System.Windows.Forms;
using FarPoint.Win.Spread;
using LANDANEX.FM.UI.BasicForm;
using LANDANEX.FM.UI.TenMonth.UIC;

namespace LANDANEX.FM.UI.TenMonth.Forms
{
    /// <summary>
    /// 旬月报模板：旬报与月报模板各在一页。打开它的旬月报不设 Para4，窗体自己建立 TenMonthConfigUIC。
    /// </summary>
    public class TenMonthConfigForm : FMDialogRootForm
    {
        /// <summary>
        /// The toolbar button order is close, save, export, template.
        /// </summary>
        internal ToolStrip tsToolStrip;
        internal TabControl tabTenMonth;
        internal TabPage tabXun;
        internal FpSpread grdBalance, fpSpread1;

        public TenMonthConfigForm()
        {
            tsToolStrip = new ToolStrip();
            foreach (string text in new string[] { "关闭", "保存", "导出", "模版" })
            {
                tsToolStrip.Items.Add(new ToolStripButton(text));
            }
            grdBalance = new FpSpread { Dock = DockStyle.Fill };
            fpSpread1 = new FpSpread { Dock = DockStyle.Fill };
            tabXun = new TabPage("旬报");
            tabXun.Controls.Add(grdBalance);
            TabPage tabYue = new TabPage("月报");
            tabYue.Controls.Add(fpSpread1);
            tabTenMonth = new TabControl { Dock = DockStyle.Fill };
            // The 旬报 page comes first and holds grdBalance. The 月报 page comes second and holds
            // fpSpread1.
            tabTenMonth.TabPages.AddRange(new TabPage[] { tabXun, tabYue });
            Controls.Add(tabTenMonth);
            // The toolbar is added after the fill-docked tabs, so it docks first and keeps the top
            // edge. Added in the reverse order, the tabs would run under it.
            Controls.Add(tsToolStrip);
            Text = "旬月报模板";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(760, 480);
            // This is the controller's full type name as a string, so renaming or moving
            // TenMonthConfigUIC changes it.
            Para4 = typeof(TenMonthConfigUIC).FullName;
        }
    }
}
