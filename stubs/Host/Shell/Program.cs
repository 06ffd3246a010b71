// Stand-in for the host platform: signs a user in to an account set and opens the plug-in's screens.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LANDANEX.DC;
using LANDANEX.Framework.ApplicationContext;
using LANDANEX.Framework.AssemblyInitialization;
using Npgsql;

namespace LANDANEX.Shell
{
    /// <summary>
    /// Arguments (all optional): --host --port --db --user --password (database; else LogonInfo.xml,
    /// else PGHOST PGPORT PGDATABASE PGUSER PGPASSWORD), --usercode --acctid (else the first ones),
    /// --date yyyy-MM-dd (login date, else today), --open menuid, --close-after seconds (smoke run:
    /// errors go to stderr only, exit code 1 if any).
    /// </summary>
    internal static class Program
    {
        /// <summary>The plug-in assembly (the one holding SecurityLicense).</summary>
        internal static readonly Assembly PlugIn = typeof(SecurityLicense).Assembly;
        private static bool quiet;
        private static int errors;

        [STAThread]
        private static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (s, e) => ShowError(null, e.Exception);
            try
            {
                Dictionary<string, string> opts = ParseArgs(args);
                quiet = opts.ContainsKey("close-after");
                string connectionString = Logon(opts);
                DCServiceFactory.ConnectionString = connectionString;
                List<MenuEntry> menus;
                using (NpgsqlConnection conn = new NpgsqlConnection(connectionString))
                {
                    conn.Open();
                    SignIn(conn, opts);
                    menus = MenuEntry.Load(conn);
                }
                InitializePlugIn();

                MainForm main = new MainForm(menus);
                string open;
                if (opts.TryGetValue("open", out open))
                {
                    main.Shown += (s, e) => main.OpenScreen(int.Parse(open));
                }
                if (quiet)
                {
                    Timer timer = new Timer { Interval = (int)(double.Parse(opts["close-after"], CultureInfo.InvariantCulture) * 1000) };
                    timer.Tick += (s, e) => { timer.Stop(); Application.Exit(); };
                    timer.Start();
                }
                Application.Run(main);
            }
            catch (Exception ex)
            {
                ShowError(null, ex);
            }
            return errors == 0 ? 0 : 1;
        }

        internal static void ShowError(IWin32Window owner, Exception ex)
        {
            errors++;
            while (ex is TargetInvocationException && ex.InnerException != null)
            {
                ex = ex.InnerException;
            }
            Console.Error.WriteLine(ex);
            if (!quiet)
            {
                MessageBox.Show(owner, ex.Message, "LANDANEX", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static Dictionary<string, string> ParseArgs(string[] args)
        {
            Dictionary<string, string> opts = new Dictionary<string, string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (!args[i].StartsWith("--") || i + 1 == args.Length)
                {
                    throw new ArgumentException("Expected --name value, got: " + args[i]);
                }
                opts[args[i].Substring(2).ToLowerInvariant()] = args[++i];
            }
            return opts;
        }

        /// <summary>
        /// Reads LogonInfo.xml beside the program (the plug-in's data access reads the same file);
        /// when it is missing, takes the environment; arguments override. Writes the file back when
        /// it was missing or overridden. Returns the connection string (LogoSid is the database).
        /// </summary>
        internal static string Logon(Dictionary<string, string> opts)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LogonInfo.xml");
            SecurityLicense license = new SecurityLicense();
            var info = license.GetLogonInfo(file);
            bool save = info == null;
            if (info == null)
            {
                info = NewOf(license.GetLogonInfo);
                info.LogoHost = Env("PGHOST", "localhost");
                info.LogoPort = Env("PGPORT", "5432");
                info.LogoUser = Env("PGUSER", Environment.UserName);
                info.LogoSid = Env("PGDATABASE", info.LogoUser);
                info.LogoPwd = Env("PGPASSWORD", "");
            }
            string v;
            if (opts.TryGetValue("host", out v)) { info.LogoHost = v; save = true; }
            if (opts.TryGetValue("port", out v)) { info.LogoPort = v; save = true; }
            if (opts.TryGetValue("db", out v)) { info.LogoSid = v; save = true; }
            if (opts.TryGetValue("user", out v)) { info.LogoUser = v; save = true; }
            if (opts.TryGetValue("password", out v)) { info.LogoPwd = v; save = true; }
            if (save)
            {
                license.SaveLogonInfo(info, file);
            }
            NpgsqlConnectionStringBuilder b = new NpgsqlConnectionStringBuilder
            {
                Host = info.LogoHost,
                Port = string.IsNullOrEmpty(info.LogoPort) ? 5432 : int.Parse(info.LogoPort),
                Database = info.LogoSid,
                Username = info.LogoUser,
                Password = info.LogoPwd
            };
            return b.ConnectionString;
        }

        /// <summary>A new instance of the plug-in's logon model, whatever its namespace.</summary>
        private static T NewOf<T>(Func<string, T> reader) where T : new()
        {
            return new T();
        }

        private static string Env(string name, string fallback)
        {
            string v = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(v) ? fallback : v;
        }

        /// <summary>Signs in without a password: the user and account set named, or the first ones.</summary>
        internal static void SignIn(NpgsqlConnection conn, Dictionary<string, string> opts)
        {
            string userCode, acctId, date;
            opts.TryGetValue("usercode", out userCode);
            opts.TryGetValue("acctid", out acctId);
            DataRow user = First(conn, "select userid, usercode, username from t_causer"
                + (userCode == null ? "" : " where usercode = @p0") + " order by userid limit 1", userCode);
            if (user == null)
            {
                throw new InvalidOperationException("No user " + userCode + " in t_causer.");
            }
            DataRow acct = First(conn, "select acctid, acctname, begindate, moneyunit from t_fmsysacct"
                + (acctId == null ? "" : " where acctid = @p0") + " order by acctid limit 1", acctId == null ? null : (object)int.Parse(acctId));
            if (acct == null)
            {
                throw new InvalidOperationException("No account set " + acctId + " in t_fmsysacct.");
            }
            DateTime now = opts.TryGetValue("date", out date)
                ? DateTime.ParseExact(date, "yyyy-MM-dd", CultureInfo.InvariantCulture).Add(DateTime.Now.TimeOfDay)
                : DateTime.Now;
            int unit = acct.IsNull("moneyunit") ? 1 : Convert.ToInt32(acct["moneyunit"]);

            BusinessParameters.UserID = Convert.ToInt32(user["userid"]);
            BusinessParameters.UserCode = user["usercode"].ToString();
            BusinessParameters.UserName = user["username"].ToString();
            BusinessParameters.UserLoginTime = now;
            BusinessParameters.AcctID = Convert.ToInt32(acct["acctid"]);
            BusinessParameters.AcctName = acct["acctname"].ToString();
            BusinessParameters.AcctBeginDate = acct["begindate"].ToString();
            BusinessParameters.AcctTerm = now.ToString("yyyy-MM");
            BusinessParameters.MoneyUnits = Enum.IsDefined(typeof(CurrencyEnum), unit) ? (CurrencyEnum)unit : CurrencyEnum.MoneyUnit;
            BusinessParameters.YsbsMoneyUnits = BusinessParameters.MoneyUnits;
            BusinessParameters.AppType = AppTypes.Local;
            BusinessParameters.BudgetYear = now.Year;
            BusinessParameters.DistrictCode = "";
        }

        internal static DataRow First(NpgsqlConnection conn, string sql, object p0)
        {
            DataTable dt = Select(conn, sql, p0);
            return dt.Rows.Count == 0 ? null : dt.Rows[0];
        }

        internal static DataTable Select(NpgsqlConnection conn, string sql, object p0)
        {
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                if (p0 != null)
                {
                    cmd.Parameters.AddWithValue("p0", p0);
                }
                DataTable dt = new DataTable();
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                {
                    dt.Load(reader);
                }
                return dt;
            }
        }

        /// <summary>Runs every IAssemblyInitialization of the plug-in.</summary>
        internal static void InitializePlugIn()
        {
            foreach (Type t in PlugIn.GetTypes())
            {
                if (typeof(IAssemblyInitialization).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract)
                {
                    ((IAssemblyInitialization)Activator.CreateInstance(t)).InitializeAssembly();
                }
            }
        }
    }
}
