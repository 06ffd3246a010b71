/*
 * Reads FastReport previews without a screen capture. Preview takes the private pages array from
 * the single PreviewControl on a form and flattens each page's Lines into strings. Previewed
 * queues a handler that captures the lines and closes the window before running the action that
 * opens it. The test prints the shipped ReportB5.frx once with a single table and once with two
 * tables.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FastReport.Preview;
using LANDANEX.FM.UI.ReportPrint;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>ReportPrint.Print through the PrintForm preview and the shipped templates.</summary>
    public class PrintTests
    {
        /// <summary>The preview's prepared lines, cells joined by "|".</summary>
        internal static List<string> Preview(Form f)
        {
            PreviewControl p = Host.All<PreviewControl>(f).Single();
            // pages is a private field, read by reflection; each line's Cells array is joined with
            // "|".
            var pages = (System.Array)typeof(PreviewControl).GetField("pages", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p);
            var lines = new List<string>();
            foreach (object page in pages)
                foreach (object line in (IEnumerable)page.GetType().GetProperty("Lines").GetValue(page))
                    lines.Add(string.Join("|", (string[])line.GetType().GetProperty("Cells").GetValue(line)));
            return lines;
        }

        /// <summary>Runs open, which shows a preview window, and returns the preview's lines; the window is closed.</summary>
        internal static string[] Previewed(Host h, System.Action open)
        {
            string[] shown = null;
            // The handler is queued before open; if open shows no window, shown stays null.
            h.Then(p => { shown = Preview(p).ToArray(); p.Close(); });
            open();
            return shown;
        }

        static DataTable Table(string name, params object[] rows)
        {
            var t = new DataTable(name);
            t.Columns.Add("名称");
            t.Columns.Add("金额", typeof(decimal));
            // The rows come in name, amount pairs, so an odd count throws on rows[i + 1].
            for (int i = 0; i < rows.Length; i += 2) t.Rows.Add(rows[i], rows[i + 1]);
            return t;
        }

        [Fact]
        public void QueryTemplatesShowTitleParametersAndBandData()
        {
            Host.Run(h =>
            {
                string frx = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "report", "ReportB5.frx");
                List<string> shown = null;
                h.Then(f => { shown = Preview(f); Assert.Equal("收入情况表", f.Text); f.Close(); });
                Print.printQuery(frx, true, Table("dt", "房租", 1200m), new ArrayList { "Title", "DprtName" }, new ArrayList { "收入情况表", "示例单位" }, 0, "收入情况表");
                Assert.Equal(new[] { "收入情况表", "单位：示例单位        金额单位：", "名称|金额", "房租|1,200.00" }, shown);

                h.Then(f => { shown = Preview(f); f.Close(); });
                // Both tables are named "a", and the last prepared line is "资产|5.00".
                Print.printQuery(frx, true, Table("a", "资产", 5m), Table("a", "负债", 7m), new ArrayList { "Title" }, new ArrayList { "资产负债表" });
                Assert.Equal("资产|5.00", shown.Last());
            });
        }
    }
}
