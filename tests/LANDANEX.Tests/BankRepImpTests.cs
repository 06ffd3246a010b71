using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LANDANEX.FM.UI.Credense.BankRepImp.Forms;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>人行日报生成凭证 (menu 56): FMBankRepImpForm with FMBankRepImpUIC; 导入 an xls report, 制证 a voucher from it.</summary>
    public class BankRepImpTests
    {
        /// <summary>Chooses file in the open dialog d (Mono's FileDialog form).</summary>
        static void Choose(Form d, OpenFileDialog dialog, string file)
        {
            d.BeginInvoke((Action)(() =>
            {
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = file;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
            }));
        }

        [Fact]
        public void ImportsAReportAndMakesItsVoucher()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bankrep.xls");
            var book = new FarPoint.Win.Spread.FpSpread();
            book.Sheets.Add(new FarPoint.Win.Spread.SheetView { RowCount = 3, ColumnCount = 3 });
            string[][] rows = { new[] { "科目", "科目金额", "现金金额" }, new[] { "9902", "60", "10" }, new[] { "9902", "40", "0" } };
            for (int r = 0; r < 3; r++) for (int c = 0; c < 3; c++) book.Sheets[0].Cells[r, c].Text = rows[r][c];
            book.SaveExcel(file);
            string code = null, lines = null, done = null, message = null;
            CredenseTests.WithData("活动", () =>
            {
                Host.Scalar("insert into t_fmsubject (acctid, subjcode, subjname, isleaf, levelno) values (1, '10199', '测试银行', 1, 2)");
                try
                {
                    Host.Run(h =>
                    {
                        h.Then(d => d.BeginInvoke((Action)(() =>
                        {
                            var f = (FMBankRepImpForm)d;
                            h.Then(o => Choose(o, f.dlgFileOpen, file));
                            Host.Tool(f, "导入");
                            code = f.lsvReportNo.Items.Cast<object>().Last().ToString();
                            f.lsvReportNo.SetItemChecked(f.lsvReportNo.Items.Count - 1, true);
                            f.lsvReportNo.SelectedIndex = f.lsvReportNo.Items.Count - 1;
                            h.Then(m => { message = Host.Message(m); Host.Press(m, "OK"); });
                            Host.Tool(f, "制证");
                            done = f.lsvReportNo.Items.Count + "/" + Host.Scalar("select count(*) from t_fmbankrepimp where acctid=1 and iscred=1 and credid is not null");
                            Host.Tool(f, "关闭");
                        })));
                        h.Main.OpenScreen(56);
                        lines = Convert.ToString(Host.Scalar("select string_agg(dc || subjcode || ' ' || funds || ' ' || abstname, ';' order by recono) from v_fmcredense where acctid=1 and acctterm=@p0", CredenseTests.Term));
                    });
                }
                finally
                {
                    Host.Scalar("delete from t_fmbankrepimpitem where reportid in (select reportid from t_fmbankrepimp where acctid=1); delete from t_fmbankrepimp where acctid=1;"
                        + "delete from t_fmsubject where acctid=1 and subjcode='10199'; delete from t_fmoperatelog where menuid=56");
                    System.IO.File.Delete(file);
                }
            });
            string abst = "县、区级" + DateTime.Now.ToString("yy年MM月dd日") + "收入";
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd") + "01", code);
            Assert.Equal("凭证制证成功！", message);
            Assert.Equal("0/1", done);
            Assert.Equal($"借10199 100.00 {abst};贷9902 60.00 {abst};贷9902 40.00 {abst}", lines);
        }
    }
}
