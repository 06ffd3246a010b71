/*
 * Tests the ReportForm screens for menus 40 and 41 on the vouchers that FormulaTests.Vouchers
 * inserts. Template stores a query template with its subjects, Open sets the date range, and Rows
 * reads code and amount from the grid. The dialog tests drive BPCdtConfigForm and the template
 * list through handlers queued before 设置 or 模版. Each test wraps its work in Host.Run and cleans
 * the templates, subject 5991 and the FormulaTests data in a finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LANDANEX.FM.UI.BookReport.Forms;
using LANDANEX.FM.UI.Report;
using Raltetec.Tools.Controls.DateTimeEx;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>收入情况表 (menu 40) and 支出情况表 (menu 41): ReportForm with IncomeStanceUIC / OutStanceUIC on the vouchers of FormulaTests.</summary>
    public class ReportTests
    {
        static object Scalar(string sql, params object[] v) { return Host.Scalar(sql, v); }

        static void Clean()
        {
            // Template subjects are found through their configs, so they are deleted before the
            // configs.
            Scalar("delete from t_fmbpcdtsubject where cdtid in (select cdtid from t_fmbpcdtconfig where menuid in (40, 41))");
            Scalar("delete from t_fmbpcdtconfig where menuid in (40, 41)");
            Scalar("delete from t_fmsubject where subjcode='5991'");
            FormulaTests.Clean();
        }

        static void Template(int menu, string name, params string[] subjects)
        {
            // returning cdtid gives the new id. isdefault 1 makes the screen open on this
            // template; tests set 0 on 其他 to keep it from being chosen.
            object id = Scalar("insert into t_fmbpcdtconfig (acctid, userid, menuid, rpname, isdefault) values (1, 1, @p0, @p1, 1) returning cdtid", menu, name);
            foreach (string s in subjects)
                Scalar("insert into t_fmbpcdtsubject (cdtid, subjid) select @p0, subjid from t_fmsubject where acctid=1 and subjcode=@p1", id, s);
        }

        static ReportForm Open(Host h, int menu, string begin, string end)
        {
            var f = h.Open<ReportForm>(menu);
            f.datStart.Value = DateTime.Parse(begin);
            f.datEnd.Value = DateTime.Parse(end);
            return f;
        }

        static string[] Rows(ReportForm f)
        {
            // The amount in column 2 is formatted "0.##", so 500.00 reads "500" and a zero row
            // reads "0".
            return Enumerable.Range(0, f.grdReport.RowCount).Select(r => f.grdReport.Cells[r, 0].Text + " " + Convert.ToDecimal(f.grdReport.Cells[r, 2].Value).ToString("0.##")).ToArray();
        }

        /// <summary>The screen reads its template from the program folder (Application.StartupPath), which under the test host is not the build output.</summary>
        static string ProgramTemplate()
        {
            string dir = Path.Combine(Application.StartupPath, "report");
            // Returns null when a template is already in place, so the finally leaves it alone.
            // Otherwise the created folder is returned so it can be deleted afterwards.
            if (File.Exists(Path.Combine(dir, "ReportB5.frx"))) return null;
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "report", "ReportB5.frx"), Path.Combine(dir, "ReportB5.frx"));
            return dir;
        }

        [Fact]
        public void IncomeReportRefreshPreviewAndExport()
        {
            string file = Path.Combine(Path.GetTempPath(), "收入" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".xls");
            string made = ProgramTemplate();
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    FormulaTests.Vouchers();
                    // The template holds only 4991, so the refreshed grid has the single row "4991
                    // 500".
                    Template(40, "本月收入", "4991");
                    var f = Open(h, 40, "2026-03-01", "2026-04-30");
                    Assert.Equal("本月收入", f.lblTitle.Text);
                    Assert.Equal("收入情况表", f.Text);
                    Host.Tool(f, "刷新");
                    Assert.Equal(new[] { "4991 500" }, Rows(f));

                    // The first preview line is the template name, and the last row joins code,
                    // name and amount.
                    string[] shown = PrintTests.Previewed(h, () => Host.Tool(f, "预览"));
                    Assert.Equal("本月收入", shown[0]);
                    Assert.Contains("单位：示例单位    日期：2026-03-01 至 2026-04-30    金额单位：元", shown);
                    Assert.Equal("4991|科目4991|500.00", shown.Last());

                    // The save dialog gets the path, and the next message must be 导出成功！.
                    h.Then(save => { Host.All<ComboBox>(save).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file; Host.Press(save, "Save"); })
                        .Then(m => { Assert.Equal("导出成功！", Host.Message(m)); Host.Press(m, "OK"); });
                    Host.Tool(f, "导出");
                    Host.Tool(f, "关闭");
                });
                Assert.True(new FileInfo(file).Length > 0);
            }
            finally
            {
                // Cleaning runs in its own Host.Run, after the screen is closed.
                Host.Run(h => Clean());
                File.Delete(file);
                if (made != null) Directory.Delete(made, true);
            }
        }

        /// <summary>
        /// No template: the load and 刷新 say so. With one: posted vouchers only unless 含未记账凭证, subjects of lower
        /// levels when chosen, zero rows only with 显示零值; amounts on the subject's side.
        /// </summary>
        [Fact]
        public void OutReportTemplateLevelsPostedAndZeroRows()
        {
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    FormulaTests.Vouchers();
                    Scalar("insert into t_fmsubject (acctid, subjcode, subjname, levelno) values (1, '5991', '科目5991', 1)");
                    string said = null;
                    // Two messages come without a template, on load and on 刷新; the first is kept
                    // and the second is answered with OK.
                    h.Then(m => { said = Host.Message(m); Host.Press(m, "OK"); }).ThenClick("OK");
                    var f = Open(h, 41, "2026-03-01", "2026-04-30");
                    Host.Tool(f, "刷新");
                    Assert.Equal("当前没有设置查询模版，请先设置好查询模版!", said);
                    Host.Tool(f, "关闭");

                    // Template 支出 gets 1991 and the new subject 5991.
                    Template(41, "支出", "1991", "5991");
                    f = Open(h, 41, "2026-03-01", "2026-04-30");
                    Assert.Equal("支出金额", f.grdReport.ColumnHeader.Cells[0, 2].Text);
                    Host.Tool(f, "刷新");
                    Assert.Equal(new[] { "1991 600" }, Rows(f));
                    // With 含未记账凭证 off, 1991 drops from 600 to 400. With 显示零值 on and level 1
                    // chosen, 199101 is listed and 5991, created after the vouchers, shows as 0.
                    f.chkCredence.Checked = false;
                    f.chkValue.Checked = true;
                    f.cboSubjectLevel.SetSelectedBm("1");
                    Host.Tool(f, "刷新");
                    Assert.Equal(new[] { "1991 400", "199101 400", "5991 0" }, Rows(f));
                    Host.Tool(f, "关闭");
                });
            }
            finally { Host.Run(h => Clean()); }
        }
    
        /// <summary>Ticks exactly these codes in the n-th item box of the template dialog.</summary>
        static void Tick(BPCdtConfigForm c, int n, params string[] codes)
        {
            // lstItems is the checked list of the n-th domain control in the dialog.
            var box = c.bpCdtConfigCtrl.BpCdtConfigDomainCtrls[n].lstItems;
            for (int i = 0; i < box.Items.Count; i++)
                box.SetItemChecked(i, codes.Contains(((LANDANEX.FM.Model.BookReport.FMBpCdtCfgItemModel)box.Items[i]).ITEMCODE));
        }

        static void Dialog(Host h, Action<BPCdtConfigForm> work)
        {
            // The work is posted so it runs while the dialog is shown, and 关闭 is pressed once the
            // work is done.
            h.Then(d => { var c = (BPCdtConfigForm)d; c.BeginInvoke((Action)(() => { work(c); Host.Press(c, "关闭"); })); });
        }

        /// <summary>设置 on a screen without a template: the dialog saves a named template of ticked subjects, which the screen then uses.</summary>
        [Fact]
        public void IncomeTemplateMadeInSettings()
        {
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    FormulaTests.Vouchers();
                    // Answers the message shown on load when the screen has no template.
                    h.ThenClick("OK");
                    var f = Open(h, 40, "2026-03-01", "2026-04-30");
                    string said = null;
                    // The dialog handler is queued before the save message handler because the
                    // dialog opens first.
                    Dialog(h, c => { Assert.Equal("未定义", c.Text); c.txtRpName.Text = "收入模板"; Tick(c, 0, "4991"); Host.Press(c, "保存"); });
                    h.Then(m => { said = Host.Message(m); Host.Press(m, "OK"); });
                    Host.Tool(f, "设置");
                    Assert.Equal("保存模版成功！", said);
                    Assert.Equal("收入模板", f.lblTitle.Text);
                    Host.Tool(f, "刷新");
                    Assert.Equal(new[] { "4991 500" }, Rows(f));
                    Host.Tool(f, "关闭");
                });
            }
            finally { Host.Run(h => Clean()); }
        }

        /// <summary>
        /// The dialog opens on the screen's template with its subjects ticked; a save needs a name, a name no other own
        /// template of the menu has, and a ticked subject; an update replaces the subjects.
        /// </summary>
        [Fact]
        public void TemplateSettingsChecksAndUpdate()
        {
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    FormulaTests.Vouchers();
                    Template(40, "本月收入", "4991");
                    Template(40, "其他");
                    // 其他 is no longer default, so the screen opens on 本月收入.
                    Scalar("update t_fmbpcdtconfig set isdefault=0 where rpname='其他'");
                    var f = Open(h, 40, "2026-03-01", "2026-04-30");
                    var said = new System.Collections.Generic.List<string>();
                    Dialog(h, c =>
                    {
                        Assert.Equal("本月收入", c.txtRpName.Text);
                        Assert.True(c.chkDefault.Checked);
                        Assert.Equal(new[] { "4991" }, c.bpCdtConfigCtrl.BpCdtConfigDomainCtrls[0].lstItems.CheckedItems.Cast<LANDANEX.FM.Model.BookReport.FMBpCdtCfgItemModel>().Select(i => i.ITEMCODE));
                        // The four saves fail on an empty name, on the existing 其他, and on no
                        // ticked subject, and the last one succeeds. That gives the four messages
                        // in order.
                        c.txtRpName.Text = "";
                        Host.Press(c, "保存");
                        c.txtRpName.Text = "其他";
                        Host.Press(c, "保存");
                        c.txtRpName.Text = "收入二";
                        Tick(c, 0);
                        Host.Press(c, "保存");
                        Tick(c, 0, "1991");
                        Host.Press(c, "保存");
                    });
                    // One handler is queued for each of the four save messages.
                    for (int i = 0; i < 4; i++) h.Then(m => { said.Add(Host.Message(m)); Host.Press(m, "OK"); });
                    Host.Tool(f, "设置");
                    Assert.Equal(new[] { "模版名称不能为空!", "该模版名称已经存在！", "信息项<科目>没有设置选择项！", "保存模版成功！" }, said);
                    Assert.Equal("收入二", f.lblTitle.Text);
                    Assert.Equal("1991", Scalar("select s.subjcode from t_fmbpcdtsubject t join t_fmsubject s on s.subjid=t.subjid join t_fmbpcdtconfig c on c.cdtid=t.cdtid where c.rpname='收入二'"));
                    // Menu 40 still has two templates, so the successful save did not add a third.
                    Assert.Equal(2L, Scalar("select count(*) from t_fmbpcdtconfig where menuid=40"));
                    Host.Tool(f, "关闭");
                });
            }
            finally { Host.Run(h => Clean()); }
        }

        /// <summary>模版: the list shows the menu's templates; double-clicking one makes it the screen's template.</summary>
        [Fact]
        public void TemplateListSwitchesTheTemplate()
        {
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    FormulaTests.Vouchers();
                    Template(40, "本月收入", "4991");
                    Template(40, "其他", "1991");
                    Scalar("update t_fmbpcdtconfig set isdefault=0 where rpname='其他'");
                    var f = Open(h, 40, "2026-03-01", "2026-04-30");
                    h.Then(d => d.BeginInvoke((Action)(() =>
                    {
                        var lv = ((FMBPCdtMouldListForm)d).lsvOwnerMain;
                        Assert.Equal(new[] { "本月收入", "其他" }, lv.Items.Cast<ListViewItem>().Select(i => i.Text));
                        lv.Items[1].Selected = true;
                        // The double-click is raised through the protected OnMouseDoubleClick, at
                        // a point 2 px inside the bounds of item 1.
                        var at = lv.Items[1].Bounds;
                        typeof(Control).GetMethod("OnMouseDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                            .Invoke(lv, new object[] { new MouseEventArgs(MouseButtons.Left, 2, at.X + 2, at.Y + 2, 0) });
                    })));
                    Host.Tool(f, "模版");
                    Assert.Equal("其他", f.lblTitle.Text);
                    Host.Tool(f, "刷新");
                    Assert.Equal(new[] { "1991 600" }, Rows(f));
                    Host.Tool(f, "关闭");
                });
            }
            finally { Host.Run(h => Clean()); }
        }
}
}
