/*
 * Checks the year-end carry-forward of account sets against a PostgreSQL server. A second
 * database, named after the current one plus _2027, is created, loaded with the project schema and
 * read back after the operation. Next queries that database, and Server runs statements in the
 * postgres maintenance database with NEXT replaced by that name. Clean removes the test subjects,
 * resets the year flag and drops the extra database. The UI tests clean first and again in
 * finally, so a failing run leaves neither test subjects nor the extra database behind.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LANDANEX.DC;
using LANDANEX.FM.BLL;
using LANDANEX.FM.Model.Account;
using LANDANEX.FM.UI.Account.Forms.AccountConvert;
using Npgsql;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>账套结转 (menu 15): year-end balances of a year-closed set become the next year's opening balances.</summary>
    public class AccountConvertTests
    {
        /// <summary>Runs sql in the next year's database (the current one's name + "_2027"; the first set begins in 2026).</summary>
        static object Next(string sql)
        {
            // Pooling is off, so disposing the connection really closes it and does not keep the
            // next-year database busy for the later drop.
            var b = new NpgsqlConnectionStringBuilder(DCServiceFactory.ConnectionString) { Pooling = false };
            b.Database = b.Database + "_2027";
            using (var conn = new NpgsqlConnection(b.ConnectionString))
            {
                conn.Open();
                // The whole schema script goes through this one call; the result is the first
                // column of the first row, or null when there is none.
                return new NpgsqlCommand(sql, conn).ExecuteScalar();
            }
        }

        static void Server(string sql)
        {
            // A database cannot be created or dropped over a connection to itself, so this
            // connects to postgres instead.
            var b = new NpgsqlConnectionStringBuilder(DCServiceFactory.ConnectionString) { Database = "postgres", Pooling = false };
            using (var conn = new NpgsqlConnection(b.ConnectionString))
            {
                conn.Open();
                // For a current database named acc, NEXT becomes acc_2027 in the statement.
                new NpgsqlCommand(sql.Replace("NEXT", new NpgsqlConnectionStringBuilder(DCServiceFactory.ConnectionString).Database + "_2027"), conn).ExecuteNonQuery();
            }
        }

        static void Clean()
        {
            // Test subjects use codes starting 99; yearflag 0 returns set 1 to the state in which
            // carrying is refused.
            Host.Scalar("delete from t_fmsubject where acctid=1 and subjcode like '99%'; update t_fmsysacct set yearflag=0 where acctid=1");
            NpgsqlConnection.ClearAllPools();  // the program's pooled connections to a dropped NEXT would fail
            // The force option ends sessions still attached, so the drop neither waits nor fails
            // on them.
            Server("drop database if exists NEXT with (force)");
        }

        [Fact]
        public void CarriesYearEndBalancesForward()
        {
            // The final comparison is made after the finally cleanup, from values captured inside
            // Run.
            string[] result = null;
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    Server("create database NEXT");
                    // The relative path climbs from the test output folder to the schema script in
                    // the source tree.
                    Next(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../src/LANDANEX/sql/schema.sql")));
                    // Set 1 gets two subjects: 9901 ends with a 贷 balance of 300, and 9902 with a
                    // null direction and 0. Yearflag 1 makes the set eligible for carrying.
                    Host.Scalar("insert into t_fmsubject (acctid, subjcode, subjname, initdc, initvalue, enddc, endblc) values"
                        + " (1, '9901', '资产', '借', 100, '贷', 300), (1, '9902', '收入', '贷', 50, null, 0); update t_fmsysacct set yearflag=1 where acctid=1");
                    h.Main.OpenScreen(15);
                    Application.DoEvents();
                    var f = Application.OpenForms.OfType<AccountConvertForm>().Last();
                    // The unconverted option lists sets still to be carried, with set 001 in the
                    // first row.
                    f.radunconvert.Checked = true;
                    var sheet = f.grdAccountInfo.ActiveSheet;
                    Assert.Equal("001", sheet.Cells[0, 0].Text);
                    sheet.ActiveRowIndex = 0;
                    // Two OK answers are set up for the dialogs that 结转 raises.
                    h.ThenClick("OK").ThenClick("OK");
                    Host.Tool(f, "结转");
                    // Once carried, the set drops out of the unconverted list.
                    Assert.Equal(0, sheet.RowCount);
                    f.Close();
                    // In the next year, each opening balance takes the previous end direction and
                    // balance: 9901 gives 贷300.00, and 9902 gives 贷0.00 although its end direction
                    // was null. The new set reads 2027-01 followed by flag 0, and the current
                    // set's flag becomes 2.
                    result = new[] { "9901", "9902" }.Select(c => Next("select initdc || initvalue from t_fmsubject where subjcode='" + c + "'").ToString())
                        .Concat(new[] { Next("select begindate || yearflag from t_fmsysacct where acctcode='001'").ToString(), Host.Scalar("select yearflag from t_fmsysacct where acctid=1").ToString() }).ToArray();
                });
            }
            finally
            {
                Clean();
            }
            Assert.Equal(new[] { "贷300.00", "贷0.00", "2027-010", "2" }, result);
        }

        /// <summary>结转 in 账套管理 (menu 10) copies the set's structure, subjects with their auxiliary elements, into the next year's database.</summary>
        [Fact]
        public void TheManageScreenCarriesTheStructureForward()
        {
            string result = null;
            try
            {
                Host.Run(h =>
                {
                    Clean();
                    Server("create database NEXT");
                    Next(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../src/LANDANEX/sql/schema.sql")));
                    // Links subject 9901, opening value 100, to one element whose reffieldcode is
                    // EXPFUNC.
                    Host.Scalar("delete from t_fmelement where acctid=1; insert into t_fmelement (acctid, accteltcode, accteltname, reffieldcode) values (1, 'FUNCSUBJECT', '功能科目', 'EXPFUNC');"
                        + "insert into t_fmsubject (acctid, subjcode, subjname, initvalue) values (1, '9901', '资产', 100);"
                        + "insert into t_fmsubjelt select subjid, (select accteltid from t_fmelement where acctid=1) from t_fmsubject where subjcode='9901'");
                    h.Main.OpenScreen(10);
                    Application.DoEvents();
                    var f = Application.OpenForms.OfType<LANDANEX.FM.UI.Account.Forms.AccountManage.AccountManageForm>().Last();
                    f.grdAccountInfo.ActiveSheet.ActiveRowIndex = 0;
                    h.ThenClick("OK").ThenClick("OK");
                    Host.Tool(f, "结转");
                    f.Close();
                    // One joined row ties the carried set, subject, value and element together.
                    // The expected 2027-01资产0.00EXPFUNC shows the structure arriving with a zero
                    // opening value.
                    result = Next("select a.begindate || s.subjname || s.initvalue || e.reffieldcode from t_fmsysacct a join t_fmsubject s on s.acctid=a.acctid"
                        + " join t_fmsubjelt j on j.subjid=s.subjid join t_fmelement e on e.accteltid=j.accteltid and e.acctid=a.acctid where a.acctcode='001'")?.ToString();
                });
            }
            finally
            {
                // Link rows and elements are deleted before Clean removes the subject they refer
                // to.
                Host.Scalar("delete from t_fmsubjelt where subjid in (select subjid from t_fmsubject where subjcode='9901'); delete from t_fmelement where acctid=1");
                Clean();
            }
            Assert.Equal("2027-01资产0.00EXPFUNC", result);
        }

        [Fact]
        public void OnlyAYearClosedSetWithANextYearDatabaseIsCarried()
        {
            Host.Run(h =>
            {
                Clean();
                var svc = FMBOFactory.GetFMAccountConvertService();
                var acct = svc.FindAllAccount("0").First(a => a.ACCTID == 1);
                string msg = "";
                // With yearflag 0, the service refuses and reports why through the ref message.
                Assert.False(svc.ConvertAccount(acct, ref msg));
                Assert.Equal("账套还没有年结或已经结转，不能结转余额！", msg);
                Host.Scalar("update t_fmsysacct set yearflag=1 where acctid=1");
                // With yearflag 1 but no next-year database, it still refuses, and set 1 remains
                // in the list returned for "1".
                Assert.False(svc.ConvertAccount(acct, ref msg));
                Assert.Equal(1, svc.FindAllAccount("1").Count(a => a.ACCTID == 1));
                Clean();
                // msg still holds the second refusal, whose text ends with the missing database's
                // name.
                Assert.EndsWith("_2027]不存在！", msg);
            });
        }
    }
}
