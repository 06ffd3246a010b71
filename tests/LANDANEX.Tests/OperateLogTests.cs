/*
 * Checks the operation-log dialog of the screen opened through menu 1. A seeded log row with
 * unique text must be listed on open and listed again after the grid is emptied and 查询 reloads it.
 * 另存 must then write it as a non-empty .xls file. The handlers for the log, the save dialog and
 * the closing OK are chained with Then before ShowOperateLogInfo opens the log.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LANDANEX.FM.UI.BaseInfomaiton;
using LANDANEX.FM.UI.OperateLog.Forms;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>The operation log of a screen: FMOperateLogForm opened by FMRootUIC.ShowOperateLogInfo.</summary>
    public class OperateLogTests
    {
        [Fact]
        public void ListsTheScreensLogAndSavesItAsExcel()
        {
            // The random suffix makes both the log text and the file name unique per run.
            string text = "日志" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Host.Scalar("insert into t_fmoperatelog (acctid, menuid, userid, operatedate, operatelog) values (1, 1, 1, '2026-12-01 10:00:00', @p0)", text);
            string file = Path.Combine(Path.GetTempPath(), text + ".xls");
            Host.Run(h =>
            {
                var f = h.Open<AcctAbstForm>(1);
                string[] listed = null, queried = null;
                h.Then(d =>
                {
                    var log = (FMOperateLogForm)d;
                    listed = Rows(log);
                    // Emptying the grid first means queried holds only what 查询 loaded.
                    log.grdOperate.ActiveSheet.RowCount = 0;
                    Host.Tool(log, "查询");
                    queried = Rows(log);
                    // 另存 and 关闭 are posted, so they run after this handler returns.
                    log.BeginInvoke((Action)(() => { Host.Tool(log, "另存"); Host.Tool(log, "关闭"); }));
                })
                .Then(save => { Host.All<ComboBox>(save).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file; Host.Press(save, "Save"); })
                .ThenClick("OK");
                f.FMRootUIC.ShowOperateLogInfo();
                Assert.Contains("1 2026-12-01 10:00:00 " + text, listed);
                Assert.Equal(listed, queried);
            });
            Assert.True(new FileInfo(file).Length > 0);
            File.Delete(file);
        }

        static string[] Rows(FMOperateLogForm log)
        {
            var sheet = log.grdOperate.ActiveSheet;
            // Joins the texts of columns 0 to 2 with spaces, in the same form as the expected "1
            // 2026-12-01 10:00:00 " line.
            return Enumerable.Range(0, sheet.RowCount).Select(r => sheet.Cells[r, 0].Text + " " + sheet.Cells[r, 1].Text + " " + sheet.Cells[r, 2].Text).ToArray();
        }
    }
}
