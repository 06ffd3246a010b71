// Stand-in for the Infragistics WinForms tab control: only the members this program calls, built on TabControl.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    public class UltraTab
    {
        public UltraTabPageControl TabPage { get; set; }
        public string Text { get; set; }
    }

    public class UltraTabPageControl : Panel { }

    public class UltraTabSharedControlsPage : Panel { }

    public class UltraTabControl : Control, ISupportInitialize
    {
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public List<UltraTab> Tabs { get; } = new List<UltraTab>();

        public void BeginInit() { }

        /// <summary>Puts each tab's page into a page of an inner TabControl.</summary>
        public void EndInit()
        {
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            foreach (UltraTab tab in Tabs)
            {
                TabPage page = new TabPage(tab.Text);
                if (tab.TabPage != null)
                {
                    Controls.Remove(tab.TabPage);
                    tab.TabPage.Dock = DockStyle.Fill;
                    page.Controls.Add(tab.TabPage);
                }
                tabs.TabPages.Add(page);
            }
            if (SharedControlsPage != null) SharedControlsPage.Visible = false;
            Controls.Add(tabs);
        }
    }
}
