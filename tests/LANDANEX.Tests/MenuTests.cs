using System.Linq;
using System.Windows.Forms;
using LANDANEX.FM.UI.Credense.TransCredense.Forms;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>The shell's 功能 menu: the t_pubmenu rows in one submenu per area.</summary>
    public class MenuTests
    {
        /// <summary>Every menu row is an item of an area submenu, no drop-down is taller than a 900 px screen, and a click opens its screen.</summary>
        [Fact]
        public void EveryScreenIsReachableFromTheMenu()
        {
            Host.Run(h =>
            {
                var screens = (ToolStripMenuItem)h.Main.MainMenuStrip.Items[0];
                var areas = screens.DropDownItems.OfType<ToolStripMenuItem>().Where(i => i.HasDropDownItems).ToList();
                var items = areas.SelectMany(a => a.DropDownItems.Cast<ToolStripMenuItem>()).ToList();
                Assert.Equal(((string)Host.Scalar("select string_agg(caption, ',' order by orderno, menuid) from t_pubmenu")).Split(','), items.Select(i => i.Text));
                Assert.All(areas.Select(a => a.DropDown).Concat(new[] { screens.DropDown }), d => Assert.InRange(d.PreferredSize.Height, 1, 899));
                items.Single(i => i.Text == "年结").PerformClick();
                Application.DoEvents();
                Assert.IsType<YearEndAcctForm>(h.Main.MdiChildren.Last());
            });
        }
    }
}
