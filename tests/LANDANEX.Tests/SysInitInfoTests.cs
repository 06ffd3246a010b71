/*
 * Tests the initial-settings screen (menu 2), whose form opens modally through the main window's
 * OpenScreen. Because the call blocks until the form closes, the form's handler and the answers to
 * its message boxes are queued on Host before OpenScreen is called, and values read inside are
 * asserted after Host.Run returns. The account's subjectlevel string, one digit per level, is read
 * back through Level to check what was saved, and is reset to 4222 afterwards.
 */
using System;
using System.Windows.Forms;
using LANDANEX.FM.UI.Account.Forms.SysInitInfo;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>初始设置 (menu 2): SysInitInfoForm with SysInitInfoUIC, shown modal by its ShowForm.</summary>
    public class SysInitInfoTests
    {
        /// <summary>
        /// Reads the subjectlevel string of account 1, one character per level, e.g. 4222 for four
        /// levels.
        /// </summary>
        static string Level()
        {
            return (string)Host.Scalar("select subjectlevel from t_fmsysacct where acctid=1");
        }

        [Fact]
        public void ShowsLevelsAndTypesAndSavesAnAddedLevel()
        {
            // 4222 gives four level rows; the five type rows come from seeded data.
            Host.Scalar("update t_fmsysacct set subjectlevel='4222' where acctid=1");
            int levels = 0, types = 0;
            Host.Run(h =>
            {
                h.Then(d =>
                {
                    var f = (SysInitInfoForm)d;
                    levels = f.grdSubjectLevel.ActiveSheet.RowCount;
                    types = f.grdSubjectType.ActiveSheet.RowCount;
                    // Raising the count to 5 adds row 4 to the level grid; typing 3 into its
                    // column 1 makes the saved string 42223.
                    f.numSubLevelCount.Value = 5;
                    CredenseTests.Typing(f.grdSubjectLevel, 4, 1, "3");
                    // Posted so that saving and closing run from the form's own message loop; the
                    // save message is answered by ThenClick("OK").
                    f.BeginInvoke((Action)(() => { Host.Tool(f, "保存"); Host.Tool(f, "关闭"); }));
                }).ThenClick("OK");
                h.Main.OpenScreen(2);
            });
            Assert.Equal(4, levels);
            Assert.Equal(5, types);
            Assert.Equal("42223", Level());
            Host.Scalar("update t_fmsysacct set subjectlevel='4222' where acctid=1");
        }

        [Fact]
        public void LevelsCannotDropBelowTheDeepestSubject()
        {
            // A level-3 subject makes any level count below 3 invalid.
            Host.Scalar("insert into t_fmsubject (acctid, subjcode, subjname, levelno) values (1, '1001001', '现金', 3)");
            string warning = null;
            decimal after = 0;
            try
            {
                Host.Run(h =>
                {
                    h.Then(d =>
                    {
                        var f = (SysInitInfoForm)d;
                        f.BeginInvoke((Action)(() =>
                        {
                            // Setting 2 is refused with a warning and the control reverts to 3,
                            // read back into after.
                            f.numSubLevelCount.Value = 2;
                            after = f.numSubLevelCount.Value;
                            Host.Tool(f, "关闭");
                        }));
                    })
                    .Then(m => { warning = Host.Message(m); Host.Press(m, "OK"); })
                    .ThenClick("Cancel");
                    h.Main.OpenScreen(2);
                });
            }
            finally
            {
                Host.Scalar("delete from t_fmsubject where subjcode='1001001'");
            }
            Assert.Contains("不能减少科目级数", warning);
            Assert.Equal(3, after);
            Assert.Equal("4222", Level());
        }
    }
}
