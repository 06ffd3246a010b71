/*
 * Exercises the account-set management screen and its services against the database: adding a set
 * from a source set, renaming, stopping, starting and deleting, the creator check, backup to files
 * and restore. Test sets use codes starting T9, so Clean can remove them together with their
 * subjects, elements and subject-element links. UI tests open menu 10, act on the newest
 * AccountManageForm's grid and toolbar, and set up each dialog answer before the toolbar action
 * that raises it. The longer tests capture values inside Run and assert only after the finally
 * cleanup.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LANDANEX.FM.BLL;
using LANDANEX.FM.Model.Account;
using LANDANEX.FM.UI.Account.Forms.AccountManage;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>账套管理 (menu 10): AccountManageForm with AccountManageUIC; 添加/修改 dialogs, 停用/启用, 删除, backup and restore.</summary>
    public class AccountManageTests
    {
        static AccountManageForm Open(Host h)
        {
            h.Main.OpenScreen(10);
            Application.DoEvents();
            // Last picks the form just opened, should an earlier one still be listed.
            return Application.OpenForms.OfType<AccountManageForm>().Last();
        }

        static string[] Row(AccountManageForm f, int r)
        {
            // Returns the row's nine cells as text in column order 0 to 8; column 8 holds the
            // status text used by the stop and start checks.
            return Enumerable.Range(0, 9).Select(c => f.grdAccountInfo.ActiveSheet.Cells[r, c].Text).ToArray();
        }

        static void Clean()
        {
            // Deletes in dependency order: links first, then elements, subjects and finally the
            // sets.
            Host.Scalar("delete from t_fmsubjelt where subjid in (select subjid from t_fmsubject where acctid in (select acctid from t_fmsysacct where acctcode like 'T9%'));"
                + "delete from t_fmelement where acctid in (select acctid from t_fmsysacct where acctcode like 'T9%');"
                + "delete from t_fmsubject where acctid in (select acctid from t_fmsysacct where acctcode like 'T9%');"
                + "delete from t_fmsysacct where acctcode like 'T9%'");
        }

        /// <summary>Adds T901 from the source set T906 (its subject keeps its aux element and 贷 direction), renames it twice, stops,
        /// starts and deletes it with all its data.</summary>
        [Fact]
        public void AddsRenamesStopsStartsAndDeletesASet()
        {
            string[] added = null, renamed = null, left = null;
            string stopped = null, started = null, linked = null, renamedAgain = null;
            int before = 0;
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    // Source set 906 has one subject with 贷 in both directions and one element
                    // linked to it; the new set is created from it.
                    Host.Scalar("insert into t_fmsysacct (acctid, acctcode, acctname, acctprop, creater, acctstatus) values (906, 'T906', '来源', 1, '1', 1);"
                        + "insert into t_fmsubject (acctid, subjcode, subjname, initdc, yeardc) values (906, '9901', '测试科目', '贷', '贷');"
                        + "insert into t_fmelement (acctid, accteltcode, accteltname, reffieldcode) values (906, 'FUNCSUBJECT', '功能科目', 'EXPFUNC');"
                        + "insert into t_fmsubjelt select s.subjid, e.accteltid from t_fmsubject s join t_fmelement e on e.acctid=s.acctid where s.acctid=906");
                    var f = Open(h);
                    var sheet = f.grdAccountInfo.ActiveSheet;
                    // The row count before adding lets the delete be checked against it.
                    before = sheet.RowCount;
                    h.Then(d =>
                    {
                        var a = (AccountAddForm)d;
                        a.txtAcctCode.Text = "T901";
                        a.txtAcctName.Text = "测试账套";
                        a.txtUnitCode.Text = "901";
                        a.txtUnitName.Text = "测试单位";
                        // Makes set 906 the parent, so its subjects and elements are copied into
                        // T901.
                        a.cboParentAcct.SetSelectedBm("906");
                        // BeginInvoke queues the presses to run after this handler returns, on the
                        // open dialog: confirm adds the set, then cancel closes the dialog.
                        a.BeginInvoke((Action)(() => { Host.Press(a, "确  定(O)"); Host.Press(a, "取  消(C)"); }));
                    }).ThenClick("OK");
                    Host.Tool(f, "添加");
                    // The newly added set appears as the last row.
                    added = Row(f, sheet.RowCount - 1);
                    int id = Convert.ToInt32(Host.Scalar("select acctid from t_fmsysacct where acctcode='T901'"));
                    // Both joined rows must belong to the new set, so a match shows the element
                    // was copied rather than shared with 906.
                    linked = (string)Host.Scalar("select s.subjcode || ' ' || e.accteltcode || ' ' || s.initdc || s.yeardc from t_fmsubjelt j join t_fmsubject s on s.subjid=j.subjid join t_fmelement e on e.accteltid=j.accteltid where s.acctid=@p0 and e.acctid=@p0", id);
                    sheet.ActiveRowIndex = sheet.RowCount - 1;
                    // Runs one 修改 round: fills the chosen box of the rename dialog, confirms it
                    // and answers one OK message.
                    Action<Func<AccountRenameForm, TextBox>, string> rename = (box, text) =>
                    {
                        h.Then(d =>
                        {
                            var r = (AccountRenameForm)d;
                            box(r).Text = text;
                            r.BeginInvoke((Action)(() => Host.Press(r, "确  定(O)")));
                        }).ThenClick("OK");
                        Host.Tool(f, "修改");
                    };
                    rename(r => r.txtAcctName, "改名账套");
                    // The grid row is read after the first rename; the second is checked in the
                    // database instead.
                    renamed = Row(f, sheet.ActiveRowIndex);
                    rename(r => r.txtUnitName, "新单位");
                    renamedAgain = (string)Host.Scalar("select acctname || unitname from t_fmsysacct where acctid=@p0", id);
                    // Each status change is answered with two OKs.
                    h.ThenClick("OK").ThenClick("OK");
                    Host.Tool(f, "停用");
                    // Joins the status cell with acctstatus, expected as 停用0 after stopping and
                    // 启用1 after starting.
                    stopped = sheet.Cells[sheet.ActiveRowIndex, 8].Text + Host.Scalar("select acctstatus from t_fmsysacct where acctcode='T901'");
                    h.ThenClick("OK").ThenClick("OK");
                    Host.Tool(f, "启用");
                    started = sheet.Cells[sheet.ActiveRowIndex, 8].Text + Host.Scalar("select acctstatus from t_fmsysacct where acctcode='T901'");
                    // Adds dependent rows keyed by acctid in further tables, plus an item row
                    // reachable only through credid, so that deletion has more to clear.
                    Host.Scalar("insert into t_fmcredtype (acctid, credtypecode) values (@p0, '9'); insert into t_fmsubjectblc (subjid, acctid) select subjid, acctid from t_fmsubject where acctid=@p0;"
                        + "insert into t_fmcredense (credid, acctid) values (nextval('s_fmcredense'), @p0); insert into t_fmcreditem (recoid, credid) select nextval('s_fmcreditem'), credid from t_fmcredense where acctid=@p0", id);
                    // Keeps the keys of the two tables that hold no acctid column, so they can be
                    // counted separately.
                    int subj = Convert.ToInt32(Host.Scalar("select subjid from t_fmsubject where acctid=@p0", id)), cred = Convert.ToInt32(Host.Scalar("select credid from t_fmcredense where acctid=@p0", id));
                    h.ThenClick("OK").ThenClick("OK");
                    Host.Tool(f, "删除");
                    Assert.Equal(before, sheet.RowCount);
                    // Lists every base table in the current schema that has an acctid column and
                    // keeps those still holding rows of the deleted set. It then appends counts
                    // for the two tables reached by subjid and credid, so only those two entries
                    // at 0 are expected.
                    left = FM.DAL.FMDAOFactory.GetFMBaseDAO().SelectDataBySQL("select c.table_name::text from information_schema.columns c join information_schema.tables t on t.table_name=c.table_name and t.table_schema=c.table_schema"
                        + " where c.column_name='acctid' and c.table_schema=current_schema() and t.table_type='BASE TABLE'").Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0])
                        .Where(t => Convert.ToInt64(Host.Scalar("select count(*) from " + t + " where acctid=@p0", id)) > 0)
                        .Concat(new[] { "t_fmsubjelt " + Host.Scalar("select count(*) from t_fmsubjelt where subjid=@p0", subj), "t_fmcreditem " + Host.Scalar("select count(*) from t_fmcreditem where credid=@p0", cred) }).ToArray();
                    f.Close();
                });
            }
            finally
            {
                Clean();
            }
            // The expected start month is the current year followed by -01.
            Assert.Equal(new[] { "T901", "测试账套", "行政单位", "41000000", "901", "测试单位", DateTime.Now.ToString("yyyy") + "-01", "系统管理员", "启用" }, added);
            Assert.Equal("9901 FUNCSUBJECT 贷贷", linked);
            Assert.Equal("改名账套", renamed[1]);
            Assert.Equal("改名账套新单位", renamedAgain);
            Assert.Equal(new[] { "t_fmsubjelt 0", "t_fmcreditem 0" }, left);
            Assert.Equal("停用0", stopped);
            Assert.Equal("启用1", started);
            Assert.Null(Host.Scalar("select acctid from t_fmsysacct where acctcode='T901'"));
        }

        [Fact]
        public void OnlyTheCreatorMayChangeASet()
        {
            string refused = null;
            int rows = 0;
            Host.Run(h =>
            {
                Clean();
                // User 902 owns T902, and T903 has an empty creator; on conflict keeps the insert
                // working when a user row is left over.
                Host.Scalar("insert into t_causer (userid, usercode, username) values (902, '902', '他人') on conflict do nothing;"
                    + "insert into t_fmsysacct (acctid, acctcode, acctname, acctprop, creater, acctstatus) values (902, 'T902', '他人账套', 1, '902', 1), (903, 'T903', '无创建者', 1, '', 1)");
                var f = Open(h);
                var sheet = f.grdAccountInfo.ActiveSheet;
                // A set with an empty creator is listed with that empty creator.
                Assert.Equal("", sheet.Cells[Enumerable.Range(0, sheet.RowCount).First(r => sheet.Cells[r, 0].Text == "T903"), 7].Text);
                // T902 is found by searching column 0, because its position depends on the other
                // sets listed.
                sheet.ActiveRowIndex = Enumerable.Range(0, sheet.RowCount).First(r => sheet.Cells[r, 0].Text == "T902");
                rows = sheet.RowCount;
                // Captures the refusal text, then dismisses the box.
                h.Then(m => { refused = Host.Message(m); Host.Press(m, "OK"); });
                Host.Tool(f, "删除");
                // The refused deletion leaves the row count unchanged.
                Assert.Equal(rows, sheet.RowCount);
                f.Close();
                Clean();
                // The extra user is removed once its set is gone.
                Host.Scalar("delete from t_causer where userid=902");
            });
            Assert.Equal("当前用户没有修改该账套的权限，请以账套创建者“[902]他人”的身份登录后进行该操作！", refused);
        }

        /// <summary>Picks dir in Mono's folder dialog d and presses OK.</summary>
        static void Folder(Form d, string dir)
        {
            // Reaches the FolderBrowserDialog through the form's private owner field and writes
            // its private selectedPath, so the folder is chosen without typing.
            object dialog = d.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d);
            typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, dir);
            Host.Press(d, "OK");
        }

        /// <summary>备份 writes the active set, 全备 every listed set, as folder\XZQHBM_CODE_NAME_date.fm.</summary>
        [Fact]
        public void BacksUpTheActiveSetAndAllSets()
        {
            // A fresh T9-prefixed temporary folder starts empty, so its listing holds only backup
            // output.
            string dir = Path.Combine(Path.GetTempPath(), "T9" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string[] one = null, all = null;
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    // A second set T905 with its own region code means 全备 writes two files.
                    Host.Scalar("insert into t_fmsysacct (acctid, acctcode, acctname, acctprop, creater, acctstatus, xzqhbm) values (905, 'T905', '乙', 1, '1', 1, '41010000')");
                    var f = Open(h);
                    // Row 0 is the current set 001.
                    f.grdAccountInfo.ActiveSheet.ActiveRowIndex = 0;
                    h.Then(d => Folder(d, dir)).ThenClick("OK");
                    Host.Tool(f, "备份");
                    // After 备份, only the active set's file exists.
                    one = Directory.GetFiles(dir).Select(Path.GetFileName).ToArray();
                    h.Then(d => Folder(d, dir)).ThenClick("OK");
                    Host.Tool(f, "全备");
                    // Sorted because the order of a file listing is not guaranteed.
                    all = Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n).ToArray();
                    f.Close();
                });
            }
            finally
            {
                // The recursive delete removes the backup files along with the folder.
                Directory.Delete(dir, true);
                Clean();
            }
            // File names end with _, today's yyyyMMdd and .fm; set 001 has region 41000000 and
            // name 示例账套.
            string day = "_" + DateTime.Now.ToString("yyyyMMdd") + ".fm";
            Assert.Equal(new[] { "41000000_001_示例账套" + day }, one);
            Assert.Equal(new[] { "41000000_001_示例账套" + day, "41010000_T905_乙" + day }, all);
        }

        [Fact]
        public void SetsAreValidatedCopiedBackedUpAndRestored()
        {
            string file = Path.Combine(Path.GetTempPath(), "T9" + Guid.NewGuid().ToString("N") + ".fm");
            Host.Run(h =>
            {
                Clean();
                var svc = FMBOFactory.GetFMAccountService();
                string msg = "", field = "";
                // Code 001 is already taken, so validation fails and names ACCTCODE as the field.
                var dup = new FMSysAcctModel { ACCTCODE = "001", ACCTNAME = "x", ACCTPROP = 1, XZQHBM = "41000000", UNITCODE = "1", UNITNAME = "u", BEGINDATE = "2026-01", CREATER = "1" };
                Assert.False(svc.ValidateAccount(dup, ref msg, ref field));
                Assert.Equal("账套号[001]已经存在！ACCTCODE", msg + field);
                // Set 1 is the logged-in set, so its deletion is refused.
                Assert.False(svc.DeleteAccount(1, ref msg));
                Assert.Equal("不能删除当前登录的账套！", msg);
                // A subject is put into set 1 just long enough for CreateAccount to copy it into
                // T903, whose parent is set 1.
                Host.Scalar("insert into t_fmsubject (acctid, subjcode, subjname) values (1, '9901', '测试科目')");
                dup.ACCTCODE = "T903";
                dup.PARENTACCT = "1";
                bool created = svc.CreateAccount(dup, ref msg);
                Host.Scalar("delete from t_fmsubject where acctid=1 and subjcode='9901'");
                Assert.True(created);
                // dup.ACCTID identifies the newly created set from here on.
                Assert.Equal("测试科目", Host.Scalar("select subjname from t_fmsubject where acctid=@p0 and subjcode='9901'", dup.ACCTID));
                Host.Scalar("insert into t_fmelement (acctid, accteltcode, accteltname, reffieldcode) values (@p0, 'FUNCSUBJECT', '功能科目', 'EXPFUNC')", dup.ACCTID);
                Host.Scalar("insert into t_fmsubjelt select s.subjid, e.accteltid from t_fmsubject s join t_fmelement e on e.acctid=s.acctid where s.acctid=@p0", dup.ACCTID);
                // Backup runs after the element and link are added, so the file must carry them.
                Assert.True(FMBOFactory.GetFMAccountExpAndImpService().BackUpAccount(dup, file, ref msg));
                // A new id drawn from the s_fmsysacct sequence; restoring under code T903 collides
                // with the backed-up set and is refused.
                var restored = new FMSysAcctModel { ACCTID = LANDANEX.FM.DAL.FMDAOFactory.GetAccountDAO().GetSNO("s_fmsysacct"), ACCTCODE = "T903" };
                Assert.False(FMBOFactory.GetFMAccountExpAndImpService().RecoveryAccount(restored, file, ref msg));
                Assert.Equal("账套号[T903]已经存在！", msg);
                restored.ACCTCODE = "T904";
                // Under T904 the restore succeeds with the backed-up name x and its subject.
                Assert.True(FMBOFactory.GetFMAccountExpAndImpService().RecoveryAccount(restored, file, ref msg));
                Assert.Equal("x测试科目", svc.FindAccount(restored.ACCTID).ACCTNAME + Host.Scalar("select subjname from t_fmsubject where acctid=@p0", restored.ACCTID));
                // the subject keeps its auxiliary element, as a new element row of the restored set
                Assert.Equal("9901 FUNCSUBJECT", Host.Scalar("select s.subjcode || ' ' || e.accteltcode from t_fmsubjelt j join t_fmsubject s on s.subjid=j.subjid join t_fmelement e on e.accteltid=j.accteltid where s.acctid=@p0 and e.acctid=@p0", restored.ACCTID));
                // Clean removes both T903 and T904; the backup file is deleted after Run returns.
                Clean();
            });
            File.Delete(file);
        }
    }
}
